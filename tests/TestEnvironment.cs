using System;
using System.IO;
using System.Net;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelbeVex;
using BelbeVex.Peers;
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
	/// <summary>
	/// The ConnectionString setting of BelbeVex.exe.config with the stand-in database's password
	/// </summary>
	public const string ConnectionString = "Server=127.0.0.1;Port=3306;Database=belbevex;User ID=belbevex;Password=belbevex";

	static TestEnvironment()
	{
		string data = Path.Combine(Path.GetTempPath(), "belbevex-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(data);
		Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
		SolvaRel.Proxy = new WebProxy(MirrorProxy);
		// Mono's synchronous downloads wait on the thread pool, and each holds one of the few
		// connections to a server until its worker is done: the model browser's picture workers
		// would otherwise keep the downloads of the tests after it waiting.
		ThreadPool.SetMinThreads(100, 100);
		ServicePointManager.DefaultConnectionLimit = 100;
		// as the start does
		CreatorSuiteConstants.Main();
		IconSelectorPeer.LoadIcons();
	}

	/// <summary>
	/// Lets the forms' background workers report back on the test thread, through DoEvents
	/// </summary>
	public static void UseFormsThread()
	{
		SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
	}

	public static void ConnectDatabase()
	{
		Assert.True(DatabasePeer.Connect(ConnectionString));
	}

	public static void WaitFor(Func<bool> condition)
	{
		DateTime until = DateTime.Now.AddSeconds(30);
		while (!condition())
		{
			if (DateTime.Now > until)
				throw new TimeoutException();
			Application.DoEvents();
			Thread.Sleep(10);
		}
	}

	public static T Find<T>(Control parent, string name) where T : Control
	{
		return (T)parent.Controls.Find(name, true).Single();
	}

	/// <summary>
	/// Runs the action on the first form of that type that opens (a modal dialog, say)
	/// </summary>
	public static void WhenShown(string formType, Action<Form> action)
	{
		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
		timer.Interval = 50;
		timer.Tick += (sender, e) =>
		{
			Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == formType && f.Visible);
			if (form == null)
				return;
			timer.Stop();
			action(form);
		};
		timer.Start();
	}

	/// <summary>
	/// Closes the first message box that opens and hands on its text
	/// </summary>
	public static void WhenMessageShown(Action<string> action)
	{
		WhenShown("MessageBoxForm", box =>
		{
			string text = string.Join(" ", box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
				.Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box)));
			box.Close();
			action(text);
		});
	}

	public static object Call(object target, string method, params object[] arguments)
	{
		return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
			.Invoke(target, arguments);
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
