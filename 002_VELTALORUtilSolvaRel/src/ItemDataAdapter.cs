using System.Collections.Generic;

namespace VELTALOR.Util.SolvaRel
{
	/// <summary>
	/// Static data adapter class for loading
	/// Item objects from a local sqlite database.
	/// </summary>
	internal static class ItemDataAdapter
	{
		/// <summary>
		/// SQL SELECT for an Item
		/// </summary>
		private const string SelectCommandSql = "SELECT ModelId, Name, Category, IsWeapon, IsArmor, IsHousingItem, IsSiegeWeapon, " +
			"IsWorldObject, IsInventory, IsOther, WeaponHandName FROM Item ORDER BY ModelId";

		internal static List<Item> GetItems()
		{
			return BaseDataAdapter.SelectDataObjects<Item>(BaseDataAdapter.GetCommand(SelectCommandSql));
		}
	}
}
