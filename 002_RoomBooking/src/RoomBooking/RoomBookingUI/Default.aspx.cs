/*
 * Redirects every request for the default page to Bookings.aspx.
 */
using System;
using System.Web;
using System.Web.UI;

public partial class _Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Response.Redirect("~/Bookings.aspx");
    }
}
