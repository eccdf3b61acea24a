using System.Collections.Generic;

namespace VELTALOR.Util.SolvaRel
{
	/// <summary>
	/// Static data adapter class for loading
	/// Mob objects from a local sqlite database.
	/// </summary>
	internal static class MobDataAdapter
	{
		/// <summary>
		/// SQL SELECT for a Mob
		/// </summary>
		private const string SelectCommandSql = "SELECT ModelId, Name, IsBiped, IsFemale, IsVampiir, IsDemon, IsAnimal, IsOther, " +
			"MountId FROM Mob ORDER BY ModelId";

		internal static List<Mob> GetMobs()
		{
			return BaseDataAdapter.SelectDataObjects<Mob>(BaseDataAdapter.GetCommand(SelectCommandSql));
		}
	}
}
