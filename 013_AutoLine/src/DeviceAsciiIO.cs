/*
 * Owns one SerialPort for its whole lifetime. Init must run before TriggerReadCode, which throws
 * otherwise, and Close or Dispose releases the port. Init can be called again to reopen the port
 * because it closes any earlier one first.
 */
using System;
using System.IO.Ports;
using System.Text;

namespace AutoLine
{
    /// <summary>
    /// 串口读码器 (ASCII 命令): Init 打开串口, TriggerReadCode 发 "LON\r" 触发读码, 收到以回车结束的一行即为条码,
    /// 超时则发 "LOFF\r" 停止读码并返回空
    /// </summary>
    public class DeviceAsciiIO : IDisposable
    {
        private readonly string _portName;
        private SerialPort _port;

        public DeviceAsciiIO(string portName)
        {
            _portName = portName;
        }

        /// <summary>
        /// 打开串口 (9600, 8N1)
        /// </summary>
        public void Init()
        {
            Close();
            _port = new SerialPort(_portName, 9600, Parity.None, 8, StopBits.One);
            _port.Encoding = Encoding.ASCII;
            // Makes ReadLine stop at a carriage return, matching the line end the scanner sends.
            _port.NewLine = "\r";
            _port.Open();
        }

        /// <summary>
        /// 触发一次读码, 最多等待 nTimeOutSec 秒; 读到返回 true
        /// </summary>
        public bool TriggerReadCode(int nTimeOutSec, out string strCode)
        {
            strCode = string.Empty;
            if (_port == null || !_port.IsOpen)
            {
                throw new InvalidOperationException("scanner port not open: " + _portName);
            }
            // Drops stale bytes so that a line left over from an earlier trigger is not returned
            // as this code.
            _port.DiscardInBuffer();
            _port.Write("LON\r");
            // Clamps the wait to at least one second: 0 or -5 becomes 1000 ms, and 3 becomes 3000
            // ms.
            _port.ReadTimeout = Math.Max(1, nTimeOutSec) * 1000;
            try
            {
                // An all-blank line trims to empty, so the method returns false for it.
                strCode = _port.ReadLine().Trim();
            }
            catch (TimeoutException)
            {
                _port.Write("LOFF\r");
                strCode = string.Empty;
            }
            return !string.IsNullOrEmpty(strCode);
        }

        public void Close()
        {
            if (_port != null)
            {
                if (_port.IsOpen)
                {
                    _port.Close();
                }
                // Nulling the field after Dispose makes repeat calls to Close a no-op, and later
                // triggers see the port as not open.
                _port.Dispose();
                _port = null;
            }
        }

        public void Dispose()
        {
            Close();
        }
    }
}
