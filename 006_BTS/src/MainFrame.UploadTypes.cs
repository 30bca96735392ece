/*
 * Plain data classes with no logic, filled by MainFrame and sent to customer systems: per-channel
 * upload info with its parsed process settings, saved upload progress, Andon and stop or alarm
 * messages, channel test-data fields and a cycle-table row. SendData and DevStatus add nothing to
 * chlInfo, so they carry exactly its keys under separate type names.
 */
using System;
using System.Collections.Generic;

namespace BTS
{
    // 主界面向客户系统上传(推送/Kafka/Web服务)的数据结构; 字段名即上传的 JSON 键名, 按 MainFrame.StopAndRqStatus/TimingPush/InterfaceSend/DataUpload 的用法

    /// <summary>
    /// 一个通道一次上传的信息(RunTimmeSendDataSH 等收集, UpDataChlData 发送)
    /// </summary>
    public class UpDateInfo
    {
        public uint uTestID;
        public uint uDevUid;
        public uint uNint;
        public int nChl;
        /// <summary>Channel.devUnitChl_ID_ToString()</summary>
        public string dev_uint_chl = string.Empty;
        /// <summary>
        /// The strings start as string.Empty, so code that reads an unfilled field gets an empty
        /// string and not null.
        /// </summary>
        public string strBarCode = string.Empty;
        public string strIP = string.Empty;
        public string strTestID = string.Empty;
        public string strRemark = string.Empty;
        public string strDevRemark = string.Empty;
        public string strNdcPath = string.Empty;
        public bool bTestFinish;
        /// <summary>
        /// Progess is always allocated, so a collector can set its fields without creating it
        /// first.
        /// </summary>
        public ProgessConfig Progess = new ProgessConfig();
    }

    /// <summary>
    /// 从工步备注解析出的工艺信息(AnalyzeRemark)
    /// </summary>
    public class ProgessConfig
    {
        /// <summary>
        /// These strings also start empty, so an unparsed remark leaves blank text and zeroed ints.
        /// </summary>
        public string strRemark = string.Empty;
        public string strProject = string.Empty;
        public string strTestname = string.Empty;
        public int TypeStart;
        public int TypeEnd;
        public int BatchStart;
        public int BatchEnd;
        public int CycStart;
        public int CycEnd;
        public string Temp = string.Empty;
        public string DataLogo = string.Empty;
    }

    /// <summary>
    /// 各通道上传进度(二进制文件保存, 程序重启后接着上传). 键为 dev_uint_chl
    /// </summary>
    [Serializable]
    public class ChlHisStatus
    {
        /// <summary>最后一次上传时间</summary>
        public Dictionary<string, DateTime> DicChlUpTime = new Dictionary<string, DateTime>();
        /// <summary>(测试ID, 已上传的记录位置, 测试是否已完成)</summary>
        public Dictionary<string, Tuple<uint, uint, bool>> DicSeek = new Dictionary<string, Tuple<uint, uint, bool>>();
        /// <summary>(测试ID, 已上传的循环号, 测试是否已完成)</summary>
        public Dictionary<string, Tuple<uint, uint, bool>> DicCyc = new Dictionary<string, Tuple<uint, uint, bool>>();
    }

    /// <summary>
    /// Andon 状态原因(RQItem.Andon_StatusReason 为其数值)
    /// </summary>
    public enum RQPrtType
    {
        /// <summary>
        /// These take the implicit values Running 0, Stop 1 and Wait 2.
        /// </summary>
        Running,
        Stop,
        Wait,
    }

    /// <summary>
    /// Andon 一个通道的参数
    /// </summary>
    public class RQItem
    {
        /// <summary>
        /// This is an int and not RQPrtType, so it holds the cast number; for example, Wait is
        /// stored as 2.
        /// </summary>
        public int Andon_StatusReason;
        public uint Andon_Alarm_A001;
        public int Andon_Alarm_EAP_ACK;
        public int Andon_Alarm_Trigger;
        /// <summary>
        /// The three lights are separate flags, and nothing in this class stops more than one from
        /// being true.
        /// </summary>
        public bool Andon_TriColor_Green;
        public bool Andon_TriColor_Red;
        public bool Andon_TriColor_Yellow;
    }

    /// <summary>
    /// Andon 设备状态消息(Kafka)
    /// </summary>
    public class RQDevStatus
    {
        /// <summary>
        /// Times are strings, so their format is set by whoever fills the message.
        /// </summary>
        public string timestamp;
        public string uploadDatetime;
        public string site;
        public string resource;
        public string MESIP;
        public string ProjectName;
        /// <summary>
        /// The list starts empty so channels can be added directly.
        /// </summary>
        public List<RQItem> processesParamKV = new List<RQItem>();
    }

    /// <summary>
    /// 设备停机原因消息(Kafka)
    /// </summary>
    public class DevStopReson
    {
        public string timestamp;
        public string site;
        public string resource;
        public string plcAddress;
        public string plcValue;
        public string colorLight;
        public string resourceState;
    }

    /// <summary>
    /// 设备报警消息(Kafka)
    /// </summary>
    public class DevAlarm
    {
        public string timestamp;
        public string site;
        public string resource;
        public string plcAddress;
        public string plcValue;
        public string resourceState;
    }

    /// <summary>
    /// 开始测试的通道信息(GetBeginTest, 取 TestID)
    /// </summary>
    public class BeginTest
    {
        public string WINCC;
        public string USER;
        /// <summary>
        /// This list also starts empty, ready for one chlInfo per channel.
        /// </summary>
        public List<chlInfo> parameters = new List<chlInfo>();
    }

    /// <summary>
    /// 通道测试数据的各字段(chlInfo / SendData / DevStatus 同一组键)
    /// </summary>
    public class chlInfo
    {
        /// <summary>
        /// Every field, numbers included, is a string, so the sender decides how values such as
        /// CAPACITY or VOLTAGE are formatted.
        /// </summary>
        public string TESTID;
        public string DEVICEID;
        public string NO;
        public string WINCC;
        public string CODE;
        public string FILENAME;
        public string UNIT;
        public string PASSAGE;
        public string CHANNEL;
        public string REMARK;
        public string STIME;
        public string ETIME;
        public string STATE;
        public string STEPTYPE;
        public string TASKID;
        public string CYCLE;
        public string STEP;
        public string CAPACITY;
        public string ENERGY;
        public string CURRENT;
        public string VOLTAGE;
        public string COMPLETE;
        public string SUMSTEPTIME;
        public string SUMTIME;
    }

    /// <summary>
    /// 上传的通道实时数据
    /// </summary>
    public class SendData : chlInfo
    {
    }

    /// <summary>
    /// 上传的通道状态
    /// </summary>
    public class DevStatus : chlInfo
    {
    }

    /// <summary>
    /// 循环数据上传(表 MES_CSZX_XHSJ 的一行): O1..O30 为各列
    /// </summary>
    public class ProjectName
    {
        /// <summary>
        /// TABLE names the target table, and the O fields are the column values of the row.
        /// </summary>
        public string TABLE;
        public string SITE;
        public string DCNO;
        public string CONTNO;
        public string USERNO;
        public string O1, O2, O3, O4, O5, O6, O7, O8, O9, O10;
        public string O11, O12, O13, O14, O15, O16, O17, O18;
        public string O29, O30;
    }

    /// <summary>
    /// 推送 Web 服务的通道状态
    /// </summary>
    public class ChlStatus
    {
        public string equiptCode;
        public string equiptName;
        public string channelCode;
        /// <summary>
        /// status holds the number of UpChlStatus.ChlType as text; for example, Finish is sent as
        /// "3".
        /// </summary>
        public string status;
        public string statusDesc;
        public string model;
        public string manufacture;
        public string supplier;
    }
}
