// Stand-in for the AjaxControlToolkit, written from this project's callers: the controls that
// the pages use, doing their work with plain server-rendered HTML and inline script.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
	public class ToolkitScriptManager : ScriptManager
	{
	}

	public enum FilterTypes
	{
		Numbers
	}

	public abstract class ExtenderControlBase : Control
	{
		public string TargetControlID { get; set; }

		protected Control FindSibling(string id)
		{
			return NamingContainer.FindControl(id);
		}
	}

	// Shows the PopupControlID panel over the page, on a dimmed background, on a response
	// where Show() was called; otherwise the panel is rendered hidden, so its fields still post back.
	public class ModalPopupExtender : ExtenderControlBase
	{
		private bool _show;

		public string PopupControlID { get; set; }
		public string BackgroundCssClass { get; set; }

		public void Show() { _show = true; }
		public void Hide() { _show = false; }

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			WebControl popup = (WebControl)FindSibling(PopupControlID);
			popup.Style["display"] = _show ? "block" : "none";
			if (_show)
			{
				popup.Style["position"] = "fixed";
				popup.Style["top"] = "10%";
				popup.Style["left"] = "50%";
				popup.Style["transform"] = "translateX(-50%)";
				popup.Style["z-index"] = "1001";
				popup.Style["background-color"] = "white";
			}
		}

		protected override void Render(HtmlTextWriter writer)
		{
			if (_show)
				writer.Write("<div class=\"" + BackgroundCssClass + "\" style=\"position:fixed;left:0;top:0;width:100%;height:100%;z-index:1000;background-color:rgba(0,0,0,0.5)\"></div>");
		}
	}

	// A plain stand-in: renders nothing; the date is typed into its text box.
	public class CalendarExtender : ExtenderControlBase
	{
		public string PopupButtonID { get; set; }
		public string Format { get; set; }
		public DateTime StartDate { get; set; }
	}

	// Keeps its text box to digits in the browser.
	public class FilteredTextBoxExtender : ExtenderControlBase
	{
		public FilterTypes FilterType { get; set; }

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			((WebControl)FindSibling(TargetControlID)).Attributes["oninput"] = "this.value=this.value.replace(/\\D/g,'')";
		}
	}
}
