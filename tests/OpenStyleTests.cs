/*
 * Checks the style browser against the live game database: listing, searching, sorting, the class
 * tree, paging, work queued while loading, and failure to connect. The forms load their rows after
 * they are shown, so the helpers wait until the grid has rows before asserting. Each test gets a
 * fresh instance; Dispose closes every form it opened and deletes the rows whose Name starts with
 * PagingPrefix, so styles added by the paging test stay out of the other tests' expected counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelbeVex;
using BelbeVex.Peers;
using MySqlConnector;
using VELTALOR.Database;
using Xunit;

public class OpenStyleTests : IDisposable
{
	const string PagingPrefix = "Paging style ";
	readonly List<OpenStyle> m_opened = new List<OpenStyle>();

	public OpenStyleTests()
	{
		TestEnvironment.UseFormsThread();
		TestEnvironment.ConnectDatabase();
	}

	public void Dispose()
	{
		foreach (OpenStyle openStyle in m_opened)
			openStyle.Dispose();
		ExecuteOnDatabase("DELETE FROM DBStyle WHERE Name LIKE CONCAT(@prefix, '%')", 0);
	}

	static void ExecuteOnDatabase(string sql, int number)
	{
		using (MySqlConnection connection = new MySqlConnection(TestEnvironment.ConnectionString))
		using (MySqlCommand command = new MySqlCommand(sql, connection))
		{
			command.Parameters.AddWithValue("@prefix", PagingPrefix);
			command.Parameters.AddWithValue("@number", number);
			connection.Open();
			command.ExecuteNonQuery();
		}
	}

	OpenStyle ShowLoaded()
	{
		OpenStyle openStyle = new OpenStyle();
		m_opened.Add(openStyle);
		openStyle.Show();
		TestEnvironment.WaitFor(() => Grid(openStyle).Rows.Count > 0);
		return openStyle;
	}

	static DataGridView Grid(OpenStyle openStyle)
	{
		return TestEnvironment.Find<DataGridView>(openStyle, "selectionGridView");
	}

	/// <summary>
	/// Finds the column by its bound property, not by header text, and reads the cells in the order
	/// the grid shows them.
	/// </summary>
	static List<object> Column(DataGridView grid, string dataPropertyName)
	{
		int column = grid.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == dataPropertyName).Index;
		return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value).ToList();
	}

	static void Search(OpenStyle openStyle, string keyword)
	{
		TestEnvironment.Find<TextBox>(openStyle, "searchKeywords").Text = keyword;
		TestEnvironment.Find<Button>(openStyle, "searchButton").PerformClick();
	}

	static void ClickHeader(DataGridView grid, string dataPropertyName)
	{
		int column = grid.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == dataPropertyName).Index;
		// The row index -1 addresses the header; the protected handler gets a single left click.
		TestEnvironment.Call(grid, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(column, -1, 0, 0,
			new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
	}

	[Fact]
	public void ListsTheStylesAndFindsThemByExactIdOrPartOfTheName()
	{
		List<DBStyle> styles = DatabasePeer.Database.SelectAllObjects<DBStyle>().ToList();
		OpenStyle openStyle = ShowLoaded();
		DataGridView grid = Grid(openStyle);

		// The first load is ordered by name, and ClassName shows the enum name of a style's
		// ClassId.
		Assert.Equal(styles.Select(s => s.Name).OrderBy(n => n), Column(grid, "Name"));
		Assert.Contains(Enum.GetName(typeof(VELTALOR.GS.eCharacterClass), styles[0].ClassId), Column(grid, "ClassName"));

		Search(openStyle, "Strike");
		Assert.Equal(styles.Where(s => s.Name.Contains("Strike")).Select(s => s.Name).OrderBy(n => n), Column(grid, "Name"));

		// A number matches the ID column exactly; the StyleIDs are sorted on both sides, since the
		// row order is not asserted.
		Search(openStyle, "3");
		Assert.Equal(styles.Where(s => s.ID == 3).Select(s => s.StyleID).OrderBy(i => i),
			Column(grid, "StyleID").Cast<int>().OrderBy(i => i));

		// The name search is case sensitive: lowercase strike finds nothing.
		Search(openStyle, "strike");
		Assert.Empty(Column(grid, "Name"));

		Search(openStyle, "");
		Assert.Equal(styles.Count, grid.Rows.Count);
	}

	[Fact]
	public void SecondClickOnAColumnHeaderReversesTheOrder()
	{
		DataGridView grid = Grid(ShowLoaded());

		ClickHeader(grid, "SpecLevelRequirement");
		List<int> ascending = Column(grid, "SpecLevelRequirement").Cast<int>().ToList();
		Assert.Equal(ascending.OrderBy(l => l), ascending);

		// A second click on the same header reverses the order; NotEqual needs at least two
		// different levels in the data.
		ClickHeader(grid, "SpecLevelRequirement");
		List<int> descending = Column(grid, "SpecLevelRequirement").Cast<int>().ToList();
		Assert.Equal(ascending.OrderByDescending(l => l), descending);
		Assert.NotEqual(ascending, descending);
	}

	[Fact]
	public void ClassTabBuildsClassSpecKeyAndStyleNodesAndTheChosenStyleIsSelected()
	{
		DBStyle shieldBash = DatabasePeer.Database.SelectObject<DBStyle>("Name = 'Shield Bash'");
		OpenStyle openStyle = ShowLoaded();
		TestEnvironment.Find<TabControl>(openStyle, "tabControl1").SelectedIndex = 1;
		TreeView tree = TestEnvironment.Find<TreeView>(openStyle, "classStylesTreeView");

		// The top nodes are class names; under Warrior come its spec keys, then each style as
		// level: name (ID: id), ordered by level, so "3: Shield Bash (ID: 1)" is level 3, ID 1.
		Assert.Equal(new[] { "Cleric", "Mage", "Warrior" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
		TreeNode warrior = tree.Nodes["Warrior"];
		Assert.Equal(new[] { "Slash", "Shield" }, warrior.Nodes.Cast<TreeNode>().Select(n => n.Text));
		Assert.Equal(new[] { "3: Shield Bash (ID: 1)", "7: Bulwark Strike (ID: 2)", "11: Iron Wall (ID: 3)" },
			warrior.Nodes["Shield"].Nodes.Cast<TreeNode>().Select(n => n.Text));

		// Picking a class node fills the grid with all its styles, here 7; picking a spec node
		// narrows it to that spec's 3.
		tree.SelectedNode = warrior;
		Assert.Equal(7, TestEnvironment.Find<DataGridView>(openStyle, "classSelectionGridView").Rows.Count);
		tree.SelectedNode = warrior.Nodes["Shield"];
		Assert.Equal(3, TestEnvironment.Find<DataGridView>(openStyle, "classSelectionGridView").Rows.Count);

		// A style node sets SelectedStyleId to its StyleID, and the load button keeps it while
		// setting the result to OK.
		tree.SelectedNode = warrior.Nodes["Shield"].Nodes[0];
		Assert.Equal(shieldBash.StyleID, openStyle.SelectedStyleId);
		TestEnvironment.Find<Button>(openStyle, "loadButton").PerformClick();
		Assert.Equal(DialogResult.OK, openStyle.DialogResult);
		Assert.Equal(shieldBash.StyleID, openStyle.SelectedStyleId);
	}

	[Fact]
	public void PagesHoldAHundredStylesEachAndTheLabelShowsTheEntriesOfThePage()
	{
		// Adds 230 Rogue Dagger styles named with a three-digit number, for example number 7 gives
		// "Paging style 007"; total also counts the styles already stored.
		for (int number = 1; number <= 230; number++)
			ExecuteOnDatabase("INSERT INTO DBStyle (ID, Name, ClassId, SpecKeyName, SpecLevelRequirement) " +
				"VALUES (@number, CONCAT(@prefix, LPAD(@number, 3, '0')), 4, 'Dagger', 1)", number);
		int total = DatabasePeer.Database.SelectAllObjects<DBStyle>().Count;
		OpenStyle openStyle = ShowLoaded();
		DataGridView grid = Grid(openStyle);
		Label shown = TestEnvironment.Find<Label>(openStyle, "shownEntriesLabel");

		Assert.Equal(100, grid.Rows.Count);
		Assert.Equal("Entry 1 to 100 of " + total, shown.Text);

		TestEnvironment.Find<Button>(openStyle, "nextPageButton").PerformClick();
		Assert.Equal(100, grid.Rows.Count);
		Assert.Equal("Entry 101 to 200 of " + total, shown.Text);

		// The last page holds what is left after 200, which assumes no more than 300 styles in
		// all, and the next button turns off.
		TestEnvironment.Find<Button>(openStyle, "lastPageButton").PerformClick();
		Assert.Equal(total - 200, grid.Rows.Count);
		Assert.Equal(string.Format("Entry 201 to {0} of {0}", total), shown.Text);
		Assert.False(TestEnvironment.Find<Button>(openStyle, "nextPageButton").Enabled);

		// a search goes back to the first page
		Search(openStyle, PagingPrefix);
		Assert.Equal(100, grid.Rows.Count);
		// Only the 230 added styles match the prefix, so the label counts the search hits, not all
		// styles.
		Assert.Equal("Entry 1 to 100 of 230", shown.Text);
	}

	[Fact]
	public void ASearchOrASortWhileTheStylesAreLoadingIsAppliedOnceTheyAre()
	{
		OpenStyle openStyle = new OpenStyle();
		m_opened.Add(openStyle);
		using (MySqlConnection locking = new MySqlConnection(TestEnvironment.ConnectionString))
		{
			locking.Open();
			// A write lock from another connection blocks the form's SELECT, so the search and the
			// header click land while the rows are still loading.
			new MySqlCommand("LOCK TABLES DBStyle WRITE", locking).ExecuteNonQuery();
			openStyle.Show();
			Search(openStyle, "Shield");
			ClickHeader(Grid(openStyle), "SpecLevelRequirement");
			new MySqlCommand("UNLOCK TABLES", locking).ExecuteNonQuery();
		}
		TestEnvironment.WaitFor(() => Grid(openStyle).Rows.Count > 0);

		List<int> levels = Column(Grid(openStyle), "SpecLevelRequirement").Cast<int>().ToList();
		Assert.Equal(levels.OrderBy(l => l), levels);
	}

	[Fact]
	public void WithoutADatabaseOrWhenLoadingFailsItSaysSoAndCloses()
	{
		string message = null;
		TestEnvironment.WhenMessageShown(text => message = text);
		// Port 1 with a 2 second timeout makes the connect fail fast; the form then shows the
		// message and disposes itself.
		Assert.False(DatabasePeer.Connect("Server=127.0.0.1;Port=1;User ID=nobody;Connection Timeout=2"));
		OpenStyle openStyle = new OpenStyle();
		m_opened.Add(openStyle);
		openStyle.Show();
		TestEnvironment.WaitFor(() => openStyle.IsDisposed);
		Assert.Contains("No connection to Database!", message);

		// the connection is lost after it was made
		TestEnvironment.ConnectDatabase();
		// After a good connect, the peer's database is swapped by reflection for one that cannot
		// reach a server, so the load itself fails and its error text reaches the message.
		TestEnvironment.SetStatic(typeof(DatabasePeer), "m_database", new ObjectDatabase(new DataConnection(
			"Server=127.0.0.1;Port=1;User ID=nobody;Connection Timeout=2")));
		message = null;
		TestEnvironment.WhenMessageShown(text => message = text);
		openStyle = new OpenStyle();
		m_opened.Add(openStyle);
		openStyle.Show();
		TestEnvironment.WaitFor(() => openStyle.IsDisposed);
		Assert.Contains("Unable to connect", message);
	}
}
