/*
 * Data shapes for the ELTENO upload, with no logic. EltenoData is the outer form and DataInfo is
 * the payload carried in its data field. Parameters are the entries of DataInfo.parameters, and
 * each can hold a MaterialList list. FormData and CapData keep formation and capacity readings as
 * text.
 */
using System.Collections.Generic;

namespace AutoLine
{
    /// <summary>
    /// ELTENO MES 上传的表单: 每个公有属性作为一个表单字段发送, data 为 DataInfo 的 JSON,
    /// identityCode 为 MD5(IdentityCode + data + time)
    /// </summary>
    public class EltenoData
    {
        public string adapterNo { get; set; }
        /// <summary>
        /// Time must be the same string that went into the identityCode hash, or the hash will not
        /// match the form.
        /// </summary>
        public string time { get; set; }
        public string data { get; set; }
        public string identityCode { get; set; }
    }

    /// <summary>
    /// ELTENO 上传数据: 设备、电池条码、处理时间、处理人与参数列表
    /// </summary>
    public class DataInfo
    {
        public string equipmentCode { get; set; }
        public string productNo { get; set; }
        public string handleDate { get; set; }
        public string handlerCode { get; set; }
        public string handlerName { get; set; }
        public List<Parameters> parameters { get; set; }
    }

    /// <summary>
    /// ELTENO 上传的一个参数: 代码、值、上下限与说明
    /// </summary>
    public class Parameters
    {
        public string ParamterCode { get; set; }
        /// <summary>
        /// Value and both limits are strings, so this type makes no numeric range check.
        /// </summary>
        public string Value { get; set; }
        public string UpperLimit { get; set; }
        public string LowerLimit { get; set; }
        public string ParameterDescription { get; set; }
        /// <summary>
        /// Nothing here initializes materialList, so it stays null until it is assigned.
        /// </summary>
        public List<MaterialList> materialList { get; set; }
    }

    /// <summary>
    /// 参数所用物料 (上传时为空项)
    /// </summary>
    public class MaterialList
    {
    }

    /// <summary>
    /// ELTENO 化成数据 (显示单位的文本)
    /// </summary>
    public class FormData
    {
        public string processInfo { get; set; }
        public string Intostepform { get; set; }
        public string beforeVoltage { get; set; }
        public string batteryTemperature { get; set; }
        public string afterVoltage { get; set; }
        public string batteryTemperatureEnd { get; set; }
        public string capacity { get; set; }
        public string energy_charge { get; set; }
    }

    /// <summary>
    /// ELTENO 分容数据, 每个非搁置工步一条 (显示单位的文本)
    /// </summary>
    public class CapData
    {
        /// <summary>
        /// Every field is a string, so any unit conversion must happen before assignment.
        /// </summary>
        public string dividedCapacity { get; set; }
        public string energy { get; set; }
        public string chargeratio { get; set; }
        public string medianVoltage { get; set; }
        public string temperature { get; set; }
        public string separateVoltage { get; set; }
        public string separatestepform { get; set; }
        public string resistance { get; set; }
        public string effectCalculation { get; set; }
    }
}
