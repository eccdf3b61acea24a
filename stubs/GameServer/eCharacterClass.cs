// Stand-in for the game server's GameServer.dll: only what BelbeVex uses.
namespace VELTALOR.GS
{
	/// <summary>Character classes; the values are the ClassId numbers stored in DBStyle.</summary>
	public enum eCharacterClass : byte
	{
		Warrior = 1,
		Cleric = 2,
		Mage = 3,
		Rogue = 4,
		Ranger = 5,
	}
}
