using System.Windows.Forms;

namespace BelbeVex.DataObjects
{
    /// <summary>
    /// A field that the form has no control for: its name, its value as text and the callback
    /// that writes an edit back. Without a callback (a table column with no member) it is read-only.
    /// </summary>
    public class CustomField
    {
        public delegate void OnValueChangedCallback(Control sender, string value);

        private string m_name;
        private string m_value;
        private OnValueChangedCallback m_callback;

        public CustomField(string name, string value, OnValueChangedCallback callback)
        {
            m_name = name;
            m_value = value;
            m_callback = callback;
        }

        public string Name
        {
            get { return m_name; }
        }

        public string Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        public OnValueChangedCallback Callback
        {
            get { return m_callback; }
        }
    }
}
