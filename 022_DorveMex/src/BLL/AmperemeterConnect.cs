/*
 * Drives the same kind of current meter over a serial port, with the same command frames, range
 * selection and reply decoding as the TCP helper, but the send and receive paths run separately.
 * Commands are written fire-and-forget: Send starts one thread per frame, which writes under a
 * lock, and Send returns without waiting for it. Replies arrive through serialPort_DataReceived,
 * which keeps bytes across events, cuts out 16-byte current replies and stores the decoded value
 * for GetAmmeterValue. Connect opens the port and subscribes the handler, StartMeasurement runs a
 * loop that requests readings every 50 ms, and Stop ends that loop, unsubscribes and closes the
 * port.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.Cail;
using Common.Resource;
using static Common.Unit;
using Common.Cail.Calculate;
using Common.Cali;

namespace DorveMex.BLL
{
    public class AmperemeterConnect
    {

        CaliSystemConfig _configCali = null;
        string _serialPort = string.Empty;
        string _baudRate = string.Empty;
        /// <summary>
        /// One SerialPort instance serves every connection; Connect sets its name and baud rate
        /// each time it runs.
        /// </summary>
        SerialPort serialPort = new SerialPort();

        // 默认的电流表量程
        public MeterCurrRange[] defMeterCurrRange { get; } =
        {
            MeterCurrRange.MCR_30MA,
            MeterCurrRange.MCR_300MA,
            MeterCurrRange.MCR_2A,
            MeterCurrRange.MCR_3A,
            MeterCurrRange.MCR_5A,
            MeterCurrRange.MCR_6A,
            MeterCurrRange.MCR_10A,
            MeterCurrRange.MCR_15A,
            MeterCurrRange.MCR_20A,
            MeterCurrRange.MCR_30A,
            MeterCurrRange.MCR_50A,
            MeterCurrRange.MCR_60A,
            MeterCurrRange.MCR_100A,
            MeterCurrRange.MCR_120A,
            MeterCurrRange.MCR_200A,
            MeterCurrRange.MCR_250A,
            MeterCurrRange.MCR_300A,
            MeterCurrRange.MCR_350A,
            MeterCurrRange.MCR_500A,
            MeterCurrRange.MCR_600A,
            MeterCurrRange.MCR_1000A,
            MeterCurrRange.MCR_2000A,
        };
        /// <summary>
        /// Ranges searched by GetAppropMeterCurRange, smallest first; range selection does not
        /// consult defMeterCurrRange.
        /// </summary>
        public DLB_1000D_CurrRange[] defDLBCurrRange { get; } =
        {
            DLB_1000D_CurrRange.MCR_10A,
            DLB_1000D_CurrRange.MCR_100A,
            DLB_1000D_CurrRange.MCR_1000A,
        };

        /// <summary>
        /// Port name and baud rate come from the configuration unless a non-blank argument
        /// overrides them. Both stay strings until Connect parses the baud rate.
        /// </summary>
        public AmperemeterConnect(CaliSystemConfig configCali, string SerialPort="", string BaudRate = "")
        {
            _configCali = configCali;
            _serialPort = _configCali.SerialPort_DLB;
            _baudRate = _configCali.BaudRate_DLB;
            if(!string.IsNullOrWhiteSpace(SerialPort))
            {
                _serialPort = SerialPort;
            }
            if (!string.IsNullOrWhiteSpace(BaudRate))
            {
                _baudRate = BaudRate;
            }
        }
        // 电流表获取值线程
        Thread _threadGetAmmeterValue;
        // 电流
        byte _currSign;
        double dCurrent;
        byte _currUnit;
        /// <summary>
        /// _dActualCurrValue is written by the receive handler on its own thread and read by
        /// GetAmmeterValue and Connect; StartMeasurement and StopMeasurement reset it to 0.
        /// </summary>
        double _dActualCurrValue;

        public bool Connect()
        {
            try
            {
                // A blank name or baud rate fails before the port is touched.
                if (string.IsNullOrWhiteSpace(_serialPort))
                {
                    LogNC.LogErr("电流表串口为空");
                    return false;
                }
                if (string.IsNullOrWhiteSpace(_baudRate))
                {
                    LogNC.LogErr("电流表串口波特率为空");
                    return false;
                }
                // 使用串口连接
                serialPort.PortName = _serialPort;
                // A baud rate that is not an integer throws here, and the catch then closes the
                // port.
                serialPort.BaudRate = Int32.Parse(_baudRate);
                serialPort.Open();

                // Clears the closing flag so the receive handler starts processing data.
                is_serial_closing = false;
                // Removing the handler before adding it keeps a single subscription when Connect
                // runs more than once.
                serialPort.DataReceived -= serialPort_DataReceived;
                serialPort.DataReceived += serialPort_DataReceived;
                if (serialPort.IsOpen == true)
                {                    
                    // Send returns at once and the reply is decoded on the receive thread, so the
                    // 20 ms pause is the only wait before the reading is checked. A reading of
                    // exactly 0 closes the port and returns false.
                    ConfigReadCurrCmd();
                    Thread.Sleep(20);
                    // 测试读取电流值
                    if (GetAmmeterValue() != 0)
                    {
                        LogNC.LogHit(Resource.ConnectAmeterSuccessed);
                        return true;
                    }
                    else
                    {
                        LogNC.LogErr("电流表获取值异常");
                        // The flag is set before unsubscribing and closing so handler calls that
                        // start after this point return without reading.
                        is_serial_closing = true;
                        serialPort.DataReceived -= serialPort_DataReceived;
                        serialPort.Close();
                        return false;
                    }
                }
                else
                {
                    LogNC.LogErr("电流表串口未打开");
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogNC.LogErr(Resource.ConnectAmeterException + ex.ToString());
                is_serial_closing = true;
                serialPort.DataReceived -= serialPort_DataReceived;
                serialPort.Close();
                return false;
            }
        }
        /// <summary>
        /// Stops polling before the port closes, then marks closing, detaches the handler and
        /// closes; a later Connect can reopen it.
        /// </summary>
        public void Stop()
        {
            StopMeasurement();
            is_serial_closing = true;
            serialPort.DataReceived -= serialPort_DataReceived;
            serialPort.Close();
        }
        /// <summary>
        /// Uses the same order as the TCP helper, but each Send only starts a write thread, so the
        /// 20 ms pauses are what space the frames on the line. The receive handler drops replies to
        /// these commands because they lack 0xA2 at index 3.
        /// </summary>
        public void Config(CaliChannel caliChl, int nRangeIndex)
        {
            ConfigDCOrACMode(true);
            Thread.Sleep(20);
            ConfigCurrRange(caliChl, nRangeIndex);
            Thread.Sleep(20);
            ConfigSampleRate(1);
            Thread.Sleep(20);
            ConfigDisplay(2);
            Thread.Sleep(20);
        }

        // 配置AC/DC Mode
        public void ConfigDCOrACMode(bool IsDCMode)
        {
            // 编码
            List<byte> data = new List<byte>();
            byte cmd = 0xa4;
            // true sends value 1, false sends value 0.
            byte value = IsDCMode == true ? (byte)1 : (byte)0;
            EncodeSetCmd(data, cmd, value);
            // 发送
            Send(data);
        }
        //  配置连续读电流
        public void ConfigReadCurrCmd()
        {
            // 编码
            List<byte> data = new List<byte>();
            // Requests one reading; the receive handler decodes its reply, recognised by 0xA2 at
            // index 3.
            byte cmd = 0xa2;
            byte value = 0;
            EncodeSetCmd(data, cmd, value);
            // 发送
            Send(data);
        }
        // 配置采样率
        public void ConfigSampleRate(byte rate)
        {
            // 编码
            List<byte> data = new List<byte>();
            byte cmd = 0xa6;
            EncodeSetCmd(data, cmd, rate);
            // 发送
            Send(data);
        }
        // 配置电流显示分辨率
        public void ConfigDisplay(byte rate)
        {
            // 编码
            List<byte> data = new List<byte>();
            byte cmd = 0xa7;
            EncodeSetCmd(data, cmd, rate);
            // 发送
            Send(data);
        }
        // 设置量程
        public void ConfigCurrRange(CaliChannel caliChl, int nRangeIndex)
        {            
            // 通道对应的量程值（配置值）
            double rangeVal = BoxCalc.GetBoxCurrRangeVal(caliChl.Box, nRangeIndex);
            // 电流表量程
            var appropectMeterCurRange = GetAppropMeterCurRange(rangeVal);
            // For example, a range that converts to 3 selects MCR_10A and byte 0x00, while 200
            // selects MCR_1000A and byte 0x02.
            byte cmdRangeVal = GetCurrRangeCmd(appropectMeterCurRange);
            // 编码
            List<byte> data = new List<byte>();
            byte cmd = 0xa5;
            EncodeSetCmd(data, cmd, cmdRangeVal);
            // 发送
            Send(data);
        }        
        /* 一：ZH-DLB1000D电流测试仪，0.1%精度，量程：30mA，300mA，2A,3A,5A,6A,10A,15A,
           20A,30A,50A,60A,100A,120A,200A ,250A，300A，350A,500A,600A，1000A，2000A */
        public enum MeterCurrRange
        {
            MCR_30MA = 0,
            MCR_300MA,
            MCR_2A,
            MCR_3A,
            MCR_5A,
            MCR_6A,
            MCR_10A,
            MCR_15A,
            MCR_20A,
            MCR_30A,
            MCR_50A,
            MCR_60A,
            MCR_100A,
            MCR_120A,
            MCR_200A,
            MCR_250A,
            MCR_300A,
            MCR_350A,
            MCR_500A,
            MCR_600A,
            MCR_1000A,
            MCR_2000A,
        }
        /// <summary>
        /// Ordinals 0 to 2 follow the order of defDLBCurrRange and equal the bytes GetCurrRangeCmd
        /// returns.
        /// </summary>
        public enum DLB_1000D_CurrRange    // 量程选择
        {
            MCR_10A = 0,
            MCR_100A,
            MCR_1000A,
        }
        // 获取指定电流表对应的值
        public double GetCurrRangeValue(DLB_1000D_CurrRange t)
        {
            // Full-scale value of each range; a value outside the enum falls to default and yields
            // 1.
            double v = 1;
            switch (t)
            {
                case (DLB_1000D_CurrRange.MCR_10A):
                    v = 10;
                    break;
                case AmperemeterConnect.DLB_1000D_CurrRange.MCR_100A:
                    v = 100;
                    break;
                case AmperemeterConnect.DLB_1000D_CurrRange.MCR_1000A:
                    v = 1000;
                    break;
                default:
                    break;
            }
            return v;
        }
        /// <summary>
        /// 获取对应量程的电流表指令
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public byte GetCurrRangeCmd(DLB_1000D_CurrRange t)
        {
            // An undefined range value yields 0x00, the same byte as MCR_10A.
            byte v = 0;
            switch (t)
            {
                case (DLB_1000D_CurrRange.MCR_10A):
                    v = 0x00;
                    break;
                case AmperemeterConnect.DLB_1000D_CurrRange.MCR_100A:
                    v = 0x01;
                    break;
                case AmperemeterConnect.DLB_1000D_CurrRange.MCR_1000A:
                    v = 0x02;
                    break;
            }
            return v;
        }

        /// <summary>
        /// 获取配置值所对应的电流表量程  3A通道电流设为3A,电流表设为10A
        /// </summary>
        /// <param name="nCurrRangeValue">配置值</param>
        /// <returns></returns>
        protected DLB_1000D_CurrRange GetAppropMeterCurRange(double nCurrRangeValue)
        {
            // The value is converted with SystemUnit.ToDisplayValue in UnitIndex.A, and the first
            // range whose full scale is at least that value is chosen. For example, 10 picks
            // MCR_10A and 10.5 picks MCR_100A; above 1000 nothing matches and MCR_10A stays.
            double dRangeValue = SystemUnit.ToDisplayValue(nCurrRangeValue, UnitIndex.A);
            DLB_1000D_CurrRange r = DLB_1000D_CurrRange.MCR_10A;
            foreach (DLB_1000D_CurrRange t in defDLBCurrRange)
            {
                if (dRangeValue <= GetCurrRangeValue(t))
                {
                    r = t;
                    break;
                }
            }
            return r;
        }

        // 编码值
        private void EncodeSetCmd(List<byte> data, byte cmd, byte value)
        {
            // Frame order: 0xAA, 0xAB, length 0x05, command, value, three zero bytes, checksum,
            // 0x55.
            byte head1 = 0xAA;
            byte head2 = 0xAB;
            EncodeDecodeBase.EncodeValue(data, head1);
            EncodeDecodeBase.EncodeValue(data, head2);

            byte dataLen = 0x05;
            EncodeDecodeBase.EncodeValue(data, dataLen);
            EncodeDecodeBase.EncodeValue(data, cmd);
            EncodeDecodeBase.EncodeValue(data, value);
            byte reserved = 0;
            for (int I = 0; I < 3; ++I)
            {
                EncodeDecodeBase.EncodeValue(data, reserved);
            }
            // Checksum is the low byte of length + command + value. DC mode gives 0x05 + 0xA4 +
            // 0x01 = 0xAA, and the read command gives 0x05 + 0xA2 + 0x00 = 0xA7.
            byte sum = (byte)(dataLen + cmd + value);
            EncodeDecodeBase.EncodeValue(data, sum);
            byte end = 0x55;
            EncodeDecodeBase.EncodeValue(data, end);

        }

        /// <summary>
        /// Held by each write thread that Send starts, so two frames are never written at the same
        /// moment.
        /// </summary>
        private object sendlock = new object();
        // 开始测试，检查电流表，如果有误，发出告警
        // 在任务开始之前调用
        public void StartMeasurement()
        {
            // Clears the last reading so GetAmmeterValue reports 0 until a fresh reply is decoded.
            _dActualCurrValue = 0;
            // A second call while the thread is alive starts no new thread.
            if (_threadGetAmmeterValue == null || !_threadGetAmmeterValue.IsAlive)
            {
                _threadGetAmmeterValue = new Thread(GetAmmeterValueThread);
                _threadGetAmmeterValue.IsBackground = true;
                _threadGetAmmeterValue.Start();
            }
        }
        // 停止测试
        public void StopMeasurement()
        {
            if (_threadGetAmmeterValue != null && _threadGetAmmeterValue.IsAlive)
            {
                // Abort raises ThreadAbortException in the polling loop, whose catch absorbs it.
                _threadGetAmmeterValue?.Abort();
                _threadGetAmmeterValue = null;
            }
            _dActualCurrValue = 0;
        }

        /// <summary>
        /// 从电流表获取数据
        /// </summary>
        private void GetAmmeterValueThread()
        {
            
            try
            {
                while (true)
                {
                    // The loop only sends requests, and the receive handler updates the value when
                    // replies arrive. Each request starts its own write thread, about one every 50
                    // ms.
                    if (serialPort.IsOpen == true)
                    {
                        ConfigReadCurrCmd();
                    }
                    Thread.Sleep(50);
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (Exception ex)
            {

                LogNC.LogErr("GetAmmeterValueThread Exception:" + ex.ToString());
            }
        }
            /// <summary>
            /// 获取电流表读数  A
            /// </summary>
            /// <returns></returns>
        public double GetAmmeterValue()
        {
            // Returns the latest value stored by the receive handler, as scaled by
            // ChangeToUnit_mA, or 0 when nothing has been decoded since the last reset.
            if (_dActualCurrValue == 0)
            {
                return 0;
            }

            return _dActualCurrValue;
        }
        /// <summary>
        /// 解码读取当前的电流
        /// </summary>
        /// <param name="data"></param>
        private double DecodeReadCurrRes(byte[] data)
        {
            // 读到的数值
            double dVal = 0;
            // Decoding skips the four leading bytes and then reads the sign byte, eight bytes of
            // text and the unit code, each position advancing by what DecodeValue returns.
            int nBeginIndex = 4;
            // 判断结果如果有头部数据
            if (data.Length >= 16)
            {
                // 符号
                nBeginIndex += EncodeDecodeBase.DecodeValue(data, nBeginIndex, ref _currSign);
                byte[] datavalue = new byte[8];
                for (int I = 0; I < 8; ++I)
                {
                    datavalue[I] = data[nBeginIndex + I];
                }
                // If double.Parse rejects the text, the throw reaches the handler's catch. The
                // reply has already left the buffer, but the while loop is also left, so any
                // complete reply still buffered waits for the next receive event.
                string strTmp = System.Text.Encoding.Default.GetString(datavalue);
                dCurrent = double.Parse(strTmp);
                nBeginIndex += 8;
                nBeginIndex += EncodeDecodeBase.DecodeValue(data, nBeginIndex, ref _currUnit);
                dVal = dCurrent;
                // Sign byte 0x2D negates the value; any other sign byte leaves it positive.
                if (_currSign == 0x2D)
                {
                    dVal = -dVal;
                }
                dVal = ChangeToUnit_mA(dVal, _currUnit);
            }
            return dVal;
        }
        /// <summary>
        /// 将电流表的电流转换为mA为单位
        /// </summary>
        /// <param name="dCurr"></param>
        /// <param name="currUnit"></param>
        /// <returns></returns>
        private double ChangeToUnit_mA(double dCurr, byte currUnit)
        {
            double d = 0;
            // Unit code 1 divides by 1000, code 2 keeps the value, code 3 multiplies by 1000 and
            // code 4 by 1,000,000; other codes yield 0. For example, 2500 with code 1 gives 2.5.
            if (currUnit == 1)
            {
                d = dCurr / 1000;
            }
            else if (currUnit == 2)
            {
                d = dCurr;
            }
            else if (currUnit == 3)
            {
                d = dCurr * 1000;
            }
            else if (currUnit == 4)
            {
                d = dCurr * 1000 * 1000;
            }
            return d;
        }
        /// <summary>
        /// True while the port is closed or closing, so the receive handler ignores events. It is
        /// volatile because Connect and Stop write it on one thread while the handler reads it on
        /// another.
        /// </summary>
        volatile bool is_serial_closing = true;
        /// <summary>
        /// Received bytes not yet decoded: the start of a reply whose rest has not arrived.
        /// </summary>
        List<byte> _recvBuffer = new List<byte>();

        /// <summary>
        /// 串口接收事件
        /// </summary>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Checked first so events raised around Close do nothing.
            if (is_serial_closing == true) { return; }
            try
            {
                if (serialPort.IsOpen == true)
                {
                    // Reads what is buffered now and adds it to the bytes kept from earlier events,
                    // so a reply split across two events is decoded once it is whole.
                    byte[] data = new byte[serialPort.BytesToRead];
                    serialPort.Read(data, 0, serialPort.BytesToRead);
                    // Locked because SerialPort raises receive events on worker threads, and two
                    // events may overlap.
                    lock (_recvBuffer)
                    {
                        _recvBuffer.AddRange(data);
                        // A current reply is 16 bytes with 0xA2 at index 3. Bytes before such a
                        // start, other replies among them, are discarded.
                        while (_recvBuffer.Count >= 4)
                        {
                            // For example, two stray bytes followed by a 16-byte reply take two
                            // RemoveAt calls, which move the reply to the front, where it is
                            // decoded and removed, leaving the buffer empty. If only 10 bytes of
                            // that reply have arrived, the loop breaks and they wait for the next
                            // event.
                            if (_recvBuffer[3] != 0xA2)
                            {
                                _recvBuffer.RemoveAt(0);
                            }
                            else if (_recvBuffer.Count >= 16)
                            {
                                data = _recvBuffer.GetRange(0, 16).ToArray();
                                _recvBuffer.RemoveRange(0, 16);
                                _dActualCurrValue = DecodeReadCurrRes(data);
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogNC.LogErr("serialPort_DataReceived Exception:" + ex.ToString());
            }

        }
        /// <summary>
        /// Starts a new thread per frame and returns at once, so callers neither wait for the write
        /// nor see its errors. Which waiting thread takes sendlock first is not set by this code.
        /// </summary>
        private void Send(List<byte> data)
        {

            Thread T2 = new Thread(() => {
                lock(sendlock)
                {
                    //进行发送命令
                    byte[] request = data.ToArray();
                    // The write is skipped silently if the port closed before this thread ran.
                    if ((serialPort.IsOpen == true && request != null && request.Length > 0))
                    {
                        serialPort.Write(request, 0, request.Length);
                    }
                }
            });
            T2.Start();
        }
    }
}
