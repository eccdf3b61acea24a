using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace BelbeVex.Peers
{
	/// <summary>
	/// The icons of the game client, read from data/icons/&lt;IconId&gt;.png
	/// </summary>
	internal static class IconSelectorPeer
	{
		private static bool m_initialized = false;
		private static SortedDictionary<int, Image> m_icons = new SortedDictionary<int, Image>();

		/// <summary>
		/// True when icons were found
		/// </summary>
		public static bool Initialized
		{
			get { return m_initialized; }
		}

		public static SortedDictionary<int, Image> Icons
		{
			get { return m_icons; }
		}

		public static void LoadIcons()
		{
			m_icons.Clear();
			DirectoryInfo iconDirectory = new DirectoryInfo(Path.Combine(CreatorSuiteConstants.DataDirectory, "icons"));
			if (iconDirectory.Exists)
			{
				foreach (FileInfo file in iconDirectory.GetFiles("*.png"))
				{
					int iconId;
					if (int.TryParse(Path.GetFileNameWithoutExtension(file.Name), out iconId))
						m_icons[iconId] = Image.FromFile(file.FullName);
				}
			}
			m_initialized = m_icons.Count > 0;
		}

		/// <summary>
		/// The icon with this id, or null when there is none
		/// </summary>
		public static Image GetIcon(int iconId)
		{
			Image icon;
			return m_icons.TryGetValue(iconId, out icon) ? icon : null;
		}
	}
}
