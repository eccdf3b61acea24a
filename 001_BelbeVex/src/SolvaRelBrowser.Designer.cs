namespace BelbeVex
{
    partial class SolvaRelBrowser
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolvaRelBrowser));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.allModelsTreeView = new System.Windows.Forms.TreeView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.itemModelsDataGrid = new System.Windows.Forms.DataGridView();
            this.modelIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.categoryDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isArmorDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.isWeaponDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.weaponHandNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isSiegeWeaponDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.isHousingItemDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.isWorldObjectDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.isInventoryDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.itemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.itemModelSearchButton = new System.Windows.Forms.Button();
            this.itemModelSearchTextbox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.mobModelsDataGrid = new System.Windows.Forms.DataGridView();
            this.modelIdDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isBipedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.isFemaleDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.isVampiirDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsDemon = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsAnimal = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsOther = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.mountIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mobBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.mobModelSearchButton = new System.Windows.Forms.Button();
            this.mobModelSearchTextbox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.modelPicture = new System.Windows.Forms.PictureBox();
            this.currentModelLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.DawnOfLightLink = new System.Windows.Forms.LinkLabel();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemModelsDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemBindingSource)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mobModelsDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mobBindingSource)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.modelPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusProgressBar,
            this.statusLabel});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // statusProgressBar
            // 
            resources.ApplyResources(this.statusProgressBar, "statusProgressBar");
            this.statusProgressBar.Name = "statusProgressBar";
            // 
            // statusLabel
            // 
            resources.ApplyResources(this.statusLabel, "statusLabel");
            this.statusLabel.Name = "statusLabel";
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Controls.Add(this.allModelsTreeView);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // allModelsTreeView
            // 
            resources.ApplyResources(this.allModelsTreeView, "allModelsTreeView");
            this.allModelsTreeView.Name = "allModelsTreeView";
            this.allModelsTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.modelsTreeView_AfterSelect);
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Controls.Add(this.itemModelsDataGrid);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // itemModelsDataGrid
            // 
            resources.ApplyResources(this.itemModelsDataGrid, "itemModelsDataGrid");
            this.itemModelsDataGrid.AllowUserToAddRows = false;
            this.itemModelsDataGrid.AllowUserToDeleteRows = false;
            this.itemModelsDataGrid.AllowUserToOrderColumns = true;
            this.itemModelsDataGrid.AllowUserToResizeRows = false;
            this.itemModelsDataGrid.AutoGenerateColumns = false;
            this.itemModelsDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.itemModelsDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.itemModelsDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.modelIdDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.categoryDataGridViewTextBoxColumn,
            this.isArmorDataGridViewCheckBoxColumn,
            this.isWeaponDataGridViewCheckBoxColumn,
            this.weaponHandNameDataGridViewTextBoxColumn,
            this.isSiegeWeaponDataGridViewCheckBoxColumn,
            this.isHousingItemDataGridViewCheckBoxColumn,
            this.isWorldObjectDataGridViewCheckBoxColumn,
            this.isInventoryDataGridViewCheckBoxColumn,
            this.dataGridViewCheckBoxColumn1});
            this.itemModelsDataGrid.DataSource = this.itemBindingSource;
            this.itemModelsDataGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.itemModelsDataGrid.MultiSelect = false;
            this.itemModelsDataGrid.Name = "itemModelsDataGrid";
            this.itemModelsDataGrid.RowHeadersVisible = false;
            this.itemModelsDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.itemModelsDataGrid.VirtualMode = true;
            this.itemModelsDataGrid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.itemModelsDataGrid_RowEnter);
            // 
            // modelIdDataGridViewTextBoxColumn
            // 
            this.modelIdDataGridViewTextBoxColumn.DataPropertyName = "ModelId";
            this.modelIdDataGridViewTextBoxColumn.FillWeight = 6F;
            resources.ApplyResources(this.modelIdDataGridViewTextBoxColumn, "modelIdDataGridViewTextBoxColumn");
            this.modelIdDataGridViewTextBoxColumn.Name = "modelIdDataGridViewTextBoxColumn";
            this.modelIdDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.FillWeight = 19F;
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // categoryDataGridViewTextBoxColumn
            // 
            this.categoryDataGridViewTextBoxColumn.DataPropertyName = "Category";
            this.categoryDataGridViewTextBoxColumn.FillWeight = 15F;
            resources.ApplyResources(this.categoryDataGridViewTextBoxColumn, "categoryDataGridViewTextBoxColumn");
            this.categoryDataGridViewTextBoxColumn.Name = "categoryDataGridViewTextBoxColumn";
            this.categoryDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // isArmorDataGridViewCheckBoxColumn
            // 
            this.isArmorDataGridViewCheckBoxColumn.DataPropertyName = "IsArmor";
            this.isArmorDataGridViewCheckBoxColumn.FillWeight = 5F;
            resources.ApplyResources(this.isArmorDataGridViewCheckBoxColumn, "isArmorDataGridViewCheckBoxColumn");
            this.isArmorDataGridViewCheckBoxColumn.Name = "isArmorDataGridViewCheckBoxColumn";
            this.isArmorDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // isWeaponDataGridViewCheckBoxColumn
            // 
            this.isWeaponDataGridViewCheckBoxColumn.DataPropertyName = "IsWeapon";
            this.isWeaponDataGridViewCheckBoxColumn.FillWeight = 5F;
            resources.ApplyResources(this.isWeaponDataGridViewCheckBoxColumn, "isWeaponDataGridViewCheckBoxColumn");
            this.isWeaponDataGridViewCheckBoxColumn.Name = "isWeaponDataGridViewCheckBoxColumn";
            this.isWeaponDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // weaponHandNameDataGridViewTextBoxColumn
            // 
            this.weaponHandNameDataGridViewTextBoxColumn.DataPropertyName = "WeaponHandName";
            this.weaponHandNameDataGridViewTextBoxColumn.FillWeight = 10F;
            resources.ApplyResources(this.weaponHandNameDataGridViewTextBoxColumn, "weaponHandNameDataGridViewTextBoxColumn");
            this.weaponHandNameDataGridViewTextBoxColumn.Name = "weaponHandNameDataGridViewTextBoxColumn";
            this.weaponHandNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // isSiegeWeaponDataGridViewCheckBoxColumn
            // 
            this.isSiegeWeaponDataGridViewCheckBoxColumn.DataPropertyName = "IsSiegeWeapon";
            this.isSiegeWeaponDataGridViewCheckBoxColumn.FillWeight = 5F;
            resources.ApplyResources(this.isSiegeWeaponDataGridViewCheckBoxColumn, "isSiegeWeaponDataGridViewCheckBoxColumn");
            this.isSiegeWeaponDataGridViewCheckBoxColumn.Name = "isSiegeWeaponDataGridViewCheckBoxColumn";
            this.isSiegeWeaponDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // isHousingItemDataGridViewCheckBoxColumn
            // 
            this.isHousingItemDataGridViewCheckBoxColumn.DataPropertyName = "IsHousingItem";
            this.isHousingItemDataGridViewCheckBoxColumn.FillWeight = 5F;
            resources.ApplyResources(this.isHousingItemDataGridViewCheckBoxColumn, "isHousingItemDataGridViewCheckBoxColumn");
            this.isHousingItemDataGridViewCheckBoxColumn.Name = "isHousingItemDataGridViewCheckBoxColumn";
            this.isHousingItemDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // isWorldObjectDataGridViewCheckBoxColumn
            // 
            this.isWorldObjectDataGridViewCheckBoxColumn.DataPropertyName = "IsWorldObject";
            this.isWorldObjectDataGridViewCheckBoxColumn.FillWeight = 5F;
            resources.ApplyResources(this.isWorldObjectDataGridViewCheckBoxColumn, "isWorldObjectDataGridViewCheckBoxColumn");
            this.isWorldObjectDataGridViewCheckBoxColumn.Name = "isWorldObjectDataGridViewCheckBoxColumn";
            this.isWorldObjectDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // isInventoryDataGridViewCheckBoxColumn
            // 
            this.isInventoryDataGridViewCheckBoxColumn.DataPropertyName = "IsInventory";
            this.isInventoryDataGridViewCheckBoxColumn.FillWeight = 5F;
            resources.ApplyResources(this.isInventoryDataGridViewCheckBoxColumn, "isInventoryDataGridViewCheckBoxColumn");
            this.isInventoryDataGridViewCheckBoxColumn.Name = "isInventoryDataGridViewCheckBoxColumn";
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "IsOther";
            this.dataGridViewCheckBoxColumn1.FillWeight = 5F;
            resources.ApplyResources(this.dataGridViewCheckBoxColumn1, "dataGridViewCheckBoxColumn1");
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            // 
            // itemBindingSource
            // 
            this.itemBindingSource.DataSource = typeof(VELTALOR.Util.SolvaRel.Item);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.itemModelSearchButton);
            this.groupBox1.Controls.Add(this.itemModelSearchTextbox);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // itemModelSearchButton
            // 
            resources.ApplyResources(this.itemModelSearchButton, "itemModelSearchButton");
            this.itemModelSearchButton.Name = "itemModelSearchButton";
            this.itemModelSearchButton.UseVisualStyleBackColor = true;
            this.itemModelSearchButton.Click += new System.EventHandler(this.itemModelSearchButton_Click);
            // 
            // itemModelSearchTextbox
            // 
            resources.ApplyResources(this.itemModelSearchTextbox, "itemModelSearchTextbox");
            this.itemModelSearchTextbox.Name = "itemModelSearchTextbox";
            this.itemModelSearchTextbox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.itemModelSearchTextbox_KeyDown);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tabPage3
            // 
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Controls.Add(this.mobModelsDataGrid);
            this.tabPage3.Controls.Add(this.groupBox2);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // mobModelsDataGrid
            // 
            resources.ApplyResources(this.mobModelsDataGrid, "mobModelsDataGrid");
            this.mobModelsDataGrid.AllowUserToAddRows = false;
            this.mobModelsDataGrid.AllowUserToDeleteRows = false;
            this.mobModelsDataGrid.AllowUserToOrderColumns = true;
            this.mobModelsDataGrid.AllowUserToResizeRows = false;
            this.mobModelsDataGrid.AutoGenerateColumns = false;
            this.mobModelsDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.mobModelsDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mobModelsDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.modelIdDataGridViewTextBoxColumn1,
            this.nameDataGridViewTextBoxColumn1,
            this.isBipedDataGridViewCheckBoxColumn,
            this.isFemaleDataGridViewCheckBoxColumn,
            this.isVampiirDataGridViewCheckBoxColumn,
            this.IsDemon,
            this.IsAnimal,
            this.IsOther,
            this.mountIdDataGridViewTextBoxColumn});
            this.mobModelsDataGrid.DataSource = this.mobBindingSource;
            this.mobModelsDataGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.mobModelsDataGrid.MultiSelect = false;
            this.mobModelsDataGrid.Name = "mobModelsDataGrid";
            this.mobModelsDataGrid.RowHeadersVisible = false;
            this.mobModelsDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.mobModelsDataGrid.VirtualMode = true;
            this.mobModelsDataGrid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.mobModelsDataGrid_RowEnter);
            // 
            // modelIdDataGridViewTextBoxColumn1
            // 
            this.modelIdDataGridViewTextBoxColumn1.DataPropertyName = "ModelId";
            this.modelIdDataGridViewTextBoxColumn1.FillWeight = 10F;
            resources.ApplyResources(this.modelIdDataGridViewTextBoxColumn1, "modelIdDataGridViewTextBoxColumn1");
            this.modelIdDataGridViewTextBoxColumn1.Name = "modelIdDataGridViewTextBoxColumn1";
            this.modelIdDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // nameDataGridViewTextBoxColumn1
            // 
            this.nameDataGridViewTextBoxColumn1.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn1.FillWeight = 20F;
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn1, "nameDataGridViewTextBoxColumn1");
            this.nameDataGridViewTextBoxColumn1.Name = "nameDataGridViewTextBoxColumn1";
            this.nameDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // isBipedDataGridViewCheckBoxColumn
            // 
            this.isBipedDataGridViewCheckBoxColumn.DataPropertyName = "IsBiped";
            this.isBipedDataGridViewCheckBoxColumn.FillWeight = 10F;
            resources.ApplyResources(this.isBipedDataGridViewCheckBoxColumn, "isBipedDataGridViewCheckBoxColumn");
            this.isBipedDataGridViewCheckBoxColumn.Name = "isBipedDataGridViewCheckBoxColumn";
            this.isBipedDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // isFemaleDataGridViewCheckBoxColumn
            // 
            this.isFemaleDataGridViewCheckBoxColumn.DataPropertyName = "IsFemale";
            this.isFemaleDataGridViewCheckBoxColumn.FillWeight = 10F;
            resources.ApplyResources(this.isFemaleDataGridViewCheckBoxColumn, "isFemaleDataGridViewCheckBoxColumn");
            this.isFemaleDataGridViewCheckBoxColumn.Name = "isFemaleDataGridViewCheckBoxColumn";
            this.isFemaleDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // isVampiirDataGridViewCheckBoxColumn
            // 
            this.isVampiirDataGridViewCheckBoxColumn.DataPropertyName = "IsVampiir";
            this.isVampiirDataGridViewCheckBoxColumn.FillWeight = 10F;
            resources.ApplyResources(this.isVampiirDataGridViewCheckBoxColumn, "isVampiirDataGridViewCheckBoxColumn");
            this.isVampiirDataGridViewCheckBoxColumn.Name = "isVampiirDataGridViewCheckBoxColumn";
            this.isVampiirDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // IsDemon
            // 
            this.IsDemon.DataPropertyName = "IsDemon";
            this.IsDemon.FillWeight = 10F;
            resources.ApplyResources(this.IsDemon, "IsDemon");
            this.IsDemon.Name = "IsDemon";
            this.IsDemon.ReadOnly = true;
            // 
            // IsAnimal
            // 
            this.IsAnimal.DataPropertyName = "IsAnimal";
            this.IsAnimal.FillWeight = 10F;
            resources.ApplyResources(this.IsAnimal, "IsAnimal");
            this.IsAnimal.Name = "IsAnimal";
            this.IsAnimal.ReadOnly = true;
            // 
            // IsOther
            // 
            this.IsOther.DataPropertyName = "IsOther";
            this.IsOther.FillWeight = 10F;
            resources.ApplyResources(this.IsOther, "IsOther");
            this.IsOther.Name = "IsOther";
            this.IsOther.ReadOnly = true;
            // 
            // mountIdDataGridViewTextBoxColumn
            // 
            this.mountIdDataGridViewTextBoxColumn.DataPropertyName = "MountId";
            this.mountIdDataGridViewTextBoxColumn.FillWeight = 10F;
            resources.ApplyResources(this.mountIdDataGridViewTextBoxColumn, "mountIdDataGridViewTextBoxColumn");
            this.mountIdDataGridViewTextBoxColumn.Name = "mountIdDataGridViewTextBoxColumn";
            this.mountIdDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // mobBindingSource
            // 
            this.mobBindingSource.DataSource = typeof(VELTALOR.Util.SolvaRel.Mob);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.mobModelSearchButton);
            this.groupBox2.Controls.Add(this.mobModelSearchTextbox);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // mobModelSearchButton
            // 
            resources.ApplyResources(this.mobModelSearchButton, "mobModelSearchButton");
            this.mobModelSearchButton.Name = "mobModelSearchButton";
            this.mobModelSearchButton.UseVisualStyleBackColor = true;
            this.mobModelSearchButton.Click += new System.EventHandler(this.mobModelSearchButton_Click);
            // 
            // mobModelSearchTextbox
            // 
            resources.ApplyResources(this.mobModelSearchTextbox, "mobModelSearchTextbox");
            this.mobModelSearchTextbox.Name = "mobModelSearchTextbox";
            this.mobModelSearchTextbox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mobModelSearchTextbox_KeyDown);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // modelPicture
            // 
            resources.ApplyResources(this.modelPicture, "modelPicture");
            this.modelPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.modelPicture.Name = "modelPicture";
            this.modelPicture.TabStop = false;
            // 
            // currentModelLabel
            // 
            resources.ApplyResources(this.currentModelLabel, "currentModelLabel");
            this.currentModelLabel.Name = "currentModelLabel";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // DawnOfLightLink
            // 
            resources.ApplyResources(this.DawnOfLightLink, "DawnOfLightLink");
            this.DawnOfLightLink.Name = "DawnOfLightLink";
            this.DawnOfLightLink.TabStop = true;
            this.DawnOfLightLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DawnOfLightLink_LinkClicked);
            // 
            // SolvaRelBrowser
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DawnOfLightLink);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.currentModelLabel);
            this.Controls.Add(this.modelPicture);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "SolvaRelBrowser";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.itemModelsDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemBindingSource)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mobModelsDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mobBindingSource)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.modelPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar statusProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.PictureBox modelPicture;
        private System.Windows.Forms.TreeView allModelsTreeView;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.DataGridView itemModelsDataGrid;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button itemModelSearchButton;
        private System.Windows.Forms.TextBox itemModelSearchTextbox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource itemBindingSource;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isUndefinedDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridView mobModelsDataGrid;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button mobModelSearchButton;
        private System.Windows.Forms.TextBox mobModelSearchTextbox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.BindingSource mobBindingSource;
        private System.Windows.Forms.Label currentModelLabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.LinkLabel DawnOfLightLink;
        private System.Windows.Forms.DataGridViewTextBoxColumn modelIdDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isBipedDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isFemaleDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isVampiirDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsDemon;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsAnimal;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsOther;
        private System.Windows.Forms.DataGridViewTextBoxColumn mountIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn modelIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn categoryDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isArmorDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isWeaponDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn weaponHandNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isSiegeWeaponDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isHousingItemDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isWorldObjectDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isInventoryDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
    }
}
