// Stand-in for the game server's GameServer.dll: only what BelbeVex uses.
// A type in a nested namespace; the ability list must not show it.
namespace VELTALOR.GS.RealmAbilities.Effects
{
	public class BattleCryEffect
	{
	}
}
