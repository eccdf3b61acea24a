/*
 * Edits one DBAbility through bound textboxes and passes each change on to listeners. SetAbility
 * swaps the object behind abilityBindingSource, after which the OnPropertyChanged bindings write
 * typed text straight into that object, and the binding source's CurrentItemChanged is raised
 * again as AbilityObjectChanged. The icon and implementation buttons open modal pickers and write
 * the choice into a bound textbox, so it reaches the object through the same binding.
 * ValidateObject checks, in order, that bound text converts to each member type, that key name and
 * name are filled, and, when a database is available, that no other ability uses the key name.
 */
using VELTALOR.Database;
using BelbeVex.Peers;
using System;
using System.Windows.Forms;

namespace BelbeVex.Views
{
    /// <summary>
    /// Signature for AbilityObjectChanged; e carries the ability that was bound when the change was
    /// reported.
    /// </summary>
    public delegate void AbilityDataChangedEventHandler(object source, AbilityDataChangedEventArgs e);
    public class AbilityDataChangedEventArgs
    {
        private DBAbility m_ability;

        public AbilityDataChangedEventArgs(DBAbility ability)
        {
            this.Ability = ability;
        }

        /// <summary>
        /// Set once by the constructor; the private setter keeps it read-only for handlers.
        /// </summary>
        public DBAbility Ability
        {
            get
            {
                return this.m_ability;
            }
            private set
            {
                this.m_ability = value;
            }
        }
    }
    public partial class AbilityFormControl : BaseDataForm
    {
        public event AbilityDataChangedEventHandler AbilityObjectChanged;

        /// <summary>
        /// Starts as a fresh DBAbility so CurrentAbility is never null, though the binding source
        /// stays bound only to the type until SetAbility runs.
        /// </summary>
        private DBAbility m_currentAbility = new DBAbility();

        public AbilityFormControl()
        {
            // InitializeComponent must run first, because the tooltip pass finds controls through
            // the data bindings it creates.
            this.InitializeComponent();
            this.SetValueTypeTooltips<DBAbility>();
        }
        
		public DBAbility CurrentAbility
        {
            get
            {
                return m_currentAbility;
            }
            private set
            {
                m_currentAbility = value;
				// Assigning the data source points every bound textbox at the new object; the
				// preview is not data-bound, so it is refreshed by hand.
				this.abilityBindingSource.DataSource = m_currentAbility;
				this.abilityIconPreview.SetIconRow(this.CurrentAbility.IconID);
			}
		}

        public void SetAbility(DBAbility ability)
        {
            // A null ability is ignored, and the previous one stays bound.
            if (ability == default(DBAbility))
                return;

            this.CurrentAbility = ability;
        }

        private void abilitySelectIconButton_Click(object sender, EventArgs e)
        {
            BelbeVex.Views.IconSelector iconSelector = new BelbeVex.Views.IconSelector();
            if (iconSelector.ShowDialog() == DialogResult.OK)
            {
                // Setting Text pushes the new id into CurrentAbility.IconID through the
                // OnPropertyChanged binding, which is why the preview reads IconID on the next
                // line.
                this.ability_icon_id_textbox.Text = iconSelector.SelectedIcon.IconId.ToString();
				this.abilityIconPreview.SetIconRow(this.CurrentAbility.IconID);
			}
            // A form shown with ShowDialog is not disposed when it closes, so the picker is
            // disposed here whatever the result.
            iconSelector.Dispose();
		}
        private void selectImplementationButton_Click(object sender, EventArgs e)
        {
            BelbeVex.Views.AbilityImplementationSelector abilityImplementationSelector = new BelbeVex.Views.AbilityImplementationSelector();
            if (abilityImplementationSelector.ShowDialog() == DialogResult.OK)
            {
                this.ability_implementation_textbox.Text = abilityImplementationSelector.CurrentSelectedValue;
            }
            abilityImplementationSelector.Dispose();
        }
        #region Data validation
        internal override bool ValidateObject()
        {
            string errorMessage;

            foreach (var element in GetBoundControls(this.CurrentAbility.GetType()))
            {
                object value;
                if (element.Value.Value is ComboBox)
                    value = ((ComboBox)element.Value.Value).SelectedValue;
                else if (element.Value.Value is CheckBox)
                    value = ((CheckBox)element.Value.Value).Checked;
                else
                    value = element.Value.Value.Text;

                try
                {
                    // The conversion only tests the value, and its result is dropped. The first
                    // control that fails gets the error and ends validation; for example, IconID
                    // text "12a" cannot become an Int32.
                    Convert.ChangeType(value, element.Value.Key);
                }
                catch
                {
                    errorMessage = string.Format("Can not convert \"{0}\" to \"{1}\" (Value: {2})", element.Key, element.Value.Key, value);
                    ObjectErrorProvider.SetError(element.Value.Value, errorMessage);
                    return false;
                }
            }

            errorMessage = "Please insert a value.";
            if (this.ability_keyname_textbox.Text.Length == 0)
            {
                ObjectErrorProvider.SetError(this.ability_keyname_textbox, errorMessage);
                return false;
            }
            if (this.ability_name_textbox.Text.Length == 0)
            {
                ObjectErrorProvider.SetError(this.ability_name_textbox, errorMessage);
                return false;
            }

            // Check if Keyname is unique
            if (DatabasePeer.Initialized)
            {
                // Leaving out the ability's own AbilityID lets an existing ability keep its key
                // name. Both values are escaped before they go into the quoted condition.
                string whereStatement = string.Format("`Keyname` = '{0}' && AbilityID <> '{1}'"
                    , DatabasePeer.DataConnection.Escape(this.CurrentAbility.KeyName)
                    , DatabasePeer.DataConnection.Escape(this.CurrentAbility.AbilityID.ToString()));

                var SimilarAbility = DatabasePeer.Database.SelectObject<DBAbility>(whereStatement);
                if (SimilarAbility != default(DBAbility))
                {
                    errorMessage = string.Format("This Ability Key is used by another Ability: \"{0}\"", SimilarAbility.Name);
                    ObjectErrorProvider.SetError(this.ability_keyname_textbox, errorMessage);
                    return false;
                }
            }

            // Errors set by earlier failed runs stay visible until a run gets all the way here.
            ObjectErrorProvider.Clear();
            return true;
        }
        #endregion

        internal override void SetIconSelectorStatus(bool active)
        {
            // Whether the button is enabled depends on whether IconSelectorPeer is initialized.
            this.abilitySelectIconButton.Enabled = IconSelectorPeer.Initialized;
        }
        private void abilityBindingSource_CurrentItemChanged(object sender, EventArgs e)
        {
            this.OnChange(new AbilityDataChangedEventArgs(CurrentAbility));
        }

        public void OnChange(AbilityDataChangedEventArgs e)
        {
            // The null check covers the case where nothing has subscribed.
            if (AbilityObjectChanged != null)
                AbilityObjectChanged(this, e);
        }
    }
}
