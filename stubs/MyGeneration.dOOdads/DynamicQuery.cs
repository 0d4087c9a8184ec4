// Stand-in for MyGeneration dOOdads' dynamic query, written from this project's callers:
// where-parameters become a SELECT from the entity's QuerySource whose rows equal each value.
// Nothing in the project sets an aggregate function: aggregate parameters are kept and flushed only.
using System.Collections.Generic;
using System.Data.SqlClient;

namespace MyGeneration.dOOdads
{
	public class WhereParameter
	{
		public WhereParameter(string column, SqlParameter param)
		{
			this.Column = column;
			this.Param = param;
		}

		public string Column { get; private set; }
		public SqlParameter Param { get; private set; }
		public object Value { get; set; }
	}

	public class AggregateParameter
	{
		public AggregateParameter(string column, SqlParameter param)
		{
			this.Column = column;
			this.Param = param;
		}

		public string Column { get; private set; }
		public SqlParameter Param { get; private set; }
	}

	public class DynamicQuery
	{
		private readonly BusinessEntity _entity;
		private readonly List<WhereParameter> _where = new List<WhereParameter>();
		private readonly List<AggregateParameter> _aggregates = new List<AggregateParameter>();

		public DynamicQuery(BusinessEntity entity)
		{
			this._entity = entity;
		}

		public void AddWhereParameter(WhereParameter where) { _where.Add(where); }
		public void FlushWhereParameters() { _where.Clear(); }
		public void AddAggregateParameter(AggregateParameter aggregate) { _aggregates.Add(aggregate); }
		public void FlushAggregateParameters() { _aggregates.Clear(); }

		public bool Load()
		{
			SqlCommand cmd = new SqlCommand();
			string sql = "SELECT * FROM " + _entity.QuerySource;
			for (int i = 0; i < _where.Count; i++)
			{
				string name = "@w" + i;
				sql += (i == 0 ? " WHERE " : " AND ") + _where[i].Column + " = " + name;
				cmd.Parameters.AddWithValue(name, _where[i].Value);
			}
			cmd.CommandText = sql;
			return _entity.Load(_entity.Execute(cmd));
		}
	}
}
