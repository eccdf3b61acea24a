/*
 * Holds one Mob table row as plain get/set properties: the six flag columns and MountId, while
 * ModelId and Name come from BaseDataObject.
 */
namespace VELTALOR.Util.SolvaRel
{
	/// <summary>
	/// A mob model (table Mob)
	/// </summary>
	public class Mob : BaseDataObject
	{
		private bool m_isBiped;
		public bool IsBiped
		{
			get { return m_isBiped; }
			set { m_isBiped = value; }
		}

		private bool m_isFemale;
		public bool IsFemale
		{
			get { return m_isFemale; }
			set { m_isFemale = value; }
		}

		private bool m_isVampiir;
		public bool IsVampiir
		{
			get { return m_isVampiir; }
			set { m_isVampiir = value; }
		}

		private bool m_isDemon;
		public bool IsDemon
		{
			get { return m_isDemon; }
			set { m_isDemon = value; }
		}

		private bool m_isAnimal;
		public bool IsAnimal
		{
			get { return m_isAnimal; }
			set { m_isAnimal = value; }
		}

		private bool m_isOther;
		public bool IsOther
		{
			get { return m_isOther; }
			set { m_isOther = value; }
		}

		/// <summary>
		/// The column is INTEGER NOT NULL DEFAULT 0 in the cache schema, so a stored row always has
		/// a number here.
		/// </summary>
		private int m_mountId;
		public int MountId
		{
			get { return m_mountId; }
			set { m_mountId = value; }
		}
	}
}
