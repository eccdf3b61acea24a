namespace VELTALOR.Util.SolvaRel
{
	/// <summary>
	/// Marks the objects that BaseDataAdapter fills from the rows of the local database:
	/// each writable public property takes the column of the same name.
	/// </summary>
	internal interface IDataObject
	{
	}
}
