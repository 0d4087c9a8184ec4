// Stand-in for MyGeneration dOOdads' SqlClientEntity, written from this project's callers:
// runs the entity's commands on MariaDB through MySqlConnector. A stored procedure's name is
// taken without its brackets; its parameters keep their names, values and directions.
using System;
using System.Data;
using MySqlConnector;

namespace MyGeneration.dOOdads
{
	public abstract class SqlClientEntity : BusinessEntity
	{
		protected internal override DataTable Execute(IDbCommand cmd)
		{
			using (MySqlConnection conn = new MySqlConnection(this.ConnectionString))
			using (MySqlCommand my = new MySqlCommand(cmd.CommandText.Trim('[', ']'), conn))
			{
				my.CommandType = cmd.CommandType;
				foreach (IDataParameter p in cmd.Parameters)
				{
					MySqlParameter mp = my.Parameters.AddWithValue(p.ParameterName, p.Value ?? DBNull.Value);
					mp.Direction = p.Direction;
				}
				conn.Open();
				DataTable table = new DataTable(this.MappingName);
				using (IDataReader reader = my.ExecuteReader())
				{
					for (int i = 0; i < reader.FieldCount; i++)
						table.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
					while (reader.Read())
					{
						object[] values = new object[reader.FieldCount];
						reader.GetValues(values);
						table.Rows.Add(values);
					}
				}
				table.AcceptChanges();
				foreach (IDataParameter p in cmd.Parameters)
				{
					if (p.Direction != ParameterDirection.Input)
						p.Value = my.Parameters[p.ParameterName].Value;
				}
				return table;
			}
		}
	}
}
