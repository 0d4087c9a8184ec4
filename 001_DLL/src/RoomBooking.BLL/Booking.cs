/*
 * Loads a booking's related rows through a stored connection string: the room by RoomID, and the
 * attendees by BookingID. Attendee rows are walked with MoveNext, and each row is reloaded by
 * primary key into its own object.
 */
using System.Collections.Generic;
using RoomBooking.DAL;

namespace RoomBooking.BLL
{
	public class Booking : _Booking
	{
		public enum SearchType
		{
			Equals
		}

		public Booking(string ConnectionString)
		{
			this.ConnectionString = ConnectionString;
		}

		public bool LoadByColumnValue(string ColumnName, string Value, SearchType Search)
		{
			return ColumnSearch.LoadByColumnValue(this, ColumnName, Value);
		}

		// The room of this booking.
		public Room GetRoom()
		{
			Room oRoom = new Room(this.ConnectionString);
			oRoom.LoadByPrimaryKey(this.RoomID);
			return oRoom;
		}

		// One RoomAttendee for each attendee of this booking.
		public List<RoomAttendee> GetRoomAttendeeList()
		{
			List<RoomAttendee> RoomAttendeeList = new List<RoomAttendee>();
			RoomAttendee Attendees = new RoomAttendee(this.ConnectionString);

			// When no attendee row matches, the loop is skipped and an empty list is returned.
			if (Attendees.LoadByColumnValue("BookingID", this.BookingID.ToString()))
			{
				do
				{
					// A new object per row keeps the Attendees cursor free to advance.
					RoomAttendee oRoomAttendee = new RoomAttendee(this.ConnectionString);
					oRoomAttendee.LoadByPrimaryKey(Attendees.RoomAttendeeID);
					RoomAttendeeList.Add(oRoomAttendee);
				}
				while (Attendees.MoveNext());
			}

			return RoomAttendeeList;
		}
	}
}
