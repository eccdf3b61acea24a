/*
 * Drives the ability editor through its own controls: the save checks of the ability screen, the
 * icon picker, the implementation selector, and the views of members the form has no box for.
 * Controls are found by name through TestEnvironment, which also prepares the forms thread and
 * connects the game database before each test, since xUnit builds a new instance per test. Members
 * such as OnClick and GetMissingFields are called by name, so renaming them fails these tests at
 * run time, not at compile time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelbeVex;
using BelbeVex.CustomControls;
using BelbeVex.DataObjects;
using BelbeVex.Peers;
using BelbeVex.Views;
using VELTALOR.Database.Attributes;
using Xunit;

public class AbilityTests
{
	/// <summary>
	/// An ability with members that the form has no control for: properties, one of them left
	/// empty, and a field
	/// </summary>
	class NotedAbility : DBAbility
	{
		[DataElement]
		public string Note { get; set; }
		[DataElement]
		public int Rank { get; set; }
		[DataElement]
		public string Origin { get; set; }
		/// <summary>
		/// A DataElement field, unlike the properties above, which the custom-field test expects to
		/// be left out.
		/// </summary>
		[DataElement]
		public string Remark;
	}

	public AbilityTests()
	{
		TestEnvironment.UseFormsThread();
		TestEnvironment.ConnectDatabase();
	}

	/// <summary>
	/// Searches depth first, each parent before its children; a match nested in another match is
	/// returned too.
	/// </summary>
	static IEnumerable<T> Descendants<T>(Control parent) where T : Control
	{
		return parent.Controls.Cast<Control>().SelectMany(c => (c is T ? new[] { (T)c } : new T[0]).Concat(Descendants<T>(c)));
	}

	[Fact]
	public void AbilityScreenRefusesBadAbilitiesWithTheErrorOnTheirBoxAndPassesAGoodOne()
	{
		using (Form screen = Program.CreateAbilityScreen())
		{
			screen.Show();
			AbilityFormControl form = Descendants<AbilityFormControl>(screen).Single();
			TextBox keyName = TestEnvironment.Find<TextBox>(screen, "ability_keyname_textbox");
			TextBox iconId = TestEnvironment.Find<TextBox>(screen, "ability_icon_id_textbox");
			Button ok = TestEnvironment.Find<Button>(screen, "okButton");
			Assert.True(TestEnvironment.Find<TextBox>(screen, "AbilityID").ReadOnly);
			Assert.True(TestEnvironment.Find<TextBox>(screen, "LastTimeRowUpdated").ReadOnly);
			TestEnvironment.Find<TextBox>(screen, "ability_name_textbox").Text = "Test ability";

			// With a name but no key name, the save is refused and the error sits on the key name
			// box.
			ok.PerformClick();
			Assert.Equal("Please insert a value.", form.ObjectErrorProvider.GetError(keyName));

			keyName.Text = "TestKey";
			try
			{
				iconId.Text = "abc";
			}
			catch (ArgumentException)
			{
				// Mono's binding throws when the text does not parse; the text stays in the box
			}
			ok.PerformClick();
			Assert.Contains("IconID", form.ObjectErrorProvider.GetError(iconId));

			iconId.Text = "2";
			// BattleCry is a key name the database already holds, so the save is refused, the
			// error mentions Battle Cry and the dialog stays open.
			keyName.Text = "BattleCry";
			ok.PerformClick();
			Assert.Contains("Battle Cry", form.ObjectErrorProvider.GetError(keyName));
			Assert.NotEqual(DialogResult.OK, screen.DialogResult);

			// Once every check passes, the result turns OK, the old error is cleared and the
			// parsed values are on CurrentAbility.
			keyName.Text = "TestKey";
			ok.PerformClick();
			Assert.Equal(DialogResult.OK, screen.DialogResult);
			Assert.Equal("", form.ObjectErrorProvider.GetError(keyName));
			Assert.Equal("TestKey", form.CurrentAbility.KeyName);
			Assert.Equal(2, form.CurrentAbility.IconID);
		}
	}

	[Fact]
	public void PickingAnIconFillsTheIconIdBoxAndThePreview()
	{
		using (Form screen = Program.CreateAbilityScreen())
		{
			screen.Show();
			// Set before the click that opens the selector, so it runs while that window is up: it
			// picks the third icon through its protected OnClick and accepts.
			TestEnvironment.WhenShown("IconSelector", selector =>
			{
				List<IconImageControl> icons = Descendants<IconImageControl>(selector).ToList();
				Assert.Equal(IconSelectorPeer.Icons.Keys, icons.Select(i => i.IconId));
				TestEnvironment.Call(icons[2], "OnClick", EventArgs.Empty);
				Assert.True(icons[2].IsSelected);
				((Button)selector.AcceptButton).PerformClick();
			});

			TestEnvironment.Find<Button>(screen, "abilitySelectIconButton").PerformClick();

			int picked = IconSelectorPeer.Icons.Keys.ElementAt(2);
			Assert.Equal(picked.ToString(), TestEnvironment.Find<TextBox>(screen, "ability_icon_id_textbox").Text);
			Assert.Equal(picked, TestEnvironment.Find<IconImageControl>(screen, "abilityIconPreview").IconId);
		}
	}

	[Fact]
	public void ImplementationSelectorListsTheRealmAbilityTypesGroupedOrByNameAndSearches()
	{
		using (AbilityImplementationSelector selector = new AbilityImplementationSelector())
		{
			selector.Show();
			TreeView tree = TestEnvironment.Find<TreeView>(selector, "implementationTreeView");
			TestEnvironment.WaitFor(() => tree.Nodes.Count > 0);

			// Grouped view: a node per base type, with its direct subclasses as children; both
			// levels are sorted before comparing, since their order is not fixed.
			Assert.Equal(new[] { "Object: RealmAbility", "PassiveRealmAbility: IronSkinAbility,SwiftStrikeAbility",
				"RealmAbility: PassiveRealmAbility,TimedRealmAbility",
				"TimedRealmAbility: BattleCryAbility,QuickCastAbility,SecondWindAbility" },
				tree.Nodes.Cast<TreeNode>().Select(n => n.Text + ": " +
					string.Join(",", n.Nodes.Cast<TreeNode>().Select(c => c.Text).OrderBy(t => t))).OrderBy(t => t));

			TestEnvironment.Find<RadioButton>(selector, "sortByName").Checked = true;
			List<string> byName = tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToList();
			// By name the tree is flat: three abstract types and five abilities make the 8 nodes.
			Assert.Equal(8, byName.Count);
			Assert.Equal(byName.OrderBy(n => n), byName);

			TestEnvironment.Find<TextBox>(selector, "searchKeywords").Text = "Iron";
			TestEnvironment.Find<Button>(selector, "searchButton").PerformClick();
			Assert.Equal(new[] { "IronSkinAbility" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));

			tree.SelectedNode = tree.Nodes[0];
			TestEnvironment.Find<Button>(selector, "selectButton").PerformClick();
			Assert.Equal("VELTALOR.GS.RealmAbilities.IronSkinAbility", selector.CurrentSelectedValue);
			Assert.Equal(DialogResult.OK, selector.DialogResult);
		}
	}

	[Fact]
	public void AddCustomFieldsListsUnboundMembersAndColumnsWithoutAMemberWithTheirDatabaseValues()
	{
		// Taking the id of the stored BattleCry row lets columns with no member, such as
		// LastTimeRowUpdated, be read from that row.
		DBAbility battleCry = DatabasePeer.Database.SelectObject<DBAbility>("KeyName = 'BattleCry'");
		NotedAbility ability = new NotedAbility();
		ability.AbilityID = battleCry.AbilityID;
		ability.Note = "first";
		ability.Rank = 2;
		AbilityFormControl form = new AbilityFormControl();
		form.CustomFieldsControl = new CustomFieldsControl();
		form.SetAbility(ability);

		form.AddCustomFields(ability);

		Dictionary<string, CustomField> fields = ability.CustomFields.ToDictionary(f => f.Name);
		Assert.Equal(new[] { "AbilityID", "LastTimeRowUpdated", "Note", "Origin", "Rank" }, fields.Keys.OrderBy(k => k));
		// Member values come from the object, with null shown as an empty string; column values
		// come from the database row.
		Assert.Equal("first", fields["Note"].Value);
		Assert.Equal("", fields["Origin"].Value);
		Assert.Equal(battleCry.AbilityID.ToString(), fields["AbilityID"].Value);
		Assert.Contains("2024", fields["LastTimeRowUpdated"].Value);
		Assert.True(TestEnvironment.Find<TextBox>(form.CustomFieldsControl, "LastTimeRowUpdated").ReadOnly);

		// Unparsable text puts an error naming Rank on the box and leaves the property at 2; a
		// number is written through and clears the error.
		TextBox rank = TestEnvironment.Find<TextBox>(form.CustomFieldsControl, "Rank");
		rank.Text = "many";
		Assert.Contains("Rank", form.ObjectErrorProvider.GetError(rank));
		Assert.Equal(2, ability.Rank);
		rank.Text = "5";
		Assert.Equal(5, ability.Rank);
		Assert.Equal("", form.ObjectErrorProvider.GetError(rank));
	}

	[Fact]
	public void GetMissingFieldsShowsTheUnboundMembers()
	{
		NotedAbility ability = new NotedAbility();
		ability.Note = "first";
		AbilityFormControl form = new AbilityFormControl();
		form.SetAbility(ability);

		// Called by name; it opens MissingFieldsForm, which the using block disposes.
		TestEnvironment.Call(form, "GetMissingFields", ability);

		using (MissingFieldsForm missing = form.MissingFieldsForm)
		{
			Assert.True(missing.Visible);
			Assert.Equal("first", TestEnvironment.Find<TextBox>(missing, "Note").Text);
			Assert.Equal("", TestEnvironment.Find<TextBox>(missing, "Origin").Text);
			TestEnvironment.Find<TextBox>(missing, "Rank").Text = "9";
			Assert.Equal(9, ability.Rank);
			Assert.Empty(missing.Controls.Find("KeyName", true));
		}
	}
}
