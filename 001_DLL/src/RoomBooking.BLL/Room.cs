using RoomBooking.DAL;

namespace RoomBooking.BLL
{
	public class Room : _Room
	{
		public Room(string ConnectionString)
		{
			this.ConnectionString = ConnectionString;
		}

		public bool LoadByColumnValue(string ColumnName, string Value)
		{
			// Without the filter, the parameterless LoadAll of the base class does the load.
			return ColumnSearch.LoadByColumnValue(this, ColumnName, Value);
		}

		// Loads only the active rooms when ActiveOnly is set, else all rooms.
		public bool LoadAll(bool ActiveOnly)
		{
			if (!ActiveOnly)
				return LoadAll();

			// Setting Value adds an Active condition to this entity's query before it loads.
			this.Where.Active.Value = true;
			return this.Query.Load();
		}
	}
}
