/*
 * Defines the command codes of one device protocol, plus packet classes that turn protocol
 * messages into byte lists and back. Each packet's Encode writes the base head, then its body
 * fields through Packet.EncodeValue, then the base tail. Decode reads the same fields in the same
 * order from a byte array, advancing an index by each count that DecodeHead, DecodeValue and
 * DecodeTail return. Request and response types fix their command code by assigning CmdEx in the
 * constructor, mostly from PacketCS. Nested records such as UnitChl and DevInfo encode into the
 * caller's list and decode from a given offset, returning bytes consumed so the enclosing packet
 * can keep counting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Network;
using Proto;
using Common;

namespace BTSCS
{
	/// <summary>
	/// 道半协议
	/// </summary>
    public class PacketPlus : PacketDefine
    {
        //获取设备相关信息
		public const ushort CMD_GET_DEV_INFO                    = 0x0201;           //获取设备相关信息
        /// <summary>
        /// Each response code is its request code with bit 0x8000 set, so 0x0201 answers as 0x8201;
        /// the requests in this class stay below 0x8000 and their replies lie from 0x8201 upward.
        /// </summary>
        public const ushort RESP_GET_DEV_INFO                   = 0x8000 | CMD_GET_DEV_INFO;

        //实时数据相关命令
        public const ushort CMD_RT                              = 0x0202;           //服务端获取实时数据	

        /// <summary>
        /// CMD_RT (0x0202) above has no paired response constant here; paired numbering resumes at
        /// 0x0203, replied to as 0x8203.
        /// </summary>
        public const ushort CMD_START_CHL_INFO                  = 0x0203;         //获取某台设备下所有的通道信息
        public const ushort RESP_START_CHL_INFO                 = 0x8000 | CMD_START_CHL_INFO; //返回通道信息

        public const ushort CMD_SEND_STEP                       = 0x0204;       //发送工步文件
        public const ushort RESP_SEND_STEP                      = 0x8000 | CMD_SEND_STEP;

        public const ushort CMD_START                           = 0x0205;           //开始
        public const ushort RESP_START                          = 0x8000 | CMD_START;

        public const ushort CMD_START_CONFIRM                   = 0x0206;           //发送启动工步结果命令
        public const ushort RESP_START_CONFIRM                  = 0x8000 | CMD_START_CONFIRM;

        /// <summary>
        /// The command name keeps the spelling IFNO while its response spells INFO, so any
        /// reference must use each identifier exactly as written.
        /// </summary>
        public const ushort CMD_SEND_START_REMARK_IFNO          = 0x0207;           //发送启动工步备注信息
        public const ushort RESP_SEND_START_REMARK_INFO         = 0x8000 | CMD_SEND_START_REMARK_IFNO;

        /// <summary>
        /// The same name CMD_STOP holds 0x000A in PacketCS, so the class qualifier at a call site
        /// decides which value goes into the packet.
        /// </summary>
        public const ushort CMD_STOP                            = 0x0208;           //试验停止
        public const ushort RESP_STOP                           = 0x8000 | CMD_STOP;

        public const ushort CMD_CONTINUE                        = 0x0209;           //继续
        public const ushort RESP_CONTINUE                       = 0x8000 | CMD_CONTINUE;

        /// <summary>
        /// PacketCS.CMD_JUMP is 112 and PacketCS.CMD_JUMP83 is 0xEC; this one is 0x020A, replied to
        /// as 0x820A.
        /// </summary>
        public const ushort CMD_JUMP                            = 0x020A;           //发送跳步指令
        public const ushort RESP_JUMP                           = 0x8000 | CMD_JUMP;

        public const ushort CMD_CLEAR                           = 0x020B;           //发送清空指令
        public const ushort RESP_CLEAR                          = 0x8000 | CMD_CLEAR;

        /// <summary>
        /// The same name is 180 in PacketCS, so code outside this class must qualify it.
        /// </summary>
        public const ushort CMD_GET_VERSION_INFO                = 0x020C;           //获取下位机版本信息
        public const ushort RESP_GET_VERSION_INFO               = 0x8000 | CMD_GET_VERSION_INFO;

        public const ushort CMD_SET_AUX_MAP                     = 0x020D;           //发送命令设置studyaux与main的配合关系
        public const ushort RESP_SET_AUX_MAP                    = 0x8000 | CMD_SET_AUX_MAP;

        public const ushort CMD_PUT_FILE                        = 0x020E;           //服务器将文件保存本地
        public const ushort RESP_PUT_FILE                       = 0x8000 | CMD_PUT_FILE;

        public const ushort CMD_RESET                           = 0x020F;           //复位命令
        public const ushort RESP_RESET                          = 0x8000 | CMD_RESET;

        public const ushort CMD_MOVE                            = 0x0210;           //调序命令
        public const ushort RESP_MOVE                           = 0x8000 | CMD_MOVE;

        /// <summary>
        /// Heartbeat here is 0x0211 with reply 0x8211; PacketCS has its own heartbeat code, 0x0012.
        /// </summary>
        public const ushort CMD_HEART                           = 0x0211;           //心跳包
        public const ushort RESP_HEART                          = 0x8000 | CMD_HEART;

        public const ushort CMD_TFTP                            = 0x0212;           //发送TFTP端口信息用于定制通信
        public const ushort RESP_TFTP                           = 0x8000 | CMD_TFTP;

        public const ushort CMD_PARAL                           = 0x0213;           //并联命令
        public const ushort RESP_PARAL                          = 0x8000 | CMD_PARAL;

        public const ushort CMD_SET_RESERVE_PAUSE               = 0x0214;           //预约暂停命令
        public const ushort RESP_SET_RESERVE_PAUSE              = 0x8000 | CMD_SET_RESERVE_PAUSE;

        public const ushort CMD_GET_RESERVE_PAUSE               = 0x0215;           //获取预约暂停
        public const ushort RESP_GET_RESERVE_PAUSE              = 0x8000 | CMD_GET_RESERVE_PAUSE;

        public const ushort CMD_SET_DEV_ID                      = 0x0216;           //远程设置设备编号
        public const ushort RESP_SET_DEV_ID                     = 0x8000 | CMD_SET_DEV_ID;

        public const ushort CMD_RESTART_ZWJ                     = 0x0217;           //远程重启采控器
        public const ushort RESP_RESTART_ZWJ                    = 0x8000 | CMD_RESTART_ZWJ;

        public const ushort CMD_LIGHT                           = 0x0218;           //点亮异常灯
        public const ushort RESP_LIGHT                          = 0x8000 | CMD_LIGHT;

        public const ushort CMD_HIS_CONTINUE                    = 0x0219;           //继续协议，服务器向下位机
        public const ushort RESP_HIS_CONTINUE                   = 0x8000 | CMD_HIS_CONTINUE;

        public const ushort CMD_TEMP_MAP                        = 0x021A;           //temp map下发协议
        public const ushort RESP_TEMP_MAP                       = 0x8000 | CMD_TEMP_MAP;

        /// <summary>
        /// CMD_GET_DEV_LIST is 0x021B here but 0x0001 in PacketCS; PacketGetDevList below sends the
        /// PacketCS value.
        /// </summary>
        public const ushort CMD_GET_DEV_LIST                    = 0x021B;           //获取设备列表
        public const ushort RESP_GET_DEV_LIST                   = 0x8000 | CMD_GET_DEV_LIST;

        /// <summary>
        /// 540 written in decimal is 0x021C, which fills the gap between 0x021B and 0x021D; the
        /// response is 0x821C.
        /// </summary>
        public const ushort CMD_ABNORAL_DEV_STATUS              = (ushort)540;          //通道异常状态
        public const ushort RESP_ABNORAL_DEV_STATUS             = (0x8000 | CMD_ABNORAL_DEV_STATUS); //通道异常状态

        public const ushort CMD_UPDATE_DEV_STATUS               = 0x021D;           //设备状态改变
        public const ushort RESP_UPDATE_DEV_STATUS              = 0x8000 | CMD_UPDATE_DEV_STATUS;

        public const ushort CMD_DELETE_OFFLINE_DEV              = 0x021E;           //删除掉线设备
        public const ushort RESP_DELETE_OFFLINE_DEV             = 0x8000 | CMD_DELETE_OFFLINE_DEV;

        public const ushort CMD_SELECT_DEV                      = 0x021F;           //选择试验设备
        public const ushort RESP_SELECT_DEV                     = 0x8000 | CMD_SELECT_DEV;

        //客二新增命令
        public const ushort CMD_CALI                            = 0x0220;           //采控器自校命令
        public const ushort RESP_CALI                           = 0x8000 | CMD_CALI;

        /// <summary>
        /// No response constant follows 0x0221 here; PacketCS defines RESP_UPDATE_XWJ_PROGRESS as
        /// 0x8000 | 192, which is unrelated to 0x8221.
        /// </summary>
        public const ushort CMD_UPDATE_XWJ_PROGRESS             = 0x0221;           //服务端推送固件更新进度条
        public const ushort CMD_SET_ALARM                       = 0x0222;           //设置警报
        public const ushort RESP_SET_ALARM                      = 0x8000 | CMD_SET_ALARM;
        public const ushort CMD_SET_RTC                         = 0x0223;           //发送系统时间校时时间差
        public const ushort RESP_SET_RTC                        = 0x8000 | CMD_SET_RTC;
        public const ushort CMD_GLOBAL_PRT                      = 0x0224;           //全局并联
        public const ushort RESP_GLOBAL_PRT                     = 0x8000 | CMD_GLOBAL_PRT;
        public const ushort CMD_DBC                             = 0x0225;           //发送5V校准文件
        public const ushort RESP_DBC                            = 0x8000 | CMD_DBC;
        public const ushort CMD_STEP_DBC                        = 0x0226;           //5v校准通道关系
        public const ushort RESP_STEP_DBC                       = 0x8000 | CMD_STEP_DBC;

        /// <summary>
        /// This command carries a PLUS_CS_ prefix that its response constant drops; the pair is
        /// 0x0227 and 0x8227.
        /// </summary>
        public const ushort PLUS_CS_CMD_PLC_CTRL                = 0x0227;           //下发分选板控制命令
        public const ushort RESP_PLC_CTRL                       = 0x8000 | PLUS_CS_CMD_PLC_CTRL; //回复分选板控制命令
        /// <summary>
        /// CMD_PLC_STATUS has no response here; PacketCS defines RESP_PLC_STATUS as 0x8000 | 202.
        /// </summary>
        public const ushort CMD_PLC_STATUS                      = 0x0228;           //分选板状态
        public const ushort CMD_PLC_RESULT                      = 0x0229;           //分选板层板组合命令
        public const ushort RESP_PLC_RESULT                     = 0x8000 | CMD_PLC_RESULT; //回复层板组合命令

        //第二期转接板通信
        public const ushort CMD_GET_ADAPTER_CONFIG              = 0x022A;           //获取转接板设定
        public const ushort RESP_GET_ADAPTER_CONFIG             = 0x8000 | CMD_GET_ADAPTER_CONFIG;

        public const ushort CMD_GET_BMS_SEARCH                  = 0x022B;           //BMS搜索
        public const ushort RESP_GET_BMS_SEARCH                 = 0x8000 | CMD_GET_BMS_SEARCH;

        //通道锁定
        public const ushort CMD_CHL_LOCK                        = 0x022C;           //通道锁定
        public const ushort RESP_CHL_LOCK                       = 0x8000 | CMD_CHL_LOCK;

        public const ushort CMD_CHL_LOCK_REQUEST                = 0x022D;           //通道锁定状态推送
        public const ushort RESP_CHL_LOCK_REQUEST               = 0x8000 | CMD_CHL_LOCK_REQUEST;

        //自动补码
        public const ushort CMD_RESET_BARCODE                    = 0x022E;           //重新发送电芯一维码，补码
        /// <summary>
        /// 0x022E is the highest request code in this class, answered as 0x822E; a new code must
        /// not reuse any value listed above.
        /// </summary>
        public const ushort RESP_RESET_BARCODE                   = 0x8000 | CMD_RESET_BARCODE;
    }

    //按采控器和通道编号
    public class UnitChl
    {
        /// <summary>
        /// Unit and channel numbers are one byte each, so both range from 0 to 255.
        /// </summary>
        byte _unitID;
        byte _chlID;
        
        public byte UnitID
        {
            get { return _unitID; }
            set { _unitID = value; }
        }

        public byte ChlID
        {
            get { return _chlID; }
            set { _chlID = value; }
        }
        
        /// <summary>
        /// Appends unit then channel to the caller's list; Decode must read them in this same
        /// order.
        /// </summary>
        public void Encode(List<byte> data)
        {
            Packet.EncodeValue(data, _unitID);
            Packet.EncodeValue(data, _chlID);
        }

        /// <summary>
        /// Returns how many bytes were consumed (index - iPos), not the new offset, so a caller
        /// adds the result to its own index.
        /// </summary>
        public int Decode(byte[] data, int iPos)
        {
            int index = iPos;
            index += Packet.DecodeValue(data, index, ref _unitID);
            index += Packet.DecodeValue(data, index, ref _chlID);

            return index - iPos;
        }
    }

    /// <summary>
    /// 主要用于终端机向服务器发送空包，0xxx，适用于所有设备空包
    /// </summary>
    public class PacketSendClientEmpty : PacketSendEx
    {
        /// <summary>
        /// The body is only the inherited _devType; the command code comes from CmdEx, which
        /// subclasses such as PacketGetDevList and PacketGetMap612 set in their constructors.
        /// </summary>
        public override void Encode(List<byte> data)
        {
            base.EncodeHead(data);
            Packet.EncodeValue(data, _devType);
            EncodeTail(data);
        }

        /// <summary>
        /// On success, returns the offset just past the tail, counted from the start of data.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int index = base.DecodeHead(data);
            index += Packet.DecodeValue(data, index, ref _devType);

            int result = base.DecodeTail(data, index);
            // A negative DecodeTail result is returned unchanged instead of being added, so the
            // caller gets the failure value rather than a shortened length.
            if (result < 0)
                return result;
            index += result;

            return index;
        }
    }

    /// <summary>
    /// 用于服务器向终端机发送回复，8xxx
    /// </summary>
    public class PacketRespClientEmpty : PacketRespEx
    {
        /// <summary>
        /// Same head, _devType, tail layout as PacketSendClientEmpty, but derived from PacketRespEx
        /// for the reply direction.
        /// </summary>
        public override void Encode(List<byte> data)
        {
            base.EncodeHead(data);
            Packet.EncodeValue(data, _devType);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = base.DecodeHead(data);
            index += Packet.DecodeValue(data, index, ref _devType);

            // As in the request form, a negative tail result is passed straight back.
            int result = base.DecodeTail(data, index);
            if (result < 0)
                return result;
            index += result;

            return index;
        }
    }

    /// <summary>
    /// 客户端向服务器获取服务器版本
    /// </summary>
    public class PacketGetSvrVer : PacketRespEx
    {
        /// <summary>
        /// Fixed 30-byte field; the setter below keeps this length whatever is assigned.
        /// </summary>
        private byte[] _svrVer = new byte[30];

        public byte[] SvrVer
        {
            get { return _svrVer; }
            // Allocates a fresh 30-byte array and copies at most 30 bytes: a 35-byte value keeps
            // its first 30, a 5-byte value leaves 25 trailing zeros, and a null value throws when
            // Length is read. The caller's array is never held.
            set 
            { 
                _svrVer = new byte[30];
                Array.Copy(value, _svrVer, Math.Min(value.Length, 30));
            }
        }

        private ushort _version;

        public ushort Version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// 20-byte field, using the same truncate-or-zero-pad setter.
        /// </summary>
        private byte[] _dbUserName = new byte[20];
        public byte[] DbUserName
        {
            get { return _dbUserName; }
            set 
            {
                _dbUserName = new byte[20];
                Array.Copy(value, _dbUserName, Math.Min(value.Length, 20));
            }
        }

        /// <summary>
        /// 100-byte field, using the same truncate-or-zero-pad setter.
        /// </summary>
        private byte[] _dbPwd = new byte[100];

        public byte[] DbPwd
        {
            get { return _dbPwd; }
            set 
            {
                _dbPwd = new byte[100];
                Array.Copy(value, _dbPwd, Math.Min(value.Length, 100));
            }
        }
        
        /// <summary>
        /// 32-byte field, using the same truncate-or-zero-pad setter.
        /// </summary>
        private byte[] _svrGuid = new byte[32];
        public byte[] SvrGuid
        {
            get { return _svrGuid; }
            set 
            {
                _svrGuid = new byte[32];
                Array.Copy(value, _svrGuid, Math.Min(value.Length, 32));
            }
        }

        /// <summary>
        /// 100-byte field, using the same truncate-or-zero-pad setter.
        /// </summary>
        private byte[] _BaseBordSerialNum = new byte[100];

        public byte[] BaseBordSerialNum
        {
            get { return _BaseBordSerialNum; }
            set 
            {
                _BaseBordSerialNum = new byte[100];
                Array.Copy(value, _BaseBordSerialNum, Math.Min(value.Length, 100));
            }
        }

        /// <summary>
        /// 100-byte field, using the same truncate-or-zero-pad setter.
        /// </summary>
        private byte[] _sysVer = new byte[100];

        public byte[] SysVer
        {
            get { return _sysVer; }
            set 
            {
                _sysVer = new byte[100];
                Array.Copy(value, _sysVer, Math.Min(value.Length, 100));
            }
        }

        /// <summary>
        /// 256-byte field, the largest in this packet, using the same setter pattern.
        /// </summary>
        private byte[] _ComputerName = new byte[256];

        public byte[] ComputerName
        {
            get { return _ComputerName; }
            set 
            {
                _ComputerName = new byte[256];
                Array.Copy(value, _ComputerName, Math.Min(value.Length, 256));
            }
        }
        

        /// <summary>
        /// Fixes the command to PacketCS.CMD_GET_SVR_VERSION (129); the matching reply class
        /// PacketGetSvrResp uses 0x8081.
        /// </summary>
        public PacketGetSvrVer()
        {
            CmdEx = PacketCS.CMD_GET_SVR_VERSION;
        }

        /// <summary>
        /// Writes all eight body fields unconditionally: 2 + 30 + 20 + 100 + 32 + 100 + 100 + 256 =
        /// 640 bytes if each takes its declared size. Decode reads the later groups only when
        /// MsgLen leaves room.
        /// </summary>
        public override void Encode(List<byte> data)
        {
            base.EncodeHead(data);
            Packet.EncodeValue(data, _version, false);
            Packet.EncodeValue(data, _svrVer, false);
            Packet.EncodeValue(data, _dbUserName, false);
            // Encode writes _dbUserName and _dbPwd exactly as held; the per-byte position
            // subtraction happens only in Decode.
            Packet.EncodeValue(data, _dbPwd, false);
            Packet.EncodeValue(data, _svrGuid, false);
            Packet.EncodeValue(data, _BaseBordSerialNum, false);
            Packet.EncodeValue(data, _sysVer, false);
            Packet.EncodeValue(data, _ComputerName, false);

            EncodeTail(data);
        }

        /// <summary>
        /// Reads version and _svrVer first, then two optional groups, each gated on MsgLen. A
        /// message that ends after _svrVer still decodes, and the skipped fields keep whatever they
        /// held before, which for a new instance is zero-filled arrays.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int index = DecodeHead(data);
            index += Packet.DecodeValue(data, index, ref _version, false);
            index += Packet.DecodeValue(data, index, ref _svrVer, false);

            //除掉头两个字长度加上用户名密码的120长度
            if (index + 2 + 100 + 20 <= MsgLen)
            {
                // This group needs 122 bytes past index: 20 + 100 for the two fields, plus 2 more
                // counted in the bound.
                index += Packet.DecodeValue(data, index, ref _dbUserName, false);
                // Each byte has its position subtracted, wrapping at 256: index 0 is unchanged,
                // 0x41 at index 3 becomes 0x3E, and 0x01 at index 5 becomes 0xFC.
                for (int i = 0; i < _dbUserName.Count(); i++)
                    _dbUserName[i] = (byte)(_dbUserName[i] - i);

                index += Packet.DecodeValue(data, index, ref _dbPwd, false);
                // The same position subtraction runs over the 100-byte field, with positions 0 to
                // 99.
                for (int i = 0; i < _dbPwd.Count(); i++)
                    _dbPwd[i] = (byte)(_dbPwd[i] - i);
            }

            // This gate needs 490 bytes (2 + 32 + 100 + 100 + 256) from wherever index now stands,
            // so if the first group was skipped, the bound is measured from just after _svrVer.
            if (index + 2 + 32 + 100 + 100 + 256 <= MsgLen)
            {
                    // All four fields are read together or not at all, and none of them get the
                    // position subtraction.
                    index += Packet.DecodeValue(data, index, ref _svrGuid, false);
                    index += Packet.DecodeValue(data, index, ref _BaseBordSerialNum, false);
                    index += Packet.DecodeValue(data, index, ref _sysVer, false);
                    index += Packet.DecodeValue(data, index, ref _ComputerName, false);
            }

            // The tail count is added directly, and the return value is the offset after the tail.
            index += DecodeTail(data, index);
            return index;
        }
    }

    //服务器向客户端回复服务器版本，8xxx
    public class PacketGetSvrResp : PacketSendEx
    {
        /// <summary>
        /// Server version number, the only body field of this reply.
        /// </summary>
        private ushort _version;

        public ushort Version
        {
            get { return _version; }
            set { _version = value; }
        }
        /// <summary>
        /// Fixes the reply code 0x8000 | 129 = 0x8081.
        /// </summary>
        public PacketGetSvrResp()
        {
            CmdEx = PacketCS.RESP_GET_SVR_VERSION;
        }

        /// <summary>
        /// Layout is head, the two-byte version, then tail; the false flag matches the one Decode
        /// passes for the same field.
        /// </summary>
        public override void Encode(List<byte> data)
        {
            base.EncodeHead(data);
            Packet.EncodeValue(data, _version, false);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int index = base.DecodeHead(data);
            index += Packet.DecodeValue(data, index, ref _version, false);

            index += DecodeTail(data, index);

            return index;
        }
    }

    //BCS_GET_DEV_LIST
    /// <summary>
    /// 客户端向服务器获取所有网络中的设备列表
    /// </summary>
    public class PacketGetDevList : PacketSendClientEmpty
    {
        /// <summary>
        /// Only the command code differs from PacketSendClientEmpty; the body is _devType alone.
        /// </summary>
        public PacketGetDevList()
        {
            CmdEx = BTSCS.PacketCS.CMD_GET_DEV_LIST;
        }
    }

    //8xxx 返回获取到的设备列表
    public class PacketGetDevListResp : PacketRespEx
    {
        /// <summary>
        /// Starts empty. Decode appends to it without clearing, so decoding into a reused instance
        /// adds to the earlier entries.
        /// </summary>
        List<DevInfo> _listDevInfo = new List<DevInfo>();
        public List<DevInfo> ListDevInfo
        {
            get { return _listDevInfo; }
            set { _listDevInfo = value; }
        }

        /// <summary>
        /// Fixes the reply code 0x8000 | 0x0001 = 0x8001.
        /// </summary>
        public PacketGetDevListResp()
        {
            CmdEx = BTSCS.PacketCS.RESP_GET_DEV_LIST;
        }

        /// <summary>
        /// Layout is head, _devType, one count byte, each DevInfo in list order, then tail.
        /// </summary>
        public override void Encode(List<byte> data)
        {
            base.EncodeHead(data);
            Packet.EncodeValue(data, _devType);

            // The count is cast to a byte, so 300 entries encode as 44 and the loop then writes
            // only the first 44, keeping the count and the records in step.
            byte ucDevNum = (byte)_listDevInfo.Count;
            Packet.EncodeValue(data, ucDevNum);
            for (int i = 0; i < ucDevNum; i++)
            {
                _listDevInfo[i].Encode(data);
            }

            EncodeTail(data);
        }

        /// <summary>
        /// Reads the count byte, then decodes that many DevInfo records back to back; each record's
        /// Decode returns its own byte count, which advances index.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int index = base.DecodeHead(data);
            index += Packet.DecodeValue(data, index, ref _devType);

            // A count of zero leaves the list untouched and goes straight to the tail.
            byte ucDevNum = 0;
            index += Packet.DecodeValue(data, index, ref ucDevNum);
            for (int i = 0; i < ucDevNum; i++)
            {
                DevInfo info = new DevInfo();
                index += info.Decode(data, index);
                _listDevInfo.Add(info);
            }

            // Returns the offset after the tail, counted from the start of data.
            index += DecodeTail(data, index);
            return index;
        }

        /// <summary>
        /// 设备信息
        /// </summary>
        public class DevInfo
        {
            /// <summary>
            /// Fields of one device record; their order in Encode and Decode fixes the wire layout.
            /// </summary>
            byte _devID;
            ushort _version;
            byte _status;
            byte _polarity;
            byte _cellHeight;
            uint _stepTime;
            uint _remainTime;

            public byte DevID
            {
                get { return _devID; }
                set { _devID = value; }
            }

            public ushort Version
            {
                get { return _version; }
                set { _version = value; }
            }

            public byte Status
            {
                get { return _status; }
                set { _status = value; }
            }

            public byte Polarity
            {
                get { return _polarity; }
                set { _polarity = value; }
            }

            public byte CellHeight
            {
                get { return _cellHeight; }
                set { _cellHeight = value; }
            }

            public uint StepTime
            {
                get { return _stepTime; }
                set { _stepTime = value; }
            }
            
            public uint RemainTime
            {
                get { return _remainTime; }
                set { _remainTime = value; }
            }
            
            
            /// <summary>
            /// Writes devID, version, status, polarity, cellHeight, stepTime and remainTime in that
            /// order; the ushort and uint fields pass the false flag here and in Decode alike.
            /// </summary>
            public void Encode(List<byte> data)
            {
                Packet.EncodeValue(data, _devID);
                Packet.EncodeValue(data, _version, false);
                Packet.EncodeValue(data, _status);
                Packet.EncodeValue(data, _polarity);
                Packet.EncodeValue(data, _cellHeight);
                Packet.EncodeValue(data, _stepTime, false);
                Packet.EncodeValue(data, _remainTime, false);
            }

            /// <summary>
            /// Reads one record starting at iPos and returns the bytes consumed, not the new
            /// offset.
            /// </summary>
            public int Decode(byte[] data, int iPos)
            {
                int index = iPos;
                index += Packet.DecodeValue(data, index, ref _devID);
                index += Packet.DecodeValue(data, index, ref _version, false);
                index += Packet.DecodeValue(data, index, ref _status);
                index += Packet.DecodeValue(data, index, ref _polarity);
                index += Packet.DecodeValue(data, index, ref _cellHeight);
                index += Packet.DecodeValue(data, index, ref _stepTime, false);
                index += Packet.DecodeValue(data, index, ref _remainTime, false);

                return index - iPos;
            }
        }

    }

    //CMD_GET_CHL_MAP612
    /// <summary>
    /// 客户端向服务器发送获取工步进度视图
    /// </summary>
    public class PacketGetMap612 : PacketSendClientEmpty
    {
        /// <summary>
        /// Requests the progress view with command 98; the body inherited from
        /// PacketSendClientEmpty is only _devType.
        /// </summary>
        public PacketGetMap612()
        {
            CmdEx = PacketCS.CMD_GET_CHL_MAP612;
        }
    }
}
