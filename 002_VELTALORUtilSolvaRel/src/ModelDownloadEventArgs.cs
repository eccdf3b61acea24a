using System;

namespace VELTALOR.Util.SolvaRel
{
	public delegate void ModelDownloadStartEventHandler(object sender, ModelDownloadStartEventArgs e);
	public delegate void ModelDownloadStatusEventHandler(object sender, ModelDownloadStatusEventArgs e);
	public delegate void ModelDownloadCompleteEventHandler(object sender, ModelDownloadCompleteEventArgs e);

	/// <summary>
	/// The model whose picture is loaded
	/// </summary>
	public abstract class ModelDownloadEventArgs : EventArgs
	{
		private BaseDataObject m_dataObject;
		public BaseDataObject DataObject
		{
			get { return m_dataObject; }
		}

		protected ModelDownloadEventArgs(BaseDataObject dataObject)
		{
			m_dataObject = dataObject;
		}
	}

	/// <summary>
	/// Raised before a picture is downloaded from a mirror
	/// </summary>
	public class ModelDownloadStartEventArgs : ModelDownloadEventArgs
	{
		public ModelDownloadStartEventArgs(BaseDataObject dataObject) : base(dataObject) { }
	}

	/// <summary>
	/// Raised when the picture is loaded; DataObject.ModelImage holds it
	/// </summary>
	public class ModelDownloadCompleteEventArgs : ModelDownloadEventArgs
	{
		public ModelDownloadCompleteEventArgs(BaseDataObject dataObject) : base(dataObject) { }
	}

	/// <summary>
	/// Progress of a download, from 0 to 100
	/// </summary>
	public class ModelDownloadStatusEventArgs : EventArgs
	{
		private int m_loadedPercent;
		public int LoadedPercent
		{
			get { return m_loadedPercent; }
		}

		public ModelDownloadStatusEventArgs(int loadedPercent)
		{
			m_loadedPercent = loadedPercent;
		}
	}
}
