using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace BTS.CurveView
{
    /// <summary>
    /// 曲线图片的转换: 报表插图用的 JPEG 字节
    /// </summary>
    public static class BitmapToXXX
    {
        public static byte[] BitmapToBytes(Bitmap bitmap)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                bitmap.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }
    }
}
