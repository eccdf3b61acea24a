/*
 * Maps Mirror objects onto the Mirror table through BaseDataAdapter. The four statement commands
 * are built once, on first use of DataAdapter, and are bound to BaseDataAdapter's connection as it
 * exists then. The parameter helpers clear and refill these cached commands on every call.
 * Filtered reads build a fresh command per call instead. All execution goes through
 * BaseDataAdapter, which opens and closes the connection under its lock.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Collections.Generic;

namespace VELTALOR.Util.SolvaRel
{
	/// <summary>
	/// Static data adapter class for loading and saving
	/// Mirror objects from a local sqlite database.
	/// </summary>
	internal static class MirrorDataAdapter
	{
		#region SQL statements

		/// <summary>
		/// SQL SELECT for a Mirror
		/// </summary>
		private const string SelectCommandSql = "SELECT MirrorId, Name, PictureUrl, UpdateUrl, LastUpdate FROM Mirror";

		/// <summary>
		/// SQL INSERT of a Mirror
		/// </summary>
		private const string InsertCommandSql = "REPLACE INTO Mirror (MirrorId, Name, PictureUrl, UpdateUrl, LastUpdate) " +
			"VALUES (:MirrorId, :Name, :PictureUrl, :UpdateUrl, :LastUpdate)";
		
		/// <summary>
		/// SQL REPLACE of a Mirror
		/// </summary>
		private const string UpdateCommandSql = "REPLACE INTO Mirror (MirrorId, Name, PictureUrl, UpdateUrl, LastUpdate) " +
			"VALUES (:MirrorId, :Name, :PictureUrl, :UpdateUrl, :LastUpdate)";

		/// <summary>
		/// SQL DELETE of a Mirror
		/// </summary>
		private const string DeleteCommandSql = "DELETE FROM Mirror WHERE MirrorId = :MirrorId";
		#endregion

		/// <summary>
		/// Stays null until the first DataAdapter access and is then reused, together with its four
		/// commands, for the rest of the process.
		/// </summary>
		private static SQLiteDataAdapter dataAdapter = null;
		/// <summary>
		/// Default sqlite data adapter for Mirror table
		/// </summary>
		private static SQLiteDataAdapter DataAdapter
		{
			get
			{
				// BaseDataAdapter.Main must have run before this first access, or the cached
				// commands are created without a connection.
				if(dataAdapter == null)
				{
					dataAdapter = new SQLiteDataAdapter();

					dataAdapter.SelectCommand = BaseDataAdapter.GetCommand(SelectCommandSql);
					dataAdapter.InsertCommand = BaseDataAdapter.GetCommand(InsertCommandSql);
					dataAdapter.UpdateCommand = BaseDataAdapter.GetCommand(UpdateCommandSql);
					dataAdapter.DeleteCommand = BaseDataAdapter.GetCommand(DeleteCommandSql);
				}
				return dataAdapter;
			}
		}

		private static SQLiteCommand GetSelectCommand()
		{
			return DataAdapter.SelectCommand;
		}

		private static SQLiteCommand GetInsertCommand(Mirror mirror)
		{
			// The cached command is shared by every call, so its old parameters are removed first;
			// otherwise a second call would add a second MirrorId parameter.
			DataAdapter.InsertCommand.Parameters.Clear();
			// The new mirror is written with a NULL MirrorId rather than the object's value;
			// GetUpdateCommand replaces it with the real id.
			DataAdapter.InsertCommand.Parameters.Add("MirrorId", DbType.Int32).Value = DBNull.Value;
			DataAdapter.InsertCommand.Parameters.Add("Name", DbType.String).Value = mirror.Name;
			DataAdapter.InsertCommand.Parameters.Add("PictureUrl", DbType.String).Value = mirror.PictureUrl;
			DataAdapter.InsertCommand.Parameters.Add("UpdateUrl", DbType.String).Value = mirror.UpdateUrl;
			DataAdapter.InsertCommand.Parameters.Add("LastUpdate", DbType.DateTime).Value = mirror.LastUpdate;

			return DataAdapter.InsertCommand;
		}

		private static SQLiteCommand GetUpdateCommand(Mirror mirror)
		{
			// Updating reuses the cached insert command, whose SQL matches UpdateCommandSql, and
			// differs only in sending the mirror's own MirrorId.
			SQLiteCommand command = GetInsertCommand(mirror);
			command.Parameters["MirrorId"].Value = mirror.MirrorId;
			return command;
		}

		private static SQLiteCommand GetDeleteCommand(Mirror mirror)
		{
			// Cleared for the same reason as the insert parameters, because the delete command is
			// cached as well.
			DataAdapter.DeleteCommand.Parameters.Clear();
			DataAdapter.DeleteCommand.Parameters.Add("MirrorId", DbType.Int32).Value = mirror.MirrorId;

			return DataAdapter.DeleteCommand;
		}

		internal static List<Mirror> GetMirrors()
		{
			// Returns an empty list both when the table is empty and when the query fails.
			return BaseDataAdapter.SelectDataObjects<Mirror>(GetSelectCommand());
		}

		internal static DataTable GetMirrorsAsDataTable()
		{
			// Returns null rather than an empty table when no mirror exists or the read fails.
			return BaseDataAdapter.SelectDataObjectsAsDataTable<Mirror>(GetSelectCommand());
		}

		internal static List<Mirror> GetPictureMirrors()
		{
			// Only SQL NULL is filtered out, so rows whose PictureUrl is an empty string are still
			// returned.
			string sql = SelectCommandSql + " WHERE PictureUrl IS NOT NULL";
			SQLiteCommand pictureMirrorCommand = BaseDataAdapter.GetCommand(sql);

			return BaseDataAdapter.SelectDataObjects<Mirror>(pictureMirrorCommand);
		}

		internal static List<Mirror> GetUpdateMirrors()
		{
			// Rows with an empty-string UpdateUrl are kept, since only SQL NULL is excluded.
			string sql = SelectCommandSql + " WHERE UpdateUrl IS NOT NULL";
			SQLiteCommand updateMirrorCommand = BaseDataAdapter.GetCommand(sql);

			return BaseDataAdapter.SelectDataObjects<Mirror>(updateMirrorCommand);
		}

		internal static Mirror GetMirrorById(int mirrorId)
		{
			// A fresh command is built so the MirrorId parameter does not end up on the cached
			// select command.
			string sql = SelectCommandSql + " WHERE MirrorId = :MirrorId";
			SQLiteCommand command = BaseDataAdapter.GetCommand(sql);
			command.Parameters.Add("MirrorId", DbType.Int32).Value = mirrorId;

			// Gives default(Mirror) when no row matches or the read fails.
			return BaseDataAdapter.SelectDataObject<Mirror>(command);
		}
	}
}
