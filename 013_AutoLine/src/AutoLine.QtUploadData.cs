/*
 * Defines the message sent to MES for manual data output: a QtUploadData header of string fields
 * plus TRACE_DATA, an array of QtBatteryInfo, each holding an SN and an array of QtDataItem
 * name/value/unit entries. Text turns a CustomParam into the header field name it configures, so
 * each enum member name must match a property name. Every string starts empty and every array
 * starts with zero length, so a message that is never filled in has no null members.
 */
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 乾泰手动出数上传 MES 的报文 (JSON, 经 RabbitMQ 发送): 表头字段 + 每个电池的参数 (TRACE_DATA)
        /// </summary>
        public class QtUploadData
        {
            /// <summary>数值的格式</summary>
            public const string DoubleFormat = "0.000";

            /// <summary>上抛时间的格式</summary>
            public const string EventTimeFormat = "yyyy-MM-dd HH:mm:ss";

            /// <summary>
            /// 由用户在配置中填写的表头字段 (CustomUploadSettings 的键即 Text(参数))
            /// </summary>
            public enum CustomParam
            {
                /// <summary>
                /// None is the default value and names no header field.
                /// </summary>
                None = 0,
                FACTORYNAME,
                WORKSHOPSECTION,
                LINENAME,
                PROCESSOPERATIONNAME,
            }

            /// <summary>
            /// 配置项名称 (即报文中的字段名)
            /// </summary>
            public static string Text(CustomParam t)
            {
                // For example, CustomParam.LINENAME gives "LINENAME", the name of the LINENAME
                // property below; None gives an empty name.
                return t == CustomParam.None ? string.Empty : t.ToString();
            }

            public string FACTORYNAME { get; set; } = string.Empty;
            public string WORKSHOPSECTION { get; set; } = string.Empty;
            public string LINENAME { get; set; } = string.Empty;
            public string PROCESSOPERATIONNAME { get; set; } = string.Empty;
            public string WORK_ORDER { get; set; } = string.Empty;
            public string MACHINENAME { get; set; } = string.Empty;
            public string WORK_STEP { get; set; } = string.Empty;
            public string IN_SN { get; set; } = string.Empty;
            public string OUT_SN { get; set; } = string.Empty;
            public QtBatteryInfo[] TRACE_DATA { get; set; } = new QtBatteryInfo[0];
        }

        /// <summary>
        /// 一个电池的上传参数
        /// </summary>
        public class QtBatteryInfo
        {
            public string SN { get; set; } = string.Empty;
            public QtDataItem[] PARAM_INFO { get; set; } = new QtDataItem[0];
        }

        /// <summary>
        /// 一个上传参数: 名称 (上传参数类型), 值, 单位
        /// </summary>
        public class QtDataItem
        {
            public QtDataItem(MiniCellConfig.UploadParam.UploadParamType paramType, string value, string unit = "")
            {
                // The name MES receives is the enum member's identifier, so renaming an
                // UploadParamType member changes the uploaded parameter name.
                PARAM_NAME = paramType.ToString();
                // A null value or unit is stored as an empty string.
                PARAM_VALUE = value ?? string.Empty;
                PARAM_UNIT = unit ?? string.Empty;
            }

            public string PARAM_NAME { get; set; }
            public string PARAM_VALUE { get; set; }
            public string PARAM_UNIT { get; set; }
        }
    }
}
