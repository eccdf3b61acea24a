using System.Windows.Forms;

namespace BelbeVex.CustomControls
{
    /// <summary>
    /// Edits a color id
    /// </summary>
    public class ColorChooser : UserControl
    {
        private NumericUpDown colorIdBox = new NumericUpDown();

        public ColorChooser()
        {
            colorIdBox.Dock = DockStyle.Fill;
            // Raises the cap from the NumericUpDown default of 100 so any non-negative int id
            // fits.
            colorIdBox.Maximum = int.MaxValue;
            Controls.Add(colorIdBox);
            Height = colorIdBox.Height;
        }

        public int ColorId
        {
            get { return (int)colorIdBox.Value; }
            // A negative id throws ArgumentOutOfRangeException, since Minimum stays 0.
            set { colorIdBox.Value = value; }
        }
    }
}
