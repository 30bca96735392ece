using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;

namespace PridaLix.Properties
{
    /// <summary>
    /// Resources.resx keeps its images as PNG bytes, so the .resources file holds plain types only
    /// (no System.Resources.Extensions under Mono); GetObject hands them out as Bitmap.
    /// </summary>
    internal class BitmapResourceManager : ResourceManager
    {
        public BitmapResourceManager(string baseName, Assembly assembly) : base(baseName, assembly)
        {
        }

        public override object GetObject(string name, CultureInfo culture)
        {
            object obj = base.GetObject(name, culture);
            byte[] bytes = obj as byte[];
            return bytes == null ? obj : new Bitmap(new MemoryStream(bytes));
        }
    }
}
