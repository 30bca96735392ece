/*
 * Groups the enumerations that describe an external adapter's protocol settings, and turns a
 * function-code text into a FunTypes value. GetFunTypes ignores its protocol argument, so every
 * protocol maps the same text to the same code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// 外部设备(适配器)协议相关的枚举
    /// </summary>
    public static partial class AdapterEnum
    {
        /// <summary>
        /// 协议类型: 自定义报文或规约
        /// </summary>
        public enum ProtocolTypes
        {
            /// <summary>
            /// By declaration order Custom is 0, ModbusRTU 1 and ModbusTCP 2, which is what an
            /// integer cast yields.
            /// </summary>
            Custom,
            ModbusRTU,
            ModbusTCP,
        }
        /// <summary>
        /// 规约功能码(值即功能码)
        /// </summary>
        public enum FunTypes
        {
            ReadCoils = 1,
            ReadDiscreteInputs = 2,
            ReadHoldingRegisters = 3,
            ReadInputRegisters = 4,
            WriteSingleCoil = 5,
            WriteSingleRegister = 6,
            WriteMultipleCoils = 15,
            WriteMultipleRegisters = 16,
        }
        /// <summary>
        /// 报文内容: 数值或固定数值
        /// </summary>
        public enum DataContentTypes
        {
            NUMBER,
            FIXNUMBER,
        }
        /// <summary>
        /// 报文文本的输入方式
        /// </summary>
        public enum InputTypes
        {
            HEX,
            ASCII,
        }

        /// <summary>
        /// 功能码文本转功能码; 协议类型暂不影响取值
        /// </summary>
        public static FunTypes GetFunTypes(string strFun, ProtocolTypes protoType)
        {
            // uint.Parse throws on empty, non-numeric or negative text; "3" gives
            // ReadHoldingRegisters, while a number with no member, such as 7, still casts to an
            // unnamed value.
            return (FunTypes)uint.Parse(strFun);
        }
    }
}
