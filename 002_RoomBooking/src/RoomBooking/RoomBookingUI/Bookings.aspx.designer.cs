namespace RoomBookingUI
{
    public partial class Bookings
    {
        protected System.Web.UI.HtmlControls.HtmlInputButton dummy;
        protected System.Web.UI.WebControls.RadioButtonList rdWeekView;
        protected System.Web.UI.WebControls.LinkButton lbtnPrevWeek;
        protected System.Web.UI.WebControls.LinkButton lbtnThisWeek;
        protected System.Web.UI.WebControls.LinkButton lbtnNextWeek;
        protected System.Web.UI.WebControls.DropDownList ddlRoom;
        protected System.Web.UI.WebControls.Button btnNew;
        protected DayPilot.Web.Ui.DayPilotCalendar DayPilotCalendar1;
        protected AjaxControlToolkit.ModalPopupExtender MPE;
        protected System.Web.UI.WebControls.Panel pnlBookingEdit;
        protected ucBookingEdit ucBookingEdit1;
        protected DayPilot.Web.Ui.DayPilotBubble DayPilotBubble1;
    }
}
