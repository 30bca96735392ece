/*
 * Drives a GPIB-attached multimeter through the VISA COM interop: a ResourceManager opens the
 * session and a FormattedIO488 writes and reads formatted text over it. Connect opens the
 * "GPIB{id}::{address}::INSTR" resource, clears it and writes one setup string, and IsConnected
 * stays true only if that write succeeds. Send and Receive refuse to work while IsConnected is
 * false. SetVoltConf and SetCurrConf write a function, range and NPLC command. GetValue sends a
 * single trigger, sleeps for a time that depends on the NPLC setting and the meter type, then
 * reads the reply as an 8-byte double and unpacks it. Disconnect closes and releases both COM
 * objects and nulls them, so the next Connect builds new ones.
 */
using Ivi.Visa.Interop;
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

/*******************************************************************************
** 类名称：KeySight_3458A
** 
** 类描述：万用表类, 对应KeySight_3458A型号万用表
**          注: 若需对其他型号万用表类, 则参考本类予以更新 
**          功能: 
**              电压测量配置更改
**              电流测量配置更改
**              测量结果准备 
******************************************************************************/
namespace DorveMex
{
    /// <summary>
    ///     KeySight_3458A型号万用表
    /// </summary>
    public class KeySight_3458A : IMultimeter
    {
        #region Property

            /// <summary>
            ///      GPIB号
            /// </summary>
            public int GpibId
            {
                // Connect reads _gpibId when it builds the resource string, but _id, which only
                // appears in log messages, is fixed by the constructor and does not follow later
                // changes.
                get { return _gpibId; }
                set { _gpibId = value; }
            }

            /// <summary>
            ///     设备在GPIB中的地址
            /// </summary>
            public int Address
            {
                get { return _address; }
                set { _address = value; }
            }

            /// <summary>
            ///     万用表类型(KeySight_3458A)
            /// </summary>
            public MultimeterEnum.MeterTypes MeterType
            {
                // GetValue passes this constant type to MultimeterEnum.GetWaitTime to choose how
                // long to sleep before reading.
                get { return MultimeterEnum.MeterTypes.KeySight_3458A; }
            }

            /// <summary>
            ///     万用表的IP(该型号使用GPIB连接，故无该信息)
            /// </summary>
            public string Ip
            {
                // The meter is reached by GPIB address, so this always returns an empty string.
                get { return string.Empty; }
            }

            /// <summary>
            ///     设备是否已连接
            /// </summary>
            public bool IsConnected
            {
                // This returns the flag that Connect sets and Disconnect clears. It is not a live
                // check of the bus.
                get { return _isConnected; }
            }

            /// <summary>
            ///     获取或设置万用表序列号
            /// </summary>
            public string SerialNumber
            {
                get { return _serialNumber; }
                set { _serialNumber = value; }
            }

            /// <summary>
            ///     获取是否有设备序列号
            /// </summary>
            public bool HasAssetNumber
            {
                get
                {
                    // Only _serialNumber is examined here. A null, empty or whitespace-only value
                    // gives false.
                    if (!string.IsNullOrWhiteSpace(_serialNumber))
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            ///     万用表资产号
            /// </summary>
            public string AssetNumber
            {
                get { return _assetNumber; }
                set { _assetNumber = value; }
            }

        #endregion


        #region Ivi.Visa.Interop

            /// <summary>
            ///     VISA库 -- 资源管理对象
            /// </summary>
            private ResourceManager _resourceManager;

            /// <summary>
            ///     VISA库 -- 仪器对象
            /// </summary>
            private FormattedIO488 _multimeterImp;

        #endregion


        #region 私有变量

            /// <summary>
            ///     写线程锁
            /// </summary>
            private readonly object _writeLock = new object();

            /// <summary>
            ///     GPIB号 
            /// </summary>
            private int _gpibId = 1; 

            /// <summary>
            ///     设备在GPIB中的地址
            /// </summary>
            private int    _address = 22;  

            /// <summary>
            ///     设备id(GPIB + 设备地址)
            /// </summary>
            private string _id = string.Empty;

            /// <summary>
            ///     是否已连接
            /// </summary>
            private bool   _isConnected = false;

        #endregion

        #region 私有变量 -- 设备信息
            /// <summary>
            ///     设备序列号
            /// </summary>
            private string _serialNumber = string.Empty;

            /// <summary>
            ///     设备资产号
            /// </summary>
            private string _assetNumber = string.Empty;

        #endregion


        #region Construction

            /// <summary>
            ///     构造函数
            /// </summary>
            public KeySight_3458A()
            {
                // The COM objects are created up front. Connect recreates them only if Disconnect
                // has set them to null.
                _resourceManager     = new ResourceManager();
                _multimeterImp       = new FormattedIO488();

                _gpibId  = 1;
                _address = 22;
                // With the defaults, _id becomes "GPIB1::22". The shown code uses it only in log
                // messages.
                _id      = string.Format("GPIB{0}::{1}", _gpibId, _address);
                _isConnected = false;
            }

            /// <summary>
            ///     构造函数
            /// </summary>
            /// <param name="nGPIB">GPIB号</param>
            /// <param name="nAddress">设备在GPIB上的NI地址</param>
            public KeySight_3458A(int nGPIB, int nAddress)
            {
                _resourceManager     = new ResourceManager();
                _multimeterImp       = new FormattedIO488();

                // Neither value is range-checked here. A bad bus number or address shows up only
                // when Connect opens the resource.
                _gpibId  = nGPIB;
                _address = nAddress;
                _id      = string.Format("GPIB{0}::{1}", _gpibId, _address);
                _isConnected = false;
            }
            
        #endregion


        #region IMultimeter members

        /// <summary>
        ///     万用表连接
        /// </summary>
        /// <returns> 返回执行结果 </returns>
        public bool Connect()
        {
            try
            {
                // An existing session is reused as-is, so it is not cleared and the setup string
                // is not sent again.
                if (IsConnected)
                {
                    return true;
                }

                // Disconnect leaves both fields null, so a reconnect after Disconnect goes through
                // these two branches.
                if( _resourceManager == null )
                {
                    ResourceManager resourceImpTmp = new ResourceManager();
                    _resourceManager = resourceImpTmp;
                }

                if( _multimeterImp == null )
                {
                    FormattedIO488 multimeterImpTemp = new FormattedIO488();
                    _multimeterImp = multimeterImpTemp;
                }

                // With bus 1 and address 22 this gives "GPIB1::22::INSTR".
                string strString = string.Format("GPIB{0}::{1}::INSTR", _gpibId, _address);
                // Character 13 is carriage return. Reads end when it arrives.
                string optionString = "TerminationCharacter = 13 ; TerminationCharacterEnabled = TRUE";

                // The session opens without an exclusive lock and with a 3000 ms open timeout. It
                // is cast to IMessage so that FormattedIO488 can do formatted I/O over it.
                _multimeterImp.IO = (IMessage)_resourceManager.Open(strString, AccessMode.NO_LOCK, 3000, optionString);
                // Clearing the device first resets its I/O state before the setup string is sent.
                _multimeterImp.IO.Clear();


                // The settings are joined into one semicolon-separated write. Because of TRIG
                // HOLD, readings come from the "TRIG SGL" that GetValue sends.
                string str = "PRESET NORM;";			// Reset power-on conditions
                str += "NRDGS 1,AUTO;";		// One reading per trigger
                str += "TARM AUTO;";			// Trigger arm automatically
                str += "TRIG HOLD;";			// Default to hold
                str += "MEM FIFO;";			// First-in-first-out memory
                str += "MFORMAT DINT;";		// Reading memory format
                str += "OFORMAT ASCII;";		// Set output in ASCII format

                // Send checks IsConnected, so the flag is set first; if the setup write fails the
                // session is closed again.
                _isConnected = true;
                _isConnected = Send(str);
                // The setup write failed, so the session is closed and both COM objects are
                // released. A retry will then build fresh ones.
                if (!IsConnected)
                {
                    Disconnect();
                }
                return IsConnected;
            }
            catch (Exception ex)
            {
                // Open, Clear or the setup write can throw here. Disconnect releases whatever was
                // opened, and the caller gets false.
                Common.LogFile.LogErr(string.Format("万用表{0}初始化连接失败:{1}", _id, ex.ToString()));
                Disconnect();
                return false;
            }
        }

        #endregion

        /// <summary>
        ///     发送数据到万用表
        /// </summary>
        /// <param name="strCmd">字符命令</param>
        /// <returns>返回执行结果</returns>
        protected bool Send(string strCmd)
        {
            try
            {
                // Null or blank commands are rejected before the bus is touched.
                if (string.IsNullOrWhiteSpace(strCmd))
                {
                    return false;
                }

                if (!IsConnected)
                {
                    return false;
                }

                // Passing true flushes the buffer and sends END with the last byte, so the meter
                // receives a complete message.
                _multimeterImp.WriteString(strCmd, true);
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("向万用表{0}发送数据异常:{1}", _id, ex.ToString()));
                return false;
            }
        }

        /// <summary>
        ///     从万用表接收信息
        /// </summary>
        /// <returns></returns>
        protected byte[] Receive(bool bNumber = false)
        {
            try
            {
                // A null result means one of three things: not connected, a read exception, or, in
                // string mode, a blank reply.
                if (!IsConnected)
                {
                    return null;
                }

                if (bNumber)					// return a number
                {
                    // ReadNumber parses the ASCII reply as a double, and true discards the rest of
                    // the line. BitConverter packs the value into 8 bytes in machine byte order,
                    // and GetValue unpacks it with the same order.
                    return BitConverter.GetBytes((double)_multimeterImp.ReadNumber(IEEEASCIIType.ASCIIType_R8, true));
                }
                else
                {
                    byte[] retByte = null;
                    // A blank reply gives null rather than an empty array.
                    string str = _multimeterImp.ReadString();
                    if (!string.IsNullOrWhiteSpace(str))
                    {
                        retByte = Encoding.Default.GetBytes(str);
                    }
                    return retByte;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("从万用表{0}接收数据异常:{1}", _id, ex.ToString()));
                return null;
            }
        }

        /// <summary>
        ///     从万用表发送并接收信息
        /// </summary>
        /// <param name="strData"> Send数据命令 </param>
        /// <param name="nReceiveTime"> Receive数据的等待时间 </param>
        /// <returns> strData的返回值 </returns>
        protected byte[] SendRecv(string strData, int nReceiveTime)
        {
            try
            {
                // The lock keeps each trigger paired with its own readback when SendRecv is called
                // from several threads. SetVoltConf and SetCurrConf call Send directly and do not
                // take this lock.
                lock (_writeLock)
                {
                    if (Send(strData))
                    {
                        //万用表进行采样操作, 等待采样完成后, 通过Receive()读取数据
                        Thread.Sleep(nReceiveTime);
                        // The reply is always read as a number. On success the array is exactly 8
                        // bytes.
                        byte[] ret = Receive(true);
                        if (ret != null && ret.Length > 0)
                        {
                            return ret;
                        }
                    }
                }

                // Null is returned when the send fails or no number could be read.
                return null;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("向万用表{0}发送数据异常:{1}", _id, ex.ToString()));
                return null;
            }
        }

        /// <summary>
        ///     设置电压测试参数
        /// </summary>
        /// <param name="rt">电压档位</param>
        /// <param name="nt">积分时间档位</param>
        /// <param name="et">交直流,目前默认为直流</param>
        /// <returns>返回执行结果</returns>
        public bool SetVoltConf(MultimeterEnum.RangeTypes rt, MultimeterEnum.NplcTypes nt, MultimeterEnum.ElectricityTypes et = MultimeterEnum.ElectricityTypes.DC)
        {
            try
            {
                // Function, range and NPLC go out in one write. The trailing V selects voltage,
                // and the AC/DC and range texts come from MultimeterEnum.
                string strCmd = string.Format("FUNC {0}V {1};NPLC {2}", MultimeterEnum.Text(et), MultimeterEnum.TextCmd(rt), MultimeterEnum.Text(nt));
                return Send(strCmd);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString() );
                return false;
            }
        }

        /// <summary>
        ///     设置电流测试参数
        /// </summary>
        /// <param name="rt">电流档位</param>
        /// <param name="nt">积分时间档位</param>
        /// <param name="et">交直流,目前默认为直流</param>
        /// <returns>返回执行结果</returns>
        public bool SetCurrConf(MultimeterEnum.RangeTypes rt, MultimeterEnum.NplcTypes nt, MultimeterEnum.ElectricityTypes et = MultimeterEnum.ElectricityTypes.DC)
        {
            try
            {
                string strCmd = string.Format("FUNC {0}I {1};NPLC {2}", MultimeterEnum.Text(et), MultimeterEnum.TextCmd(rt), MultimeterEnum.Text(nt));
                return Send(strCmd);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }


        /// <summary>
        ///     发送读取值指令，并获取结果
        /// </summary>
        /// <param name="t">积分时间档位(用于确定数值采用时间</param>
        /// <param name="dValue">执行结果</param>
        /// <returns>是否有测试结果</returns>
        public bool GetValue(MultimeterEnum.NplcTypes t, out double dValue)
        {
            // dValue stays 0 on every failure path, so callers must check the return value instead
            // of testing for 0.
            dValue = 0d;
            try
            {
                // The result is used as a Thread.Sleep duration in milliseconds, so a longer
                // integration setting gives a longer fixed wait.
                int waitTime = MultimeterEnum.GetWaitTime(t, MeterType);

                // "TRIG SGL" triggers one reading, and SendRecv reads it back after waitTime.
                byte[] read = SendRecv(ReadCmd, waitTime);
                if (read != null && read.Length > 0)
                {
                    // This reverses the BitConverter.GetBytes call in Receive.
                    dValue = BitConverter.ToDouble(read, 0);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        ///     断开万用表连接
        /// </summary>
        public void Disconnect()
        {
            try
            {
                // If IO was never opened, the COM objects are not released, but the finally block
                // still nulls the fields.
                if (_multimeterImp != null)
                {
                    if (_multimeterImp.IO != null)
                    {
                        _multimeterImp.IO.Close();
                        // Both COM references are released so the VISA session and resource
                        // manager do not stay alive until garbage collection.
                        Marshal.ReleaseComObject(_multimeterImp);
                        Marshal.ReleaseComObject(_resourceManager);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
            finally
            {
                // The finally block resets state even when Close throws, so IsConnected is false
                // after any Disconnect.
                _multimeterImp = null;
                _resourceManager = null;
                _isConnected = false;
            }
        }

        #region Constant

            // Get a measurement from the instrument

            private const string ReadCmd = "TRIG SGL";

        #endregion
    }
}
