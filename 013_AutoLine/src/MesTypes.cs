/*
 * Enums name the MES call (MesUrlType) and the upload operation (eMesOpera), and MesRequestInfo
 * bundles the values one request carries. Apart from IsLeftTray, every MesRequestInfo property is
 * a string. Times, capacities and timeouts are therefore held as text, and any parsing falls to
 * the code that reads them.
 */
namespace AutoLine
{
    /// <summary>
    /// MES 接口类型; MesUrlTypeText 给出其在详细 URL 配置中的键
    /// </summary>
    public enum MesUrlType
    {
        /// <summary>
        /// No member has an explicit value, so each takes its position from 0. Inserting or
        /// reordering members changes the number of every member after it wherever the numeric
        /// value is stored.
        /// </summary>
        CellTestIntegration,
        start,
        postICResult,
        CompleteProcess,
        CtiGetProcessFilePathAndStepByTrayId,
        ctiGetSortingInfo,
        miDataCollectForProcessLotForEach,
        validate,
        MachineIntegration,
        getCellListByTrayId,
        getChannelStatus,
        dataCollectForResource,
        getOCVValue,
        getOCVTime,
        processLotStart,
        getParametricValue,
        resourceChannelState,
    }

    /// <summary>
    /// MES 上传工序类型, 由 GetCurrMesOperaType 选出, CreatePostData 据此创建上传数据
    /// </summary>
    public enum eMesOpera
    {
        /// <summary>
        /// Members group by prefix: the plain FORM, SOC, CAPAC and N2 kinds, the QH_ kinds and the
        /// 3PT kinds. The Shorting_, L52_ and C2_ families are each split by stage suffix (IC, AG,
        /// BG, CG, DG).
        /// </summary>
        FORM,
        SOC,
        CAPAC3,
        CAPAC4,
        CAPAC5,
        N2,
        QH_FORM,
        QH_AG,
        QH_DG,
        FORM_3PT,
        AG_3PT_BASE,
        AG_CAPAC4_3PT,
        AG_CAPAC5_3PT,
        DG_3PT_BASE,
        Shorting_IC,
        Shorting_AG,
        Shorting_BG,
        Shorting_CG,
        Shorting_DG,
        L52_IC,
        L52_AG,
        L52_BG,
        L52_CG,
        L52_DG,
        C2_AG,
        C2_BG,
        C2_CG,
        C2_DG,
    }

    /// <summary>
    /// 一次 MES 请求用到的信息 (地址, 账号, 站点, 资源, 工序, 托盘/电池条码, 上传数据)
    /// </summary>
    public class MesRequestInfo
    {
        // MES 地址, 账号, 超时
        public string URL { get; set; }
        public string MesUserName { get; set; }
        public string MesPasswd { get; set; }
        /// <summary>
        /// The timeout is kept as text and is not parsed here.
        /// </summary>
        public string MesTimeOut { get; set; }
        // 站点, 资源, 工序, 数据收集组
        public string Site { get; set; }
        public string User { get; set; }
        public string Resource { get; set; }
        public string Operation { get; set; }
        public string OperatRevision { get; set; }
        public string ActivityID { get; set; }
        public string DcGroup { get; set; }
        public string DcGroupVerison { get; set; }
        public string StepMode { get; set; }
        public string CellMode { get; set; }
        public string MesOverStationMode { get; set; }
        public string MesFailedNC { get; set; }
        // 托盘, 夹具, 通道, 电池
        public string TrayCode { get; set; }
        public string FixId { get; set; }
        public string ControlSystemID { get; set; }
        public string ChannelID { get; set; }
        public string StrBarcode { get; set; }
        public string sfc { get; set; }
        // 文件路径
        public string BackupPath { get; set; }
        public string CapPath { get; set; }
        public string ProcessfilePath { get; set; }
        /// <summary>
        /// ProcessfilePath and PROCESSFILEPATH are two separate properties that differ only in
        /// case; setting one leaves the other untouched.
        /// </summary>
        public string PROCESSFILEPATH { get; set; }
        public string FORIGDATA { get; set; }
        public string SocDataPath { get; set; }
        // 上传参数
        public string TotalCap { get; set; }
        /// <summary>
        /// No property in this class has an initializer, so any parameter not filled for the
        /// current operation stays null.
        /// </summary>
        public string CAPAC4 { get; set; }
        public string CAPAC7 { get; set; }
        public string TCCCV { get; set; }
        public string DVCurr { get; set; }
        public string CVTemp { get; set; }
        public string HighTemp { get; set; }
        public string FPRESS { get; set; }
        public string ICStartLeak { get; set; }
        public string ICOutTime { get; set; }
        public string CapOutTime { get; set; }
        public string SocStartTime { get; set; }
        public string AGSTARTTIME { get; set; }
        public string ENDTIME { get; set; }
        public string FOSTATIME { get; set; }
        public string FOSTARTTEMP { get; set; }
        public string FOENDTIME { get; set; }
        public string COLDPRESS { get; set; }
        public string COLDPRTIME { get; set; }
        public string FTEMPCOOL { get; set; }
        /// <summary>
        /// 双托盘时为左托盘
        /// </summary>
        public bool IsLeftTray { get; set; }
    }
}
