/*
 * Lists the items a channel icon can show, the option lists for large, small and finished views,
 * conversion to and from text, and the unit of each item's value. The three option lists start the
 * same, holding every member except non and Unknow. They are separate List objects, so changing
 * one leaves the others as they are.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 通道图标上的显示项(SysConfigParam.List*ChlViewDisplay)
    /// </summary>
    [Serializable]
    public class ChlViewDisplay
    {
        public enum type
        {
            non = 0,
            Chip_Version = 1,
            Sofe_Version = 2,
            SupCap = 3,
            Dcr = 4,
            Curve = 5,
            EndTimedPoint = 6,
            Volt = 7,
            FreeTimed = 8,
            Current = 9,
            Capacity = 10,
            TotalCapacity = 11,
            CapRate = 12,
            Energy = 13,
            TotalEnergy = 14,
            StepTimed = 15,
            TotalTimed = 16,
            OpenCloseState = 17,
            PharosStat = 18,
            DateTime = 19,
            Supercap = 20,
            DCR = 21,
            Curr = 22,
            Cap = 23,
            TotalCap = 24,
            Eng = 25,
            TotalEng = 26,
            StepTime = 27,
            TestTime = 28,
            OpenClose = 29,
            Polar = 30,
            diticial_dac = 31,
            cell1_recapacity_show = 32,
            cell2_recapacity_show = 33,
            EnergyStorage = 34,
            Tester = 35,
            MachineId = 36,
            Unknow = 37,
        }

        /// <summary>
        /// 大图标可选的全部显示项
        /// </summary>
        public static readonly List<type> AllView = new List<type>((type[])Enum.GetValues(typeof(type))).FindAll(t => t != type.non && t != type.Unknow);

        /// <summary>
        /// 小图标可选的显示项
        /// </summary>
        public static readonly List<type> AllSmallView = new List<type>(AllView);

        /// <summary>
        /// 完成视图可选的显示项
        /// </summary>
        public static readonly List<type> FinishAllView = new List<type>(AllView);

        /// <summary>
        /// 显示文本
        /// </summary>
        public static string Text(type t)
        {
            // The text is the member name, so Type(Text(x)) returns x for every member.
            return t.ToString();
        }

        /// <summary>
        /// Text 的反向, 没有对应时为 non
        /// </summary>
        public static type Type(string str)
        {
            // A string that matches no member name gives non, the value the option lists leave
            // out.
            return EnumText.Parse<type>(str, Text, type.non);
        }

        /// <summary>
        /// 显示项的数值单位
        /// </summary>
        public static Unit.type GetUnitType(type t)
        {
            // Paired names share a unit: Current and Curr, Dcr and DCR, and Energy, TotalEnergy,
            // Eng and TotalEng map the same way.
            switch (t)
            {
                case type.Current:
                case type.Curr:
                    return Unit.type.Current;
                case type.Capacity:
                case type.TotalCapacity:
                case type.Cap:
                case type.TotalCap:
                    return Unit.type.Capacity;
                case type.Energy:
                case type.TotalEnergy:
                case type.Eng:
                case type.TotalEng:
                    return Unit.type.Energy;
                case type.CapRate:
                    return Unit.type.CapRate;
                case type.Dcr:
                case type.DCR:
                    return Unit.type.Resistance;
                case type.StepTimed:
                case type.TotalTimed:
                case type.FreeTimed:
                case type.EndTimedPoint:
                case type.StepTime:
                case type.TestTime:
                    return Unit.type.Time;
                default:
                    // Every item not listed above, including Volt and also the version, state,
                    // DateTime and Polar items, falls back to Voltage; a new numeric item needs
                    // its own case here to get any other unit.
                    return Unit.type.Voltage;
            }
        }
    }
}
