/*
 * Classifies channel types into groups of auxiliary quantities and derives a physical unit and a
 * display name from that grouping. The same lists drive the key prefixes in
 * Channel.GetAuxDataList, so moving a type between lists changes unit, text and aux keys together.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class ChlType
    {
        /// <summary>
        /// These fields are readonly references, but the lists themselves can still be changed.
        /// Adding to one changes the classification for every caller.
        /// </summary>
        public static readonly List<type> VoltAuxType = new List<type> { type.V, type.AUX_PVOLT, type.AUX_PVOLT_ACIM, type.AUX_PVOLT_ACIM_NEW, type.OtaMcuVoltAux };
        public static readonly List<type> CurrAuxType = new List<type> { type.CoulometricModule };
        public static readonly List<type> TempAuxType = new List<type> { type.Temp, type.AUX_TEMP1, type.Aux_Temper, type.AUX_PTEMP, type.AUX_PTEMP_NEW, type.PlusTempAux, type.Aux8Temp, type.TemperatureSampling, type.TemperatureAll, type.THERMOMETER, type.T8F2, type.T12P2 };
        public static readonly List<type> AirPressureAuxType = new List<type> { type.AirPressure, type.AirPressure1, type.AirPressure2 };
        public static readonly List<type> FixTempAuxType = new List<type> { type.FixTemp };
        public static readonly List<type> PressureAuxType = new List<type> { type.TempPressure };
        public static readonly List<type> FireTemAuxType = new List<type> { type.ELC2Aux };

        /// <summary>通道类型的物理量</summary>
        public static Unit.type UnitType(type t)
        {
            // Checks run in order and return at the first match. Main-channel types count as
            // Voltage here, and any type in no list, such as BMU, returns None.
            if (VoltAuxType.Contains(t) || t == type.Main || t == type.CHANNEL || t == type.CHL || t == type.BTChl) return Unit.type.Voltage;
            if (CurrAuxType.Contains(t)) return Unit.type.Current;
            if (TempAuxType.Contains(t) || FixTempAuxType.Contains(t) || FireTemAuxType.Contains(t)) return Unit.type.Temp;
            if (AirPressureAuxType.Contains(t) || PressureAuxType.Contains(t)) return Unit.type.Pressure;
            return Unit.type.None;
        }

        /// <summary>通道类型的显示名</summary>
        public static string Text(type t)
        {
            // CHL_CHANL is named as a main channel here, but UnitType does not list it, so
            // UnitType(CHL_CHANL) returns None.
            if (t == type.Main || t == type.CHANNEL || t == type.CHL || t == type.BTChl || t == type.CHL_CHANL) return "主通道";
            switch (UnitType(t))
            {
                case Unit.type.Voltage: return "辅助电压";
                case Unit.type.Current: return "辅助电流";
                case Unit.type.Temp: return "辅助温度";
                case Unit.type.Pressure: return "辅助压力";
            }
            // Types with unit None fall back to the enum member name, for example "BMU".
            return t.ToString();
        }
        public enum type
        {
            /// <summary>
            /// Only Main has an explicit value; the rest count up from it. Inserting a member in
            /// the middle shifts the numeric value of every later member.
            /// </summary>
            Main = 0,
            Unknow,
            MainAsAux,
            BMU,
            CHANNEL,
            INVALID,
            V,
            PlusTempAux,
            OtaMcuVoltAux,
            TemperatureSampling,
            RecylerControl,
            TemperatureAll,
            CustomSubChl,
            AirPressure1,
            AirPressure2,
            Tap,
            ELC2Aux,
            AuxCustom,
            Aux8Temp,
            AirPressure,
            FixTemp,
            TempPressure,
            T8F2,
            Custom,
            T12P2,
            BTChl,
            CHL,
            Battery,
            AUX_TEMP1,
            plcCustom,
            Aux_Temper,
            AUX_PVOLT,
            AUX_PVOLT_ACIM,
            AUX_PVOLT_ACIM_NEW,
            AUX_PTEMP,
            AUX_PTEMP_NEW,
            CoulometricModule,
            LRUModule,
            NonFengB,
            Null,
            Invalid,
            null_type,
            NORMAL,
            THERMOMETER,
            Temp,
            O_vac_index,
            O_MT7_VAC_INDEX,
            MAX_TM_8CH_INDEX,
            MAX_TM_18CH_INDEX,
            NDC_KEY_INDEX,
            MAX_TM_16CH_INDEX,
            NDC_ST_TIF_SENSOR_INDEX,
            ZWJ,
            CHL_CHANL,
        }
    }
}
