/*
 * Checks site-wide behaviour; Get's Url is the path after redirects, and the login label must
 * equal Environment.UserName.
 */
using Xunit;

namespace RoomBooking.Tests
{
    public class SiteTests
    {
        [Fact]
        public void Root_sends_the_browser_to_Bookings()
        {
            Assert.Equal("Bookings.aspx", new Browser().Get("").Url);
        }

        [Fact]
        public void Master_page_shows_the_login_without_its_domain()
        {
            Assert.Equal(Browser.Login, new Browser().Get("RoomTypes.aspx").Text("lblCurrentLogin"));
        }
    }
}
