using System.Windows.Forms;
using BelbeVex.DataObjects;
using BelbeVex.Views;

namespace BelbeVex.CustomControls
{
    /// <summary>
    /// Rows of a label and a text box, one for each field that the form has no control for
    /// </summary>
    public class CustomFieldsControl : UserControl
    {
        private TableLayoutPanel fieldsPanel = new TableLayoutPanel();

        public CustomFieldsControl()
        {
            AutoScroll = true;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fieldsPanel.Dock = DockStyle.Top;
            fieldsPanel.AutoSize = true;
            fieldsPanel.ColumnCount = 2;
            fieldsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            // The value column takes all width the labels leave, and the Left|Right anchor
            // stretches each box across it.
            fieldsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            Controls.Add(fieldsPanel);
        }

        public void ClearControls()
        {
            fieldsPanel.Controls.Clear();
            // AddRow places rows at RowCount, so it must go back to 0 or the next fields start
            // below the cleared ones.
            fieldsPanel.RowCount = 0;
        }

        /// <summary>
        /// A field without a callback is shown read-only
        /// </summary>
        public void AddControl(CustomField field)
        {
            // The box is named after the field, so Controls.Find with the field name reaches it.
            TextBox valueBox = AddRow(field.Name, field.Value);
            if (field.Callback == null)
                valueBox.ReadOnly = true;
            else
                valueBox.TextChanged += (sender, e) => field.Callback(valueBox, valueBox.Text);
        }

        /// <summary>
        /// Rows added this way are always editable.
        /// </summary>
        public void AddControl(string name, string value, MissingFieldsField.TextBoxCallback callback)
        {
            TextBox valueBox = AddRow(name, value);
            valueBox.TextChanged += (sender, e) => callback(valueBox, valueBox.Text);
        }

        private TextBox AddRow(string name, string value)
        {
            Label nameLabel = new Label();
            nameLabel.Text = name + ":";
            nameLabel.AutoSize = true;
            nameLabel.Anchor = AnchorStyles.Left;
            TextBox valueBox = new TextBox();
            valueBox.Name = name;
            valueBox.Text = value;
            valueBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            // The row index is RowCount before the increment: the first row is 0, the second 1.
            fieldsPanel.Controls.Add(nameLabel, 0, fieldsPanel.RowCount);
            fieldsPanel.Controls.Add(valueBox, 1, fieldsPanel.RowCount);
            fieldsPanel.RowCount++;
            return valueBox;
        }
    }
}
