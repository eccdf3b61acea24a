// Stand-in for the game server's database layer: only what BelbeVex uses.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using VELTALOR.Database.Attributes;

namespace VELTALOR.Database
{
	/// <summary>
	/// Loads data objects from their tables; the where clauses are MariaDB SQL, used as given
	/// </summary>
	public class ObjectDatabase
	{
		private readonly DataConnection m_connection;

		public ObjectDatabase(DataConnection connection)
		{
			m_connection = connection;
		}

		public IList<T> SelectAllObjects<T>() where T : DataObject
		{
			return SelectObjects<T>("1");
		}

		public T SelectObject<T>(string whereExpression) where T : DataObject
		{
			return SelectObjects<T>(whereExpression + " LIMIT 1").FirstOrDefault();
		}

		public IList<T> SelectObjects<T>(string whereExpression) where T : DataObject
		{
			string table = Activator.CreateInstance<T>().TableName;
			PropertyInfo[] persisted = typeof(T).GetProperties()
				.Where(p => p.IsDefined(typeof(DataElement), true) || p.IsDefined(typeof(PrimaryKey), true)).ToArray();

			List<T> objects = new List<T>();
			foreach (Dictionary<string, object> row in m_connection.ExecuteSelect("SELECT * FROM `" + table + "` WHERE " + whereExpression, null))
			{
				T dataObject = Activator.CreateInstance<T>();
				foreach (PropertyInfo property in persisted)
				{
					object value;
					if (row.TryGetValue(property.Name, out value) && value != DBNull.Value)
						property.SetValue(dataObject, Convert.ChangeType(value, property.PropertyType), null);
				}
				objects.Add(dataObject);
			}
			return objects;
		}
	}
}
