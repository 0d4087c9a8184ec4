/*
 * Maps the Booking table to an entity class built on the dOOdads SqlClientEntity base, with typed
 * and string-valued column properties, query builders and stored-procedure commands. Column values
 * are read and written through the base class's Get/Set helpers, keyed by the ColumnNames
 * constants. Where and Aggregate return lazily created clause objects that add parameters to the
 * entity's Query. FlushData discards those clause objects. The Get*Command methods build
 * SqlCommands whose parameters are bound to row columns by SourceColumn, and they all share the
 * Parameters factory.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Specialized;
using MyGeneration.dOOdads;

namespace RoomBooking.DAL
{
	/// <summary>
	/// Abstract entity for the Booking table; every column accessor and command parameter here
	/// refers to one of the same seven columns.
	/// </summary>
	public abstract class _Booking : SqlClientEntity
	{
		/// <summary>
		/// Both the query source and the mapping name are set to "Booking", the table name used by
		/// the base class.
		/// </summary>
		public _Booking()
		{
			this.QuerySource = "Booking";
			this.MappingName = "Booking";
		}

        //=================================================================
        //  public override void AddNew()
        //=================================================================
		public override void AddNew()
		{
			base.AddNew();
			
		}
		
		/// <summary>
		/// Drops the cached Where and Aggregate clause objects before the base flush. The next
		/// access to Where or Aggregate then builds a new clause with no cached parameters, instead
		/// of handing back objects tied to the old state.
		/// </summary>
		public override void FlushData()
		{
			this._whereClause = null;
			this._aggregateClause = null;		
			base.FlushData();
		}
		
		//=================================================================
        //  public bool LoadAll()
        //=================================================================
        //  Loads all of the records in the database, and sets the currentRow to the first row
        //=================================================================
		public bool LoadAll()
		{
			// Passing null tells LoadFromSql that the procedure takes no arguments.
			ListDictionary parameters = null;
			
			// The brackets wrap the schema prefix and the procedure name together; with a
			// SchemaStoredProcedure of "dbo." the text becomes "[dbo.proc_BookingLoadAll]".
			return base.LoadFromSql("[" + this.SchemaStoredProcedure + "proc_BookingLoadAll]", parameters);
		}
		
		//=================================================================
		// public virtual bool LoadByPrimaryKey()
		//=================================================================
		//  Loads a single row of via the primary key
		//=================================================================
        public virtual bool LoadByPrimaryKey(int BookingID)
        {
            // The dictionary key is a SqlParameter object, not a string, and its value is the key
            // to look up. For BookingID 42 the single entry is @BookingID -> 42.
            ListDictionary parameters = new ListDictionary();
            parameters.Add(_Booking.Parameters.BookingID, BookingID);
            
            return base.LoadFromSql("[" + this.SchemaStoredProcedure + "proc_BookingLoadByPrimaryKey]", parameters);
        }

		#region Parameters
		
		/// <summary>
		/// Factory for the SqlParameters of each column. Every getter builds a new instance, so
		/// each command or query gets its own object; ADO.NET does not allow one SqlParameter to be
		/// in two parameter collections.
		/// </summary>
		protected class Parameters 
		{
			/// <summary>
			/// A size of 0 is passed for fixed-width types such as int, datetime and bit, where the
			/// size is not used.
			/// </summary>
			public static SqlParameter BookingID
			{
				get
				{
					return new SqlParameter("@BookingID", SqlDbType.Int, 0);
				}
			}
			
			public static SqlParameter RoomID
			{
				get
				{
					return new SqlParameter("@RoomID", SqlDbType.Int, 0);
				}
			}
			
			public static SqlParameter BookDateFrom
			{
				get
				{
					return new SqlParameter("@BookDateFrom", SqlDbType.DateTime, 0);
				}
			}
			
			public static SqlParameter BookDateTo
			{
				get
				{
					return new SqlParameter("@BookDateTo", SqlDbType.DateTime, 0);
				}
			}
			
			public static SqlParameter BookingNotes
			{
				get
				{
					// The 150-character size is the limit ADO.NET applies to the notes value it
					// sends.
					return new SqlParameter("@BookingNotes", SqlDbType.NVarChar, 150);
				}
			}
			
			public static SqlParameter BookedBy
			{
				get
				{
					// The 20-character size is the limit ADO.NET applies to the booker value it
					// sends.
					return new SqlParameter("@BookedBy", SqlDbType.NVarChar, 20);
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

		
		#region ColumnNames
		
		/// <summary>
		/// Database column names, used as keys for every Get/Set call and for SourceColumn
		/// bindings. They are the same text as PropertyNames, so the mappings below are identity
		/// maps.
		/// </summary>
		public class ColumnNames
		{  
			public const string BookingID = "BookingID";
			public const string RoomID = "RoomID";
			public const string BookDateFrom = "BookDateFrom";
			public const string BookDateTo = "BookDateTo";
			public const string BookingNotes = "BookingNotes";
			public const string BookedBy = "BookedBy";
			public const string Active = "Active";

			/// <summary>
			/// The lookup table is built on first call and reused afterwards. An unknown column
			/// name returns null because the Hashtable indexer yields null for a missing key. A
			/// null argument throws, since Hashtable rejects null keys.
			/// </summary>
			static public string ToPropertyName(string columnName)
			{
				if(ht == null)
				{
					ht = new Hashtable();
					
					ht[BookingID] = _Booking.PropertyNames.BookingID;
					ht[RoomID] = _Booking.PropertyNames.RoomID;
					ht[BookDateFrom] = _Booking.PropertyNames.BookDateFrom;
					ht[BookDateTo] = _Booking.PropertyNames.BookDateTo;
					ht[BookingNotes] = _Booking.PropertyNames.BookingNotes;
					ht[BookedBy] = _Booking.PropertyNames.BookedBy;
					ht[Active] = _Booking.PropertyNames.Active;
				}
	
				return (string)ht[columnName];
			}

			/// <summary>
			/// Stays null until the first ToPropertyName call fills it.
			/// </summary>
			static private Hashtable ht = null; 
		}
		#endregion
		
		#region PropertyNames
		
		/// <summary>
		/// Property names of the typed accessors. ToColumnName maps them back to column names.
		/// </summary>
		public class PropertyNames
		{   
			public const string BookingID = "BookingID";
			public const string RoomID = "RoomID";
			public const string BookDateFrom = "BookDateFrom";
			public const string BookDateTo = "BookDateTo";
			public const string BookingNotes = "BookingNotes";
			public const string BookedBy = "BookedBy";
			public const string Active = "Active";

			/// <summary>
			/// Mirror of ColumnNames.ToPropertyName, with the same lazy build and the same null
			/// result for unknown names.
			/// </summary>
			static public string ToColumnName(string propertyName)
			{
				if(ht == null)
				{
					ht = new Hashtable();
					
					ht[BookingID] = _Booking.ColumnNames.BookingID;
					ht[RoomID] = _Booking.ColumnNames.RoomID;
					ht[BookDateFrom] = _Booking.ColumnNames.BookDateFrom;
					ht[BookDateTo] = _Booking.ColumnNames.BookDateTo;
					ht[BookingNotes] = _Booking.ColumnNames.BookingNotes;
					ht[BookedBy] = _Booking.ColumnNames.BookedBy;
					ht[Active] = _Booking.ColumnNames.Active;
				}

				return (string)ht[propertyName];
			}

			static private Hashtable ht = null; 
		}
		#endregion
		
		#region StringPropertyNames
		
		/// <summary>
		/// Names of the s_ string properties, each being "s_" plus the typed property name.
		/// </summary>
		public class StringPropertyNames
		{   
			public const string BookingID = "s_BookingID";
			public const string RoomID = "s_RoomID";
			public const string BookDateFrom = "s_BookDateFrom";
			public const string BookDateTo = "s_BookDateTo";
			public const string BookingNotes = "s_BookingNotes";
			public const string BookedBy = "s_BookedBy";
			public const string Active = "s_Active";

		}
		#endregion

		#region Properties

			
		/// <summary>
		/// Typed accessor. Reading and writing go through the base class by column name, so the
		/// value lives in the entity's current row rather than in a field here.
		/// </summary>
		public virtual int BookingID
		{
			get
			{
				return base.Getint(ColumnNames.BookingID);
			}
			
			set
			{
				base.Setint(ColumnNames.BookingID, value);
			}
		}
		
		public virtual int RoomID
		{
			get
			{
				return base.Getint(ColumnNames.RoomID);
			}
			
			set
			{
				base.Setint(ColumnNames.RoomID, value);
			}
		}
		
		public virtual DateTime BookDateFrom
		{
			get
			{
				return base.GetDateTime(ColumnNames.BookDateFrom);
			}
			
			set
			{
				base.SetDateTime(ColumnNames.BookDateFrom, value);
			}
		}
		
		public virtual DateTime BookDateTo
		{
			get
			{
				return base.GetDateTime(ColumnNames.BookDateTo);
			}
			
			set
			{
				base.SetDateTime(ColumnNames.BookDateTo, value);
			}
		}
		
		public virtual string BookingNotes
		{
			get
			{
				return base.Getstring(ColumnNames.BookingNotes);
			}
			
			set
			{
				base.Setstring(ColumnNames.BookingNotes, value);
			}
		}
		
		public virtual string BookedBy
		{
			get
			{
				return base.Getstring(ColumnNames.BookedBy);
			}
			
			set
			{
				base.Setstring(ColumnNames.BookedBy, value);
			}
		}
		
		public virtual bool Active
		{
			get
			{
				return base.Getbool(ColumnNames.Active);
			}
			
			set
			{
				base.Setbool(ColumnNames.Active, value);
			}
		}
		
		//=================================================================
		//  virtual public string s_XXX Properties(s)
		//=================================================================
		
		virtual public string s_BookingID 
		{
			// A database null is shown as string.Empty, so callers such as UI bindings can tell a
			// missing value apart without a nullable type.
			get
			{
				return base.IsColumnNull(ColumnNames.BookingID) ? string.Empty : base.GetintAsString(ColumnNames.BookingID);
			}
			
			// Only string.Empty clears the column to null. Any other text, null included, goes to
			// SetintAsString for conversion, and the result is stored through the typed BookingID
			// property.
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.BookingID);
				else
					this.BookingID = base.SetintAsString(ColumnNames.BookingID, value);
			}
		}
		
		virtual public string s_RoomID 
		{
			get
			{
				// Same null-to-empty rule as s_BookingID.
				return base.IsColumnNull(ColumnNames.RoomID) ? string.Empty : base.GetintAsString(ColumnNames.RoomID);
			}
			
			set
			{
				// "" sets RoomID to database null; "7" would be converted and stored as the int 7.
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.RoomID);
				else
					this.RoomID = base.SetintAsString(ColumnNames.RoomID, value);
			}
		}
		
		virtual public string s_BookDateFrom 
		{
			get
			{
				// The date is formatted by the base class's GetDateTimeAsString; a null column
				// yields "".
				return base.IsColumnNull(ColumnNames.BookDateFrom) ? string.Empty : base.GetDateTimeAsString(ColumnNames.BookDateFrom);
			}
			
			set
			{
				// Non-empty text is parsed by SetDateTimeAsString before it is assigned. The text
				// must therefore be a date the base class can parse.
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.BookDateFrom);
				else
					this.BookDateFrom = base.SetDateTimeAsString(ColumnNames.BookDateFrom, value);
			}
		}
		
		virtual public string s_BookDateTo 
		{
			get
			{
				// Same conversion as s_BookDateFrom, applied to the end date.
				return base.IsColumnNull(ColumnNames.BookDateTo) ? string.Empty : base.GetDateTimeAsString(ColumnNames.BookDateTo);
			}
			
			set
			{
				// "" stores null for the end date; any other text is parsed as a date.
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.BookDateTo);
				else
					this.BookDateTo = base.SetDateTimeAsString(ColumnNames.BookDateTo, value);
			}
		}
		
		virtual public string s_BookingNotes 
		{
			get
			{
				// A null column yields ""; otherwise the string is returned through
				// GetstringAsString.
				return base.IsColumnNull(ColumnNames.BookingNotes) ? string.Empty : base.GetstringAsString(ColumnNames.BookingNotes);
			}
			
			set
			{
				// For string columns an empty string cannot be stored as a value through this
				// property: "" always becomes database null.
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.BookingNotes);
				else
					this.BookingNotes = base.SetstringAsString(ColumnNames.BookingNotes, value);
			}
		}
		
		virtual public string s_BookedBy 
		{
			get
			{
				// Same null-to-empty rule as s_BookingNotes.
				return base.IsColumnNull(ColumnNames.BookedBy) ? string.Empty : base.GetstringAsString(ColumnNames.BookedBy);
			}
			
			set
			{
				// "" clears BookedBy to null, so an empty booker name is never stored through this
				// property.
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.BookedBy);
				else
					this.BookedBy = base.SetstringAsString(ColumnNames.BookedBy, value);
			}
		}
		
		virtual public string s_Active 
		{
			get
			{
				// A null bit column yields ""; otherwise the text comes from GetboolAsString.
				return base.IsColumnNull(ColumnNames.Active) ? string.Empty : base.GetboolAsString(ColumnNames.Active);
			}
			
			set
			{
				// "" stores null; other text is converted to bool by SetboolAsString before it is
				// assigned through Active.
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.Active);
				else
					this.Active = base.SetboolAsString(ColumnNames.Active, value);
			}
		}
		

		#endregion
		
		#region Where Clause
        /// <summary>
        /// Builds filter conditions on the entity's Query. The per-column properties register each
        /// column at most once until reset. TearOff registers a new condition on every access.
        /// </summary>
        public class WhereClause
        {
            public WhereClause(BusinessEntity entity)
            {
				this._entity = entity;
            }
			
			/// <summary>
			/// Created once per clause and reused; it keeps a back-reference so its properties can
			/// reach this clause's entity.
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
			/// <summary>
			/// Each property access creates and registers a new WhereParameter. Reading
			/// TearOff.BookDateFrom twice therefore adds two conditions, which allows a range on
			/// one column.
			/// </summary>
			public class TearOffWhereParameter
			{
				public TearOffWhereParameter(WhereClause clause)
				{
					this._clause = clause;
				}

				
				public WhereParameter BookingID
				{
					get
					{
						// Pairs the column name with a fresh @BookingID parameter, then adds it to
						// the entity's query at once, so the condition is active even if the
						// caller ignores the return value.
						WhereParameter parm = new WhereParameter(ColumnNames.BookingID, _Booking.Parameters.BookingID);
						this._clause._entity.Query.AddWhereParameter(parm);
						return parm;
					}
				}

				public WhereParameter RoomID
				{
					get
					{
						WhereParameter parm = new WhereParameter(ColumnNames.RoomID, _Booking.Parameters.RoomID);
						this._clause._entity.Query.AddWhereParameter(parm);
						return parm;
					}
				}

				public WhereParameter BookDateFrom
				{
					get
					{
						WhereParameter parm = new WhereParameter(ColumnNames.BookDateFrom, _Booking.Parameters.BookDateFrom);
						this._clause._entity.Query.AddWhereParameter(parm);
						return parm;
					}
				}

				public WhereParameter BookDateTo
				{
					get
					{
						WhereParameter parm = new WhereParameter(ColumnNames.BookDateTo, _Booking.Parameters.BookDateTo);
						this._clause._entity.Query.AddWhereParameter(parm);
						return parm;
					}
				}

				public WhereParameter BookingNotes
				{
					get
					{
						WhereParameter parm = new WhereParameter(ColumnNames.BookingNotes, _Booking.Parameters.BookingNotes);
						this._clause._entity.Query.AddWhereParameter(parm);
						return parm;
					}
				}

				public WhereParameter BookedBy
				{
					get
					{
						WhereParameter parm = new WhereParameter(ColumnNames.BookedBy, _Booking.Parameters.BookedBy);
						this._clause._entity.Query.AddWhereParameter(parm);
						return parm;
					}
				}

				public WhereParameter Active
				{
					get
					{
						WhereParameter parm = new WhereParameter(ColumnNames.Active, _Booking.Parameters.Active);
						this._clause._entity.Query.AddWhereParameter(parm);
						return parm;
					}
				}


				/// <summary>
				/// Nested types may read the private _entity field through this reference.
				/// </summary>
				private WhereClause _clause;
			}
			#endregion

			/// <summary>
			/// The first access registers the condition through TearOff. Later accesses return the
			/// same object without adding it again, so Where.BookingID used twice still means one
			/// condition.
			/// </summary>
			public WhereParameter BookingID
			{
				get
				{
					if(_BookingID_W == null)
					{
						_BookingID_W = TearOff.BookingID;
					}

					return _BookingID_W;
				}
			}

			public WhereParameter RoomID
			{
				get
				{
					if(_RoomID_W == null)
					{
						_RoomID_W = TearOff.RoomID;
					}

					return _RoomID_W;
				}
			}

			/// <summary>
			/// Cached like BookingID. A second, separate BookDateFrom condition has to come from
			/// TearOff.
			/// </summary>
			public WhereParameter BookDateFrom
			{
				get
				{
					if(_BookDateFrom_W == null)
					{
						_BookDateFrom_W = TearOff.BookDateFrom;
					}

					return _BookDateFrom_W;
				}
			}

			public WhereParameter BookDateTo
			{
				get
				{
					if(_BookDateTo_W == null)
					{
						_BookDateTo_W = TearOff.BookDateTo;
					}

					return _BookDateTo_W;
				}
			}

			public WhereParameter BookingNotes
			{
				get
				{
					if(_BookingNotes_W == null)
					{
						_BookingNotes_W = TearOff.BookingNotes;
					}

					return _BookingNotes_W;
				}
			}

			public WhereParameter BookedBy
			{
				get
				{
					if(_BookedBy_W == null)
					{
						_BookedBy_W = TearOff.BookedBy;
					}

					return _BookedBy_W;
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
			/// Clears every cached parameter and the Query's where list. Both must be reset
			/// together: clearing only the cache would let the next access register a duplicate
			/// beside the old condition.
			/// </summary>
			public void WhereClauseReset()
			{
				_BookingID_W = null;
				_RoomID_W = null;
				_BookDateFrom_W = null;
				_BookDateTo_W = null;
				_BookingNotes_W = null;
				_BookedBy_W = null;
				_Active_W = null;
				this._entity.Query.FlushWhereParameters();
			}

			/// <summary>
			/// The entity whose Query receives the conditions; it is set once in the constructor.
			/// </summary>
			private BusinessEntity _entity;

			private WhereParameter _BookingID_W = null;
			private WhereParameter _RoomID_W = null;
			private WhereParameter _BookDateFrom_W = null;
			private WhereParameter _BookDateTo_W = null;
			private WhereParameter _BookingNotes_W = null;
			private WhereParameter _BookedBy_W = null;
			private WhereParameter _Active_W = null;

			private TearOffWhereParameter _tearOff;
        }
		
		/// <summary>
		/// Lazily created and kept until FlushData sets it back to null.
		/// </summary>
		public WhereClause Where
		{
			get
			{
				if(_whereClause == null)
				{
					_whereClause = new WhereClause(this);
				}
		
				return _whereClause;
			}
		}
		
		private WhereClause _whereClause = null;
		#endregion

		#region Aggregate Clause
        /// <summary>
        /// Same caching pattern as WhereClause, but the parameters are added to the Query's
        /// aggregate list.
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
			/// <summary>
			/// Every property access creates and registers a new AggregateParameter, so each read
			/// adds one more aggregate.
			/// </summary>
			public class TearOffAggregateParameter
			{
				public TearOffAggregateParameter(AggregateClause clause)
				{
					this._clause = clause;
				}

				
				public AggregateParameter BookingID
				{
					get
					{
						// The aggregate is registered on the entity's query as soon as the
						// property is read.
						AggregateParameter parm = new AggregateParameter(ColumnNames.BookingID, _Booking.Parameters.BookingID);
						this._clause._entity.Query.AddAggregateParameter(parm);
						return parm;
					}
				}

				public AggregateParameter RoomID
				{
					get
					{
						AggregateParameter parm = new AggregateParameter(ColumnNames.RoomID, _Booking.Parameters.RoomID);
						this._clause._entity.Query.AddAggregateParameter(parm);
						return parm;
					}
				}

				public AggregateParameter BookDateFrom
				{
					get
					{
						AggregateParameter parm = new AggregateParameter(ColumnNames.BookDateFrom, _Booking.Parameters.BookDateFrom);
						this._clause._entity.Query.AddAggregateParameter(parm);
						return parm;
					}
				}

				public AggregateParameter BookDateTo
				{
					get
					{
						AggregateParameter parm = new AggregateParameter(ColumnNames.BookDateTo, _Booking.Parameters.BookDateTo);
						this._clause._entity.Query.AddAggregateParameter(parm);
						return parm;
					}
				}

				public AggregateParameter BookingNotes
				{
					get
					{
						AggregateParameter parm = new AggregateParameter(ColumnNames.BookingNotes, _Booking.Parameters.BookingNotes);
						this._clause._entity.Query.AddAggregateParameter(parm);
						return parm;
					}
				}

				public AggregateParameter BookedBy
				{
					get
					{
						AggregateParameter parm = new AggregateParameter(ColumnNames.BookedBy, _Booking.Parameters.BookedBy);
						this._clause._entity.Query.AddAggregateParameter(parm);
						return parm;
					}
				}

				public AggregateParameter Active
				{
					get
					{
						AggregateParameter parm = new AggregateParameter(ColumnNames.Active, _Booking.Parameters.Active);
						this._clause._entity.Query.AddAggregateParameter(parm);
						return parm;
					}
				}


				/// <summary>
				/// Back-reference used to reach the owning entity's Query.
				/// </summary>
				private AggregateClause _clause;
			}
			#endregion

			/// <summary>
			/// Cached after the first access, so the column's aggregate is registered only once
			/// until AggregateClauseReset.
			/// </summary>
			public AggregateParameter BookingID
			{
				get
				{
					if(_BookingID_W == null)
					{
						_BookingID_W = TearOff.BookingID;
					}

					return _BookingID_W;
				}
			}

			public AggregateParameter RoomID
			{
				get
				{
					if(_RoomID_W == null)
					{
						_RoomID_W = TearOff.RoomID;
					}

					return _RoomID_W;
				}
			}

			public AggregateParameter BookDateFrom
			{
				get
				{
					if(_BookDateFrom_W == null)
					{
						_BookDateFrom_W = TearOff.BookDateFrom;
					}

					return _BookDateFrom_W;
				}
			}

			public AggregateParameter BookDateTo
			{
				get
				{
					if(_BookDateTo_W == null)
					{
						_BookDateTo_W = TearOff.BookDateTo;
					}

					return _BookDateTo_W;
				}
			}

			public AggregateParameter BookingNotes
			{
				get
				{
					if(_BookingNotes_W == null)
					{
						_BookingNotes_W = TearOff.BookingNotes;
					}

					return _BookingNotes_W;
				}
			}

			public AggregateParameter BookedBy
			{
				get
				{
					if(_BookedBy_W == null)
					{
						_BookedBy_W = TearOff.BookedBy;
					}

					return _BookedBy_W;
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
			/// Clears the cached fields and the Query's aggregate list together, so no stale
			/// aggregate is left registered.
			/// </summary>
			public void AggregateClauseReset()
			{
				_BookingID_W = null;
				_RoomID_W = null;
				_BookDateFrom_W = null;
				_BookDateTo_W = null;
				_BookingNotes_W = null;
				_BookedBy_W = null;
				_Active_W = null;
				this._entity.Query.FlushAggregateParameters();
			}

			/// <summary>
			/// The entity whose Query receives the aggregates.
			/// </summary>
			private BusinessEntity _entity;

			private AggregateParameter _BookingID_W = null;
			private AggregateParameter _RoomID_W = null;
			private AggregateParameter _BookDateFrom_W = null;
			private AggregateParameter _BookDateTo_W = null;
			private AggregateParameter _BookingNotes_W = null;
			private AggregateParameter _BookedBy_W = null;
			private AggregateParameter _Active_W = null;

			private TearOffAggregateParameter _tearOff;
        }

		/// <summary>
		/// Lazily created; FlushData discards it.
		/// </summary>
		public AggregateClause Aggregate
		{
			get
			{
				if(_aggregateClause == null)
				{
					_aggregateClause = new AggregateClause(this);
				}
		
				return _aggregateClause;
			}
		}
		
		private AggregateClause _aggregateClause = null;
		#endregion

		/// <summary>
		/// Returns a new list on every call, so callers may change it freely. It holds the seven
		/// column names in table order, starting with BookingID.
		/// </summary>
		public System.Collections.Generic.List<string> ColumnsNamesList()
        {

            System.Collections.Generic.List<string> columnNames = new System.Collections.Generic.List<string>();

            columnNames.Add(ColumnNames.BookingID);
			columnNames.Add(ColumnNames.RoomID);
			columnNames.Add(ColumnNames.BookDateFrom);
			columnNames.Add(ColumnNames.BookDateTo);
			columnNames.Add(ColumnNames.BookingNotes);
			columnNames.Add(ColumnNames.BookedBy);
			columnNames.Add(ColumnNames.Active);
            
            return columnNames;
        }

		#region Protected Stored Procedure Methods
		//=================================================================
		// protected override IDbCommand GetInsertCommand()
		//=================================================================
		//  Create the Insert Command
		//=================================================================
		protected override IDbCommand GetInsertCommand()
		{
		
		    // The command is returned without a connection; the caller that runs it has to supply
		    // one.
		    SqlCommand cmd = new SqlCommand();

            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "[" + this.SchemaStoredProcedure + "proc_BookingInsert]";

			// Adds all seven column parameters, including BookingID, which is then looked up by
			// name below.
			CreateParameters(cmd);
            
            SqlParameter p;
			
			// A throwaway parameter is built only to read its name "@BookingID". Marking the
			// parameter Output lets the insert procedure hand the new key back through it.
			p = cmd.Parameters[_Booking.Parameters.BookingID.ParameterName];
			p.Direction = ParameterDirection.Output;

            return cmd;
		}
		
		
		//=================================================================
		// protected override IDbCommand GetUpdateCommand()
		//=================================================================
		//  Create the Update Command
		//=================================================================
		protected override IDbCommand GetUpdateCommand()
		{
            // The update sends every column, keyed by the current BookingID value in the row.
            SqlCommand cmd = new SqlCommand();

            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "[" + this.SchemaStoredProcedure + "proc_BookingUpdate]";

			CreateParameters(cmd);
            
			return cmd;
		}

		//=================================================================
		// protected override IDbCommand GetDeleteCommand()
		//=================================================================
		//  Create the Delete Command
		//=================================================================
		protected override IDbCommand GetDeleteCommand()
		{	
			// Only the key is sent, since deletion needs nothing else.
			SqlCommand cmd = new SqlCommand();

			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "[" + this.SchemaStoredProcedure + "proc_BookingDelete]";

			SqlParameter p;
			p = cmd.Parameters.Add(_Booking.Parameters.BookingID);
			// Binding to the BookingID column takes the parameter's value from the row being
			// processed.
			p.SourceColumn = ColumnNames.BookingID;
			p.SourceVersion = DataRowVersion.Current;

			return cmd;
		}
		
		
		//=================================================================
		// 	private IDbCommand CreateParameters(SqlCommand cmd)  
		//=================================================================
		//	Create the Parameters
		//=================================================================
		private IDbCommand CreateParameters(SqlCommand cmd)
		{
			// Adds one parameter per column in table order. SourceColumn ties each one to its
			// DataTable column, and DataRowVersion.Current takes the row's present values rather
			// than the values it had when loaded.
			SqlParameter p;

			// BookingID is Input here; GetInsertCommand changes its direction to Output
			// afterwards.
			p = cmd.Parameters.Add(_Booking.Parameters.BookingID);
			p.SourceColumn = ColumnNames.BookingID;
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(_Booking.Parameters.RoomID);
			p.SourceColumn = ColumnNames.RoomID;
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(_Booking.Parameters.BookDateFrom);
			p.SourceColumn = ColumnNames.BookDateFrom;
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(_Booking.Parameters.BookDateTo);
			p.SourceColumn = ColumnNames.BookDateTo;
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(_Booking.Parameters.BookingNotes);
			p.SourceColumn = ColumnNames.BookingNotes;
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(_Booking.Parameters.BookedBy);
			p.SourceColumn = ColumnNames.BookedBy;
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(_Booking.Parameters.Active);
			p.SourceColumn = ColumnNames.Active;
			p.SourceVersion = DataRowVersion.Current;



			// Returns the same command it was given; both callers ignore the result and use their
			// own reference.
			return cmd;
		}

        #endregion

	}
}
