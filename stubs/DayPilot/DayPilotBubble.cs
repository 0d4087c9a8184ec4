// Stand-in for the DayPilot library, written from this project's callers.
using System.Web.UI;
using DayPilot.Web.Ui.Events.Bubble;

namespace DayPilot.Web.Ui
{
    // Renders nothing itself; the calendar asks it for the HTML of each bubble.
    // A WebControl so that extra markup attributes are accepted.
    public class DayPilotBubble : System.Web.UI.WebControls.WebControl
    {
        public event RenderEventHandler RenderContent;

        public string GetBubbleHtml(RenderEventArgs e)
        {
            if (RenderContent != null)
                RenderContent(this, e);
            return e.InnerHTML;
        }

        protected override void Render(HtmlTextWriter writer) { }
    }
}
