using System;
using System.Collections.Generic;
using System.Drawing;

namespace Common
{
    /// <summary>
    /// 通道状态颜色(SystemSet.ChlColorInfo): 每种类型一个背景色和是否在图例中显示
    /// </summary>
    [Serializable]
    public class ChlColor
    {
        /// <summary>
        /// 颜色类型(按名字对应通道的工作状态 WorkType.type)
        /// </summary>
        public enum type
        {
            Idle,
            WorkTypeNormal,
            Pause,
            Stop,
            Finish,
            Protect,
            ForceStop,
            Fault,
            Free,
            Ready,
            Delay,
            Recover,
            PrepareTest,
        }

        /// <summary>
        /// 未配置时的图例: 主要工作状态各一色
        /// </summary>
        private static Dictionary<type, ChlColorItem> DefaultColors()
        {
            Dictionary<type, ChlColorItem> dic = new Dictionary<type, ChlColorItem>();
            dic[type.Idle] = new ChlColorItem { BlackColor = Color.White };
            dic[type.WorkTypeNormal] = new ChlColorItem { BlackColor = Color.LightGreen };
            dic[type.Pause] = new ChlColorItem { BlackColor = Color.Khaki };
            dic[type.Stop] = new ChlColorItem { BlackColor = Color.LightGray };
            dic[type.Finish] = new ChlColorItem { BlackColor = Color.LightSkyBlue };
            dic[type.Protect] = new ChlColorItem { BlackColor = Color.LightCoral };
            return dic;
        }

        /// <summary>
        /// 一种类型的颜色
        /// </summary>
        [Serializable]
        public class ChlColorItem
        {
            public Color BlackColor { get; set; } = Color.White;

            public bool Show { get; set; } = true;
        }

        public Dictionary<type, ChlColorItem> DicChlColor { get; set; } = DefaultColors();

        /// <summary>
        /// 类型的背景色; 没有配置的类型为白色. bList: 列表视图(不显示的类型也取其颜色)
        /// </summary>
        public Color GetColor(type t, bool bList)
        {
            ChlColorItem item;
            if (DicChlColor.TryGetValue(t, out item) && (bList || item.Show))
            {
                return item.BlackColor;
            }
            return Color.White;
        }

        /// <summary>
        /// 通道按工作状态的背景色
        /// </summary>
        public Color GetBlackColor(Channel chl)
        {
            type t;
            if (chl != null && Enum.TryParse<type>(chl.WorkTypee.ToString(), out t))
            {
                return GetColor(t, false);
            }
            return Color.White;
        }

        /// <summary>
        /// 通道的颜色类型(同 GetBlackColor: 按工作状态的名字)
        /// </summary>
        public static type GetType(Channel chl)
        {
            type t;
            if (chl != null && Enum.TryParse<type>(chl.WorkTypee.ToString(), out t))
            {
                return t;
            }
            return default(type);
        }

        /// <summary>
        /// 显示文本
        /// </summary>
        public static string Text(type t)
        {
            return t.ToString();
        }

        /// <summary>
        /// Text 的反向
        /// </summary>
        public static type TextToType(string str)
        {
            return EnumText.Parse<type>(str, Text, default(type));
        }
    }
}
