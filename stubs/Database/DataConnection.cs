// Stand-in for the game server's database layer: only what BelbeVex uses.
using System;
using System.Collections.Generic;
using MySqlConnector;

namespace VELTALOR.Database
{
	/// <summary>
	/// Connection to the MariaDB game database
	/// </summary>
	public class DataConnection
	{
		private readonly string m_connectionString;

		public DataConnection(string connectionString)
		{
			m_connectionString = connectionString;
		}

		public bool IsSQLConnection
		{
			get { return true; }
		}

		/// <summary>
		/// Escapes a value for use inside a quoted SQL string
		/// </summary>
		public string Escape(string rawInput)
		{
			return MySqlHelper.EscapeString(rawInput);
		}

		/// <summary>
		/// Runs a query with named parameters (@name) and returns each row as column name to value
		/// </summary>
		public List<Dictionary<string, object>> ExecuteSelect(string sql, IDictionary<string, object> parameters)
		{
			List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
			using (MySqlConnection connection = new MySqlConnection(m_connectionString))
			using (MySqlCommand command = new MySqlCommand(sql, connection))
			{
				if (parameters != null)
				{
					foreach (KeyValuePair<string, object> parameter in parameters)
						command.Parameters.AddWithValue(parameter.Key, parameter.Value);
				}

				connection.Open();
				using (MySqlDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						Dictionary<string, object> row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
						for (int i = 0; i < reader.FieldCount; i++)
							row[reader.GetName(i)] = reader.GetValue(i);
						rows.Add(row);
					}
				}
			}
			return rows;
		}
	}
}
