namespace BelbeVex
{
	partial class OpenStyle
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenStyle));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.selectionGridView = new System.Windows.Forms.DataGridView();
			this.styleDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.searchGroupBox = new System.Windows.Forms.GroupBox();
			this.selectIcon_button = new System.Windows.Forms.Button();
			this.searchByIconId_button = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.searchButton = new System.Windows.Forms.Button();
			this.searchKeywords = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.label1 = new System.Windows.Forms.Label();
			this.classSelectorLabel = new System.Windows.Forms.Label();
			this.classSelectionGridView = new System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SpecLevelRequirement = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.classSelectionGridObjectId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.classDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.classStylesTreeView = new System.Windows.Forms.TreeView();
			this.loadButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.loadingProgressBar = new System.Windows.Forms.ToolStripProgressBar();
			this.loadingLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.stylesPageBrowser = new BelbeVex.CustomControls.PageBrowser();
			this.iconId_textbox = new RegExControls.RegExTextBox();
			this.iDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SpecKeyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.specKeyNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.selectionGridStyleID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.selectionGridClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.selectionGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.styleDataBindingSource)).BeginInit();
			this.searchGroupBox.SuspendLayout();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.classSelectionGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.classDataBindingSource)).BeginInit();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.stylesPageBrowser);
			this.tabPage1.Controls.Add(this.selectionGridView);
			this.tabPage1.Controls.Add(this.searchGroupBox);
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// selectionGridView
			// 
			this.selectionGridView.AllowUserToAddRows = false;
			this.selectionGridView.AllowUserToDeleteRows = false;
			this.selectionGridView.AllowUserToOrderColumns = true;
			this.selectionGridView.AllowUserToResizeRows = false;
			resources.ApplyResources(this.selectionGridView, "selectionGridView");
			this.selectionGridView.AutoGenerateColumns = false;
			this.selectionGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.selectionGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.selectionGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.iDDataGridViewTextBoxColumn,
			this.nameDataGridViewTextBoxColumn,
			this.SpecKeyName,
			this.specKeyNameDataGridViewTextBoxColumn,
			this.selectionGridStyleID,
			this.selectionGridClassName});
			this.selectionGridView.DataSource = this.styleDataBindingSource;
			this.selectionGridView.MultiSelect = false;
			this.selectionGridView.Name = "selectionGridView";
			this.selectionGridView.ReadOnly = true;
			this.selectionGridView.RowHeadersVisible = false;
			this.selectionGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.selectionGridView.VirtualMode = true;
			this.selectionGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.styleSelectionGridView_CellMouseDoubleClick);
			this.selectionGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.selectionGridView_ColumnHeaderMouseClick);
			this.selectionGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.styleSelectionGridView_RowEnter);
			// 
			// styleDataBindingSource
			// 
			this.styleDataBindingSource.DataSource = typeof(VELTALOR.Database.DBStyle);
			this.styleDataBindingSource.Filter = "";
			// 
			// searchGroupBox
			// 
			resources.ApplyResources(this.searchGroupBox, "searchGroupBox");
			this.searchGroupBox.Controls.Add(this.selectIcon_button);
			this.searchGroupBox.Controls.Add(this.searchByIconId_button);
			this.searchGroupBox.Controls.Add(this.iconId_textbox);
			this.searchGroupBox.Controls.Add(this.label3);
			this.searchGroupBox.Controls.Add(this.searchButton);
			this.searchGroupBox.Controls.Add(this.searchKeywords);
			this.searchGroupBox.Controls.Add(this.label2);
			this.searchGroupBox.Name = "searchGroupBox";
			this.searchGroupBox.TabStop = false;
			// 
			// selectIcon_button
			// 
			resources.ApplyResources(this.selectIcon_button, "selectIcon_button");
			this.selectIcon_button.Image = global::BelbeVex.Properties.Resources.icon_browse;
			this.selectIcon_button.Name = "selectIcon_button";
			this.selectIcon_button.UseVisualStyleBackColor = true;
			// 
			// searchByIconId_button
			// 
			resources.ApplyResources(this.searchByIconId_button, "searchByIconId_button");
			this.searchByIconId_button.Image = global::BelbeVex.Properties.Resources.icon_search;
			this.searchByIconId_button.Name = "searchByIconId_button";
			this.searchByIconId_button.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// searchButton
			// 
			resources.ApplyResources(this.searchButton, "searchButton");
			this.searchButton.Image = global::BelbeVex.Properties.Resources.icon_search;
			this.searchButton.Name = "searchButton";
			this.searchButton.UseVisualStyleBackColor = true;
			this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
			// 
			// searchKeywords
			// 
			resources.ApplyResources(this.searchKeywords, "searchKeywords");
			this.searchKeywords.Name = "searchKeywords";
			this.searchKeywords.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchStyleValue_KeyDown);
			this.searchKeywords.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.searchKeywords_KeyPress);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.label1);
			this.tabPage2.Controls.Add(this.classSelectorLabel);
			this.tabPage2.Controls.Add(this.classSelectionGridView);
			this.tabPage2.Controls.Add(this.classStylesTreeView);
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// classSelectorLabel
			// 
			resources.ApplyResources(this.classSelectorLabel, "classSelectorLabel");
			this.classSelectorLabel.Name = "classSelectorLabel";
			// 
			// classSelectionGridView
			// 
			this.classSelectionGridView.AllowUserToAddRows = false;
			this.classSelectionGridView.AllowUserToDeleteRows = false;
			this.classSelectionGridView.AllowUserToOrderColumns = true;
			this.classSelectionGridView.AllowUserToResizeRows = false;
			resources.ApplyResources(this.classSelectionGridView, "classSelectionGridView");
			this.classSelectionGridView.AutoGenerateColumns = false;
			this.classSelectionGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.classSelectionGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.classSelectionGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.dataGridViewTextBoxColumn1,
			this.dataGridViewTextBoxColumn2,
			this.SpecLevelRequirement,
			this.dataGridViewTextBoxColumn3,
			this.classSelectionGridObjectId});
			this.classSelectionGridView.DataSource = this.classDataBindingSource;
			this.classSelectionGridView.MultiSelect = false;
			this.classSelectionGridView.Name = "classSelectionGridView";
			this.classSelectionGridView.ReadOnly = true;
			this.classSelectionGridView.RowHeadersVisible = false;
			this.classSelectionGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.classSelectionGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.classSelectionGridView_CellMouseDoubleClick);
			this.classSelectionGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.classSelectionGridView_RowEnter);
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.DataPropertyName = "ID";
			this.dataGridViewTextBoxColumn1.FillWeight = 10F;
			resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.DataPropertyName = "Name";
			this.dataGridViewTextBoxColumn2.FillWeight = 45F;
			resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.ReadOnly = true;
			// 
			// SpecLevelRequirement
			// 
			this.SpecLevelRequirement.DataPropertyName = "SpecLevelRequirement";
			this.SpecLevelRequirement.FillWeight = 15F;
			resources.ApplyResources(this.SpecLevelRequirement, "SpecLevelRequirement");
			this.SpecLevelRequirement.Name = "SpecLevelRequirement";
			this.SpecLevelRequirement.ReadOnly = true;
			// 
			// dataGridViewTextBoxColumn3
			// 
			this.dataGridViewTextBoxColumn3.DataPropertyName = "SpecKeyName";
			this.dataGridViewTextBoxColumn3.FillWeight = 30F;
			resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn3.ReadOnly = true;
			// 
			// classSelectionGridObjectId
			// 
			this.classSelectionGridObjectId.DataPropertyName = "StyleID";
			resources.ApplyResources(this.classSelectionGridObjectId, "classSelectionGridObjectId");
			this.classSelectionGridObjectId.Name = "classSelectionGridObjectId";
			this.classSelectionGridObjectId.ReadOnly = true;
			// 
			// classDataBindingSource
			// 
			this.classDataBindingSource.DataSource = typeof(VELTALOR.Database.DBStyle);
			// 
			// classStylesTreeView
			// 
			resources.ApplyResources(this.classStylesTreeView, "classStylesTreeView");
			this.classStylesTreeView.Name = "classStylesTreeView";
			this.classStylesTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.classStylesTreeView_AfterSelect);
			// 
			// loadButton
			// 
			resources.ApplyResources(this.loadButton, "loadButton");
			this.loadButton.Image = global::BelbeVex.Properties.Resources.icon_ok;
			this.loadButton.Name = "loadButton";
			this.loadButton.UseVisualStyleBackColor = true;
			this.loadButton.Click += new System.EventHandler(this.loadStyleButton_Click);
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Image = global::BelbeVex.Properties.Resources.icon_remove;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.loadingProgressBar,
			this.loadingLabel});
			resources.ApplyResources(this.statusStrip1, "statusStrip1");
			this.statusStrip1.Name = "statusStrip1";
			// 
			// loadingProgressBar
			// 
			this.loadingProgressBar.Name = "loadingProgressBar";
			resources.ApplyResources(this.loadingProgressBar, "loadingProgressBar");
			// 
			// loadingLabel
			// 
			this.loadingLabel.Name = "loadingLabel";
			resources.ApplyResources(this.loadingLabel, "loadingLabel");
			// 
			// stylesPageBrowser
			// 
			resources.ApplyResources(this.stylesPageBrowser, "stylesPageBrowser");
			this.stylesPageBrowser.CurrentPage = 1;
			this.stylesPageBrowser.EntriesPerPage = 100;
			this.stylesPageBrowser.LabelCurrentShownEntriesLabel = "Entry {0} to {1} of {2}";
			this.stylesPageBrowser.LabelTotalPages = "of {0}";
			this.stylesPageBrowser.Name = "stylesPageBrowser";
			this.stylesPageBrowser.TotalEntriesCount = 0;
			this.stylesPageBrowser.PageChanged += new BelbeVex.CustomControls.PageChangedHandler(this.stylesPageBrowser_PageChanged);
			// 
			// iconId_textbox
			// 
			resources.ApplyResources(this.iconId_textbox, "iconId_textbox");
			this.iconId_textbox.Name = "iconId_textbox";
			this.iconId_textbox.RegexPreset = RegExControls.RegExTextBox.RegexPresets.Integer;
			this.iconId_textbox.Regular_Expression = null;
			// 
			// iDDataGridViewTextBoxColumn
			// 
			this.iDDataGridViewTextBoxColumn.DataPropertyName = "ID";
			this.iDDataGridViewTextBoxColumn.FillWeight = 10F;
			resources.ApplyResources(this.iDDataGridViewTextBoxColumn, "iDDataGridViewTextBoxColumn");
			this.iDDataGridViewTextBoxColumn.Name = "iDDataGridViewTextBoxColumn";
			this.iDDataGridViewTextBoxColumn.ReadOnly = true;
			this.iDDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// nameDataGridViewTextBoxColumn
			// 
			this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
			this.nameDataGridViewTextBoxColumn.FillWeight = 45F;
			resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
			this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
			this.nameDataGridViewTextBoxColumn.ReadOnly = true;
			this.nameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// SpecKeyName
			// 
			this.SpecKeyName.DataPropertyName = "SpecLevelRequirement";
			this.SpecKeyName.FillWeight = 10F;
			resources.ApplyResources(this.SpecKeyName, "SpecKeyName");
			this.SpecKeyName.Name = "SpecKeyName";
			this.SpecKeyName.ReadOnly = true;
			this.SpecKeyName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// specKeyNameDataGridViewTextBoxColumn
			// 
			this.specKeyNameDataGridViewTextBoxColumn.DataPropertyName = "SpecKeyName";
			this.specKeyNameDataGridViewTextBoxColumn.FillWeight = 20F;
			resources.ApplyResources(this.specKeyNameDataGridViewTextBoxColumn, "specKeyNameDataGridViewTextBoxColumn");
			this.specKeyNameDataGridViewTextBoxColumn.Name = "specKeyNameDataGridViewTextBoxColumn";
			this.specKeyNameDataGridViewTextBoxColumn.ReadOnly = true;
			this.specKeyNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// selectionGridStyleID
			// 
			this.selectionGridStyleID.DataPropertyName = "StyleID";
			resources.ApplyResources(this.selectionGridStyleID, "selectionGridStyleID");
			this.selectionGridStyleID.Name = "selectionGridStyleID";
			this.selectionGridStyleID.ReadOnly = true;
			this.selectionGridStyleID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// selectionGridClassName
			// 
			this.selectionGridClassName.DataPropertyName = "ClassName";
			this.selectionGridClassName.FillWeight = 15F;
			resources.ApplyResources(this.selectionGridClassName, "selectionGridClassName");
			this.selectionGridClassName.Name = "selectionGridClassName";
			this.selectionGridClassName.ReadOnly = true;
			this.selectionGridClassName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// OpenStyle
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.loadButton);
			this.Controls.Add(this.tabControl1);
			this.MinimizeBox = false;
			this.Name = "OpenStyle";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.OpenStyle_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.selectionGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.styleDataBindingSource)).EndInit();
			this.searchGroupBox.ResumeLayout(false);
			this.searchGroupBox.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.classSelectionGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.classDataBindingSource)).EndInit();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Button loadButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.GroupBox searchGroupBox;
		private System.Windows.Forms.TextBox searchKeywords;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button searchButton;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripProgressBar loadingProgressBar;
		private System.Windows.Forms.ToolStripStatusLabel loadingLabel;
		private System.Windows.Forms.DataGridView selectionGridView;
		private System.Windows.Forms.BindingSource styleDataBindingSource;
		private System.Windows.Forms.Button selectIcon_button;
		private System.Windows.Forms.Button searchByIconId_button;
		private RegExControls.RegExTextBox iconId_textbox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TreeView classStylesTreeView;
		private System.Windows.Forms.Label classSelectorLabel;
		private System.Windows.Forms.DataGridView classSelectionGridView;
		private System.Windows.Forms.BindingSource classDataBindingSource;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.DataGridViewTextBoxColumn SpecLevelRequirement;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private System.Windows.Forms.DataGridViewTextBoxColumn classSelectionGridObjectId;
		private BelbeVex.CustomControls.PageBrowser stylesPageBrowser;
		private System.Windows.Forms.DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn SpecKeyName;
		private System.Windows.Forms.DataGridViewTextBoxColumn specKeyNameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn selectionGridStyleID;
		private System.Windows.Forms.DataGridViewTextBoxColumn selectionGridClassName;
	}
}
