/*
 * Data contracts for the production-info upload. ProductionInfoUpload is the request body: one
 * header of identifiers and result, plus lists of test items, environment readings and per-step
 * rows built from the three small classes below. ProductionInfoRes is the reply read back. Every
 * field is a string, so numbers and times must be formatted as text before they are set.
 */
using System.Collections.Generic;

namespace AutoLine
{
    /// <summary>
    /// DALRONO 短路测试: 生产信息上传接口 (ProductionInfo_Upload) 的请求体, 以 JSON 发送。
    /// </summary>
    public class ProductionInfoUpload
    {
        public string GroupCode { get; set; }
        public string MachineId { get; set; }
        public string OperatorId { get; set; }
        public string MoNumber { get; set; }
        public string TimeStamp { get; set; }
        public string ProductSn { get; set; }
        public string TestResult { get; set; }
        public List<TestData_DALRONO_Shorting> TestData { get; set; }
        public List<EnvironmentData_DALRONO_Shorting> Environment { get; set; }
        public List<StepData_DALRONO_Shorting> StepData { get; set; }
    }

    /// <summary>
    /// 生产信息上传接口的回复: status 为 "false" 时上传失败, result 为原因。
    /// </summary>
    public class ProductionInfoRes
    {
        /// <summary>
        /// status is text, not a bool: "false" marks a failed upload, and result then gives the
        /// reason.
        /// </summary>
        public string status { get; set; }
        public string result { get; set; }
    }

    /// <summary>测试项: 项目名, 值, 结果</summary>
    public class TestData_DALRONO_Shorting
    {
        public string ItemCode { get; set; }
        public string Value { get; set; }
        public string ItemResult { get; set; }
    }

    /// <summary>环境数据 (如温度)</summary>
    public class EnvironmentData_DALRONO_Shorting
    {
        public string ItemCode { get; set; }
        public string Value { get; set; }
    }

    /// <summary>每个工步一行, 值为显示单位的文本</summary>
    public class StepData_DALRONO_Shorting
    {
        /// <summary>
        /// No renaming attributes are applied, so these upper-case property names are the JSON keys
        /// as sent, and renaming a property changes the key the server receives.
        /// </summary>
        public string TRAY_ID { get; set; }
        public string CHANNEL_ID { get; set; }
        public string BATCH_ID { get; set; }
        public string STEP { get; set; }
        public string STEP_NAME { get; set; }
        public string START_DATE { get; set; }
        public string END_DATE { get; set; }
        public string CIRCULATING_NUMBER { get; set; }
        public string TURN_TIME { get; set; }
        public string END_ELECTRICITY { get; set; }
        public string CAPACITY { get; set; }
        public string ENERGY { get; set; }
        public string CONSTANT_CURRENT { get; set; }
        public string START_VOL { get; set; }
        public string MID_VOL { get; set; }
        public string END_VOL { get; set; }
        public string CHARGE_ELECTRICITY { get; set; }
        public string MARKING { get; set; }
        public string EndTemperature { get; set; }
        public string AVG_VOL { get; set; }
        public string ItemResult { get; set; }
    }
}
