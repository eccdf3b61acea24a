using System;

namespace VELTALOR.Util.SolvaRel
{
	/// <summary>
	/// A downloaded model picture as it is kept in the local cache.
	/// </summary>
	internal abstract class ModelPicture : IDataObject
	{
		private int m_modelId;
		public int ModelId
		{
			get { return m_modelId; }
			set { m_modelId = value; }
		}

		private byte[] m_picture;
		public byte[] Picture
		{
			get { return m_picture; }
			set { m_picture = value; }
		}

		private DateTime m_downloaded;
		public DateTime Downloaded
		{
			get { return m_downloaded; }
			set { m_downloaded = value; }
		}
	}

	/// <summary>
	/// Cached picture of a mob model (table MobPicture)
	/// </summary>
	internal class MobPicture : ModelPicture
	{
	}

	/// <summary>
	/// Cached picture of an item model (table ItemPicture)
	/// </summary>
	internal class ItemPicture : ModelPicture
	{
	}
}
