/*
 * Wraps one ItemTemplate as the payload of a change notification; it is set once at construction
 * and only read afterward.
 */
using VELTALOR.Database;

namespace BelbeVex.Views
{
    public class ItemTemplateDataChangedEventArgs
    {
        ItemTemplate m_item;
        public ItemTemplate Item
        {
            get { return m_item; } private set { m_item = value; }
        }

        /// <summary>
        /// There is no null check, so a null item is stored as given.
        /// </summary>
        public ItemTemplateDataChangedEventArgs(ItemTemplate item)
        {
            Item = item;
        }
    }
}
