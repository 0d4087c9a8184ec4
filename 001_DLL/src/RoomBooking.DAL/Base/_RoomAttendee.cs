/*
 * Maps the RoomAttendee table onto an entity whose typed properties each read or write one column
 * of the base class's current row by name. Loading by key and saving both go through stored
 * procedures whose names start with proc_RoomAttendee. The three protected command builders are
 * overrides that the base class calls when it saves. Each builder gives a stored-procedure
 * SqlCommand whose parameters are tied to row columns through SourceColumn. Parameters and
 * ColumnNames keep the parameter and column names of those bindings in one place.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Specialized;
using MyGeneration.dOOdads;

namespace RoomBooking.DAL
{
	public abstract class _RoomAttendee : SqlClientEntity
	{
		public _RoomAttendee()
		{
			// Both names are the bare table name, set at construction so they are in place before
			// any load or save.
			this.QuerySource = "RoomAttendee";
			this.MappingName = "RoomAttendee";
		}

		public virtual bool LoadByPrimaryKey(int RoomAttendeeID)
		{
			// The dictionary is keyed by a new @RoomAttendeeID parameter, with the ID as its
			// value; the method returns whatever LoadFromSql returns for
			// proc_RoomAttendeeLoadByPrimaryKey.
			ListDictionary parameters = new ListDictionary();
			parameters.Add(_RoomAttendee.Parameters.RoomAttendeeID, RoomAttendeeID);

			return base.LoadFromSql("[" + this.SchemaStoredProcedure + "proc_RoomAttendeeLoadByPrimaryKey]", parameters);
		}

		#region Parameters

		/// <summary>
		/// Every getter builds a new SqlParameter, so each command gets its own instance; ADO.NET
		/// does not let one SqlParameter sit in two parameter collections. NVarChar sizes bound the
		/// text, for example 50 characters for FirstName, while size 0 leaves Int and Bit at their
		/// fixed length.
		/// </summary>
		protected class Parameters 
		{			
			public static SqlParameter RoomAttendeeID
			{
				get
				{
					return new SqlParameter("@RoomAttendeeID", SqlDbType.Int, 0);
				}
			}
			
			public static SqlParameter BookingID
			{
				get
				{
					return new SqlParameter("@BookingID", SqlDbType.Int, 0);
				}
			}
			
			public static SqlParameter Title
			{
				get
				{
					return new SqlParameter("@Title", SqlDbType.NVarChar, 10);
				}
			}
			
			public static SqlParameter FirstName
			{
				get
				{
					return new SqlParameter("@FirstName", SqlDbType.NVarChar, 50);
				}
			}
			
			public static SqlParameter LastName
			{
				get
				{
					return new SqlParameter("@LastName", SqlDbType.NVarChar, 50);
				}
			}
			
			public static SqlParameter Email
			{
				get
				{
					return new SqlParameter("@Email", SqlDbType.NVarChar, 100);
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
				
		public virtual int RoomAttendeeID
		{
			get
			{
				return base.Getint(_RoomAttendee.ColumnNames.RoomAttendeeID);
			}
			
			set
			{
				base.Setint(_RoomAttendee.ColumnNames.RoomAttendeeID, value);
			}
		}

		public virtual int BookingID
		{
			get
			{
				return base.Getint(_RoomAttendee.ColumnNames.BookingID);
			}
			
			set
			{
				base.Setint(_RoomAttendee.ColumnNames.BookingID, value);
			}
		}

		public virtual string Title
		{
			get
			{
				return base.Getstring(_RoomAttendee.ColumnNames.Title);
			}
			
			set
			{
				base.Setstring(_RoomAttendee.ColumnNames.Title, value);
			}
		}

		public virtual string FirstName
		{
			get
			{
				return base.Getstring(_RoomAttendee.ColumnNames.FirstName);
			}
			
			set
			{
				base.Setstring(_RoomAttendee.ColumnNames.FirstName, value);
			}
		}

		public virtual string LastName
		{
			get
			{
				return base.Getstring(_RoomAttendee.ColumnNames.LastName);
			}
			
			set
			{
				base.Setstring(_RoomAttendee.ColumnNames.LastName, value);
			}
		}

		public virtual string Email
		{
			get
			{
				return base.Getstring(_RoomAttendee.ColumnNames.Email);
			}
			
			set
			{
				base.Setstring(_RoomAttendee.ColumnNames.Email, value);
			}
		}

		public virtual bool Active
		{
			get
			{
				return base.Getbool(_RoomAttendee.ColumnNames.Active);
			}
			
			set
			{
				base.Setbool(_RoomAttendee.ColumnNames.Active, value);
			}
		}

		#endregion
		
		#region IDbCommand Members
		
		/// <summary>
		/// The insert procedure gets all seven columns from the row's current values, and
		/// RoomAttendeeID is then turned into an output so its value comes back from the procedure
		/// instead of being sent.
		/// </summary>
		protected override IDbCommand GetInsertCommand()
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "[" + this.SchemaStoredProcedure + "proc_RoomAttendeeInsert]";

			// Create the parameters
			CreateParameters(cmd);

			// A fresh parameter's name, @RoomAttendeeID, finds the instance that CreateParameters
			// added, since each Parameters getter returns a new object.
			SqlParameter p = (SqlParameter)cmd.Parameters[_RoomAttendee.Parameters.RoomAttendeeID.ParameterName];
			p.Direction = ParameterDirection.Output;

 			return cmd;
		}

		/// <summary>
		/// Update sends all seven columns, with the ID as an ordinary input.
		/// </summary>
		protected override IDbCommand GetUpdateCommand()
		{		
			SqlCommand cmd = new SqlCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "[" + this.SchemaStoredProcedure + "proc_RoomAttendeeUpdate]";

			// Create the parameters
			CreateParameters(cmd);

			return cmd;
		}
		
		protected override IDbCommand GetDeleteCommand()
		{
			
			SqlCommand cmd = new SqlCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			// Delete sends only the key, as one @RoomAttendeeID parameter bound to that column.
			cmd.CommandText = "[" + this.SchemaStoredProcedure + "proc_RoomAttendeeDelete]";

			// Create the parameters		
			SqlParameter p;
			p = cmd.Parameters.Add(_RoomAttendee.Parameters.RoomAttendeeID);
			p.SourceColumn = _RoomAttendee.ColumnNames.RoomAttendeeID;
			p.SourceVersion = DataRowVersion.Current;

			return cmd;
		}

		/// <summary>
		/// Adds the seven parameters in column order, each bound by SourceColumn to its row column
		/// and set to read the Current version; this binding is how a row's values reach the insert
		/// and update procedures.
		/// </summary>
		private IDbCommand CreateParameters(SqlCommand cmd)
		{
			// Create the parameters		
			SqlParameter p;
			p = cmd.Parameters.Add(_RoomAttendee.Parameters.RoomAttendeeID);
			p.SourceColumn = _RoomAttendee.ColumnNames.RoomAttendeeID;
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(_RoomAttendee.Parameters.BookingID);
			p.SourceColumn = _RoomAttendee.ColumnNames.BookingID;
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(_RoomAttendee.Parameters.Title);
			p.SourceColumn = _RoomAttendee.ColumnNames.Title;
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(_RoomAttendee.Parameters.FirstName);
			p.SourceColumn = _RoomAttendee.ColumnNames.FirstName;
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(_RoomAttendee.Parameters.LastName);
			p.SourceColumn = _RoomAttendee.ColumnNames.LastName;
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(_RoomAttendee.Parameters.Email);
			p.SourceColumn = _RoomAttendee.ColumnNames.Email;
			p.SourceVersion = DataRowVersion.Current;

			p = cmd.Parameters.Add(_RoomAttendee.Parameters.Active);
			p.SourceColumn = _RoomAttendee.ColumnNames.Active;
			p.SourceVersion = DataRowVersion.Current;

			return cmd;
		}
		
		#endregion

		#region Column Names

		/// <summary>
		/// These constants are where the property accessors and the parameters' SourceColumn
		/// bindings meet, so a renamed column needs its constant changed here and its name changed
		/// in Parameters.
		/// </summary>
		public class ColumnNames
		{ 
			public const string RoomAttendeeID = "RoomAttendeeID";
			public const string BookingID = "BookingID";
			public const string Title = "Title";
			public const string FirstName = "FirstName";
			public const string LastName = "LastName";
			public const string Email = "Email";
			public const string Active = "Active";
		}
		#endregion	
	}
}
