/*
 * Base user control for data-editing forms that pairs a data object's members marked with the
 * DataElement attribute with the controls that edit them. A member matches the first control,
 * searched depth-first, whose Tag text or a binding member equals the member's name. Validation
 * reads each matched control's value and test-converts it to the member type, reporting through
 * one shared ErrorProvider. Members without a control, and table columns the database reports,
 * become editable fields in CustomFieldsControl or a separate MissingFieldsForm window, and edits
 * there are converted and written back through reflection.
 */
using VELTALOR.Database;
using VELTALOR.Database.Attributes;
using BelbeVex.CustomControls;
using BelbeVex.DataObjects;
using BelbeVex.Peers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataObject = VELTALOR.Database.DataObject;

namespace BelbeVex.Views
{
    public class BaseDataForm : UserControl
    {
        private CustomFieldsControl m_customFieldsControl;
        private MissingFieldsForm m_missingFieldsForm;
        List<string> m_ignoreDataObjectFields = new List<string>();
        private ErrorProvider m_objectErrorProvider = new ErrorProvider();
        private ToolTip m_objectTooltipProvider = new ToolTip();

        /// <summary>
        /// The default reports failure, so a derived form must override it before validation can
        /// pass.
        /// </summary>
        internal virtual bool ValidateObject()
        {            
            return false;
        }

        /// <summary>
        /// Each control's value is read in the shape its type exposes and then test-converted. A
        /// NumericUpDown holding 300 fails against a byte member with an overflow, while 3.7
        /// against an int converts and passes. A null ComboBox selection fails for value-type
        /// members. errorMessage is written only on failure, and the loop stops at the first
        /// control that fails.
        /// </summary>
        internal bool ValidateObjectControlBounds(ref string errorMessage, DataObject dataObject)
        {
            foreach (var element in GetBoundControls(dataObject.GetType()))
            {
                object value;
                if (element.Value.Value is ComboBox)
                    value = ((ComboBox)element.Value.Value).SelectedValue;
                else if (element.Value.Value is CheckBox)
                    value = ((CheckBox)element.Value.Value).Checked;
                else if (element.Value.Value is NumericUpDown)
                    value = ((NumericUpDown)element.Value.Value).Value;
                else if (element.Value.Value is GoldChooser)
                    value = ((GoldChooser)element.Value.Value).Value;
                else if (element.Value.Value is ColorChooser)
                    value = ((ColorChooser)element.Value.Value).ColorId;
                else
                    value = element.Value.Value.Text;
                
                try
                {
                    Convert.ChangeType(value, element.Value.Key);
                }
                catch
                {
                    errorMessage = string.Format("Can not convert \"{0}\" to \"{1}\" (Value: {2})", element.Key, element.Value.Key, value);
                    ObjectErrorProvider.SetError(element.Value.Value, errorMessage);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// These are empty defaults that derived forms override; AbilityFormControl overrides
        /// SetIconSelectorStatus.
        /// </summary>
        internal virtual void SetDatabaseStatus(bool active)
        {
        }

        internal virtual void SetIconSelectorStatus(bool active)
        {
        }
        internal virtual void SetValueSpecificationsDataSet()
        {
        }
        #region Bound Controls
        /// <summary>
        /// Names in this list are left out of the control, custom-field and missing-field scans.
        /// The list itself is returned, so callers add to it directly.
        /// </summary>
        internal List<string> IgnoreDataObjectFields
        {
            get
            {
                return m_ignoreDataObjectFields;
            }
        }
        /// <summary>
        /// The control itself is checked before its children, so the first match in pre-order wins.
        /// For example, "KeyName" finds a textbox whose Text is bound to KeyName even when it sits
        /// inside a group box.
        /// </summary>
        private Control FindControlByDataBindingRecursive(string dataBinding, Control baseControl)
        {
            // Check if tag represents key
            if (baseControl.Tag != null && baseControl.Tag.ToString() == dataBinding)
                return baseControl;
            // Check if any databinding represents key
            foreach (Binding binding in baseControl.DataBindings)
            {
                if (binding.BindingMemberInfo.BindingMember == dataBinding)
                    return baseControl;
            }
            foreach (Control ctrl in baseControl.Controls)
            {
                Control found = FindControlByDataBindingRecursive(dataBinding, ctrl);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
        /// <summary>
        /// Maps each member name to the member type and its editing control. Only enabled controls
        /// are included, so a control that is disabled, or whose parent is disabled, is not
        /// validated.
        /// </summary>
        internal Dictionary<string, KeyValuePair<Type, Control>> GetBoundControls(Type dataObjectType)
        {
            Dictionary<string, KeyValuePair<Type, Control>> boundControls = new Dictionary<string, KeyValuePair<Type, Control>>();
            foreach (var element in dataObjectType.GetMembers())
            {
                // Skip members without DataElement attribute
                if (element.GetCustomAttributes(typeof(DataElement), true).Length == 0)
                    continue;

                string field_name = element.Name;
                if (IgnoreDataObjectFields.Contains(field_name))
                    continue;

                // Every DataElement member is assumed to be a property or a field; any other kind
                // fails the FieldInfo cast.
                Type field_type = element is PropertyInfo ? ((PropertyInfo)element).PropertyType : ((FieldInfo)element).FieldType;

                Control control = FindControlByDataBindingRecursive(field_name, this);
                if (control != null && control.Enabled)
                {
                    boundControls.Add(field_name, new KeyValuePair<Type, Control>(field_type, control));
                }
            }
            return boundControls;
        }
        #endregion
        #region Custom Fields Control
        /// <summary>
        /// When this is set, custom and missing fields are shown inside this control instead of a
        /// separate window.
        /// </summary>
        public CustomFieldsControl CustomFieldsControl
        {
            get
            {
                return m_customFieldsControl;
            }
            set
            {
                m_customFieldsControl = value;
            }
        }
        /// <summary>
        /// Works in three passes. It adds fields for DataElement members that have no control, then
        /// adds empty fields for table columns that have no control, and then lets DatabasePeer
        /// fill in values before one control is created per field. CustomFields lives on the data
        /// object, so the name checks stop repeated calls from adding the same field twice.
        /// </summary>
        public void AddCustomFields(IBaseDataObject dataObject)
        {
            if (CustomFieldsControl == null)
                return;

            // Remove previous custom fields
            this.CustomFieldsControl.ClearControls();
            // Set values of control members first
            foreach (var element in dataObject.GetType().GetMembers())
            {
                // Skip members without DataElement attribute
                if (element.GetCustomAttributes(typeof(DataElement), true).Length == 0)
                    continue;

                string field_name = element.Name;
                if (IgnoreDataObjectFields.Contains(field_name))
                    continue;

                Type field_type = element is PropertyInfo ? ((PropertyInfo)element).PropertyType : ((FieldInfo)element).FieldType;

                Control control = FindControlByDataBindingRecursive(field_name, this);
                if (control == null)
                {
                    if(dataObject.CustomFields.Where(f => f.Name == field_name).Count() == 0)
                    {
						PropertyInfo info = dataObject.GetType().GetProperty(field_name);
						// Fields and read-only or write-only properties are not offered, because the
						// callback has to write back through the same PropertyInfo.
						if (info != null && info.CanRead && info.CanWrite)
						{
							// The callback converts the edited text to the member type. For an int
							// member, "abc" throws, and the sender control is marked instead of
							// the value being written. A successful write clears every error on
							// the form, not just this one.
							CustomField.OnValueChangedCallback cb = (sender, value) =>
							{
								try
								{
                                    object val = Convert.ChangeType(value, field_type);
									info.SetValue(dataObject, val, null);
									this.ClearErrorProvider();
                                }
								catch
								{
									var error = string.Format("Can not convert \"{0}\" to \"{1}\" (Value: {2})", field_name, field_type, value);
									this.ObjectErrorProvider.SetError(sender, error);
								}
							};

                            dataObject.CustomFields.Add(new CustomField(field_name, Convert.ToString(info.GetValue(dataObject, null)), cb));
						}
					}
                }
            }

            // Check for missing fields anyway
            foreach (var field in DatabasePeer.GetTableColumnsFromDataObject(dataObject))
            {
                if (IgnoreDataObjectFields.Contains(field))
                    continue;

                if (FindControlByDataBindingRecursive(field, this) == null &&
                    dataObject.CustomFields.Where(f => f.Name == field).Count() == 0)
                {
                    // Columns with no matching member start with an empty value and a null
                    // callback.
                    var f = new CustomField(field, "", null);
                    dataObject.CustomFields.Add(f);
                }
            }
            // Set data values
            DatabasePeer.SetValuesOfCustomFields(dataObject as DataObject);

            foreach(var cf in dataObject.CustomFields)
            {
                CustomFieldsControl.AddControl(cf);
            }
        }
        #endregion

        #region Missing Fields
        public MissingFieldsForm MissingFieldsForm
        {
            get
            {
                return m_missingFieldsForm;
            }
            set
            {
                m_missingFieldsForm = value;
            }
        }
       
        /// <summary>
        /// Finds missing fields using reflection
        /// </summary>
        /// <param name="dataObject"></param>
        protected void GetMissingFields(DataObject dataObject)
        {
            // The window from an earlier call is disposed before the new scan.
            if (MissingFieldsForm != null)
            {
                MissingFieldsForm.Dispose();
                MissingFieldsForm = null;
            }

            if (CustomFieldsControl != null)
            {
                CustomFieldsControl.ClearControls();
            }

            var elements = dataObject.GetType().GetMembers();

            var missingFields = new List<MissingFieldsField>();
            foreach (var element in elements)
            {
                // Skip members without DataElement attribute
                if (element.GetCustomAttributes(typeof(DataElement), true).Length == 0)
                    continue;

                string field_name = element.Name;
                if (IgnoreDataObjectFields.Contains(field_name))
                    continue;

                Type field_type = element is PropertyInfo ? ((PropertyInfo)element).PropertyType : ((FieldInfo)element).FieldType;

                Control control = FindControlByDataBindingRecursive(field_name, this);
                // Unlike AddCustomFields, this does not check existing custom fields and does not
                // scan table columns; it lists only DataElement members that have no control.
                if (control == null)
                {
                    PropertyInfo info = dataObject.GetType().GetProperty(field_name);
                    if (info != null && info.CanRead && info.CanWrite)
                    {
                        MissingFieldsField.TextBoxCallback cb = (sender, value) =>
                        {
                            try
                            {
                                object val = Convert.ChangeType(value, field_type);
                                info.SetValue(dataObject, val, null);
                                this.ClearErrorProvider();
                            }
                            catch
                            {
                                var error = string.Format("Can not convert \"{0}\" to \"{1}\" (Value: {2})", field_name, field_type, value);
                                this.ObjectErrorProvider.SetError(sender, error);
                            }
                        };
                        missingFields.Add(new MissingFieldsField(field_name, Convert.ToString(info.GetValue(dataObject, null)), cb));
                    }
                }
            }

            // With a CustomFieldsControl the fields go into it; otherwise they open in a new
            // window through Show, which does not block.
            if (CustomFieldsControl != null)
            {
                CustomFieldsControl.ClearControls();
                foreach (var field in missingFields)
                    CustomFieldsControl.AddControl(field.Name, field.Value, field.Callback);
            }
            else
            {   
                if (MissingFieldsForm != null)
                {
                    MissingFieldsForm.Close();
                    MissingFieldsForm.Dispose();
                }
                this.MissingFieldsForm = new MissingFieldsForm();
                foreach (var field in missingFields)
                    this.MissingFieldsForm.AddControl(field.Name, field.Value, field.Callback);
                this.MissingFieldsForm.Show();
            }
        }

        protected List<MissingFieldsField> GetUnknownFieldsFromDatabase(DataObject dataObject)
        {
            return new List<MissingFieldsField>();
        }
        #endregion
        #region Error Provider
        /// <summary>
        /// Validation and every write-back callback share this one provider, so Clear removes every
        /// error the form shows.
        /// </summary>
        internal ErrorProvider ObjectErrorProvider
        {
            get
            {
                return m_objectErrorProvider;
            }
        }
        internal void ClearErrorProvider()
        {
            ObjectErrorProvider.Clear();
        }
        internal void SetErrorProvider(Control c, string m)
        {
            ObjectErrorProvider.SetError(c, m);
        }
        #endregion
        #region Tooltips

        public ToolTip ObjectTooltipProvider
        {
            get
            {
                return m_objectTooltipProvider;
            }
        }
        /// <summary>
        /// Sets tooltips for all bound fields
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        internal void SetValueTypeTooltips<TSource>() where TSource : DataObject
        {
            // The tooltip text is the member's full type name, such as System.Int32, and
            // IgnoreDataObjectFields is not checked here.
            foreach (var element in typeof(TSource).GetMembers())
            {
                // Skip members without DataElement attribute
                if (element.GetCustomAttributes(typeof(DataElement), true).Length == 0)
                    continue;

                string field_name = element.Name;
                string field_type = element is PropertyInfo ? ((PropertyInfo)element).PropertyType.ToString() : ((FieldInfo)element).FieldType.ToString();
                Control ctrl = FindControlByDataBindingRecursive(field_name, this);
                if (ctrl != null)
                    ObjectTooltipProvider.SetToolTip(ctrl, field_type);
            }
        }
        #endregion
    }

    /// <summary>
    /// Pairs a member name with its current value as text and the callback that converts an edited
    /// value and writes it back.
    /// </summary>
    public struct MissingFieldsField
    {
        public string Name;
        public string Value;
        public TextBoxCallback Callback;

        public MissingFieldsField(string name, string value, TextBoxCallback callback)
        {
            this.Name = name;
            this.Value = value;
            this.Callback = callback;
        }
        /// <summary>
        /// Receives the editing control, which is where errors are shown, and that control's text.
        /// </summary>
        public delegate void TextBoxCallback(Control sender, string value);
    }
}
