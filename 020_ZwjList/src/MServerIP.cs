/*
 * Holds a single string constant, BUILD_DATA, and no logic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Common;
using Common.Resource;


namespace ZwjList
{
    /// <summary>
    /// Rewrites a device's RemoteIP to an address of this PC. ModifySerIp finds a local Ethernet
    /// IPv4 address whose first three parts match the device address and keeps both in fields. It
    /// then sends a search packet to the device over UDP and blocks on a ManualResetEvent. The UDP
    /// receive handler decodes the reply, sets LocalIP back to the device address and RemoteIP to
    /// the local address, and sends the record as a write packet. It then sets the event, so
    /// ModifySerIp returns true only if a packet arrived within millisecondsTimeout.
    /// </summary>
    public class MServerIP 
    {
        /// <summary>
        /// Wait used by ModifySerIp; StartLock has its own parameter and does not read this.
        /// </summary>
        public  int millisecondsTimeout { get; set; } = 2000;

        /// <summary>
        /// 等待设备返回命令，true继续等待，false 不等待 结束等待
        /// </summary>
        private readonly ManualResetEvent _manualEvent = new ManualResetEvent(true);

        /// <summary>
        /// Clears the event, then blocks until UDPReceiveEventMethod sets it or the timeout passes;
        /// true means it was set in time.
        /// </summary>
        public bool StartLock(int millisecondsTimeout=1000)
        {
            _manualEvent.Reset();
            return _manualEvent.WaitOne(millisecondsTimeout);
        }

        private void ReleaseLock()
        {
            _manualEvent.Set();
        }

        public Action<string> actLog;
         

        /// <summary>
        /// Created on the first ModifySerIp call and reused afterwards, so the receive handler is
        /// attached only once.
        /// </summary>
        private  Network.Udp udp;
        public bool ModifySerIp(string zwjIP)
        {          
            _zwjIP = zwjIP;
            // Both fields must be set before the send, because the receive handler reads them when
            // the reply comes in.
            _locatIP = GetSameNetworkSegmentIP(zwjIP);
            if (string.IsNullOrWhiteSpace(_locatIP))
            {
                actLog?.Invoke(string.Format(Resource1.GetTheDeviceIpLocalIpSameNetworkSegmentIsEmpty, zwjIP));
                return false;
            }
            if (udp == null)
            {
                udp = new Network.Udp();
                udp.ClientAppEvent += UDPReceiveEventMethod;
            }
            
            var datas = new System.Collections.Generic.List<byte>();
            com2net _com = new com2net();
            _com.EncodeSearch(datas);
            _manualEvent.Reset();
            udp.Send(datas.ToArray(), zwjIP);
           // The event is cleared before the send, so a reply that arrives early is still seen
           // by the wait.
           return _manualEvent.WaitOne(millisecondsTimeout);
        }

        private string _zwjIP;  //远程设备IP
        private string _locatIP; //设备所在同一网段本地IP
       
        /// <summary>
        /// Runs for each packet the udp object raises. It decodes the packet and keeps its other
        /// settings, but replaces the two addresses with those ModifySerIp stored. It sends that as
        /// a write packet and only then wakes the waiting call.
        /// </summary>
        private void UDPReceiveEventMethod(byte[] msg, string strIp)
        {
            com2net com = new com2net();
            com.DecodeValue(msg);

            com.LocalIP = _zwjIP;       //设置ZWJ设备IP
            com.RemoteIP = _locatIP;    //修改ZWJ IP为本地网段IP
           
            set(com);
            ReleaseLock();
        }

        void set(com2net com)
        {
            var datas = new System.Collections.Generic.List<byte>();
            com.EncodeModify(datas);
            // Goes to com.LocalIP, which the handler has just set to the device address passed to
            // ModifySerIp.
            udp.Send(datas.ToArray(), com.LocalIP);
        }


        private string GetSameNetworkSegmentIP(string strIP)
        {
            var allList = GetAllNetworkIP();
            var currSegment = GetNetworkSegment(strIP);
            var hashMap = allList.Where(f => GetNetworkSegment(f) == currSegment).ToList();
            if (hashMap.Count>0)
            {
                return hashMap[0];
            }
            return "";
        }

        private string GetNetworkSegment(string strIP)
        {
            var strList = strIP.Split('.');
            // With fewer than three parts the segment is empty, which no local IPv4 address
            // produces, so nothing matches.
            if (strList.Length>=3)
            {
                return string.Format("{0}.{1}.{2}", strList[0], strList[1], strList[2]);
            }
            return "";
        }

        private List<string> GetAllNetworkIP()
        {
            var lst = new List<string>();
            foreach (var ni in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                // Only Ethernet-type interfaces are scanned, and within them only IPv4 addresses
                // are collected.
                if (ni.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Ethernet)
                {
                    foreach (var ip in ni.GetIPProperties().UnicastAddresses)
                    {
                        if (ip.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        {
                            lst.Add(ip.Address.ToString());
                        }
                    }
                }
            }
            return lst;
        }
    }
}
