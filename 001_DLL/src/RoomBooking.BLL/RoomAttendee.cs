/*
 * Business-layer RoomAttendee entity over the generated data class; it takes its connection string
 * when built and loads the rows whose named column equals a given value, through ColumnSearch.
 */
using RoomBooking.DAL;

namespace RoomBooking.BLL
{
	public class RoomAttendee : _RoomAttendee
	{
		public enum SearchType
		{
			Equals
		}

		public RoomAttendee(string ConnectionString)
		{
			this.ConnectionString = ConnectionString;
		}

		public bool LoadByColumnValue(string ColumnName, string Value)
		{
			return ColumnSearch.LoadByColumnValue(this, ColumnName, Value);
		}

		public bool LoadByColumnValue(string ColumnName, string Value, SearchType Search)
		{
			return ColumnSearch.LoadByColumnValue(this, ColumnName, Value);
		}
	}
}
