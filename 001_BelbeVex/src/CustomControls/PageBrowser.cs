using System;
using System.Windows.Forms;

namespace BelbeVex.CustomControls
{
    public delegate void PageChangedHandler(object sender, PageChangedEventArgs e);

    /// <summary>
    /// The entries of the page that is to be shown
    /// </summary>
    public class PageChangedEventArgs : EventArgs
    {
        private int m_startAt;
        private int m_entriesPerPage;

        public PageChangedEventArgs(int startAt, int entriesPerPage)
        {
            m_startAt = startAt;
            m_entriesPerPage = entriesPerPage;
        }

        /// <summary>
        /// Number of entries before the page
        /// </summary>
        public int StartAt
        {
            get { return m_startAt; }
        }

        public int EntriesPerPage
        {
            get { return m_entriesPerPage; }
        }
    }

    /// <summary>
    /// Buttons to move between the pages of a list, and labels telling which entries are shown
    /// </summary>
    public class PageBrowser : UserControl
    {
        /// <summary>
        /// Pages count from 1.
        /// </summary>
        private int m_currentPage = 1;
        private int m_entriesPerPage = 1;
        private int m_totalEntriesCount = 0;
        private string m_labelCurrentShownEntriesLabel = "Entry {0} to {1} of {2}";
        private string m_labelTotalPages = "of {0}";

        private Button firstPageButton = new Button();
        private Button previousPageButton = new Button();
        private NumericUpDown currentPageBox = new NumericUpDown();
        private Label totalPagesLabel = new Label();
        private Button nextPageButton = new Button();
        private Button lastPageButton = new Button();
        private Label shownEntriesLabel = new Label();

        public event PageChangedHandler PageChanged;

        public PageBrowser()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Fill;
            // Keeps buttons, box and labels in one row however narrow the control gets.
            panel.WrapContents = false;
            foreach (Button button in new Button[] { firstPageButton, previousPageButton, nextPageButton, lastPageButton })
                button.Size = new System.Drawing.Size(32, 23);
            firstPageButton.Name = "firstPageButton";
            previousPageButton.Name = "previousPageButton";
            nextPageButton.Name = "nextPageButton";
            lastPageButton.Name = "lastPageButton";
            shownEntriesLabel.Name = "shownEntriesLabel";
            firstPageButton.Text = "<<";
            previousPageButton.Text = "<";
            nextPageButton.Text = ">";
            lastPageButton.Text = ">>";
            currentPageBox.Size = new System.Drawing.Size(60, 20);
            currentPageBox.Minimum = 1;
            totalPagesLabel.AutoSize = true;
            shownEntriesLabel.AutoSize = true;
            totalPagesLabel.Padding = shownEntriesLabel.Padding = new Padding(0, 5, 0, 0);
            panel.Controls.AddRange(new Control[] { firstPageButton, previousPageButton, currentPageBox, totalPagesLabel,
                nextPageButton, lastPageButton, shownEntriesLabel });
            Controls.Add(panel);

            firstPageButton.Click += (sender, e) => CurrentPage = 1;
            previousPageButton.Click += (sender, e) => CurrentPage = m_currentPage - 1;
            nextPageButton.Click += (sender, e) => CurrentPage = m_currentPage + 1;
            lastPageButton.Click += (sender, e) => CurrentPage = TotalPages;
            currentPageBox.ValueChanged += (sender, e) =>
            {
                // UpdateControls sets the box value too; the check stops that from setting
                // CurrentPage again and raising a second PageChanged.
                if ((int)currentPageBox.Value != m_currentPage)
                    CurrentPage = (int)currentPageBox.Value;
            };
            // With no entries yet this shows "Entry 0 to 0 of 0" and "of 1".
            UpdateControls();
        }

        public int TotalPages
        {
            // Rounds up: 230 entries at 100 per page give (230 + 99) / 100 = 3. No entries give 0,
            // which becomes 1 so there is always a page.
            get { return Math.Max(1, (m_totalEntriesCount + m_entriesPerPage - 1) / m_entriesPerPage); }
        }

        /// <summary>
        /// Setting it raises PageChanged, also when the page stays the same
        /// </summary>
        public int CurrentPage
        {
            get { return m_currentPage; }
            set
            {
                // Clamped to 1..TotalPages, so the buttons and the box never ask for a page
                // outside the list.
                m_currentPage = Math.Max(1, Math.Min(value, TotalPages));
                UpdateControls();
                if (PageChanged != null)
                    PageChanged(this, new PageChangedEventArgs((m_currentPage - 1) * m_entriesPerPage, m_entriesPerPage));
            }
        }

        public int EntriesPerPage
        {
            get { return m_entriesPerPage; }
            // At least 1, so TotalPages never divides by zero.
            set { m_entriesPerPage = Math.Max(1, value); UpdateControls(); }
        }

        public int TotalEntriesCount
        {
            get { return m_totalEntriesCount; }
            // A negative count is treated as 0.
            set { m_totalEntriesCount = Math.Max(0, value); UpdateControls(); }
        }

        /// <summary>
        /// Format of the shown entries: {0} first, {1} last, {2} all entries
        /// </summary>
        public string LabelCurrentShownEntriesLabel
        {
            get { return m_labelCurrentShownEntriesLabel; }
            set { m_labelCurrentShownEntriesLabel = value; UpdateControls(); }
        }

        /// <summary>
        /// Format of the number of pages: {0}
        /// </summary>
        public string LabelTotalPages
        {
            get { return m_labelTotalPages; }
            set { m_labelTotalPages = value; UpdateControls(); }
        }

        private void UpdateControls()
        {
            // Page 3 of 230 at 100 per page shows 201 to 230; with no entries first and last are
            // both 0.
            int first = Math.Min((m_currentPage - 1) * m_entriesPerPage + 1, m_totalEntriesCount);
            int last = Math.Min(m_currentPage * m_entriesPerPage, m_totalEntriesCount);
            shownEntriesLabel.Text = string.Format(m_labelCurrentShownEntriesLabel, first, last, m_totalEntriesCount);
            totalPagesLabel.Text = string.Format(m_labelTotalPages, TotalPages);
            // Maximum is set first so the value assigned next lies in the new range.
            currentPageBox.Maximum = TotalPages;
            // m_currentPage is not clamped again when TotalEntriesCount or EntriesPerPage shrink,
            // so the box value is capped here.
            currentPageBox.Value = Math.Min(m_currentPage, TotalPages);
            firstPageButton.Enabled = previousPageButton.Enabled = m_currentPage > 1;
            // Also disabled while m_currentPage is past the last page after the list shrank.
            nextPageButton.Enabled = lastPageButton.Enabled = m_currentPage < TotalPages;
        }
    }
}
