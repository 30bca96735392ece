/*
 * Wraps one field of a com2net device record as a row of an editable list, with the field chosen
 * by the type value. Name gives the row's resource label, DisplayValue turns the raw field into
 * text, and SetValue parses edited text back into a com2net. Visible and ReadOnly use the record's
 * Dev_Type, IsDhcp and Usb0Enable to decide whether the row appears and can be edited.
 * GetDataSource supplies fixed choices for list-style rows, and IsIP marks dotted-address rows.
 * For every choice row, the text DisplayValue produces is among the strings SetValue compares
 * against, so a shown choice that is written back keeps its code.
 */
using Common.Resource;
using System.Windows.Forms;

namespace ZwjList
{
    public class ZwjListParam
    {
        /// <summary>
        /// Row kinds in three groups. undefine and count match no case in any method, so for them
        /// Name and DisplayValue give empty text, SetValue does nothing, Visible and ReadOnly give
        /// false, GetDataSource gives null and IsIP gives false. count equals 20, the number of
        /// kinds after undefine.
        /// </summary>
        public enum type
        {
            undefine = -1,
            /// <summary>
            /// Base network rows, which Visible always shows.
            /// </summary>
            devId,
            ip,
            mac,
            remoteIp,
            mark,
            gateway,
            isDhcp,

            /// <summary>
            /// GPIB rows, shown only when Dev_Type is 1.
            /// </summary>
            scanDevType,
            gpibEnd,
            gpibAddr,
            gpibAutoIDType,
            gpibNetPackTime,

            /// <summary>
            /// usb0 rows, shown only when Usb0Enable is not 0.
            /// </summary>
            netType,
            usb0Enable,
            usb0IPAuto,
            usb0IP,
            usb0SvrIP,
            usb0Mac,
            usb0Mark,
            usb0GateWay,

            count
        }

        /// <summary>
        /// Fixed by the constructor; every method switches on it.
        /// </summary>
        private type _t = type.undefine;
        /// <summary>
        /// Read by Name, DisplayValue, Visible and ReadOnly. SetValue writes to the com2net passed
        /// to it instead, so this one changes only when the same object is passed.
        /// </summary>
        private com2net _com;
        public type T { get { return _t; } }
        public com2net Com { get { return _com; } }
            
        /// <summary>
        /// Neither argument is checked. com must not be null, since DisplayValue reads it for every
        /// kind, and Name, Visible and ReadOnly read it for some kinds.
        /// </summary>
        public ZwjListParam(com2net com,type t)
        {
            _t = t;
            _com = com;
        }

        /// <summary>
        /// Returns the label, so formatting the row as text shows Name().
        /// </summary>
        public override string ToString()
        {
            return Name();
        }

        /// <summary>
        /// Label lookup. Only devId, ip, mac and remoteIp depend on the record: Dev_Type 1 picks
        /// the GPIB wording and any other value the zwj wording. For example, ip gives
        /// Resource.NetToGpibIP for Dev_Type 1 and Resource.zwjIP for 0.
        /// </summary>
        public string Name()
        {
            string strName = string.Empty;
            switch(_t)
            {
                case type.devId:
                    {
                        strName = _com.Dev_Type == 1 ? Resource.netToGpibID : Resource.zwjID;
                    }
                    break;
                case type.ip:
                    {
                        strName = _com.Dev_Type == 1 ? Resource.NetToGpibIP : Resource.zwjIP;
                    }
                    break;
                case type.mac:
                    {
                        strName = _com.Dev_Type == 1 ? Resource.NetToGpibMac : Resource.zwjMACAddress;
                    }
                    break;
                case type.remoteIp:
                    {
                        strName = _com.Dev_Type == 1 ? Resource.NetToGpibSvrIP : Resource.zwjServerIP;
                    }
                    break;
                case type.mark:
                    {
                        strName = Resource.subnetmask;
                    }
                    break;
                case type.gateway:
                    {
                        strName = Resource.defaultGateWay;
                    }
                    break;
                case type.isDhcp:
                    {
                        strName = Resource.GetIPType;
                    }
                    break;
                case type.scanDevType:
                    {
                        strName = Resource.devType;
                    }
                    break;
                case type.gpibEnd:
                    {
                        strName = Resource.gpibEndFlag;
                    }
                    break;
                case type.gpibAddr:
                    {
                        strName = Resource.gpibPort;
                    }
                    break;
                case type.gpibAutoIDType:
                    {
                        strName = Resource.gpibScanID;
                    }
                    break;
                case type.gpibNetPackTime:
                    {
                        strName = Resource.gpibNetTime;
                    }
                    break;
                case type.netType:
                    {
                        strName = Resource.currNetType;
                    }
                    break;
                case type.usb0Enable:
                    {
                        strName = Resource.usb0Enable;
                    }
                    break;
                case type.usb0IPAuto:
                    {
                        strName = Resource.usb0IPAuto;
                    }
                    break;
                case type.usb0IP:
                    {
                        strName = Resource.usb0IP;
                    }
                    break;
                case type.usb0SvrIP:
                    {
                        strName = Resource.usb0SvrIP;
                    }
                    break;
                case type.usb0Mac:
                    {
                        strName = Resource.usb0Mac;
                    }
                    break;
                case type.usb0Mark:
                    {
                        strName = Resource.usb0Mark;
                    }
                    break;
                case type.usb0GateWay:
                    {
                        strName = Resource.usb0GateWay;
                    }
                    break;
            }
            return strName;
        }

        /// <summary>
        /// Renders the field as text. Address rows take com2net's string properties as they are,
        /// numeric rows use ToString, and coded bytes become labels. IsDhcp 0 gives Manual and any
        /// other value Automatic; Dev_Type 1 gives GPIB and any other value the zwj label.
        /// </summary>
        public string DisplayValue()
        {
            string strValue = string.Empty;
            switch (_t)
            {
                case type.devId:
                    {
                        strValue = _com.Dev_ID.ToString();
                    }
                    break;
                case type.ip:
                    {
                        strValue = _com.LocalIP;
                    }
                    break;
                case type.mac:
                    {
                        strValue = _com.SrcMac;
                    }
                    break;
                case type.remoteIp:
                    {
                        strValue = _com.RemoteIP;
                    }
                    break;
                case type.mark:
                    {
                        strValue = _com.Mark;
                    }
                    break;
                case type.gateway:
                    {
                        strValue = _com.GateWay;
                    }
                    break;
                case type.isDhcp:
                    {
                        strValue = _com.IsDhcp == 0 ? Resource.Manual : Resource.Automatic;
                    }
                    break;
                case type.scanDevType:
                    {
                        strValue = _com.Dev_Type == 1 ? "GPIB" : Resource.zwj;
                    }
                    break;
                case type.gpibEnd:
                    {
                        // Codes above 2 give an empty string here.
                        strValue = _com.GetGpibTerminator();
                    }
                    break;
                case type.gpibAddr:
                    {
                        strValue = _com.Gpib_Port.ToString();
                    }
                    break;
                case type.gpibAutoIDType:
                    {
                        // Codes above 4 give an empty string here.
                        strValue = _com.GetGpib_AutoIDType();
                    }
                    break;
                case type.gpibNetPackTime:
                    {
                        strValue = _com.Gpib_NetPackTime.ToString();
                    }
                    break;
                case type.netType:
                    {
                        // 0 gives the ech0 label; every other value, not only 1, shows usb0.
                        strValue = _com.CurrNetType==0?Resource.ech0:"usb0";
                    }
                    break;
                case type.usb0Enable:
                    {
                        // Only 0, 1 and 2 have labels; any other Usb0Enable value leaves the text
                        // empty.
                        if (_com.Usb0Enable == 0)
                            strValue = Resource.invalid;
                        else if (_com.Usb0Enable == 1)
                            strValue = Resource.NotUsable;
                        else if (_com.Usb0Enable == 2)
                            strValue = Resource.usable;
                    }
                    break;
                case type.usb0IPAuto:
                    {
                        strValue = _com.Usb0IPType == 0 ? Resource.Manual : Resource.dhcpAuto;
                    }
                    break;
                case type.usb0IP:
                    {
                        strValue = _com.Usb0IP;
                    }
                    break;
                case type.usb0SvrIP:
                    {
                        strValue = _com.Usb0SvrIP;
                    }
                    break;
                case type.usb0Mac:
                    {
                        strValue = _com.Usb0Mac;
                    }
                    break;
                case type.usb0Mark:
                    {
                        strValue = _com.Usb0Mark;
                    }
                    break;
                case type.usb0GateWay:
                    {
                        strValue = _com.Usb0Gateway;
                    }
                    break;
            }
            return strValue;
        }

        /// <summary>
        /// Parses edited text into com. Numeric rows use TryParse and leave the field unchanged on
        /// bad text. Address rows go through com2net setters, which also keep the old value when
        /// IPAddress.TryParse rejects the text. mac has no case, so edits to it change nothing.
        /// </summary>
        public void SetValue(com2net com, string strValue)
        {
            switch (_t)
            {
                case type.devId:
                    {
                        int Dev_ID = 0;
                        if(int.TryParse(strValue,out Dev_ID))
                        {
                            // The cast keeps only the low 8 bits: 300 parses but stores 44, and -1
                            // stores 255.
                            com.Dev_ID = (byte)Dev_ID;
                        }
                    }
                    break;
                case type.ip:
                    {
                        com.LocalIP = strValue;
                    }
                    break;
                case type.remoteIp:
                    {
                        com.RemoteIP = strValue;
                    }
                    break;
                case type.mark:
                    {
                        com.Mark = strValue;
                    }
                    break;
                case type.gateway:
                    {
                        com.GateWay = strValue;
                    }
                    break;
                case type.isDhcp:
                    {
                        // Any text other than the Manual label stores 1, so both Automatic and
                        // unknown text mean automatic.
                        com.IsDhcp = (byte)(strValue == Resource.Manual ? 0 : 1);
                    }
                    break;
                case type.scanDevType:
                    {
                        // Only the exact text GPIB gives 1; the zwj label or anything else gives
                        // 0.
                        com.Dev_Type = (byte)(strValue == "GPIB" ? 1 : 0);
                    }
                    break;
                case type.gpibEnd:
                    {
                        // Unknown text maps to Terminator_0, so it is stored as 0 instead of being
                        // rejected.
                        com.Gpib_Terminator = (byte)com2net.TextToGPIBTerminator(strValue);
                    }
                    break;
                case type.gpibAddr:
                    {
                        ushort port = 0;
                        // Text outside 0 to 65535 fails to parse and leaves the port unchanged.
                        if(ushort.TryParse(strValue, out port))
                        {
                            com.Gpib_Port = port;
                        }                       
                    }
                    break;
                case type.gpibAutoIDType:
                    {
                        // Unknown text falls back to autoID_ON, stored as 0.
                        com.Gpib_AutoIDType = (byte)com2net.TextToGpibAutoIDType(strValue);
                    }
                    break;
                case type.gpibNetPackTime:
                    {
                        uint nettime = 0;
                        // Negative or non-numeric text fails the uint parse and leaves the time
                        // unchanged.
                        if (uint.TryParse(strValue, out nettime))
                        {
                            com.Gpib_NetPackTime = nettime;
                        }                       
                    }
                    break;
                case type.netType:
                    {
                        // Anything except the ech0 label selects 1, matching the usb0 choice.
                        com.CurrNetType = (byte)(strValue == Resource.ech0 ? 0 : 1);                        
                    }
                    break;
                case type.usb0Enable:
                    {
                        // Text matching none of the three labels leaves Usb0Enable unchanged.
                        if (strValue == Resource.invalid)
                            com.Usb0Enable = 0;
                        else if (strValue == Resource.NotUsable)
                            com.Usb0Enable = 1;
                        else if (strValue == Resource.usable)
                            com.Usb0Enable = 2;
                    }
                    break;
                case type.usb0IPAuto:
                    {
                        // Any text other than Manual gives 1, which DisplayValue shows as the
                        // dhcpAuto label.
                        com.Usb0IPType = (byte)(strValue == Resource.Manual ? 0 : 1);                        
                    }
                    break;
                case type.usb0IP:
                    {
                        com.Usb0IP = strValue;
                    }
                    break;
                case type.usb0SvrIP:
                    {
                        com.Usb0SvrIP = strValue;
                    }
                    break;
                case type.usb0Mac:
                    {
                        // The Usb0Mac setter needs six dash-separated hex parts, the form
                        // DisplayValue shows.
                        com.Usb0Mac = strValue;
                    }
                    break;
                case type.usb0Mark:
                    {
                        com.Usb0Mark = strValue;
                    }
                    break;
                case type.usb0GateWay:
                    {
                        com.Usb0Gateway = strValue;
                    }
                    break;
            }
        }

        /// <summary>
        /// Base rows always show. GPIB rows need Dev_Type exactly 1, and netType plus the usb0 rows
        /// need a nonzero Usb0Enable. For example, Dev_Type 0 with Usb0Enable 1 shows the base and
        /// usb0 rows but hides the GPIB ones.
        /// </summary>
        public bool Visible()
        {
            bool bVisible = false;
            switch(_t)
            {
                case type.devId:
                case type.ip:
                case type.mac:
                case type.remoteIp:
                case type.mark:
                case type.gateway:
                case type.isDhcp:
                    {
                        bVisible = true;
                    }
                    break;
                case type.scanDevType:
                case type.gpibEnd:
                case type.gpibAddr:
                case type.gpibAutoIDType:
                case type.gpibNetPackTime:
                    {
                        bVisible = _com.Dev_Type == 1;
                    }
                    break;
                case type.netType:
                case type.usb0Enable:
                case type.usb0IPAuto:
                case type.usb0IP:
                case type.usb0SvrIP:
                case type.usb0Mac:
                case type.usb0Mark:
                case type.usb0GateWay:
                    {
                        bVisible = _com.Usb0Enable != 0;       //usb0存在
                    }
                    break;
            }
            return bVisible;
        }

        /// <summary>
        /// devId, mac and scanDevType are always locked. ip, mark and gateway lock while IsDhcp is
        /// nonzero, e.g. IsDhcp 1 locks them and 0 unlocks them. remoteIp, isDhcp and the GPIB rows
        /// are always editable.
        /// </summary>
        public bool ReadOnly()
        {
            bool bReadOnly = false;
            switch (_t)
            {
                case type.devId:
                    {
                        bReadOnly = true;
                    }
                    break;
                case type.ip:
                    {
                        bReadOnly = _com.IsDhcp!=0;
                    }
                    break;
                case type.mac:
                    {
                        bReadOnly = true;
                    }
                    break;
                case type.remoteIp:
                    {
                        bReadOnly = false;
                    }
                    break;
                case type.mark:
                    {
                        bReadOnly = _com.IsDhcp != 0;
                    }
                    break;
                case type.gateway:
                    {
                        bReadOnly = _com.IsDhcp != 0;
                    }
                    break;
                case type.isDhcp:
                    {
                        bReadOnly = false;
                    }
                    break;
                case type.scanDevType:
                    {
                        bReadOnly = true;
                    }
                    break;
                case type.gpibEnd:
                    {
                        bReadOnly = false;
                    }
                    break;
                case type.gpibAddr:
                    {
                        bReadOnly = false;
                    }
                    break;
                case type.gpibAutoIDType:
                    {
                        bReadOnly = false;
                    }
                    break;
                case type.gpibNetPackTime:
                    {
                        bReadOnly = false;
                    }
                    break;
                case type.netType:
                    {
                        // Editable only when Usb0Enable is exactly 2; values 0 and 1 both lock it.
                        bReadOnly = _com.Usb0Enable != 2;       //usb0可用
                    }
                    break;
                // Shown when usb0 exists but never editable, even though SetValue has cases for
                // them.
                case type.usb0Enable:
                case type.usb0IPAuto:
                case type.usb0IP:
                case type.usb0SvrIP:
                case type.usb0Mac:
                case type.usb0Mark:
                case type.usb0GateWay:
                    {
                        bReadOnly = true;
                    }
                    break;
            }
            return bReadOnly;
        }

        /// <summary>
        /// Fixed choices for the four list-style kinds; each string is one that SetValue or the
        /// com2net converters compare against. Every other kind gets null.
        /// </summary>
        public string[] GetDataSource()
        {
            switch(_t)
            {
                case type.isDhcp:
                    {
                        return new string[] { Resource.Automatic, Resource.Manual };
                    }
                case type.gpibEnd:
                    {
                        // Each entry is two characters, a backslash and a letter or digit, not a
                        // control character; the same text GetGpibTerminator returns.
                        return new string[] { "\\0", "\\n", "\\r" };
                    }
                case type.gpibAutoIDType:
                    {
                        // Listed in code order, so index 0 to 4 equals the GpibAutoIDType value.
                        return new string[] { "ON", "OFF", "SLOW", "SLOWLY", "SLOWEST" };
                    }
                case type.netType:
                    {
                        return new string[] { Resource.ech0, "usb0" };
                    }
                default:
                    {
                        return null;
                    }
            }
        }

        /// <summary>
        /// True for the eight dotted-address kinds, masks and gateways included; mac and usb0Mac
        /// use dash-separated hex and are excluded.
        /// </summary>
        public bool IsIP()
        {
            switch (_t)
            {
                case type.ip:
                case type.remoteIp:
                case type.mark:
                case type.gateway:
                case type.usb0IP:
                case type.usb0SvrIP:
                case type.usb0Mark:
                case type.usb0GateWay:
                    {
                        return true;
                    }                
            }
            return false;
        }
    }
}
