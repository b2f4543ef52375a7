// Resources of the controls assembly, written as a plain class: the first commit holds no image
// files, so every image is a blank placeholder bitmap (missing art).
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace WELVOLIN.Controls.Properties
{
    internal static class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get { return resourceMan ?? (resourceMan = new PlaceholderResourceManager()); }
        }

        internal static CultureInfo Culture { get; set; }

        internal static Bitmap Image { get { return Get("Image", 64, 64); } }

        internal static Bitmap NoData { get { return Get("NoData", 128, 128); } }

        internal static Bitmap ReturnOrder { get { return Get("ReturnOrder", 32, 32); } }

        internal static Bitmap ReturnOrderMark { get { return Get("ReturnOrderMark", 32, 32); } }

        internal static Bitmap SaveCloud { get { return Get("SaveCloud", 24, 24); } }

        internal static Bitmap erzha24 { get { return Get("erzha24", 32, 32); } }

        internal static Bitmap 图层_70copy { get { return Get("图层_70copy", 64, 64); } }

        /// <summary>The key image of UCKeyBorderNum (name kept as the designer calls it).</summary>
        internal static Bitmap HFCFHIKKMDNFFCPJIALCMHIDEGEEPNAGJALC()
        {
            return Get("HFCFHIKKMDNFFCPJIALCMHIDEGEEPNAGJALC", 32, 32);
        }

        /// <summary>A new blank bitmap on each call, as a generated resource getter returns a new object.</summary>
        private static Bitmap Get(string name, int width, int height)
        {
            return new Bitmap(width, height);
        }

        /// <summary>Answers GetObject by name with the placeholder bitmap of that name.</summary>
        private class PlaceholderResourceManager : ResourceManager
        {
            public override object GetObject(string name, CultureInfo culture)
            {
                return Get(name, 32, 32);
            }

            public override object GetObject(string name)
            {
                return Get(name, 32, 32);
            }
        }
    }
}
