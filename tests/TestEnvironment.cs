using System;
using System.IO;
using System.Net;
using System.Reflection;
using VELTALOR.Util.SolvaRel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What every test shares: a data folder of the test run's own, and the mirror stand-in
/// (stubs/mirror, started by the README command) reached through SolvaRel.Proxy.
/// </summary>
static class TestEnvironment
{
	public const string MirrorProxy = "http://127.0.0.1:8089/";

	static TestEnvironment()
	{
		string data = Path.Combine(Path.GetTempPath(), "belbevex-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(data);
		Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
		SolvaRel.Proxy = new WebProxy(MirrorProxy);
	}

	/// <summary>
	/// Empties the local model cache and forgets what this process knows of its mirrors and
	/// updates, as a new start of the program would.
	/// </summary>
	public static void FreshModelCache()
	{
		SolvaRel.Proxy = new WebProxy(MirrorProxy);
		BaseDataAdapter.Main();
		BaseDataAdapter.ResetDatabase();
		SetStatic(typeof(MirrorManager), "updateMirrors", null);
		SetStatic(typeof(DatabaseUpdater), "checkDone", false);
	}

	public static void SetStatic(Type type, string field, object value)
	{
		type.GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);
	}
}
