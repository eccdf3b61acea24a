namespace BelbeVex
{
    partial class PasswordPrompter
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordPrompter));
            this.message_label = new System.Windows.Forms.Label();
            this.password_textbox = new System.Windows.Forms.TextBox();
            this.accept_button = new System.Windows.Forms.Button();
            this.cancel_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // message_label
            // 
            resources.ApplyResources(this.message_label, "message_label");
            this.message_label.Name = "message_label";
            // 
            // password_textbox
            // 
            resources.ApplyResources(this.password_textbox, "password_textbox");
            this.password_textbox.Name = "password_textbox";
            // 
            // accept_button
            // 
            resources.ApplyResources(this.accept_button, "accept_button");
            this.accept_button.Image = global::BelbeVex.Properties.Resources.icon_ok;
            this.accept_button.Name = "accept_button";
            this.accept_button.UseVisualStyleBackColor = true;
            this.accept_button.Click += new System.EventHandler(this.accept_button_Click);
            // 
            // cancel_button
            // 
            resources.ApplyResources(this.cancel_button, "cancel_button");
            this.cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel_button.Image = global::BelbeVex.Properties.Resources.icon_remove;
            this.cancel_button.Name = "cancel_button";
            this.cancel_button.UseVisualStyleBackColor = true;
            // 
            // PasswordPrompter
            // 
            this.AcceptButton = this.accept_button;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel_button;
            this.Controls.Add(this.cancel_button);
            this.Controls.Add(this.accept_button);
            this.Controls.Add(this.password_textbox);
            this.Controls.Add(this.message_label);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordPrompter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label message_label;
        private System.Windows.Forms.TextBox password_textbox;
        private System.Windows.Forms.Button accept_button;
        private System.Windows.Forms.Button cancel_button;
    }
}
