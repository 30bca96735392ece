/*
 * Decides whether a user may perform an action. The action's enum value is a bit index into the
 * permission byte array, read through BitArray. Administrators, None and undefine are always
 * allowed; Admin is allowed only to administrators. A denied check can be written to the log.
 * Items 0..101 are real bits, while 500 and 501 are markers that Allow decides before any bit
 * lookup.
 */
using System;
using System.Collections;

namespace Common
{
    /// <summary>
    /// 用户权限: 权限码(64 字节, 512 位)中第 (int)type 位为 1 即有该权限; 管理员组拥有全部权限
    /// </summary>
    public static class UserManager
    {
        /// <summary>
        /// 权限项, 值为权限码中的位序号
        /// None/undefine: 不需要具体权限(只要登录); Admin: 只有管理员组
        /// </summary>
        public enum type
        {
            /// <summary>
            /// Each value is a bit position in the permission code, so renumbering an item makes
            /// existing codes grant a different action.
            /// </summary>
            None = 0,
            Backup = 1,
            ChlLock = 2,
            ChlUnlock = 3,
            Light = 4,
            Grading = 5,
            StepEdit = 6,
            StepEditSingle = 7,
            StepLoad = 8,
            StepSave = 9,
            StartSingle = 10,
            SendFire = 11,
            FireAlarmIgnore = 12,
            ViewHisData = 13,
            ViewChlInfo = 14,
            ExportHisData = 15,
            DelHisData = 16,
            CurveCompare = 17,
            UpdateZwj = 18,
            RestoreZwjStatus = 19,
            RestartZwj = 20,
            UpDateXwj = 21,
            SetZwjXwj = 22,
            SetChlColor = 23,
            HisContinue = 24,
            NegativePressureContinue = 25,
            Jump = 26,
            Move = 27,
            ResetStep = 28,
            ResetBarcode = 29,
            ChlCopy = 30,
            Unlight = 31,
            ResetAlarm = 32,
            SetMap = 33,
            ClearChlStatus = 34,
            ExportData = 35,
            Login = 36,
            UnitSet = 37,
            ViewLog = 38,
            BarcodeAndPrtCount = 39,
            ReservePause = 40,
            SendDbcGeneral = 41,
            AllSendBin = 42,
            SendRs485Bin = 43,
            SendBmsDataFrame = 44,
            DelVirMap = 45,
            DelOfflineDev = 46,
            DevRemark = 47,
            ViewVersion = 48,
            AddVirMap = 49,
            SetVirMap = 50,
            AssetManager = 51,
            Ccdcdvprtset = 52,
            safePrt = 53,
            PrtSet = 54,
            BedOpera = 55,
            TestTypeOperator = 56,
            CellStatus = 57,
            AutoLineConfExport = 58,
            AutoLineConfImport = 59,
            SaveAutoLineParameter = 60,
            ChangeMode = 61,
            AutoLineConfDcr = 62,
            AutoLineConfParam = 63,
            AutoLineConfStay = 64,
            AutoLineConJudgResultCustomResults = 65,
            AutoLineConJudgResultTestType = 66,
            AutoLineConJudgResultEditTypeAndRange = 67,
            ControlVacuum = 68,
            ChangeProcess = 69,
            ForciblyExec = 70,
            LocationLock = 71,
            CycleStart = 72,
            StopSingle = 73,
            StartWhole = 74,
            MBManualStartUpWnd = 75,
            MBBarcodeStart = 76,
            NetStepStart = 77,
            StartFloor = 78,
            StopWhole = 79,
            StopBmsDataFrame = 80,
            StopSendDbc = 81,
            StopSendRs485 = 82,
            AllStopBms = 83,
            CommonSet = 84,
            BinDataHistory = 85,
            SendSmbusBin = 86,
            StopSendSmbus = 87,
            BusIndexMap = 88,
            AuxCANBusIndexMap = 89,
            WaterMap = 90,
            PressureMap = 91,
            HeigthGuageMap = 92,
            TempModeMap = 93,
            WaterOpen = 94,
            WaterClose = 95,
            sysSet = 96,
            Team = 97,
            ExportMDBReport = 98,
            SetStartFloorPath = 99,
            Continue = 100,
            Paral = 101,
            TempBox = 102,
            /// <summary>
            /// These two are never read as bits, because Allow decides them before touching the
            /// array.
            /// </summary>
            undefine = 500,
            Admin = 501,
        }

        /// <summary>
        /// 是否有权限
        /// </summary>
        /// <param name="bAdmin">用户组是管理员</param>
        /// <param name="popedom">权限码</param>
        /// <param name="t">权限项</param>
        /// <param name="bLog">无权限时写日志</param>
        public static bool Allow(bool bAdmin, byte[] popedom, type t, bool bLog = false)
        {
            bool allow;
            // Administrators pass every check, including type.Admin, because this branch is tested
            // first.
            if (bAdmin || t == type.None || t == type.undefine)
            {
                allow = true;
            }
            else if (t == type.Admin || popedom == null || (int)t >= popedom.Length * 8)
            {
                allow = false;
            }
            else
            {
                // BitArray numbers bits from the least significant bit of byte 0, so StepEdit (6)
                // is bit 0x40 of byte 0 and ViewChlInfo (14) is bit 0x40 of byte 1.
                allow = new BitArray(popedom)[(int)t];
            }
            if (!allow && bLog)
            {
                // Only denials are logged, only when the caller asks, and the message names the
                // enum item.
                LogFile.LogHit(string.Format("无权限: {0}", t));
            }
            return allow;
        }
    }
}
