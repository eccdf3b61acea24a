// Stand-in for the game server's database layer: only what BelbeVex uses.
using System;

namespace VELTALOR.Database
{
	/// <summary>
	/// An object stored in a table of the game database
	/// </summary>
	public abstract class DataObject
	{
		/// <summary>
		/// Table of the object: the class name unless a subclass names another
		/// </summary>
		public virtual string TableName
		{
			get { return GetType().Name; }
		}
	}
}

namespace VELTALOR.Database.Attributes
{
	/// <summary>
	/// Marks a property or field that is stored in the table column of the same name
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public class DataElement : Attribute
	{
	}

	/// <summary>
	/// Marks the property that holds the table's primary key
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class PrimaryKey : Attribute
	{
	}
}
