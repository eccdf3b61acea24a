/*
 * Downloads an SQL script from an update mirror and runs it on the local database.
 * GetUpdateFileName asks for the full data when its probe of the Item and Mob tables finds
 * nothing. Otherwise it sends the newest LastUpdate found in Item, Mob or Mirror. When a download
 * fails, the mirror is removed and the next mirror MirrorManager offers is tried, until none is
 * left.
 */
using System;
using System.Net;
using System.Data.SQLite;

namespace VELTALOR.Util.SolvaRel
{
	internal static class DatabaseUpdater
	{
		private const string UpdateFile = "Update/getUpdates.php";
		/// <summary>
		/// Set only after a non-empty script has been run, so an empty download lets a later Check
		/// try again.
		/// </summary>
		private static bool checkDone;

		internal static void Check()
		{
			if(checkDone)
				return;

			string response = DownloadDatabaseUpdates();
			if(response == string.Empty)
				return;

			try
			{
				BaseDataAdapter.ExecuteNonQuery(response);
			}
			catch{}
			checkDone = true;
		}

		private static string GetUpdateFileName()
		{
			// The cross join has no rows when either table is empty, and GetResultArray also
			// returns null on error; both cases request the initial load.
			string sql = "SELECT Item.ModelId, Mob.ModelId FROM Item, Mob LIMIT 1";
			if(BaseDataAdapter.GetResultArray(sql) == null)
				return UpdateFile + "?init=1";

			sql = "";
			sql += "SELECT";
			sql += "	(SELECT MAX(Item.LastUpdate)	FROM Item	WHERE LastUpdate IS NOT NULL) AS ItemUpdate,";
			sql += "	(SELECT MAX(Mob.LastUpdate)		FROM Mob	WHERE LastUpdate IS NOT NULL) AS MobUpdate,";
			sql += "	(SELECT MAX(Mirror.LastUpdate)	FROM Mirror WHERE LastUpdate IS NOT NULL) AS MirrorUpdate";

			DateTime usedLastUpdate = DateTime.MinValue;
			object[] result = BaseDataAdapter.GetResultArray(sql);
			// A NULL maximum, meaning no dated rows in that table, counts as DateTime.MinValue, so
			// three NULLs send 1-1-1+0:0:0.
			DateTime ItemLastUpdate   = (result[0] != DBNull.Value) ? DateTime.Parse((string)result[0]) : DateTime.MinValue;
			DateTime MobLastUpdate    = (result[1] != DBNull.Value) ? DateTime.Parse((string)result[1]) : DateTime.MinValue;
			DateTime MirrorLastUpdate = (result[2] != DBNull.Value) ? DateTime.Parse((string)result[2]) : DateTime.MinValue;
			if(ItemLastUpdate > usedLastUpdate)
				usedLastUpdate = ItemLastUpdate;
			if(MobLastUpdate > usedLastUpdate)
				usedLastUpdate = MobLastUpdate;
			if(MirrorLastUpdate > usedLastUpdate)
				usedLastUpdate = MirrorLastUpdate;

			// Fields are not zero-padded and '+' stands for the space in the query string; month
			// 3, day 9 at 05:07:03 gives year-3-9+5:7:3.
			return UpdateFile + "?date=" + string.Format("{0}-{1}-{2}+{3}:{4}:{5}",
				usedLastUpdate.Year, usedLastUpdate.Month, usedLastUpdate.Day,
				usedLastUpdate.Hour, usedLastUpdate.Minute, usedLastUpdate.Second);
		}

		private static string DownloadDatabaseUpdates()
		{
			Mirror mirror = MirrorManager.GetUpdateMirror();
			if(mirror == null)
				return string.Empty;

			string url;
			// Adds a slash only when UpdateUrl lacks one, so the two parts never join with a
			// double slash.
			if(mirror.UpdateUrl.EndsWith("/"))
				url = mirror.UpdateUrl + GetUpdateFileName();
			else
				url = mirror.UpdateUrl + "/" + GetUpdateFileName();

			WebClient request = new WebClient();
			if(SolvaRel.Proxy != null)
				request.Proxy = SolvaRel.Proxy;

			try
			{
				// Trimming makes a whitespace-only response equal string.Empty, which Check treats
				// as nothing to apply.
				string response = request.DownloadString(url);
				return response.Trim();
			}
			catch
			{
				// remove mirror from local mirror list, because the update has failed
				MirrorManager.RemoveUpdateMirror(mirror);

				// and retry to look for updates on another mirror
				return DownloadDatabaseUpdates();
			}
			finally
			{
				request.Dispose();
			}
		}
	}
}
