/*
 * Handles the calibration replies that lower-level machines send back inside a
 * CaliPacketZWJMsgTransmitResp. Each handler decodes the inner buffer from GetXwjMsgBuffer into
 * its own response packet type, then records the outcome on the CaliCmdReplyMsg through
 * SetReplyType or SetRespException. Set-style handlers only pass on the packet's success flag and
 * result code. Get-style handlers first require success, then either put measured values on the
 * reply or find the CaliXwjBox with LookForCaliXwjBox and write the decoded fields into it. The
 * reply's DevType, DevID and XwjID pick that box, and its StepADType, RangeIndex and SegIndex pick
 * the calibration slot.
 */
using System;
using System.Text;

namespace Network
{
    /// <summary>
    /// 校准下位机回应处理
    /// </summary>
    public partial class Client : OnLineEx, IClient
    {
        #region 校准校准段数 成功返回
        /// <summary>
        /// 收到获取校准段数成功结果
        /// </summary>
        /// <param name="msg"></param>
        private void OnGetCaliSegmentResp(NetworkBase.CaliPacketZWJMsgTransmitResp resp,Common.NewCali.CaliCmdReplyMsg reply)
        {
            // Decoding also runs inside the try, so a malformed buffer ends up as an exception
            // reply instead of an exception that reaches the caller.
            try
            {
                // A new packet object is built for each reply, and the decoded packet is not kept
                // once this method returns.
                NetworkBase.CaliXWJGetCaliSegmentResp pkt = new NetworkBase.CaliXWJGetCaliSegmentResp();
                // Decode parses the lower-machine payload carried inside the transmit response.
                // The packet's Result and CaliSegment mean nothing until this call has run.
                pkt.Decode(resp.GetXwjMsgBuffer());
                // This check runs before the device lookup. A failed reply carries only its result
                // code, so CaliSegment must not be read and the cached box must stay as it was.
                if(!pkt.IsSuccess()) //成功才会有后面返回的数据
                {
                    // Passing false together with the device's own result code lets the caller
                    // tell a refused command apart from a local exception, which goes through
                    // SetRespException instead.
                    reply.SetReplyType(false,pkt.Result);
                    return;
                }
                // The box is found from the identifiers the request was sent with, not from
                // anything in the packet. The reply object must therefore still hold the original
                // DevType, DevID and XwjID.
                Common.NewCali.CaliXwjBox currDev=LookForCaliXwjBox(reply.DevType,reply.DevID,reply.XwjID);
                if(currDev==null)
                {
                    // A missing box is reported as an exception reply even though the device
                    // itself answered with success, so the caller does not treat unstored data as
                    // stored.
                    reply.SetRespException();
                    Common.LogNC.LogErr(string.Format("未找到下位机:{0}-{1}-{2}",reply.DevType,reply.DevID,reply.XwjID));
                    return;
                }
                // Only data collectors and XieBianQi devices keep segment counts here. For any
                // other device type the box is left unchanged, and the reply is still marked
                // successful below.
                if((currDev.XwjType==Common.NewCali.CaliEnum.XwjTypes.DataCollector)||
                    (currDev.XwjType==Common.NewCali.CaliEnum.XwjTypes.XieBianQi))
                {
                    // The one segment count in the packet is applied to every channel of the box
                    // for the requested range. For a data collector, ChlCount is filled by
                    // OnSetDevConfigResp from LogicChlNum. When ChlCount is 0 the loop writes
                    // nothing, but success is still reported.
                    for(int chlIndex=0;chlIndex<currDev.ChlCount;chlIndex++)
                    {
                        // Box methods take 1-based channel numbers. With ChlCount 8 the loop
                        // writes channels 1 through 8.
                        int chlNumForProg=chlIndex+1;
                        // The step type picks the table that receives the count: the four current
                        // steps go to the current segment table and the other listed steps to the
                        // voltage table. A step type that is not listed writes nothing.
                        switch(reply.StepADType)
                        {
                            case Common.NewCali.CaliEnum.StepADTypes.ChargeStep: //充电的数据采集步
                            case Common.NewCali.CaliEnum.StepADTypes.DischargeStep://放电的数据采集步
                            case Common.NewCali.CaliEnum.StepADTypes.CheckCurrCharge://检查充电数据步
                            case Common.NewCali.CaliEnum.StepADTypes.CheckCurrDischarge://检查放电数据步
                                // RangeIndex comes from the request, so the count lands in the
                                // range that was asked about, for every channel.
                                currDev.SetChlCurrSeg(chlNumForProg,reply.RangeIndex,pkt.CaliSegment);
                                break;
                            case Common.NewCali.CaliEnum.StepADTypes.ChargeVoltStep://充电电压的数据采集步
                            case Common.NewCali.CaliEnum.StepADTypes.DischargeVoltStep://放电电压的数据采集步
                            case Common.NewCali.CaliEnum.StepADTypes.CheckVoltCharge://检查电压数据步
                            case Common.NewCali.CaliEnum.StepADTypes.CheckVoltDischarge://检查电压数据步
                            // JiaoYanDianLiu is grouped here with the voltage steps, so its count
                            // goes into the voltage segment table, not the current one.
                            case Common.NewCali.CaliEnum.StepADTypes.JiaoYanDianYa:
                            case Common.NewCali.CaliEnum.StepADTypes.JiaoYanDianLiu:
                            case Common.NewCali.CaliEnum.StepADTypes.YouDianYaGen:
                            case Common.NewCali.CaliEnum.StepADTypes.YouDianYaGao:
                                currDev.SetChlVoltSeg(chlNumForProg,reply.RangeIndex,pkt.CaliSegment);
                                break;
                        }
                    }
                }
                // Success is recorded only after the box has been updated, so a caller that sees
                // success can read the new counts straight away.
                reply.SetReplyType(true,pkt.Result);
            }
            catch(Exception exp)
            {
                //异常消息要单独发出
                reply.SetRespException();
                // exp.ToString() keeps the exception type, message and stack trace, and the three
                // identifiers tie the log line to one device.
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 获取校准段数回应异常：{3}",reply.DevType,reply.DevID,reply.XwjID,exp.ToString()));
            }
        }
        #endregion

        #region 下位机设置当前量程档位通道的校准段数 成功返回
        /// <summary>
        /// 设置当前量程档位通道的校准段数
        /// </summary>
        /// <param name="msg"></param>
        private void OnSetCaliSegmentResp(NetworkBase.CaliPacketZWJMsgTransmitResp resp,Common.NewCali.CaliCmdReplyMsg reply)
        {
            // Set-style handler: no device state is changed, and the reply only records whether
            // the lower machine accepted the new segment count.
            try
            {
                NetworkBase.CaliXWJSetCaliSegmentResp pkt=new NetworkBase.CaliXWJSetCaliSegmentResp();
                // The packet is decoded even though only its result is used, because IsSuccess and
                // Result come from the decoded fields.
                pkt.Decode(resp.GetXwjMsgBuffer());
                // Success or failure and the device's result code are both copied in one call, so
                // a refused set still reaches the caller with its code.
                reply.SetReplyType(pkt.IsSuccess(),pkt.Result);
            }
            catch(Exception exp)
            {
                //异常消息要单独发出
                reply.SetRespException();
                // Any decoding failure turns into an exception reply, and the log line names the
                // operation and the device.
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 设置当前量程档位通道校准段数回应异常：{3}",reply.DevType,reply.DevID,reply.XwjID,exp.ToString()));
            }
        }
        #endregion

        #region 获取下位机设置当前量程档位通道的校准数据 成功返回
        /// <summary>
        /// 获取下位机设置当前量程档位通道的校准数据 成功返回
        /// </summary>
        /// <param name="resp"></param>
        /// <param name="reply"></param>
        private void OnGetCaliXwjGetCaliDataResp(NetworkBase.CaliPacketZWJMsgTransmitResp resp,Common.NewCali.CaliCmdReplyMsg reply)
        {
            // Unlike the segment handler, this one updates a single channel and segment slot,
            // chosen by the packet's channel address and the request's range and segment.
            try
            {
                NetworkBase.CaliXWJGetCaliDataResp pkt=new NetworkBase.CaliXWJGetCaliDataResp();
                pkt.Decode(resp.GetXwjMsgBuffer());
                // A failed reply has no K or B values, so nothing in the box may be touched.
                if(!pkt.IsSuccess()) //成功才会有后面返回的数据
                {
                    reply.SetReplyType(false,pkt.Result);
                    return;
                }
                // The lookup uses the request identifiers. A box that is not found gives an
                // exception reply even though the device reported success.
                Common.NewCali.CaliXwjBox currDev=LookForCaliXwjBox(reply.DevType,reply.DevID,reply.XwjID);
                if(currDev==null)
                {
                    reply.SetRespException();
                    Common.LogNC.LogErr(string.Format("未找到下位机:{0}-{1}-{2}",reply.DevType,reply.DevID,reply.XwjID));
                    return;
                }
                // Unlike the segment reply, the channel comes from the packet, not from a loop.
                // For example, address 3 becomes channel 4.
                int chlNumForProg=pkt.ChannelAddr+1;//从0开始转为1
                // Step type, range and segment all come from the request, so the K/B pair is
                // stored at the exact slot the request named.
                Common.NewCali.CaliEnum.StepADTypes adType=reply.StepADType;
                int rangeIndex=reply.RangeIndex;
                int segIndex=reply.SegIndex;
                // Other device types skip the update completely and still get a success reply.
                if((currDev.XwjType==Common.NewCali.CaliEnum.XwjTypes.DataCollector)||
                    (currDev.XwjType==Common.NewCali.CaliEnum.XwjTypes.XieBianQi))
                {
                    // This stays null if the step type matches no case below. The second and third
                    // switches then match nothing either, so nothing is written.
                    Common.NewCali.CaliXwjKB chlKBVals=null;
                    //先取出现有验证电压电流的值
                    switch(adType)
                    {
                        // The current record is read first, so the pair this reply does not carry
                        // keeps its value when the record is written back. The step types split
                        // across four tables: CV, CC, DV and DC.
                        case Common.NewCali.CaliEnum.StepADTypes.CheckVoltCharge:
                        case Common.NewCali.CaliEnum.StepADTypes.CheckVoltDischarge:
                        case Common.NewCali.CaliEnum.StepADTypes.YouDianYaGen:
                        case Common.NewCali.CaliEnum.StepADTypes.YouDianYaGao:
                            chlKBVals=currDev.GetChlCVKBVal(chlNumForProg,rangeIndex,segIndex);
                            break;
                        case Common.NewCali.CaliEnum.StepADTypes.CheckCurrCharge:
                        case Common.NewCali.CaliEnum.StepADTypes.CheckCurrDischarge:
                            chlKBVals=currDev.GetChlCCKBVal(chlNumForProg,rangeIndex,segIndex);
                            break;
                        case Common.NewCali.CaliEnum.StepADTypes.ChargeVoltStep:
                        case Common.NewCali.CaliEnum.StepADTypes.DischargeVoltStep:
                        case Common.NewCali.CaliEnum.StepADTypes.JiaoYanDianYa:
                        case Common.NewCali.CaliEnum.StepADTypes.JiaoYanDianLiu:
                            chlKBVals=currDev.GetChlDVKBVal(chlNumForProg,rangeIndex,segIndex);
                            break;
                        case Common.NewCali.CaliEnum.StepADTypes.ChargeStep:
                        case Common.NewCali.CaliEnum.StepADTypes.DischargeStep:
                            chlKBVals=currDev.GetChlDCKBVal(chlNumForProg,rangeIndex,segIndex);
                            break;
                    }
                    // Each handled step type overwrites exactly one pair. CheckCurrCharge,
                    // CheckVoltCharge, YouDianYaGen, ChargeVoltStep, JiaoYanDianYa and ChargeStep
                    // set AD_K/AD_B. The six remaining handled types set DA_K/DA_B.
                    switch(adType)
                    {
                        case Common.NewCali.CaliEnum.StepADTypes.CheckCurrCharge:
                        case Common.NewCali.CaliEnum.StepADTypes.CheckVoltCharge:
                        case Common.NewCali.CaliEnum.StepADTypes.YouDianYaGen:
                        case Common.NewCali.CaliEnum.StepADTypes.ChargeVoltStep:
                        case Common.NewCali.CaliEnum.StepADTypes.JiaoYanDianYa:
                        case Common.NewCali.CaliEnum.StepADTypes.ChargeStep:
                            // K and B are cast to int before they go into the IntBeforKB part of
                            // the record.
                            chlKBVals.IntBeforKB.AD_K=(int)pkt.KValue;
                            chlKBVals.IntBeforKB.AD_B=(int)pkt.BValue;
                            break;
                        case Common.NewCali.CaliEnum.StepADTypes.CheckCurrDischarge:
                        case Common.NewCali.CaliEnum.StepADTypes.CheckVoltDischarge:
                        case Common.NewCali.CaliEnum.StepADTypes.YouDianYaGao:
                        case Common.NewCali.CaliEnum.StepADTypes.DischargeStep:
                        case Common.NewCali.CaliEnum.StepADTypes.DischargeVoltStep:
                        case Common.NewCali.CaliEnum.StepADTypes.JiaoYanDianLiu:
                            chlKBVals.IntBeforKB.DA_K=(int)pkt.KValue;
                            chlKBVals.IntBeforKB.DA_B=(int)pkt.BValue;
                            break;
                    }
                    // The record goes back to the same table and slot it was read from. For
                    // example, DischargeVoltStep reads from the DV table, sets DA_K and DA_B, then
                    // stores into the DV table.
                    switch(adType)
                    {
                        case Common.NewCali.CaliEnum.StepADTypes.CheckVoltCharge:
                        case Common.NewCali.CaliEnum.StepADTypes.CheckVoltDischarge:
                        case Common.NewCali.CaliEnum.StepADTypes.YouDianYaGen:
                        case Common.NewCali.CaliEnum.StepADTypes.YouDianYaGao:
                            currDev.SetChlCVKBVal(chlNumForProg,rangeIndex,segIndex,chlKBVals);
                            break;
                        case Common.NewCali.CaliEnum.StepADTypes.CheckCurrCharge:
                        case Common.NewCali.CaliEnum.StepADTypes.CheckCurrDischarge:
                            currDev.SetChlCCKBVal(chlNumForProg,rangeIndex,segIndex,chlKBVals);
                            break;
                        case Common.NewCali.CaliEnum.StepADTypes.ChargeVoltStep:
                        case Common.NewCali.CaliEnum.StepADTypes.DischargeVoltStep:
                        case Common.NewCali.CaliEnum.StepADTypes.JiaoYanDianYa:
                        case Common.NewCali.CaliEnum.StepADTypes.JiaoYanDianLiu:
                            currDev.SetChlDVKBVal(chlNumForProg,rangeIndex,segIndex,chlKBVals);
                            break;
                        case Common.NewCali.CaliEnum.StepADTypes.ChargeStep:
                        case Common.NewCali.CaliEnum.StepADTypes.DischargeStep:
                            currDev.SetChlDCKBVal(chlNumForProg,rangeIndex,segIndex,chlKBVals);
                            break;
                    }
                }
                // Success is set only after the write-back, so a caller that sees success finds
                // the new K/B values already in the box.
                reply.SetReplyType(true,pkt.Result);
            }
            catch(Exception exp)
            {
                //异常消息要单独发出
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 获取校准数据回应异常：{3}",reply.DevType,reply.DevID,reply.XwjID,exp.ToString()));
            }
        }
        #endregion

        #region 下位机设置当前量程档位通道的校准数据 成功返回
        /// <summary>
        /// 下位机设置当前量程档位通道的校准数据 成功返回
        /// </summary>
        /// <param name="resp"></param>
        /// <param name="reply"></param>
        private void OnSetCaliDataResp(NetworkBase.CaliPacketZWJMsgTransmitResp resp,Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                // Set-style handler: the box keeps its calibration data, and the reply only shows
                // whether the device stored what was sent.
                NetworkBase.CaliXWJSetCaliDataResp pkt=new NetworkBase.CaliXWJSetCaliDataResp();
                pkt.Decode(resp.GetXwjMsgBuffer());
                reply.SetReplyType(pkt.IsSuccess(),pkt.Result);
            }
            catch(Exception exp)
            {
                //异常消息要单独发出
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 设置当前量程档位通道校准数据回应异常：{3}",reply.DevType,reply.DevID,reply.XwjID,exp.ToString()));
            }
        }
        #endregion

        #region 设置校准信息 成功返回
        /// <summary>
        /// 设置校准信息
        /// </summary>
        /// <param name="resp"></param>
        /// <param name="reply"></param>
        private void OnSetCaliBaseInfoResp(NetworkBase.CaliPacketZWJMsgTransmitResp resp,Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                // Only the device's acknowledgement is recorded. The base information held in the
                // box is not changed by a set reply.
                NetworkBase.CaliXWJSetCaliBaseInfoResp pkt=new NetworkBase.CaliXWJSetCaliBaseInfoResp();
                pkt.Decode(resp.GetXwjMsgBuffer());
                reply.SetReplyType(pkt.IsSuccess(),pkt.Result);
            }
            catch(Exception exp)
            {
                //异常消息要单独发出
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 设置校准信息回应异常：{3}",reply.DevType,reply.DevID,reply.XwjID,exp.ToString()));
            }
        }
        #endregion

        #region 获取下位机校准信息 
        /// <summary>
        /// 获取校准信息
        /// </summary>
        /// <param name="resp"></param>
        /// <param name="reply"></param>
        private void OnGetCaliBaseInfoResp(NetworkBase.CaliPacketZWJMsgTransmitResp resp,Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                NetworkBase.CaliXWJGetCaliBaseInfoResp pkt=new NetworkBase.CaliXWJGetCaliBaseInfoResp();
                pkt.Decode(resp.GetXwjMsgBuffer());
                // A failed reply has no calibration time, versions or name, so the box keeps its
                // previous base information.
                if(!pkt.IsSuccess()) //成功才会有后面返回的数据
                {
                    reply.SetReplyType(false,pkt.Result);
                    return;
                }
                //更新数据
                Common.NewCali.CaliXwjBox currXwj=LookForCaliXwjBox(reply.DevType,reply.DevID,reply.XwjID);
                // A box that is not found gives an exception reply even though the device answered
                // with success.
                if(currXwj==null)
                {
                    reply.SetRespException();
                    Common.LogNC.LogErr(string.Format("未找到下位机:{0}-{1}-{2}",reply.DevType,reply.DevID,reply.XwjID));
                    return;
                }
                // The calibration time and the calibration and tool software versions are copied
                // straight from the packet onto the box.
                currXwj.CaliTime=pkt.CaliDateTime;
                currXwj.CaliSoftVer=pkt.CaliSoftVer;
                currXwj.ToolSoftVer=pkt.CaliToolSoftVer;
                // The name bytes are decoded with Encoding.Default, the system's default code
                // page. NUL characters are then removed, so padding in a fixed-size field does not
                // show up in the name.
                currXwj.CaliPerson=System.Text.Encoding.Default.GetString(pkt.CaliPersion).Replace("\0","");
                // This reads the raw buffer again, not the decoded packet. When the byte at offset
                // 5 is zero, the decoded name is thrown away and replaced by "UNKNOWN".
                if(resp.GetXwjMsgBuffer()[5]==0)
                {
                    currXwj.CaliPerson="UNKNOWN";
                }
                // The K/B change count is cast to int and stored as-is.
                currXwj.ChangeCountKB=(int)pkt.kbChangeTime;
                // Success comes last, after all the base-information fields have been written.
                reply.SetReplyType(true,pkt.Result);
            }
            catch(Exception exp)
            {
                //异常消息要单独发出
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2}  获取校准信息回应异常：{3}",reply.DevType,reply.DevID,reply.XwjID,exp.ToString()));
            }
        }
        #endregion

        #region 设置单步步命令 成功返回
        /// <summary>
        /// 设置单步步命令
        /// </summary>
        /// <param name="resp"></param>
        /// <param name="reply"></param>
        private void OnSetStepResp(NetworkBase.CaliPacketZWJMsgTransmitResp resp,Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                // The step reply is decoded with the CV step response type, and only its success
                // flag and result are used.
                NetworkBase.CaliXWJSetStepCVResp pkt=new NetworkBase.CaliXWJSetStepCVResp();
                pkt.Decode(resp.GetXwjMsgBuffer());
                // No step parameters are cached, and the reply only records whether the step was
                // accepted.
                reply.SetReplyType(pkt.IsSuccess(),pkt.Result);
            }
            catch(Exception exp)
            {
                //异常消息要单独发出
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 设置工步回应异常：{3}",reply.DevType,reply.DevID,reply.XwjID,exp.ToString()));
            }
        }
        #endregion

        #region 获取下位机通道采样信息 成功返回
        /// <summary>
        /// 获取下位机通道采样信息
        /// </summary>
        /// <param name="resp"></param>
        /// <param name="reply"></param>
        private void OnGetSampleInfoResp(NetworkBase.CaliPacketZWJMsgTransmitResp resp,Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                NetworkBase.CaliXWJGetSampleInfoResp pkt=new NetworkBase.CaliXWJGetSampleInfoResp();
                pkt.Decode(resp.GetXwjMsgBuffer());
                // A failed reply carries no readings, so VoltValue and CurrValue on the reply are
                // left unset.
                if(!pkt.IsSuccess()) //成功才会有后面返回的数据
                {
                    reply.SetReplyType(false,pkt.Result);
                    return;
                }
                //填充数据
                reply.VoltValue=Common.SystemUnit.ToBaseValue((float)((int)pkt.VolValue),Common.Unit.UnitIndex.Volt18);//电压
                // The raw readings are cast to int and then to float before unit conversion.
                // Current is read in the mA35 unit, and voltage, on the line before, in the Volt18
                // unit. ToBaseValue converts both into base units.
                reply.CurrValue=Common.SystemUnit.ToBaseValue((float)((int)pkt.CurValue),Common.Unit.UnitIndex.mA35);//电流
                // The readings go onto the reply, not the box, so they are not cached on the
                // device.
                reply.SetReplyType(true,pkt.Result);
            }
            catch(Exception exp)
            {
                //异常消息要单独发出
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 获取通道采样信息回应异常：{3}",reply.DevType,reply.DevID,reply.XwjID,exp.ToString()));
            }
        }
        #endregion

        #region 获取下位机原始AD转换后的电压与电流 成功返回
        /// <summary>
        /// 获取下位机原始AD转换后的电压与电流
        /// </summary>
        /// <param name="resp"></param>
        /// <param name="reply"></param>
        private void OnGetVoltCurrResp(NetworkBase.CaliPacketZWJMsgTransmitResp resp,Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                NetworkBase.CaliXWJGetVoltCurrResp pkt=new NetworkBase.CaliXWJGetVoltCurrResp();
                pkt.Decode(resp.GetXwjMsgBuffer());
                // A failed reply has no voltage or current to read.
                if(!pkt.IsSuccess()) //成功才会有后面返回的数据
                {
                    reply.SetReplyType(false,pkt.Result);
                    return;
                }
                //填充数据
                reply.VoltValue=Common.SystemUnit.ToBaseValue((float)((int)pkt.VolValue),Common.Unit.UnitIndex.Volt18);//电压
                // The conversion is the same as in the sampling-information handler, but this
                // handler reads the packet's CurrValue field, not CurValue.
                reply.CurrValue=Common.SystemUnit.ToBaseValue((float)((int)pkt.CurrValue),Common.Unit.UnitIndex.mA35);//电流
                reply.SetReplyType(true,pkt.Result);
            }
            catch(Exception exp)
            {
                //异常消息要单独发出
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2}  获取通道校准原始电压或电流值回应异常：{3}",reply.DevType,reply.DevID,reply.XwjID,exp.ToString()));
            }
        }
        #endregion

        #region 设置通道关闭命令 成功返回
        /// <summary>
        /// 设置通道关闭命令
        /// </summary>
        /// <param name="resp"></param>
        /// <param name="reply"></param>
        private void OnSetChannelShutResp(NetworkBase.CaliPacketZWJMsgTransmitResp resp,Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {

                // Set-style handler: closing a channel changes no cached state here, and only the
                // device's acknowledgement is recorded.
                NetworkBase.CaliXWJSetChannelShutResp pkt=new NetworkBase.CaliXWJSetChannelShutResp();
                pkt.Decode(resp.GetXwjMsgBuffer());
                reply.SetReplyType(pkt.IsSuccess(),pkt.Result);
            }
            catch(Exception exp)
            {
                //异常消息要单独发出
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 设置通道关闭命令回应异常：{3}",reply.DevType,reply.DevID,reply.XwjID,exp.ToString()));
            }
        }
        #endregion

        #region 获取辅助通道电压温度值 成功返回
        /// <summary>
        /// 获取辅助通道电压温度值
        /// </summary>
        /// <param name="resp"></param>
        /// <param name="reply"></param>
        private void OnGetAucChannelValueResp(NetworkBase.CaliPacketZWJMsgTransmitResp resp,Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                NetworkBase.CaliXWJGetAucChannelValueResp pkt=new NetworkBase.CaliXWJGetAucChannelValueResp();
                pkt.Decode(resp.GetXwjMsgBuffer());
                // A failed reply carries no auxiliary readings.
                if(!pkt.IsSuccess()) //成功才会有后面返回的数据
                {
                    reply.SetReplyType(false,pkt.Result);
                    return;
                }
                //填充数据
                reply.VoltValue=Common.SystemUnit.ToBaseValue((float)((int)pkt.VolValue),Common.Unit.UnitIndex.Volt18);//电压
                // Unlike the voltage, the temperature is stored with no unit conversion. It is
                // only widened to double.
                reply.TempValue=(double)pkt.TempValue;
                reply.SetReplyType(true,pkt.Result);
            }
            catch(Exception exp)
            {
                //异常消息要单独发出
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 获取辅助通道电压温度值回应异常：{3}",reply.DevType,reply.DevID,reply.XwjID,exp.ToString()));
            }
        }
        #endregion

        #region 获取温度基本信息 成功返回
        /// <summary>
        /// 获取温度基本信息
        /// </summary>
        /// <param name="resp"></param>
        /// <param name="reply"></param>
        private void OnGetTemperatureValueResp(NetworkBase.CaliPacketZWJMsgTransmitResp resp,Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                NetworkBase.CaliXWJGetTemperatureValueResp pkt=new NetworkBase.CaliXWJGetTemperatureValueResp();
                pkt.Decode(resp.GetXwjMsgBuffer());
                // A failed reply leaves the cached temperature range as it was.
                if(!pkt.IsSuccess()) //成功才会有后面返回的数据
                {
                    reply.SetReplyType(false,pkt.Result);
                    return;
                }
                //更新数据
                Common.NewCali.CaliXwjBox currDev=LookForCaliXwjBox(reply.DevType,reply.DevID,reply.XwjID);
                if(currDev==null)
                {
                    reply.SetRespException();
                    Common.LogNC.LogErr(string.Format("未找到下位机:{0}-{1}-{2}",reply.DevType,reply.DevID,reply.XwjID));
                    return;
                }
                // TempRange is created the first time it is needed and reused after that, so later
                // replies overwrite its limits in place.
                if(currDev.TempRange==null)
                {
                    currDev.TempRange=new Common.NewCali.CaliTempRange();
                }
                // Both limits go through the same int-then-float cast as voltages and are
                // converted from the DegreeCelsius113 unit into base units.
                currDev.TempRange.SetUpper(Common.SystemUnit.ToBaseValue((float)((int)pkt.MaxTemperatureLimit),Common.Unit.UnitIndex.DegreeCelsius113));
                currDev.TempRange.SetLower(Common.SystemUnit.ToBaseValue((float)((int)pkt.MinTemperatureLimit),Common.Unit.UnitIndex.DegreeCelsius113));
                // Precision is stored as a plain integer with no unit conversion.
                currDev.TempRange.SetPrecision((int)pkt.TemperaturePrecision);                
                // TempType is cast directly from the packet's number. A value with no matching
                // TempComponentTypes member is still stored, because C# enum casts do not check
                // the value.
                currDev.TempRange.TempType=(Common.NewCali.CaliEnum.TempComponentTypes)(int)pkt.TemperatureType;
                reply.SetReplyType(true,pkt.Result);
            }
            catch(Exception exp)
            {
                //异常消息要单独发出
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 获取温度基本信息回应异常：{3}",reply.DevType,reply.DevID,reply.XwjID,exp.ToString()));
            }
        }
        #endregion

        #region 设置热电偶、热敏电阻对照表 成功返回
        /// <summary>
        /// 设置热电偶、热敏电阻对照表
        /// </summary>
        /// <param name="resp"></param>
        /// <param name="reply"></param>
        private void OnCaliXwjSetTresistorTableResp(NetworkBase.CaliPacketZWJMsgTransmitResp resp,Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                // Set-style handler: the table's contents are not kept here, and only whether the
                // device accepted the table is recorded.
                NetworkBase.CaliXWJSetTresistorTableResp pkt=new NetworkBase.CaliXWJSetTresistorTableResp();
                pkt.Decode(resp.GetXwjMsgBuffer());
                reply.SetReplyType(pkt.IsSuccess(),pkt.Result);
            }
            catch(Exception exp)
            {
                //异常消息要单独发出
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 设置热电偶、热敏电阻对照表回应异常：{3}",reply.DevType,reply.DevID,reply.XwjID,exp.ToString()));
            }
        }
        #endregion

        #region 查询设置操作结果 成功返回
        /// <summary>
        /// 查询设置操作结果
        /// </summary>
        /// <param name="resp"></param>
        /// <param name="reply"></param>
        private void OnCheckOperaResultResp(NetworkBase.CaliPacketZWJMsgTransmitResp resp,Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                // Only the result of the check is passed on. Which earlier operation it refers to
                // depends on the request, not on this reply.
                NetworkBase.CaliXWJCheckOperaResultResp pkt=new NetworkBase.CaliXWJCheckOperaResultResp();
                pkt.Decode(resp.GetXwjMsgBuffer());
                reply.SetReplyType(pkt.IsSuccess(),pkt.Result);
            }
            catch(Exception exp)
            {
                //异常消息要单独发出
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 查询设置操作结果回应异常：{3}",reply.DevType,reply.DevID,reply.XwjID,exp.ToString()));
            }
        }
        #endregion

        #region 开始或停止校准 成功返回
        /// <summary>
        /// 开始或停止校准 成功返回
        /// </summary>
        /// <param name="resp"></param>
        /// <param name="reply"></param>
        private void OnStartOrEndCaliResp(NetworkBase.CaliPacketZWJMsgTransmitResp resp,Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                // One handler serves both start and stop. The reply records only success and the
                // result code, not which of the two was requested.
                NetworkBase.CaliXWJBeginCaliResp pkt=new NetworkBase.CaliXWJBeginCaliResp();
                pkt.Decode(resp.GetXwjMsgBuffer());
                reply.SetReplyType(pkt.IsSuccess(),pkt.Result);
            }
            catch(Exception exp)
            {
                //异常消息要单独发出
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 开始或停止校准回应异常：{3}",reply.DevType,reply.DevID,reply.XwjID,exp.ToString()));
            }
        }
        #endregion

        #region 通知初始NVRAM
        /// <summary>
        /// 通知初始NVRAM
        /// </summary>
        /// <param name="resp"></param>
        /// <param name="reply"></param>
        private void OnInitEEPROMResp(NetworkBase.CaliPacketZWJMsgTransmitResp resp,Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                NetworkBase.CaliSetCartonNoResp pkt=new NetworkBase.CaliSetCartonNoResp();
                pkt.Decode(resp.GetXwjMsgBuffer());
                reply.SetReplyType(pkt.IsSuccess(),pkt.Result);
            }
            catch(Exception exp)
            {
                //异常消息要单独发出
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 通知初始NVRAM中的内容回应异常：{3}",reply.DevType,reply.DevID,reply.XwjID,exp.ToString()));
            }
        }
        #endregion

        #region 设置有效量程数
        /// <summary>
        /// 设置有效量程数 成功返回
        /// </summary>
        /// <param name="resp"></param>
        /// <param name="reply"></param>
        private void OnSetValidRangeNumResp(NetworkBase.CaliPacketZWJMsgTransmitResp resp,Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                // Set-style handler: the box is not updated with the new range count, and the
                // reply only shows acceptance.
                NetworkBase.CaliXWJSetValidRangeNumResp pkt=new NetworkBase.CaliXWJSetValidRangeNumResp();
                pkt.Decode(resp.GetXwjMsgBuffer());
                reply.SetReplyType(pkt.IsSuccess(),pkt.Result);
            }
            catch(Exception exp)
            {
                //异常消息要单独发出
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 设置有效量程数回应异常：{3}",reply.DevType,reply.DevID,reply.XwjID,exp.ToString()));
            }
        }
        #endregion

        #region 设置温度类型
        /// <summary>
        /// 设置温度类型
        /// </summary>
        /// <param name="resp"></param>
        /// <param name="reply"></param>
        private void OnSetCaliXwjSetTempTypeResp(NetworkBase.CaliPacketZWJMsgTransmitResp resp,Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                // Set-style handler: the box's TempRange and TempType are left unchanged, and only
                // the device's acknowledgement is recorded.
                NetworkBase.CaliXWJSetTempTypeResp pkt=new NetworkBase.CaliXWJSetTempTypeResp();
                pkt.Decode(resp.GetXwjMsgBuffer());
                reply.SetReplyType(pkt.IsSuccess(),pkt.Result);
            }
            catch(Exception exp)
            {
                //异常消息要单独发出
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 设置温度类型回应异常：{3}",reply.DevType,reply.DevID,reply.XwjID,exp.ToString()));
            }
        }
        #endregion

        #region 设下位机未知属性
        /// <summary>
        /// 设下位机未知属性
        /// </summary>
        /// <param name="resp"></param>
        /// <param name="reply"></param>
        private void OnSetDevConfigResp(NetworkBase.CaliPacketZWJMsgTransmitResp resp,Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                NetworkBase.CaliXWJSetDevConfigResp pkt=new NetworkBase.CaliXWJSetDevConfigResp();
                pkt.Decode(resp.GetXwjMsgBuffer());
                // A failed reply carries no configuration fields, so the box keeps its earlier
                // configuration.
                if(!pkt.IsSuccess()) //成功才会有后面返回的数据
                {
                    reply.SetReplyType(false,pkt.Result);
                    return;
                }
                //更新数据
                Common.NewCali.CaliXwjBox currDev=LookForCaliXwjBox(reply.DevType,reply.DevID,reply.XwjID);
                // A box that is not found gives an exception reply even though the device answered
                // with success.
                if(currDev==null)
                {
                    reply.SetRespException();
                    Common.LogNC.LogErr(string.Format("未找到下位机:{0}-{1}-{2}",reply.DevType,reply.DevID,reply.XwjID));
                    return;
                }
                // Multimeter settings are copied only when readOrSet is 0. The data collector and
                // auxiliary device fields further down are copied whatever readOrSet holds.
                if(pkt.readOrSet==0)
                {
                    // Only a digital-multimeter box receives these fields, and its XwjMultimeter
                    // is created the first time it is needed.
                    if(currDev.XwjType==Common.NewCali.CaliEnum.XwjTypes.XwjDigitalMultimeter)
                    {
                        //数字多用表
                        if(currDev.XwjMultimeter==null)
                        {
                            currDev.XwjMultimeter=new Common.NewCali.XwjMultimeterInfo();
                        }
                        currDev.XwjMultimeter.MeterVoltRange=pkt.MultimeterVoltRange;//电压量程
                        currDev.XwjMultimeter.MeterVoltPrecision=pkt.MultimeterVoltPrecision;//电压精度
                        currDev.XwjMultimeter.MeterCurrRange=pkt.MultimeterCurrRange;//电流量程
                        currDev.XwjMultimeter.MeterCurrPrecision=pkt.MultimeterCurrPrecision;//电流精度
                        // The shunt resistance is converted from the omega100 unit and stored on
                        // the box itself, not on XwjMultimeter.
                        currDev.SplitFlow =Common.SystemUnit.ToBaseValue((float)(pkt.ResistanceValue),Common.Unit.UnitIndex.omega100);//分流电阻
                        currDev.XwjMultimeter.MeterSampleType=pkt.XWJSampleType;//多用表采样类型
                    }
                }
                // For a data collector, LogicChlNum becomes ChlCount. OnGetCaliSegmentResp uses
                // ChlCount as its channel loop bound, so this reply decides how many channels
                // later segment counts reach.
                if(currDev.XwjType==Common.NewCali.CaliEnum.XwjTypes.DataCollector)
                {
                    currDev.SampleRate=(Common.NewCali.CaliEnum.SampRateTypes)(int)pkt.SampleRate;//采样率
                    currDev.DvSupport=pkt.CVDSupport; //Dv支持
                    currDev.LogicStart=(int)pkt.LogicStart;//逻辑起始通道
                    currDev.ChlCount=(int)pkt.LogicChlNum; //逻辑通道数
                    currDev.DesignChlNum=(int)pkt.DesignChlNum;//设计通道数
                }
                else if(currDev.XwjType==Common.NewCali.CaliEnum.XwjTypes.XwjAuxiliaryMeasurementDevice)
                {
                    // An auxiliary measurement device keeps ChlCount unchanged and stores its
                    // channel numbers in the Tool fields instead. Any other device type gets none
                    // of these fields.
                    currDev.SampleRate=(Common.NewCali.CaliEnum.SampRateTypes)(int)pkt.SampleRate;//采样率
                    currDev.DvSupport=pkt.CVDSupport; //Dv支持
                    currDev.LogicStart=(int)pkt.LogicStart;//逻辑起始通道

                    currDev.ToolLogicChlNum=(int)pkt.ToolLogicChlNum;//辅助采样逻辑通道数
                    currDev.ToolDesignChlNum=(int)pkt.ToolDesignChlNum;//辅助采样设计通道数
                }
                // Success is reported for every device type once the matching fields, if any, have
                // been copied.
                reply.SetReplyType(true,pkt.Result);
            }
            catch(Exception exp)
            {
                //异常消息要单独发出
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 配置下位机回应异常：{3}",reply.DevType,reply.DevID,reply.XwjID,exp.ToString()));
            }
        }
        #endregion

        #region 获取固定信息
        /// <summary>
        /// 获取固定信息
        /// </summary>
        /// <param name="resp"></param>
        /// <param name="reply"></param>
        private void OnGetFixInfoResp(NetworkBase.CaliPacketZWJMsgTransmitResp resp,Common.NewCali.CaliCmdReplyMsg reply)
        {
            try
            {
                NetworkBase.CaliXWJGetFixInfoResp pkt=new NetworkBase.CaliXWJGetFixInfoResp();
                pkt.Decode(resp.GetXwjMsgBuffer());
                // A failed reply carries no fixed information, so FixedInfo stays as it was.
                if(!pkt.IsSuccess()) //成功才会有后面返回的数据
                {
                    reply.SetReplyType(false,pkt.Result);
                    return;
                }
                //更新数据
                Common.NewCali.CaliXwjBox currDev=LookForCaliXwjBox(reply.DevType,reply.DevID,reply.XwjID);
                if(currDev==null)
                {
                    reply.SetRespException();
                    Common.LogNC.LogErr(string.Format("未找到下位机:{0}-{1}-{2}",reply.DevType,reply.DevID,reply.XwjID));
                    return;
                }
                // FixedInfo is created the first time it is needed and kept afterwards, so groups
                // from separate replies add up in one object.
                if(currDev.FixedInfo==null)
                {
                    currDev.FixedInfo=new Common.NewCali.XwjFixedInfo();
                }
                // infoType selects which group of fields this reply carries. Only that group is
                // written, and the other groups keep what earlier replies stored. An unknown
                // infoType writes nothing, but the reply is still marked successful.
                switch((Common.NewCali.CaliEnum.GetXwjFixInfoTypes)pkt.infoType)
                {
                    case Common.NewCali.CaliEnum.GetXwjFixInfoTypes.GuidInfo:
                        currDev.FixedInfo.Guid=pkt.GuidCode;
                        currDev.FixedInfo.GuidDate=pkt.GUIDDate;
                        break;
                    case Common.NewCali.CaliEnum.GetXwjFixInfoTypes.PSNInfo:
                        currDev.FixedInfo.Psn=pkt.PSN;
                        currDev.FixedInfo.PsnDate=pkt.PSNDate;
                        currDev.FixedInfo.EfectiveDate=pkt.efectiveDate;
                        currDev.FixedInfo.Never=pkt.Never;
                        currDev.FixedInfo.FuncSet=pkt.funcSet;
                        break;
                    case Common.NewCali.CaliEnum.GetXwjFixInfoTypes.CpnInfo:
                        currDev.FixedInfo.Cpn=pkt.CPN;
                        currDev.FixedInfo.CpnDate=pkt.CPN_PSN_Date;
                        currDev.FixedInfo.FirstCaliTime=pkt.firstCaliTime;
                        break;
                    case Common.NewCali.CaliEnum.GetXwjFixInfoTypes.BalanceInfo:
                        currDev.FixedInfo.BindMultimeterSn=pkt.BindMutiMeterSn;
                        currDev.FixedInfo.BindMultimeterDate=pkt.BindTime;
                        break;
                    case Common.NewCali.CaliEnum.GetXwjFixInfoTypes.BorrowInfo:
                        // The borrower name is decoded like the calibrator name: Encoding.Default
                        // bytes with NUL padding removed. There is no "UNKNOWN" fallback here.
                        currDev.FixedInfo.Borrower=System.Text.Encoding.Default.GetString(pkt.BorrowPerson).Replace("\0","");
                        currDev.FixedInfo.BorrowTime=pkt.BorrowTime;
                        break;
                    default:
                        break;
                }
                // Success is set after the selected group has been written into FixedInfo.
                reply.SetReplyType(true,pkt.Result);
            }
            catch(Exception exp)
            {
                //异常消息要单独发出
                reply.SetRespException();
                Common.LogNC.LogErr(string.Format("{0}-{1}-{2} 获取固定信息回应异常：{3}",reply.DevType,reply.DevID,reply.XwjID,exp.ToString()));
            }
        }
        #endregion
    }
}
