namespace RoomBookingUI
{
    public partial class SiteMaster
    {
        protected System.Web.UI.WebControls.ContentPlaceHolder HeadContent;
        protected AjaxControlToolkit.ToolkitScriptManager ToolkitScriptManager1;
        protected System.Web.UI.WebControls.Label lblCurrentLogin;
        protected System.Web.UI.WebControls.Menu NavigationMenu;
        protected System.Web.UI.WebControls.ContentPlaceHolder MainContent;
    }
}
