namespace VELTALOR.Util.SolvaRel
{
	/// <summary>
	/// SQL resources of the local model cache
	/// </summary>
	internal static class SolvaRelResources
	{
		/// <summary>
		/// Drops and creates the tables of the local database and adds the first mirror.
		/// LastUpdate is kept as text ('yyyy-MM-dd HH:mm:ss'), as DatabaseUpdater reads it.
		/// </summary>
		internal const string Tables = @"
DROP TABLE IF EXISTS Item;
CREATE TABLE Item (ModelId INTEGER PRIMARY KEY, Name TEXT, Category TEXT, IsWeapon INTEGER NOT NULL DEFAULT 0,
	IsArmor INTEGER NOT NULL DEFAULT 0, IsHousingItem INTEGER NOT NULL DEFAULT 0, IsSiegeWeapon INTEGER NOT NULL DEFAULT 0,
	IsWorldObject INTEGER NOT NULL DEFAULT 0, IsInventory INTEGER NOT NULL DEFAULT 0, IsOther INTEGER NOT NULL DEFAULT 0,
	WeaponHandName TEXT, LastUpdate TEXT);
DROP TABLE IF EXISTS Mob;
CREATE TABLE Mob (ModelId INTEGER PRIMARY KEY, Name TEXT, IsBiped INTEGER NOT NULL DEFAULT 0, IsFemale INTEGER NOT NULL DEFAULT 0,
	IsVampiir INTEGER NOT NULL DEFAULT 0, IsDemon INTEGER NOT NULL DEFAULT 0, IsAnimal INTEGER NOT NULL DEFAULT 0,
	IsOther INTEGER NOT NULL DEFAULT 0, MountId INTEGER NOT NULL DEFAULT 0, LastUpdate TEXT);
DROP TABLE IF EXISTS Mirror;
CREATE TABLE Mirror (MirrorId INTEGER PRIMARY KEY, Name TEXT, PictureUrl TEXT, UpdateUrl TEXT, LastUpdate TEXT);
DROP TABLE IF EXISTS ItemPicture;
CREATE TABLE ItemPicture (ModelId INTEGER PRIMARY KEY, Picture BLOB, Downloaded DATETIME);
DROP TABLE IF EXISTS MobPicture;
CREATE TABLE MobPicture (ModelId INTEGER PRIMARY KEY, Picture BLOB, Downloaded DATETIME);
INSERT INTO Mirror (MirrorId, Name, PictureUrl, UpdateUrl) VALUES (1, 'Default', 'http://mirror.solvarel.example/', 'http://mirror.solvarel.example/');
";
	}
}
