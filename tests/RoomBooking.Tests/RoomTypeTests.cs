/*
 * Exercises the room type page of the running site through Browser, adding room types via the add
 * link and edit panel, then reading grid rows, field values and messages from the returned HTML.
 * Names come from Browser.Unique, so rows from other tests or runs don't match. A row is the first
 * table row whose HTML holds the name, and null means the room type is gone.
 */
using Xunit;

namespace RoomBooking.Tests
{
    public class RoomTypeTests
    {
        // Adds a room type through the editor; returns the page after Save.
        public static WebPage AddRoomType(Browser b, string name, string desc)
        {
            // The add link works by postback, so the Save click must start from the page this
            // returns, whose hidden fields it carries.
            var page = b.Link(b.Get("RoomTypes.aspx"), "lkbtnAddNew");
            Assert.True(page.Shows("pnlRoomTypeEdit"));
            return b.Click(page, "btnSave", ("txtRoomTypeName", name), ("txtRoomTypeDesc", desc));
        }

        [Fact]
        public void List_shows_each_room_type_with_name_and_description()
        {
            var b = new Browser();
            string first = Browser.Unique("Board"), second = Browser.Unique("Train");
            AddRoomType(b, first, "Long table");
            AddRoomType(b, second, "Rows of desks");
            var page = b.Get("RoomTypes.aspx");
            // Cell text sits between tags, so ">Long table<" matches the description only as a
            // whole cell.
            Assert.Contains(">Long table<", page.Row(first));
            Assert.Contains(">Rows of desks<", page.Row(second));
        }

        [Fact]
        public void Add_stores_the_room_type_and_lists_it()
        {
            var b = new Browser();
            string name = Browser.Unique("Meeting");
            var page = AddRoomType(b, name, "Six chairs");
            Assert.False(page.Shows("pnlRoomTypeEdit"));
            Assert.Contains(">Six chairs<", page.Row(name));
        }

        [Fact]
        public void A_second_room_type_of_the_same_name_is_refused()
        {
            var b = new Browser();
            string name = Browser.Unique("Twin");
            AddRoomType(b, name, "first");
            var page = AddRoomType(b, name, "second");
            // The refusal is read from the Save response, then a fresh GET confirms the second
            // description was never stored.
            Assert.Contains("Room Type " + name + " already exists!", page.Html);
            Assert.DoesNotContain(">second<", b.Get("RoomTypes.aspx").Html);
        }

        [Fact]
        public void Edit_loads_the_room_type_and_Save_changes_it()
        {
            var b = new Browser();
            string name = Browser.Unique("Old"), renamed = Browser.Unique("New");
            // RowImage posts the update image button found inside the name's row, so the editor
            // loads that room type.
            var page = b.RowImage(AddRoomType(b, name, "before"), name, "imgbtnUpdate");
            Assert.True(page.Shows("pnlRoomTypeEdit"));
            Assert.Equal(name, page.Value("txtRoomTypeName"));
            Assert.Equal("before", page.Value("txtRoomTypeDesc"));
            page = b.Click(page, "btnSave", ("txtRoomTypeName", renamed), ("txtRoomTypeDesc", "after"));
            Assert.Null(page.Row(name));
            Assert.Contains(">after<", page.Row(renamed));
        }

        [Fact]
        public void Delete_removes_the_room_type()
        {
            var b = new Browser();
            string name = Browser.Unique("Gone");
            // Removal is checked both on the postback response and on a fresh GET of the list.
            var page = b.RowImage(AddRoomType(b, name, "soon gone"), name, "imgbtnDelete");
            Assert.Null(page.Row(name));
            Assert.Null(b.Get("RoomTypes.aspx").Row(name));
        }
    }
}
