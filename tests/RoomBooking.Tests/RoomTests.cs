/*
 * Tests of the Rooms page through Browser. AddRoom and NewRoom are shared helpers, also used by
 * BookingTests, that build rooms under names made by Browser.Unique. Rows are found by room name
 * in the rendered list, and RowImage clicks an image button in that row to edit or delete.
 */
using Xunit;

namespace RoomBooking.Tests
{
    public class RoomTests
    {
        // Adds a room of that room type through the editor; returns the page after Save.
        public static WebPage AddRoom(Browser b, string type, string name, bool airConditioned = false, string webPage = "")
        {
            // lkbtnAddNew opens the empty room editor.
            var page = b.Link(b.Get("Rooms.aspx"), "lkbtnAddNew");
            Assert.True(page.Shows("pnlRoomEdit"));
            // A null value leaves the air-conditioning box unticked, as an unchecked box posts
            // nothing; capacity and phone numbers are fixed, so list checks can look for 8, 2011,
            // 2012 and 3013.
            return b.Click(page, "btnSave", ("ddlRoomType", page.Option(type)), ("txtRoomName", name), ("txtCapacity", "8"),
                (@"ucRoomEdit1\$chkAirConditioned", airConditioned ? "on" : null), ("txtPhoneExt1", "2011"), ("txtPhoneExt2", "2012"),
                ("txtVoipNo", "3013"), ("txtWebPage", webPage));
        }

        // A new room of a new room type, its name ending in suffix; returns its name.
        public static string NewRoom(Browser b, string suffix = "")
        {
            // Each room gets its own new room type, described after the room.
            string type = Browser.Unique("Type"), name = Browser.Unique("Room") + suffix;
            RoomTypeTests.AddRoomType(b, type, "for " + name);
            AddRoom(b, type, name);
            return name;
        }

        [Fact]
        public void List_shows_each_room_with_its_type_capacity_air_conditioning_phones_and_web_page()
        {
            var b = new Browser();
            string type = Browser.Unique("Lecture"), linked = Browser.Unique("Linked"), plain = Browser.Unique("Plain");
            RoomTypeTests.AddRoomType(b, type, "big");
            AddRoom(b, type, linked, true, "www.example.org");
            AddRoom(b, type, plain);
            var page = b.Get("Rooms.aspx");
            string row = page.Row(linked);
            foreach (string cell in new[] { ">" + type + "<", ">8<", ">2011<", ">2012<", ">3013<", "checked=\"checked\"", ">www.example.org</a>", "http://www.example.org" })
                Assert.Contains(cell, row);
            Assert.DoesNotContain("checked=\"checked\"", page.Row(plain));
            // A room with no web page gets no link control at all.
            Assert.DoesNotContain("lkRoomWebPage", page.Row(plain));
        }

        [Fact]
        public void Add_stores_the_room_and_a_second_of_the_same_name_is_refused()
        {
            var b = new Browser();
            string type = Browser.Unique("Small"), name = Browser.Unique("Blue");
            RoomTypeTests.AddRoomType(b, type, "small");
            Assert.Contains(">" + type + "<", AddRoom(b, type, name).Row(name));
            // A second add under the same name is refused with a message, and the list then holds
            // that name once.
            var page = AddRoom(b, type, name);
            Assert.Contains("Room " + name + " already exists!", page.Html);
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(b.Get("Rooms.aspx").Html, ">" + name + "<"));
        }

        [Fact]
        public void Edit_loads_the_room_with_its_air_conditioning_and_Save_changes_it()
        {
            var b = new Browser();
            string type = Browser.Unique("Cool"), name = Browser.Unique("Green"), renamed = Browser.Unique("Red");
            RoomTypeTests.AddRoomType(b, type, "cool");
            // imgbtnUpdate opens the editor filled from that row's room.
            var page = b.RowImage(AddRoom(b, type, name, true), name, "imgbtnUpdate");
            Assert.True(page.Shows("pnlRoomEdit"));
            Assert.Equal(name, page.Value("txtRoomName"));
            Assert.Equal("on", page.Value(@"ucRoomEdit1\$chkAirConditioned"));
            page = b.Click(page, "btnSave", ("txtRoomName", renamed), ("txtCapacity", "12"));
            // Renaming replaces the row rather than adding one, and the air-conditioning tick
            // survives the save.
            Assert.Null(page.Row(name));
            Assert.Contains(">12<", page.Row(renamed));
            Assert.Contains("checked=\"checked\"", page.Row(renamed));
        }

        [Fact]
        public void Delete_removes_the_room()
        {
            var b = new Browser();
            string name = NewRoom(b);
            var page = b.RowImage(b.Get("Rooms.aspx"), name, "imgbtnDelete");
            // The row is gone both from the returned page and from a fresh load.
            Assert.Null(page.Row(name));
            Assert.Null(b.Get("Rooms.aspx").Row(name));
        }

        [Fact]
        public void A_room_type_that_a_room_uses_is_not_deleted()
        {
            var b = new Browser();
            // The type name has markup characters; the list and the room editor's type options
            // show it HTML-encoded, so the encoded form is used to choose it and to find its row.
            string type = Browser.Unique("Used") + " <10 seats>", shown = System.Net.WebUtility.HtmlEncode(type), room = Browser.Unique("Busy");
            RoomTypeTests.AddRoomType(b, type, "in use");
            Assert.Contains(">" + shown + "<", AddRoom(b, shown, room).Row(room));
            var page = b.RowImage(b.Get("RoomTypes.aspx"), shown, "imgbtnDelete");
            // Deleting a type that a room uses is refused with its name in brackets, and its row
            // stays.
            Assert.Contains(">Room type [" + shown + "] is in use & can not be deleted<", page.Html);
            Assert.NotNull(page.Row(shown));
        }
    }
}
