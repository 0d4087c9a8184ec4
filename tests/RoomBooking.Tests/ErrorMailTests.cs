/*
 * Checks that a failing request mails its error: deleting booking int.MaxValue ends in a null
 * reference, and exactly one System Error mail names the page and that message.
 */
using Xunit;

namespace RoomBooking.Tests
{
    public class ErrorMailTests
    {
        [Fact]
        public void A_failing_request_mails_the_error_to_EmailErrorTo()
        {
            var b = new Browser();
            var page = b.Get("Bookings.aspx");
            Assert.ThrowsAny<System.Exception>(() => b.Post(page, target: page.CalendarId, argument: "EventDelete|" + int.MaxValue));
            Assert.Single(Mail.To("admin@localhost", "System Error", "Error Step:/Bookings.aspx", "Error Message:Object reference not set"));
        }
    }
}
