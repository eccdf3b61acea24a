using System.Drawing;

namespace BelbeVex.Properties
{
    /// <summary>
    /// The program's images. The art is missing: each one is a blank placeholder.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap icon_ok
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap icon_remove
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap icon_search
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap icon_browse
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
