/*
 * Lets the user pick a style spec key from the database, listed under character class nodes in a
 * tree. The constructor checks the database connection first; on failure it shows a message and
 * closes the form once it loads. Otherwise a background worker queries the styles off the UI
 * thread, and its completion handler builds the tree. Selecting a spec key node stores it in
 * CurrentSpecKey and enables Select; double-clicking one confirms with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using BelbeVex.Peers;
using VELTALOR.Database;

namespace BelbeVex
{
	public class StyleSpecKeySelector : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Starts as an empty list so FillList still has something to read if the query fails; the
		/// worker thread replaces it on success.
		/// </summary>
		private List<DBStyle> m_styles_holder = new List<DBStyle>();

		private System.Windows.Forms.TreeView specKeysTreeView;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button selectButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.ProgressBar backgroundWorkerProgressBar;

		public string CurrentSpecKey { get { return m_currentSpecKey; } set { m_currentSpecKey = value; } }
		/// <summary>
		/// Stays empty until a spec key node is selected, and a later selection of a class node
		/// does not clear it.
		/// </summary>
		private string m_currentSpecKey = "";

		public StyleSpecKeySelector()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Check for database connection; the form closes as soon as it is shown
			if (DatabasePeer.Initialized == false)
			{
				MessageBox.Show("No connection to Database!");
				// Closing is put off until Load so the form closes as soon as it is shown; the
				// return skips the database load.
				this.Load += delegate { this.Close(); };
				return;
			}

			// Read only after the Initialized check above has passed.
			if (DatabasePeer.DataConnection.IsSQLConnection == false)
			{
				MessageBox.Show("A SQL Database connection is required!");
				this.Load += delegate { this.Close(); };
				return;
			}

			LoadDataAsynchronous();
		}

		private void LoadDataAsynchronous()
		{
			BackgroundWorker bw = new BackgroundWorker();
			this.backgroundWorkerProgressBar.Style = ProgressBarStyle.Marquee;

			// This event will be raised on the worker thread when the worker starts
			bw.DoWork += new DoWorkEventHandler(
			delegate (object sender, DoWorkEventArgs e)
			{
				// The always-true condition followed by GROUP BY returns one row per ClassId and
				// SpecKeyName pair, so each spec key appears once under its class.
				m_styles_holder = DatabasePeer.Database.SelectObjects<DBStyle>("1 GROUP BY `ClassId`, `SpecKeyName`").ToList();
			}
			);

			// This event will be raised when the worker has finished
			bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
			delegate (object sender1, RunWorkerCompletedEventArgs e1)
			{
				// Raised on the UI thread when the worker was started from it, so filling the tree
				// here is allowed. If the query throws, its message is shown, m_styles_holder keeps
				// its earlier empty list and the tree stays empty.
				if (e1.Error != null)
					MessageBox.Show(e1.Error.Message);
				FillList();
				this.backgroundWorkerProgressBar.Style = ProgressBarStyle.Blocks;
			}
			);

			bw.RunWorkerAsync();
		}

		private void FillList()
		{
			if (m_styles_holder == null)
				return;

			// Classes are ordered by enum name, not numeric value; each class gets a node, which
			// is dropped below if it has no styles.
			foreach (VELTALOR.GS.eCharacterClass className in Enum.GetValues(typeof(VELTALOR.GS.eCharacterClass)).Cast<VELTALOR.GS.eCharacterClass>().OrderBy(c => c.ToString()))
			{
				var filteredStyles = m_styles_holder.Where(s => s.ClassId == (int)className).OrderBy(s => s.SpecLevelRequirement).ToList();

				TreeNode node = this.specKeysTreeView.Nodes.Add(className.ToString(), className.ToString());
				foreach (DBStyle style in filteredStyles)
				{
					// Only spec key nodes get a Tag, which is how the selection handlers tell them
					// from class nodes.
					node.Nodes.Add(style.SpecKeyName, style.SpecKeyName).Tag = style.SpecKeyName;
				}

				if (node.Nodes.Count == 0)
					node.Remove();
			}
		}

		private void specKeysTreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Class nodes have a null Tag, so selecting one disables Select.
			if (e.Node.Tag != null && e.Node.Tag is string)
			{
				CurrentSpecKey = e.Node.Tag as string;
				this.selectButton.Enabled = true;
			}
			else
			{
				this.selectButton.Enabled = false;
			}
		}

		private void specKeysTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			if (e.Node.Tag != null && e.Node.Tag is string)
			{
				CurrentSpecKey = e.Node.Tag as string;
				this.selectButton.Enabled = true;
				// Reuses the Select handler so a double-click confirms with the same OK result.
				selectButton_Click(this.selectButton, EventArgs.Empty);
			}
			else
			{
				this.selectButton.Enabled = false;
			}
		}

		private void selectButton_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		// Required method for Designer support - do not modify
		// the contents of this method with the code editor.
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StyleSpecKeySelector));
			this.specKeysTreeView = new System.Windows.Forms.TreeView();
			this.label1 = new System.Windows.Forms.Label();
			this.selectButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.backgroundWorkerProgressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// specKeysTreeView
			// 
			resources.ApplyResources(this.specKeysTreeView, "specKeysTreeView");
			this.specKeysTreeView.Name = "specKeysTreeView";
			this.specKeysTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.specKeysTreeView_AfterSelect);
			this.specKeysTreeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.specKeysTreeView_NodeMouseDoubleClick);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// selectButton
			// 
			resources.ApplyResources(this.selectButton, "selectButton");
			this.selectButton.Image = global::BelbeVex.Properties.Resources.icon_ok;
			this.selectButton.Name = "selectButton";
			this.selectButton.UseVisualStyleBackColor = true;
			this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Image = global::BelbeVex.Properties.Resources.icon_remove;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// backgroundWorkerProgressBar
			// 
			resources.ApplyResources(this.backgroundWorkerProgressBar, "backgroundWorkerProgressBar");
			this.backgroundWorkerProgressBar.Name = "backgroundWorkerProgressBar";
			// 
			// StyleSpecKeySelector
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.Controls.Add(this.backgroundWorkerProgressBar);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.selectButton);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.specKeysTreeView);
			this.MinimizeBox = false;
			this.Name = "StyleSpecKeySelector";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
