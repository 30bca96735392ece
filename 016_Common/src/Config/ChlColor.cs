/*
 * Maps each category of channel work state to a background colour and a legend visibility flag,
 * starting from a built-in palette. A channel's category is found by comparing the display text of
 * its WorkType with this enum's category texts, so the two text tables must stay in step.
 * GetBlackColor honours Show while GetColor ignores it, and unmatched cases fall back to white or
 * Idle.
 */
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
        /// 颜色类型: 通道工作状态的类别(WorkType.Text 的类别), 图例每类一色
        /// </summary>
        public enum type
        {
            Idle,
            Working,
            Pause,
            Stop,
            Finish,
            Protect,
        }

        /// <summary>
        /// 未配置时的图例: 每类一色
        /// </summary>
        private static Dictionary<type, ChlColorItem> DefaultColors()
        {
            Dictionary<type, ChlColorItem> dic = new Dictionary<type, ChlColorItem>();
            // Every category starts with an entry; the getters still use TryGetValue and give
            // white for a key that is missing.
            dic[type.Idle] = new ChlColorItem { BlackColor = Color.White };
            dic[type.Working] = new ChlColorItem { BlackColor = Color.LightGreen };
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

        /// <summary>
        /// If this is replaced with a dictionary that lacks a category, that category shows white
        /// in both getters.
        /// </summary>
        public Dictionary<type, ChlColorItem> DicChlColor { get; set; } = DefaultColors();

        /// <summary>
        /// 列表视图里类型的颜色: bBlack 为背景色(不显示的类型也取其颜色, 没有配置的类型为白色), 否则为文字色(只配背景色: 黑色)
        /// </summary>
        public Color GetColor(type t, bool bBlack)
        {
            ChlColorItem item;
            if (!bBlack)
            {
                return Color.Black;
            }
            return DicChlColor.TryGetValue(t, out item) ? item.BlackColor : Color.White;
        }

        /// <summary>
        /// 通道按工作状态类别的背景色; 不显示的类型为白色
        /// </summary>
        public Color GetBlackColor(Channel chl)
        {
            type t;
            ChlColorItem item;
            // All four conditions must hold; failing any one gives white, e.g. a Protect entry
            // with Show off paints the channel white.
            if (chl != null && TryGetType(chl.WorkTypee, out t) && DicChlColor.TryGetValue(t, out item) && item.Show)
            {
                return item.BlackColor;
            }
            return Color.White;
        }

        /// <summary>
        /// 通道的颜色类型(工作状态的类别); 不属于任何类别时为 Idle
        /// </summary>
        public static type GetType(Channel chl)
        {
            type t;
            if (chl != null && TryGetType(chl.WorkTypee, out t))
            {
                return t;
            }
            return type.Idle;
        }

        private static bool TryGetType(WorkType.type workType, out type t)
        {
            // Each category's text is compared with the work-state text; a text that matches none
            // of the six and is not the pause-reservation text fails.
            string text = WorkType.Text(workType);
            foreach (type item in Enum.GetValues(typeof(type)))
            {
                if (Text(item) == text)
                {
                    t = item;
                    return true;
                }
            }
            // 预约暂停也归入暂停
            t = type.Pause;
            // t must be assigned because it is an out parameter, even when this returns false;
            // callers use it only on true.
            return text == "预约暂停";
        }

        /// <summary>
        /// 显示文本(同 WorkType.Text 的类别名)
        /// </summary>
        public static string Text(type t)
        {
            switch (t)
            {
                case type.Idle: return "空闲";
                case type.Working: return "工作";
                case type.Pause: return "暂停";
                case type.Stop: return "停止";
                case type.Finish: return "完成";
                case type.Protect: return "保护";
            }
            // Reached only for a value outside the six named members, such as a cast integer.
            return t.ToString();
        }

        /// <summary>
        /// Text 的反向
        /// </summary>
        public static type TextToType(string str)
        {
            // Unknown text gives default(type), which is Idle.
            return EnumText.Parse<type>(str, Text, default(type));
        }
    }
}
