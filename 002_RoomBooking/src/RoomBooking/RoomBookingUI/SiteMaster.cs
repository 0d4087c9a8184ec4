/*
 * Shows the signed-in user's login name, with any domain prefix removed, in the master page's
 * label on first load.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using AppGlobals;

namespace RoomBookingUI
{
    public partial class SiteMaster : MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                lblCurrentLogin.Text = UserSettings.LoggedInUser(this.Page.User.Identity.Name);
            }
        }
    }
}
