namespace RoomBookingUI
{

    public partial class ucBookingEdit
    {
        protected global::System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
        protected global::System.Web.UI.WebControls.Label lblBookingID;
        protected global::System.Web.UI.WebControls.DropDownList ddlRoom;
        protected global::System.Web.UI.WebControls.TextBox txtBookDate;
        protected global::System.Web.UI.WebControls.ImageButton imgBookDate;
        protected global::AjaxControlToolkit.CalendarExtender ceBookDate;
        protected global::System.Web.UI.WebControls.CustomValidator cvBookDate;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
        protected global::System.Web.UI.WebControls.DropDownList ddlTimeFrom;
        protected global::System.Web.UI.WebControls.DropDownList ddlTimeTo;
        protected global::System.Web.UI.WebControls.TextBox txtBookingDesc;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.Panel pnlAttendees;
        protected global::System.Web.UI.WebControls.ValidationSummary vsAttendee;
        protected global::System.Web.UI.WebControls.GridView gvAttendees;
        protected global::System.Web.UI.WebControls.DropDownList ddlTitle;
        protected global::System.Web.UI.WebControls.TextBox txtFirstName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.TextBox txtLastName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.WebControls.TextBox txtEmail;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator regexEmailValid;
        protected global::System.Web.UI.WebControls.Button btnSaveAttendee;
        protected global::System.Web.UI.WebControls.Button btnRemvoveAttendee;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnCancel;
    }
}
