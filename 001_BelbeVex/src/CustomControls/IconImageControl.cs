using System;
using System.Drawing;
using System.Windows.Forms;
using BelbeVex.Peers;

namespace BelbeVex.CustomControls
{
    /// <summary>
    /// One icon and its id in a row
    /// </summary>
    public class IconImageControl : UserControl
    {
        private PictureBox iconPicture = new PictureBox();
        private Label iconIdLabel = new Label();
        private int m_iconId;
        private bool m_isSelected;

        public IconImageControl()
        {
            iconPicture.Location = new Point(3, 3);
            iconPicture.Size = new Size(32, 32);
            iconPicture.SizeMode = PictureBoxSizeMode.Zoom;
            iconPicture.BorderStyle = BorderStyle.FixedSingle;
            iconIdLabel.Location = new Point(41, 11);
            iconIdLabel.AutoSize = true;
            // 38 high = 3 above + 32 of picture + 3 below; the label starts at 41, 6 past the
            // picture's right edge at 35.
            Size = new Size(210, 38);
            Controls.Add(iconPicture);
            Controls.Add(iconIdLabel);
            // a click on the picture or the label is a click on the row
            iconPicture.Click += (sender, e) => OnClick(e);
            iconIdLabel.Click += (sender, e) => OnClick(e);
        }

        /// <summary>
        /// Only SetIconRow sets it; 0 until then.
        /// </summary>
        public int IconId
        {
            get { return m_iconId; }
        }

        public bool IsSelected
        {
            get { return m_isSelected; }
            set
            {
                m_isSelected = value;
                // Selection is shown only by these colors; the row keeps no other mark.
                BackColor = value ? SystemColors.Highlight : Color.Transparent;
                iconIdLabel.ForeColor = value ? SystemColors.HighlightText : SystemColors.ControlText;
            }
        }

        /// <summary>
        /// Shows the icon with this id
        /// </summary>
        public void SetIconRow(int iconId)
        {
            m_iconId = iconId;
            iconPicture.Image = IconSelectorPeer.GetIcon(iconId);
            iconIdLabel.Text = string.Format("Icon ID: {0}", iconId);
        }
    }
}
