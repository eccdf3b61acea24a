/*
 * Shows a modal dialog with a caller-supplied message and returns what the user typed; Prompt
 * returns the captured text when the accept button closes the dialog with OK.
 */
using System;
using System.Windows.Forms;

using BelbeVex.Properties;

namespace BelbeVex
{
    public partial class PasswordPrompter : Form
    {
        private string m_password;
        internal string Password
        {
            get { return m_password; }
            set { m_password = value; }
        }

        public PasswordPrompter(string message)
        {
            InitializeComponent();

            message_label.Text = message;
        }

        private void accept_button_Click(Object sender, EventArgs e)
        {
            // The text is copied here so Password still holds it after the dialog closes.
            m_password = password_textbox.Text;
            DialogResult = System.Windows.Forms.DialogResult.OK;

            Close();
        }

        public static string Prompt(string message)
        {
            using (PasswordPrompter p = new PasswordPrompter(message))
            {
                if (p.ShowDialog() == DialogResult.OK)
                {
                    return p.Password;
                }
            }
            // Cancelling or closing the window also yields an empty string, so callers cannot tell
            // it from an empty password.
            return string.Empty;
        }
    }
}
