using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace BelbeVex
{
	/// <summary>
	/// Constants
	/// </summary>
	internal class CreatorSuiteConstants
	{
		/// <summary>
		/// Application path
		/// </summary>
		private static string applicationPath;
		/// <summary>
		/// Directory separator
		/// </summary>
        private static char directorySeparatorChar;
		/// <summary>
		/// Executabel
		/// </summary>
        private static string creatorSuiteExecuteable;
		/// <summary>
		/// Data directory
		/// </summary>
        private static string dataDirectory;
		/// <summary>
		/// Updater
		/// </summary>
        private static string creatorSuiteUpdaterPath;
        /// <summary>
        /// Updater executeable
        /// </summary>
        private static string creatorSuiteUpdaterExecuteable;
        /// <summary>
        /// Updater update file name
        /// </summary>
        private static string creatorSuiteUpdaterUpdateFileName;
        /// <summary>
        /// Current Language
        /// </summary>
        private static string currentLanguage;

        /// <summary>
        /// Application path
        /// </summary>
        public static string ApplicationPath
        {
            get { return applicationPath; }
        }

        /// <summary>
        /// Directory separator character
        /// </summary>
        public static char DirectorySeparatorChar
        {
            get { return directorySeparatorChar; }
        }

        /// <summary>
        /// Application exe
        /// </summary>
        public static string CreatorSuiteExecuteable
        {
            get { return creatorSuiteExecuteable; }
        }

        /// <summary>
        /// Data directory
        /// </summary>
        public static string DataDirectory
        {
            get { return dataDirectory; }
        }

        /// <summary>
        /// Updater
        /// </summary>
        public static string CreatorSuiteUpdaterPath
        {
            get { return creatorSuiteUpdaterPath; }
        }

        /// <summary>
        /// Updater executeable
        /// </summary>
        public static string CreatorSuiteUpdaterExecuteable
        {
            get { return creatorSuiteUpdaterExecuteable; }
        }

        /// <summary>
        /// Updater is searching for update.zip
        /// </summary>
        public static string CreatorSuiteUpdaterUpdateFileName
        {
            get { return creatorSuiteUpdaterUpdateFileName; }
        }

        /// <summary>
        /// Current culture
        /// </summary>
        public static string CurrentLanguage
        {
            get { return currentLanguage; }
        }

        /// <summary>
        /// Main
        /// </summary>
        public static void Main()
        {
            // Every property reads null, or '\0' for the separator, until Main has run; Main sets
            // all of them in one pass.
            applicationPath = Application.StartupPath;
            // These two must be set before the updater lines below, which read them back through
            // the properties.
            directorySeparatorChar = Path.DirectorySeparatorChar;
            creatorSuiteExecuteable = Application.ExecutablePath;
            dataDirectory = string.Concat(applicationPath, directorySeparatorChar.ToString(), "data");
            creatorSuiteUpdaterPath = ApplicationPath + DirectorySeparatorChar + "updater";
            creatorSuiteUpdaterExecuteable = creatorSuiteUpdaterPath + DirectorySeparatorChar + "CreatorSuiteUpdater.exe";
            // A bare file name with no folder part.
            creatorSuiteUpdaterUpdateFileName = "CreatorSuite_update.zip";
            // Taken once from the culture of the thread running Main, e.g. "de" for de-DE; later
            // culture changes are not reflected.
            currentLanguage = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
        }
	}
}
