using System.Collections.Generic;
using System.Net;
using Common;

namespace AutoLine
{
    /// <summary>
    /// 托盘信息客户端 (查AirCore启动模式): 连接状态和推来的托盘码、型号
    /// </summary>
    public class KBObjectContent
    {
        public bool Connected { get; set; }

        /// <summary>托盘码</summary>
        public string GetSNcl { get; set; } = string.Empty;

        /// <summary>型号</summary>
        public string GetModecl { get; set; } = string.Empty;
    }

    public partial class AutoLine
    {
        /// <summary>
        /// 扫码枪的 TCP 连接 (StartScancode 订阅其消息, CodeScannerConnect 连接)
        /// </summary>
        private SockeTcpKeyencePlcHelper tcpClient_for_PLC = new SockeTcpKeyencePlcHelper();

        /// <summary>
        /// 通道异常计数达到 NG 的记录表 (CreateChlExceptionCountNGTable 建立)
        /// </summary>
        private readonly string m_strNgTableName = "ChlExceptionCountNG";

        /// <summary>
        /// WCS 的 TCP 连接
        /// </summary>
        private SockeTcpKeyencePlcHelper tcpClient_for_WCS = new SockeTcpKeyencePlcHelper();

        /// <summary>
        /// 托盘信息客户端; 未建立时为 null (在线判断报"未创建")
        /// </summary>
        public KBObjectContent KBObjectconent { get; set; }

        /// <summary>
        /// 夹具在设备内的层号 (从 1 起): 每台设备 FixCountEachDev 层
        /// </summary>
        public string GetFloorId(FixtureStatus fix)
        {
            int nCountEachDev = _config.FixCountEachDev < 1 ? 1 : _config.FixCountEachDev;
            return ((fix.FixtureID - 1) % nCountEachDev + 1).ToString();
        }

        /// <summary>
        /// 以 UTF-8 JSON 发 POST, 返回应答正文 (失败时为空串, 原因记入日志)
        /// </summary>
        public string HttpPostUTF8(string url, string postData)
        {
            HttpStatusCode statusCode;
            return HttpPostRequest(url, postData, out statusCode, new KeyValuePair<string, string>[0]);
        }

        /// <summary>
        /// 产线设备中 PLC 类型为 t 的第一台设备的 PLC 状态 (M2AU 格式); 未连接或没有这样的设备时为 null
        /// </summary>
        public Device.PlcBase LookForPlc(Device.PlcType t)
        {
            if (_client == null || !_client.Connected)
            {
                return null;
            }
            foreach (Device dev in _client.LookForAllDev(DeviceType))
            {
                if (dev.PlcTypee == t)
                {
                    return dev.PlcM2AUStatus;
                }
            }
            return null;
        }

        /// <summary>
        /// 切换夹具的生产/调试模式
        /// </summary>
        public void SetFixProductMode(int nFixID, FixtureStatus.Mode mode)
        {
            if (nFixID < 1 || nFixID > _listFistureStatus.Count)
            {
                return;
            }
            FixtureStatus fix = _listFistureStatus[nFixID - 1];
            if (fix.Modee != mode)
            {
                fix.Modee = mode;
                SendTip(nFixID, Log.Leaver.Client, FixtureStatus.Text(mode));
            }
        }

        /// <summary>
        /// 产线配置改变后按新的夹具数重建夹具列表: 已有夹具保留 (bResetProgress 为 true 时回到空闲),
        /// 新增的夹具从运行状态 INI 恢复进度, 多出的夹具去掉
        /// </summary>
        public void ResetFixture(bool bResetProgress)
        {
            int nCount = _config.RealTotalFixCount;
            if (_listFistureStatus.Count > nCount)
            {
                _listFistureStatus.RemoveRange(nCount, _listFistureStatus.Count - nCount);
            }
            if (bResetProgress)
            {
                foreach (FixtureStatus fix in _listFistureStatus)
                {
                    SaveProgress(fix, FixtureStatus.Progress.Free);
                }
            }
            for (int i = _listFistureStatus.Count; i < nCount; i++)
            {
                FixtureStatus fix = new FixtureStatus();
                fix.FixtureID = i + 1;
                int nProgress = ReadIniInt(string.Format("Progress{0}", fix.FixtureID), ((int)FixtureStatus.Progress.Free).ToString());
                fix.Progres = System.Enum.IsDefined(typeof(FixtureStatus.Progress), nProgress) ? (FixtureStatus.Progress)nProgress : FixtureStatus.Progress.Free;
                _listFistureStatus.Add(fix);
            }
        }

        /// <summary>
        /// FTW 冷却站 nCoolIndex (从 1 起) 第 nFloorIndex 层 (从 0 起) 的温度; 没有这一站或这一层时为 0
        /// </summary>
        public int GetCoolTempFTW(Device.PlcM2AU plc, int nFloorIndex, int nCoolIndex)
        {
            if (plc == null || nCoolIndex < 1 || nCoolIndex > plc.ListCoolStatus.Count)
            {
                return 0;
            }
            List<float> listTemp = plc.ListCoolStatus[nCoolIndex - 1].ListTemp;
            return nFloorIndex >= 0 && nFloorIndex < listTemp.Count ? (int)listTemp[nFloorIndex] : 0;
        }

        /// <summary>
        /// 化成名是否可用: 不为空, 且可作目录名 (化成名是数据目录 DefaultFormPath + 化成名)
        /// </summary>
        public bool JudgeFormationNameLegal(string sQueryFormationName)
        {
            return !string.IsNullOrWhiteSpace(sQueryFormationName)
                && sQueryFormationName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>
        /// 冷却夹具 nCoolID (从 1 起) 在 mini 电池 PLC 状态中的序号: 排在普通夹具之后
        /// </summary>
        public int PlcMiniCellCoolIndex(int nCoolID)
        {
            return _config.TotalFixCount + nCoolID - 1;
        }

        /// <summary>
        /// 更新夹具的库位状态; 状态变化时记日志
        /// </summary>
        public void RefreshCellStatus(FixtureStatus fix, FixtureStatus.CellStatus t)
        {
            if (fix.CellState == t)
            {
                return;
            }
            LogFile.LogHit(string.Format("夹具{0}库位状态 {1} -> {2}", fix.FixtureID, fix.CellState, t));
            fix.CellState = t;
        }

        /// <summary>
        /// 把产线配置的托盘码窗口设置 (托盘码、电芯校验) 复制到夹具, 供夹具的扫码窗口使用; 工序码由调用者另行复制
        /// </summary>
        public void TrayCodeAutolineToFix(FixtureStatus fix, TrayCodeWndData config)
        {
            if (config == null)
            {
                return;
            }
            fix.TrayCodeWnd.TrayCode = config.TrayCode;
            fix.TrayCodeWnd.CellVerify = new CellVerifyData
            {
                CellNum = config.CellVerify.CellNum,
                Verify = config.CellVerify.Verify,
                IsVerify = config.CellVerify.IsVerify,
            };
        }
    }
}
