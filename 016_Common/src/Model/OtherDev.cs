/*
 * Enumerates kinds of auxiliary equipment and an open or close command. Several kinds have more
 * than one spelling with distinct values, such as Pressure at 1 and PRESSURE at 10, so comparisons
 * must use the exact member that was stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class OtherDev
    {
        public enum type
        {
            WaterCooler,
            Pressure,
            HeightGuage,
            TempMode,
            TempBox,
            TempProbe,
            TempCtrl,
            Box,
            Water,
            WATER,
            PRESSURE,
            TEMP_MODEL,
            HEIGHT_GUAGE,
            INVALID,
            Thermostat,
            WaterCooling,
            Presure,
            waterGauge,
            pressure,
            heightGauge,
            adapter,
            none,
        }
        public enum ctrlType
        {
            Open,
            Close,
        }
    }
}
