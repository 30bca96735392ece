/*
 * Controls a temperature calibrator over a raw TCP socket. Connect opens a TcpClient, and
 * IsConnected follows that client's Connected flag. SetTempValue builds a binary frame from a
 * board id, a fixed 0x03 byte, the output-type and probe bytes from TempmeterEnum.GetCmd and the
 * value in hundredths. It pads the frame to 10 bytes and sends it without reading a reply.
 * SendRecv first drains unread bytes, then sends and polls every 10 ms until data arrives or the
 * timeout passes, all under one lock. Disconnect closes and drops the client, so the next Connect
 * opens a new socket.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using System.Windows;

namespace DorveMex
{
    /// <summary>
    ///     温度校准器JY_951类
    /// </summary>
    public class TempCalibratorJY_951 : ITempmeter
    {
        #region Constant

        /// <summary>
        /// Frames shorter than this are padded with zero bytes by CmdFill. Longer frames are sent
        /// unchanged.
        /// </summary>
        private const int CmdByteCountMin = 10;

        #endregion


        #region Properties

        /// <summary>
        ///     温度校准器设备IP地址
        /// </summary>
        public string Ip
        {
            get { return _ip; }
        }

        /// <summary>
        ///     温度校准器设备端口
        /// </summary>
        public int Port
        {
            get { return _port; }
        }

        /// <summary>
        ///     温度校准器设备类型(此处为JY_951)
        /// </summary>
        public TempmeterEnum.MeterTypes MeterType
        {
            get { return TempmeterEnum.MeterTypes.JY_951; }
        }

        /// <summary>
        ///     设备是否已连接
        /// </summary>
        public bool IsConnected
        {
            get
            {
                // TcpClient.Connected reports the state as of the last socket operation, so a peer
                // that has dropped may still read as connected until a read or write fails.
                if (_tcpClient != null && _tcpClient.Connected)
                {
                    return true;
                }

                return false;
            }
        }

        #endregion


        #region 私有变量

        /// <summary>
        ///     写线程锁
        /// </summary>
        private readonly object _writeLock = new object();

        /// <summary>
        ///     设备IP地址
        /// </summary>
        private string _ip = string.Empty;

        /// <summary>
        ///     设备端口号
        /// </summary>
        private int _port = 8080;

        /// <summary>
        ///     以太网连接类
        /// </summary>
        private TcpClient _tcpClient;

        /// <summary>
        ///     设备id(设备IP地址 + 端口号)
        /// </summary>
        private string _id = string.Empty;

        #endregion


        #region Constructor

        /// <summary>
        ///     构造函数
        /// </summary>
        /// <param name="strIP">IP</param>
        public TempCalibratorJY_951(string strIP)
        {
            _ip = strIP;
            // Both constructors overwrite the 8080 field default. This one always uses port 5025.
            _port = 5025;
            _tcpClient = null;
            // _id has the form "ip:port" and is used only in log messages.
            _id = strIP + ":" + _port.ToString();
        }

        /// <summary>
        ///     构造函数
        /// </summary>
        /// <param name="strIP">IP</param>
        /// <param name="nPort">端口</param>
        public TempCalibratorJY_951(string strIP, int nPort)
        {
            _ip = strIP;
            _port = nPort;
            _tcpClient = null;
            _id = strIP + ":" + _port.ToString();
        }

        #endregion


        /// <summary>
        ///     连接温度校准器
        /// </summary>
        /// <returns>连接是否成功</returns>
        public bool Connect()
        {
            try
            {
                if (IsConnected)
                {
                    return true;
                }

                // The constructor connects synchronously and throws if the host refuses or cannot
                // be reached. The catch logs the error and returns false.
                _tcpClient = new TcpClient(_ip, _port);

                return IsConnected;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        ///     发送数据到温度校准器
        /// </summary>
        /// <param name="data">要发送的数据(字节数组)</param>
        /// <returns>发送是否成功</returns>
        protected bool Send(byte[] data)
        {
            try
            {
                // Null or empty frames are rejected before the socket is touched.
                if (data == null || data.Length <= 0)
                {
                    return false;
                }

                if (!IsConnected)
                {
                    return false;
                }

                _tcpClient.GetStream().Write(data, 0, data.Length);
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("向温度校准仪{0}发送数据异常:{1}", _id, ex.ToString()));
                return false;
            }
        }

        /// <summary>
        ///     从温度校准器接收信息
        /// </summary>
        /// <returns> 接收的数据 </returns>
        protected byte[] Receive()
        {
            try
            {
                // The check does not block. Null means there is no client or nothing has arrived
                // yet, and the caller decides whether to poll again.
                if (_tcpClient == null || _tcpClient?.Available == 0)
                {
                    return null;
                }

                // The buffer is sized to the bytes already waiting, so the read takes only what
                // has arrived so far.
                byte[] ret = new byte[_tcpClient.Available];
                _tcpClient.GetStream().Read(ret, 0, _tcpClient.Available);
                return ret;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("从温度校准仪{0}接收数据异常:{1}", _id, ex.ToString()));
                return null;
            }
        }

        /// <summary>
        ///     发送数据到温度校准器, 并接收其回传的结果
        /// </summary>
        /// <param name="sendData"> 要发送的数据(字节数组) </param>
        /// <param name="nReceiveTimeOut"> 接收数据最大等待时间(单位: ms) </param>
        /// <returns> 温度校准器的回传信息 </returns>
        protected byte[] SendRecv(byte[] sendData, int nReceiveTimeOut)
        {
            try
            {
                lock (_writeLock)
                {
                    // Bytes left over from an earlier exchange are read and logged first, so they
                    // are not returned as the reply to this command.
                    byte[] remainedData = Receive();
                    if (remainedData != null && remainedData.Length > 0)
                    {
                        Common.LogFile.LogHit(string.Format("温度校准仪{0}发送数据前,清空接收数据缓冲区数据:{1}", 
                                                       _id, System.Text.Encoding.ASCII.GetString(remainedData)));
                    }

                    if (Send(sendData))
                    {
                        // The timeout is measured from the moment the write completes, not from
                        // when the lock was taken.
                        DateTime dtSendTime = DateTime.Now;
                        while (true)
                        {
                            byte[] ret = Receive();
                            if (ret != null && ret.Length > 0)
                            {
                                return ret;
                            }

                            // With nReceiveTimeOut = 500 the loop polls about 50 times, 10 ms
                            // apart, before giving up and returning null.
                            if ((DateTime.Now - dtSendTime).TotalMilliseconds > nReceiveTimeOut)
                            {
                                break;
                            }
                            Thread.Sleep(10);
                        }
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("向温度校准仪{0}发送数据异常:{1}", _id, ex.ToString()));
                return null;
            }
        }


        /// <summary>
        ///     根据10字节要求进行补位
        /// </summary>
        /// <param name="listCmd"></param>
        private void CmdFill(List<byte> listCmd)
        {
            try
            {
                // With a 7-byte list, nFillCount is 3 and three zero bytes are added. At 10 or
                // more bytes, nFillCount is zero or negative and the loop does nothing.
                int nFillCount = CmdByteCountMin - listCmd.Count;
                for (int i = 0; i < nFillCount; i++)
                {
                    listCmd.Add(0x00);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        #region 输出/测量设定

            /// <summary>
            /// The frame is board id, 0x03, output type, probe code, then the value in hundredths;
            /// zeros pad it to 10 bytes. For 123.45 the value becomes 12345, and any fraction past
            /// two places is rounded to the nearest hundredth.
            /// </summary>
            public bool SetTempValue(double dValue, TempmeterEnum.OutputTypes ot, TempmeterEnum.TempComponentTypes t, byte bBoardId, bool bTempCompensation)
            {
                try
                {
                    // Math.Round defaults to round-half-to-even. For example, 0.125 * 100 = 12.5
                    // becomes 12, not 13.
                    var cmd = new List<byte>();
                    // Each EncodeValue call appends to cmd, so the call order sets the byte order
                    // of the frame.
                    Common.EncodeDecodeBase.EncodeValue(cmd, bBoardId);                 //通道号
                    // Every frame this method builds carries 0x03 as its second byte.
                    Common.EncodeDecodeBase.EncodeValue(cmd, (byte) 0x03);
                    Common.EncodeDecodeBase.EncodeValue(cmd, TempmeterEnum.GetCmd(ot)); //输出类类型命令
                    // When bTempCompensation is true, the probe byte has 0x20 OR'd in (see
                    // TempmeterEnum.GetCmd).
                    Common.EncodeDecodeBase.EncodeValue(cmd, TempmeterEnum.GetCmd(t, bTempCompensation));  // 探头命令

                    // The value is rounded to the nearest hundredth before the cast to int.
                    Common.EncodeDecodeBase.EncodeValue(cmd, (int) Math.Round(dValue*100),false);     //值的大端转换
                    // Padding happens after the value bytes, so the zero bytes always come at the
                    // end of the frame.
                    CmdFill(cmd);                                                           //10字节补位

                    // The frame is sent with Send rather than SendRecv, so no reply is awaited or
                    // checked, and true means only that the write succeeded.
                    return Send(cmd.ToArray());
                }
                catch (Exception ex)
                {
                    Common.LogFile.LogErr(ex.ToString());
                    return false;
                }
            }

        #endregion 输出/测量设定


        /// <summary>
        ///     断开温度校准器设备连接
        /// </summary>
        public void Disconnect()
        {
            try
            {
                if (_tcpClient != null)
                {
                    // After the close the field is nulled, so IsConnected reports false and
                    // Connect creates a new TcpClient.
                    _tcpClient.Close();
                }
                _tcpClient = null;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
    }
}
