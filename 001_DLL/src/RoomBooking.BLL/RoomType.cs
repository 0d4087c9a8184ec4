/*
 * Room type entity that is given its connection string when built and can load rows whose named
 * column equals a string value.
 */
using RoomBooking.DAL;

namespace RoomBooking.BLL
{
	public class RoomType : _RoomType
	{
		public RoomType(string ConnectionString)
		{
			this.ConnectionString = ConnectionString;
		}

		public bool LoadByColumnValue(string ColumnName, string Value)
		{
			return ColumnSearch.LoadByColumnValue(this, ColumnName, Value);
		}
	}
}
