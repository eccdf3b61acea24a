// Stand-in for the game server's GameServer.dll: only what BelbeVex uses.
namespace VELTALOR.GS.RealmAbilities
{
	public abstract class RealmAbility
	{
		public string Name { get; set; }
		public int Level { get; set; }
	}

	public abstract class TimedRealmAbility : RealmAbility
	{
	}

	public abstract class PassiveRealmAbility : RealmAbility
	{
	}

	public class BattleCryAbility : TimedRealmAbility
	{
	}

	public class SecondWindAbility : TimedRealmAbility
	{
	}

	public class QuickCastAbility : TimedRealmAbility
	{
	}

	public class IronSkinAbility : PassiveRealmAbility
	{
	}

	public class SwiftStrikeAbility : PassiveRealmAbility
	{
	}
}
