namespace RoomBookingUI
{

    public partial class ucRoomTypeEdit
    {
        protected global::System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
        protected global::System.Web.UI.WebControls.Label lblRoomTypeID;
        protected global::System.Web.UI.WebControls.TextBox txtRoomTypeName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
        protected global::System.Web.UI.WebControls.CustomValidator cvRoomTypeDesc;
        protected global::System.Web.UI.WebControls.TextBox txtRoomTypeDesc;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnCancel;
    }
}
