/*
 * Maps the Room table onto a dOOdads SqlClientEntity: typed and string-valued properties read and
 * write the current row's columns. The loads and the insert, update and delete commands defined
 * here all call stored procedures named with the SchemaStoredProcedure prefix plus a fixed
 * proc_Room name. The ColumnNames constants are the key shared by the properties, the Parameters
 * factories, the Where and Aggregate builders and the command builders. A column rename therefore
 * has to change ColumnNames and Parameters together. Where and Aggregate are built lazily and
 * bound to this entity; reading one of their column properties registers a parameter on the
 * entity's Query, and FlushData discards both builders.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using MyGeneration.dOOdads;

namespace RoomBooking.DAL
{
    /// <summary>
    /// Abstract, so callers work through a subclass. Per-row data lives in the base entity's
    /// current row; the only instance state this class adds is the two lazily built builders,
    /// _whereClause and _aggregateClause.
    /// </summary>
    public abstract class _Room : SqlClientEntity
    {
        /// <summary>
        /// Sets the table identity before any load or query runs; QuerySource and MappingName both
        /// name the Room table.
        /// </summary>
        public _Room()
        {
            this.QuerySource = "Room";
            this.MappingName = "Room";
        }

        /// <summary>
        /// Builds a new list on each call, so a caller may change it without affecting anyone else.
        /// The twelve names match the ColumnNames constants and follow the same order as the
        /// properties and the parameters that CreateParameters adds.
        /// </summary>
        public List<string> ColumnsNamesList()
        {
            List<string> names = new List<string>();
            names.Add("RoomID");
            names.Add("RoomTypeID");
            names.Add("RoomName");
            names.Add("RoomDesc");
            names.Add("Capacity");
            names.Add("AirConditioned");
            names.Add("PhoneExt1");
            names.Add("PhoneExt2");
            names.Add("VoipNo");
            names.Add("WebPage");
            names.Add("Directions");
            names.Add("Active");
            return names;
        }

        //=================================================================
        //  public Overrides void AddNew()
        //=================================================================
        public override void AddNew()
        {
            base.AddNew();

        }
        
        //=================================================================
        //  public Overrides void FlushData()
        //=================================================================
        public override void FlushData()
        {
			// Dropping both builders makes the next read of Where or Aggregate create a fresh
			// builder with empty caches. Without this, a cached WhereParameter or
			// AggregateParameter from before the flush would be handed back without being added to
			// the Query again.
			this._whereClause = null;
			this._aggregateClause = null;		
            base.FlushData();
        }
        
        //=================================================================
        //  	public Function LoadAll() As Boolean
        //=================================================================
        //  Loads all of the records in the database, and sets the currentRow to the first row
        //=================================================================
        public bool LoadAll()
        {
    		// No arguments are passed, so the procedure alone decides which rows come back; the
    		// method returns whatever LoadFromSql reports.
    		ListDictionary parameters = null;
    		
            // The brackets wrap the SchemaStoredProcedure prefix and the procedure name together
            // as one identifier. The same pattern builds all five procedure names in this class,
            // so a change to the prefix affects every one of them.
            return base.LoadFromSql("[" + this.SchemaStoredProcedure + "proc_RoomLoadAll]", parameters);        
        }
        
        //=================================================================
        //  	public Function LoadByPrimaryKey()  As Boolean
        //=================================================================
        //  Loads a single row of via the primary key
        //=================================================================
        public virtual bool LoadByPrimaryKey(int RoomID)
        {
    		// The key is a newly created @RoomID SqlParameter of type Int and the value is the id,
    		// which gives LoadFromSql both the argument name and its SQL type. A new
    		// ListDictionary per call keeps calls independent.
    		ListDictionary parameters = new ListDictionary();
    		parameters.Add(_Room.Parameters.RoomID, RoomID);

            // Returns LoadFromSql's bool result. The @RoomID name must match the argument that
            // proc_RoomLoadByPrimaryKey declares.
            return base.LoadFromSql("[" + this.SchemaStoredProcedure + "proc_RoomLoadByPrimaryKey]", parameters);        
        }
        
		#region Parameters

        /// <summary>
        /// Each property builds a new SqlParameter on every read instead of sharing one, because a
        /// SqlParameter can belong to only one SqlParameterCollection at a time. This lets the
        /// insert, update and delete commands add these parameters independently. Since every read
        /// returns a different object, code that needs the instance actually held by a command must
        /// look it up by ParameterName, as GetInsertCommand does.
        /// </summary>
        protected class Parameters 
        {
			public static SqlParameter RoomID
			{
				get
				{
					// Int and Bit get size 0 because the type fixes their width. For the NVarChar
					// parameters below, the size is the character limit sent with the value: 50,
					// 100 or 500.
					return new SqlParameter("@RoomID", SqlDbType.Int, 0);
				}
			}
			
			public static SqlParameter RoomTypeID
			{
				get
				{
					return new SqlParameter("@RoomTypeID", SqlDbType.Int, 0);
				}
			}
			
			public static SqlParameter RoomName
			{
				get
				{
					return new SqlParameter("@RoomName", SqlDbType.NVarChar, 50);
				}
			}
			
			public static SqlParameter RoomDesc
			{
				get
				{
					return new SqlParameter("@RoomDesc", SqlDbType.NVarChar, 100);
				}
			}
			
			public static SqlParameter Capacity
			{
				get
				{
					return new SqlParameter("@Capacity", SqlDbType.Int, 0);
				}
			}
			
			public static SqlParameter AirConditioned
			{
				get
				{
					return new SqlParameter("@AirConditioned", SqlDbType.Bit, 0);
				}
			}
			
			public static SqlParameter PhoneExt1
			{
				get
				{
					return new SqlParameter("@PhoneExt1", SqlDbType.NVarChar, 50);
				}
			}
			
			public static SqlParameter PhoneExt2
			{
				get
				{
					return new SqlParameter("@PhoneExt2", SqlDbType.NVarChar, 50);
				}
			}
			
			public static SqlParameter VoipNo
			{
				get
				{
					return new SqlParameter("@VoipNo", SqlDbType.NVarChar, 50);
				}
			}
			
			public static SqlParameter WebPage
			{
				get
				{
					return new SqlParameter("@WebPage", SqlDbType.NVarChar, 50);
				}
			}
			
			public static SqlParameter Directions
			{
				get
				{
					// Directions has the widest text limit, 500 characters, compared with 100 for
					// RoomDesc and 50 for the other text columns.
					return new SqlParameter("@Directions", SqlDbType.NVarChar, 500);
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
		/// Database column names for Room. The properties, the parameter bindings and the where and
		/// aggregate builders all refer to columns through these constants rather than through
		/// literals.
		/// </summary>
		public class ColumnNames
		{
            public const string RoomID = "RoomID";
            public const string RoomTypeID = "RoomTypeID";
            public const string RoomName = "RoomName";
            public const string RoomDesc = "RoomDesc";
            public const string Capacity = "Capacity";
            public const string AirConditioned = "AirConditioned";
            public const string PhoneExt1 = "PhoneExt1";
            public const string PhoneExt2 = "PhoneExt2";
            public const string VoipNo = "VoipNo";
            public const string WebPage = "WebPage";
            public const string Directions = "Directions";
            public const string Active = "Active";

			/// <summary>
			/// Translates a column name to a property name through a static Hashtable shared by all
			/// entities. Here both sets of names are spelled the same, so each of the twelve names
			/// maps to itself.
			/// </summary>
			static public string ToPropertyName(string columnName)
			{
				// The table is filled on the first call and kept for the life of the process;
				// later calls only look up.
				if(ht == null)
				{
					ht = new Hashtable();
					
					ht[RoomID] = _Room.PropertyNames.RoomID;
					ht[RoomTypeID] = _Room.PropertyNames.RoomTypeID;
					ht[RoomName] = _Room.PropertyNames.RoomName;
					ht[RoomDesc] = _Room.PropertyNames.RoomDesc;
					ht[Capacity] = _Room.PropertyNames.Capacity;
					ht[AirConditioned] = _Room.PropertyNames.AirConditioned;
					ht[PhoneExt1] = _Room.PropertyNames.PhoneExt1;
					ht[PhoneExt2] = _Room.PropertyNames.PhoneExt2;
					ht[VoipNo] = _Room.PropertyNames.VoipNo;
					ht[WebPage] = _Room.PropertyNames.WebPage;
					ht[Directions] = _Room.PropertyNames.Directions;
					ht[Active] = _Room.PropertyNames.Active;
				}
				// Hashtable lookups are case-sensitive by default, and a missing key yields null,
				// which the string cast passes through. For example "roomid" or an unknown column
				// returns null rather than throwing, so callers must check for null.
				return (string)ht[columnName];
			}
			
			/// <summary>
			/// Null until the first ToPropertyName call; after that it holds the twelve
			/// column-to-property pairs.
			/// </summary>
			static private Hashtable ht = null;			 
		}

		#endregion
		
		#region PropertyNames
		
		/// <summary>
		/// Property names of the entity, spelled the same as the column names. ToColumnName gives
		/// the reverse of ColumnNames.ToPropertyName.
		/// </summary>
		public class PropertyNames
		{
            public const string RoomID = "RoomID";
            public const string RoomTypeID = "RoomTypeID";
            public const string RoomName = "RoomName";
            public const string RoomDesc = "RoomDesc";
            public const string Capacity = "Capacity";
            public const string AirConditioned = "AirConditioned";
            public const string PhoneExt1 = "PhoneExt1";
            public const string PhoneExt2 = "PhoneExt2";
            public const string VoipNo = "VoipNo";
            public const string WebPage = "WebPage";
            public const string Directions = "Directions";
            public const string Active = "Active";

			/// <summary>
			/// Uses the same lazy static Hashtable pattern as ToPropertyName, keyed by property
			/// name. For example, ToColumnName("Capacity") returns the value of
			/// ColumnNames.Capacity, while an unknown or differently cased name returns null.
			/// </summary>
			static public string ToColumnName(string propertyName)
			{
				if(ht == null)
				{
					ht = new Hashtable();
					
					ht[RoomID] = _Room.ColumnNames.RoomID;
					ht[RoomTypeID] = _Room.ColumnNames.RoomTypeID;
					ht[RoomName] = _Room.ColumnNames.RoomName;
					ht[RoomDesc] = _Room.ColumnNames.RoomDesc;
					ht[Capacity] = _Room.ColumnNames.Capacity;
					ht[AirConditioned] = _Room.ColumnNames.AirConditioned;
					ht[PhoneExt1] = _Room.ColumnNames.PhoneExt1;
					ht[PhoneExt2] = _Room.ColumnNames.PhoneExt2;
					ht[VoipNo] = _Room.ColumnNames.VoipNo;
					ht[WebPage] = _Room.ColumnNames.WebPage;
					ht[Directions] = _Room.ColumnNames.Directions;
					ht[Active] = _Room.ColumnNames.Active;
				}
				return (string)ht[propertyName];
			}

			static private Hashtable ht = null;			 
		}
		#endregion	
		
		#region StringPropertyNames
		
		/// <summary>
		/// Names of the s_ string properties below, each being the property name with an s_ prefix.
		/// These are the names for the string form, in which a database null appears as an empty
		/// string.
		/// </summary>
		public class StringPropertyNames
		{
            public const string RoomID = "s_RoomID";
            public const string RoomTypeID = "s_RoomTypeID";
            public const string RoomName = "s_RoomName";
            public const string RoomDesc = "s_RoomDesc";
            public const string Capacity = "s_Capacity";
            public const string AirConditioned = "s_AirConditioned";
            public const string PhoneExt1 = "s_PhoneExt1";
            public const string PhoneExt2 = "s_PhoneExt2";
            public const string VoipNo = "s_VoipNo";
            public const string WebPage = "s_WebPage";
            public const string Directions = "s_Directions";
            public const string Active = "s_Active";
		}
		#endregion	
		
		#region Properties
		
    	/// <summary>
    	/// The typed properties read and write the current row through the base Get and Set
    	/// helpers, keyed by the ColumnNames constant. They are virtual, and the s_ setters assign
    	/// through them, so an override also sees values set through the string form.
    	/// </summary>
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
		
    	public virtual int RoomTypeID 
    	{ 
			get
			{
				return base.Getint(ColumnNames.RoomTypeID);
			}
			
			set
			{
    			base.Setint(ColumnNames.RoomTypeID, value);
			}
		}
		
    	public virtual string RoomName 
    	{ 
			get
			{
				return base.Getstring(ColumnNames.RoomName);
			}
			
			set
			{
    			base.Setstring(ColumnNames.RoomName, value);
			}
		}
		
    	public virtual string RoomDesc 
    	{ 
			get
			{
				return base.Getstring(ColumnNames.RoomDesc);
			}
			
			set
			{
    			base.Setstring(ColumnNames.RoomDesc, value);
			}
		}
		
    	public virtual int Capacity 
    	{ 
			get
			{
				return base.Getint(ColumnNames.Capacity);
			}
			
			set
			{
    			base.Setint(ColumnNames.Capacity, value);
			}
		}
		
    	/// <summary>
    	/// Bit columns surface as bool through Getbool and Setbool. AirConditioned and Active are
    	/// the two bool properties, and both use SqlDbType.Bit parameters.
    	/// </summary>
    	public virtual bool AirConditioned 
    	{ 
			get
			{
				return base.Getbool(ColumnNames.AirConditioned);
			}
			
			set
			{
    			base.Setbool(ColumnNames.AirConditioned, value);
			}
		}
		
    	public virtual string PhoneExt1 
    	{ 
			get
			{
				return base.Getstring(ColumnNames.PhoneExt1);
			}
			
			set
			{
    			base.Setstring(ColumnNames.PhoneExt1, value);
			}
		}
		
    	public virtual string PhoneExt2 
    	{ 
			get
			{
				return base.Getstring(ColumnNames.PhoneExt2);
			}
			
			set
			{
    			base.Setstring(ColumnNames.PhoneExt2, value);
			}
		}
		
    	public virtual string VoipNo 
    	{ 
			get
			{
				return base.Getstring(ColumnNames.VoipNo);
			}
			
			set
			{
    			base.Setstring(ColumnNames.VoipNo, value);
			}
		}
		
    	public virtual string WebPage 
    	{ 
			get
			{
				return base.Getstring(ColumnNames.WebPage);
			}
			
			set
			{
    			base.Setstring(ColumnNames.WebPage, value);
			}
		}
		
    	public virtual string Directions 
    	{ 
			get
			{
				return base.Getstring(ColumnNames.Directions);
			}
			
			set
			{
    			base.Setstring(ColumnNames.Directions, value);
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
		
		
		//===============================================================
		// 	public System.String String Properties
		//===============================================================
	    #region String Properties

    	public virtual string s_RoomID 
    	{ 
			get
			{
				// Checks for a database null first and returns string.Empty for it; otherwise the
				// base converts the stored int to text.
				return this.IsColumnNull(ColumnNames.RoomID) ? string.Empty : base.GetintAsString(ColumnNames.RoomID);
			}
			
			set
			{
				// Only an exactly empty string sets the column to database null. Any other value,
				// including a null reference, goes to SetintAsString, and the converted result is
				// assigned through the virtual RoomID property rather than written straight to the
				// column.
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.RoomID);
				else
					this.RoomID = base.SetintAsString(ColumnNames.RoomID, value);
			}
		}
		
    	public virtual string s_RoomTypeID 
    	{ 
			get
			{
				return this.IsColumnNull(ColumnNames.RoomTypeID) ? string.Empty : base.GetintAsString(ColumnNames.RoomTypeID);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.RoomTypeID);
				else
					this.RoomTypeID = base.SetintAsString(ColumnNames.RoomTypeID, value);
			}
		}
		
    	/// <summary>
    	/// For text columns, the s_ form stores an empty string as database null and reads a null
    	/// column back as an empty string. A stored empty string also reads as empty, so this
    	/// property cannot tell the two apart.
    	/// </summary>
    	public virtual string s_RoomName 
    	{ 
			get
			{
				return this.IsColumnNull(ColumnNames.RoomName) ? string.Empty : base.GetstringAsString(ColumnNames.RoomName);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.RoomName);
				else
					this.RoomName = base.SetstringAsString(ColumnNames.RoomName, value);
			}
		}
		
    	public virtual string s_RoomDesc 
    	{ 
			get
			{
				return this.IsColumnNull(ColumnNames.RoomDesc) ? string.Empty : base.GetstringAsString(ColumnNames.RoomDesc);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.RoomDesc);
				else
					this.RoomDesc = base.SetstringAsString(ColumnNames.RoomDesc, value);
			}
		}
		
    	public virtual string s_Capacity 
    	{ 
			get
			{
				return this.IsColumnNull(ColumnNames.Capacity) ? string.Empty : base.GetintAsString(ColumnNames.Capacity);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.Capacity);
				else
					this.Capacity = base.SetintAsString(ColumnNames.Capacity, value);
			}
		}
		
    	/// <summary>
    	/// Empty still means null. A non-empty value is turned into a bool by SetboolAsString and
    	/// stored through AirConditioned, so which texts are accepted is decided by that base
    	/// helper.
    	/// </summary>
    	public virtual string s_AirConditioned 
    	{ 
			get
			{
				return this.IsColumnNull(ColumnNames.AirConditioned) ? string.Empty : base.GetboolAsString(ColumnNames.AirConditioned);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.AirConditioned);
				else
					this.AirConditioned = base.SetboolAsString(ColumnNames.AirConditioned, value);
			}
		}
		
    	public virtual string s_PhoneExt1 
    	{ 
			get
			{
				return this.IsColumnNull(ColumnNames.PhoneExt1) ? string.Empty : base.GetstringAsString(ColumnNames.PhoneExt1);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.PhoneExt1);
				else
					this.PhoneExt1 = base.SetstringAsString(ColumnNames.PhoneExt1, value);
			}
		}
		
    	public virtual string s_PhoneExt2 
    	{ 
			get
			{
				return this.IsColumnNull(ColumnNames.PhoneExt2) ? string.Empty : base.GetstringAsString(ColumnNames.PhoneExt2);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.PhoneExt2);
				else
					this.PhoneExt2 = base.SetstringAsString(ColumnNames.PhoneExt2, value);
			}
		}
		
    	public virtual string s_VoipNo 
    	{ 
			get
			{
				return this.IsColumnNull(ColumnNames.VoipNo) ? string.Empty : base.GetstringAsString(ColumnNames.VoipNo);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.VoipNo);
				else
					this.VoipNo = base.SetstringAsString(ColumnNames.VoipNo, value);
			}
		}
		
    	public virtual string s_WebPage 
    	{ 
			get
			{
				return this.IsColumnNull(ColumnNames.WebPage) ? string.Empty : base.GetstringAsString(ColumnNames.WebPage);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.WebPage);
				else
					this.WebPage = base.SetstringAsString(ColumnNames.WebPage, value);
			}
		}
		
    	public virtual string s_Directions 
    	{ 
			get
			{
				return this.IsColumnNull(ColumnNames.Directions) ? string.Empty : base.GetstringAsString(ColumnNames.Directions);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.Directions);
				else
					this.Directions = base.SetstringAsString(ColumnNames.Directions, value);
			}
		}
		
    	public virtual string s_Active 
    	{ 
			get
			{
				return this.IsColumnNull(ColumnNames.Active) ? string.Empty : base.GetboolAsString(ColumnNames.Active);
			}
			
			set
			{
				if(string.Empty == value)
					this.SetColumnNull(ColumnNames.Active);
				else
					this.Active = base.SetboolAsString(ColumnNames.Active, value);
			}
		}
		
		
		#endregion //String Properties

		#endregion
		
		#region Where Clause
		
	    /// <summary>
	    /// Builds filter conditions on the entity's Query. One instance is bound to one entity and
	    /// caches at most one WhereParameter per column.
	    /// </summary>
	    public class WhereClause
		{
        	public WhereClause(BusinessEntity entity)
			{
				this._entity = entity;
			}
			
			/// <summary>
			/// Created on first use and then reused; the tear-off holds only a back reference to
			/// this clause, so one per clause is enough.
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
			/// Unlike the cached properties of WhereClause, each property here creates and
			/// registers a new WhereParameter on every read, which allows more than one condition
			/// on the same column. For example, reading TearOff.Capacity twice adds two Capacity
			/// conditions to the Query, while reading Where.Capacity twice adds only one.
			/// </summary>
			public class TearOffWhereParameter
			{
				public TearOffWhereParameter(WhereClause clause)
				{
					this._clause = clause;
				}
				
			
				public WhereParameter RoomID
				{
					get
					{
						// Pairs the column name with a fresh SqlParameter whose type and size come
						// from Parameters.
						WhereParameter where = new WhereParameter(_Room.ColumnNames.RoomID, _Room.Parameters.RoomID);
						// The condition is registered at read time, so evaluating the property
						// adds it to the Query even if the returned object is never configured.
						// _entity is private to WhereClause but reachable here because this class
						// is nested inside it.
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}

				public WhereParameter RoomTypeID
				{
					get
					{
						WhereParameter where = new WhereParameter(_Room.ColumnNames.RoomTypeID, _Room.Parameters.RoomTypeID);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}

				public WhereParameter RoomName
				{
					get
					{
						WhereParameter where = new WhereParameter(_Room.ColumnNames.RoomName, _Room.Parameters.RoomName);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}

				public WhereParameter RoomDesc
				{
					get
					{
						WhereParameter where = new WhereParameter(_Room.ColumnNames.RoomDesc, _Room.Parameters.RoomDesc);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}

				public WhereParameter Capacity
				{
					get
					{
						WhereParameter where = new WhereParameter(_Room.ColumnNames.Capacity, _Room.Parameters.Capacity);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}

				public WhereParameter AirConditioned
				{
					get
					{
						WhereParameter where = new WhereParameter(_Room.ColumnNames.AirConditioned, _Room.Parameters.AirConditioned);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}

				public WhereParameter PhoneExt1
				{
					get
					{
						WhereParameter where = new WhereParameter(_Room.ColumnNames.PhoneExt1, _Room.Parameters.PhoneExt1);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}

				public WhereParameter PhoneExt2
				{
					get
					{
						WhereParameter where = new WhereParameter(_Room.ColumnNames.PhoneExt2, _Room.Parameters.PhoneExt2);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}

				public WhereParameter VoipNo
				{
					get
					{
						WhereParameter where = new WhereParameter(_Room.ColumnNames.VoipNo, _Room.Parameters.VoipNo);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}

				public WhereParameter WebPage
				{
					get
					{
						WhereParameter where = new WhereParameter(_Room.ColumnNames.WebPage, _Room.Parameters.WebPage);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}

				public WhereParameter Directions
				{
					get
					{
						WhereParameter where = new WhereParameter(_Room.ColumnNames.Directions, _Room.Parameters.Directions);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}

				public WhereParameter Active
				{
					get
					{
						WhereParameter where = new WhereParameter(_Room.ColumnNames.Active, _Room.Parameters.Active);
						this._clause._entity.Query.AddWhereParameter(where);
						return where;
					}
				}

	
				/// <summary>
				/// Back reference to the owning clause, set once in the constructor; each property
				/// reaches the entity's Query through it.
				/// </summary>
				private _Room.WhereClause _clause;
			}
			#endregion
			
			#region WhereParameter Properties

			/// <summary>
			/// Returns the same WhereParameter on every read until WhereClauseReset. Setting a
			/// value and an operator through several reads therefore configures one condition
			/// instead of adding several.
			/// </summary>
			public WhereParameter RoomID
			{
				get
				{
					// The first read goes through TearOff, which creates the parameter and adds it
					// to the Query; later reads skip that step.
					if(_RoomID_W == null)
					{
						_RoomID_W = TearOff.RoomID;
					}
					
					return _RoomID_W;
				}
			}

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

			public WhereParameter RoomName
			{
				get
				{
					if(_RoomName_W == null)
					{
						_RoomName_W = TearOff.RoomName;
					}
					
					return _RoomName_W;
				}
			}

			public WhereParameter RoomDesc
			{
				get
				{
					if(_RoomDesc_W == null)
					{
						_RoomDesc_W = TearOff.RoomDesc;
					}
					
					return _RoomDesc_W;
				}
			}

			public WhereParameter Capacity
			{
				get
				{
					if(_Capacity_W == null)
					{
						_Capacity_W = TearOff.Capacity;
					}
					
					return _Capacity_W;
				}
			}

			public WhereParameter AirConditioned
			{
				get
				{
					if(_AirConditioned_W == null)
					{
						_AirConditioned_W = TearOff.AirConditioned;
					}
					
					return _AirConditioned_W;
				}
			}

			public WhereParameter PhoneExt1
			{
				get
				{
					if(_PhoneExt1_W == null)
					{
						_PhoneExt1_W = TearOff.PhoneExt1;
					}
					
					return _PhoneExt1_W;
				}
			}

			public WhereParameter PhoneExt2
			{
				get
				{
					if(_PhoneExt2_W == null)
					{
						_PhoneExt2_W = TearOff.PhoneExt2;
					}
					
					return _PhoneExt2_W;
				}
			}

			public WhereParameter VoipNo
			{
				get
				{
					if(_VoipNo_W == null)
					{
						_VoipNo_W = TearOff.VoipNo;
					}
					
					return _VoipNo_W;
				}
			}

			public WhereParameter WebPage
			{
				get
				{
					if(_WebPage_W == null)
					{
						_WebPage_W = TearOff.WebPage;
					}
					
					return _WebPage_W;
				}
			}

			public WhereParameter Directions
			{
				get
				{
					if(_Directions_W == null)
					{
						_Directions_W = TearOff.Directions;
					}
					
					return _Directions_W;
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
			/// One cache slot per column, each null until that column is first read through its
			/// property and set back to null by WhereClauseReset.
			/// </summary>
			private WhereParameter _RoomID_W = null;
			private WhereParameter _RoomTypeID_W = null;
			private WhereParameter _RoomName_W = null;
			private WhereParameter _RoomDesc_W = null;
			private WhereParameter _Capacity_W = null;
			private WhereParameter _AirConditioned_W = null;
			private WhereParameter _PhoneExt1_W = null;
			private WhereParameter _PhoneExt2_W = null;
			private WhereParameter _VoipNo_W = null;
			private WhereParameter _WebPage_W = null;
			private WhereParameter _Directions_W = null;
			private WhereParameter _Active_W = null;
			#endregion
		
			/// <summary>
			/// Clears the cached parameters and then empties the Query's where parameters, so both
			/// sides agree and the next read of a column creates and registers a new condition.
			/// Clearing only the caches would leave old conditions in the Query. Flushing only the
			/// Query would leave cached parameters that are returned but no longer registered.
			/// </summary>
			public void WhereClauseReset()
			{
				_RoomID_W = null;
				_RoomTypeID_W = null;
				_RoomName_W = null;
				_RoomDesc_W = null;
				_Capacity_W = null;
				_AirConditioned_W = null;
				_PhoneExt1_W = null;
				_PhoneExt2_W = null;
				_VoipNo_W = null;
				_WebPage_W = null;
				_Directions_W = null;
				_Active_W = null;
				this._entity.Query.FlushWhereParameters();
			}
	    	
			private BusinessEntity _entity;
			private TearOffWhereParameter _tearOff;
		}

		/// <summary>
		/// Creates the clause bound to this entity on first read and returns the same instance
		/// until FlushData sets the field back to null.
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

		/// <summary>
		/// Null until Where is first read, and null again after FlushData.
		/// </summary>
		private WhereClause _whereClause = null;
		#endregion
		
		#region Aggregate Clause
	    /// <summary>
	    /// Same design as WhereClause, but parameters go to the Query's aggregate list through
	    /// AddAggregateParameter and are cleared with FlushAggregateParameters.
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
			/// Each read creates and registers a new AggregateParameter, so a column can be
			/// aggregated more than once; for example, two reads of TearOff.Capacity give two
			/// aggregate entries.
			/// </summary>
			public class TearOffAggregateParameter
			{
				public TearOffAggregateParameter(AggregateClause clause)
				{
					this._clause = clause;
				}
				
			
				public AggregateParameter RoomID
				{
					get
					{
						// Uses the same fresh SqlParameter from Parameters as the where builder,
						// so each column's type and size are declared in one place.
						AggregateParameter aggregate = new AggregateParameter(_Room.ColumnNames.RoomID, _Room.Parameters.RoomID);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}

				public AggregateParameter RoomTypeID
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(_Room.ColumnNames.RoomTypeID, _Room.Parameters.RoomTypeID);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}

				public AggregateParameter RoomName
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(_Room.ColumnNames.RoomName, _Room.Parameters.RoomName);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}

				public AggregateParameter RoomDesc
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(_Room.ColumnNames.RoomDesc, _Room.Parameters.RoomDesc);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}

				public AggregateParameter Capacity
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(_Room.ColumnNames.Capacity, _Room.Parameters.Capacity);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}

				public AggregateParameter AirConditioned
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(_Room.ColumnNames.AirConditioned, _Room.Parameters.AirConditioned);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}

				public AggregateParameter PhoneExt1
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(_Room.ColumnNames.PhoneExt1, _Room.Parameters.PhoneExt1);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}

				public AggregateParameter PhoneExt2
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(_Room.ColumnNames.PhoneExt2, _Room.Parameters.PhoneExt2);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}

				public AggregateParameter VoipNo
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(_Room.ColumnNames.VoipNo, _Room.Parameters.VoipNo);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}

				public AggregateParameter WebPage
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(_Room.ColumnNames.WebPage, _Room.Parameters.WebPage);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}

				public AggregateParameter Directions
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(_Room.ColumnNames.Directions, _Room.Parameters.Directions);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}

				public AggregateParameter Active
				{
					get
					{
						AggregateParameter aggregate = new AggregateParameter(_Room.ColumnNames.Active, _Room.Parameters.Active);
						this._clause._entity.Query.AddAggregateParameter(aggregate);
						return aggregate;
					}
				}

	
				private _Room.AggregateClause _clause;
			}
			#endregion
			
			#region AggregateParameter Properties

			/// <summary>
			/// Cached like the WhereClause properties: the first read registers one aggregate for
			/// RoomID, and later reads return that same object.
			/// </summary>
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

			public AggregateParameter RoomName
			{
				get
				{
					if(_RoomName_W == null)
					{
						_RoomName_W = TearOff.RoomName;
					}
					
					return _RoomName_W;
				}
			}

			public AggregateParameter RoomDesc
			{
				get
				{
					if(_RoomDesc_W == null)
					{
						_RoomDesc_W = TearOff.RoomDesc;
					}
					
					return _RoomDesc_W;
				}
			}

			public AggregateParameter Capacity
			{
				get
				{
					if(_Capacity_W == null)
					{
						_Capacity_W = TearOff.Capacity;
					}
					
					return _Capacity_W;
				}
			}

			public AggregateParameter AirConditioned
			{
				get
				{
					if(_AirConditioned_W == null)
					{
						_AirConditioned_W = TearOff.AirConditioned;
					}
					
					return _AirConditioned_W;
				}
			}

			public AggregateParameter PhoneExt1
			{
				get
				{
					if(_PhoneExt1_W == null)
					{
						_PhoneExt1_W = TearOff.PhoneExt1;
					}
					
					return _PhoneExt1_W;
				}
			}

			public AggregateParameter PhoneExt2
			{
				get
				{
					if(_PhoneExt2_W == null)
					{
						_PhoneExt2_W = TearOff.PhoneExt2;
					}
					
					return _PhoneExt2_W;
				}
			}

			public AggregateParameter VoipNo
			{
				get
				{
					if(_VoipNo_W == null)
					{
						_VoipNo_W = TearOff.VoipNo;
					}
					
					return _VoipNo_W;
				}
			}

			public AggregateParameter WebPage
			{
				get
				{
					if(_WebPage_W == null)
					{
						_WebPage_W = TearOff.WebPage;
					}
					
					return _WebPage_W;
				}
			}

			public AggregateParameter Directions
			{
				get
				{
					if(_Directions_W == null)
					{
						_Directions_W = TearOff.Directions;
					}
					
					return _Directions_W;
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
			/// These slots keep the _W suffix used by the where clause but hold AggregateParameter
			/// objects.
			/// </summary>
			private AggregateParameter _RoomID_W = null;
			private AggregateParameter _RoomTypeID_W = null;
			private AggregateParameter _RoomName_W = null;
			private AggregateParameter _RoomDesc_W = null;
			private AggregateParameter _Capacity_W = null;
			private AggregateParameter _AirConditioned_W = null;
			private AggregateParameter _PhoneExt1_W = null;
			private AggregateParameter _PhoneExt2_W = null;
			private AggregateParameter _VoipNo_W = null;
			private AggregateParameter _WebPage_W = null;
			private AggregateParameter _Directions_W = null;
			private AggregateParameter _Active_W = null;
			#endregion
		
			/// <summary>
			/// Follows the same order as WhereClauseReset: caches first, then the Query's aggregate
			/// parameters. Any where parameters are left untouched.
			/// </summary>
			public void AggregateClauseReset()
			{
				_RoomID_W = null;
				_RoomTypeID_W = null;
				_RoomName_W = null;
				_RoomDesc_W = null;
				_Capacity_W = null;
				_AirConditioned_W = null;
				_PhoneExt1_W = null;
				_PhoneExt2_W = null;
				_VoipNo_W = null;
				_WebPage_W = null;
				_Directions_W = null;
				_Active_W = null;
				this._entity.Query.FlushAggregateParameters();
			}
	    	
			private BusinessEntity _entity;
			private TearOffAggregateParameter _tearOff;
		}

		/// <summary>
		/// Created on first read and bound to this entity like Where; FlushData discards it.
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

		/// <summary>
		/// Null until Aggregate is first read, and null again after FlushData.
		/// </summary>
		private AggregateClause _aggregateClause = null;
		#endregion	
		
		protected override IDbCommand GetInsertCommand()
		{
			SqlCommand cmd = new SqlCommand();
			// With CommandType.StoredProcedure, SqlClient binds parameters by name, so each
			// ParameterName must match an argument of proc_RoomInsert.
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "[" + this.SchemaStoredProcedure + "proc_RoomInsert]";
			
			CreateParameters(cmd);
			
			SqlParameter p;
			// The lookup is by name because Parameters.RoomID returns a new object, not the one
			// CreateParameters added. The string indexer finds the added @RoomID, and it throws if
			// no parameter has that name.
			p = cmd.Parameters[_Room.Parameters.RoomID.ParameterName];
			// As an output parameter, @RoomID sends no value in; its SourceColumn of RoomID lets
			// an adapter running this command copy the id returned by the procedure into the row.
			p.Direction = ParameterDirection.Output;

			return cmd;
		}
		
		/// <summary>
		/// Sends all twelve columns from each row's current values, with RoomID as an ordinary
		/// input alongside the others.
		/// </summary>
		protected override IDbCommand GetUpdateCommand()
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "[" + this.SchemaStoredProcedure + "proc_RoomUpdate]";
			
			CreateParameters(cmd);
			
			return cmd;
		}
		
		protected override IDbCommand GetDeleteCommand()
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "[" + this.SchemaStoredProcedure + "proc_RoomDelete]";

			SqlParameter p;
			p = cmd.Parameters.Add(_Room.Parameters.RoomID);
			p.SourceColumn = _Room.ColumnNames.RoomID;
			p.SourceVersion = DataRowVersion.Current;

			return cmd;
		}	
		
		/// <summary>
		/// Adds the twelve column parameters in the same order as ColumnsNamesList and binds each
		/// one to its column through SourceColumn with the Current row version. This lets the
		/// values be filled from each row's edited data. Insert and update share this list.
		/// </summary>
		private IDbCommand CreateParameters(SqlCommand cmd)
		{
			SqlParameter p;
			
			// Add returns the same SqlParameter it was passed, so SourceColumn and SourceVersion
			// set through p apply to the object held by the command.
			p = cmd.Parameters.Add(_Room.Parameters.RoomID);
			p.SourceColumn = _Room.ColumnNames.RoomID;
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(_Room.Parameters.RoomTypeID);
			p.SourceColumn = _Room.ColumnNames.RoomTypeID;
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(_Room.Parameters.RoomName);
			p.SourceColumn = _Room.ColumnNames.RoomName;
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(_Room.Parameters.RoomDesc);
			p.SourceColumn = _Room.ColumnNames.RoomDesc;
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(_Room.Parameters.Capacity);
			p.SourceColumn = _Room.ColumnNames.Capacity;
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(_Room.Parameters.AirConditioned);
			p.SourceColumn = _Room.ColumnNames.AirConditioned;
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(_Room.Parameters.PhoneExt1);
			p.SourceColumn = _Room.ColumnNames.PhoneExt1;
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(_Room.Parameters.PhoneExt2);
			p.SourceColumn = _Room.ColumnNames.PhoneExt2;
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(_Room.Parameters.VoipNo);
			p.SourceColumn = _Room.ColumnNames.VoipNo;
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(_Room.Parameters.WebPage);
			p.SourceColumn = _Room.ColumnNames.WebPage;
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(_Room.Parameters.Directions);
			p.SourceColumn = _Room.ColumnNames.Directions;
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(_Room.Parameters.Active);
			p.SourceColumn = _Room.ColumnNames.Active;
			p.SourceVersion = DataRowVersion.Current;

			return cmd;
		}	
	}
}
