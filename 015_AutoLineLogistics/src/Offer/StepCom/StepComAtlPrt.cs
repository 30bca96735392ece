/*
 * Loads the saved advanced-print configuration for one device and returns either its first-process
 * set or its retest set. It throws when loading fails.
 */
using System;
using Common;
using AutoLineLogistics.Static;

namespace AutoLineLogistics.Offer.StepCom
{
    /// <summary>
    /// 获取XML对应的高级打印配置集合
    /// </summary>
    public static class StepComAtlPrt
    {
        /// <summary>
        /// 保存提取工步中的高级打印数据
        /// </summary>
        /// <param name="IsFrom">true为一次工艺提取，false为复测后提取工艺</param>
        /// <param name="PrtApplyToAll">是否保存为通用保存方式</param>
        /// <param name="sDevID">工艺对应的设备号，用于当一次工艺和复测共用配置的时候，区分出不同设备的保存</param>
        /// <param name="bRetestPrt">当前加载的结果是应用到结果复测的还是一次工艺，用于区分高级打印的数据，用于导出和导入客户数据</param>
        /// <returns></returns>
        public static StepAtlPrt GetStepAtlPrt(
            bool IsFrom,
            bool PrtApplyToAll,
            ushort sDevID,
            bool bRetestPrt = false
        )
        {
            // The device UID combines the configured device type with sDevID, and its decimal
            // string is the key passed to LoadAtlPrt.
            uint uDevId = ValueValidate.MakeDevUid((byte)ConfigVariable.Instance.devType, sDevID);
            if (!XmlProtect.LoadAtlPrt(PrtApplyToAll, uDevId.ToString(), out StepAtlPrt atlPrtFrom,
                out StepAtlPrt atlPrtrefer, out string strXmlPath, bRetestPrt))
            {
                throw new Exception(Common.Resource.Resource.loadAdvancedErrorProbablyNotSaved);
            }

            // IsFrom true returns the first-process configuration; false returns the retest one.
            return IsFrom ? atlPrtFrom : atlPrtrefer;
        }

    }
}
