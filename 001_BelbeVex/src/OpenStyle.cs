/*
 * Lets the user pick one style from the database and hands back its id through SelectedStyleId. On
 * load it checks the database connection, then reads every style on a background worker into
 * m_styles_holder; when that read finishes it runs an empty search and builds the class tree. The
 * first tab filters that list by id or name, sorts it by the clicked column and shows it one page
 * at a time through the page browser, which refills a DataTable bound to the grid. The second tab
 * groups styles by class and spec in a tree, and selecting a node refills a second table. Entering
 * a row or picking a tree leaf sets the id, and a double-click or the load button closes the
 * dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VELTALOR.GS;
using BelbeVex.Peers;
using BelbeVex.CustomControls;
using VELTALOR.Database;
using DataObject = VELTALOR.Database.DataObject;

namespace BelbeVex
{
	public partial class OpenStyle : Form
	{
		/// <summary>
		/// The full style list, read once by the background worker; every search and the tree are
		/// built from it, and it stays null until that read succeeds.
		/// </summary>
		IList<DBStyle> m_styles_holder;
		/// <summary>
		/// The current search result in the current sort order; each page is a slice of this list.
		/// </summary>
		IList<DBStyle> m_search_style_result_holder;
		DataTable m_searchStylesDataTable;
		DataTable m_classStylesDataTable;
		int m_selectedStyleId;
		/// <summary>
		/// Column and direction of the current sort, kept between header clicks and reused by every
		/// new search.
		/// </summary>
		private DataGridViewColumn m_sortByColumn;
		private SortOrder m_sortOrder;

		public int SelectedStyleId
		{
			get { return m_selectedStyleId; }
			set { m_selectedStyleId = value; }
		}

		public OpenStyle()
		{
			InitializeComponent();
			// Only the search table gets the extra ClassName column, which is what makes
			// SetDataBindings fill in class names for it and not for the class table.
			m_searchStylesDataTable = DatabasePeer.DataObjectToDataTable<DBStyle>();
			m_searchStylesDataTable.Columns.Add("ClassName");
			styleDataBindingSource.DataSource = m_searchStylesDataTable;
			m_classStylesDataTable = DatabasePeer.DataObjectToDataTable<DBStyle>();
			classDataBindingSource.DataSource = m_classStylesDataTable;
			// Looked up by the column's designer Name, so that Name must stay in step with the
			// designer for Sort to find a DataPropertyName.
			m_sortByColumn = selectionGridView.Columns["nameDataGridViewTextBoxColumn"];
			m_sortOrder = SortOrder.Ascending;
		}

		private void OpenStyle_Load(object sender, EventArgs e)
		{
			if (!DatabasePeer.Initialized)
			{
				MessageBox.Show("No connection to Database!");
				Close();
				return;
			}

			// For connections that are not SQL, keyword search is turned off, but the full list
			// and the tree still load.
			if (!DatabasePeer.DataConnection.IsSQLConnection)
			{
				searchGroupBox.Enabled = false;
			}

			LoadDataAsync();
		}

		private void LoadDataAsync()
		{
			loadingProgressBar.Style = ProgressBarStyle.Marquee;
			loadingLabel.Text = "Loading styles ...";
			BackgroundWorker worker = new BackgroundWorker();

			// DoWork only assigns the field; all control updates wait for RunWorkerCompleted.
			worker.DoWork += (sender, e) =>
			{
				m_styles_holder = DatabasePeer.Database.SelectAllObjects<DBStyle>().ToList();
			};

			worker.RunWorkerCompleted += (sender, e) =>
			{
				// On failure the dialog closes and m_styles_holder stays null, which the null
				// checks in the other methods guard against.
				if (e.Error != null)
				{
					MessageBox.Show(e.Error.Message);
					Close();
					return;
				}

				// An empty keyword takes the whole list, which Search then sorts and pages.
				Search(string.Empty);
				LoadClassTreeList();

				loadingProgressBar.Style = ProgressBarStyle.Blocks;
				loadingLabel.Text = "Ready";
			};

			worker.RunWorkerAsync();
		}

		/// <summary>
		/// Clears the target, then inserts each item and uses the returned row index to write the
		/// class name from ClassId. A ClassId with no enum member gives a null name, and null data
		/// leaves the table empty.
		/// </summary>
		private void SetDataBindings<TSource>(IList<TSource> data, DataTable target)
			where TSource : DataObject
		{
			target.Clear();

			if (data != null)
			{
				foreach (var item in data)
				{
					int index = DatabasePeer.InsertDataObjectToDataTable(ref target, item);

					if (target.Columns.Contains("ClassName"))
					{
						target.Rows[index]["ClassName"] = Enum.GetName(typeof(eCharacterClass), (item as DBStyle).ClassId);
					}
				}
			}
		}

		private void searchButton_Click(object sender, EventArgs e)
		{
			Search(searchKeywords.Text);
		}

		private void searchStyleValue_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				Search(searchKeywords.Text);
				e.Handled = true;
			}
		}

		private void Search(string keyword)
		{
			// Until the styles are loaded there is nothing to search; loading ends with a search.
			if (m_styles_holder == null)
			{
				return;
			}

			if (keyword == string.Empty)
			{
				m_search_style_result_holder = m_styles_holder;
			}
			else
			{
				// A style matches on an exact ID string or a case-sensitive substring of Name;
				// keyword "12" matches ID 12 but not ID 120, unless "12" is part of its name.
				m_search_style_result_holder = (from style in m_styles_holder where (style.ID.ToString().Equals(keyword) || style.Name.Contains(keyword)) select style).ToList();
			}

			Sort();
		}

		private void SearchStylePagination(int page)
		{
			// The grid rows themselves are filled in stylesPageBrowser_PageChanged.
			stylesPageBrowser.TotalEntriesCount = m_search_style_result_holder.Count;
			stylesPageBrowser.CurrentPage = 1;
		}

		private void stylesPageBrowser_PageChanged(object sender, PageChangedEventArgs e)
		{
			// StartAt is an offset into the sorted result: with 100 entries per page and StartAt
			// 200, the 201st to 300th styles are shown.
			IList<DBStyle> data = (from style in m_search_style_result_holder select style).Skip(e.StartAt).Take(e.EntriesPerPage).ToList();
			this.SetDataBindings(data, m_searchStylesDataTable);
		}

		private void LoadClassTreeList()
		{
			if (m_styles_holder == null)
			{
				return;
			}

			// Classes are added in alphabetical order of their names, and each node is keyed by
			// that name and tagged with the enum value so AfterSelect can tell the node levels
			// apart.
			foreach (eCharacterClass className in Enum.GetValues(typeof(eCharacterClass)).Cast<eCharacterClass>().OrderBy(c => c.ToString()))
			{
				List<DBStyle> classStyles = (from s in m_styles_holder where s.ClassId == (int) className orderby s.SpecLevelRequirement select s).ToList();
				TreeNode classNode = classStylesTreeView.Nodes.Add(className.ToString(), className.ToString());
				classNode.Tag = className;

				foreach (DBStyle style in classStyles)
				{
					// A spec node is created for the first style with that SpecKeyName and found
					// by the same key for later styles; its tag pairs class and spec.
					if (!classNode.Nodes.ContainsKey(style.SpecKeyName))
					{
						classNode.Nodes.Add(style.SpecKeyName, style.SpecKeyName).Tag = new KeyValuePair<eCharacterClass, string>(className, style.SpecKeyName);
					}

					// A leaf reads like "5: Name (ID: 42)" and is tagged with the StyleID int,
					// which AfterSelect treats as a chosen style.
					TreeNode styleNode = new TreeNode(string.Format("{0}: {1} (ID: {2})", style.SpecLevelRequirement, style.Name, style.ID));
					styleNode.Tag = style.StyleID;
					classNode.Nodes[style.SpecKeyName].Nodes.Add(styleNode);
				}

				// Classes that have no styles are dropped from the tree.
				if (classNode.Nodes.Count == 0)
				{
					classNode.Remove();
				}
			}
		}

		private void classStylesTreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			var tView = sender as TreeView;
			TreeNode node = tView.SelectedNode;

			// The tag's type tells the level: an int is a style leaf, an eCharacterClass is a
			// class, and a class/spec pair is a spec node.
			if (node == null || node.Tag == null)
			{
				return;
			}
			else if (node.Tag is int)
			{
				// First finds a match because leaf tags come from m_styles_holder; clearing the
				// table leaves the tree as the only place the choice is shown.
				DBStyle style = (from s in m_styles_holder where s.StyleID == ((int) node.Tag) select s).First();
				classSelectorLabel.Text = string.Format("You selected Style \"{0}\" from class \"{1}\".", style.Name, ((eCharacterClass) style.ClassId).ToString());
				m_classStylesDataTable.Clear();
				SelectedStyleId = (int) node.Tag;
			}
			else if (node.Tag is eCharacterClass)
			{
				LoadStylesByClass((eCharacterClass) node.Tag);
			}
			else if (node.Tag is KeyValuePair<eCharacterClass, string>)
			{
				KeyValuePair<eCharacterClass, string> pair = (KeyValuePair<eCharacterClass, string>) node.Tag;
				LoadStyleBySpecName(pair.Key, pair.Value);
			}
		}

		private void LoadStylesByClass(eCharacterClass classEnum)
		{
			if (m_styles_holder == null)
			{
				return;
			}

			// The second orderby re-sorts the whole list, so rows end up ordered by SpecKeyName,
			// with equal keys left in SpecLevelRequirement order because OrderBy is stable.
			IList<DBStyle> data = (from s in m_styles_holder where s.ClassId == (int) classEnum orderby s.SpecLevelRequirement orderby s.SpecKeyName select s).ToList();
			classSelectorLabel.Text = string.Format("Showing Styles from class \"{0}\":", classEnum.ToString());
			this.SetDataBindings(data, m_classStylesDataTable);
		}

		private void LoadStyleBySpecName(eCharacterClass classEnum, string specKeyName)
		{
			if (m_styles_holder == null)
			{
				return;
			}

			IList<DBStyle> data = (from s in m_styles_holder where s.ClassId == (int) classEnum && s.SpecKeyName == specKeyName orderby s.SpecLevelRequirement orderby s.SpecKeyName select s).ToList();
			classSelectorLabel.Text = string.Format("Showing Styles from class \"{0}\" with SpecName \"{1}\":", classEnum.ToString(), specKeyName);
			this.SetDataBindings(data, m_classStylesDataTable);
		}

		private void loadStyleButton_Click(object sender, EventArgs e)
		{
			// Returns OK with whatever id was last set, or 0 if nothing was ever selected.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void styleSelectionGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 )
			{
				return;
			}

			// The StyleID cell value is unboxed straight to int.
			SelectedStyleId = (int) selectionGridView.Rows[e.RowIndex].Cells["selectionGridStyleID"].Value;
		}

		private void styleSelectionGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex < 0 )
			{
				return;
			}

			SelectedStyleId = (int) selectionGridView.Rows[e.RowIndex].Cells["selectionGridStyleID"].Value;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void classSelectionGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 )
			{
				return;
			}

			SelectedStyleId = (int) classSelectionGridView.Rows[e.RowIndex].Cells["classSelectionGridObjectId"].Value;
		}

		private void classSelectionGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex < 0 )
			{
				return;
			}

			SelectedStyleId = (int) classSelectionGridView.Rows[e.RowIndex].Cells["classSelectionGridObjectId"].Value;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void selectionGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			DataGridView dataGridView = sender as DataGridView;

			if (dataGridView != null && e.RowIndex == -1)
			{
				// Clicking the ascending column again switches it to descending; any other click,
				// including the same column while descending, clears the old glyph and sorts the
				// clicked column ascending.
				if (m_sortByColumn == dataGridView.Columns[e.ColumnIndex] && m_sortOrder == SortOrder.Ascending)
				{
					m_sortOrder = SortOrder.Descending;
				}
				else
				{
					m_sortByColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
					m_sortByColumn = dataGridView.Columns[e.ColumnIndex];
					m_sortOrder = SortOrder.Ascending;
				}

				Sort();
			}
		}

		private void Sort()
		{
			// Before the styles are loaded only the column and order are kept for the first search.
			if (m_search_style_result_holder == null)
			{
				return;
			}

			// The sort key comes from the column's DataPropertyName; ClassName sorts by the
			// numeric ClassId, not by the shown text, and any unlisted property sorts by ID.
			switch (m_sortByColumn.DataPropertyName)
			{
				case "Name":
					m_search_style_result_holder = m_sortOrder == SortOrder.Ascending ?
						(from s in m_search_style_result_holder orderby s.Name select s).ToList() :
						(from s in m_search_style_result_holder orderby s.Name descending select s).ToList();
					break;
				case "SpecLevelRequirement":
					m_search_style_result_holder = m_sortOrder == SortOrder.Ascending ?
						(from s in m_search_style_result_holder orderby s.SpecLevelRequirement select s).ToList() :
						(from s in m_search_style_result_holder orderby s.SpecLevelRequirement descending select s).ToList();
					break;
				case "SpecKeyName":
					m_search_style_result_holder = m_sortOrder == SortOrder.Ascending ?
						(from s in m_search_style_result_holder orderby s.SpecKeyName select s).ToList() :
						(from s in m_search_style_result_holder orderby s.SpecKeyName descending select s).ToList();
					break;
				case "ClassName":
					m_search_style_result_holder = m_sortOrder == SortOrder.Ascending ?
						(from s in m_search_style_result_holder orderby s.ClassId select s).ToList() :
						(from s in m_search_style_result_holder orderby s.ClassId descending select s).ToList();
					break;
				case "ID":
				default:
					m_search_style_result_holder = m_sortOrder == SortOrder.Ascending ?
						(from s in m_search_style_result_holder orderby s.ID select s).ToList() :
						(from s in m_search_style_result_holder orderby s.ID descending select s).ToList();
					break;
			}

			m_sortByColumn.HeaderCell.SortGlyphDirection = m_sortOrder;

			// After every sort the browser goes back to the first page.
			SearchStylePagination(1);
		}

		private void searchKeywords_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Keys.Enter and Keys.Return share one value; marking the key handled keeps Enter,
			// which KeyDown already turned into a search, from reaching the text box as a
			// character.
			if (((e.KeyChar == (char) Keys.Enter) || (e.KeyChar == (char) Keys.Return)))
			{
				e.Handled = true;
			}
		}
	}
}
