/*
 * Defines the payload shapes exchanged over MQTT and the fixed codes that label them. An outgoing
 * status report is a device code wrapping a list of MqttFixStatus entries, each describing one
 * tray location by column and tier with its sensor states, readings and a timestamp. An incoming
 * command is a device code wrapping events, each with an instruction code and a list of parameter
 * records. Mqtt3PT translates between the enums the program uses and literal code strings: upload
 * types map only from enum to code, while command types map both ways.
 */
using System;
using System.Collections.Generic;

namespace AutoLine
{
    /// <summary>
    /// Outgoing report envelope; device_status_data has no initialiser, so it stays null until a
    /// list is assigned.
    /// </summary>
    [Serializable]
    public class MqttUploadFixStatus
    {

        /// <summary>
        /// 終端設備編號
        /// </summary>
        public string device_code { get; set; }

        /// <summary>
        /// 設備資料
        /// </summary>
        public List<MqttFixStatus> device_status_data { get; set; }
    }

    /// <summary>
    /// The state fields are ints rather than bools. timestamp is a DateTime here, whereas
    /// MqttCmdEvent carries its timestamp as a string.
    /// </summary>
    [Serializable]
    public class MqttFixStatus
    {
        /// <summary>
        /// 數據類別編號
        /// </summary>
        public string data_code { get; set; }

        /// <summary>
        /// 运行模式
        /// </summary>
        public string operation { get; set; }

        /// <summary>
        /// 料仓层资源编号
        /// </summary>
        public string resource_no { get; set; }

        /// <summary>
        /// 料仓层编号
        /// </summary>
        public string tier_no { get; set; }

        /// <summary>
        /// 托盘所在列号
        /// </summary>
        public ushort col { get; set; }

        /// <summary>
        ///     托盘所在层号
        /// </summary>
        public ushort tier { get; set; }

        /// <summary>
        /// 料仓存储位置状态
        /// </summary>
        public int storage_location_state { get; set; }

        /// <summary>
        /// 设备状态持续时间
        /// </summary>
        public int equipment_state_duration { get; set; }

        /// <summary>
        /// 料仓存储位置环境温度
        /// </summary>
        public float storage_location_ambient_temperature { get; set; }

        /// <summary>
        /// 料仓位置维护后门
        /// </summary>
        public int backdoor_of_location_maintenance { get; set; }

        /// <summary>
        /// 双拉抽真空执行结果
        /// </summary>
        public string result_of_double_drawing_vacuum_pumping { get; set; }

        /// <summary>
        /// 双拉抽真空执行时间
        /// </summary>
        public DateTime execution_time_of_double_drawing_vacuum_pumping { get; set; }

        /// <summary>
        /// 位置是否有托盘
        /// </summary>
        public int is_there_a_pallet_in_the_location { get; set; }

        /// <summary>
        /// 托盘降下到位
        /// </summary>
        public int tray_down_in_place { get; set; }

        /// <summary>
        /// 托盘上升到位
        /// </summary>
        public int tray_in_place { get; set; }

        /// <summary>
        /// 位置手动
        /// </summary>
        public int location_manual { get; set; }

        /// <summary>
        /// 压板按压到位
        /// </summary>
        public int the_press_is_pressed_in_place { get; set; }

        /// <summary>
        /// 压板脱开到位
        /// </summary>
        public int the_press_is_disengaged_in_place { get; set; }

        /// <summary>
        /// 压板电磁阀上升状态
        /// </summary>
        public int press_solenoid_valve_ascending_state { get; set; }

        /// <summary>
        /// 压板电磁阀下降状态
        /// </summary>
        public int press_solenoid_valve_descending_state { get; set; }

        /// <summary>
        /// 烟雾告警（质量浓度）
        /// </summary>
        public int smoke_particle_alarm { get; set; }

        /// <summary>
        /// 烟雾告警（报警告警）
        /// </summary>
        public int smoke_concentration_alarm { get; set; }

        /// <summary>
        /// 烟雾告警（防火门）
        /// </summary>
        public int fire_door_open { get; set; }

        /// <summary>
        /// 烟雾告警（防火门报警）
        /// </summary>
        public int fire_door_closed { get; set; }

        /// <summary>
        /// 时间戳
        /// </summary>
        public DateTime timestamp { get; set; }
    }

    /// <summary>
    /// Incoming command envelope; event_data has no initialiser and stays null until a list is
    /// assigned.
    /// </summary>
    [Serializable]
    public class MqttCmdInfo
    {
        /// <summary>
        /// 设备终端编号
        /// </summary>
        public string device_code { get; set; }

        /// <summary>
        /// 后台下发MQTT数据
        /// </summary>
        public List<MqttCmdEvent> event_data { get; set; }
    }

    /// <summary>
    /// Mqtt3PT.GetCmdTypeByCode can turn an instruction_code string into a MqttCmdType; any string
    /// other than its four codes maps to undefine.
    /// </summary>
    [Serializable]
    public class MqttCmdEvent
    {
        /// <summary>
        /// 指令类型编码
        /// </summary>
        public string instruction_code { get; set; }
        
        /// <summary>
        /// 资源编码
        /// </summary>
        public string app_resources_code { get; set; }

        /// <summary>
        /// 应用方编码
        /// </summary>
        public string app_code { get; set; }

        /// <summary>
        /// 时间戳
        /// </summary>
        public string timestamp { get; set; }

        /// <summary>
        /// 指令参数
        /// </summary>
        public List<MqttCmdEventInstructionData> instruction_data { get; set; }
    }

    /// <summary>
    /// Flat parameter record that groups location identifiers (resource, tier, channel, platform),
    /// alarm details and display content in one shape.
    /// </summary>
    [Serializable]
    public class MqttCmdEventInstructionData
    {
        public string event_id { get; set; }

        /// <summary>
        /// 资源编号
        /// </summary>
        public string resource_no { get; set; }

        /// <summary>
        /// 料仓位层编号
        /// </summary>
        public string tier_no { get; set; }

        /// <summary>
        /// 通道编号
        /// </summary>
        public string channel_no { get; set; }

        /// <summary>
        /// 平台编号
        /// </summary>
        public string platform_no { get; set; }

        /// <summary>
        /// 告警描述
        /// </summary>
        public string alarm_description { get; set; }

        /// <summary>
        /// 告警代码
        /// </summary>
        public string alarm_code { get; set; }

        /// <summary>
        /// 显示类型
        /// </summary>
        public int windows_type { get; set; }

        /// <summary>
        /// 展示文本
        /// </summary>
        public string text { get; set; }

        /// <summary>
        /// 资源地址（URL）
        /// </summary>
        public string resources_uri { get; set; }

        /// <summary>
        /// 资源URL类型
        /// </summary>
        public string resources_uri_type { get; set; }

        /// <summary>
        /// 资源类型
        /// </summary>
        public string resources_type { get; set; }

        /// <summary>
        /// 显示持续时间（单位：分钟）
        /// </summary>
        public int duration { get; set; }
    }

    public class Mqtt3PT
    {
        public enum MqttUploadType
        {
            CapFixStatus = 0,//上报终端设备设备资料
            FormFixStatus, //采集设备上报设备信息

        }
        /// <summary>
        /// Returns the fixed data code for an upload type; a value outside the two named members
        /// returns an empty string. These codes have no reverse lookup.
        /// </summary>
        public static string GetUploadDataCode(MqttUploadType mqttUploadType)
        {
            string code = string.Empty;
            switch (mqttUploadType)
            {
                case MqttUploadType.CapFixStatus:
                    code = "DAYB101571";
                    break;
                case MqttUploadType.FormFixStatus:
                    code = "DAYB101578";
                    break;
            }

            return code;
        }
        
        /// <summary>
        /// undefine is 0, so a default MqttCmdType and any unrecognised code string both mean no
        /// command.
        /// </summary>
        public enum MqttCmdType
        {
            undefine = 0,
            Stop,
            Alarm,
            ShowWindow,
            AlarmReset,
        }

        /// <summary>
        /// Enum-to-code side of the command mapping; undefine and any value outside the four named
        /// commands return an empty string.
        /// </summary>
        public static string GetCmdTypeCode(MqttCmdType mqttCmdType)
        {
            string str = string.Empty;

            switch (mqttCmdType)
            {
                case MqttCmdType.Stop:
                    str = "YB1110011101";
                        break;
                case MqttCmdType.Alarm:
                    str = "YB1110011109";
                        break;
                case MqttCmdType.ShowWindow:
                    str = "YB1110011114";
                        break;
                case MqttCmdType.AlarmReset:
                    str = "YB1110011122";
                        break;
            }

            return str;
        }

        /// <summary>
        /// Code-to-enum side. It uses the same four literals as GetCmdTypeCode, so the two methods
        /// round-trip for every named command. Matching is exact and case-sensitive, and anything
        /// else, including null or an empty string, gives undefine. A new command type needs a case
        /// in both methods.
        /// </summary>
        public static MqttCmdType GetCmdTypeByCode(string code)
        {
            MqttCmdType type = MqttCmdType.undefine;
            switch (code)
            {
                case "YB1110011101":
                    type = MqttCmdType.Stop;
                    break;
                case "YB1110011109":
                    type = MqttCmdType.Alarm;
                    break;
                case "YB1110011114":
                    type = MqttCmdType.ShowWindow;
                    break;
                case "YB1110011122":
                    type = MqttCmdType.AlarmReset;
                    break;
            }

            return type;
        }

    }

}
