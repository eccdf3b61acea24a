using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using BelbeVex.DataObjects;
using VELTALOR.Database;
using VELTALOR.Database.Attributes;
using DataObject = VELTALOR.Database.DataObject;

namespace BelbeVex.Peers
{
	/// <summary>
	/// The program's connection to the game database
	/// </summary>
	internal static class DatabasePeer
	{
		private static bool m_initialized = false;
		private static DataConnection m_dataConnection;
		private static ObjectDatabase m_database;

		public static bool Initialized
		{
			get { return m_initialized; }
		}

		public static DataConnection DataConnection
		{
			get { return m_dataConnection; }
		}

		public static ObjectDatabase Database
		{
			get { return m_database; }
		}

		/// <summary>
		/// Connects to the game database; when that fails, Initialized stays false
		/// </summary>
		public static bool Connect(string connectionString)
		{
			m_initialized = false;
			try
			{
				DataConnection connection = new DataConnection(connectionString);
				connection.ExecuteSelect("SELECT 1", null);
				m_dataConnection = connection;
				m_database = new ObjectDatabase(connection);
				m_initialized = true;
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine("No connection to the database: " + ex.Message);
			}
			return m_initialized;
		}

		private static IEnumerable<PropertyInfo> GetPersistedProperties(Type type)
		{
			return type.GetProperties().Where(p => p.IsDefined(typeof(DataElement), true) || p.IsDefined(typeof(PrimaryKey), true));
		}

		/// <summary>
		/// A table with a column per persisted member of TSource
		/// </summary>
		public static DataTable DataObjectToDataTable<TSource>() where TSource : DataObject
		{
			DataTable table = new DataTable(typeof(TSource).Name);
			foreach (PropertyInfo property in GetPersistedProperties(typeof(TSource)))
				table.Columns.Add(property.Name, property.PropertyType);
			return table;
		}

		/// <summary>
		/// Adds a row with the object's values to the table and returns the row's index
		/// </summary>
		public static int InsertDataObjectToDataTable(ref DataTable table, DataObject dataObject)
		{
			DataRow row = table.NewRow();
			foreach (PropertyInfo property in GetPersistedProperties(dataObject.GetType()))
			{
				if (table.Columns.Contains(property.Name))
					row[property.Name] = property.GetValue(dataObject, null) ?? DBNull.Value;
			}
			table.Rows.Add(row);
			return table.Rows.Count - 1;
		}

		/// <summary>
		/// Column names of the object's table, read from the database
		/// </summary>
		public static List<string> GetTableColumnsFromDataObject(IBaseDataObject dataObject)
		{
			List<string> columns = new List<string>();
			if (!Initialized)
				return columns;

			string sql = "SELECT COLUMN_NAME FROM information_schema.COLUMNS " +
				"WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @table ORDER BY ORDINAL_POSITION";
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("@table", ((DataObject)dataObject).TableName);
			foreach (Dictionary<string, object> row in DataConnection.ExecuteSelect(sql, parameters))
				columns.Add((string)row["COLUMN_NAME"]);
			return columns;
		}

		/// <summary>
		/// Fills, from the object's row, the custom fields that stand for table columns with no
		/// member (their callback is null)
		/// </summary>
		public static void SetValuesOfCustomFields(DataObject dataObject)
		{
			IBaseDataObject fields = dataObject as IBaseDataObject;
			PropertyInfo key = dataObject.GetType().GetProperties().FirstOrDefault(p => p.IsDefined(typeof(PrimaryKey), true));
			if (!Initialized || fields == null || key == null)
				return;

			string sql = "SELECT * FROM `" + dataObject.TableName + "` WHERE `" + key.Name + "` = @key";
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("@key", key.GetValue(dataObject, null));
			List<Dictionary<string, object>> rows = DataConnection.ExecuteSelect(sql, parameters);
			if (rows.Count == 0)
				return;

			foreach (CustomField field in fields.CustomFields.Where(f => f.Callback == null))
			{
				object value;
				if (rows[0].TryGetValue(field.Name, out value))
					field.Value = Convert.ToString(value);
			}
		}
	}
}
