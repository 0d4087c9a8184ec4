namespace RoomBookingUI
{

    public partial class RoomTypes
    {
        protected global::System.Web.UI.HtmlControls.HtmlInputButton dummy;
        protected global::System.Web.UI.WebControls.Label lblInfo;
        protected global::System.Web.UI.WebControls.LinkButton lkbtnAddNew;
        protected global::System.Web.UI.WebControls.GridView gvRoomType;
        protected global::AjaxControlToolkit.ModalPopupExtender MPE;
        protected global::System.Web.UI.WebControls.Panel pnlRoomTypeEdit;
        protected global::RoomBookingUI.ucRoomTypeEdit ucRoomTypeEdit1;
    }
}
