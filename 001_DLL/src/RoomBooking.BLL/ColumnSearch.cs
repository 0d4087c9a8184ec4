using System.Data.SqlClient;
using MyGeneration.dOOdads;

namespace RoomBooking.BLL
{
	// Loads the rows of an entity whose column equals a value.
	internal static class ColumnSearch
	{
		internal static bool LoadByColumnValue(BusinessEntity Entity, string ColumnName, string Value)
		{
			WhereParameter where = new WhereParameter(ColumnName, new SqlParameter("@" + ColumnName, Value));
			where.Value = Value;
			Entity.Query.FlushWhereParameters();
			Entity.Query.AddWhereParameter(where);
			return Entity.Query.Load();
		}
	}
}
