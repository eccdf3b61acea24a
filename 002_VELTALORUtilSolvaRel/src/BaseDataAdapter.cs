/*
 * Keeps one static SQLite connection to a database file in the user data directory, creating the
 * file and its tables on the first Main call. Callers build commands with GetCommand and hand them
 * to the helpers. Each helper takes the same lock, opens the shared connection only for its own
 * call and closes it in finally. The select helpers copy each reader row into a column-name
 * dictionary, and PopulateObject maps it onto the target type's writable properties by reflection.
 * The DataTable variants turn those objects back into rows. Apart from ExecuteNonQuery, the
 * helpers catch errors and return default, an empty list, null or false instead.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Reflection;
using System.Collections.Generic;
using System.IO;
using System.Data.Common;
using System.Data.SQLite;

namespace VELTALOR.Util.SolvaRel
{
	/// <summary>
	/// Data adapter class to load and save data objects from and to
	/// a database structure defined with SQL CREATE commands
	/// </summary>
	internal class BaseDataAdapter
	{
		private const string databaseFileName = "Models.sqlite";
		/// <summary>
		/// Set only at the very end of Main, so a Main that throws part-way leaves it false and the
		/// next call starts over.
		/// </summary>
		private static bool m_initialized = false;
		public static bool Initialized
		{
			get { return m_initialized; }
			set { m_initialized = value; }
		}

		private static DirectoryInfo m_dataDirectory = null;
		internal static DirectoryInfo DataDirectory
		{
			get { return m_dataDirectory; }
			set { m_dataDirectory = value; }
		}

		private static FileInfo m_databaseFile = null;
		internal static FileInfo DatabaseFile
		{
			get { return m_databaseFile; }
			set { m_databaseFile = value; }
		}

		private static object databaseLocker = new object();
		private static SQLiteConnection DatabaseConnection = null;

		internal static void Main()
		{
			// Once initialization has completed, further calls do nothing, so callers can invoke
			// Main freely before each use.
			if (m_initialized)
				return;

			DataDirectory = SolvaRel.GetUserDataDirectory();
			DatabaseFile = new FileInfo(DataDirectory.FullName + Path.DirectorySeparatorChar + BaseDataAdapter.databaseFileName);
			bool createDatabase = false;

			// Only a freshly created file gets the table script; an existing file is opened as it
			// is.
			if(DatabaseFile.Exists == false)
			{
				SQLiteConnection.CreateFile(DatabaseFile.FullName);
				createDatabase = true;
			}

			SQLiteConnectionStringBuilder csb = new SQLiteConnectionStringBuilder();
			csb.DataSource = DatabaseFile.FullName;
			// Commands on this connection use 3 seconds as their default timeout.
			csb.DefaultTimeout = 3;

			DatabaseConnection = new SQLiteConnection(csb.ConnectionString);
			try
			{
				// Opening and at once closing proves the file is usable before any tables are
				// built; between calls the connection stays closed because every helper opens it
				// itself.
				DatabaseConnection.Open();
				DatabaseConnection.Close();
			}
			catch(SQLiteException ex)
			{
				// Open errors reach the caller, and m_initialized stays false.
				throw ex;
			}

			if (createDatabase)
			{
				// initialize new database structure
				CreateDatabase();
			}

			m_initialized = true;
		}

		/// <summary>
		/// Runs the table script, then clears the flag and reruns Main; the file exists by then, so
		/// Main only rebuilds the paths and the connection and does not call CreateDatabase again.
		/// </summary>
		internal static void ResetDatabase()
		{
			ExecuteNonQuery(SolvaRelResources.Tables);
			m_initialized = false;
			Main();
		}

		private static void CreateDatabase()
		{
			// create tables
			ExecuteNonQuery(SolvaRelResources.Tables);
		}

		/// <summary>
		/// The command is bound to whatever connection exists at this moment, so Main must have run
		/// first; it should be executed through the helpers below, which open and close that
		/// connection under the lock.
		/// </summary>
		internal static SQLiteCommand GetCommand(string sql)
		{
			return new SQLiteCommand(sql, DatabaseConnection);
		}

		/// <summary>
		/// Passing true to Obsolete turns any call into a compile error; the helpers inline this
		/// open-if-needed logic instead.
		/// </summary>
		[Obsolete("don't call this function directly, it's used by the methods below", true)]
		internal static void OpenConnection(SQLiteCommand command)
		{
			if(command.Connection.State != ConnectionState.Open)
				command.Connection.Open();
		}

		[Obsolete("don't call this function directly, it's used by the methods below", true)]
		internal static void CloseConnection(SQLiteCommand command)
		{
			if(command.Connection.State == ConnectionState.Open)
				command.Connection.Close();
		}

		/// <summary>
		/// Returns the affected row count and, unlike the other helpers, does not catch, so SQL
		/// errors reach the caller after finally has closed the connection.
		/// </summary>
		internal static int ExecuteNonQuery(string sql)
		{
			lock(databaseLocker)
			{
				SQLiteCommand queryCommand = GetCommand(sql);
				try
				{
					queryCommand.Connection.Open();
					return queryCommand.ExecuteNonQuery();
				}
				finally
				{
					if(queryCommand.Connection.State == ConnectionState.Open)
						queryCommand.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Creates TSource through its parameterless constructor, then sets every public writable
		/// property whose name matches a column exactly, since the dictionary compares keys
		/// case-sensitively; DBNull becomes null and other values go through Convert.ChangeType.
		/// For example, a LastUpdate column read as a string is converted to a DateTime property.
		/// Columns without a matching property, and properties without a column, are skipped.
		/// </summary>
		private static TSource PopulateObject<TSource>(Dictionary<string, object> rowValues) where TSource : IDataObject
		{
			TSource returnObj = Activator.CreateInstance<TSource>();
			MemberInfo[] memberInfos = typeof(TSource).GetMembers();
			foreach (MemberInfo m in memberInfos)
			{
				PropertyInfo memberProp = m as PropertyInfo;
				if (memberProp != null && memberProp.CanWrite)
				{
					object value;
					if (rowValues.TryGetValue(memberProp.Name, out value))
					{
						if (value is DBNull)
							memberProp.SetValue(returnObj, null, null);
						else
							memberProp.SetValue(returnObj, Convert.ChangeType(value, memberProp.PropertyType), null);
					}
				}
			}
			return returnObj;
		}

		/// <summary>
		/// Maps only the first row and ignores any others. A result with two columns of the same
		/// name makes Dictionary.Add throw, which, like a failed conversion in PopulateObject, ends
		/// in the catch and yields default(TSource).
		/// </summary>
		internal static TSource SelectDataObject<TSource>(SQLiteCommand selectCommand) where TSource : IDataObject
		{
			lock(databaseLocker)
			{
				SQLiteDataReader rdr = null;

				try
				{
					selectCommand.Connection.Open();
					rdr = selectCommand.ExecuteReader();
					if(!rdr.HasRows)
						return default(TSource); // null for reference type, 0 for value type or false for bool

					rdr.Read();
					Dictionary<string, object> rowValues = new Dictionary<string, object>();
					for(int i = 0; i < rdr.FieldCount; i++)
						rowValues.Add(rdr.GetName(i), rdr.GetValue(i));

					return PopulateObject<TSource>(rowValues);
				}
				catch
				{
					// no data could be loaded
					return default(TSource);
				}
				finally
				{
					// The reader is closed before the connection, and this runs on the early
					// returns too.
					if(rdr != null && !rdr.IsClosed)
						rdr.Close();
					if(selectCommand.Connection.State == ConnectionState.Open)
						selectCommand.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Every row is mapped in order; an exception on any row throws away the rows already read
		/// and returns an empty list, so the caller cannot tell a failure from an empty result.
		/// </summary>
		internal static List<TSource> SelectDataObjects<TSource>(SQLiteCommand selectCommand) where TSource : IDataObject
		{
			lock(databaseLocker)
			{
				SQLiteDataReader rdr = null;

				try
				{
					selectCommand.Connection.Open();
					rdr = selectCommand.ExecuteReader();
					if(!rdr.HasRows)
						return new List<TSource>();

					List<TSource> resultSet = new List<TSource>();
					while(rdr.Read())
					{
						Dictionary<string, object> rowValues = new Dictionary<string, object>();
						for(int i = 0; i < rdr.FieldCount; i++)
							rowValues.Add(rdr.GetName(i), rdr.GetValue(i));

						resultSet.Add(PopulateObject<TSource>(rowValues));
					}
					return resultSet;
				}
				catch
				{
					return new List<TSource>();
				}
				finally
				{
					if(rdr != null && !rdr.IsClosed)
						rdr.Close();
					if(selectCommand.Connection.State == ConnectionState.Open)
						selectCommand.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Saves a data object to the database
		/// using REPLACE INTO commands
		/// </summary>
		/// <typeparam name="TSource">type of data object</typeparam>
		/// <param name="saveCommand">filled command object to execute</param>
		/// <returns>boolean value whether the object was saved successfuly or not</returns>
		internal static bool SaveDataObject<TSource>(SQLiteCommand saveCommand) where TSource : IDataObject
		{
			// True only when ExecuteNonQuery reports at least one affected row; any exception
			// gives false.
			lock(databaseLocker)
			{
				try
				{
					saveCommand.Connection.Open();
					return saveCommand.ExecuteNonQuery() > 0;
				}
				catch
				{
					return false;
				}
				finally
				{
					if(saveCommand.Connection.State == ConnectionState.Open)
						saveCommand.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Deletes a data object from the database.
		/// </summary>
		/// <typeparam name="TSource">type of data object</typeparam>
		/// <param name="deleteCommand">command object to execute</param>
		/// <returns>boolean value whether the object was deleted successfuly or not</returns>
		internal static bool DeleteDataObject<TSource>(SQLiteCommand deleteCommand) where TSource : IDataObject
		{
			// Reports true whenever the command runs, even if no row matched; only an exception
			// gives false.
			lock(databaseLocker)
			{
				try
				{
					deleteCommand.Connection.Open();
					deleteCommand.ExecuteNonQuery();
					return true;
				}
				catch
				{
					return false;
				}
				finally
				{
					if(deleteCommand.Connection.State == ConnectionState.Open)
						deleteCommand.Connection.Close();
				}
			}
		}

		internal static DataTable GetDataTableStructureFromDataObject<TSource>() where TSource : IDataObject
		{
			// The table is named after the type and gets one column per public property that is
			// both readable and writable, typed by the property type, matching what
			// AddDataObjectToDataObjectTable fills.
			DataTable structure = new DataTable(typeof (TSource).Name);
			MemberInfo[] memberInfos = typeof (TSource).GetMembers();

			foreach (MemberInfo m in memberInfos)
			{
				PropertyInfo memberProp = m as PropertyInfo;
				if (memberProp != null && memberProp.CanRead && memberProp.CanWrite)
					structure.Columns.Add(memberProp.Name, memberProp.PropertyType);
			}

			return structure;
		}

		/// <summary>
		/// Adds one row to the table it is given and returns that same table; properties without a
		/// column of the same name are left out.
		/// </summary>
		internal static DataTable AddDataObjectToDataObjectTable(DataTable dataTable, IDataObject dataObject)
		{
			MemberInfo[] memberInfos = dataObject.GetType().GetMembers();
			DataRow newRow = dataTable.NewRow();
			foreach (MemberInfo m in memberInfos)
			{
				PropertyInfo memberProp = m as PropertyInfo;
				if (memberProp != null && memberProp.CanRead && memberProp.CanWrite)
				if (dataTable.Columns.Contains(memberProp.Name))
					newRow[memberProp.Name] = memberProp.GetValue(dataObject, null);
			}
			dataTable.Rows.Add(newRow);
			return dataTable;
		}

		/// <summary>
		/// Returns null, not an empty table, when there are no rows or anything fails. Each row
		/// goes through PopulateObject first, so only columns that match writable properties of
		/// TSource carry values into the table.
		/// </summary>
		internal static DataTable SelectDataObjectsAsDataTable<TSource>(SQLiteCommand selectCommand) where TSource : IDataObject
		{
			lock(databaseLocker)
			{
				SQLiteDataReader rdr = null;

				try
				{
					selectCommand.Connection.Open();
					rdr = selectCommand.ExecuteReader();
					if (!rdr.HasRows)
						return null;

					DataTable dataTable = GetDataTableStructureFromDataObject<TSource>();

					while (rdr.Read())
					{
						Dictionary<string, object> rowValues = new Dictionary<string, object>();
						for (int i = 0; i < rdr.FieldCount; i++)
							rowValues.Add(rdr.GetName(i), rdr.GetValue(i));

						AddDataObjectToDataObjectTable(dataTable, PopulateObject<TSource>(rowValues));
					}

					return dataTable;
				}
				catch
				{
					return null;
				}
				finally
				{
					if(rdr != null && !rdr.IsClosed)
						rdr.Close();
					if(selectCommand.Connection.State == ConnectionState.Open)
						selectCommand.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Copies each row into an array sized by FieldCount, where SQL NULL values appear as
		/// DBNull.Value; no rows and errors both return null.
		/// </summary>
		internal static List<object[]> GetResultArraylist(string sql)
		{
			lock(databaseLocker)
			{
				SQLiteCommand queryCommand = GetCommand(sql);
				SQLiteDataReader rdr = null;
				try
				{
					queryCommand.Connection.Open();
					rdr = queryCommand.ExecuteReader();
					if (!rdr.HasRows)
						return null;

					List<object[]> resultSet = new List<object[]>();

					while (rdr.Read())
					{
						object[] resultRow = new object[rdr.FieldCount];
						rdr.GetValues(resultRow);
						resultSet.Add(resultRow);
					}

					return resultSet;
				}
				catch
				{
					return null;
				}
				finally
				{
					if(rdr != null && !rdr.IsClosed)
						rdr.Close();
					if(queryCommand.Connection.State == ConnectionState.Open)
						queryCommand.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Executes an SQL query on the database and returns the first row of the result
		/// </summary>
		/// <param name="sql">query to execute</param>
		/// <returns>values of the first row if succeeded otherwise null</returns>
		internal static object[] GetResultArray(string sql)
		{
			// The values are copied as the reader returns them, so SQL NULL columns come back as
			// DBNull.Value, which DatabaseUpdater tests for.
			lock(databaseLocker)
			{
				SQLiteCommand queryCommand = GetCommand(sql);
				SQLiteDataReader rdr = null;
				try
				{
					queryCommand.Connection.Open();
					rdr = queryCommand.ExecuteReader();
					if (!rdr.HasRows)
						return null;

					rdr.Read();
					object[] resultRow = new object[rdr.FieldCount];
					rdr.GetValues(resultRow);

					return resultRow;
				}
				catch
				{
					return null;
				}
				finally
				{
					if(rdr != null && !rdr.IsClosed)
						rdr.Close();
					if(queryCommand.Connection.State == ConnectionState.Open)
						queryCommand.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Executes an SQL query on the database and returns the first resulting value
		/// </summary>
		/// <param name="sql">query to execute</param>
		/// <returns>first value of the desired rows if succeeded otherwise null</returns>
		internal static object GetResult(string sql)
		{
			// ExecuteScalar gives the first column of the first row and null when there are no
			// rows, so an empty result and an error look the same to the caller.
			lock(databaseLocker)
			{
				SQLiteCommand queryCommand = GetCommand(sql);
				try
				{
					queryCommand.Connection.Open();
					return queryCommand.ExecuteScalar();
				}
				catch
				{
					return null;
				}
				finally
				{
					if(queryCommand.Connection.State == ConnectionState.Open)
						queryCommand.Connection.Close();
				}
			}
		}
	}
}
