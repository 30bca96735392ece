/*
 * Holds the device type enum with helpers around it. IsPlus, Is9S and Is4SNormal classify a type
 * by fixed member lists. Their byte overloads cast the byte to the enum and delegate, and Text and
 * TextToType convert between names and values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class DevType
    {
        /// <summary>设备类型的显示名</summary>
        public static string Text(type devType)
        {
            // Value 0 and value 255 each carry several names, and Enum.ToString does not promise
            // which of them it returns.
            return devType.ToString();
        }

        /// <summary>显示名 → 设备类型, 不认识的为 None</summary>
        public static type TextToType(string text)
        {
            type t;
            // Parsing trims, ignores case and also accepts numbers: " bts83 " and "83" both give
            // BTS83, and "200" gives the unnamed value 200. Null, "300" or an unknown name gives
            // None.
            return Enum.TryParse((text ?? "").Trim(), true, out t) ? t : type.None;
        }

        /// <summary>Plus(83/84, protobuf 协议)设备</summary>
        public static bool IsPlus(type devType)
        {
            switch (devType)
            {
                // Only these five members count; BTS82 and the other model numbers do not.
                case type.BTS83: case type.BTS84: case type._83Device: case type.AHDC83B: case type.SELNEVEXMini:
                    return true;
            }
            return false;
        }

        /// <summary>BTS9 系列设备</summary>
        public static bool Is9S(type devType)
        {
            switch (devType)
            {
                // The member named Is9S is one of the six types listed here and is distinct from
                // this method.
                case type.IEB9: case type.BTS902: case type.CellPefile9Node: case type.BTS9220N_405: case type.Zwj900: case type.Is9S:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Any byte is accepted: 83 casts to BTS83 and returns true, and a number that no listed
        /// member uses returns false.
        /// </summary>
        public static bool IsPlus(byte devType)
        {
            return IsPlus((type)devType);
        }

        public static bool Is4SNormal(byte devType)
        {
            return Is4SNormal((type)devType);
        }

        // 调用方按名字比较的设备类型
        public const type BTSV = type.BTSV;
        public const type BTSTCAN_STK = type.BTSTCAN_STK;
        public const type BTSTCANII_8MOS = type.BTSTCANII_8MOS;
        public const type SIR_3 = type.SIR_3;

        public static bool Is9S(byte devType)
        {
            return Is9S((type)devType);
        }

        /// <summary>BTS4000 系列普通设备</summary>
        public static bool Is4SNormal(type devType)
        {
            // BTS40 is 40 and BTS4000 is 125; no other value qualifies.
            return devType == type.BTS4000 || devType == type.BTS40;
        }
        public enum type : byte
        {
            // 0: 不限设备类型(LookForAllDev(devType = 0) 查全部)
            None = 0,
            none = 0,
            NONE = 0,
            Null = 0,
            All = 0,
            all = 0,
            ALL = 0,
            AllTypes = 0,
            ALLDEV = 0,
            undefine = 0,
            Client = 1,
            // 型号设备按型号取值, 调用方用 >= BTS82 / >= BTS83 区分新旧机型
            BTS40 = 40,
            BTS76 = 76,
            BTS78 = 78,
            BTS79 = 79,
            BTS80 = 80,
            BTS81 = 81,
            BTS82 = 82,
            BTS83 = 83,
            BTS84 = 84,
            // 255: 组合映射(总辅映射), Client.Query 按它查组合映射
            COMB_MAP = 255,
            COMB = 255,
            comb = 255,
            /// <summary>
            /// From BTSV the values count up by one: BTSTCAN_STK is 101, YCTHSim 105, BTS4000 125,
            /// Is9S 179 and XILAI 180. Because the byte overloads cast stored bytes to these
            /// values, inserting or reordering a member here shifts the meaning of every later
            /// byte.
            /// </summary>
            BTSV = 100,
            BTSTCAN_STK,
            BTSTCANII_8MOS,
            SIR_3,
            YCTH,
            YCTHSim,
            YCTHEx,
            Arb,
            YCCORE,
            YCBUA,
            BT,
            BTSServer,
            MIX,
            CellPefile9Node,
            TC500N,
            TC500NEx,
            BTSV508_32_2,
            BTSV508_0,
            BTS902,
            RD_OLD,
            IEB9,
            IC_CARD,
            BATTERY,
            N7V5A,
            DFSN,
            BTS4000,
            Virtual,
            S2,
            Bts,
            PC,
            BTS352,
            MTW,
            unknown,
            BTS_5V12A_USB,
            IBC,
            CT_5N,
            BattTestP_B8,
            temp,
            Buck,
            PowerControl,
            IR,
            ACIR,
            CBICU76X78,
            CBICU76,
            CBICU78,
            PowerCycle,
            MBICU,
            MASTER,
            SLAVE,
            ANALOG,
            BMS,
            _83Device,
            FT,
            S_MAX,
            SELNEVEXMini,
            device,
            AC,
            AC_PUS,
            BTS8000constantTemperatureHumidityExperimental_KB,
            BTS,
            V80,
            BTSDrive,
            ZWJ,
            DVS,
            BTS_C7_21H2_S,
            CailBox,
            IGBT_DEV,
            voc21,
            AutoCali,
            NWOTCPOKIGBT,
            HIGHVOLT,
            BTS9220N_405,
            BTS_5H200A,
            AHDC83B,
            IO_CZ,
            iCellL,
            LX8202_16V100A,
            BTS_6000_1U,
            Zwj900,
            Is9S,
            // 希莱 (XILAI) 设备: 辅助通道 1 带温度/压力 (NDADefine.NDType.ND_TYPE_XILAI); 值未见, 按调用方顺序排在最后
            XILAI,
        }
        public static List<DevType.type> HisSearchDevType = new List<DevType.type>();
        public static List<DevType.type> HisSearchDevType9 = new List<DevType.type>();
        public static int MaxDevType;
        public enum id
        {
            ACIM,
        }
        public enum AdapterTypes
        {
            PM9026CX,
            None,
            BTS_BBU,
            Normal,
            StandardConverter_ZICM,
            StandardConverter,
        }
    }
}
