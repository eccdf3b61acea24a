/*
 * Loads, saves and deletes MobPicture rows keyed by ModelId, using BaseDataAdapter for all
 * execution. The commands are built lazily once and cached, bound to the connection that exists at
 * first use. The parameter helpers clear and refill them before each call. Saving binds the
 * caller's ModelId, the picture bytes and the Downloaded time to a REPLACE statement. Lookups by
 * ModelId use a fresh command each time.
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
	/// MobPicture objects from a local sqlite database.
	/// </summary>
	internal static class MobPictureDataAdapter
	{
		#region SQL statements

		/// <summary>
		/// SQL SELECT for a MobPicture
		/// </summary>
		private const string SelectCommandSql = "SELECT ModelId, Picture, Downloaded FROM MobPicture";

		/// <summary>
		/// SQL INSERT of a MobPicture
		/// </summary>
		private const string InsertCommandSql = "REPLACE INTO MobPicture (ModelId, Picture, Downloaded) " +
			"VALUES (:ModelId, :Picture, :Downloaded)";

		/// <summary>
		/// SQL REPLACE of a MobPicture
		/// </summary>
		private const string UpdateCommandSql = "REPLACE INTO MobPicture (ModelId, Picture, Downloaded) " +
			"VALUES (:ModelId, :Picture, :Downloaded)";
		/// <summary>
		/// SQL DELETE of a MobPicture
		/// </summary>
		private const string DeleteCommandSql = "DELETE FROM MobPicture WHERE ModelId = :ModelId";
		#endregion

		/// <summary>
		/// Null until the first DataAdapter access, then reused with its four commands for the rest
		/// of the process.
		/// </summary>
		private static SQLiteDataAdapter dataAdapter = null;
		/// <summary>
		/// Default sqlite data adapter for MobPicture table
		/// </summary>
		private static SQLiteDataAdapter DataAdapter
		{
			get
			{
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

		private static SQLiteCommand GetInsertCommand(MobPicture mobPicture)
		{
			// The cached insert command serves every save, so earlier parameters are cleared
			// before the current object's values are bound.
			DataAdapter.InsertCommand.Parameters.Clear();
			DataAdapter.InsertCommand.Parameters.Add("ModelId", DbType.Int32).Value = mobPicture.ModelId;
			// The picture is bound as binary, so the column receives the byte data itself.
			DataAdapter.InsertCommand.Parameters.Add("Picture", DbType.Binary).Value = mobPicture.Picture;
			DataAdapter.InsertCommand.Parameters.Add("Downloaded", DbType.DateTime).Value = mobPicture.Downloaded;

			return DataAdapter.InsertCommand;
		}

		private static SQLiteCommand GetUpdateCommand(MobPicture mobPicture)
		{
			// Updating runs the same cached insert command, whose SQL matches UpdateCommandSql,
			// with the same parameters.
			return GetInsertCommand(mobPicture);
		}

		private static SQLiteCommand GetDeleteCommand(MobPicture mobPicture)
		{
			// The delete command is cached too, so its previous ModelId parameter is removed
			// first.
			DataAdapter.DeleteCommand.Parameters.Clear();
			DataAdapter.DeleteCommand.Parameters.Add("ModelId", DbType.Int32).Value = mobPicture.ModelId;

			return DataAdapter.DeleteCommand;
		}

		internal static List<MobPicture> GetMobPictures()
		{
			// Loads every row, including the Picture bytes of each; an empty table and a failure
			// both give an empty list.
			return BaseDataAdapter.SelectDataObjects<MobPicture>(GetSelectCommand());
		}

		internal static bool SaveMobPicture(MobPicture mobPicture)
		{
			// True only when the REPLACE reports an affected row; any exception gives false.
			return BaseDataAdapter.SaveDataObject<MobPicture>(GetInsertCommand(mobPicture));
		}

		internal static bool DeleteMobPicture(MobPicture mobPicture)
		{
			// True even when no row had this ModelId; only an exception returns false.
			return BaseDataAdapter.DeleteDataObject<MobPicture>(GetDeleteCommand(mobPicture));
		}

		internal static MobPicture GetMobPictureByModelId(int modelId)
		{
			// A fresh command per lookup keeps the ModelId parameter off the cached select
			// command.
			string sql = SelectCommandSql + " WHERE ModelId = :ModelId";
			SQLiteCommand command = BaseDataAdapter.GetCommand(sql);
			command.Parameters.Add("ModelId", DbType.Int32).Value = modelId;

			// Gives default(MobPicture) when nothing matches or the read fails.
			return BaseDataAdapter.SelectDataObject<MobPicture>(command);
		}
	}
}
