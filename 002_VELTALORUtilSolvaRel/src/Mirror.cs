using System;

namespace VELTALOR.Util.SolvaRel
{
	/// <summary>
	/// A server that hands out database updates (UpdateUrl) and model pictures (PictureUrl).
	/// </summary>
	internal class Mirror : IDataObject
	{
		/// <summary>
		/// 0 until set.
		/// </summary>
		private int m_mirrorId;
		public int MirrorId
		{
			get { return m_mirrorId; }
			set { m_mirrorId = value; }
		}

		private string m_name;
		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		private string m_pictureUrl;
		public string PictureUrl
		{
			get { return m_pictureUrl; }
			set { m_pictureUrl = value; }
		}

		private string m_updateUrl;
		public string UpdateUrl
		{
			get { return m_updateUrl; }
			set { m_updateUrl = value; }
		}

		/// <summary>
		/// DateTime.MinValue until set.
		/// </summary>
		private DateTime m_lastUpdate;
		public DateTime LastUpdate
		{
			get { return m_lastUpdate; }
			set { m_lastUpdate = value; }
		}
	}
}
