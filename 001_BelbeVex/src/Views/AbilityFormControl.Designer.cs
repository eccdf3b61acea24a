using BelbeVex.CustomControls;
namespace BelbeVex.Views
{    
    partial class AbilityFormControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AbilityFormControl));
            this.abilityIconPreview = new BelbeVex.CustomControls.IconImageControl();
            this.ability_icon_id_textbox = new RegExControls.RegExTextBox();
            this.abilityBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.abilitySelectIconButton = new System.Windows.Forms.Button();
            this.selectImplementationButton = new System.Windows.Forms.Button();
            this.ability_implementation_textbox = new RegExControls.RegExTextBox();
            this.ability_description_textbox = new System.Windows.Forms.TextBox();
            this.ability_name_textbox = new System.Windows.Forms.TextBox();
            this.ability_keyname_textbox = new System.Windows.Forms.TextBox();
            System.Windows.Forms.GroupBox groupBox12;
            System.Windows.Forms.Label label4;
            System.Windows.Forms.GroupBox groupBox1;
            System.Windows.Forms.Label label5;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label1;
            groupBox12 = new System.Windows.Forms.GroupBox();
            label4 = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            label5 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.abilityBindingSource)).BeginInit();
            groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox12
            // 
            resources.ApplyResources(groupBox12, "groupBox12");
            groupBox12.Controls.Add(this.abilityIconPreview);
            groupBox12.Controls.Add(label4);
            groupBox12.Controls.Add(this.ability_icon_id_textbox);
            groupBox12.Controls.Add(this.abilitySelectIconButton);
            groupBox12.Name = "groupBox12";
            groupBox12.TabStop = false;
            // 
            // abilityIconPreview
            // 
            resources.ApplyResources(this.abilityIconPreview, "abilityIconPreview");
            this.abilityIconPreview.BackColor = System.Drawing.Color.Transparent;
            this.abilityIconPreview.IsSelected = false;
            this.abilityIconPreview.MaximumSize = new System.Drawing.Size(210, 38);
            this.abilityIconPreview.MinimumSize = new System.Drawing.Size(210, 38);
            this.abilityIconPreview.Name = "abilityIconPreview";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // ability_icon_id_textbox
            // 
            resources.ApplyResources(this.ability_icon_id_textbox, "ability_icon_id_textbox");
            this.ability_icon_id_textbox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.abilityBindingSource, "IconID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ability_icon_id_textbox.Name = "ability_icon_id_textbox";
            this.ability_icon_id_textbox.RegexPreset = RegExControls.RegExTextBox.RegexPresets.Integer;
            this.ability_icon_id_textbox.Regular_Expression = "";
            // 
            // abilityBindingSource
            // 
            this.abilityBindingSource.DataSource = typeof(VELTALOR.Database.DBAbility);
            this.abilityBindingSource.CurrentItemChanged += new System.EventHandler(this.abilityBindingSource_CurrentItemChanged);
            // 
            // abilitySelectIconButton
            // 
            resources.ApplyResources(this.abilitySelectIconButton, "abilitySelectIconButton");
            this.abilitySelectIconButton.Name = "abilitySelectIconButton";
            this.abilitySelectIconButton.UseVisualStyleBackColor = true;
            this.abilitySelectIconButton.Click += new System.EventHandler(this.abilitySelectIconButton_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Controls.Add(this.selectImplementationButton);
            groupBox1.Controls.Add(this.ability_implementation_textbox);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(this.ability_description_textbox);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(this.ability_name_textbox);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(this.ability_keyname_textbox);
            groupBox1.Controls.Add(label1);
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // selectImplementationButton
            // 
            resources.ApplyResources(this.selectImplementationButton, "selectImplementationButton");
            this.selectImplementationButton.Name = "selectImplementationButton";
            this.selectImplementationButton.UseVisualStyleBackColor = true;
            this.selectImplementationButton.Click += new System.EventHandler(this.selectImplementationButton_Click);
            // 
            // ability_implementation_textbox
            // 
            resources.ApplyResources(this.ability_implementation_textbox, "ability_implementation_textbox");
            this.ability_implementation_textbox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.abilityBindingSource, "Implementation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ability_implementation_textbox.Name = "ability_implementation_textbox";
            this.ability_implementation_textbox.RegexPreset = RegExControls.RegExTextBox.RegexPresets.None;
            this.ability_implementation_textbox.Regular_Expression = "^[a-zA-Z_.]+$";
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // ability_description_textbox
            // 
            resources.ApplyResources(this.ability_description_textbox, "ability_description_textbox");
            this.ability_description_textbox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.abilityBindingSource, "Description", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ability_description_textbox.Name = "ability_description_textbox";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // ability_name_textbox
            // 
            resources.ApplyResources(this.ability_name_textbox, "ability_name_textbox");
            this.ability_name_textbox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.abilityBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ability_name_textbox.Name = "ability_name_textbox";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // ability_keyname_textbox
            // 
            resources.ApplyResources(this.ability_keyname_textbox, "ability_keyname_textbox");
            this.ability_keyname_textbox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.abilityBindingSource, "KeyName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ability_keyname_textbox.Name = "ability_keyname_textbox";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // AbilityFormControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(groupBox1);
            this.Controls.Add(groupBox12);
            this.MinimumSize = new System.Drawing.Size(469, 289);
            this.Name = "AbilityFormControl";
            groupBox12.ResumeLayout(false);
            groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.abilityBindingSource)).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private CustomControls.IconImageControl abilityIconPreview;
        private RegExControls.RegExTextBox ability_icon_id_textbox;
        private System.Windows.Forms.Button abilitySelectIconButton;
        private System.Windows.Forms.TextBox ability_keyname_textbox;
        private System.Windows.Forms.TextBox ability_name_textbox;
        private System.Windows.Forms.BindingSource abilityBindingSource;
        private RegExControls.RegExTextBox ability_implementation_textbox;
        private System.Windows.Forms.TextBox ability_description_textbox;
        private System.Windows.Forms.Button selectImplementationButton;
    }
}
