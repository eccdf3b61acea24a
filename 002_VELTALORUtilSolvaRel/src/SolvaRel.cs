using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;

namespace VELTALOR.Util.SolvaRel
{
	/// <summary>
	/// Entry point of the library: opens the local model cache, brings it up to date from the
	/// update mirrors and loads the model pictures from the cache or from the picture mirrors.
	/// </summary>
	public class SolvaRel
	{
		private static IWebProxy m_proxy = null;
		/// <summary>
		/// Proxy for every download, or null to use the default connection
		/// </summary>
		public static IWebProxy Proxy
		{
			get { return m_proxy; }
			set { m_proxy = value; }
		}

		public event ModelDownloadStartEventHandler ModelDownloadStart;
		public event ModelDownloadStatusEventHandler ModelDownloadStatus;
		public event ModelDownloadCompleteEventHandler ModelDownloadComplete;

		public SolvaRel()
		{
			BaseDataAdapter.Main();
			DatabaseUpdater.Check();
		}

		/// <summary>
		/// Folder "SolvaRel" in the user's local application data, created when missing
		/// </summary>
		public static DirectoryInfo GetUserDataDirectory()
		{
			DirectoryInfo directory = new DirectoryInfo(Path.Combine(
				Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SolvaRel"));
			if(!directory.Exists)
				directory.Create();

			return directory;
		}

		public List<Item> GetItems()
		{
			return ItemDataAdapter.GetItems();
		}

		public List<Mob> GetMobs()
		{
			return MobDataAdapter.GetMobs();
		}

		/// <summary>
		/// Sets the item's ModelImage from the cache, or downloads and caches it first
		/// </summary>
		public void GetItemPicture(Item item)
		{
			ItemPicture picture = ItemPictureDataAdapter.GetItemPictureByModelId(item.ModelId);
			if(picture == null)
			{
				picture = new ItemPicture();
				picture.ModelId = item.ModelId;
				picture.Picture = DownloadPicture(item, "items/");
				picture.Downloaded = DateTime.Now;
				ItemPictureDataAdapter.SaveItemPicture(picture);
			}
			SetModelImage(item, picture.Picture);
		}

		/// <summary>
		/// Sets the mob's ModelImage from the cache, or downloads and caches it first
		/// </summary>
		public void GetMobPicture(Mob mob)
		{
			MobPicture picture = MobPictureDataAdapter.GetMobPictureByModelId(mob.ModelId);
			if(picture == null)
			{
				picture = new MobPicture();
				picture.ModelId = mob.ModelId;
				picture.Picture = DownloadPicture(mob, "mobs/");
				picture.Downloaded = DateTime.Now;
				MobPictureDataAdapter.SaveMobPicture(picture);
			}
			SetModelImage(mob, picture.Picture);
		}

		private void SetModelImage(BaseDataObject model, byte[] picture)
		{
			// the stream has to stay open as long as the image is used
			model.ModelImage = Image.FromStream(new MemoryStream(picture));

			if(ModelDownloadComplete != null)
				ModelDownloadComplete(this, new ModelDownloadCompleteEventArgs(model));
		}

		private byte[] DownloadPicture(BaseDataObject model, string folder)
		{
			if(ModelDownloadStart != null)
				ModelDownloadStart(this, new ModelDownloadStartEventArgs(model));

			foreach(Mirror mirror in MirrorDataAdapter.GetPictureMirrors())
			{
				string url = mirror.PictureUrl.EndsWith("/") ? mirror.PictureUrl : mirror.PictureUrl + "/";
				try
				{
					return Download(url + folder + model.ModelId + ".png");
				}
				catch(WebException)
				{
					// this mirror does not give the picture, try the next one
				}
			}

			throw new MirrorsNotAvailableException(string.Format(
				"No mirror is available for the picture of \"{0}\" (ID: {1}).", model.Name, model.ModelId));
		}

		private byte[] Download(string url)
		{
			WebRequest request = WebRequest.Create(url);
			if(Proxy != null)
				request.Proxy = Proxy;

			using(WebResponse response = request.GetResponse())
			using(Stream stream = response.GetResponseStream())
			{
				MemoryStream picture = new MemoryStream();
				byte[] buffer = new byte[4096];
				int read;
				while((read = stream.Read(buffer, 0, buffer.Length)) > 0)
				{
					picture.Write(buffer, 0, read);
					if(response.ContentLength > 0 && ModelDownloadStatus != null)
						ModelDownloadStatus(this, new ModelDownloadStatusEventArgs(
							(int)Math.Min(100, picture.Length * 100 / response.ContentLength)));
				}
				return picture.ToArray();
			}
		}
	}
}
