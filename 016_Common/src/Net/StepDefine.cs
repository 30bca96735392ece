/*
 * Holds one channel's converted step together with its device, unit and channel address, and finds
 * an entry in a list by the text key DevID-UnitID-ChlID. SetChlInfo caches that key; until it is
 * called, the key is rebuilt on every read.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 单个通道的工步(按通道转换后的工步, 启动时按"设备-单元-通道"查找)
    /// </summary>
    public class StepDefine
    {
        public byte DevType;
        public ushort DevID;
        public byte UnitID;
        public int ChlID;
        public Step ChlStep;

        private string _chlInfo;

        /// <summary>
        /// 记下通道标识"DevID-UnitID-ChlID"
        /// </summary>
        public void SetChlInfo()
        {
            // Later changes to DevID, UnitID or ChlID are not reflected until this runs again.
            _chlInfo = MakeChlInfo(DevID, UnitID, ChlID);
        }

        private string ChlInfo
        {
            get { return _chlInfo ?? MakeChlInfo(DevID, UnitID, ChlID); }
        }

        private static string MakeChlInfo(ushort devID, byte unitID, int chlID)
        {
            // Example: DevID 3, UnitID 1 and ChlID 8 give 3-1-8.
            return string.Format("{0}-{1}-{2}", devID, unitID, chlID);
        }

        /// <summary>
        /// 查找通道"DevID-UnitID-ChlID"在列表中的位置, 没有时返回-1
        /// </summary>
        public static int CheckIfChlExist(List<StepDefine> listStepDef, string strChl)
        {
            if (listStepDef == null)
            {
                return -1;
            }
            for (int i = 0; i < listStepDef.Count; i++)
            {
                // Uses an exact ordinal match; the first matching index is returned and null
                // entries are skipped.
                if (listStepDef[i] != null && listStepDef[i].ChlInfo == strChl)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
