using System.Drawing;

namespace VELTALOR.Util.SolvaRel
{
	/// <summary>
	/// What item and mob models have in common: their id, name and, once loaded, their picture.
	/// </summary>
	public abstract class BaseDataObject : IDataObject
	{
		private int m_modelId;
		public int ModelId
		{
			get { return m_modelId; }
			set { m_modelId = value; }
		}

		private string m_name;
		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		private Image m_modelImage;
		/// <summary>
		/// Set by SolvaRel.GetItemPicture and GetMobPicture
		/// </summary>
		public Image ModelImage
		{
			get { return m_modelImage; }
			set { m_modelImage = value; }
		}
	}
}
