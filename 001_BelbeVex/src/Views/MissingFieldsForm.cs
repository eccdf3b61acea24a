using System.Drawing;
using System.Windows.Forms;
using BelbeVex.CustomControls;

namespace BelbeVex.Views
{
    /// <summary>
    /// Shows the fields of a data object that its form has no control for
    /// </summary>
    public class MissingFieldsForm : Form
    {
        private CustomFieldsControl fieldsControl = new CustomFieldsControl();

        public MissingFieldsForm()
        {
            Text = "Missing fields";
            ClientSize = new Size(400, 300);
            ShowInTaskbar = false;
            fieldsControl.Dock = DockStyle.Fill;
            Controls.Add(fieldsControl);
        }

        public void AddControl(string name, string value, MissingFieldsField.TextBoxCallback callback)
        {
            fieldsControl.AddControl(name, value, callback);
        }
    }
}
