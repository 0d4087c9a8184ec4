// Stand-in for MyGeneration dOOdads' BusinessEntity, written from this project's callers:
// a DataTable with a current row, loaded through stored procedures or a dynamic query,
// saved row by row through the entity's insert, update and delete commands.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;

namespace MyGeneration.dOOdads
{
	public abstract class BusinessEntity
	{
		private DataTable _dataTable;
		private int _rowIndex = -1;
		private DynamicQuery _query;

		public string ConnectionString { get; set; }
		public string QuerySource { get; set; }
		public string MappingName { get; set; }
		public string SchemaStoredProcedure { get; set; } = string.Empty;

		public DynamicQuery Query
		{
			get { return _query ?? (_query = new DynamicQuery(this)); }
		}

		protected abstract IDbCommand GetInsertCommand();
		protected abstract IDbCommand GetUpdateCommand();
		protected abstract IDbCommand GetDeleteCommand();

		// Runs the command; returns the rows it selects and writes output parameters back into cmd.
		protected internal abstract DataTable Execute(IDbCommand cmd);

		protected DataRow CurrentRow
		{
			get { return _dataTable != null && _rowIndex >= 0 && _rowIndex < _dataTable.Rows.Count ? _dataTable.Rows[_rowIndex] : null; }
		}

		public int RowCount
		{
			get { return _dataTable == null ? 0 : _dataTable.Rows.Count; }
		}

		public DataView DefaultView
		{
			get { return _dataTable == null ? new DataView(new DataTable()) : _dataTable.DefaultView; }
		}

		public string Sort
		{
			get { return DefaultView.Sort; }
			set { DefaultView.Sort = value; }
		}

		protected internal bool Load(DataTable table)
		{
			_dataTable = table;
			_rowIndex = table.Rows.Count > 0 ? 0 : -1;
			return table.Rows.Count > 0;
		}

		protected bool LoadFromSql(string storedProcedure, ListDictionary parameters)
		{
			SqlCommand cmd = new SqlCommand(storedProcedure);
			cmd.CommandType = CommandType.StoredProcedure;
			if (parameters != null)
			{
				foreach (DictionaryEntry entry in parameters)
				{
					SqlParameter p = (SqlParameter)entry.Key;
					p.Value = entry.Value ?? DBNull.Value;
					cmd.Parameters.Add(p);
				}
			}
			return Load(Execute(cmd));
		}

		public virtual void AddNew()
		{
			if (_dataTable == null)
			{
				_dataTable = Execute(new SqlCommand("SELECT * FROM " + QuerySource + " WHERE 1 = 0"));
			}
			_dataTable.Rows.Add(_dataTable.NewRow());
			_rowIndex = _dataTable.Rows.Count - 1;
		}

		public virtual void FlushData()
		{
			_dataTable = null;
			_rowIndex = -1;
			_query = null;
		}

		public void MarkAsDeleted()
		{
			CurrentRow.Delete();
		}

		public bool MoveNext()
		{
			if (_rowIndex + 1 >= RowCount) return false;
			_rowIndex++;
			return true;
		}

		/// <summary>
		/// Each row's command runs on its own here, with no transaction around the save. dOOdads'
		/// Save runs inside its TransactionMgr, which rolls the whole save back when a command
		/// fails.
		/// </summary>
		public virtual void Save()
		{
			if (_dataTable == null) return;
			for (int i = 0; i < _dataTable.Rows.Count; i++)
			{
				DataRow row = _dataTable.Rows[i];
				IDbCommand cmd;
				switch (row.RowState)
				{
					case DataRowState.Added: cmd = GetInsertCommand(); break;
					case DataRowState.Modified: cmd = GetUpdateCommand(); break;
					case DataRowState.Deleted: cmd = GetDeleteCommand(); break;
					default: continue;
				}
				DataRowVersion version = row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
				foreach (IDataParameter p in cmd.Parameters)
				{
					if (p.Direction != ParameterDirection.Output && !string.IsNullOrEmpty(p.SourceColumn))
						p.Value = row[p.SourceColumn, version];
				}
				Execute(cmd);
				if (row.RowState == DataRowState.Deleted)
				{
					// Accepting a deleted row removes it from the table.
					row.AcceptChanges();
					i--;
					continue;
				}
				foreach (IDataParameter p in cmd.Parameters)
				{
					if (p.Direction != ParameterDirection.Input && !string.IsNullOrEmpty(p.SourceColumn))
						row[p.SourceColumn] = p.Value;
				}
				row.AcceptChanges();
			}
		}

		public bool IsColumnNull(string columnName)
		{
			return CurrentRow.IsNull(columnName);
		}

		public void SetColumnNull(string columnName)
		{
			CurrentRow[columnName] = DBNull.Value;
		}

		protected int Getint(string columnName) { return Convert.ToInt32(CurrentRow[columnName]); }
		protected void Setint(string columnName, int value) { CurrentRow[columnName] = value; }
		protected string GetintAsString(string columnName) { return Getint(columnName).ToString(); }
		protected int SetintAsString(string columnName, string value) { return Convert.ToInt32(value); }

		protected string Getstring(string columnName) { return Convert.ToString(CurrentRow[columnName]); }
		protected void Setstring(string columnName, string value) { CurrentRow[columnName] = value; }
		protected string GetstringAsString(string columnName) { return Getstring(columnName); }
		protected string SetstringAsString(string columnName, string value) { return value; }

		protected bool Getbool(string columnName) { return Convert.ToBoolean(CurrentRow[columnName]); }
		protected void Setbool(string columnName, bool value) { CurrentRow[columnName] = value; }
		protected string GetboolAsString(string columnName) { return Getbool(columnName).ToString(); }
		protected bool SetboolAsString(string columnName, string value) { return Convert.ToBoolean(value); }

		protected DateTime GetDateTime(string columnName) { return Convert.ToDateTime(CurrentRow[columnName]); }
		protected void SetDateTime(string columnName, DateTime value) { CurrentRow[columnName] = value; }
		protected string GetDateTimeAsString(string columnName) { return GetDateTime(columnName).ToString(); }
		protected DateTime SetDateTimeAsString(string columnName, string value) { return Convert.ToDateTime(value); }
	}
}
