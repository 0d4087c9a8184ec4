namespace RoomBookingUI
{
    public partial class Rooms
    {
        protected System.Web.UI.HtmlControls.HtmlInputButton dummy;
        protected System.Web.UI.WebControls.Label lblInfo;
        protected System.Web.UI.WebControls.LinkButton lkbtnAddNew;
        protected System.Web.UI.WebControls.GridView gvRoom;
        protected AjaxControlToolkit.ModalPopupExtender MPE;
        protected System.Web.UI.WebControls.Panel pnlRoomEdit;
        protected ucRoomEdit ucRoomEdit1;
    }
}
