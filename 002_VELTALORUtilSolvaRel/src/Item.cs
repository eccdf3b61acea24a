namespace VELTALOR.Util.SolvaRel
{
	/// <summary>
	/// An item model (table Item). Category may be null; WeaponHandName is set on weapons.
	/// </summary>
	public class Item : BaseDataObject
	{
		/// <summary>
		/// Null means no category.
		/// </summary>
		private string m_category;
		public string Category
		{
			get { return m_category; }
			set { m_category = value; }
		}

		/// <summary>
		/// The kind flags are independent; nothing here keeps them exclusive.
		/// </summary>
		private bool m_isWeapon;
		public bool IsWeapon
		{
			get { return m_isWeapon; }
			set { m_isWeapon = value; }
		}

		private bool m_isArmor;
		public bool IsArmor
		{
			get { return m_isArmor; }
			set { m_isArmor = value; }
		}

		private bool m_isHousingItem;
		public bool IsHousingItem
		{
			get { return m_isHousingItem; }
			set { m_isHousingItem = value; }
		}

		private bool m_isSiegeWeapon;
		public bool IsSiegeWeapon
		{
			get { return m_isSiegeWeapon; }
			set { m_isSiegeWeapon = value; }
		}

		private bool m_isWorldObject;
		public bool IsWorldObject
		{
			get { return m_isWorldObject; }
			set { m_isWorldObject = value; }
		}

		private bool m_isInventory;
		public bool IsInventory
		{
			get { return m_isInventory; }
			set { m_isInventory = value; }
		}

		private bool m_isOther;
		public bool IsOther
		{
			get { return m_isOther; }
			set { m_isOther = value; }
		}

		/// <summary>
		/// Null unless set.
		/// </summary>
		private string m_weaponHandName;
		public string WeaponHandName
		{
			get { return m_weaponHandName; }
			set { m_weaponHandName = value; }
		}
	}
}
