/*
 * Records user operations in the "Action" log through one lazily created instance of the Log base
 * class. Each static WriteLine overload turns its arguments (channels, channel pairs, barcodes or
 * fixture IDs) into one detail string and passes it to Write. Write formats a timestamped line
 * with the operation type and user and appends it under the base class's write lock. Every line is
 * flushed as soon as it is written, and write errors are swallowed so that logging cannot
 * interrupt the operation being logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Common
{
    /// <summary>
    /// 用户操作日志: 每条记下时间、操作、用户、备注和涉及的通道, 按天写到LogData\Action*.log
    /// </summary>
    public class LogAction : Log
    {
        /// <summary>
        /// 操作类型
        /// </summary>
        public enum LogType
        {
            /// <summary>
            /// Write formats the type with "{1}", so the member name is what appears in the log;
            /// renaming a member changes the logged text.
            /// </summary>
            ALL,
            login,
            UserLogout,
            highSet,
            SysConfigChg,
            ConfigSeting,
            SET_CURR_SYS_UNIT,
            LogUserConfigUpdate,
            AddSvr,
            DelSvr,
            Start,
            StartSingle,
            StartTests,
            StepStart,
            CylcleStart,
            启动流程_单个,
            客户端_批量启动,
            one_key_start_up,
            按层启动,
            start_copy,
            rest_step,
            StopSingle,
            停止全部,
            继续,
            负压继续,
            跳转,
            move,
            ClearFlag,
            ClearPresent,
            ResetBarcode,
            reset_barcode,
            Lock,
            UnLock,
            LockChannel,
            并联,
            取消并联,
            设置恒温箱,
            取消恒温箱,
            SetChlMap,
            AddCombMap,
            DelCombMap,
            UPDATE_CMOB_MAP,
            DelOfflineDev,
            DELETE_ALL_OFFLINE_DEV,
            DelHisData,
            DELETE_HISTORY_DATA,
            DEL_HISTORY_RECORD,
            CLEAR_ALARM,
            RESTORE_ZWJ_STATUS,
            UpdateXwj,
            saveStep,
            _1个步骤,
            MonitorChannel,
            NWdxcsleanBed,
            IIAS102,
            LogAction_BtsService_MesStop,
            UserOpModeInMiniCell,
            UserOpProcessInMiniCell,
        }

        /// <summary>
        /// Created on first use inside GetInstance under _instanceLock.
        /// </summary>
        private static LogAction _instance;
        private static readonly object _instanceLock = new object();

        private LogAction()
        {
            // LogFileName selects the file the base class writes to. Write also flushes after
            // every line itself, independently of _flushAtOnce.
            LogFileName = "Action";
            _flushAtOnce = true;
        }

        private static LogAction GetInstance()
        {
            // Taking the lock before the null check means only one instance is built, even if the
            // first calls come from several threads at once.
            lock (_instanceLock)
            {
                if (_instance == null)
                {
                    _instance = new LogAction();
                }
                return _instance;
            }
        }

        public static void WriteLine(LogType type, string strUser, string strRemark = "")
        {
            GetInstance().Write(type, strUser, strRemark, string.Empty);
        }

        /// <summary>
        /// 通道操作; strExtra附在通道后(如起始工步号); bSummary时只记通道个数
        /// </summary>
        public static void WriteLine(LogType type, string strUser, string strRemark, List<Channel> listChl, string strExtra = "", bool bSummary = false)
        {
            // With bSummary only the count is logged, for example "通道数:3", and a null list counts
            // as 0; without it ChlText spells out every channel.
            string strChl = bSummary ? string.Format("通道数:{0}", listChl == null ? 0 : listChl.Count) : ChlText(listChl);
            // Join drops strExtra when it is blank, so no trailing separator is left.
            GetInstance().Write(type, strUser, strRemark, Join(strChl, strExtra));
        }

        /// <summary>
        /// 从一组通道到另一组通道的操作(转移、复制启动、合并映射)
        /// </summary>
        public static void WriteLine(LogType type, string strUser, string strRemark, List<Channel> listFrom, List<Channel> listTo, bool bAux = false)
        {
            // Each side is a comma list from ChlText, so a move of one channel logs "A-1-2-3-4 ->
            // A-1-2-3-5"; a null list leaves its side empty.
            string str = string.Format("{0} -> {1}", ChlText(listFrom), ChlText(listTo));
            if (bAux)
            {
                str += " (aux)";
            }
            GetInstance().Write(type, strUser, strRemark, str);
        }

        /// <summary>
        /// 按条码的启动操作
        /// </summary>
        public static void WriteLine(LogType type, string strUser, string strRemark, List<BarcodeDefine> listBarcode)
        {
            // Each entry becomes devtype-dev-unit-chl:barcode. Casting to DevType.type prints the
            // enum member's name when the value matches a member, and the number otherwise.
            string str = listBarcode == null ? string.Empty : string.Join(",",
                listBarcode.Select(b => string.Format("{0}-{1}-{2}-{3}:{4}", (DevType.type)b.DevType, b.DevID, b.UnitID, b.ChlID, b.Barcode)));
            GetInstance().Write(type, strUser, strRemark, str);
        }

        /// <summary>
        /// 按夹具的操作(自动线); strExtra附在夹具号后
        /// </summary>
        public static void WriteLine(LogType type, string strUser, string strRemark, List<int> listFixID, string strExtra = "")
        {
            // Fixture IDs follow "夹具:". A null list gives an empty string, so Join then logs only
            // strExtra.
            string strFix = listFixID == null ? string.Empty : "夹具:" + string.Join(",", listFixID);
            GetInstance().Write(type, strUser, strRemark, Join(strFix, strExtra));
        }

        private static string ChlText(List<Channel> listChl)
        {
            if (listChl == null)
            {
                return string.Empty;
            }
            // Null entries in the list are skipped; each channel prints as
            // server-devtype-dev-unit-chl.
            return string.Join(",", listChl.Where(c => c != null)
                .Select(c => string.Format("{0}-{1}-{2}-{3}-{4}", c.SvrIP, c.DevType, c.DevID, c.UnitID, c.ChlID)));
        }

        /// <summary>
        /// Joins the two parts with one space and drops an empty side: ("A","") gives "A", ("","x")
        /// gives "x" and ("A","x") gives "A x". Whitespace-only b counts as empty, but for a only
        /// the empty string does.
        /// </summary>
        private static string Join(string a, string b)
        {
            if (string.IsNullOrWhiteSpace(b))
            {
                return a;
            }
            return string.IsNullOrEmpty(a) ? b : a + " " + b;
        }

        private void Write(LogType type, string strUser, string strRemark, string strDetail)
        {
            // A null remark becomes empty and the remark is trimmed. TrimEnd removes the spaces
            // left when the remark and detail are empty, so a bare login logs "[…] login 用户:op".
            string strLine = string.Format("[{0:yyyy-MM-dd HH:mm:ss.fff}] {1} 用户:{2} {3} {4}",
                DateTime.Now, type, strUser, (strRemark ?? string.Empty).Trim(), strDetail).TrimEnd();
            // Any exception during the write is discarded, so a failed write loses that line
            // silently.
            try
            {
                lock (m_WriteMutex)
                {
                    // LogCreateFile runs under the same lock before every write, so the writer
                    // used next is in place for this line.
                    LogCreateFile();
                    LogFileWriter.WriteLine(strLine);
                    LogFileWriter.Flush();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
