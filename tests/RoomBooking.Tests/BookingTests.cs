/*
 * End-to-end tests of the Bookings page, driven through Browser against fresh rooms from
 * RoomTests.NewRoom. Bookings are made in next week so they lie in the future, and the calendar is
 * driven by posting callback arguments such as "EventClick|id" to its control. Results are read
 * back by matching the rendered calendar HTML with regular expressions, and sent mails are checked
 * through Mail.To. The helpers chain together: Open chooses a room, Book saves a slot and finds it
 * again by its description, and AddAttendee reopens that booking's editor by its ID.
 */
using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace RoomBooking.Tests
{
    public class BookingTests
    {
        /// <summary>
        /// Monday of the current week: DayOfWeek counts Sunday as 0, so adding 6 mod 7 gives the
        /// days since Monday. On a Wednesday (3) that is 9 % 7 = 2 days back; on a Sunday (0) it is
        /// 6.
        /// </summary>
        static readonly DateTime Monday = DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7));
        static readonly DateTime NextMonday = Monday.AddDays(7);
        readonly Browser b = new Browser();

        /// <summary>
        /// Same layout as the calendar's data-start and data-end attributes, so times can be
        /// compared as plain strings.
        /// </summary>
        static string Iso(DateTime d) => d.ToString("yyyy-MM-dd'T'HH:mm:ss");

        // The Bookings page with that room chosen.
        WebPage Open(string room)
        {
            var page = b.Get("Bookings.aspx");
            // Posts back with ddlRoom as the event target and its value set to the option found
            // for the room name, as a change of selection would.
            return b.Post(page, target: page.Name("ddlRoom"), changes: ("ddlRoom", page.Option(room)));
        }

        /// <summary>
        /// The argument is an action name and its values joined by "|", posted to the calendar
        /// control itself.
        /// </summary>
        WebPage Calendar(WebPage page, string argument) => b.Post(page, target: page.CalendarId, argument: argument);

        // The events on the calendar: value, start, end and inner HTML.
        static (string id, string start, string end, string html)[] Events(WebPage page) =>
            Regex.Matches(page.Html, @"class=""dp_event"" data-value=""(\d+)"" data-start=""([^""]+)"" data-end=""([^""]+)"".*?class=""dp_event_inner""[^>]*>(.*?)</div>", RegexOptions.Singleline)
                .Select(m => (m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Value, m.Groups[4].Value.Trim())).ToArray();

        // Books a slot of the chosen room through the editor; returns the booking's ID from next week's calendar.
        string Book(WebPage page, DateTime start, string description)
        {
            // Selecting the slot opens the editor on it; start must fall in next week, since the
            // booking is looked up after moving one week on.
            page = Calendar(page, "TimeRangeSelected|" + Iso(start));
            page = b.Click(page, "btnSave", ("txtBookingDesc", description));
            page = b.Link(page, "lbtnNextWeek");
            // Event text is HTML-encoded, so the description is encoded before matching; Single
            // fails unless exactly one event in that week has it.
            return Events(page).Single(e => e.html.Contains(WebUtility.HtmlEncode(description))).id;
        }

        // Opens the booking's editor and adds an attendee; returns the page.
        WebPage AddAttendee(WebPage page, string id, string first, string email)
        {
            // EventClick opens the editor of the booking with that ID.
            page = Calendar(page, "EventClick|" + id);
            Assert.True(page.Shows("pnlBookingEdit"));
            // Every attendee added here is titled Dr and surnamed Smith, so later checks look for
            // text such as "Dr Ann Smith".
            return b.Click(page, "btnSaveAttendee", ("ddlTitle", "Dr"), ("txtFirstName", first), ("txtLastName", "Smith"), ("txtEmail", email));
        }

        [Fact]
        public void Calendar_shows_the_chosen_rooms_bookings_week_by_week()
        {
            string roomA = RoomTests.NewRoom(b), roomB = RoomTests.NewRoom(b);
            Book(Open(roomB), NextMonday.AddDays(1).AddHours(11), "Bmeet");
            var page = b.Get("Bookings.aspx");
            Assert.NotNull(page.Option(roomA));
            // No room was chosen yet, so the message is checked against whichever option is
            // rendered as selected.
            Assert.Equal("Bookings loaded for " + Regex.Match(page.Html, @"<option selected=""selected""[^>]*>([^<]*)<").Groups[1].Value, page.Message);

            page = Open(roomA);
            Book(page, NextMonday.AddHours(10), "Ameet");
            page = Open(roomA);
            Assert.Equal("Bookings loaded for " + roomA, page.Message);
            var days = Regex.Matches(page.Html, @"class=""dp_colheader"" data-date=""([^""]+)""").Select(m => m.Groups[1].Value).ToArray();
            // This week's columns run Monday to Friday only.
            Assert.Equal(Enumerable.Range(0, 5).Select(i => Monday.AddDays(i).ToString("yyyy-MM-dd")), days);
            var hours = Regex.Matches(page.Html, @"class=""dp_rowheader"" data-hour=""(\d+)""").Select(m => m.Groups[1].Value).ToArray();
            // Row headers start at hour 9 and run for ten hours, up to 18.
            Assert.Equal(Enumerable.Range(9, 10).Select(h => h.ToString()), hours);
            // The count matches 5 days × 10 hours × 2 half-hour cells = 100.
            Assert.Equal(100, Regex.Matches(page.Html, @"class=""dp_cell""").Count);
            // Ameet is in next week, so this week shows no events.
            Assert.Empty(Events(page));

            page = b.Link(page, "lbtnNextWeek");
            Assert.Contains(@"data-date=""" + NextMonday.ToString("yyyy-MM-dd") + @"""", page.Html);
            Assert.Equal(Iso(NextMonday.AddHours(10)), Events(page).Single().start);
            // Two steps back from next week land on this week again.
            page = b.Link(b.Link(page, "lbtnPrevWeek"), "lbtnPrevWeek");
            Assert.Contains(@"class=""dp_colheader"" data-date=""" + Monday.ToString("yyyy-MM-dd") + @"""", page.Html);
            page = b.Link(b.Link(page, "lbtnNextWeek"), "lbtnThisWeek");
            // lbtnThisWeek returns to the current week from wherever the view had moved.
            Assert.Empty(Events(page));

            // Value 2 of rdWeekView shows two weeks, giving 10 weekday columns and bringing next
            // week's Ameet into view.
            page = b.Post(page, target: page.Name("rdWeekView"), changes: ("rdWeekView", "2"));
            Assert.Equal("Weekly view updated", page.Message);
            Assert.Equal(10, Regex.Matches(page.Html, @"class=""dp_colheader""").Count);
            Assert.Contains("Ameet", Events(page).Single().html);

            // Changing room keeps the two-week view, so roomB's Tuesday booking shows.
            page = b.Post(page, target: page.Name("ddlRoom"), changes: ("ddlRoom", page.Option(roomB)));
            Assert.Contains("Bmeet", Events(page).Single().html);
        }

        [Fact]
        public void New_opens_the_editor_on_today_at_nine_and_Save_stores_the_booking()
        {
            string room = RoomTests.NewRoom(b);
            var page = Open(room);
            page = b.Click(b.Post(page, target: page.Name("rdWeekView"), changes: ("rdWeekView", "2")), "btnNew");
            Assert.True(page.Shows("pnlBookingEdit"));
            // New fills in today's date in dd/MM/yy form and the first hour, 09:00.
            Assert.Equal(DateTime.Today.ToString("dd/MM/yy"), page.Value("txtBookDate"));
            Assert.Equal("09:00", page.Value("ddlTimeFrom"));
            // The editor's own room list, named under ucBookingEdit1 rather than the page's
            // ddlRoom, starts on the room chosen on the page.
            Assert.Equal(page.Option(room), page.Value(@"ucBookingEdit1\$ddlRoom"));
            // 31 February fails date validation: the summary names Book Date and no status message
            // is set.
            var refused = b.Click(page, "btnSave", ("txtBookDate", "31/02/26"), ("txtBookingDesc", "Standup"));
            Assert.Contains("Book Date", refused.Text("ValidationSummary1"));
            Assert.Equal("", refused.Message);
            // Setting ddlTimeTo to 10:00 makes a one-hour booking, 09:00 to 10:00.
            page = b.Click(refused, "btnSave", ("txtBookDate", DateTime.Today.ToString("dd/MM/yy")), ("ddlTimeTo", "10:00"), ("txtBookingDesc", "Standup"));
            var booking = Events(page).Single();
            // The event text is the description, " - ", then the signed-in login.
            Assert.EndsWith("Standup - " + Browser.Login, booking.html);
            Assert.Equal(Iso(DateTime.Today.AddHours(9)), booking.start);
            Assert.Equal(Iso(DateTime.Today.AddHours(10)), booking.end);
        }

        [Fact]
        public void A_free_slot_opens_the_editor_on_it_and_a_past_slot_is_refused()
        {
            var page = Open(RoomTests.NewRoom(b));
            // 10.5 hours is 10:30, and the editor's end defaults to half an hour later, 11:00.
            var editor = Calendar(page, "TimeRangeSelected|" + Iso(NextMonday.AddHours(10.5)));
            Assert.True(editor.Shows("pnlBookingEdit"));
            Assert.Equal(NextMonday.ToString("dd/MM/yy"), editor.Value("txtBookDate"));
            Assert.Equal("10:30", editor.Value("ddlTimeFrom"));
            Assert.Equal("11:00", editor.Value("ddlTimeTo"));

            // Yesterday's slot is in the past, so the editor stays closed and the message says
            // why.
            page = Calendar(page, "TimeRangeSelected|" + Iso(DateTime.Today.AddDays(-1).AddHours(10)));
            Assert.False(page.Shows("pnlBookingEdit"));
            Assert.Equal("New booking for Past date not possible", page.Message);
        }

        [Fact]
        public void Edit_loads_the_booking_and_Save_updates_it_and_mails_the_attendees()
        {
            // The room name carries markup characters; pages show it encoded, so the encoded form
            // is used both to choose it and to match it.
            string room = WebUtility.HtmlEncode(RoomTests.NewRoom(b, " <2nd floor>")), email = Browser.Unique("upd") + "@example.org";
            var page = Open(room);
            string id = Book(page, NextMonday.AddHours(10), "Review");
            page = Calendar(b.Link(Open(room), "lbtnNextWeek"), "EventClick|" + id);
            Assert.True(page.Shows("pnlBookingEdit"));
            // Opened from a saved booking, the date field shows the full date with a midnight
            // time, unlike the dd/MM/yy form New uses.
            Assert.Equal(NextMonday.ToString("dd/MM/yyyy") + " 00:00:00", page.Value("txtBookDate"));
            Assert.Equal("10:00", page.Value("ddlTimeFrom"));
            // A slot booked through Book lasts half an hour.
            Assert.Equal("10:30", page.Value("ddlTimeTo"));
            Assert.Equal(page.Option(room), page.Value(@"ucBookingEdit1\$ddlRoom"));
            Assert.Equal("Review", page.Value("txtBookingDesc"));

            page = b.Click(page, "btnSaveAttendee", ("txtFirstName", "Una"), ("txtLastName", "Lee"), ("txtEmail", email));
            page = b.Click(page, "btnSave", ("ddlTimeTo", "11:30"), ("txtBookingDesc", "Review <2>"));
            // Exactly one Updated mail reaches the attendee, with the new description HTML-encoded
            // and the room as its location.
            Assert.Single(Mail.To(email, "Meeting Room Booking System - Meeting Updated", "Description: Review &lt;2&gt;", "Location: " + room, "Una Lee"));
            var booking = Events(page).Single(e => e.id == id);
            Assert.EndsWith("Review &lt;2&gt; - " + Browser.Login, booking.html);
            Assert.Equal(Iso(NextMonday.AddHours(11.5)), booking.end);
        }

        [Fact]
        public void Attendees_are_added_to_a_saved_booking_and_ticked_ones_removed()
        {
            string room = RoomTests.NewRoom(b);
            string id = Book(Open(room), NextMonday.AddHours(12), "Lunch");
            var page = AddAttendee(b.Link(Open(room), "lbtnNextWeek"), id, "Ann", "ann@example.org");
            page = b.Click(page, "btnSaveAttendee", ("ddlTitle", "Ms"), ("txtFirstName", "Bea"), ("txtLastName", "Jones"), ("txtEmail", "bea@example.org"));
            Assert.True(page.Shows("pnlBookingEdit"));
            Assert.Contains(">Dr Ann Smith<", page.Html);
            Assert.Contains(">Ms Bea Jones<", page.Html);

            // The checkbox name is taken from Dr Ann Smith's row, so only her attendee is ticked.
            string tick = page.Name("chkSelectbooking", page.Row("Dr Ann Smith"));
            // Posting with the remove button and that tick drops Ann and keeps Bea.
            page = b.Post(page, button: page.Name("btnRemvoveAttendee"), changes: (tick, "on"));
            Assert.DoesNotContain("Ann Smith", page.Html);
            Assert.Contains(">Ms Bea Jones<", page.Html);
        }
    

        [Fact]
        public void Moving_and_resizing_a_booking_store_its_new_times_and_mail_the_attendees()
        {
            string room = RoomTests.NewRoom(b), email = Browser.Unique("mov") + "@example.org";
            string id = Book(Open(room), NextMonday.AddHours(10), "Plan");
            var page = AddAttendee(b.Link(Open(room), "lbtnNextWeek"), id, "Max", email);
            DateTime tuesday = NextMonday.AddDays(1);
            // A move gives only the new start; the half-hour length is kept, so 14:00 ends at
            // 14:30.
            page = Calendar(page, "EventMove|" + id + "|" + Iso(tuesday.AddHours(14)));
            Assert.Equal("Booking Re-scheduled", page.Message);
            var booking = Events(page).Single();
            Assert.Equal((Iso(tuesday.AddHours(14)), Iso(tuesday.AddHours(14.5))), (booking.start, booking.end));
            // Resizing to 15:00 keeps the 14:00 start and gives an end of 15:30.
            page = Calendar(page, "EventResize|" + id + "|" + Iso(tuesday.AddHours(15)));
            booking = Events(page).Single();
            Assert.Equal((Iso(tuesday.AddHours(14)), Iso(tuesday.AddHours(15.5))), (booking.start, booking.end));
            string subject = "Meeting Room Booking System - Meeting Re-scheduled", start = "Start Time: " + tuesday.AddHours(14).ToString("dd/MM/yyyy HH:mm:ss");
            // Each change sends its own Re-scheduled mail; the two are told apart by their end
            // times.
            Assert.Single(Mail.To(email, subject, "Plan", start, "End Time: " + tuesday.AddHours(14.5).ToString("dd/MM/yyyy HH:mm:ss")));
            Assert.Single(Mail.To(email, subject, "Plan", start, "End Time: " + tuesday.AddHours(15.5).ToString("dd/MM/yyyy HH:mm:ss")));
        }

        [Fact]
        public void Delete_removes_the_booking_and_its_attendees_and_mails_them()
        {
            string room = RoomTests.NewRoom(b), email = Browser.Unique("del") + "@example.org";
            string id = Book(Open(room), NextMonday.AddHours(16), "Retro");
            var page = AddAttendee(b.Link(Open(room), "lbtnNextWeek"), id, "Kim", email);
            // Lou Ray shares Kim's address, so the single cancel mail must list both and count 2
            // people.
            page = b.Click(page, "btnSaveAttendee", ("txtFirstName", "Lou"), ("txtLastName", "Ray"), ("txtEmail", email));
            page = Calendar(page, "EventDelete|" + id);
            Assert.Equal("Booking Deleted", page.Message);
            Assert.Empty(Events(page));
            Assert.Single(Mail.To(email, "Meeting Room Booking System - Meeting Cancelled", "Retro", "Dr Kim Smith", "Lou Ray", "People in this meeting : 2"));
            // With the booking gone the room is no longer in use, so deleting it now removes its
            // row.
            Assert.Null(b.RowImage(b.Get("Rooms.aspx"), room, "imgbtnDelete").Row(room));
        }

        [Fact]
        public void Bubbles_show_event_hour_and_cell_details()
        {
            string room = RoomTests.NewRoom(b);
            Book(Open(room), NextMonday.AddHours(13), "Demo <2>");
            var page = b.Link(Open(room), "lbtnNextWeek");
            // Each dp_bubble div's body is captured as trimmed text for the checks below.
            var bubbles = Regex.Matches(page.Html, @"class=""dp_bubble""[^>]*>(.*?)</div>", RegexOptions.Singleline).Select(m => m.Groups[1].Value.Trim()).ToList();
            // Event bubble: encoded description and login in bold, then start and end in
            // dd/MM/yyyy HH:mm:ss.
            Assert.Contains("<b>Demo &lt;2&gt; - " + Browser.Login + "</b><br />Start: " + NextMonday.AddHours(13).ToString("dd/MM/yyyy HH:mm:ss") +
                "<br />End: " + NextMonday.AddHours(13.5).ToString("dd/MM/yyyy HH:mm:ss") + "<br />", bubbles);
            Assert.Contains(bubbles, h => h.StartsWith("<b>Time header details</b><br />From:"));
            Assert.Contains(bubbles, h => h.StartsWith("<b>Cell details</b><br />Column:" + NextMonday.ToString("yyyy-MM-dd")));
        }

        [Fact]
        public void Command_drops_the_first_selected_booking_from_the_selection()
        {
            string room = RoomTests.NewRoom(b);
            string id = Book(Open(room), NextMonday.AddHours(15), "Sync");
            // EventClick leaves the booking selected, which the Command then acts on.
            var page = Calendar(b.Link(Open(room), "lbtnNextWeek"), "EventClick|" + id);
            page = Calendar(page, "Command|next");
            Assert.Equal("Event removed from selection: Sync - " + Browser.Login, page.Message);
            // A second Command finds the selection empty and sets no message.
            Assert.Equal("", Calendar(page, "Command|next").Message);
        }

        [Fact]
        public void A_room_that_a_booking_uses_is_not_deleted()
        {
            string room = WebUtility.HtmlEncode(RoomTests.NewRoom(b, " <2nd floor>"));
            Book(Open(room), NextMonday.AddHours(9), "Hold");
            var page = b.RowImage(b.Get("Rooms.aspx"), room, "imgbtnDelete");
            // The delete is refused with the room name in brackets, and the row remains.
            Assert.Contains(">Room [" + room + "] is in use & can not be deleted<", page.Html);
            Assert.NotNull(page.Row(room));
        }
    }
}
