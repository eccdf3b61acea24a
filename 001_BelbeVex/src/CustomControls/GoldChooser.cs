using System.Windows.Forms;

namespace BelbeVex.CustomControls
{
    /// <summary>
    /// Edits an amount of money
    /// </summary>
    public class GoldChooser : UserControl
    {
        private NumericUpDown valueBox = new NumericUpDown();

        public GoldChooser()
        {
            valueBox.Dock = DockStyle.Fill;
            // Raises the cap from the default of 100; decimal holds long.MaxValue exactly.
            valueBox.Maximum = long.MaxValue;
            Controls.Add(valueBox);
            Height = valueBox.Height;
        }

        public long Value
        {
            get { return (long)valueBox.Value; }
            // A negative amount throws ArgumentOutOfRangeException, since Minimum stays 0.
            set { valueBox.Value = value; }
        }
    }
}
