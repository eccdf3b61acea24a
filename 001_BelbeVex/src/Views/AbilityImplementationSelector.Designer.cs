namespace BelbeVex.Views
{
    partial class AbilityImplementationSelector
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AbilityImplementationSelector));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.selectButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.implementationTreeView = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.sortByParent = new System.Windows.Forms.RadioButton();
            this.sortByName = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.searchKeywords = new System.Windows.Forms.TextBox();
            this.searchButton = new System.Windows.Forms.Button();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusProgressBar,
            this.statusLabel});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // statusProgressBar
            // 
            this.statusProgressBar.Name = "statusProgressBar";
            resources.ApplyResources(this.statusProgressBar, "statusProgressBar");
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            resources.ApplyResources(this.statusLabel, "statusLabel");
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
            // implementationTreeView
            // 
            resources.ApplyResources(this.implementationTreeView, "implementationTreeView");
            this.implementationTreeView.Name = "implementationTreeView";
            this.implementationTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.implementationTreeView_AfterSelect);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // sortByParent
            // 
            resources.ApplyResources(this.sortByParent, "sortByParent");
            this.sortByParent.Checked = true;
            this.sortByParent.Name = "sortByParent";
            this.sortByParent.TabStop = true;
            this.sortByParent.UseVisualStyleBackColor = true;
            this.sortByParent.CheckedChanged += new System.EventHandler(this.sortByParent_CheckedChanged);
            // 
            // sortByName
            // 
            resources.ApplyResources(this.sortByName, "sortByName");
            this.sortByName.Name = "sortByName";
            this.sortByName.UseVisualStyleBackColor = true;
            this.sortByName.CheckedChanged += new System.EventHandler(this.sortByName_CheckedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // searchKeywords
            // 
            resources.ApplyResources(this.searchKeywords, "searchKeywords");
            this.searchKeywords.Name = "searchKeywords";
            this.searchKeywords.KeyUp += new System.Windows.Forms.KeyEventHandler(this.searchKeywords_KeyUp);
            // 
            // searchButton
            // 
            this.searchButton.Image = global::BelbeVex.Properties.Resources.icon_search;
            resources.ApplyResources(this.searchButton, "searchButton");
            this.searchButton.Name = "searchButton";
            this.searchButton.UseVisualStyleBackColor = true;
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // AbilityImplementationSelector
            // 
            this.AcceptButton = this.selectButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.searchButton);
            this.Controls.Add(this.searchKeywords);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.sortByName);
            this.Controls.Add(this.sortByParent);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.implementationTreeView);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.selectButton);
            this.Controls.Add(this.statusStrip1);
            this.MinimizeBox = false;
            this.Name = "AbilityImplementationSelector";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AbilityImplementationSelector_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar statusProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.Button selectButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.TreeView implementationTreeView;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton sortByParent;
        private System.Windows.Forms.RadioButton sortByName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox searchKeywords;
        private System.Windows.Forms.Button searchButton;
    }
}
