using System;
using System.Collections.Generic;
using System.Threading;
using Common;

namespace AutoLine
{
    /// <summary>
    /// 拉线工程: 各功能块用到而未声明的状态字段
    /// </summary>
    public partial class AutoLine
    {
        #region MQTT 文件数据配置

        /// <summary>
        /// MQTT 文件数据配置项 (键为字段名, 如 DeviceGroupDID, MiPackageNO, ProductNO)
        /// </summary>
        private Dictionary<string, string> _dictMqttFileDataConfigText = new Dictionary<string, string>();

        #endregion

        #region 产能输出 SQL 缓存 (由导出线程批量写入)

        private readonly object _lockOutPutSql = new object();
        private List<string> _listOutPutSql = new List<string>();
        private List<string> _listNOutPutSql = new List<string>();
        private List<string> _listOutPutCapSql = new List<string>();

        #endregion

        #region 设备利用率

        private readonly object _lockUtilizationRateSql = new object();

        #endregion

        #region 导出

        /// <summary>
        /// 正在导出的夹具号
        /// </summary>
        private List<int> _lstCurrExportFixID = new List<int>();

        /// <summary>
        /// 本机 IP, 首次导出时取得
        /// </summary>
        private string _strLocalIP = string.Empty;

        /// <summary>
        /// 库位描述与工步计划 (从 DBF 读入, 导出后存回)
        /// </summary>
        private List<CellNameTable> _listSaveAllCellNameTable = new List<CellNameTable>();
        private List<ScheduleTable> _listSaveAllScheduleTable = new List<ScheduleTable>();

        /// <summary>
        /// GARRIVAN 导出的列单位
        /// </summary>
        private GARRIVANExportUnit _GARRIVANExportUnit = new GARRIVANExportUnit();

        /// <summary>
        /// 快充数据导出用的工步信息
        /// </summary>
        private List<SqlStep> listStep = new List<SqlStep>();

        #endregion

        #region ZENVAREN 数据表

        private Thread _threadZENVARENData;
        /// <summary>
        /// 待写入 ZENVAREN 数据表的 SQL, 由 RunThreadZENVARENDataTable 取走
        /// </summary>
        private List<string> listZENVARENDataSql = new List<string>();

        #endregion

        #region N2 调度数据库

        /// <summary>
        /// 数据表没有门指令/烟感列时置为 false, 之后不再更新
        /// </summary>
        private bool _isHasDoorInstruction = true;
        private bool _isHasSmoke = true;

        #endregion

        #region PLC 状态快照 (与上次比较是否变化)

        private Dictionary<ushort, Device.PlcStatus> _dicPlcStatus112 = new Dictionary<ushort, Device.PlcStatus>();
        private Dictionary<ushort, Device.PlcTSC42Status> _dicPlcStatus432 = new Dictionary<ushort, Device.PlcTSC42Status>();
        private List<int> _listM2AUCoolStatus = new List<int>();
        private readonly object _heartLocker = new object();

        #endregion

        #region 扫码枪 / PLC 套接字

        /// <summary>
        /// PLC 套接字最近收到的数据
        /// </summary>
        private string m_recvData_PLC = string.Empty;

        #endregion

        private readonly object _lockStopChl = new object();

        /// <summary>
        /// 上次压缩日志的时间 (每天一次)
        /// </summary>
        private DateTime _dateTimeLastCompress = DateTime.MinValue;
    }
}
