/*
 * Builds and sends calibration-box command packets, and handles the calibration replies that the
 * server forwards. Each send method asks CaliPacketFactory for a packet of one command type,
 * converts the caller's one-based box and channel numbers to zero-based indexes, fills the command
 * fields, and hands the packet to SendCaliZWJPacket with the device type, device ID and
 * CailMessage. Replies come in through two entry points, one per body layout. Each unwraps the
 * outer server packet, decodes the inner body, checks its length, header and CRC32, and skips the
 * reply when a pending message with a different session is found. It then dispatches on the inner
 * command type to handlers that write occupancy and work status into channel and box objects.
 * Handlers report through a shared CaliResult, and the fields _OnRespZwjPackType and
 * _OnRespXwjPackType carry packet types from dispatch to the log line; only a successful result
 * notifies the parent with CaliOk and sends the next command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Data;

using BTSCS;
using Common;
using static Common.DevType;
using Common.Cail;
using NetworkBase;
using static Common.Cail.CailEnum;
using static Common.Unit;
using type = Common.DevType.type;   // Common.Unit 也有 type
using SELNEVEX;

namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        #region 校准箱新增功能

        #region 下发函数

        #region 校准箱协议

        /// <summary>
        /// 下发校准箱基本配置
        /// </summary>
        public void SendCaliXWJSetValidRangeNum(type devType, ushort sDevID, int boxID, byte VolRangeNum, byte CurRangeNum, CailMessage cailMessage)
        {
            // The factory takes a zero-based box index, so the one-based boxID is reduced by one
            // (box 1 becomes index 0). The channel index is fixed at 0 because this setting covers
            // the whole box. The as-cast yields null when the factory returns another packet
            // class, and the method then returns without sending anything.
            CaliXWJSetValidRangeNum pkt = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.SetValidRangeNum, boxID - 1, 0) as CaliXWJSetValidRangeNum;
            if (pkt == null)
            {
                return;
            }
            pkt.VolRangeNum = VolRangeNum;            //电压量程数
            pkt.CurRangeNum = CurRangeNum;            //电流量程数

            // Every sender in this file passes 0 as the third argument and hands on the caller's
            // CailMessage with the packet.
            SendCaliZWJPacket(devType, sDevID, 0, pkt, cailMessage);
        }

        /// <summary>
        /// 设置校准箱配置项
        /// </summary>
        public void SendCaliXWJSetDevConfig(type devType, ushort sDevID, int boxID, byte readOrSet, CailBox box, CailMessage cailMessage, 
            byte btSampleRate = 0, byte btCVDSupport = 0, byte btLogicChlNum = 0, byte btLogicStart = 0, byte btDesignChlNum = 0)
        {
            // Uses the same zero-based box conversion and null guard as the range-number sender.
            // readOrSet is copied first because it decides whether the configuration fields below
            // are filled at all.
            CaliXWJSetDevConfig pkt = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.SetDevConfig, boxID - 1, 0) as CaliXWJSetDevConfig;
            if (pkt == null)
            {
                return;
            }            
            pkt.readOrSet = readOrSet;
            // Only NomalBox and MeterBox set a type code. For any other box type, Type keeps
            // whatever value the factory gave it and isMeterDev is left untouched.
            if (box.boxType == BoxType.NomalBox)
            {
                pkt.Type = (byte)XWJCasterTypeEnum.NomalBox;
            }
            else if (box.boxType == BoxType.MeterBox)
            {
                pkt.isMeterDev = true;
                pkt.Type = (byte)XWJCasterTypeEnum.MeterBox;
            }

            //设置
            if (readOrSet == 1)
            {
                //990校准箱的检定通道配置
                if (box.boxType == BoxType.NomalBox)
                {
                    // This branch runs only when readOrSet is 1, the set request. Any other value
                    // sends just the read flag and the box type code, and the btXxx arguments are
                    // ignored.
                    pkt.SampleRate = btSampleRate;			            //AD采样频率
                    pkt.CVDSupport = btCVDSupport;			            //CV/CD功能支持，0=无CV/CD功能，1=有CV/CD功能
                    pkt.LogicChlNum = btLogicChlNum;			        //虚拟通道数，默认值0xff
                    pkt.LogicStart = btLogicStart;				        //总起始虚拟通号，即为偏移量；当后台检测到校准箱重启时，将此项全部置为0xff，由校准服务生成新的名称.一串通号0xffffffff，用来表示没有临时缓存的数据。
                    pkt.DesignChlNum = btDesignChlNum;			        //实际通道数，默认值0xff
                }
                else if (box.boxType == BoxType.MeterBox)
                {
                    //表校准箱的检定通道配置
                    pkt.MultimeterVoltRange = box.MeterVoltRange;                       //电压档位       
                    pkt.MultimeterVoltPrecision = box.MeterVoltPrecision;			    //电压档位精度   
                    pkt.MultimeterCurrRange = box.MeterCurrRange;                       //电流档位       
                    pkt.MultimeterCurrPrecision = box.MeterCurrPrecision;			    //电流档位精度   
                    // The shunt value is converted with SystemUnit.ToDisplayValue for the resistor
                    // unit, scaled by 10000 and truncated to an unsigned integer, so four decimal
                    // places survive. For example, a display value of 0.25 becomes 2500 and
                    // 0.12345 becomes 1234.
                    pkt.ResistanceValue = (uint)(SystemUnit.ToDisplayValue(box.SplitFlow,UnitIndex.RESISTOR) * 10000);                        //分流电阻
                    pkt.XWJSampleType = box.MeterSampleType;                               //下位机采样类型		
                }
            }

            SendCaliZWJPacket(devType, sDevID, 0, pkt, cailMessage);
        }

        /// <summary>
        /// 设置工具的配置信息
        /// </summary>
        public void SendCaliToolSetDevConfig(type devType, ushort sDevID, int boxID, byte readOrSet , CailBox box, CailMessage cailMessage, 
            byte btSampleRate = 0, byte btCVDSupport = 0, ushort ToolLogicChlNum = 0, byte btLogicStart = 0, ushort ToolDesignChlNum = 0)
        {
            // Tool variant of the configuration command: it reuses the SetDevConfig packet but
            // carries the channel counts in the ushort fields ToolLogicChlNum and ToolDesignChlNum
            // instead of the byte fields used for boxes.
            CaliXWJSetDevConfig pkt = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.SetDevConfig, boxID - 1, 0) as CaliXWJSetDevConfig;
            if (pkt == null)
            {
                return;
            }
            pkt.readOrSet = readOrSet;
            // A box that is not a CailTool gets no type code and none of the set fields, so this
            // method fills only readOrSet in the packet.
            if (box.boxType == BoxType.CailTool)
            {
                pkt.Type = (byte)XWJCasterTypeEnum.CailTool;
            }
            //设置
            if (readOrSet == 1 && box.boxType == BoxType.CailTool)
            {
                pkt.SampleRate = btSampleRate;			            //AD采样频率
                pkt.CVDSupport = btCVDSupport;			            //CV/CD功能支持，0=无CV/CD功能，1=有CV/CD功能
                pkt.ToolLogicChlNum = ToolLogicChlNum;			      //虚拟通道数，默认值0xffff
                pkt.LogicStart = btLogicStart;				        //总起始虚拟通号，即为偏移量；当后台检测到校准箱重启时，将此项全部置为0xff，由校准服务生成新的名称.一串通号0xffffffff，用来表示没有临时缓存的数据。
                pkt.ToolDesignChlNum = ToolDesignChlNum;			      //实际通道数，默认值0xffff            
            }

            SendCaliZWJPacket(devType, sDevID, 0, pkt, cailMessage);
        }

        /// <summary>
        /// 下发校准箱切换中文还是英文
        /// </summary>
        public void SendCaliXWJModifyLanguage(type devType, ushort sDevID, int boxID, byte[] funcSet, CailBox box, CailMessage cailMessage)
        {
            // Language switching travels in the SetEffectiveFunc packet with setType fixed to
            // eLanguage. The box's Never flag and effective date are copied from the box alongside
            // the new funcSet bytes.
            CaliXWJSetEffectiveFunc pkt = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.SetEffectiveFunc, boxID - 1, 0) as CaliXWJSetEffectiveFunc;
            if (pkt == null)
            {
                return;
            }
            pkt.setType = (byte)XWJSetToolInfoType.eLanguage;
            pkt.never = box.Never;
            pkt.effective = box.EfectiveDate;
            pkt.funcSet = funcSet;

            SendCaliZWJPacket(devType, sDevID, 0, pkt, cailMessage);
        }

        /// <summary>
        /// 下发校准箱启用限用功能设置
        /// </summary>
        public void SendCaliToolInfo(type devType, ushort sDevID, int boxID, CailBox box, eSetToolInfo eSetToolInfo, CailMessage cailMessage)
        {
            CaliXWJSetEffectiveFunc pkt = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.SetEffectiveFunc, boxID - 1, 0) as CaliXWJSetEffectiveFunc;
            if (pkt == null)
            {
                return;
            }
            // The enum value becomes setType directly. Only BindSn and BorrowPerson fill extra
            // fields; every other setting is sent with setType alone.
            pkt.setType = (byte)eSetToolInfo;
            if (pkt.setType == (byte)eSetToolInfo.BindSn)
            {
                // The serial field is a fixed 24-byte buffer. The bound serial is copied up to 24
                // bytes, so a shorter one leaves the tail zero-filled and a longer one is cut. A
                // 10-byte serial, for example, fills bytes 0 to 9 and leaves bytes 10 to 23 as 0.
                pkt.MutiMeterSN = new byte[24] { 0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00};
                byte[] meterSN = box.BindMutiMeterSn;
                int length = 24;
                if (meterSN.Length < 24)
                {
                    length = meterSN.Length;
                }
                Array.Copy(meterSN, pkt.MutiMeterSN, length);
                pkt.BindSNTime = box.BindTime;
            }
            else if (pkt.setType == (byte)eSetToolInfo.BorrowPerson)
            {
                // The borrower's name is encoded with Encoding.Default, whose byte length depends
                // on the system code page. It is then copied into a fixed 8-byte field with the
                // same truncate-or-zero-pad rule as the serial: a 5-byte name leaves the last 3
                // bytes as 0, and a 12-byte name keeps only its first 8.
                pkt.BorrowPerson = new byte[8] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                byte[] person = System.Text.Encoding.Default.GetBytes(box.BorrowPerson);
                int length = 8;
                if (person.Length < 8)
                {
                    length = person.Length;
                }
                Array.Copy(person, pkt.BorrowPerson, length);
                pkt.BorrowTime = box.BorrowTime;
            }

            SendCaliZWJPacket(devType, sDevID, 0, pkt, cailMessage);
        }

        /// <summary>
        /// 获取校准箱箱体信息
        /// </summary>
        public void SendCaliXWJGetFixInfo(CailBox box, eGetFixInfo InfoType, CailMessage cailMessage)
        {
            // Addressing comes from the CailBox itself rather than from parameters. xwjID is
            // converted to a zero-based index, and DevType and DevID pick the device the packet is
            // sent to.
            CaliXWJGetFixInfo pkt = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.GetFixInfo, box.xwjID - 1, 0) as CaliXWJGetFixInfo;
            if (pkt == null)
            {
                return;
            }
            pkt.infoType = (byte)InfoType;
            pkt.boxType = box.boxType;
            SendCaliZWJPacket(box.DevType, box.DevID, 0, pkt, cailMessage);
        }

        /// <summary>
        /// 电压 电流 电阻 手动调零
        /// </summary>
        /// <param name="ChlID"></param>
        public void SendCaliXWJGetZeroPointData(CailBox box, int ChlID, byte type, byte StartRangeID, byte RangeNums, CailMessage cailMessage)
        {
            // The zero-point request reuses the GetFixInfo packet with infoType eZeroPoint and
            // addresses one channel, so the one-based ChlID is made zero-based (channel 1 becomes
            // index 0). The type byte, start range and range count are passed through unchanged.
            CaliXWJGetFixInfo pkt = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.GetFixInfo, box.xwjID - 1, ChlID - 1) as CaliXWJGetFixInfo;
            if (pkt == null)
            {
                return;
            }
            pkt.infoType = (byte)eGetFixInfo.eZeroPoint;
            pkt.boxType = box.boxType;
            pkt.ZeroPointCaliType = type;
            pkt.ZeroPointStartRangeID = StartRangeID;
            pkt.ZeroPointRangeNums = RangeNums;
            SendCaliZWJPacket(box.DevType, box.DevID, 0, pkt, cailMessage);
        }

        /// <summary>
        /// 控制每一个位置的电源
        /// </summary>
        public void SendSendCaliXWJCtrlPower(type devType, ushort sDevID, int boxID, byte LayerID, byte plantPos, bool bPower, CailMessage cailMessage)
        {
            CaliXWJCtrlPower pkt = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.CtrlPower, boxID - 1, 0) as CaliXWJCtrlPower;
            if (pkt == null)
            {
                return;
            }
            pkt.Floor = LayerID;
            // The Status byte is the inverse of bPower: true sends 0 and false sends 1.
            pkt.Status = (byte)(bPower ? 0 : 1);//默认是开电源的，所以取反
            pkt.PlantPlace = plantPos;
            // BoardAddr is sent as 0x20 whatever the layer or position.
            pkt.BoardAddr = 0x20;
            SendCaliZWJPacket(devType, sDevID, 0, pkt, cailMessage);
        }

        /// <summary>
        /// 特殊功能：（1）：老化启停：将全部通道进行老化操作
        /// </summary>
        public void SendCaliXWJPeculiarFunction(type devType, ushort sDevID, int boxID, CailMessage cailMessage)
        {
            // The packet needs no fields, so the factory result is sent as the base packet type
            // without a cast or null check.
            var pkt = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.PeculiarFunction, boxID - 1, 0);

            SendCaliZWJPacket(devType, sDevID, 0, pkt, cailMessage);
        }

        /// <summary>
        /// 查询下位机温度补偿值
        /// </summary>
        public void SendCaliXWGetAuxTempOffsetOrPresure(type devType, ushort sDevID, int boxID, GetOrSetPresureOrTemp cmdType, CailMessage cailMessage)  // 辅源温补值 查询值
        {
            // Query form: only CmdType is set, so the offset fields keep their default values.
            CaliXWJPresureOrTempSet pkt = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.PresureOrTempSet, boxID - 1, 0) as CaliXWJPresureOrTempSet;
            pkt.CmdType = cmdType;
            SendCaliZWJPacket(devType, sDevID, 0, pkt, cailMessage);
        }

        /// <summary>
        /// 设置下位机温度补偿值
        /// </summary>
        public void SendCaliXWGetAuxTempOffsetOrPresure(type devType, ushort sDevID, int boxID, GetOrSetPresureOrTemp cmdType, short[] arraryChnl, CailMessage cailMessage)   // 辅源温补值  设置值
        {
            // Set form: arraryChnl must hold at least eight values. Elements 0 to 7 map to
            // tempOffset1 to tempOffset8 in order, and any further elements are ignored.
            CaliXWJPresureOrTempSet pkt = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.PresureOrTempSet, boxID - 1, 0) as CaliXWJPresureOrTempSet;
            pkt.CmdType = cmdType;
            pkt.tempOffset1 = arraryChnl[0];
            pkt.tempOffset2 = arraryChnl[1];
            pkt.tempOffset3 = arraryChnl[2];
            pkt.tempOffset4 = arraryChnl[3];
            pkt.tempOffset5 = arraryChnl[4];
            pkt.tempOffset6 = arraryChnl[5];
            pkt.tempOffset7 = arraryChnl[6];
            pkt.tempOffset8 = arraryChnl[7];
            SendCaliZWJPacket(devType, sDevID, 0, pkt, cailMessage);
        }

        /// <summary>
        /// (1)设置校准箱通道上工具的工作模式：共17种，对应回读为
        /// static MUTI_VOLT_BASE = 0x11; //动态量程电压输出 1
        /// static MUTI_VOLT_SUB_VALID = 0x12; //动态量程电压输出 2
        /// static MUTI_VOLT_SUB_BREAK = 0X13; //动态量程电压通道断线模式 3
        /// static MUTI_VOLT_OVER = 0x14; //动态量程电压通道过载 4
        /// static MUTI_VOLT_RESIS = 0x15; //动态量程电阻输出 5
        /// static MUTI_CURR_BASE = 0x21;  //电流输出 6
        /// static MUTI_CURR_OPEN = 0x22;  //电流断线模式 7
        /// static MUTI_VOLT_TELCOM = 0x23;//电信电压 8
        /// static TOOL_CHL_DISCNT_MODE = 0x31;  //通道断开模式  9
        /// static TOOL_CHL_PARL_MODE = 0x32;     //通道并接模式  10
        /// static TOOL_CHL_STBY_MODE = 0x33;    //通道待机模式 11
        /// static TOOL_POWER_38V_MODE = 0x34;   //输出38V电压模式 12
        /// static MUTI_CURR_IMPEDANCE = 0x35;  //电流阻抗输出模式 13
        /// 
        /// static EL_SEC_VOL_MUTI_OUT_MODE = 0x36;  //电子式电表二次侧采样板二次侧电压输出 14
        /// static EL_SEC_VOL_PERMIT_VAL_OUT_MODE = 0x37;  //电子式电表二次侧采样板二次侧电压短路输出 15
        /// static EL_SEC_VOL_PERMIT_CURR_OUT_MODE = 0x38;  //电子式电表二次侧采样板二次侧电流输出 16
        /// static EL_SEC_VOL_INTERRUPT_MODE = 0x39;  //电子式电表二次侧采样板二次侧电流断路输出 17
        /// </summary>
        public void SendCaliXWJSetToolMode(type devType, ushort sDevID, int boxID, int chlID, byte calmode, byte nRangeIndex, double Voltage, byte PwrSrcType, CailMessage cailMessage)
        {
            // This is a channel-level command, so both box and channel numbers are converted to
            // zero-based indexes. Chl below repeats the zero-based channel inside the packet body.
            CaliXWJSetToolMode pkt = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.SetToolMode, boxID - 1, chlID - 1) as CaliXWJSetToolMode;
            if (pkt == null)
            {
                return;
            }
            // The four EL_SEC_VOL modes send only mode, range and channel. For them, the output
            // voltage, power-source type and VolRef are left at their defaults.
            if (calmode == (byte)MethodList.EL_SEC_VOL_INTERRUPT_MODE ||
                calmode == (byte)MethodList.EL_SEC_VOL_MUTI_OUT_MODE ||
                calmode == (byte)MethodList.EL_SEC_VOL_PAREL_OUT_MODE ||
                calmode == (byte)MethodList.EL_SEC_VOL_CURR_OUT_MODE)
            {
                pkt.CalMode = calmode;
                pkt.range = nRangeIndex;
                pkt.Chl = (short)(chlID - 1);
            }
            else
            {
                pkt.VolRef = 0; //电压参考方向主0
                pkt.CalMode = calmode;
                pkt.range = nRangeIndex;  //量程档位
                pkt.Chl = (short)(chlID - 1);
                // The voltage is converted with ToDisplayValue for volts, and the int cast
                // truncates it toward zero, so a converted 12.7 is sent as 12.
                pkt.Voltage = (int)Common.SystemUnit.ToDisplayValue(Voltage, Common.Unit.UnitIndex.V);  //输出电压
                pkt.PwrSrcType = PwrSrcType;
            }
            SendCaliZWJPacket(devType, sDevID, 0, pkt, cailMessage);
        }

        /// <summary>
        /// 设置指定通道输出值
        /// </summary>
        public void SendCaliXWJSetToolOutPutVoltage(type devType, ushort sDevID, int boxID, int chlID, double Voltage, byte PwrSrcType, CailMessage cailMessage)
        {
            CaliXWJSetToolOutPutVoltage pkt = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.SetToolOutPutVoltage, boxID - 1, chlID - 1) as CaliXWJSetToolOutPutVoltage;
            if (pkt == null)
            {
                return;
            }
            // Uses the same volt conversion as the mode command, but casts to uint, dropping any
            // fractional part.
            pkt.Voltage = (uint)Common.SystemUnit.ToDisplayValue(Voltage, Common.Unit.UnitIndex.V);  //输出电压
            pkt.PwrSrcType = PwrSrcType;
            SendCaliZWJPacket(devType, sDevID, 0, pkt, cailMessage);
        }

        /// <summary>
        /// 获取表校准箱的表值
        /// </summary>
        public void SendCaliXWJGetMeterValue(type devType, ushort sDevID, int boxID, CailMessage cailMessage)
        {
            // Box-level query with no fields, sent without a cast or null check.
            CaliXWJPacket pkt = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.GetMeterValue, boxID - 1, 0);
            SendCaliZWJPacket(devType, sDevID, 0, pkt, cailMessage);
        }

        /// <summary>
        /// 获取通道阻抗值
        /// </summary>
        public void SendCaliXWJGetResisValue(type devType, ushort sDevID, int boxID, int chlID, byte iRangeIndex, CailMessage cailMessage)
        {
            CaliXWJGetResisValue pkt = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.GetResisValue, boxID - 1, chlID - 1) as CaliXWJGetResisValue;
            if (pkt == null)
            {
                return;
            }
            pkt.rangeIndexNum = iRangeIndex;
            // The requested range index is also stored on the CailMessage that accompanies the
            // packet, so the message object records which range this query asked for.
            cailMessage.nRangeIndex = iRangeIndex;
            SendCaliZWJPacket(devType, sDevID, 0, pkt, cailMessage);
        }

        /// <summary>
        /// 设置通道阻抗值
        /// </summary>
        public void SendCaliXWJSetResisValue(type devType, ushort sDevID, int boxID, int chlID, byte iRangeIndex, double dImpedance, CailMessage cailMessage)
        {
            CaliXWJSetResisValue pkt = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.SetResisValue, boxID - 1, chlID - 1) as CaliXWJSetResisValue;
            if (pkt == null)
            {
                return;
            }
            pkt.rangeIndexNum = iRangeIndex;
            // The impedance is converted for the resistor unit, narrowed to float and sent as the
            // four bytes BitConverter produces. Those bytes follow the host's byte order, which is
            // little-endian on common platforms.
            float dImp = (float)SystemUnit.ToDisplayValue(dImpedance, UnitIndex.RESISTOR);
            pkt.NewValue = BitConverter.GetBytes(Convert.ToSingle(dImp));
            SendCaliZWJPacket(devType, sDevID, 0, pkt, cailMessage);
        }


        /// <summary>
        /// 工具的实时数据
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        /// <param name="boxID"></param>
        /// <param name="chlID"></param>
        /// <param name="cailMessage"></param>
        public void SendToolGetRTInfo(type devType, ushort sDevID, int boxID, int chlID, CailMessage cailMessage)
        {
            // Read request: nothing beyond the box and channel address goes into the packet.
            CaliXWJGetToolRTInfo pkt = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.GetToolRTInfo, boxID - 1, chlID - 1) as CaliXWJGetToolRTInfo;
            if (pkt == null)
            {
                return;
            }
            SendCaliZWJPacket(devType, sDevID, 0, pkt, cailMessage);
        }

        /// <summary>
        /// 一键复位
        /// </summary>
        public void SendCaliXWJSetResetValue(type devType, ushort sDevID, int boxID, CailMessage cailMessage)
        {
            // One-key reset carries nothing beyond the box address.
            CaliXWJSetResetValue pkt = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.SetResetValue, boxID - 1, 0) as CaliXWJSetResetValue;
            if (pkt == null)
            {
                return;
            }

            SendCaliZWJPacket(devType, sDevID, 0, pkt, cailMessage);
        }

        /// <summary>
        /// 查询设备状态（校准箱自检）
        /// </summary>
        public void SendCaliXWJCheckDevStatus(type devType, ushort sDevID, int boxID, CailMessage cailMessage)
        {
            // Self-check query with nothing beyond the box address.
            CaliXWJCheckDevStatus pkt = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.CheckDevStatus, boxID - 1, 0) as CaliXWJCheckDevStatus;
            if (pkt == null)
            {
                return;
            }
            SendCaliZWJPacket(devType, sDevID, 0, pkt, cailMessage);
        }

        #endregion

        #endregion

        #region 结果处理

        /// <summary>
        /// 服务器转发校准协议回应
        /// </summary>
        private void OnRespCailMsg(List<byte> data)
        {
            try
            {
                // ProtocCaliResp.ParseFrom is attached as the parse callback before Decode, so the
                // decoded payload can be read back as a ProtocCaliResp. A negative Decode result
                // means the outer frame could not be unpacked.
                PacketProtoResp protoResp = new PacketProtoResp(0);
                protoResp.ParseProto += new PacketProtoResp.DelegateParse(ProtocCaliResp.ParseFrom);
                if (protoResp.Decode(data.ToArray()) < 0)
                {
                    LogErr(string.Format("服务器转发校准协议回应解包失败"));
                    return;
                }

                ProtocCaliResp propObj = (ProtocCaliResp)protoResp.Proto;
                // body is the inner calibration frame. In this layout its byte at index 2 holds
                // the command type, so bodies of two bytes or fewer are dropped silently before
                // that byte is read.
                byte[] body = propObj.CaliValue.ToArray();
                if (body.Length <= 2)
                {
                    return;
                }

                CaliPacketZWJType zwjPktCmdType = (CaliPacketZWJType)body[2];
                // The factory picks the packet class from that command type. An unknown type
                // yields null, and the reply is logged and dropped.
                CaliZWJPacket pktInfo = CaliPacketFactory.CreatePackageInfo(zwjPktCmdType);
                if (pktInfo == null)
                {
                    LogErr(string.Format("服务器转发校准协议回应解包失败packet == null"));
                    return;
                }

                if (pktInfo.Decode(body) < 0)
                {
                    LogErr(string.Format("服务器转发校准协议回应解包失败packet Decode err"));
                    return;
                }

                // The length, header and CRC32 checks run on the raw body after the packet has
                // been decoded. Any failure drops the reply without notifying the parent.
                if (!CheckMiddleRecvBuffer_V0(body))
                {
                    return;
                }

                // When a pending message is found, a reply whose SessionID differs is ignored.
                // When none is found, the session check is skipped and handling continues with a
                // null message.
                CailMessage cailMessage = GetCailMessage(protoResp);  //解read包（无 message id ）
                if (cailMessage != null)
                {
                    if (pktInfo.SessionID != cailMessage.SessionID)
                    {
                        return;
                    }
                }
                // Both type fields are reset before dispatch so the log line below shows only what
                // this reply sets. OnRespCailMsgHandle sets the ZWJ type, and the XWJ type stays
                // INVALID unless a handler assigns it.
                _OnRespZwjPackType = CaliPacketZWJType.INVALID;
                _OnRespXwjPackType = CaliXWJPacketType.INVALID;

                // respMain starts as success, and the handlers in this file only ever turn it
                // false. So a command type with no matching case, or a handler that returns early
                // on a failed cast, still counts as success.
                CaliResult respMain = new CaliResult();
                respMain.DevType = protoResp.DevType;
                respMain.DevID = protoResp.DevID;
                respMain.cailResult = true;

                OnRespCailMsgHandle(pktInfo, respMain);

                LogCaliPacket.LogHit(GetstrPacket(body.ToList(), (int)_OnRespZwjPackType, (int)_OnRespXwjPackType, respMain.cailResult ? (byte)(0x01) : (byte)0x02));   //校准数据log,最后0x01和0x02代表回应数据 成功和失败

                if(!respMain.cailResult)
                {
                    return;
                }

                // Only a successful reply reaches here. The parent is told CaliOk, and SendNextCmd
                // is given the outer packet's Result, so no next command is sent from here after a
                // failed reply.
                SendMsgToParent_Fastest(NetEvent.type.CaliOk, respMain.DevType, respMain.DevID, 0, cailMessage, null);

                //一组命令下发完毕时，发送下条命令
                SendNextCmd((type)protoResp.DevType, protoResp.DevID, CmdToSvr.CmdType.SERVER_CMD_CALI, (uint)protoResp.Result);
            }
            catch (Exception ex)
            {
                // Any exception from decoding or handling is logged and the reply is dropped, so
                // neither CaliOk nor the next command is sent.
                LogErr("OnRespCailMsg Exception" + ex.ToString());
            }
        }

        /// <summary>
        /// Handles the second reply layout, whose inner frame is carried in TRespCali.Buf. Unlike
        /// OnRespCailMsg, the command type sits at index 1, the packet is marked as protocol
        /// version 1 with the outer ResultEx, and the V1 header check is used. The rest of the flow
        /// matches the older layout step for step.
        /// </summary>
        private void OnRespCaliPlus(List<byte> data)
        {
            try
            {
                PacketPlusResp protoResp = new PacketPlusResp(0);
                protoResp.ParseProto += new PacketPlusResp.DelegateParse(TRespCali.ParseFrom);
                if (protoResp.Decode(data.ToArray()) < 0)
                {
                    LogErr(string.Format("服务器转发校准协议回应解包失败"));
                    return;
                }

                TRespCali propObj = (TRespCali)protoResp.Proto;
                byte[] body = propObj.Buf.ToArray();
                // Index 1 is read next, so bodies of one byte or fewer are dropped.
                if (body.Length <= 1)
                {
                    return;
                }

                // The as-cast also rejects packet classes that do not derive from
                // CaliBasePacketResp, logging them the same way as an unknown type.
                CaliBasePacketResp pktInfo = CaliPacketFactory.CreatePackageInfo((CaliPacketZWJType)body[1]) as CaliBasePacketResp;

                if (pktInfo == null)
                {
                    LogErr(string.Format("服务器转发校准协议回应解包失败packet == null"));
                    return;
                }
                // Version and extended result are set before Decode so they are already in place
                // while the body is decoded.
                pktInfo.ProtocolVersion = 1;
                pktInfo.resultVersion_1 = protoResp.ResultEx;

                if (pktInfo.Decode(body) < 0)
                {
                    LogErr(string.Format("服务器转发校准协议回应解包失败packet Decode err"));
                    return;
                }

                if (!CheckMiddleRecvBuffer_V1(body))
                {
                    return;
                }

                // Applies the same session filter as the older layout.
                CailMessage cailMessage = GetCailMessage(protoResp);  //解read包（无 message id ）
                if (cailMessage != null)
                {
                    if (pktInfo.SessionID != cailMessage.SessionID)
                    {
                        return;
                    }
                }
                _OnRespZwjPackType = CaliPacketZWJType.INVALID;
                _OnRespXwjPackType = CaliXWJPacketType.INVALID;

                CaliResult respMain = new CaliResult();
                respMain.DevType = protoResp.DevType;
                respMain.DevID = protoResp.DevID;
                respMain.cailResult = true;

                OnRespCailMsgHandle(pktInfo, respMain);

                LogCaliPacket.LogHit(GetstrPacket(body.ToList(), (int)_OnRespZwjPackType, (int)_OnRespXwjPackType, respMain.cailResult ? (byte)(0x01) : (byte)0x02));   //校准数据log,最后0x01和0x02代表回应数据 成功和失败

                if (!respMain.cailResult)
                {
                    return;
                }

                SendMsgToParent_Fastest(NetEvent.type.CaliOk, respMain.DevType, respMain.DevID, 0, cailMessage, null);

                //一组命令下发完毕时，发送下条命令
                SendNextCmd((type)protoResp.DevType, protoResp.DevID, CmdToSvr.CmdType.SERVER_CMD_CALI, (uint)protoResp.Result);
            }
            catch (Exception ex)
            {
                LogErr("OnRespCailMsg Exception" + ex.ToString());
            }
        }

        /// <summary>
        /// Validates a V0 frame in order: at least 6 bytes, then the V0 header via
        /// CaliZWJPacket.CheckHeader_V0, then CRC32. Each failure is logged and returns false at
        /// the first failing check.
        /// </summary>
        private bool CheckMiddleRecvBuffer_V0(byte[] buf)
        {
            if (buf.Length < 6)
            {
                LogErr(string.Format("packet length err: {0}", buf.Length));
                return false;
            }

            if (!CaliZWJPacket.CheckHeader_V0(buf))
            {
                LogErr(string.Format("packet length err: {0}", buf.Length));
                return false;
            }

            if (!CaliZWJPacket.CheckCRC32(buf))
            {
                LogErr(string.Format("packet CRC Check err: {0}", BitConverter.ToString(buf)));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs the same three checks in the same order as the V0 variant, differing only in using
        /// CheckHeader_V1.
        /// </summary>
        private bool CheckMiddleRecvBuffer_V1(byte[] buf)
        {
            if (buf.Length < 6)
            {
                LogErr(string.Format("packet length err: {0}", buf.Length));
                return false;
            }

            if (!CaliZWJPacket.CheckHeader_V1(buf))
            {
                LogErr(string.Format("packet length err: {0}", buf.Length));
                return false;
            }

            if (!CaliZWJPacket.CheckCRC32(buf))
            {
                LogErr(string.Format("packet CRC Check err: {0}", BitConverter.ToString(buf)));
                return false;
            }

            return true;
        }

        private void OnRespCailMsgHandle(CaliZWJPacket pack, CaliResult respMain)
        {
            try
            {
                // The type is recorded before dispatch, so the caller's log shows the ZWJ command
                // type even when no case matches.
                _OnRespZwjPackType = (CaliPacketZWJType)pack.CmdIDEx2;

                switch (pack.CmdIDEx2)
                {
                    // Types other than these four fall through the switch untouched, leaving
                    // respMain as success.
                    case (int)CaliPacketZWJType.XWJ_PROTOCOL:                            //下位机(校准箱)协议
                        HandleXWJProtocol(pack, respMain);
                        break;
                    case (int)CaliPacketZWJType.QUERY_WORK_ST_PROTO:                    //查询设备（子盒）工作状态协议返回  0x81
                        HandleQueryWorkStatusAck(pack, respMain);
                        break;
                    case (int)CaliPacketZWJType.OCCUPY_DEV_CHL_PROTO:                    //占用下位机位置信息 返回  0x82
                        HandleOccupiedDeviceChannelResponse(pack, respMain);
                        break;
                    case (int)CaliPacketZWJType.QUERY_OCCUPY_PROTO:                      //查询占用下位机位置信息返回  0x83
                        HandleQueryOccupiedResponse(pack, respMain);
                        break;

                }
            }
            catch (Exception ex)
            {
                // An exception here is logged and swallowed. The caller still logs the reply and,
                // if cailResult is still true, reports success.
                LogErr("OnRespCailMsgHandle Exception" + ex.ToString());
            }
        }
        /// <summary>
        /// 占用和释放设备返回
        /// </summary>
        private void HandleOccupiedDeviceChannelResponse(CaliZWJPacket pack, CaliResult respMain)
        {
            try
            {
                // A packet of another class yields null, and the early return leaves cailResult at
                // its prior value, which is success by default.
                CaliPacketZWJOccupyResp zwjResp = pack as CaliPacketZWJOccupyResp;
                if (zwjResp == null)
                {
                    LogNC.LogErr("HandleOccupyDevChlAck zwjResp null");
                    return;
                }

                // Result 0 is success. Any other value makes the caller skip CaliOk and the next
                // command.
                respMain.cailResult = zwjResp.Result == 0;

            }
            catch (Exception ex)
            {
                LogNC.LogErr("HandleOccupyDevChlAck Exception:" + ex.ToString());
            }
        }
        /// <summary>
        /// 被占用查询返回
        /// </summary>
        private void HandleQueryOccupiedResponse(CaliZWJPacket pack, CaliResult respMain)
        {
            try
            {
                CaliPacketZWJCheckOccupyResp zwjResp = pack as CaliPacketZWJCheckOccupyResp;
                if (zwjResp == null)
                {
                    LogErr("HandleQueryOccupyDevAck zwjResp null");
                    return;
                }

                // A nonzero Result marks failure and returns before any channel's occupancy is
                // touched.
                if (zwjResp.Result != 0)
                {
                    LogErr(String.Format("查询被占用下位机回应 失败：{0}", zwjResp.Result));
                    respMain.cailResult = false;
                    return;
                }

                // SubDevChlID maps a sub-device number to an 8-bit mask, one bit per channel with
                // the least significant bit first, and the channel number is key*8 + bit. For key
                // 2 and mask 0x05, channels 16 and 18 are marked occupied and channels 17 and 19
                // to 23 free.
                foreach (KeyValuePair<int, byte> vDevOp in zwjResp.SubDevChlID)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        bool occStatus = (vDevOp.Value & (1 << i)) != 0;
                        int chlID = (vDevOp.Key * 8) + i + 0;

                        //获取通道
                        CaliChannel channel = GetCailChannel((type)respMain.DevType, respMain.DevID, chlID);
                        channel.IsOccupy = occStatus;
                    }
                }
                // This line is reached only when Result is 0, so it sets success.
                respMain.cailResult = zwjResp.Result == 0;

            }
            catch (Exception ex)
            {
                LogErr("HandleQueryOccupyDevAck Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// 处理查询设备（子盒）工作响应
        /// </summary>
        private void HandleQueryWorkStatusAck(CaliZWJPacket pack, CaliResult respMain)
        {
            try
            {
                CaliPacketZWJCheckWorkResp zwjResp = pack as CaliPacketZWJCheckWorkResp;
                if (zwjResp == null)
                {
                    LogErr("HandleQueryWorkStatusAck respZwj null");
                    return;
                }
                // Each entry maps a sub-device ID to a status byte, and any nonzero byte marks
                // that box as working. The loop runs before Result is examined, so statuses are
                // written even for a reply that reports failure.
                foreach (KeyValuePair<int, byte> subDevID_SubDevWorkStatus in zwjResp.DevWorkStatusList)
                {
                    GetCailBox((type)respMain.DevType, respMain.DevID, subDevID_SubDevWorkStatus.Key).haveDevWork = subDevID_SubDevWorkStatus.Value == 0 ? false : true;//子盒工作状态
 
                }

                respMain.cailResult = zwjResp.Result == 0;
            }
            catch (Exception ex)
            {
                LogErr("HandleQueryWorkStatusAck Exception:" + ex.ToString());
            }
        }

        #endregion
        #endregion
    }
}
