/*
 * Opens the spec key selector against the connected database. It checks that the tree lists each
 * class with its spec keys, and that only a key node can be selected, returning that key with
 * DialogResult OK. Without a database, the selector shows a message and the dialog ends with
 * Cancel.
 */
using System.Linq;
using System.Windows.Forms;
using BelbeVex;
using BelbeVex.Peers;
using VELTALOR.Database;
using VELTALOR.GS;
using Xunit;

public class StyleSpecKeySelectorTests
{
	public StyleSpecKeySelectorTests()
	{
		TestEnvironment.UseFormsThread();
		TestEnvironment.ConnectDatabase();
	}

	[Fact]
	public void ListsEachClassWithItsSpecKeysAndTheSelectedKeyIsKept()
	{
		// Classes by enum name in sorted order, each with its distinct spec keys sorted, such as
		// "Mage: …,Wand". Child nodes are sorted before comparing, so only the class order is
		// checked.
		var expected = DatabasePeer.Database.SelectAllObjects<DBStyle>().GroupBy(s => ((eCharacterClass)s.ClassId).ToString())
			.OrderBy(g => g.Key).Select(g => g.Key + ": " + string.Join(",", g.Select(s => s.SpecKeyName).Distinct().OrderBy(k => k)));
		using (StyleSpecKeySelector selector = new StyleSpecKeySelector())
		{
			selector.Show();
			TreeView tree = TestEnvironment.Find<TreeView>(selector, "specKeysTreeView");
			TestEnvironment.WaitFor(() => tree.Nodes.Count > 0);

			Assert.Equal(expected, tree.Nodes.Cast<TreeNode>()
				.Select(n => n.Text + ": " + string.Join(",", n.Nodes.Cast<TreeNode>().Select(k => k.Text).OrderBy(k => k))));

			Button selectButton = TestEnvironment.Find<Button>(selector, "selectButton");
			tree.SelectedNode = tree.Nodes["Mage"];
			Assert.False(selectButton.Enabled);
			tree.SelectedNode = tree.Nodes["Mage"].Nodes["Wand"];
			Assert.True(selectButton.Enabled);
			selectButton.PerformClick();

			Assert.Equal("Wand", selector.CurrentSpecKey);
			Assert.Equal(DialogResult.OK, selector.DialogResult);
		}
	}

	[Fact]
	public void WithoutADatabaseItSaysSoAndDoesNotOpen()
	{
		string message = null;
		TestEnvironment.WhenMessageShown(text => message = text);
		// The connection fails, so the selector has no database; the next test's constructor
		// connects again.
		Assert.False(DatabasePeer.Connect("Server=127.0.0.1;Port=1;User ID=nobody;Connection Timeout=2"));
		using (StyleSpecKeySelector selector = new StyleSpecKeySelector())
			Assert.Equal(DialogResult.Cancel, selector.ShowDialog());
		Assert.Contains("No connection to Database!", message);
	}
}
