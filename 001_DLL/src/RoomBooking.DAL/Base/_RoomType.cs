/*
 * Maps the RoomType table onto an entity whose four columns (RoomTypeID, RoomTypeName,
 * RoomTypeDesc, Active) are read and written through typed and string properties backed by
 * base-class helpers. Loads call stored procedures whose names are built from
 * SchemaStoredProcedure plus a proc_RoomType prefix. GetInsertCommand, GetUpdateCommand and
 * GetDeleteCommand return stored-procedure commands whose parameters are bound to row columns.
 * Where and Aggregate lazily create clause objects that register parameters on the entity's Query
 * and cache them until FlushData drops the clauses. ColumnNames, PropertyNames and
 * StringPropertyNames hold the name constants, and the first two also map column and property
 * names to each other.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;
using MyGeneration.dOOdads;

namespace RoomBooking.DAL
{
	/// <summary>
	/// Abstract, so only a derived class can be instantiated; it can override the virtual
	/// properties and LoadByPrimaryKey.
	/// </summary>
	public abstract class _RoomType : SqlClientEntity
	{		
		public _RoomType()
		{
			// Both names are set in the constructor, so they are in place before any load or query
			// runs on the instance.
			this.QuerySource = "RoomType";
			this.MappingName = "RoomType";
		}

  	/// <summary>
  	/// Builds a new list on every call, holding the four column names in the order written here, so
  	/// a caller may change it without affecting later calls.
  	/// </summary>
  	public List<string> ColumnsNamesList()
  	{
	 		 List<string> columnNames = new List<string>();

		   columnNames.Add("RoomTypeID"); 
		   columnNames.Add("RoomTypeName"); 
		   columnNames.Add("RoomTypeDesc"); 
		   columnNames.Add("Active"); 
		   
			 return columnNames;
  	}

		/// <summary>
		/// Adds nothing beyond base.AddNew, but remains overridable in derived classes.
		/// </summary>
		public override void AddNew()
		{
			base.AddNew();
			
		}
		
		public override void FlushData()
		{
			// Drops the cached Where and Aggregate clause objects before the base flush, so the
			// next access builds fresh ones. Without this, the clauses and the parameters cached
			// inside them would outlive the flush.
			this._whereClause = null;
			this._aggregateClause = null;		
			base.FlushData();
		}
		
		public bool LoadAll()
		{
			ListDictionary parameters = null;
						
			// The SchemaStoredProcedure prefix goes inside the brackets, ahead of the procedure
			// name; the result is whatever LoadFromSql reports.
			return base.LoadFromSql("[" + this.SchemaStoredProcedure + "proc_RoomTypeLoadAll]", parameters);
		}
		
		public virtual bool LoadByPrimaryKey(int RoomTypeID)
		{
			ListDictionary parameters = new ListDictionary();
			// The key is a fresh SqlParameter named @RoomTypeID of type Int, and the value is the
			// boxed id.
			parameters.Add(_RoomType.Parameters.RoomTypeID, RoomTypeID);

			return base.LoadFromSql("[" + this.SchemaStoredProcedure + "proc_RoomTypeLoadByPrimaryKey]", parameters);
		}

		#region Parameters

		/// <summary>
		/// Each property builds a new SqlParameter on every read. A SqlParameter can belong to only
		/// one SqlParameterCollection at a time, so commands and where parameters never end up
		/// sharing one instance.
		/// </summary>
		protected class Parameters 
		{			
			public static SqlParameter RoomTypeID
			{
				get
				{
					// Size 0 is used for fixed-size types (Int, Bit); the NVarChar parameters
					// carry lengths of 50 and 100 characters.
					return new SqlParameter("@RoomTypeID", SqlDbType.Int, 0);
				}
			}
			
			public static SqlParameter RoomTypeName
			{
				get
				{
					return new SqlParameter("@RoomTypeName", SqlDbType.NVarChar, 50);
				}
			}
			
			public static SqlParameter RoomTypeDesc
			{
				get
				{
					return new SqlParameter("@RoomTypeDesc", SqlDbType.NVarChar, 100);
				}
			}
			
			public static SqlParameter Active
			{
				get
				{
					return new SqlParameter("@Active", SqlDbType.Bit, 0);
				}
			}
			
		}
		#endregion	
	
		#region Properities
				
		/// <summary>
		/// Typed accessors read and write the current row through base helpers, keyed by the
		/// ColumnNames constants.
		/// </summary>
		public virtual int RoomTypeID
		{
			get
			{
				return base.Getint(_RoomType.ColumnNames.RoomTypeID);
			}
			
			set
			{
				base.Setint(_RoomType.ColumnNames.RoomTypeID, value);
			}
		}

		public virtual string RoomTypeName
		{
			get
			{
				return base.Getstring(_RoomType.ColumnNames.RoomTypeName);
			}
			
			set
			{
				base.Setstring(_RoomType.ColumnNames.RoomTypeName, value);
			}
		}

		public virtual string RoomTypeDesc
		{
			get
			{
				return base.Getstring(_RoomType.ColumnNames.RoomTypeDesc);
			}
			
			set
			{
				base.Setstring(_RoomType.ColumnNames.RoomTypeDesc, value);
			}
		}

		public virtual bool Active
		{
			get
			{
				return base.Getbool(_RoomType.ColumnNames.Active);
			}
			
			set
			{
				base.Setbool(_RoomType.ColumnNames.Active, value);
			}
		}

		#endregion
			
		#region String Properties

		/// <summary>
		/// String view of RoomTypeID: a null column reads as an empty string, and assigning an
		/// empty string sets the column to null. Any other value is converted by SetintAsString and
		/// assigned through the virtual RoomTypeID property, so an override there also sees it. For
		/// example, s_RoomTypeID = "" makes the column null, and reading it back then gives "".
		/// </summary>
		public virtual string s_RoomTypeID
		{
			get
			{
				return this.IsColumnNull(_RoomType.ColumnNames.RoomTypeID) ? string.Empty : base.GetintAsString(_RoomType.ColumnNames.RoomTypeID);
			}
			
			set
			{
				// A null value is not equal to string.Empty, so it takes the conversion branch
				// rather than nulling the column; the same holds for the other s_ setters.
				if(string.Empty == value)
					this.SetColumnNull(_RoomType.ColumnNames.RoomTypeID);
				else
					this.RoomTypeID = base.SetintAsString(_RoomType.ColumnNames.RoomTypeID, value);
			}
		}
		
		public virtual string s_RoomTypeName
		{
			get
			{
				return this.IsColumnNull(_RoomType.ColumnNames.RoomTypeName) ? string.Empty : base.GetstringAsString(_RoomType.ColumnNames.RoomTypeName);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(_RoomType.ColumnNames.RoomTypeName);
				else
					this.RoomTypeName = base.SetstringAsString(_RoomType.ColumnNames.RoomTypeName, value);
			}
		}
		
		public virtual string s_RoomTypeDesc
		{
			get
			{
				return this.IsColumnNull(_RoomType.ColumnNames.RoomTypeDesc) ? string.Empty : base.GetstringAsString(_RoomType.ColumnNames.RoomTypeDesc);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(_RoomType.ColumnNames.RoomTypeDesc);
				else
					this.RoomTypeDesc = base.SetstringAsString(_RoomType.ColumnNames.RoomTypeDesc, value);
			}
		}
		
		/// <summary>
		/// Same pattern as s_RoomTypeID, converting through GetboolAsString and SetboolAsString.
		/// </summary>
		public virtual string s_Active
		{
			get
			{
				return this.IsColumnNull(_RoomType.ColumnNames.Active) ? string.Empty : base.GetboolAsString(_RoomType.ColumnNames.Active);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(_RoomType.ColumnNames.Active);
				else
					this.Active = base.SetboolAsString(_RoomType.ColumnNames.Active, value);
			}
		}
		

		#endregion
		
		#region WhereParameter TearOff's
		
		/// <summary>
		/// Created on first access and reused until FlushData sets _whereClause back to null.
		/// </summary>
		public _RoomType.WhereClause Where
		{
			get
			{
				if(_whereClause == null)
				{
					_whereClause = new _RoomType.WhereClause(this);
				}

				return _whereClause;
			}
		}

		public _RoomType.AggregateClause Aggregate
		{
			get
			{
				if(_aggregateClause == null)
				{
					_aggregateClause = new _RoomType.AggregateClause(this);
				}

				return _aggregateClause;
			}
		}
		
		/// <summary>
		/// Both caches are reset to null only by FlushData.
		/// </summary>
		private _RoomType.WhereClause _whereClause = null;
		private _RoomType.AggregateClause _aggregateClause = null;
		
		#endregion
		
		#region IDbCommand Members
		
		/// <summary>
		/// Sends all four columns, then switches RoomTypeID to an Output parameter, so the value
		/// the procedure sets flows back into the row's RoomTypeID column through SourceColumn.
		/// </summary>
		protected override IDbCommand GetInsertCommand()
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "[" + this.SchemaStoredProcedure + "proc_RoomTypeInsert]";

			// Create the parameters
			CreateParameters(cmd);

			// The lookup by name only works after CreateParameters has added the parameter; the
			// string indexer of SqlParameterCollection throws when the name is absent.
			SqlParameter p = cmd.Parameters[_RoomType.Parameters.RoomTypeID.ParameterName];
			p.Direction = ParameterDirection.Output;

 			return cmd;
		}

		/// <summary>
		/// Sends all four columns bound to the row's current values, with RoomTypeID left as an
		/// input.
		/// </summary>
		protected override IDbCommand GetUpdateCommand()
		{		
			SqlCommand cmd = new SqlCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "[" + this.SchemaStoredProcedure + "proc_RoomTypeUpdate]";

			// Create the parameters
			CreateParameters(cmd);

			return cmd;
		}
		
		/// <summary>
		/// Only RoomTypeID is sent, bound to the same column and row version that CreateParameters
		/// uses.
		/// </summary>
		protected override IDbCommand GetDeleteCommand()
		{
			
			SqlCommand cmd = new SqlCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "[" + this.SchemaStoredProcedure + "proc_RoomTypeDelete]";

			// Create the parameters		
			SqlParameter p;
			p = cmd.Parameters.Add(_RoomType.Parameters.RoomTypeID);
			p.SourceColumn = _RoomType.ColumnNames.RoomTypeID;
			p.SourceVersion = DataRowVersion.Current;

			return cmd;
		}

		/// <summary>
		/// Adds the four parameters in a fixed order, each bound to the same-named column with
		/// DataRowVersion.Current so its value is taken per row when the command runs. It returns
		/// the same command, and the callers here ignore the return value.
		/// </summary>
		private IDbCommand CreateParameters(SqlCommand cmd)
		{
			// Create the parameters		
			SqlParameter p;
			p = cmd.Parameters.Add(_RoomType.Parameters.RoomTypeID);
			p.SourceColumn = _RoomType.ColumnNames.RoomTypeID;
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(_RoomType.Parameters.RoomTypeName);
			p.SourceColumn = _RoomType.ColumnNames.RoomTypeName;
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(_RoomType.Parameters.RoomTypeDesc);
			p.SourceColumn = _RoomType.ColumnNames.RoomTypeDesc;
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(_RoomType.Parameters.Active);
			p.SourceColumn = _RoomType.ColumnNames.Active;
			p.SourceVersion = DataRowVersion.Current;

			return cmd;
		}
		
		#endregion
		
		#region Helper Functions
		
		/// <summary>
		/// Holds the owning entity and lazily creates a single TearOff object.
		/// </summary>
		public class WhereClause
		{
			public WhereClause(BusinessEntity entity)
			{
				this._entity = entity;
			}
			
			/// <summary>
			/// Every property read on TearOff adds a new condition, unlike the cached properties of
			/// WhereClause.
			/// </summary>
			public TearOffWhereParameter TearOff
			{
				get
				{
					if(_tearOff == null)
					{
						_tearOff = new TearOffWhereParameter(this);
					}

					return _tearOff;
				}
			}

			#region WhereParameter TearOff's
			
			public class TearOffWhereParameter
			{
				public TearOffWhereParameter(_RoomType.WhereClause clause)
				{
					this._clause = clause;
				}
				
		
				public WhereParameter RoomTypeID
				{
					get
					{
						// Each read creates and registers another WhereParameter, so reading
						// TearOff.RoomTypeID twice adds two conditions on RoomTypeID to the Query.
						WhereParameter where = new WhereParameter(_RoomType.ColumnNames.RoomTypeID, _RoomType.Parameters.RoomTypeID);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}

				public WhereParameter RoomTypeName
				{
					get
					{
						WhereParameter where = new WhereParameter(_RoomType.ColumnNames.RoomTypeName, _RoomType.Parameters.RoomTypeName);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}

				public WhereParameter RoomTypeDesc
				{
					get
					{
						WhereParameter where = new WhereParameter(_RoomType.ColumnNames.RoomTypeDesc, _RoomType.Parameters.RoomTypeDesc);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}

				public WhereParameter Active
				{
					get
					{
						WhereParameter where = new WhereParameter(_RoomType.ColumnNames.Active, _RoomType.Parameters.Active);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}

				private _RoomType.WhereClause _clause;
			}
			#endregion

			/// <summary>
			/// The first read goes through TearOff and stores the result, so later reads return the
			/// same instance and add nothing more. Where.RoomTypeID read twice registers one
			/// condition, whereas Where.TearOff.RoomTypeID read twice registers two.
			/// </summary>
			public WhereParameter RoomTypeID
			{
				get 
				{
					if(_RoomTypeID_W == null)
					{
						_RoomTypeID_W = TearOff.RoomTypeID;
					}

					return _RoomTypeID_W;
				}
			}

			public WhereParameter RoomTypeName
			{
				get 
				{
					if(_RoomTypeName_W == null)
					{
						_RoomTypeName_W = TearOff.RoomTypeName;
					}

					return _RoomTypeName_W;
				}
			}

			public WhereParameter RoomTypeDesc
			{
				get 
				{
					if(_RoomTypeDesc_W == null)
					{
						_RoomTypeDesc_W = TearOff.RoomTypeDesc;
					}

					return _RoomTypeDesc_W;
				}
			}

			public WhereParameter Active
			{
				get 
				{
					if(_Active_W == null)
					{
						_Active_W = TearOff.Active;
					}

					return _Active_W;
				}
			}

			/// <summary>
			/// Nulls the cached parameters and flushes the Query's where parameters, so the next
			/// property access registers a new parameter rather than returning one that was
			/// flushed.
			/// </summary>
			public void WhereClauseReset()
			{
				_RoomTypeID_W = null;
				_RoomTypeName_W = null;
				_RoomTypeDesc_W = null;
				_Active_W = null;
				this._entity.Query.FlushWhereParameters();
			}

			/// <summary>
			/// Only the entity's Query is used, to register and flush parameters.
			/// </summary>
			private BusinessEntity _entity;
			private _RoomType.WhereClause.TearOffWhereParameter _tearOff;

			WhereParameter _RoomTypeID_W = null;
			WhereParameter _RoomTypeName_W = null;
			WhereParameter _RoomTypeDesc_W = null;
			WhereParameter _Active_W = null;
		}

		/// <summary>
		/// Mirrors WhereClause, but registers and flushes aggregate parameters on the Query instead
		/// of where parameters.
		/// </summary>
		public class AggregateClause
		{
			public AggregateClause(BusinessEntity entity)
			{
				this._entity = entity;
			}

			public TearOffAggregateParameter TearOff
			{
				get
				{
					if(_tearOff == null)
					{
						_tearOff = new TearOffAggregateParameter(this);
					}

					return _tearOff;
				}
			}

			#region AggregateParameter TearOff's
			
			public class TearOffAggregateParameter
			{
				public TearOffAggregateParameter(_RoomType.AggregateClause clause)
				{
					this._clause = clause;
				}
				
		
				public AggregateParameter RoomTypeID
				{
					get
					{
						// Each read creates and registers a new AggregateParameter, the same as
						// the where tear-off.
						AggregateParameter aggregate = new AggregateParameter(_RoomType.ColumnNames.RoomTypeID, _RoomType.Parameters.RoomTypeID);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}

				public AggregateParameter RoomTypeName
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(_RoomType.ColumnNames.RoomTypeName, _RoomType.Parameters.RoomTypeName);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}

				public AggregateParameter RoomTypeDesc
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(_RoomType.ColumnNames.RoomTypeDesc, _RoomType.Parameters.RoomTypeDesc);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}

				public AggregateParameter Active
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(_RoomType.ColumnNames.Active, _RoomType.Parameters.Active);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}

				private _RoomType.AggregateClause _clause;
			}
			#endregion

			/// <summary>
			/// Cached in the same way as WhereClause.RoomTypeID, so repeated reads register only
			/// one aggregate.
			/// </summary>
			public AggregateParameter RoomTypeID
			{
				get 
				{
					if(_RoomTypeID_W == null)
					{
						_RoomTypeID_W = TearOff.RoomTypeID;
					}

					return _RoomTypeID_W;
				}
			}

			public AggregateParameter RoomTypeName
			{
				get 
				{
					if(_RoomTypeName_W == null)
					{
						_RoomTypeName_W = TearOff.RoomTypeName;
					}

					return _RoomTypeName_W;
				}
			}

			public AggregateParameter RoomTypeDesc
			{
				get 
				{
					if(_RoomTypeDesc_W == null)
					{
						_RoomTypeDesc_W = TearOff.RoomTypeDesc;
					}

					return _RoomTypeDesc_W;
				}
			}

			public AggregateParameter Active
			{
				get 
				{
					if(_Active_W == null)
					{
						_Active_W = TearOff.Active;
					}

					return _Active_W;
				}
			}

			/// <summary>
			/// Clears the cache before flushing, for the same reason as WhereClauseReset.
			/// </summary>
			public void AggregateClauseReset()
			{
				_RoomTypeID_W = null;
				_RoomTypeName_W = null;
				_RoomTypeDesc_W = null;
				_Active_W = null;
				this._entity.Query.FlushAggregateParameters();
			}

			private BusinessEntity _entity;
			private _RoomType.AggregateClause.TearOffAggregateParameter _tearOff;

			AggregateParameter _RoomTypeID_W = null;
			AggregateParameter _RoomTypeName_W = null;
			AggregateParameter _RoomTypeDesc_W = null;
			AggregateParameter _Active_W = null;
		}

		#endregion	

		#region Column Names

		public class ColumnNames
		{ 
			public const string RoomTypeID = "RoomTypeID";
			public const string RoomTypeName = "RoomTypeName";
			public const string RoomTypeDesc = "RoomTypeDesc";
			public const string Active = "Active";

			static public string ToPropertyName(string columnName)
			{
				// The table is built on the first call and then reused. An unknown name yields
				// null from the Hashtable, and the cast passes null through, so
				// ToPropertyName("Active") returns "Active" and ToPropertyName("Foo") returns
				// null.
				if(ht == null)
				{
					ht = new Hashtable();
				
					ht[RoomTypeID] = _RoomType.PropertyNames.RoomTypeID;
					ht[RoomTypeName] = _RoomType.PropertyNames.RoomTypeName;
					ht[RoomTypeDesc] = _RoomType.PropertyNames.RoomTypeDesc;
					ht[Active] = _RoomType.PropertyNames.Active;
				}

				return (string)ht[columnName];
			}

			/// <summary>
			/// Static, so a single table is shared by every caller.
			/// </summary>
			static private Hashtable ht = null; 
		}
		#endregion	
		
		#region Property Names

		public class PropertyNames
		{ 
			public const string RoomTypeID = "RoomTypeID";
			public const string RoomTypeName = "RoomTypeName";
			public const string RoomTypeDesc = "RoomTypeDesc";
			public const string Active = "Active";

			/// <summary>
			/// Inverse of ColumnNames.ToPropertyName, built lazily in the same way and returning
			/// null for an unknown property name.
			/// </summary>
			static public string ToColumnName(string propertyName)
			{
				if(ht == null)
				{
					ht = new Hashtable();
				
					ht[RoomTypeID] = _RoomType.ColumnNames.RoomTypeID;
					ht[RoomTypeName] = _RoomType.ColumnNames.RoomTypeName;
					ht[RoomTypeDesc] = _RoomType.ColumnNames.RoomTypeDesc;
					ht[Active] = _RoomType.ColumnNames.Active;
				}

				return (string)ht[propertyName];
			}

			static private Hashtable ht = null; 
		}
		#endregion

		#region StringPropertyNames

		/// <summary>
		/// Names of the s_ string properties; no lookup table maps them.
		/// </summary>
		public class StringPropertyNames
		{ 
			public const string RoomTypeID = "s_RoomTypeID";
			public const string RoomTypeName = "s_RoomTypeName";
			public const string RoomTypeDesc = "s_RoomTypeDesc";
			public const string Active = "s_Active";
		}
		#endregion	
	}
}
