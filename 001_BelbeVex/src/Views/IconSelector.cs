using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelbeVex.CustomControls;
using BelbeVex.Peers;

namespace BelbeVex.Views
{
    /// <summary>
    /// Lists the icons; the clicked one is selected and OK hands it back as SelectedIcon
    /// </summary>
    public class IconSelector : Form
    {
        private FlowLayoutPanel iconsPanel = new FlowLayoutPanel();
        private Button selectButton = new Button();
        private Button cancelButton = new Button();
        private IconImageControl m_selectedIcon;

        public IconSelector()
        {
            Text = "Select an icon";
            ClientSize = new Size(480, 360);
            MinimizeBox = false;
            ShowInTaskbar = false;
            iconsPanel.Location = new Point(12, 12);
            iconsPanel.Size = new Size(456, 301);
            // Anchored on all sides so the list grows with the window while the buttons stay
            // bottom right.
            iconsPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            iconsPanel.AutoScroll = true;
            iconsPanel.BorderStyle = BorderStyle.FixedSingle;
            selectButton.Text = "OK";
            selectButton.Location = new Point(312, 325);
            // OK stays disabled until a row is clicked, so an OK result always comes with a
            // SelectedIcon.
            selectButton.Enabled = false;
            // Closes a modal dialog with this result without a click handler; the same holds for
            // Cancel.
            selectButton.DialogResult = DialogResult.OK;
            cancelButton.Text = "Cancel";
            cancelButton.Location = new Point(393, 325);
            cancelButton.DialogResult = DialogResult.Cancel;
            selectButton.Anchor = cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            AcceptButton = selectButton;
            CancelButton = cancelButton;
            Controls.AddRange(new Control[] { iconsPanel, selectButton, cancelButton });

            // Rows are built once here, in the order of IconSelectorPeer.Icons, so icons loaded
            // later are not listed.
            foreach (KeyValuePair<int, Image> icon in IconSelectorPeer.Icons)
            {
                IconImageControl iconRow = new IconImageControl();
                iconRow.SetIconRow(icon.Key);
                // Clicks on a row's picture or label also arrive here, through the row's OnClick.
                iconRow.Click += (sender, e) => SelectIcon(iconRow);
                iconsPanel.Controls.Add(iconRow);
            }
        }

        /// <summary>
        /// Keeps the last clicked row even after Cancel, so read it only on an OK result.
        /// </summary>
        public IconImageControl SelectedIcon
        {
            get { return m_selectedIcon; }
        }

        private void SelectIcon(IconImageControl iconRow)
        {
            // Only one row is highlighted at a time.
            if (m_selectedIcon != null)
                m_selectedIcon.IsSelected = false;
            m_selectedIcon = iconRow;
            iconRow.IsSelected = true;
            selectButton.Enabled = true;
        }
    }
}
