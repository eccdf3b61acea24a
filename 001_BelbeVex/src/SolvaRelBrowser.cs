/*
 * Loads item and mob model lists from a SolvaRel instance on a background worker, then shows them
 * three ways: a categorized tree, a searchable item grid and a searchable mob grid. Selecting a
 * tree node or entering a grid row passes the model to LoadModelPicture, which starts the picture
 * fetch on another worker. SolvaRel's download events then drive the status-bar progress and
 * finally put the image into the picture box. The three m_ fields are written once by the loading
 * worker and only read by UI handlers afterwards, which is why the tree and grids are built only
 * after that worker completes. The progress helpers marshal to the UI thread themselves, so any
 * thread may call them.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VELTALOR.Util.SolvaRel;

namespace BelbeVex
{
    public partial class SolvaRelBrowser : Form
    {
        #region DECLARATIONS

        /// <summary>
        /// Stays null until the loading worker runs; every picture request goes through it.
        /// </summary>
        SolvaRel m_solvaRel;
        /// <summary>
        /// The full, unfiltered list; the search handlers bind filtered copies and rebind this list
        /// when the search box is blank.
        /// </summary>
        List<Item> m_itemModelsList;
        List<Mob> m_mobModelsList;

        #endregion

        /// <summary>
        /// InitializeComponent must come first because SetSolvaRel writes to the status bar
        /// controls at once.
        /// </summary>
        public SolvaRelBrowser()
        {
            InitializeComponent();
            SetSolvaRel();
        }

        /// <summary>
        /// Init Threading
        /// </summary>
        private void SetSolvaRel()
        {
            // Keeps the slow construction and list loading off the UI thread, so the form can show
            // with a marquee meanwhile.
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += (sender1, e1) =>
                {
                    //init model viewer
                    m_solvaRel = new SolvaRel();
                    // Both lists are assigned on the worker thread and read by UI code only after
                    // RunWorkerCompleted.
                    m_itemModelsList = m_solvaRel.GetItems();
                    m_mobModelsList = m_solvaRel.GetMobs();

                    //assign events
                    m_solvaRel.ModelDownloadStart += new ModelDownloadStartEventHandler(m_solvaRel_ModelDownloadStart);
                    // Subscribed before the completed handler fills the tree and grids, so every
                    // picture request that can start from them is reported through these handlers.
                    m_solvaRel.ModelDownloadStatus += new ModelDownloadStatusEventHandler(m_solvaRel_ModelDownloadStatus);
                    m_solvaRel.ModelDownloadComplete += new ModelDownloadCompleteEventHandler(m_solvaRel_ModelDownloadComplete);
                };

            // Because the worker was created on the UI thread, this handler runs back on the UI
            // thread and can build the tree and grids directly. The lists are complete by then,
            // unless the worker failed.
            bw.RunWorkerCompleted += (sender2, e2) =>
                {
                    // Runs before the error check so the marquee stops even when loading failed.
                    ResetProgressBar();
                    // On failure the lists may be null, so returning here skips building the tree
                    // and grids and leaves them empty.
                    if (e2.Error != null)
                    {
                        MessageBox.Show(e2.Error.Message);
                        return;
                    }
                    SetModelsTreeView();
                    SetItemModelsDataGrid();
                    SetMobModelsDataGrid();
                };

            // Marquee style is used because the load gives no percentage.
            InitProgressBarMarquee("Loading SolvaRel ...");
            bw.RunWorkerAsync();
        }

        #region MODELVIEWER EVENTS & CALLBACKS

        private void m_solvaRel_ModelDownloadStart(object sender, ModelDownloadStartEventArgs e)
        {
            // May be raised off the UI thread; InitProgressBar marshals itself. With Name "X" and
            // ModelId 42 the label reads "Loading X (42)".
            InitProgressBar(string.Format("Loading {0} ({1})", e.DataObject.Name, e.DataObject.ModelId));
        }

        private void m_solvaRel_ModelDownloadStatus(object sender, ModelDownloadStatusEventArgs e)
        {
            // The percentage becomes the bar's Value directly, so it must lie within the bar's
            // Minimum to Maximum range or the setter throws.
            SetProgressBarValue(e.LoadedPercent);
        }

        private void m_solvaRel_ModelDownloadComplete(object sender, ModelDownloadCompleteEventArgs e)
        {
            // Invoke blocks the raising thread until the image is set on the UI thread.
            this.Invoke((MethodInvoker)delegate { modelPicture.Image = e.DataObject.ModelImage; });
            ResetProgressBar();
        }

        /// <summary>
        /// The picture is not returned here; GetItemPicture or GetMobPicture is expected to raise
        /// the download events, and ModelDownloadComplete shows the image.
        /// </summary>
        private void LoadModelPicture(BaseDataObject modelDataObject)
        {
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += (sender1, e1) =>
                {
                    //get model
                    try
                    {
                        // Only Item and Mob are handled; any other BaseDataObject subtype makes
                        // the worker do nothing.
                        if (modelDataObject is Item)
                        {
                            m_solvaRel.GetItemPicture(modelDataObject as Item);
                        }
                        else if (modelDataObject is Mob)
                        {
                            m_solvaRel.GetMobPicture(modelDataObject as Mob);
                        }
                    }
                    catch (MirrorsNotAvailableException mex)
                    {
                        // Only this exception type is caught; any other one ends the worker, and
                        // since no RunWorkerCompleted handler is attached to it, it is not
                        // reported.
                        MessageBox.Show(mex.Message);
                    }
                };

            // Set synchronously on the calling UI thread before the fetch starts, so the label
            // changes even if the download fails.
            currentModelLabel.Text = modelDataObject.Name;
            bw.RunWorkerAsync();
        }

        #endregion

        #region STATUS PROGRESS BAR EVENTS & CALLBACKS

        /// <summary>
        /// Each delegate type below lets its helper re-invoke itself through Control.Invoke.
        /// </summary>
        private delegate void InitProgressBarDelegate(string label);

        /// <summary>
        /// Called from a worker, it re-invokes itself on the UI thread, where InvokeRequired is
        /// false, so it recurses at most once. Blocks style with Value 0 readies the bar for
        /// percentage updates.
        /// </summary>
        private void InitProgressBar(string label)
        {
            if (!this.InvokeRequired)
            {
                statusLabel.Text = label;
                statusProgressBar.Style = ProgressBarStyle.Blocks;
                statusProgressBar.Value = 0;
                return;
            }

            this.Invoke(new InitProgressBarDelegate(InitProgressBar), new object[] { label });
        }

        private delegate void InitProgressBarMarqueeDelegate(string label);

        /// <summary>
        /// Value is left as it is, because marquee style ignores it.
        /// </summary>
        private void InitProgressBarMarquee(string label)
        {
            if (!this.InvokeRequired)
            {
                statusLabel.Text = label;
                statusProgressBar.Style = ProgressBarStyle.Marquee;
                return;
            }

            this.Invoke(new InitProgressBarMarqueeDelegate(InitProgressBarMarquee), new object[] { label });
        }

        private delegate void SetProgressBarValueDelegate(int value);

        /// <summary>
        /// Same one-hop marshalling as InitProgressBar; Invoke blocks the caller until the value is
        /// set.
        /// </summary>
        private void SetProgressBarValue(int percentValue)
        {
            if (!this.InvokeRequired)
            {
                statusProgressBar.Value = percentValue;
                return;
            }

            this.Invoke(new SetProgressBarValueDelegate(SetProgressBarValue), new object[] { percentValue });
        }

        private delegate void ResetProgressBarDelegate();

        /// <summary>
        /// Returns the status bar to "Ready" with an empty bar; it runs after the initial load and
        /// after each finished download.
        /// </summary>
        private void ResetProgressBar()
        {
            if (!this.InvokeRequired)
            {
                statusLabel.Text = "Ready";
                statusProgressBar.Style = ProgressBarStyle.Blocks;
                statusProgressBar.Value = 0;
                return;
            }

            this.Invoke(new ResetProgressBarDelegate(ResetProgressBar));
        }

        #endregion

        #region LIVEMODELSVIEWER

        /// <summary>
        /// Sets ModelIds to TreeView
        /// </summary>
        private void SetModelsTreeView()
        {
            // The order of these calls sets the order of the two root nodes.
            AddItemModelNodes();
            AddMobModelNodes();
        }

        #region Items ModelIds

        private void AddItemModelNodes()
        {
            // Each item lands in exactly one bucket: the first true flag in the if-chain wins, so
            // an item with IsWeapon and IsArmor both true goes only to Weapons, and an item with
            // no flag set goes to undefined.
            TreeNode rootItemNode = allModelsTreeView.Nodes.Add("Items & Objects");

            List<Item> weaponItems = new List<Item>();
            List<Item> armorItems = new List<Item>();
            List<Item> housingItems = new List<Item>();
            List<Item> siegeWeaponItems = new List<Item>();
            List<Item> worldObjects = new List<Item>();
            List<Item> inventoryItems = new List<Item>();
            List<Item> otherItems = new List<Item>();
            List<Item> undefinedItems = new List<Item>();

            foreach (Item item in m_itemModelsList)
            {
                if (item.IsWeapon)
                {
                    weaponItems.Add(item);
                }
                else if (item.IsArmor)
                {
                    armorItems.Add(item);
                }
                else if (item.IsHousingItem)
                {
                    housingItems.Add(item);
                }
                else if (item.IsSiegeWeapon)
                {
                    siegeWeaponItems.Add(item);
                }
                else if (item.IsWorldObject)
                {
                    worldObjects.Add(item);
                }
                else if (item.IsInventory)
                {
                    inventoryItems.Add(item);
                }
                else if (item.IsOther)
                {
                    otherItems.Add(item);
                }
                else
                {
                    undefinedItems.Add(item);
                }
            }

            //Build Tree

            itemModelsTreeViewCategorizeItems(rootItemNode.Nodes.Add("Weapons"), weaponItems);
            // Every bucket node is added even when its list is empty; it then has no children.
            itemModelsTreeViewCategorizeItems(rootItemNode.Nodes.Add("Armor"), armorItems);
            itemModelsTreeViewCategorizeItems(rootItemNode.Nodes.Add("Housing items"), housingItems);
            itemModelsTreeViewCategorizeItems(rootItemNode.Nodes.Add("Siege Weapons"), siegeWeaponItems);
            itemModelsTreeViewCategorizeItems(rootItemNode.Nodes.Add("World object"), worldObjects);
            itemModelsTreeViewCategorizeItems(rootItemNode.Nodes.Add("Inventory (icon only)"), inventoryItems);
            itemModelsTreeViewCategorizeItems(rootItemNode.Nodes.Add("other"), otherItems);
            // The call order here fixes the order of the bucket nodes under the root.
            itemModelsTreeViewCategorizeItems(rootItemNode.Nodes.Add("undefined"), undefinedItems);
        }

        /// <summary>
        /// Categorizes List of Items to sub TreeNode
        /// </summary>
        /// <param name="items">List to categorize</param>
        /// <param name="rootTreeNode">TreeNode to categorize to</param>
        private void itemModelsTreeViewCategorizeItems(TreeNode rootTreeNode, List<Item> items)
        {
            // Sorted then distinct; a null category sorts first under the default string comparer.
            // The number of distinct values chooses the layout below, and with zero items nothing
            // is added.
            string[] itemCategories = items.Select(i => i.Category).OrderBy(i => i).Distinct().ToArray();

            if (itemCategories.Length > 1)
            {
                foreach (string category in itemCategories)
                {
                    // A null category is shown as "Unknown"; the == filter below still matches
                    // items whose Category is null.
                    TreeNode categoryNode = new TreeNode(category != null ? category : "Unknown");

                    foreach (Item item in items.Where(i => i.Category == category))
                    {
                        if (item.IsWeapon)
                        {
                            //categorize weapons by Hand
                            if (!categoryNode.Nodes.ContainsKey(item.WeaponHandName))
                            {
                                // The hand name serves as both key and text, so each hand gets one
                                // sub-node, and the keyed lookup on the next line finds it.
                                categoryNode.Nodes.Add(item.WeaponHandName, item.WeaponHandName);
                            }
                            // The Tag carries the item so AfterSelect can load its picture; the
                            // text has the form "Name (ID: 42)".
                            categoryNode.Nodes[item.WeaponHandName].Nodes.Add(string.Format("{0} (ID: {1})", item.Name, item.ModelId)).Tag = item;
                        }
                        else
                        {
                            categoryNode.Nodes.Add(string.Format("{0} (ID: {1})", item.Name, item.ModelId)).Tag = item;
                        }
                    }

                    // Category nodes are added in sorted category order.
                    rootTreeNode.Nodes.Add(categoryNode);
                }
            }
            else if (itemCategories.Length == 1)
            {
                // With a single category, items go straight under the bucket node, with no
                // category level and no split by weapon hand.
                foreach (Item item in items.Where(i => i.Category == itemCategories[0]))
                {
                    rootTreeNode.Nodes.Add(string.Format("{0} (ID: {1})", item.Name, item.ModelId)).Tag = item;
                }
            }            
        }

        #endregion

        #region Mobs ModelIds

        private void AddMobModelNodes()
        {
            // The filters below overlap, so one mob can show in several branches: a biped demon
            // appears under Human and Demons, and a non-biped animal under Animals and other.
            TreeNode rootMobNode = allModelsTreeView.Nodes.Add("Mobs & NPCs");

            //human
            TreeNode humanNode = rootMobNode.Nodes.Add("Human");
            TreeNode humanMaleNode = humanNode.Nodes.Add("Male");
            TreeNode humanFemaleNode = humanNode.Nodes.Add("Female");

            // Any biped that is not vampiir goes here, split by IsFemale; any other flags are not
            // checked.
            foreach (Mob mob in m_mobModelsList.Where(m => m.IsBiped && !m.IsVampiir))
            {
                TreeNode mobTreeNode = new TreeNode(string.Format("{0} (ID: {1})", mob.Name, mob.ModelId));
                mobTreeNode.Tag = mob;

                if (mob.IsFemale)
                {
                    humanFemaleNode.Nodes.Add(mobTreeNode);
                }
                else
                {
                    humanMaleNode.Nodes.Add(mobTreeNode);
                }
            }

            //vampiir
            TreeNode vampiirNode = rootMobNode.Nodes.Add("Vampiir");
            TreeNode vampiirMaleNode = vampiirNode.Nodes.Add("Male");
            TreeNode vampiirFemaleNode = vampiirNode.Nodes.Add("Female");

            // Same male/female split, for biped vampiir mobs.
            foreach (Mob mob in m_mobModelsList.Where(m => m.IsBiped && m.IsVampiir))
            {
                TreeNode mobTreeNode = new TreeNode(string.Format("{0} (ID: {1})", mob.Name, mob.ModelId));
                mobTreeNode.Tag = mob;

                if (mob.IsFemale)
                {
                    vampiirFemaleNode.Nodes.Add(mobTreeNode);
                }
                else
                {
                    vampiirMaleNode.Nodes.Add(mobTreeNode);
                }
            }

            //demon
            TreeNode demonNode = rootMobNode.Nodes.Add("Demons");
            // Not limited to bipeds, so it overlaps the Human, Vampiir and other branches.
            foreach (Mob mob in m_mobModelsList.Where(m => m.IsDemon))
            {
                TreeNode mobTreeNode = new TreeNode(string.Format("{0} (ID: {1})", mob.Name, mob.ModelId));
                mobTreeNode.Tag = mob;
                demonNode.Nodes.Add(mobTreeNode);
            }

            //animal
            TreeNode animalNode = rootMobNode.Nodes.Add("Animals");
            // IsAnimal alone decides, so these mobs may also appear under other.
            foreach (Mob mob in m_mobModelsList.Where(m => m.IsAnimal))
            {
                TreeNode mobTreeNode = new TreeNode(string.Format("{0} (ID: {1})", mob.Name, mob.ModelId));
                mobTreeNode.Tag = mob;
                animalNode.Nodes.Add(mobTreeNode);
            }

            //other
            TreeNode otherNode = rootMobNode.Nodes.Add("other");
            // Every non-biped mob, whatever its other flags.
            foreach (Mob mob in m_mobModelsList.Where(m => !m.IsBiped))
            {
                TreeNode mobTreeNode = new TreeNode(string.Format("{0} (ID: {1})", mob.Name, mob.ModelId));
                mobTreeNode.Tag = mob;
                otherNode.Nodes.Add(mobTreeNode);
            }
        }

        #endregion

        /// <summary>
        /// Root, bucket, category and hand nodes have no Tag, so selecting them loads nothing.
        /// </summary>
        private void modelsTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag != null && e.Node.Tag is BaseDataObject)
            {
                LoadModelPicture(e.Node.Tag as BaseDataObject);
            }
        }

        #endregion

        #region ITEMMODELSVIEWER

        private void SetItemModelsDataGrid()
        {
            // Binds the full list; the grid's columns are defined in the designer, since
            // AutoGenerateColumns is off.
            itemBindingSource.DataSource = m_itemModelsList;
        }

        private void itemModelSearchButton_Click(object sender, EventArgs e)
        {
            if (itemModelSearchTextbox.Text.Trim() != string.Empty)
            {
                // A row matches on a case-insensitive substring of Name or on ModelId text equal
                // to the raw box text. Trim is only used for the blank check, so "12" matches
                // model 12 but " 12" does not. ToList binds a snapshot.
                itemBindingSource.DataSource = m_itemModelsList.Where(i => i.Name.ToLower().Contains(itemModelSearchTextbox.Text.ToLower())
                                                                        || i.ModelId.ToString() == itemModelSearchTextbox.Text).ToList();
            }
            else
            {
                // A blank or whitespace-only box restores the full list.
                itemBindingSource.DataSource = m_itemModelsList;
            }
        }

        private void itemModelSearchTextbox_KeyDown(object sender, KeyEventArgs e)
        {
            // In WinForms Keys.Return and Keys.Enter share one value, so either test catches the
            // same key; Handled marks the key as processed before the search runs.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                itemModelSearchButton_Click(itemModelSearchButton, EventArgs.Empty);
            }
        }

        private void itemModelsDataGrid_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Guards against header rows (index -1) and an empty grid before reading the row.
            if (itemModelsDataGrid.Rows.Count > 0 && e.RowIndex >= 0)
            {
                // DataBoundItem gives the Item behind the row; the as-cast gives null for anything
                // else, and the check below skips it.
                Item item = (itemModelsDataGrid.Rows[e.RowIndex].DataBoundItem as Item);
                if (item != null)
                {
                    LoadModelPicture(item);
                }
            }
        }

        #endregion

        #region MOBMODELSVIEWER

        private void SetMobModelsDataGrid()
        {
            // Binds the full mob list, as SetItemModelsDataGrid does for items.
            mobBindingSource.DataSource = m_mobModelsList;
        }

        private void mobModelSearchButton_Click(object sender, EventArgs e)
        {
            if (mobModelSearchTextbox.Text.Trim() != string.Empty)
            {
                // Same matching rule as the item search: case-insensitive name substring or exact
                // ModelId text.
                mobBindingSource.DataSource = m_mobModelsList.Where(i => i.Name.ToLower().Contains(mobModelSearchTextbox.Text.ToLower())
                                                                        || i.ModelId.ToString() == mobModelSearchTextbox.Text).ToList();
            }
            else
            {
                mobBindingSource.DataSource = m_mobModelsList;
            }
        }

        private void mobModelSearchTextbox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the mob search box runs the mob search, as in the item tab.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                mobModelSearchButton_Click(mobModelSearchButton, EventArgs.Empty);
            }
        }

        private void mobModelsDataGrid_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Same guards as the item grid: skip header rows and empty grids, then load only rows
            // bound to a Mob.
            if (mobModelsDataGrid.Rows.Count > 0 && e.RowIndex >= 0)
            {
                Mob mob = (mobModelsDataGrid.Rows[e.RowIndex].DataBoundItem as Mob);
                if (mob != null)
                {
                    LoadModelPicture(mob);
                }
            }
        }

        #endregion

        private void DawnOfLightLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes a fixed address to the shell, which opens it with the system's default
            // handler; nothing from the form is passed.
            System.Diagnostics.Process.Start("http://www.dolserver.net");
        }
    }
}
