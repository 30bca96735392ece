//------------------------------------------------------------------------------
// 校准程序自己的资源(Resources.resx). 图标以 System.Byte[] 存放(ico 字节), 属性从中创建 Icon,
// 这样 .resources 里只有基本类型, Mono 下不需要 System.Resources.Extensions. 图标为空白占位图.
//------------------------------------------------------------------------------

namespace BTSCali.Properties {
    using System;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        /// <summary>
        /// Created on the first use of ResourceManager and reused after that.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // Looks up the BTSCali.Properties.Resources resources in this assembly.
                    resourceMan = new global::System.Resources.ResourceManager("BTSCali.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Each read builds a new Icon from the stored bytes, so every access returns a separate
        /// object rather than a shared one.
        /// </summary>
        internal static global::System.Drawing.Icon BtsCali {
            get {
                byte[] obj = (byte[])ResourceManager.GetObject("BtsCali");
                return new global::System.Drawing.Icon(new global::System.IO.MemoryStream(obj));
            }
        }
    }
}
