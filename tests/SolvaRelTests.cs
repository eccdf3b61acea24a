/*
 * Checks SolvaRel against the mirror's model list. A new instance fills the local cache, and a
 * later update fetches only newer rows. A failing update mirror is dropped for the next one.
 * Pictures are downloaded once and then read from the cache, and a reset empties the model tables.
 * Each test starts from an emptied cache, and results are compared as "ModelId Name" strings in
 * the order of models.json beside the test binaries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;
using VELTALOR.Util.SolvaRel;
using Xunit;

public class SolvaRelTests
{
	static readonly Dictionary<string, List<Dictionary<string, object>>> MirrorData =
		new JavaScriptSerializer().Deserialize<Dictionary<string, List<Dictionary<string, object>>>>(
			File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "models.json")));

	/// <summary>
	/// Rows of one table as "ModelId Name" strings, such as "1 Iron Sword", in file order; keep,
	/// when given, filters the rows first.
	/// </summary>
	static List<string> Expected(string table, Func<Dictionary<string, object>, bool> keep = null)
	{
		return MirrorData[table].Where(r => keep == null || keep(r)).Select(r => r["ModelId"] + " " + r["Name"]).ToList();
	}

	static List<string> Listed(IEnumerable<BaseDataObject> models)
	{
		return models.Select(m => m.ModelId + " " + m.Name).ToList();
	}

	public SolvaRelTests()
	{
		TestEnvironment.FreshModelCache();
	}

	[Fact]
	public void NewSolvaRelListsTheModelsOfTheMirror()
	{
		SolvaRel solvaRel = new SolvaRel();

		Assert.Equal(Expected("Item"), Listed(solvaRel.GetItems()));
		Assert.Equal(Expected("Mob"), Listed(solvaRel.GetMobs()));
		// Relies on the cache keeping the file's order, checked just above, so the first weapon in
		// both is the same model.
		Item weapon = solvaRel.GetItems().First(i => i.IsWeapon);
		Assert.Equal(MirrorData["Item"].First(r => (int)r["IsWeapon"] == 1)["WeaponHandName"], weapon.WeaponHandName);
		Assert.Null(solvaRel.GetItems().Single(i => i.Name == "Plain Crate").Category);
		Assert.Equal(105, solvaRel.GetMobs().Single(m => m.Name == "Mounted Rider").MountId);
	}

	[Fact]
	public void NextUpdateAsksOnlyForRowsNewerThanTheNewestLastUpdate()
	{
		// Fills the cache with every row before part of it is deleted.
		new SolvaRel();
		// Rows newer than June are removed, and one older item: the newest local LastUpdate is
		// then in April, so the mirror sends the newer rows back and not the older item.
		BaseDataAdapter.ExecuteNonQuery("DELETE FROM Item WHERE LastUpdate > '2024-06' OR ModelId = 1; " +
			"DELETE FROM Mob WHERE LastUpdate > '2024-06'; UPDATE Mirror SET LastUpdate = NULL");
		// Lets the next SolvaRel run the update check again within this process.
		TestEnvironment.SetStatic(typeof(DatabaseUpdater), "checkDone", false);

		SolvaRel solvaRel = new SolvaRel();

		// The deleted rows come back, except the one with ModelId 1.
		Assert.Equal(Expected("Item", r => (int)r["ModelId"] != 1), Listed(solvaRel.GetItems()));
		Assert.Equal(Expected("Mob"), Listed(solvaRel.GetMobs()));
	}

	[Fact]
	public void UpdateMirrorThatFailsIsDroppedAndTheNextOneUsed()
	{
		BaseDataAdapter.ExecuteNonQuery("DELETE FROM Mirror; INSERT INTO Mirror (MirrorId, Name, UpdateUrl) VALUES " +
			"(1, 'Broken', 'http://mirror.solvarel.example/broken'), (2, 'Second', 'http://mirror.solvarel.example/')");

		// Construction still fills the cache, taking the rows from the second mirror.
		SolvaRel solvaRel = new SolvaRel();

		Assert.Equal(Expected("Item"), Listed(solvaRel.GetItems()));
		Assert.Equal("Second", MirrorManager.GetUpdateMirror().Name);
	}

	[Fact]
	public void PictureIsDownloadedOnceThenTakenFromTheCache()
	{
		SolvaRel solvaRel = new SolvaRel();
		int started = 0, completed = 0;
		List<int> status = new List<int>();
		solvaRel.ModelDownloadStart += (s, e) => started++;
		solvaRel.ModelDownloadStatus += (s, e) => status.Add(e.LoadedPercent);
		solvaRel.ModelDownloadComplete += (s, e) => { completed++; Assert.NotNull(e.DataObject.ModelImage); };

		Item item = solvaRel.GetItems().First();
		Mob mob = solvaRel.GetMobs().First();
		solvaRel.GetItemPicture(item);
		solvaRel.GetMobPicture(mob);

		Assert.Equal(2, started);
		Assert.Equal(2, completed);
		Assert.Equal(100, status.Last());
		Assert.True(status.All(p => p >= 0 && p <= 100));
		Assert.Equal(64, item.ModelImage.Width);
		Assert.Equal(64, mob.ModelImage.Height);

		// from the cache: no download, even when no mirror could be reached
		SolvaRel.Proxy = new System.Net.WebProxy("http://127.0.0.1:1/");
		// New objects from the cache, so the images cannot come from the instances loaded above.
		Item sameItem = solvaRel.GetItems().First();
		Mob sameMob = solvaRel.GetMobs().First();
		solvaRel.GetItemPicture(sameItem);
		solvaRel.GetMobPicture(sameMob);

		// Start is raised only for downloads, while Complete is raised for cache reads too: 2 + 2
		// = 4.
		Assert.Equal(2, started);
		Assert.Equal(4, completed);
		Assert.Equal(64, sameItem.ModelImage.Width);
		Assert.Equal(64, sameMob.ModelImage.Width);
	}

	[Fact]
	public void PictureWithoutAMirrorThatGivesItThrowsMirrorsNotAvailable()
	{
		SolvaRel solvaRel = new SolvaRel();
		// An unsaved mob with ModelId 9999, whose picture no mirror gives.
		Mob unknown = new Mob();
		unknown.ModelId = 9999;
		Assert.Throws<MirrorsNotAvailableException>(() => solvaRel.GetMobPicture(unknown));

		// With no picture address on any mirror, even a listed mob has no source.
		BaseDataAdapter.ExecuteNonQuery("UPDATE Mirror SET PictureUrl = NULL");
		Assert.Throws<MirrorsNotAvailableException>(() => solvaRel.GetMobPicture(solvaRel.GetMobs().First()));
	}

	[Fact]
	public void ResetDatabaseLeavesEmptyModelTablesAndTheFirstMirror()
	{
		SolvaRel solvaRel = new SolvaRel();
		// Downloads one picture so that ItemPicture has a row for the reset to remove.
		solvaRel.GetItemPicture(solvaRel.GetItems().First());

		BaseDataAdapter.ResetDatabase();

		Assert.Empty(solvaRel.GetItems());
		Assert.Empty(solvaRel.GetMobs());
		// GetResult hands back the count as a long, hence 0L.
		Assert.Equal(0L, BaseDataAdapter.GetResult("SELECT COUNT(*) FROM ItemPicture"));
		Mirror mirror = MirrorDataAdapter.GetMirrors().Single();
		Assert.Equal("Default", mirror.Name);
		Assert.Equal("http://mirror.solvarel.example/", mirror.UpdateUrl);
	}
}
