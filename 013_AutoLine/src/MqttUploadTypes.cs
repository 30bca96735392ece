/*
 * Payload types for uploading test data to iFactory over MQTT. The configurable fields shared by
 * all file-data classes sit in MqttFileDataConfigFields, which the start, per-DBF and scheme-three
 * classes extend. Cell classes form a chain from MqttCellUploadStartWithDBF through
 * MqttCellUploadWithDBF to MqttCell. MqttJsonData pairs one file-data object with a list of cells
 * and serialises itself with Json.NET. Its two closed subclasses fix the type pair for schemes one
 * and two.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace AutoLine
{
    /// <summary>
    /// iFactory(Mqtt)上传文件数据的可配置字段: 配置(DictMqttFileDataDefaultValue, ini 的 FileDataFieldsContent)
    /// 按字段名用反射赋值(SetFileDataConfigValueTo), 所以都是 public 字段; bool 字段的配置值 "1" 为 true
    /// </summary>
    public class MqttFileDataConfigFields
    {
        /// <summary>
        /// Each field name doubles as its config key, so renaming a field here drops its configured
        /// value without any error.
        /// </summary>
        public string ProductLineNO;
        public string DeviceGroupDID;
        public string MiPackageNO;
        public string ProductNO;
        public string EndProductNO;
        public string AssetsNO;
        /// <summary>对应的测试设备是否换设备</summary>
        public bool IschangeAgDevice;
        /// <summary>班别: M 白班, E 夜班</summary>
        public string Shift;
    }

    /// <summary>
    /// 起始数据上传(方案一/二 UploadStartWithDBF)的文件数据
    /// </summary>
    public class MqttFileDataUploadStartWithDBF : MqttFileDataConfigFields
    {
        /// <summary>
        /// Json.NET writes public fields under their declared names, so these names become the keys
        /// of the uploaded fileData object.
        /// </summary>
        public int CellCountTest;
        public int DeviceNO;
        /// <summary>
        /// DateTime fields go out in Json.NET's default ISO 8601 form, unlike the text times of
        /// scheme three.
        /// </summary>
        public DateTime StartTime;
        public string MachineNO;
        public string Schedule;
        public string TestName;
        /// <summary>测试类型: TestName 的前两个字符</summary>
        public string TestType;
        public string ZoneNO;
        public string DevUID;
        public string UnitID;
        /// <summary>托盘条码</summary>
        public string PalletNO;
        public DateTime StartDate;
    }

    /// <summary>
    /// 测试数据上传(方案一/二 UploadWithDBF)的文件数据: 一层板一个 DBF 文件
    /// </summary>
    public class MqttFileDataUploadWithDBF : MqttFileDataConfigFields
    {
        public int CellCountTest;
        public int DeviceNO;
        public DateTime StartTime;
        public DateTime EndTime;
        public string FileNameDBF;
        public string MachineNO;
        public string OverFlag;
        public string Path;
        public string Schedule;
        public string TestName;
        public string TestType;
        public string ZoneNO;
        public string DevUID;
        public string UnitID;
        public string CreateBy;
        public DateTime StartDate;
        public string Operator;
    }

    /// <summary>
    /// 上传数据方案三的文件数据: 时间为文本(调度表里的原样)
    /// </summary>
    public class MqttFileData : MqttFileDataConfigFields
    {
        public int CellCountTest;
        public int DeviceNO;
        public string StartTime;
        public string EndTime;
        public string FileNameDBF;
        public string MachineNO;
        public string OverFlag;
        public string Path;
        public string Schedule;
        public string TestName;
        public string TestType;
        public string ZoneNO;
        public string DevUID;
        public string UnitID;
        /// <summary>
        /// PalletNO exists here and in the start data but not in MqttFileDataUploadWithDBF, so
        /// scheme one/two test uploads carry no pallet field.
        /// </summary>
        public string PalletNO;
        /// <summary>开始时间 "yyyy-MM-dd HH:mm:ss": 班别(Shift)由其中的小时算出</summary>
        public string StartDate;
        public string Operator;
        public string CreateBy;
        public string UpdateBy;
    }

    /// <summary>
    /// 起始数据上传的电芯: 条码、通道号、是否复测(复测 0, 首测 1)
    /// </summary>
    public class MqttCellUploadStartWithDBF
    {
        /// <summary>
        /// Every derived cell class inherits these three, so each cell Json of any scheme carries
        /// BatteryBarCode, ChannelIndex and IsRetest.
        /// </summary>
        public string BatteryBarCode;
        public string ChannelIndex;
        public int IsRetest;
    }

    /// <summary>
    /// 测试数据上传(方案一/二)的电芯
    /// </summary>
    public class MqttCellUploadWithDBF : MqttCellUploadStartWithDBF
    {
        /// <summary>Grouting构造: 是 0, 否 1</summary>
        public int IsGroupByIcLv;
        public string TestID;
        public string WorkStep;
        public string Remarks;
        /// <summary>
        /// Voltages are float here, while MqttDbfData holds its readings as double.
        /// </summary>
        public float StartVoltage;
        public float EndVoltage;
    }

    /// <summary>
    /// 上传数据方案三的电芯(字段同方案一/二, ChannelIndex 为电芯编号)
    /// </summary>
    public class MqttCell : MqttCellUploadWithDBF
    {
    }

    /// <summary>
    /// Mqtt方案上传文件里单个电芯的一条 DBF 记录
    /// </summary>
    public class MqttDbfData
    {
        /// <summary>电芯编号</summary>
        public string CellNO;
        /// <summary>工步类型描述</summary>
        public string Status;
        /// <summary>循环号(从1起)</summary>
        public int Cyclictime;
        public int Step;
        public double Current;
        public double Voltage;
        public double Capacity;
        public double Energy;
        /// <summary>记录时间, YYYYMMDD HH:MM:SS</summary>
        public string Stime;
        /// <summary>距本通道第一条导出记录的秒数</summary>
        public double Dtime;
        public double Temp;
        public double Pressure;
    }

    /// <summary>
    /// 上传 iFactory 的 Json: {"fileData":{...},"cells":[...]}; ToString 给出 Json 文本
    /// </summary>
    public class MqttJsonData<TFileData, TCell>
    {
        /// <summary>
        /// fileData and cells become the top-level Json keys exactly as spelled; with default
        /// settings a null cells list is written as null, not as an empty array.
        /// </summary>
        public TFileData fileData;
        public List<TCell> cells;

        public override string ToString()
        {
            // Default serializer settings apply: no indentation, and public fields and properties
            // are included with nulls kept.
            return JsonConvert.SerializeObject(this);
        }
    }

    /// <summary>起始数据上传的 Json(方案一/二)</summary>
    public class MqttJsonDataUploadStartWithDBF : MqttJsonData<MqttFileDataUploadStartWithDBF, MqttCellUploadStartWithDBF>
    {
    }

    /// <summary>测试数据上传的 Json(方案一/二)</summary>
    public class MqttJsonDataUploadWithDBF : MqttJsonData<MqttFileDataUploadWithDBF, MqttCellUploadWithDBF>
    {
    }
}
