namespace RoomBookingUI
{

    public partial class ucRoomEdit
    {
        protected global::System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
        protected global::System.Web.UI.WebControls.Label lblRoomID;
        protected global::System.Web.UI.WebControls.DropDownList ddlRoomType;
        protected global::System.Web.UI.WebControls.TextBox txtRoomName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
        protected global::System.Web.UI.WebControls.CustomValidator cvRoomTypeDesc;
        protected global::System.Web.UI.WebControls.TextBox txtRoomDesc;
        protected global::System.Web.UI.WebControls.TextBox txtDirections;
        protected global::System.Web.UI.WebControls.TextBox txtCapacity;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender4;
        protected global::System.Web.UI.WebControls.CheckBox chkAirConditioned;
        protected global::System.Web.UI.WebControls.TextBox txtPhoneExt1;
        protected global::System.Web.UI.WebControls.TextBox txtPhoneExt2;
        protected global::System.Web.UI.WebControls.TextBox txtVoipNo;
        protected global::System.Web.UI.WebControls.TextBox txtWebPage;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnCancel;
    }
}
