/*
 * Lets the user pick one type from the VELTALOR.GS.RealmAbilities namespace of lib/GameServer.dll
 * and keeps its full name. On load, a background worker reflects over the assembly to fill
 * AbilityTypes. When it completes, Search filters those types by the keyword box into
 * SearchResults, and FillTreeView rebuilds the tree according to m_sortTypeBy. The sort radio
 * buttons, each key release in the keyword box and the search button all rerun Search. Selecting a
 * leaf node stores its Tag in CurrentSelectedValue, which stays readable after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BelbeVex.Views
{
    public partial class AbilityImplementationSelector : Form
    {
        private enum eSortTypesBy
        {
            Parent,
            Name
        }

        /// <summary>
        /// Starts as Parent, the enum's first value, which matches sortByParent being checked at
        /// design time.
        /// </summary>
        private eSortTypesBy m_sortTypeBy;

        private string m_currentSelectedValue = "";
        private List<Type> m_abilityTypes = new List<Type>();
        private List<Type> m_searchResults = new List<Type>();

        public AbilityImplementationSelector()
        {
            InitializeComponent();
        }

        public string CurrentSelectedValue
        {
            get { return m_currentSelectedValue; }
            set { m_currentSelectedValue = value; }
        }

        public List<Type> AbilityTypes
        {
            set
            {
                m_abilityTypes = value;
            }
            get
            {
                return m_abilityTypes;
            }
        }

        public List<Type> SearchResults
        {
            set
            {
                m_searchResults = value;
            }
            get
            {
                return m_searchResults;
            }
        }

        private void AbilityImplementationSelector_Load(object sender, EventArgs e)
        {
            // Reflection runs off the UI thread; the completion handler runs on the UI thread that
            // started the worker, so it can touch the controls.
            var worker = new BackgroundWorker();

            statusProgressBar.Style = ProgressBarStyle.Marquee;
            statusLabel.Text = "Loading data from Assembly ...";

            worker.DoWork += (sender1, e1) => {
                LoadAssemblyData();
            };

            worker.RunWorkerCompleted += (sender2, e2) => {
                Search();
                statusProgressBar.Style = ProgressBarStyle.Blocks;
                // If LoadAssemblyData throws, for example when the file cannot be loaded, e2.Error
                // holds that exception and its message is shown, while Search still runs on the
                // previous, possibly empty, list.
                statusLabel.Text = e2.Error == null ? "Ready" : e2.Error.Message;
            };

            worker.RunWorkerAsync();            
        }

        private void LoadAssemblyData()
        {
            Assembly a = Assembly.LoadFile(Application.StartupPath + System.IO.Path.DirectorySeparatorChar +
                        "lib" + System.IO.Path.DirectorySeparatorChar + "GameServer.dll");

            var nameSpace = "VELTALOR.GS.RealmAbilities";

            try
            {
                // Ordinal equality needs the exact namespace, so types in nested namespaces below
                // it are left out.
                AbilityTypes = a.GetTypes().Where(t => String.Equals(t.Namespace, nameSpace, StringComparison.Ordinal)).ToList();
            }
            catch (ReflectionTypeLoadException ex)
            {
                // The types that did load are still listed.
                AbilityTypes = ex.Types.Where(t => t != null && String.Equals(t.Namespace, nameSpace, StringComparison.Ordinal)).ToList();
                MessageBox.Show(ex.Message);
            }
        }

        private void FillTreeView()
        {
            implementationTreeView.Nodes.Clear();

            switch (m_sortTypeBy)
            {
                case eSortTypesBy.Parent:
                    foreach (var ability in SearchResults)
                    {
                        // The base type's name is both the key and the text of the root node, so
                        // types A and B deriving from X end up as two children under one node X,
                        // in SearchResults order.
                        var parent = ability.BaseType.Name;

                        if (!implementationTreeView.Nodes.ContainsKey(parent))
                        {
                            implementationTreeView.Nodes.Add(
                                parent, parent);
                        }

                        TreeNode node = new TreeNode(ability.Name);
                        // Only leaf nodes get a Tag; the AfterSelect handler relies on this to
                        // ignore group nodes.
                        node.Tag = ability.FullName;
                        implementationTreeView.Nodes[parent].Nodes.Add(node);  
                    }
                    break;
                case eSortTypesBy.Name:
                    var orderedTypes = SearchResults.OrderBy(s => s.Name).ToList();

                    foreach (var ability in orderedTypes)
                    {
                    TreeNode node = new TreeNode(ability.Name);
                        node.Tag = ability.FullName;
                        implementationTreeView.Nodes.Add(node);
                    }
                    break;
            }
        }

        private void Search()
        {
            SearchResults.Clear();

            if (searchKeywords.Text.Length == 0)
            {
                SearchResults = AbilityTypes.ToList();
            }
            else
            {
                // Contains is case-sensitive, so the keyword "heal" does not match a type named
                // "HealAbility"; a match on either the type name or its base type's name is
                // enough.
                SearchResults = AbilityTypes.Where(s => s.Name.Contains(searchKeywords.Text)
                            || s.BaseType.Name.Contains(searchKeywords.Text)).ToList();
            }

            FillTreeView();
        }

        private void sortByParent_CheckedChanged(object sender, EventArgs e)
        {
            // Switching buttons raises CheckedChanged on both; the Checked test lets only the
            // newly checked button rebuild the tree.
            if (sender is RadioButton &&
                (sender as RadioButton).Checked)
            {
                m_sortTypeBy = eSortTypesBy.Parent;
                Search();
            }
        }

        private void sortByName_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is RadioButton &&
               (sender as RadioButton).Checked)
            {
                m_sortTypeBy = eSortTypesBy.Name;
                Search();
            }
        }

        private void implementationTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Group nodes in Parent mode have no Tag, so clicking one keeps the earlier selection.
            if (e.Node.Tag != null)
            {
                CurrentSelectedValue = (string)e.Node.Tag;
            }
        }

        private void searchKeywords_KeyUp(object sender, KeyEventArgs e)
        {
            // Reruns the filter on every key release, including keys that don't change the text.
            Search();
        }

        private void searchButton_Click(object sender, EventArgs e)
        {
            Search();
        }

        private void selectButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult to OK before closing is what lets ShowDialog report a
            // selection.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
