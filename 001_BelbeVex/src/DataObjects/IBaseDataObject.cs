using System.Collections.Generic;

namespace BelbeVex.DataObjects
{
    /// <summary>
    /// A data object that carries the custom fields shown for its unbound members and for the
    /// columns of its table that have no member
    /// </summary>
    public interface IBaseDataObject
    {
        List<CustomField> CustomFields { get; }
    }
}
