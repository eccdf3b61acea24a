using System.Data;
using System.Data.SQLite;

namespace VELTALOR.Util.SolvaRel
{
	/// <summary>
	/// Static data adapter class for loading and saving
	/// ItemPicture objects from a local sqlite database.
	/// </summary>
	internal static class ItemPictureDataAdapter
	{
		/// <summary>
		/// SQL SELECT for an ItemPicture
		/// </summary>
		private const string SelectCommandSql = "SELECT ModelId, Picture, Downloaded FROM ItemPicture";

		/// <summary>
		/// SQL REPLACE of an ItemPicture
		/// </summary>
		private const string InsertCommandSql = "REPLACE INTO ItemPicture (ModelId, Picture, Downloaded) " +
			"VALUES (:ModelId, :Picture, :Downloaded)";

		internal static bool SaveItemPicture(ItemPicture itemPicture)
		{
			SQLiteCommand command = BaseDataAdapter.GetCommand(InsertCommandSql);
			command.Parameters.Add("ModelId", DbType.Int32).Value = itemPicture.ModelId;
			command.Parameters.Add("Picture", DbType.Binary).Value = itemPicture.Picture;
			command.Parameters.Add("Downloaded", DbType.DateTime).Value = itemPicture.Downloaded;

			return BaseDataAdapter.SaveDataObject<ItemPicture>(command);
		}

		internal static ItemPicture GetItemPictureByModelId(int modelId)
		{
			string sql = SelectCommandSql + " WHERE ModelId = :ModelId";
			SQLiteCommand command = BaseDataAdapter.GetCommand(sql);
			command.Parameters.Add("ModelId", DbType.Int32).Value = modelId;

			return BaseDataAdapter.SelectDataObject<ItemPicture>(command);
		}
	}
}
