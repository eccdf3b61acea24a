// Stand-in for the game server's database layer: the tables BelbeVex uses.
using VELTALOR.Database.Attributes;

namespace VELTALOR.Database
{
	/// <summary>
	/// A combat style (table DBStyle)
	/// </summary>
	public class DBStyle : DataObject
	{
		[PrimaryKey]
		public int StyleID { get; set; }
		[DataElement]
		public int ID { get; set; }
		[DataElement]
		public string Name { get; set; }
		[DataElement]
		public int ClassId { get; set; }
		[DataElement]
		public string SpecKeyName { get; set; }
		[DataElement]
		public int SpecLevelRequirement { get; set; }
	}

	/// <summary>
	/// An ability (table DBAbility)
	/// </summary>
	public class DBAbility : DataObject
	{
		[PrimaryKey]
		public int AbilityID { get; set; }
		[DataElement]
		public string KeyName { get; set; }
		[DataElement]
		public string Name { get; set; }
		[DataElement]
		public string Description { get; set; }
		[DataElement]
		public int IconID { get; set; }
		[DataElement]
		public string Implementation { get; set; }
	}

	/// <summary>
	/// An item template; BelbeVex only names the type
	/// </summary>
	public class ItemTemplate : DataObject
	{
	}
}
