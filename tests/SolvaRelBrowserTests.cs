/*
 * Opens the model browser against an emptied cache and checks, after its background loading, the
 * category tree, the item and mob grids, their search boxes and the picture shown for a selected
 * mob. A second test points the data folder at a file so that loading fails, then checks the
 * message and the empty tree. Worker callbacks reach the test thread through UseFormsThread, and
 * WaitFor pumps them with DoEvents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelbeVex;
using VELTALOR.Util.SolvaRel;
using Xunit;

public class SolvaRelBrowserTests
{
	public SolvaRelBrowserTests()
	{
		TestEnvironment.FreshModelCache();
		TestEnvironment.UseFormsThread();
	}

	/// <summary>
	/// Texts of the direct children only, in tree order.
	/// </summary>
	static List<string> Texts(TreeNode node)
	{
		return node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToList();
	}

	static List<string> Names(DataGridView grid)
	{
		return grid.Rows.Cast<DataGridViewRow>().Select(r => ((BaseDataObject)r.DataBoundItem).Name).ToList();
	}

	/// <summary>
	/// Control names are built from the prefix, so "item" gives itemModelSearchTextbox and
	/// itemModelSearchButton.
	/// </summary>
	static void Search(Form browser, string kind, string text)
	{
		TestEnvironment.Find<TextBox>(browser, kind + "ModelSearchTextbox").Text = text;
		TestEnvironment.Find<Button>(browser, kind + "ModelSearchButton").PerformClick();
	}

	[Fact]
	public void FillsTreeAndGridsSearchesAndShowsThePictureOfTheSelectedModel()
	{
		// Any control access from a worker thread now throws, so a browser update made off the
		// forms thread fails the test.
		Control.CheckForIllegalCrossThreadCalls = true;
		using (SolvaRelBrowser browser = new SolvaRelBrowser())
		{
			browser.Show();
			TreeView tree = TestEnvironment.Find<TreeView>(browser, "allModelsTreeView");
			// Loading runs in the background; the two roots are items and mobs.
			TestEnvironment.WaitFor(() => tree.Nodes.Count == 2);

			TreeNode items = tree.Nodes[0], mobs = tree.Nodes[1];
			Assert.Equal(new[] { "Weapons", "Armor", "Housing items", "Siege Weapons", "World object",
				"Inventory (icon only)", "other", "undefined" }, Texts(items));
			TreeNode weapons = items.Nodes[0];
			Assert.Equal(new[] { "Axe", "Sword" }, Texts(weapons));
			Assert.Equal(new[] { "One handed", "Two handed", "Left hand" }, Texts(weapons.Nodes[1]));
			Assert.Equal(new[] { "Iron Sword (ID: 1)" }, Texts(weapons.Nodes[1].Nodes[0]));
			Assert.Equal(new[] { "Unknown", "Misc" }, Texts(items.Nodes[6]));
			Assert.Equal(new[] { "Unsorted Thing (ID: 14)" }, Texts(items.Nodes[7]));
			Assert.Equal(new[] { "Human", "Vampiir", "Demons", "Animals", "other" }, Texts(mobs));
			Assert.Equal(new[] { "Human Female (ID: 101)" }, Texts(mobs.Nodes[0].Nodes[1]));
			Assert.Equal(new[] { "Vampiir Male (ID: 102)" }, Texts(mobs.Nodes[1].Nodes[0]));
			// Demons holds its models directly, with no subgroup level.
			Assert.Equal(new[] { "Horned Demon (ID: 104)" }, Texts(mobs.Nodes[2]));
			Assert.Equal(new[] { "Grey Wolf (ID: 105)", "Stone Golem (ID: 106)" }, Texts(mobs.Nodes[4]));

			DataGridView itemGrid = TestEnvironment.Find<DataGridView>(browser, "itemModelsDataGrid");
			DataGridView mobGrid = TestEnvironment.Find<DataGridView>(browser, "mobModelsDataGrid");
			// The grids list every model, whatever its place in the tree.
			Assert.Equal(14, itemGrid.Rows.Count);
			Assert.Equal(8, mobGrid.Rows.Count);

			TabControl tabs = TestEnvironment.Find<TabControl>(browser, "tabControl1");
			tabs.SelectedIndex = 1;
			// Matching ignores case, so "SWORD" finds both swords; a blank or empty search brings
			// back every row.
			Search(browser, "item", "SWORD");
			Assert.Equal(new[] { "Iron Sword", "Great Sword" }, Names(itemGrid));
			Search(browser, "item", "3");
			Assert.Equal(new[] { "Parrying Dagger" }, Names(itemGrid));
			Search(browser, "item", " ");
			Assert.Equal(14, itemGrid.Rows.Count);
			tabs.SelectedIndex = 2;
			Search(browser, "mob", "105");
			Assert.Equal(new[] { "Grey Wolf" }, Names(mobGrid));
			Search(browser, "mob", "");
			Assert.Equal(8, mobGrid.Rows.Count);

			tabs.SelectedIndex = 0;
			PictureBox picture = TestEnvironment.Find<PictureBox>(browser, "modelPicture");
			// Selecting a model node starts the picture load, so the label and the size are
			// checked only after the image arrives and the status reads Ready.
			tree.SelectedNode = mobs.Nodes[2].Nodes[0];
			ToolStripItem status = TestEnvironment.Find<StatusStrip>(browser, "statusStrip1").Items["statusLabel"];
			TestEnvironment.WaitFor(() => picture.Image != null && status.Text == "Ready");
			Assert.Equal("Horned Demon", TestEnvironment.Find<Label>(browser, "currentModelLabel").Text);
			Assert.Equal(64, picture.Image.Width);
		}
		Control.CheckForIllegalCrossThreadCalls = false;
	}

	[Fact]
	public void SaysWhyTheModelsCouldNotBeLoaded()
	{
		string data = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
		// no data folder can be made in a file
		Environment.SetEnvironmentVariable("XDG_DATA_HOME", "/dev/null");
		// Cleared so that the adapter sets itself up again and meets the unusable folder.
		TestEnvironment.SetStatic(typeof(BaseDataAdapter), "m_initialized", false);
		string message = null;
		TestEnvironment.WhenMessageShown(text => message = text);
		try
		{
			using (SolvaRelBrowser browser = new SolvaRelBrowser())
			{
				browser.Show();
				TestEnvironment.WaitFor(() => message != null);
				Assert.Contains("/dev/null", message);
				Assert.Empty(TestEnvironment.Find<TreeView>(browser, "allModelsTreeView").Nodes);
			}
		}
		finally
		{
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
			// Runs the adapter setup again with the restored folder, as FreshModelCache does, for
			// the tests after this one.
			BaseDataAdapter.Main();
		}
	}
}
