using System.Collections.Generic;

namespace BelbeVex.DataObjects
{
    /// <summary>
    /// An ability of the game database that carries the custom fields of the ability screen
    /// </summary>
    public class DBAbility : VELTALOR.Database.DBAbility, IBaseDataObject
    {
        private List<CustomField> m_customFields = new List<CustomField>();

        public List<CustomField> CustomFields
        {
            get { return m_customFields; }
        }

        public override string TableName
        {
            get { return "DBAbility"; }
        }
    }
}
