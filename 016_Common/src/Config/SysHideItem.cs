/*
 * Lists the interface features that can be hidden, as the nested HideType enum with explicit
 * values 0 to 12; the class itself holds no data.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 可隐藏的界面功能(SystemSet.ListSysHideItem)
    /// </summary>
    [Serializable]
    public class SysHideItem
    {
        /// <summary>
        /// Explicit numbers keep each member's integer value fixed, whatever the order of
        /// declaration.
        /// </summary>
        public enum HideType
        {
            WindowResult = 0,
            DlgChlStatus = 1,
            ModifyAuxFile = 2,
            MenuHotKey = 3,
            FileManager = 4,
            ArrayManager = 5,
            DBC = 6,
            SMBus = 7,
            VoltageMeasurement = 8,
            AuxiliaryTemperatureMeasurements = 9,
            ExternalAuxiliaryMeasurements = 10,
            CabinetMeasurements = 11,
            OtherSet = 12,
        }


    }
}
