//------------------------------------------------------------------------------
// 客户端自己的图片资源(Resources.resx). 图片以 System.Byte[] 存放(png 字节), 属性从中创建 Bitmap,
// 这样 .resources 里只有基本类型, Mono 下不需要 System.Resources.Extensions. 图片为空白占位图.
//------------------------------------------------------------------------------

namespace BTS.Properties {
    using System;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        /// <summary>
        /// Created once, on first use, and reused for all lookups.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("BTS.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Each call decodes a new Bitmap from the stored PNG bytes, so every property read returns
        /// a separate image that the caller owns. The MemoryStream is not closed because GDI+ needs
        /// the stream for the bitmap's lifetime. A missing resource name gives a null array, and
        /// the MemoryStream constructor then throws ArgumentNullException.
        /// </summary>
        private static global::System.Drawing.Bitmap GetBitmap(string name) {
            byte[] obj = (byte[])ResourceManager.GetObject(name);
            return new global::System.Drawing.Bitmap(new global::System.IO.MemoryStream(obj));
        }

        /// <summary>
        /// Like the other image properties, this one decodes again on every read. Cache the result
        /// where it is used repeatedly.
        /// </summary>
        internal static global::System.Drawing.Bitmap dev_Update {
            get {
                return GetBitmap("dev_Update");
            }
        }

        internal static global::System.Drawing.Bitmap ng {
            get {
                return GetBitmap("ng");
            }
        }

        internal static global::System.Drawing.Bitmap ok {
            get {
                return GetBitmap("ok");
            }
        }

        internal static global::System.Drawing.Bitmap right_arrow {
            get {
                return GetBitmap("right_arrow");
            }
        }

        internal static global::System.Drawing.Bitmap 火68 {
            get {
                return GetBitmap("火68");
            }
        }
    }
}
