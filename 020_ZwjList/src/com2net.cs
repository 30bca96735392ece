/*
 * Holds one device's settings record and converts it to and from packet bytes. EncodeSearch builds
 * a short query packet: command cmd_search, destination MAC and a 31-byte payload. DecodeValue
 * reads a reply field by field; after a fixed base block it reads the DHCP, GPIB and usb0 blocks
 * only while enough bytes remain. EncodeModify first runs MakeSet, which copies the reported MAC
 * into the destination and overwrites the port and mode fields, then writes a cmd_write packet.
 * String properties convert the byte arrays to dotted IPv4 or dash-separated MAC text and back,
 * and the GPIB helpers map between codes and display text.
 */
using System;
using System.Net;
using System.Linq;
using System.Text;
using System.Collections.Generic;

namespace ZwjList
{
    /// <summary>
    /// Marked serializable; Clone passes the whole object to Common.Serializer.CloneObject.
    /// </summary>
    [System.Serializable]
    public class com2net
    {
        /// <summary>
        /// Codes 0 to 4 as kept in the _Gpib_AutoIDType byte.
        /// </summary>
        public enum GpibAutoIDType
        {
            autoID_ON = 0,
            autoID_OFF  = 1,
            autoID_SLOW = 2,
            autoID_SLOWLY = 3,
            autoID_SLOWEST = 4
        }

        /// <summary>
        /// Text to code. Matching is exact and case-sensitive, so any other text, including
        /// lowercase on, falls back to autoID_ON.
        /// </summary>
        public static GpibAutoIDType TextToGpibAutoIDType(string strType)
        {
            GpibAutoIDType iRet = GpibAutoIDType.autoID_ON;
            switch (strType)
            {
                case "ON":
                    iRet = GpibAutoIDType.autoID_ON;
                    break;
                case "OFF":
                    iRet = GpibAutoIDType.autoID_OFF;
                    break;
                case "SLOW":
                    iRet = GpibAutoIDType.autoID_SLOW;
                    break;
                case "SLOWLY":
                    iRet = GpibAutoIDType.autoID_SLOWLY;
                    break;
                case "SLOWEST":
                    iRet = GpibAutoIDType.autoID_SLOWEST;
                    break;
            }
            return iRet;
        }

        /// <summary>
        /// Inverse of TextToGpibAutoIDType that uses no instance state; a value outside 0 to 4
        /// gives an empty string.
        /// </summary>
        public string TextOfGpibAutoIDType(GpibAutoIDType type)
        {
            string strRet = string.Empty;
            switch (type)
            {
                case GpibAutoIDType.autoID_ON:
                    strRet = "ON";
                    break;
                case GpibAutoIDType.autoID_OFF:
                    strRet = "OFF";
                    break;
                case GpibAutoIDType.autoID_SLOW:
                    strRet = "SLOW";
                    break;
                case GpibAutoIDType.autoID_SLOWLY:
                    strRet = "SLOWLY";
                    break;
                case GpibAutoIDType.autoID_SLOWEST:
                    strRet = "SLOWEST";
                    break;
            }
            return strRet;
        }

        /// <summary>
        /// Codes as kept in the _Gpib_Terminator byte.
        /// </summary>
        public enum GPIBTerminator
        {
            Terminator_0 = 0 ,
            Terminator_n = 1 ,
            Terminator_r = 2 ,
        }
    
        /// <summary>
        /// Shows the code as two-character text, a backslash followed by 0, n or r, the same
        /// strings TextToGPIBTerminator accepts. Codes above 2 give an empty string.
        /// </summary>
        public string GetGpibTerminator()
        {
            byte Gpib_Terminator = _Gpib_Terminator;
            string strRet = string.Empty;
            if (Gpib_Terminator == 0)
            {
                strRet = "\\0";
            }
            else if (Gpib_Terminator == 1)
            {
                strRet = "\\n";
            }
            else if (Gpib_Terminator == 2)
            {
                strRet = "\\r";
            }
            return strRet;
        }

        /// <summary>
        /// Same mapping as TextOfGpibAutoIDType, but read from the stored byte; e.g. 3 gives
        /// SLOWLY, and 5 or more gives an empty string.
        /// </summary>
        public string GetGpib_AutoIDType()
        {
            byte Gpib_Terminator = _Gpib_AutoIDType;
            string strRet = string.Empty;
            if (Gpib_Terminator == 0)
            {
                strRet = "ON";
            }
            else if (Gpib_Terminator == 1)
            {
                strRet = "OFF";
            }
            else if (Gpib_Terminator == 2)
            {
                strRet = "SLOW";
            }
            else if (Gpib_Terminator == 3)
            {
                strRet = "SLOWLY";
            }
            else if (Gpib_Terminator == 4)
            {
                strRet = "SLOWEST";
            }
            return strRet;
        }

        /// <summary>
        /// Text to code; any text other than the three listed gives Terminator_0.
        /// </summary>
        public static GPIBTerminator TextToGPIBTerminator(string strType)
        {
            GPIBTerminator iRet = GPIBTerminator.Terminator_0;
            switch (strType)
            {
                case "\\0":
                    iRet = GPIBTerminator.Terminator_0;
                    break;
                case "\\n":
                    iRet = GPIBTerminator.Terminator_n;
                    break;
                case "\\r":
                    iRet = GPIBTerminator.Terminator_r;
                    break;
            }
            return iRet;
        }

        /// <summary>
        /// Command codes placed first in each outgoing packet: cmd_search by EncodeSearch and
        /// cmd_write by EncodeModify.
        /// </summary>
        public const ushort cmd_search = 0x0100;
        public const ushort cmd_write = 0x0300;
        /// <summary>
        /// Values for _is_tcp; MakeSet always writes cmUDP.
        /// </summary>
        private const byte cmUDP = 0;
        private const byte cmTCP = 1;
        
        /// <summary>
        /// Fixed field widths: 6 bytes for MACs, 4 for each IPv4 value, 2 for _sync and 31 for the
        /// search payload.
        /// </summary>
        private byte[] _des_mac = new byte[6];
        private byte[] _data = new byte[31];
        private byte[] _sync = new byte[2];
        private byte[] _src_mac = new byte[6];
        private byte[] _local_ip = new byte[4];
        private byte[] _mask = new byte[4];
        private byte[] _gateway = new byte[4];
        private byte[] _remote_ip = new byte[4];
        /// <summary>
        /// Read by DecodeValue as part of the DHCP block; EncodeModify does not write it.
        /// </summary>
        private byte[] _ext_DevID = new byte[4];

        private ushort _cmd_id;
        /// <summary>
        /// Both ports are decoded from the reply. MakeSet then copies _remote_port into _local_port
        /// and resets _bandrate, _is_tcp and _is_server before a write.
        /// </summary>
        private short _local_port;
        private short _remote_port;
        private byte _bandrate;
        private byte _is_tcp;
        private byte _is_server;
        private byte _dev_id;
        private byte _is_DHCP;
        private byte _dev_type;

        private byte _Gpib_Terminator;
        private ushort _Gpib_Port;
        private byte _Gpib_AutoIDType;
        private uint _Gpib_NetPackTime;

        private byte _currNetType;      //0-eth0, 1-usb0
        private byte _usb0Enable;       //0-not installed, 1-not usable, 2-usable
        private byte _usb0IPType;       //0-manual, 1-dhcp
        private byte[] _usb0IP = new byte[4];
        private byte[] _usb0SvrIP = new byte[4];
        private byte[] _usb0Mac = new byte[6];
        private byte[] _usb0Mark = new byte[4];
        private byte[] _usb0Gateway = new byte[4];

        private string _realZwjIP = string.Empty;       //真实的扫描到IP

        public ushort CmdID { get { return _cmd_id; } }
        /// <summary>
        /// BitConverter text of the six bytes, uppercase hex pairs joined by dashes such as
        /// 00-1A-2B-3C-4D-5E; there is no setter.
        /// </summary>
        public string SrcMac { get { return BitConverter.ToString(_src_mac); } }
        /// <summary>
        /// The getter builds IPv4 text from the four stored bytes. The setter replaces the array
        /// only when IPAddress.TryParse accepts the text; otherwise the old value stays. Mark,
        /// GateWay, RemoteIP and the usb0 address properties work the same way.
        /// </summary>
        public string LocalIP { 
            get {
                IPAddress localAddress = new IPAddress(_local_ip);
                return localAddress.ToString(); 
            }
            set {
                IPAddress t;
                if (IPAddress.TryParse(value, out t))
                {
                    _local_ip = t.GetAddressBytes();
                }
                
            }
        }
        public string Mark {
            get
            {
                IPAddress localAddress = new IPAddress(_mask);
                return localAddress.ToString();
            }
            set
            {
                IPAddress t;
                if (IPAddress.TryParse(value, out t))
                {
                    _mask = t.GetAddressBytes();
                }

            }
        }
        public string GateWay
        {
            get
            {
                IPAddress localAddress = new IPAddress(_gateway);
                return localAddress.ToString();
            }
            set
            {
                IPAddress t;
                if (IPAddress.TryParse(value, out t))
                {
                    _gateway = t.GetAddressBytes();
                }

            }
        }
        public string RemoteIP {
            get
            {
                IPAddress localAddress = new IPAddress(_remote_ip);
                return localAddress.ToString();
            }
            set
            {
                IPAddress t;
                if (IPAddress.TryParse(value, out t))
                {
                    _remote_ip = t.GetAddressBytes();
                }

            }
        } 
        /// <summary>
        /// No range checks: any byte is stored as given, and ZwjListParam decides how each code is
        /// shown.
        /// </summary>
        public byte Dev_ID { get { return _dev_id; } set { _dev_id = value; } }
        public byte IsDhcp { get { return _is_DHCP;} set { _is_DHCP = value; } }
        public byte Dev_Type { get { return _dev_type; } set { _dev_type = value; } }

        public byte Gpib_Terminator { get { return _Gpib_Terminator; } set { _Gpib_Terminator = value; } }
        public ushort Gpib_Port { get { return _Gpib_Port; } set { _Gpib_Port = value; } }
        public byte Gpib_AutoIDType { get { return _Gpib_AutoIDType; } set { _Gpib_AutoIDType = value; } }
        public uint Gpib_NetPackTime { get { return _Gpib_NetPackTime; } set { _Gpib_NetPackTime = value; } }

        public byte CurrNetType { get { return _currNetType; } set { _currNetType = value; } }
        public byte Usb0Enable { get { return _usb0Enable; } set { _usb0Enable = value; } }
        public byte Usb0IPType { get { return _usb0IPType; } set { _usb0IPType = value; } }
        public string Usb0IP
        {
            get
            {
                IPAddress ipAddress = new IPAddress(_usb0IP);
                return ipAddress.ToString();
            }
            set
            {
                IPAddress t;
                if (IPAddress.TryParse(value, out t))
                {
                    _usb0IP = t.GetAddressBytes();
                }
            }
        }
        public string Usb0SvrIP
        {
            get
            {
                IPAddress ipAddress = new IPAddress(_usb0SvrIP);
                return ipAddress.ToString();
            }
            set
            {
                IPAddress t;
                if (IPAddress.TryParse(value, out t))
                {
                    _usb0SvrIP = t.GetAddressBytes();
                }
            }
        }
        public string Usb0Mac
        {
            get 
            { 
                return BitConverter.ToString(_usb0Mac); 
            }
            set
            {
                // Needs exactly six dash-separated parts, otherwise nothing changes. Each part is
                // parsed as hex into the existing array; a part that fails, such as ZZ, sets that
                // byte to 0, because TryParse writes 0 on failure.
                string[] strList = value.Split(new char[] { '-' });
                if (strList.Count() == 6)
                {
                    byte.TryParse(strList[0], System.Globalization.NumberStyles.AllowHexSpecifier, null, out _usb0Mac[0]);
                    byte.TryParse(strList[1], System.Globalization.NumberStyles.AllowHexSpecifier, null, out _usb0Mac[1]);
                    byte.TryParse(strList[2], System.Globalization.NumberStyles.AllowHexSpecifier, null, out _usb0Mac[2]);
                    byte.TryParse(strList[3], System.Globalization.NumberStyles.AllowHexSpecifier, null, out _usb0Mac[3]);
                    byte.TryParse(strList[4], System.Globalization.NumberStyles.AllowHexSpecifier, null, out _usb0Mac[4]);
                    byte.TryParse(strList[5], System.Globalization.NumberStyles.AllowHexSpecifier, null, out _usb0Mac[5]);
                }
            }
        }
        public string Usb0Mark
        {
            get
            {
                IPAddress ipAddress = new IPAddress(_usb0Mark);
                return ipAddress.ToString();
            }
            set
            {
                IPAddress t;
                if (IPAddress.TryParse(value, out t))
                {
                    _usb0Mark = t.GetAddressBytes();
                }
            }
        }
        public string Usb0Gateway
        {
            get
            {
                IPAddress ipAddress = new IPAddress(_usb0Gateway);
                return ipAddress.ToString();
            }
            set
            {
                IPAddress t;
                if (IPAddress.TryParse(value, out t))
                {
                    _usb0Gateway = t.GetAddressBytes();
                }
            }
        }

        public string RealZwjIP { get { return _realZwjIP; } set { _realZwjIP = value; } }

        /// <summary>
        /// Replaces the 31-byte array created above with the bytes of this fixed text, which
        /// EncodeSearch sends as the payload.
        /// </summary>
        private void MakeSearch()
        {
            _cmd_id = cmd_search;
            string strData = "0123456789:;<=>?@ABCDEFGHIJKLMN";
            _data = Encoding.Default.GetBytes(strData);
        }
        /// <summary>
        /// Turns the decoded record into a write. The destination becomes the reported source MAC,
        /// as the same array and not a copy, and the two sync bytes are set. The port, rate and
        /// mode fields get the fixed values below, overwriting what DecodeValue read.
        /// </summary>
        private void MakeSet()
        {
            _cmd_id = cmd_write;
            _des_mac = _src_mac;
            _sync[0] = 0x55;
            _sync[1] = 0xAA;

            //以下为默认显示参数
            _bandrate = 7;
            _local_port = _remote_port;
            _is_tcp = cmUDP;
            _is_server = 0;
        }

        public com2net Clone()
        {
            return Common.Serializer.CloneObject(this);
        }

        /// <summary>
        /// IPAddress.Parse throws FormatException on bad text, while the property setters keep the
        /// old value instead.
        /// </summary>
        private byte[] IPConvert(string _ip)
        {
            return IPAddress.Parse(_ip).GetAddressBytes();
        }


        /// <summary>
        /// MakeSearch must run first, because it sets _cmd_id and _data, which this method then
        /// writes along with _des_mac.
        /// </summary>
        public void EncodeSearch(List<byte> Data)
        {
            MakeSearch();
            Network.Packet.EncodeValue(Data, _cmd_id, false);
            Network.Packet.EncodeValue(Data, _des_mac, false);
            Network.Packet.EncodeValue(Data, _data, false);
        }

        /// <summary>
        /// Matches the DecodeValue order up to _dev_id. After it, _is_DHCP is followed directly by
        /// _dev_type with no _ext_DevID, then the GPIB block; only _currNetType is written from the
        /// usb0 block.
        /// </summary>
        public void EncodeModify(List<byte> Data)
        {
            // Must run first: it sets _cmd_id, _des_mac and _sync, which are the first fields
            // written.
            MakeSet();
            Network.Packet.EncodeValue(Data, _cmd_id, false);
            Network.Packet.EncodeValue(Data, _des_mac, false);
            Network.Packet.EncodeValue(Data, _sync, false);
            Network.Packet.EncodeValue(Data, _src_mac, false);
            Network.Packet.EncodeValue(Data, _local_ip, false);
            Network.Packet.EncodeValue(Data, _mask, false);
            Network.Packet.EncodeValue(Data, _gateway, false);
            Network.Packet.EncodeValue(Data, _remote_ip, false);
            Network.Packet.EncodeValue(Data, _local_port, false);
            Network.Packet.EncodeValue(Data, _remote_port, false);
            Network.Packet.EncodeValue(Data, _bandrate);
            Network.Packet.EncodeValue(Data, _is_tcp);
            Network.Packet.EncodeValue(Data, _is_server);
            Network.Packet.EncodeValue(Data, _dev_id);
            Network.Packet.EncodeValue(Data, _is_DHCP);
            Network.Packet.EncodeValue(Data, _dev_type);

            //GPIB特殊设置
            Network.Packet.EncodeValue(Data, _Gpib_Terminator);         //0 -无 ，1 -\n ,  2-\r
            Network.Packet.EncodeValue(Data, _Gpib_Port, false);
            Network.Packet.EncodeValue(Data, _Gpib_AutoIDType);
            Network.Packet.EncodeValue(Data, _Gpib_NetPackTime, false);

            Network.Packet.EncodeValue(Data, _currNetType);
        }

        /// <summary>
        /// 写包: 先把中位机IP和服务器IP换成给定值, 再按 EncodeModify 编码
        /// </summary>
        public void EncodeModify(List<byte> Data, string strMidIP, string strServerIP)
        {
            // The setters ignore text that IPAddress.TryParse rejects, so a bad strMidIP or
            // strServerIP leaves the decoded value in the packet.
            LocalIP = strMidIP;
            RemoteIP = strServerIP;
            EncodeModify(Data);
        }

        /// <summary>中位机自己的IP</summary>
        public string GetMidIP() { return LocalIP; }

        /// <summary>中位机的MAC</summary>
        public string GetMac() { return SrcMac; }

        /// <summary>中位机连接的服务器IP</summary>
        public string GetServerIP() { return RemoteIP; }

        /// <summary>
        /// Reads fields in order from offset 0; each call's return value advances startPos. Fields
        /// up to _dev_id are always read. The three later blocks are read only if enough bytes
        /// remain, and fields in a skipped block keep their earlier values, which are zero on a new
        /// object.
        /// </summary>
        public void DecodeValue(byte[] Data)
        {
            int startPos = 0;
            startPos += Network.Packet.DecodeValue(Data, startPos, ref _cmd_id,false);
            startPos += Network.Packet.DecodeValue(Data, startPos, ref _des_mac,false);
            startPos += Network.Packet.DecodeValue(Data, startPos, ref _sync,false);
            startPos += Network.Packet.DecodeValue(Data, startPos, ref _src_mac,false);
            startPos += Network.Packet.DecodeValue(Data, startPos, ref _local_ip,false);
            startPos += Network.Packet.DecodeValue(Data, startPos, ref _mask,false);
            startPos += Network.Packet.DecodeValue(Data, startPos, ref _gateway,false);
            startPos += Network.Packet.DecodeValue(Data, startPos, ref _remote_ip,false);
            startPos += Network.Packet.DecodeValue(Data, startPos, ref _local_port,false);
            startPos += Network.Packet.DecodeValue(Data, startPos, ref _remote_port,false);
            startPos += Network.Packet.DecodeValue(Data, startPos, ref _bandrate);
            startPos += Network.Packet.DecodeValue(Data, startPos, ref _is_tcp);
            startPos += Network.Packet.DecodeValue(Data, startPos, ref _is_server);
            startPos += Network.Packet.DecodeValue(Data, startPos, ref _dev_id);

            // The 5 is _is_DHCP (1) plus _ext_DevID (4). For example, 8 bytes left here reads this
            // block and leaves 3, too few for the next block.
            if (Data.Length - startPos>=5)
            {
                startPos += Network.Packet.DecodeValue(Data, startPos, ref _is_DHCP);
                startPos += Network.Packet.DecodeValue(Data, startPos, ref _ext_DevID, false);
            }

            // The 9 is _dev_type 1, terminator 1, port 2, auto-ID 1 and pack time 4.
            if (Data.Length - startPos >= 9)
            {
                startPos += Network.Packet.DecodeValue(Data, startPos, ref _dev_type);

                startPos += Network.Packet.DecodeValue(Data, startPos, ref _Gpib_Terminator);
                startPos += Network.Packet.DecodeValue(Data, startPos, ref _Gpib_Port, false);
                startPos += Network.Packet.DecodeValue(Data, startPos, ref _Gpib_AutoIDType);
                startPos += Network.Packet.DecodeValue(Data, startPos, ref _Gpib_NetPackTime, false);
            }

            // The 25 is three 1-byte codes, four 4-byte addresses and the 6-byte usb0 MAC: 3 + 16
            // + 6.
            if (Data.Length - startPos >= 25)      //25为附加字节数
            {
                startPos += Network.Packet.DecodeValue(Data, startPos, ref _currNetType);
                startPos += Network.Packet.DecodeValue(Data, startPos, ref _usb0Enable);
                startPos += Network.Packet.DecodeValue(Data, startPos, ref _usb0IPType);
                startPos += Network.Packet.DecodeValue(Data, startPos, ref _usb0IP,false);
                startPos += Network.Packet.DecodeValue(Data, startPos, ref _usb0SvrIP,false);
                startPos += Network.Packet.DecodeValue(Data, startPos, ref _usb0Mac, false);
                startPos += Network.Packet.DecodeValue(Data, startPos, ref _usb0Mark, false);
                startPos += Network.Packet.DecodeValue(Data, startPos, ref _usb0Gateway, false);
            }
        }       
    }
}
