/*
 * Turns calibration operations on a box and its channels into true/false results by forwarding
 * each call to one CaliCommunicateThread and counting only the 答复格式无误 reply as success.
 * Query-style methods return right after their single request. Most write-style methods follow the
 * request with a loop on GetCheckOperaResult that runs until that reply arrives or a time budget
 * runs out; the budget is usually 5 seconds, with 20 seconds for tool mode and 40 for reset.
 * Channel occupancy and calibration-start state are cached on the CaliChannel objects returned by
 * GetCailChannel. The occupy and start/end methods read those flags to skip requests that would
 * change nothing, and update them only after a successful reply. SetCurrRangeChlCaliData writes
 * the AD part before the DA part and stops if the AD part fails.
 */
using System;
using System.Collections.Generic;
using Network;//Network客户端主动通信
using Common;//设备信息
using Common.Cail;
using System.Threading;//多线程
namespace DorveMex.BLL
{
    /// <summary>
    /// 类名称：CaliFunction
    /// 类描述：定值机具校准功能目前提供的业务
    /// </summary>
    public class CaliFunction
    {
        /// <summary>
        /// Every device request in this class goes through this one object; the constructor is the
        /// only place in this class that assigns it. The cached channel flags used below live on
        /// objects it hands out.
        /// </summary>
        private CaliCommunicateThread _caliCommunicateThread;
        /// <summary>
        /// The client list and task ID go straight to CaliCommunicateThread; this class keeps no
        /// other state of its own.
        /// </summary>
        public CaliFunction(List<Client> listClient, int taskID)
        {
            _caliCommunicateThread = new CaliCommunicateThread(listClient, taskID);
        }

        /// <summary>
        /// 获得校准的通道信息，么有返回的话是没有
        /// </summary>
        /// <param name="box"></param>
        /// <param name="nChlID"></param>
        /// <returns></returns>
        public Common.Cail.CaliChannel GetCailChannel(Common.Cail.CailBox box, int nChlID)
        {
            // The occupy and start/end methods set IsOccupy and IsStartCali on the object returned
            // here. Their skip-if-unchanged checks only stay correct if GetCailChannel returns the
            // same object for the same box and channel ID on each call.
            return _caliCommunicateThread.GetCailChannel(box, nChlID);
        }
        /// <summary>
        /// 查看设备工作状态
        /// </summary>
        /// <param name="dev"></param>
        /// <returns>成功则返回true</returns>
        public bool QueryDevWorkState(Common.Device dev)
        {
            // The ternary collapses the Reply enum to a bool, so a timeout and a malformed reply
            // both become false and the caller cannot tell them apart.
            return _caliCommunicateThread.ZWJCheckWork(dev) == Common.Cail.CailEnum.Reply.答复格式无误 ? true : false;
        }

        /// <summary>
        /// 查看设备占用状态
        /// </summary>
        /// <param name="dev"></param>
        /// <returns>成功则返回true</returns>
        public bool QueryDevOccupied(Common.Device dev)
        {
            // The bool reflects only whether ZWJCheckOccupy got a 答复格式无误 reply; any occupancy
            // detail carried in that reply is not returned by this method.
            return _caliCommunicateThread.ZWJCheckOccupy(dev) == Common.Cail.CailEnum.Reply.答复格式无误 ? true : false;
        }

        /// <summary>
        /// 通知设备，通道占用
        /// </summary>
        /// <param name="box">设备</param>
        /// <param name="chlID">要修改通道的ID</param>
        /// <param name="bOccupy">置成什么状态，置为占用还是不占用</param>
        /// <returns></returns>
        public bool QccupyXwjChl(Common.Cail.CailBox box, int chlID, bool bOccupy)
        {
            // The cached channel is read first so that a request already matching the cached state
            // costs no traffic.
            Common.Cail.CaliChannel channel = _caliCommunicateThread.GetCailChannel(box, chlID);
            // When the cached IsOccupy already equals bOccupy, the method returns true without
            // sending anything. This trusts the cache to match the device; a channel changed by
            // other means would not be re-sent.
            if (channel.IsOccupy == bOccupy)
            {
                return true;
            }

            //1字节 	操作模式(1占用2释放)
            byte bytOccupyMode = bOccupy ? (byte)1 : (byte)2;
            //N字节 	待操作通道对应的二进制位为1，二进制的最低1位代表虚拟机明细表中索引为0的设备，依次类推
            Dictionary<int, byte> dicOccupy = new Dictionary<int, byte>();
            // One bit per channel inside a single byte keyed by the box's XwjIndex, with channel
            // IDs starting at 1. Example: chlID 3 gives 1 << 2 = 4, binary 00000100, so only the
            // third channel is touched. A single byte covers channel IDs 1 to 8.
            dicOccupy[box.XwjIndex] = (byte)(1 << (chlID - 1));
            // Mode byte 1 occupies and 2 releases, as the comment above says. The mask dictionary
            // holds a single entry, so only this box's channel is addressed.
            if (_caliCommunicateThread.ZWJOccupy(box, bytOccupyMode, dicOccupy) == CailEnum.Reply.答复格式无误)
            {
                // The cache changes only after a 答复格式无误 reply. On failure the old flag stays, so a
                // later call with the same bOccupy will send the request again.
                channel.IsOccupy = bOccupy;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 独立分机占用/释放所有通道
        /// </summary>
        /// <param name="box"></param>
        /// <param name="bOccupy"></param>
        /// <returns></returns>
        public bool QccupyAllXwjChl(Common.Cail.CailBox box, bool bOccupy)
        {
            //1字节 	操作模式(1占用2释放)
            byte bytOccupyMode = bOccupy ? (byte)1 : (byte)2;
            //N字节 	待操作通道对应的二进制位为1，二进制的最低1位代表虚拟机明细表中索引为0的设备，依次类推
            Dictionary<int, byte> dicOccupy = new Dictionary<int, byte>();
            // The mask comes from QccupyAllXwjChlID, which sets the bits for all logical channels
            // of the box. Every channel is therefore changed by one request, not one request per
            // channel.
            dicOccupy[box.XwjIndex] = QccupyAllXwjChlID(box);
            if (_caliCommunicateThread.ZWJOccupy(box, bytOccupyMode, dicOccupy) == CailEnum.Reply.答复格式无误)
            {
                // Channel IDs here run from 1 to LogicChannelNum, matching the 1-based shift in
                // QccupyXwjChl. Unlike QccupyXwjChl, this method does not check the cached flags
                // first; it always sends.
                for (int i = 0; i < box.LogicChannelNum; i++)
                {
                    // Each channel's cached flag is set only after the single combined request
                    // succeeded. When it fails, no flag is touched.
                    _caliCommunicateThread.GetCailChannel(box, i + 1).IsOccupy = bOccupy;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 根据所带通道数获取占用或释放所有通道ID
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        public byte QccupyAllXwjChlID(Common.Cail.CailBox box)
        {
            // Returns a byte with the lowest N bits set for N logical channels, which is 2^N − 1.
            // Example: 3 channels give 7, binary 00000111, which sets the bits for channels 1 to 3
            // in the layout QccupyXwjChl uses.
            switch (box.LogicChannelNum)
            {
                case 1:
                    {
                        return 1;
                    }
                case 2:
                    {
                        return 3;
                    }
                case 3:
                    {
                        return 7;
                    }
                case 4:
                    {
                        return 15;
                    }
                case 5:
                    {
                        return 31;
                    }
                case 6:
                    {
                        return 63;
                    }
                case 7:
                    {
                        return 127;
                    }
                case 8:
                    {
                        return 255;
                    }
                // Every other count, including 0, negative numbers and anything above 8, falls
                // through to 255, so all eight bits are set.
                default:
                    // 255 is also the value for exactly 8 channels, so a box reporting more than 8
                    // channels is treated as if it had 8.
                    return 255;
            }
        }

        /// <summary>
        /// 校工机连接独立分机
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        public bool GetConnect(Common.Cail.CailBox box)//连接独立分机
        {
            // Only the reply status is turned into a bool. Any connection details that
            // GetXWJConnect stores on the box are read elsewhere through that object.
            return _caliCommunicateThread.GetXWJConnect(box) == Common.Cail.CailEnum.Reply.答复格式无误 ? true : false;
        }

        /// <summary>
        /// 获取分机的基本信息
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        public bool GetBoxBaseInfo(Common.Cail.CailBox box)
        {
            // Like the other Get wrappers, it returns only success or failure. The data itself, if
            // any, arrives through the box object passed to GetBaseInfo.
            return _caliCommunicateThread.GetBaseInfo(box) == Common.Cail.CailEnum.Reply.答复格式无误 ? true : false;
        }

        /// <summary>
        /// 获取独立分机温度通道零点补偿系数
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        public bool GetAuxTempOffset(Common.Cail.CailBox box)
        {
            // GetAuxTempOffsetOrPresure serves both temperature and pressure; the 温度 selector
            // picks temperature here.
            return _caliCommunicateThread.GetAuxTempOffsetOrPresure(box, CailEnum.GetOrSetPresureOrTemp.温度) == Common.Cail.CailEnum.Reply.答复格式无误 ? true : false;
        }

        /// <summary>
        /// 设置独立分机温度通道零点补偿系数并查询操作结果
        /// </summary>
        /// <param name="box"></param>
        /// <param name="arrayChnlOffset"></param>
        /// <returns></returns>
        public bool SetAuxTempOffset(Common.Cail.CailBox box, short[] arrayChnlOffset)
        {
            // Exactly eight offsets are required. Any other length returns false before anything
            // is sent, so a shorter array never reaches the device.
            if (arrayChnlOffset.Length != 8)
            {
                return false;
            }

            // When the send itself does not get 答复格式无误, the method returns at once and does not
            // start the result poll.
            if (_caliCommunicateThread.SetAuxTempOffset(box, arrayChnlOffset) != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                return false;
            }

            //因为这里只有设置功能
            Common.Cail.CailEnum.Reply able = Common.Cail.CailEnum.Reply.超时无答复;
            //5秒超时
            DateTime start = DateTime.Now;
            // useTime starts close to zero, so the loop runs at least once. It then calls
            // GetCheckOperaResult again and again with no wait between calls, until a success
            // reply or until 5000 ms of wall-clock time have passed.
            TimeSpan useTime = DateTime.Now - start;
            while (useTime.TotalMilliseconds < 5000)
            {
                // The operation result is queried with channel 1 and a third argument of 0. The
                // set call above takes no channel at all.
                able = _caliCommunicateThread.GetCheckOperaResult(box, 1, 0);
                if (able == Common.Cail.CailEnum.Reply.答复格式无误)
                {
                    break;
                }
                else
                {
                    // Elapsed time is refreshed only after a failed poll; a success leaves the
                    // loop through the break instead.
                    useTime = DateTime.Now - start;
                }
            }
            //操作超时
            if (able != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                // Reaching this point with a non-success value means every poll inside the
                // 5-second window failed. That last reply value is thrown away, and only false
                // reaches the caller.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取机具的特性功能信息
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        public bool GetBoxPeculiarFunction(Common.Cail.CailBox box)
        {
            // The special-function data goes wherever GetPeculiarFunction puts it, so callers read
            // it from the box after this returns true.
            return _caliCommunicateThread.GetPeculiarFunction(box) == Common.Cail.CailEnum.Reply.答复格式无误 ? true : false;
        }

        /// <summary>
        /// 获取机具信息
        /// </summary>
        /// <param name="box"></param>
        /// <param name="InfoType"></param>
        /// <returns></returns>
        public bool GetBoxFixInfo(Common.Cail.CailBox box, CailEnum.eGetFixInfo InfoType)
        {
            // InfoType picks which fixed-information block is requested; the same reply-to-bool
            // mapping applies to every kind.
            return _caliCommunicateThread.GetFixInfo(box, InfoType) == Common.Cail.CailEnum.Reply.答复格式无误 ? true : false;
        }

        /// <summary>
        /// 操作控制处理机编址的某层的某个板的电源开启和关闭
        /// </summary>
        /// <param name="box"></param>
        /// <param name="LayerID"></param>
        /// <param name="plantPos"></param>
        /// <returns></returns>
        public bool SetCtrlPower(Common.Cail.CailBox box, byte LayerID, byte plantPos, bool bPower)
        {
            // bPower is passed through to switch the addressed board on or off. No result poll
            // follows, so true means only that the request itself got 答复格式无误.
            return _caliCommunicateThread.GetCtrlPower(box, LayerID, plantPos, bPower) == Common.Cail.CailEnum.Reply.答复格式无误 ? true : false;
        }

        /// <summary>
        /// 获取电压基本信息
        /// </summary>
        /// <param name="box"></param>
        /// <param name="iRangeIndex"></param>
        /// <returns></returns>
        public bool GetBoxVoltBaseInfo(Common.Cail.CailBox box, byte iRangeIndex)
        {
            // iRangeIndex selects which voltage range's base data is requested; the result lands
            // in the box, not in the return value.
            return _caliCommunicateThread.GetVoltBaseInfo(box, iRangeIndex) == Common.Cail.CailEnum.Reply.答复格式无误 ? true : false;
        }

        /// <summary>
        /// 获取充电的基本信息
        /// </summary>
        /// <param name="box"></param>
        /// <param name="iRangeIndex"></param>
        /// <returns></returns>
        public bool GetBoxChgCurrBaseInfo(Common.Cail.CailBox box, byte iRangeIndex)
        {
            // Same pattern as the voltage query, for the charge-current range selected by
            // iRangeIndex.
            return _caliCommunicateThread.GetChgCurrBaseInfo(box, iRangeIndex) == Common.Cail.CailEnum.Reply.答复格式无误 ? true : false;
        }

        /// <summary>
        /// 获取放电的基本信息
        /// </summary>
        /// <param name="box"></param>
        /// <param name="iRangeIndex"></param>
        /// <returns></returns>
        public bool GetBoxDisChgCurrBaseInfo(Common.Cail.CailBox box, byte iRangeIndex)
        {
            // Same pattern again, for the discharge-current range selected by iRangeIndex.
            return _caliCommunicateThread.GetDisChgCurrBaseInfo(box, iRangeIndex) == Common.Cail.CailEnum.Reply.答复格式无误 ? true : false;
        }

        /// <summary>
        /// 获取分机AD和DA线性连接段节点信息
        /// </summary>
        /// <param name="box">机具信息</param>
        /// <param name="chlID">通道id</param>
        /// <param name="type">AD/DA类型</param>
        /// <param name="iRangeIndex">量程索引</param>
        /// <returns></returns>
        public bool GetBoxCaliSegment(Common.Cail.CailBox box, int chlID, Common.Cail.CailEnum.StepADType type, byte iRangeIndex)
        {
            // type picks AD or DA segment nodes for one channel within one range, so each
            // combination needs its own call.
            return _caliCommunicateThread.GetCaliSegment(box, chlID, type, iRangeIndex) == Common.Cail.CailEnum.Reply.答复格式无误 ? true : false;
        }

        /// <summary>
        /// Reads the internal-resistance value for one channel and range. It is the query partner
        /// of SetBoxResisValue, which writes it and then polls for the result.
        /// </summary>
        public bool GetBoxResisValue(Common.Cail.CailBox box, byte iRangeIndex, int chlID)
        {
            // No result poll follows this request, unlike the matching setter.
            return _caliCommunicateThread.GetResisValue(box, iRangeIndex, chlID) == Common.Cail.CailEnum.Reply.答复格式无误 ? true : false;
        }

        /// <summary>
        /// 获取温度采样值
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        public bool GetBoxTemperatureValue(Common.Cail.CailBox box)
        {
            // The temperature samples are left on the box; the return value carries only the reply
            // status.
            return _caliCommunicateThread.GetTemperatureValue(box) == Common.Cail.CailEnum.Reply.答复格式无误 ? true : false;
        }

        /// <summary>
        /// 设置热敏电阻表
        /// </summary>
        /// <param name="box"></param>
        /// <param name="PackageNo"></param>
        /// <param name="SensorType"></param>
        /// <param name="MaxTemprature"></param>
        /// <param name="MinTemprature"></param>
        /// <param name="TempratuACKace"></param>
        /// <returns></returns>
        public bool SetBoxTresistorTable(Common.Cail.CailBox box, byte PackageNo, byte SensorType, short MaxTemprature, short MinTemprature, byte TempratuACKace)
        {
            // This overload describes the table by temperature limits and a step value. After the
            // send it runs the same 5-second poll on channel 1 as SetAuxTempOffset.
            if (_caliCommunicateThread.SetTresistorTable(box, PackageNo, SensorType, MaxTemprature, MinTemprature, TempratuACKace) != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                return false;
            }

            //因为这里只有设置功能
            Common.Cail.CailEnum.Reply able = Common.Cail.CailEnum.Reply.超时无答复;
            //5秒超时
            DateTime start = DateTime.Now;
            TimeSpan useTime = DateTime.Now - start;
            while (useTime.TotalMilliseconds < 5000)
            {
                // Polls channel 1, as the other single-setting writes in this class do.
                able = _caliCommunicateThread.GetCheckOperaResult(box, 1, 0);
                if (able == Common.Cail.CailEnum.Reply.答复格式无误)
                {
                    break;
                }
                else
                {
                    useTime = DateTime.Now - start;
                }
            }
            //操作超时
            if (able != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 设置热敏电阻表
        /// </summary>
        /// <param name="box"></param>
        /// <param name="PackageNo"></param>
        /// <param name="SensorType"></param>
        /// <param name="Res"></param>
        /// <param name="Data"></param>
        /// <returns></returns>
        public bool SetBoxTresistorTable(Common.Cail.CailBox box, byte PackageNo, byte SensorType, short Res, int[] Data)
        {
            // This overload sends a resistance figure plus a data array in place of the limits.
            // Its success still depends on the poll that follows.
            if (_caliCommunicateThread.SetTresistorTable(box, PackageNo, SensorType, Res, Data) != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                return false;
            }

            //因为这里只有设置功能
            Common.Cail.CailEnum.Reply able = Common.Cail.CailEnum.Reply.超时无答复;
            //5秒超时
            DateTime start = DateTime.Now;
            TimeSpan useTime = DateTime.Now - start;
            while (useTime.TotalMilliseconds < 5000)
            {
                // Same channel-1 poll with a 5-second budget; a send failure above skips it
                // entirely.
                able = _caliCommunicateThread.GetCheckOperaResult(box, 1, 0);
                if (able == Common.Cail.CailEnum.Reply.答复格式无误)
                {
                    break;
                }
                else
                {
                    useTime = DateTime.Now - start;
                }
            }
            //操作超时
            if (able != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 设置内阻
        /// </summary>
        /// <param name="box"></param>
        /// <param name="iRangeIndex"></param>
        /// <param name="dImpedance"></param>
        /// <param name="chlID"></param>
        /// <returns></returns>
        public bool SetBoxResisValue(Common.Cail.CailBox box, byte iRangeIndex, double dImpedance, int chlID)
        {
            // Internal resistance is sent for a specific chlID, but the poll below still checks
            // channel 1.
            if (_caliCommunicateThread.SetResisValue(box, iRangeIndex, dImpedance, chlID) != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                return false;
            }

            //因为这里只有设置功能
            Common.Cail.CailEnum.Reply able = Common.Cail.CailEnum.Reply.超时无答复;
            //5秒超时
            DateTime start = DateTime.Now;
            TimeSpan useTime = DateTime.Now - start;
            while (useTime.TotalMilliseconds < 5000)
            {
                // Success needs both the send and a later successful result query inside 5
                // seconds.
                able = _caliCommunicateThread.GetCheckOperaResult(box, 1, 0);
                if (able == Common.Cail.CailEnum.Reply.答复格式无误)
                {
                    break;
                }
                else
                {
                    useTime = DateTime.Now - start;
                }
            }
            //操作超时
            if (able != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 重置设备
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        public bool SetBoxResetValue(Common.Cail.CailBox box, ref string strErr)
        {
            // On a failed send, strErr gets the setDevResetFailStopTest resource text. strErr is a
            // ref parameter, so on success it keeps whatever value the caller passed in.
            if (_caliCommunicateThread.SetResetValue(box) != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                strErr = Common.Resource.Resource.setDevResetFailStopTest;
                return false;
            }

            //因为这里只有设置功能
            Common.Cail.CailEnum.Reply able = Common.Cail.CailEnum.Reply.超时无答复;
            //40秒超时
            DateTime start = DateTime.Now;
            TimeSpan useTime = DateTime.Now - start;
            // This poll targets channel 2, while the other set methods in this class poll channel
            // 1.
            byte chlid = 2;
            // Reset gets a 40-second budget instead of the usual 5.
            while (useTime.TotalMilliseconds < 40000)
            {
                // Each poll asks about the channel held in chlid, with 0 as the third argument, as
                // elsewhere.
                able = _caliCommunicateThread.GetCheckOperaResult(box, chlid, 0);
                if (able == Common.Cail.CailEnum.Reply.答复格式无误)
                {
                    break;
                }
                else
                {
                    useTime = DateTime.Now - start;
                    // There is a 3-second pause after each failed poll. Because useTime is
                    // measured before the sleep, the last check uses a stale time. Ignoring how
                    // long each poll takes, polls fall at 0, 3, … up to 42 seconds, and a failing
                    // reset can return about 45 seconds after the start.
                    Thread.Sleep(3000);

                }
            }
            //操作超时
            if (able != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                // A timeout gets a different message from a failed send, so the caller can tell
                // which stage failed.
                strErr = Common.Resource.Resource.queryDevResetFailStopTest;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查板卡状态(边界值检测)
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        public bool CheckDevStatus(Common.Cail.CailBox box)
        {
            // This boundary check sends one request and returns as soon as the reply comes back,
            // with no result poll.
            if (_caliCommunicateThread.CheckDevStatus(box) != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取指定量程内的校准系数
        /// </summary>
        /// <param name="box"></param>
        /// <param name="chlID"></param>
        /// <param name="stCaliType"></param>
        /// <param name="CaliSegmentIndex"></param>
        /// <param name="rangeIndex"></param>
        /// <returns></returns>
        public bool GetBoxCaliDatKBa(Common.Cail.CailBox box, int chlID, Common.Cail.CailEnum.StepADType stCaliType, byte CaliSegmentIndex, byte rangeIndex)
        {
            // The K/B values read here are not handed back. The overload below does return them
            // through out parameters.
            return _caliCommunicateThread.GetCaliDataKB(box, chlID, stCaliType, CaliSegmentIndex, rangeIndex) == Common.Cail.CailEnum.Reply.答复格式无误 ? true : false;
        }

        /// <summary>
        /// 获取指定量程内的校准系数, 读到的 K/B 由 kValue/bValue 带回
        /// </summary>
        public bool GetBoxCaliDatKBa(Common.Cail.CailBox box, int chlID, Common.Cail.CailEnum.StepADType stCaliType, byte CaliSegmentIndex, byte rangeIndex, out uint kValue, out int bValue)
        {
            // msg is filled by GetCaliDataKB's out parameter, and the K/B numbers are taken from
            // it.
            Common.Cail.CailMessage msg;
            bool bOK = _caliCommunicateThread.GetCaliDataKB(box, chlID, stCaliType, CaliSegmentIndex, rangeIndex, out msg) == Common.Cail.CailEnum.Reply.答复格式无误;
            // kValue and bValue are copied even when the reply is not 答复格式无误, so callers should
            // check the return value before using them.
            kValue = msg.KValue;
            bValue = msg.BValue;
            return bOK;
        }


        /// <summary>
        /// 开始校准
        /// </summary>
        /// <param name="box">机具信息对象</param>
        /// <param name="chlID">通道ID</param>
        /// <returns></returns>
        public bool ChlStartCali(Common.Cail.CailBox box, int chlID)
        {
            // The cached channel decides whether a begin request is needed at all.
            Common.Cail.CaliChannel channel = _caliCommunicateThread.GetCailChannel(box, chlID);
            // A channel already marked as started returns true without any traffic, which makes
            // repeated calls harmless for the cache.
            if (channel.IsStartCali)
            {
                return true;
            }
            // A failed begin leads to one end-then-begin retry rather than an immediate failure.
            if (_caliCommunicateThread.SetBeginCali(box, chlID) != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                //解决开始前未断开开始宣告失败的问题。
                if (_caliCommunicateThread.SetEndCali(box, chlID) != Common.Cail.CailEnum.Reply.答复格式无误)
                {
                    // If the end step of the retry fails, no second begin is sent and the cached
                    // flag stays false.
                    return false;
                }
                if (_caliCommunicateThread.SetBeginCali(box, chlID) != Common.Cail.CailEnum.Reply.答复格式无误)
                {
                    // The retry happens only once; a second failed begin returns false.
                    return false;
                }
            }
            // The flag is set only on a path where a begin request succeeded, either the first
            // attempt or the retry.
            channel.IsStartCali = true;
            return true;
        }

        /// <summary>
        /// 结束校准
        /// </summary>
        /// <param name="box">机具信息对象</param>
        /// <param name="chlID">通道ID</param>
        /// <returns></returns>
        public bool ChlEndCali(Common.Cail.CailBox box, int chlID)
        {
            Common.Cail.CaliChannel channel = _caliCommunicateThread.GetCailChannel(box, chlID);
            // A channel the cache does not mark as started returns true without sending an end
            // request.
            if (!channel.IsStartCali)
            {
                return true;
            }
            if (_caliCommunicateThread.SetEndCali(box, chlID) != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                // On failure IsStartCali stays true, so a later ChlEndCali will try again.
                return false;
            }
            channel.IsStartCali = false;
            return true;
        }
        /// <summary>
        /// Unlike ChlEndCali, this does not check IsStartCali before sending. It sends an end
        /// request even when the cache says the channel was never started; the channel is fetched
        /// only so its flag can be cleared afterward.
        /// </summary>
        public bool ToolChlEndCali(Common.Cail.CailBox box, int chlID)
        {
            Common.Cail.CaliChannel channel = _caliCommunicateThread.GetCailChannel(box, chlID);
            if (_caliCommunicateThread.SetEndCali(box, chlID) != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                return false;
            }
            // The flag is cleared only after the end request succeeds, matching ChlEndCali.
            channel.IsStartCali = false;
            return true;
        }

        /// <summary>
        /// 断开切换
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        public bool ChlShut(Common.Cail.CailBox box, int chlID)
        {
            // This switch-off goes out as one request, and true reflects only that request's
            // reply.
            return _caliCommunicateThread.SetChannelShut(box, chlID) == Common.Cail.CailEnum.Reply.答复格式无误 ? true : false;
        }

        /// <summary>
        /// 只有设置不查询
        /// </summary>
        /// <param name="box">用于存储通信结果</param>
        /// <param name="chlID">通道ID</param>
        /// <param name="calmode">校准模式编号</param>
        /// <param name="nRangeIndex">量程索引</param>
        /// <param name="Voltage">电压</param>
        /// <param name="PwrSrcType">电压量程类型</param>
        /// <returns></returns>
        public bool SetToolCaliModel(Common.Cail.CailBox box, int chlID, byte calmode, byte nRangeIndex, double Voltage = 0, byte PwrSrcType = 0)
        {
            // calmode, range, voltage and source type are passed to SetToolMode unchanged. The
            // wrapper adds only the result poll that follows.
            if (_caliCommunicateThread.SetToolMode(box, chlID, calmode, nRangeIndex, Voltage, PwrSrcType) != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                return false;
            }

            //因为这里只有设置功能
            Common.Cail.CailEnum.Reply able = Common.Cail.CailEnum.Reply.超时无答复;
            //20秒超时
            DateTime start = DateTime.Now;
            TimeSpan useTime = DateTime.Now - start;
            // Tool-mode changes get a 20-second poll budget, four times the usual 5 seconds.
            while (useTime.TotalMilliseconds < 20000)
            {
                // The poll checks channel 1, not the chlID the mode was set on.
                able = _caliCommunicateThread.GetCheckOperaResult(box, 1, 0);
                if (able == Common.Cail.CailEnum.Reply.答复格式无误)
                {
                    break;
                }
                else
                {
                    useTime = DateTime.Now - start;
                }
            }
            //操作超时
            if (able != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 工装设置处理方法(通过类型切换)
        /// </summary>
        /// <param name="box"></param>
        /// <param name="chlID"></param>
        /// <param name="nRangeIndex"></param>
        /// <param name="caliType"></param>
        /// <param name="Voltage"></param>
        /// <param name="PwrSrcType"></param>
        /// <returns></returns>
        public bool SetToolCaliModelByCaliType(Common.Cail.CailBox box, int chlID, byte nRangeIndex, byte caliType, double Voltage = int.MinValue, byte PwrSrcType = 0)
        {
            // iToolMode is filled by reference only when GetTypeFromMode finds a mode for this
            // caliType and range.
            byte iToolMode = 0;
            // A mapping that fails does not return false; it goes to the throw in the else branch.
            if (Common.Cail.Calculate.BoxCalc.GetTypeFromMode(box, caliType, nRangeIndex, ref iToolMode))
            {
                // Voltage defaults to int.MinValue (−2147483648) here, while SetToolCaliModel
                // defaults to 0. The value is passed on as given.
                if (SetToolCaliModel(box, chlID, iToolMode, nRangeIndex, Voltage, PwrSrcType))
                {
                    // The box records the new caliType only after both the set and its poll
                    // succeeded. A failed switch leaves the previous SwitchTool_caliType in place.
                    box.SwitchTool_caliType = caliType;
                    return true;
                }
                return false;
            }
            else
            {
                // The exception message joins the resource text and the unsupported caliType
                // number, so callers must catch it instead of checking the bool.
                throw new Exception(Common.Resource.Resource.SetTypesNotSupportedByToolingCalibrationMode + "：" + caliType.ToString());
            }
        }

        /// <summary>
        /// Sets the tool's output voltage for a channel, then waits up to 5 seconds for a
        /// successful result on channel 1.
        /// </summary>
        public bool SetToolOutputVolt(Common.Cail.CailBox box, int chlID, double Voltage, byte PwrSrcType)
        {
            if (_caliCommunicateThread.SetToolOutPutVoltage(box, chlID, Voltage, PwrSrcType) != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                return false;
            }

            //因为这里只有设置功能
            Common.Cail.CailEnum.Reply able = Common.Cail.CailEnum.Reply.超时无答复;
            //5秒超时
            DateTime start = DateTime.Now;
            TimeSpan useTime = DateTime.Now - start;
            while (useTime.TotalMilliseconds < 5000)
            {
                // As in the other tool calls, the poll uses channel 1 whatever chlID was.
                able = _caliCommunicateThread.GetCheckOperaResult(box, 1, 0);
                if (able == Common.Cail.CailEnum.Reply.答复格式无误)
                {
                    break;
                }
                else
                {
                    useTime = DateTime.Now - start;
                }
            }
            //操作超时
            if (able != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 选择线性校准段
        /// </summary>
        /// <param name="box"></param>
        /// <param name="chlID"></param>
        /// <param name="stCaliType"></param>
        /// <param name="CaliSegmentID"></param>
        /// <param name="CurRangeIndex"></param>
        /// <param name="VolRangeIndex"></param>
        /// <param name="strErr"></param>
        /// <returns></returns>
        public bool SetCaliSegmen(Common.Cail.CailBox box, int chlID, Common.Cail.CailEnum.StepADType stCaliType, byte CaliSegmentID, byte CurRangeIndex, byte VolRangeIndex, out string strErr)
        {
            // strErr is set to empty first, so on success the caller gets an empty string, not
            // whatever it passed in.
            strErr = "";

            // The segment is set from the calibration type plus both current and voltage range
            // indexes in one request.
            Common.Cail.CailEnum.Reply suss = _caliCommunicateThread.SetCaliSegmen(box, chlID, stCaliType, CaliSegmentID, CurRangeIndex, VolRangeIndex);
            if (suss != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                // The failure text appends the Reply enum name through ToString, which shows which
                // reply came back.
                strErr = Common.Resource.Resource.SetCurrentRangeScaleChlCaliSegmentNumber + ":" + suss.ToString();
                return false;
            }
            //5秒超时
            DateTime start = DateTime.Now;
            TimeSpan useTime = DateTime.Now - start;
            while (useTime.TotalMilliseconds < 5000)
            {
                // Unlike most setters here, the poll uses the caller's chlID.
                suss = _caliCommunicateThread.GetCheckOperaResult(box, chlID, 0);
                if (suss == Common.Cail.CailEnum.Reply.答复格式无误)
                {
                    break;
                }
                else
                {
                    useTime = DateTime.Now - start;
                }
            }
            if (suss != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                // Reaching this means no successful result came within 5 seconds. The last reply's
                // name is added to the message.
                strErr = Common.Resource.Resource.QuerySettingOperationResult + ":" + suss.ToString();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 设置当前量程线性连接段
        /// </summary>
        /// <param name="box"></param>
        /// <param name="chlID"></param>
        /// <param name="stCaliType"></param>
        /// <param name="segIndex"></param>
        /// <param name="nRangeIndex"></param>
        /// <param name="isCurrentInfo"></param>
        /// <param name="strErr"></param>
        /// <returns></returns>
        public bool SetInitRangeChlCaliData(Common.Cail.CailBox box, int chlID, Common.Cail.CailEnum.StepADType stCaliType, byte segIndex, byte nRangeIndex, bool isCurrentInfo, out string strErr)
        {
            // Both AD and DA slopes start from the box's standard K value; the B fields keep
            // whatever KBValue starts with.
            Common.Cail.Calculate.KBValue kbTemp = new Common.Cail.Calculate.KBValue();
            kbTemp.lAD_K = Common.Cail.Calculate.BoxKBCalc.GetStandardKValue(box);
            kbTemp.lDA_K = Common.Cail.Calculate.BoxKBCalc.GetStandardKValue(box);

            strErr = "";
            // This starting value is always overwritten by the SetCaliData result on the next
            // statement.
            Common.Cail.CailEnum.Reply suss = CailEnum.Reply.超时无答复;
            //设置线性连接段
            //段开始
            suss = _caliCommunicateThread.SetCaliData(box, chlID, kbTemp, true, segIndex, (byte)stCaliType, isCurrentInfo, nRangeIndex, false);
            if (suss != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                strErr = Common.Resource.Resource.SetSetCaliData + ":" + suss.ToString();
                return false;
            }
            // The result is checked with one query, not a timed loop. A single non-success reply
            // fails the method even if the device would finish a moment later.
            suss = _caliCommunicateThread.GetCheckOperaResult(box, chlID, 0);
            if (suss != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                strErr = Common.Resource.Resource.QuerySettingOperationResult + ":" + suss.ToString();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes one segment's K/B values in two stages, AD then DA, each followed by its own
        /// 5-second result poll. The same kbTemp goes to both stages, and only the type byte and
        /// the true/false flag differ.
        /// </summary>
        public bool SetCurrRangeChlCaliData(Common.Cail.CailBox box, int chlID, byte nRangeIndex, byte segIndex, Common.Cail.Calculate.KBValue kbTemp, byte caliTypeAD, byte caliTypeDA, bool isCurrentInfo, out string strErr, bool IsfloatKB)
        {
            strErr = "";
            Common.Cail.CailEnum.Reply suss = CailEnum.Reply.超时无答复;
            //AD段
            suss = _caliCommunicateThread.SetCaliData(box, chlID, kbTemp, true, segIndex, caliTypeAD, isCurrentInfo, nRangeIndex, IsfloatKB);
            if (suss != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                // Error texts carry an _AD or _DA suffix so the caller can see which stage failed.
                strErr = Common.Resource.Resource.SetSetCaliData + "_AD:" + suss.ToString();
                return false;
            }
            //5秒超时
            DateTime start = DateTime.Now;
            TimeSpan useTime = DateTime.Now - start;
            // The AD poll uses the caller's chlID and must succeed before the DA write is
            // attempted.
            while (useTime.TotalMilliseconds < 5000)
            {
                suss = _caliCommunicateThread.GetCheckOperaResult(box, chlID, 0);
                if (suss == Common.Cail.CailEnum.Reply.答复格式无误)
                {
                    break;
                }
                else
                {
                    useTime = DateTime.Now - start;
                }
            }
            if (suss != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                // An AD timeout returns here, so the DA part is never sent.
                strErr = Common.Resource.Resource.QuerySettingOperationResult + "_AD:" + suss.ToString();
                return false;
            }
            //DA段
            suss = _caliCommunicateThread.SetCaliData(box, chlID, kbTemp, false, segIndex, caliTypeDA, isCurrentInfo, nRangeIndex, IsfloatKB);
            if (suss != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                strErr = Common.Resource.Resource.SetSetCaliData + "_DA:" + suss.ToString();
                return false;
            }
            //5秒超时
            start = DateTime.Now;
            // start was reset on the line above, so the DA stage gets its own full 5 seconds
            // instead of what is left of the AD window.
            useTime = DateTime.Now - start;
            while (useTime.TotalMilliseconds < 5000)
            {
                suss = _caliCommunicateThread.GetCheckOperaResult(box, chlID, 0);
                if (suss == Common.Cail.CailEnum.Reply.答复格式无误)
                {
                    break;
                }
                else
                {
                    useTime = DateTime.Now - start;
                }
            }
            if (suss != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                // A DA failure after a successful AD write leaves the AD part in place on the
                // device, because nothing here undoes it.
                strErr = Common.Resource.Resource.QuerySettingOperationResult + "_DA:" + suss.ToString();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 设置恒流充电指令
        /// </summary>
        /// <param name="box"></param>
        /// <param name="nRangeIndex">量程索引</param>
        /// <param name="SetValue">标称输出电压值单位：纳安*100</param>
        /// <returns></returns>
        public bool SetCCInstruction(Common.Cail.CailBox box, int chlID, byte nRangeIndex, uint SetValue)
        {
            // SetValue is passed as an unsigned integer in the unit its doc comment gives, and no
            // result poll follows. True means only that the step command got 答复格式无误.
            return _caliCommunicateThread.SetStepCC(box, chlID, nRangeIndex, SetValue) == Common.Cail.CailEnum.Reply.答复格式无误 ? true : false;
        }

        /// <summary>
        /// 设置恒流放电指令
        /// </summary>
        /// <param name="box"></param>
        /// <param name="CurRangeType">量程索引</param>
        /// <param name="SetValue">标称输出电压值单位：纳安*100</param>
        /// <returns></returns>
        public bool SetDCInstruction(Common.Cail.CailBox box, int chlID, byte CurRangeType, uint SetValue)
        {
            // The discharge counterpart of SetCCInstruction, with the range passed as
            // CurRangeType.
            return _caliCommunicateThread.SetStepDC(box, chlID, CurRangeType, SetValue) == Common.Cail.CailEnum.Reply.答复格式无误 ? true : false;
        }

        /// <summary>
        /// 设置恒压输出指令
        /// </summary>
        /// <param name="box"></param>
        /// <param name="nRangeIndex">量程索引</param>
        /// <param name="SetValue">标称输出电流值单位：微伏*100</param>
        /// <returns></returns>
        public bool SetCVInstruction(Common.Cail.CailBox box, int chlID, byte nRangeIndex, uint SetValue, ushort OutRangePer=0)
        {
            // OutRangePer defaults to 0 and is passed on unchanged together with the set value.
            return _caliCommunicateThread.SetStepCV(box, chlID, nRangeIndex, SetValue, OutRangePer) == Common.Cail.CailEnum.Reply.答复格式无误 ? true : false;
        }

        /// <summary>
        /// 设置恒压放电指令
        /// </summary>
        /// <param name="box"></param>
        /// <param name="CurRangeIndex">量程索引</param>
        /// <param name="SetValue">标称输出电流值单位：微伏*100</param>
        /// <returns></returns>
        public bool SetDVInstruction(Common.Cail.CailBox box, int chlID, byte CurRangeIndex, uint SetValue, ushort OutRangePer=0)
        {
            // Voltage discharge step with the same optional OutRangePer as SetCVInstruction.
            return _caliCommunicateThread.SetStepDV(box, chlID, CurRangeIndex, SetValue, OutRangePer) == Common.Cail.CailEnum.Reply.答复格式无误 ? true : false;
        }

        /// <summary>
        /// 写入校准信息
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        public bool SetCaliInfo(Common.Cail.CailBox box, DateTime timeNow)
        {
            // The year is reduced modulo 100 so it fits in a byte, keeping only its last two
            // digits; the other fields fit in a byte as they are.
            box.CaliTime[(int)CailEnum.CailTime.年份] = (byte)(timeNow.Year % 100);
            // The box's CaliTime array is changed before anything is sent, so it holds the new
            // time even if the send below fails.
            box.CaliTime[(int)CailEnum.CailTime.月份] = (byte)timeNow.Month;
            box.CaliTime[(int)CailEnum.CailTime.日] = (byte)timeNow.Day;
            box.CaliTime[(int)CailEnum.CailTime.小时] = (byte)timeNow.Hour;
            box.CaliTime[(int)CailEnum.CailTime.分] = (byte)timeNow.Minute;
            box.CaliTime[(int)CailEnum.CailTime.秒] = (byte)timeNow.Second;
            //设置设备基本信息
            if (_caliCommunicateThread.SetCaliBaseInfo(box, box.CaliTime, box.CaliSoftVer, box.ToolSoftVer, box.CaliPerson) != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                // The time, both software versions and the calibrator field from the box all go
                // out in one SetCaliBaseInfo request.
                return false;
            }
            //因为这里只有设置功能
            Common.Cail.CailEnum.Reply able = Common.Cail.CailEnum.Reply.超时无答复;
            //5秒超时
            DateTime start = DateTime.Now;
            TimeSpan useTime = DateTime.Now - start;
            while (useTime.TotalMilliseconds < 5000)
            {
                // Same channel-1, 5-second result poll as the other single-setting writes.
                able = _caliCommunicateThread.GetCheckOperaResult(box, 1, 0);
                if (able == Common.Cail.CailEnum.Reply.答复格式无误)
                {
                    break;
                }
                else
                {
                    useTime = DateTime.Now - start;
                }
            }
            //操作超时
            if (able != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取校准信息
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        public bool GetCaliInfo(Common.Cail.CailBox box)
        {
            // Reads the stored calibration information into the box; only the reply status comes
            // back.
            return _caliCommunicateThread.GetCaliBaseInfo(box) == Common.Cail.CailEnum.Reply.答复格式无误 ? true : false;
        }

        /// <summary>
        /// 获取机具采用的零点校准方式及各量程上下阈值和零点修正值
        /// </summary>
        /// <param name="box"></param>
        /// <param name="ChlID"></param>
        /// <param name="type"></param>
        /// <param name="StartRangeID"></param>
        /// <param name="RangeNums"></param>
        /// <returns></returns>
        public bool GetZeroPointCaliInfo(Common.Cail.CailBox box, int ChlID, byte type, byte StartRangeID, byte RangeNums)
        {
            // StartRangeID and RangeNums pick a block of consecutive ranges, so one call covers
            // several ranges of the channel.
            return _caliCommunicateThread.GetZeroPointCaliInfo(box, ChlID, type, StartRangeID, RangeNums) == Common.Cail.CailEnum.Reply.答复格式无误 ? true : false;
        }

        /// <summary>
        ///设置充电最大限制
        /// </summary>
        /// <param name="box"></param>
        /// <param name="maxVal"></param>
        /// <param name="minVal"></param>
        /// <param name="iRangeIndex"></param>
        /// <param name="setOrNot"></param>
        /// <returns></returns>
        public bool SetCCMaxMinLimit(Common.Cail.CailBox box, double maxVal, double minVal, byte iRangeIndex,  byte setOrNot)
        {
            // setOrNot is passed before iRangeIndex here, the reverse of this method's own
            // parameter order, so the argument positions must match SetChgCurrMaxMinLimit and not
            // this signature.
            if (_caliCommunicateThread.SetChgCurrMaxMinLimit(box, maxVal, minVal, setOrNot, iRangeIndex) != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                return false;
            }
            //因为这里只有设置功能
            Common.Cail.CailEnum.Reply able = Common.Cail.CailEnum.Reply.超时无答复;
            //5秒超时
            DateTime start = DateTime.Now;
            TimeSpan useTime = DateTime.Now - start;
            while (useTime.TotalMilliseconds < 5000)
            {
                // The write counts as done only when a 5-second poll on channel 1 returns 答复格式无误.
                able = _caliCommunicateThread.GetCheckOperaResult(box, 1, 0);
                if (able == Common.Cail.CailEnum.Reply.答复格式无误)
                {
                    break;
                }
                else
                {
                    useTime = DateTime.Now - start;
                }
            }
            //操作超时
            if (able != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        ///设置充放电最大限制
        /// </summary>
        /// <param name="box"></param>
        /// <param name="maxVal"></param>
        /// <param name="minVal"></param>
        /// <param name="iRangeIndex"></param>
        /// <param name="setOrNot"></param>
        /// <returns></returns>
        public bool SetCCDCMaxMinLimit(Common.Cail.CailBox box, double maxVal, double minVal, byte iRangeIndex, byte setOrNot)
        {
            // The first step is the same charge-limit write and poll as SetCCMaxMinLimit; the
            // discharge limit can follow below.
            if (_caliCommunicateThread.SetChgCurrMaxMinLimit(box, maxVal, minVal, setOrNot, iRangeIndex) != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                return false;
            }
            //因为这里只有设置功能
            Common.Cail.CailEnum.Reply able = Common.Cail.CailEnum.Reply.超时无答复;
            //5秒超时
            DateTime start = DateTime.Now;
            TimeSpan useTime = DateTime.Now - start;
            while (useTime.TotalMilliseconds < 5000)
            {
                able = _caliCommunicateThread.GetCheckOperaResult(box, 1, 0);
                if (able == Common.Cail.CailEnum.Reply.答复格式无误)
                {
                    break;
                }
                else
                {
                    useTime = DateTime.Now - start;
                }
            }
            //操作超时
            if (able != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                // A charge-side timeout returns before the discharge side is tried.
                return false;
            }
            // 如果不是简化型独立分机放电控制权限发送
            if (box.boxType != Common.Cail.CailEnum.BoxType.工装_精简型 && !box.ReducedXwjDateContent)
            {
                // Only boxes that are neither 工装_精简型 nor flagged ReducedXwjDateContent get the
                // discharge limit, sent with the same max, min, flag and range.
                if (_caliCommunicateThread.SetDisChgCurrMaxMinLimit(box, maxVal, minVal, setOrNot, iRangeIndex) != Common.Cail.CailEnum.Reply.答复格式无误)
                {
                    return false;
                }
                // The discharge write is confirmed by a single result query, not by the 5-second
                // loop used for the charge side.
                if (_caliCommunicateThread.GetCheckOperaResult(box, 1, 0) != Common.Cail.CailEnum.Reply.答复格式无误)
                {
                    return false;
                }
            }
            // For reduced boxes, true here means only that the charge limit was confirmed.
            return true;
        }
        /// <summary>
        /// 设置最大最小限制
        /// </summary>
        /// <param name="box"></param>
        /// <param name="maxVal"></param>
        /// <param name="minVal"></param>
        /// <param name="iRangeIndex"></param>
        /// <param name="setOrNot"></param>
        /// <returns></returns>
        public bool SetVolMaxMinLimit(Common.Cail.CailBox box, double maxVal, double minVal, byte iRangeIndex, byte setOrNot)
        {
            // The voltage limits use the same argument order as the current limits, with setOrNot
            // before iRangeIndex.
            if (_caliCommunicateThread.SetVoltMaxMinLimit(box, maxVal, minVal, setOrNot, iRangeIndex) != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                return false;
            }
            //因为这里只有设置功能
            Common.Cail.CailEnum.Reply able = Common.Cail.CailEnum.Reply.超时无答复;
            //5秒超时
            DateTime start = DateTime.Now;
            TimeSpan useTime = DateTime.Now - start;
            while (useTime.TotalMilliseconds < 5000)
            {
                // Channel-1 poll inside a 5-second window, as with the current limits.
                able = _caliCommunicateThread.GetCheckOperaResult(box, 1, 0);
                if (able == Common.Cail.CailEnum.Reply.答复格式无误)
                {
                    break;
                }
                else
                {
                    useTime = DateTime.Now - start;
                }
            }
            //操作超时
            if (able != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 配置核流机具
        /// </summary>
        /// <param name="box"></param>
        /// <param name="btSampleRate"></param>
        /// <param name="btCVDSupport"></param>
        /// <param name="btLogicChlNum"></param>
        /// <param name="btLogicStart"></param>
        /// <param name="btDesignChlNum"></param>
        /// <returns></returns>
        public bool GetConfigMultimeterXWJInfo(Common.Cail.CailBox box, byte btSampleRate = 0, byte btCVDSupport = 0, byte btLogicChlNum = 0, byte btLogicStart = 0, byte btDesignChlNum = 0)
        {
            // The same SetMultimeterDevConfig call serves reading and writing. This method passes
            // 0 as the second argument and SetConfigMultimeterXWJInfo passes 1, and this one does
            // not poll afterward.
            return _caliCommunicateThread.SetMultimeterDevConfig(box, 0, btSampleRate, btCVDSupport, btLogicChlNum, btLogicStart, btDesignChlNum) == CailEnum.Reply.答复格式无误 ? true : false;
        }
        /// <summary>
        /// 配置工装机具
        /// </summary>
        /// <param name="box"></param>
        /// <param name="btSampleRate"></param>
        /// <param name="btCVDSupport"></param>
        /// <param name="ToolLogicChlNum"></param>
        /// <param name="btLogicStart"></param>
        /// <param name="ToolDesignChlNum"></param>
        /// <returns></returns>
        public bool GetConfigToolXWJInfo(Common.Cail.CailBox box, byte btSampleRate = 0, byte btCVDSupport = 0, UInt16 ToolLogicChlNum = 0, byte btLogicStart = 0, UInt16 ToolDesignChlNum = 0)
        {
            // Passes 0 as the second argument, as GetConfigMultimeterXWJInfo does, but through the
            // tool version, whose channel counts are UInt16 and not byte.
            return _caliCommunicateThread.SetToolDevConfig(box, 0, btSampleRate, btCVDSupport, ToolLogicChlNum, btLogicStart, ToolDesignChlNum) == CailEnum.Reply.答复格式无误 ? true : false;
        }

        /// <summary>
        /// 设置核流机具配置
        /// </summary>
        /// <param name="box"></param>
        /// <param name="btSampleRate"></param>
        /// <param name="btCVDSupport"></param>
        /// <param name="btLogicChlNum"></param>
        /// <param name="btLogicStart"></param>
        /// <param name="btDesignChlNum"></param>
        /// <returns></returns>
        public bool SetConfigMultimeterXWJInfo(Common.Cail.CailBox box, byte btSampleRate = 0, byte btCVDSupport = 0, byte btLogicChlNum = 0, byte btLogicStart = 0, byte btDesignChlNum = 0)
        {
            // Passes 1 as the second argument and then waits for a successful result on channel 1.
            if (_caliCommunicateThread.SetMultimeterDevConfig(box, 1, btSampleRate, btCVDSupport, btLogicChlNum, btLogicStart, btDesignChlNum) != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                return false;
            }
            //因为这里只有设置功能
            Common.Cail.CailEnum.Reply able = Common.Cail.CailEnum.Reply.超时无答复;
            //5秒超时
            DateTime start = DateTime.Now;
            TimeSpan useTime = DateTime.Now - start;
            while (useTime.TotalMilliseconds < 5000)
            {
                able = _caliCommunicateThread.GetCheckOperaResult(box, 1, 0);
                if (able == Common.Cail.CailEnum.Reply.答复格式无误)
                {
                    break;
                }
                else
                {
                    useTime = DateTime.Now - start;
                }
            }
            //操作超时
            if (able != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the tool configuration, passing 1 as the second argument, then runs the usual
        /// 5-second channel-1 poll.
        /// </summary>
        public bool SetConfigToolXWJInfo(Common.Cail.CailBox box, byte btSampleRate = 0, byte btCVDSupport = 0, UInt16 ToolLogicChlNum = 0, byte btLogicStart = 0, UInt16 ToolDesignChlNum = 0)
        {
            // A failed send returns false before any polling.
            if (_caliCommunicateThread.SetToolDevConfig(box, 1, btSampleRate, btCVDSupport, ToolLogicChlNum, btLogicStart, ToolDesignChlNum) != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                return false;
            }
            //因为这里只有设置功能
            Common.Cail.CailEnum.Reply able = Common.Cail.CailEnum.Reply.超时无答复;
            //5秒超时
            DateTime start = DateTime.Now;
            TimeSpan useTime = DateTime.Now - start;
            while (useTime.TotalMilliseconds < 5000)
            {
                able = _caliCommunicateThread.GetCheckOperaResult(box, 1, 0);
                if (able == Common.Cail.CailEnum.Reply.答复格式无误)
                {
                    break;
                }
                else
                {
                    useTime = DateTime.Now - start;
                }
            }
            //操作超时
            if (able != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// cailMsg is filled by GetSampleInfo's out parameter whatever the reply was, so check the
        /// bool before reading the samples.
        /// </summary>
        public bool GetChlSample(Common.Cail.CailBox box, int chlID, out Common.Cail.CailMessage cailMsg)
        {
            return _caliCommunicateThread.GetSampleInfo(box, chlID, out cailMsg) == Common.Cail.CailEnum.Reply.答复格式无误 ? true : false;
        }

        /// <summary>
        /// 开始零点校准
        /// </summary>
        /// <param name="box"></param>
        /// <param name="ZeroCaliType"></param>
        /// <param name="cailMsg"></param>
        /// <returns></returns>
        public bool GetStartZeroPointInfo(Common.Cail.CailBox box, int chlID, byte ZeroCaliType, out Common.Cail.CailMessage cailMsg)
        {
            // ZeroCaliType picks the zero-point method; the reply details come back in cailMsg.
            return _caliCommunicateThread.GetStartZeroPointInfo(box, chlID, ZeroCaliType, out cailMsg) == Common.Cail.CailEnum.Reply.答复格式无误 ? true : false;
        }

        /// <summary>
        /// 指定通道进行指定量程的零点校准
        /// </summary>
        /// <param name="box"></param>
        /// <param name="dicChlRangeZeroPoint">指定通道进行指定量程的零点校准</param>
        /// <param name="cailMsg"></param>
        /// <returns></returns>
        public bool StartRangeCaliZeroPoint(Common.Cail.CailBox box, byte NewZeroCaliType, Dictionary<int, Dictionary<int, Common.Cail.CailEnum.CaliZeroPointType>> dicChlRangeZeroPoint, out Common.Cail.CailMessage cailMsg)
        {
            // The nested dictionary maps channel ID to a per-range zero-point type, so one request
            // can start different ranges on several channels.
            return _caliCommunicateThread.GetStartRangeCaliZeroPoint(box, NewZeroCaliType, dicChlRangeZeroPoint, out cailMsg) == Common.Cail.CailEnum.Reply.答复格式无误 ? true : false;
        }
        /// <summary>
        /// Starts range zero-point calibration and then waits up to five rounds of 5 seconds, about
        /// 25 seconds in all, for a successful operation result. strInfo carries a resource text
        /// describing the outcome.
        /// </summary>
        public bool SetStartRangeZeroPointCali(Common.Cail.CailBox box, byte NewZeroCaliType, Dictionary<int, Dictionary<int, Common.Cail.CailEnum.CaliZeroPointType>> dicChlRangeZeroPoint, out string strInfo)
        {
            strInfo = "";
            //通知机具开始零点校准
            Common.Cail.CailMessage cailMsg;
            // When the start request fails, no polling is done and strInfo gets startZeroCaliFail.
            if (!StartRangeCaliZeroPoint(box, NewZeroCaliType, dicChlRangeZeroPoint, out cailMsg))
            {//全通道开始零点校准
                strInfo = Common.Resource.Resource.startZeroCaliFail;
                return false;
            }

            //如果是开路检查需要5秒才会给答复，此处循环5次，开始设置零点校准后，循环查询状态是否为完成或失败/故障
            for (int i = 0; i < 5; i++)
            {
                //5秒超时
                bool _return = false;
                DateTime start = DateTime.Now;
                TimeSpan useTime = DateTime.Now - start;
                while (useTime.TotalMilliseconds < 5000)
                {
                    // GetBoxCheckOperaResult polls channel 1, so completion is judged from channel
                    // 1 even when the dictionary names other channels.
                    _return = GetBoxCheckOperaResult(box);
                    if (_return)
                    {
                        break;
                    }
                    else
                    {
                        useTime = DateTime.Now - start;
                    }
                }

                if (_return)
                {
                    // Any round that sees success returns at once, with the success text followed
                    // by a semicolon.
                    strInfo = Common.Resource.Resource.queryZeroCaliSuccess + ";";
                    return true;
                }
                else
                {
                    //5秒后继续进行查询状态是否为完成或失败/故障
                    strInfo = Common.Resource.Resource.queryZeroCaliFailure;
                }
            }

            return false;
        }

        /// <summary>
        /// 自动校准：获取辅助通道指定通道的采样值(电压+零电流)
        /// </summary>
        /// <param name="box"></param>
        /// <param name="chlID"></param>
        /// <param name="cailMsg"></param>
        /// <returns></returns>
        public bool GetAuxChlSample_AutoCali(Common.Cail.CailBox box, int chlID, out Common.Cail.CailMessage cailMsg)
        {
            // Mode 3 asks GetVoltCurr for the voltage with zero current used in automatic
            // calibration.
            return _caliCommunicateThread.GetVoltCurr(box, chlID, 3, out cailMsg) == Common.Cail.CailEnum.Reply.答复格式无误 ? true : false;
        }

        /// <summary>
        /// 精度校准：获取辅助通道指定通道的采样值(电压+电流)
        /// </summary>
        /// <param name="box"></param>
        /// <param name="chlID"></param>
        /// <param name="cailMsg"></param>
        /// <returns></returns>
        public bool GetAuxChlSample_Precision(Common.Cail.CailBox box, int chlID, out Common.Cail.CailMessage cailMsg)
        {
            // The precision variant uses a different request, GetAucChannelValue, and returns both
            // voltage and current in cailMsg.
            return _caliCommunicateThread.GetAucChannelValue(box, chlID, out cailMsg) == Common.Cail.CailEnum.Reply.答复格式无误 ? true : false;
        }

        public bool GetMeterValue(Common.Cail.CailBox ToolBox, out Common.Cail.CailMessage cailMsg)
        {
            // The meter reading comes from the tool box passed in, not from a box under
            // calibration.
            return _caliCommunicateThread.GetMeterValue(ToolBox, out cailMsg) == Common.Cail.CailEnum.Reply.答复格式无误 ? true : false;
        }

        /// <summary>
        /// 写机具编号
        /// </summary>
        /// <param name="box"></param>
        /// <param name="byCartonID"></param>
        /// <returns></returns>
        public bool SetBoxCartonNo(Common.Cail.CailBox box, int byCartonID)
        {
            // byCartonID is an int, converted as needed by SetCartonNo; the write is confirmed by
            // the usual channel-1 poll.
            if (_caliCommunicateThread.SetCartonNo(box, byCartonID) != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                return false;
            }
            //因为这里只有设置功能
            Common.Cail.CailEnum.Reply able = Common.Cail.CailEnum.Reply.超时无答复;
            //5秒超时
            DateTime start = DateTime.Now;
            TimeSpan useTime = DateTime.Now - start;
            while (useTime.TotalMilliseconds < 5000)
            {
                // A success reply ends the wait early; otherwise polling stops after 5 seconds.
                able = _caliCommunicateThread.GetCheckOperaResult(box, 1, 0);
                if (able == Common.Cail.CailEnum.Reply.答复格式无误)
                {
                    break;
                }
                else
                {
                    useTime = DateTime.Now - start;
                }
            }
            //操作超时
            if (able != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 查询设备操作状态
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        public bool GetBoxCheckOperaResult(Common.Cail.CailBox box)
        {
            // A single status query on channel 1 with 0 as the third argument;
            // SetStartRangeZeroPointCali calls this in its wait loop.
            return _caliCommunicateThread.GetCheckOperaResult(box, 1, 0) == Common.Cail.CailEnum.Reply.答复格式无误 ? true : false;
        }

        /// <summary>
        /// 初始化EEPROM
        /// </summary>
        /// <param name="box"></param>
        public bool SetInitEEPROM(Common.Cail.CailBox box)
        {
            // The EEPROM initialisation is not followed by a result poll, so true means only that
            // the command got 答复格式无误.
            return _caliCommunicateThread.SetXWJInitEEPROM(box) == Common.Cail.CailEnum.Reply.答复格式无误 ? true : false;
        }

        /// <summary>
        /// 设置机具生效范围数量
        /// </summary>
        /// <param name="box"></param>
        /// <param name="VolRangeNum"></param>
        /// <param name="CurRangeNum"></param>
        /// <returns></returns>
        public bool SetBoxValidRangeNum(Common.Cail.CailBox box, byte VolRangeNum, byte CurRangeNum)
        {
            // Both range counts go in one request, confirmed by the 5-second channel-1 poll.
            if (_caliCommunicateThread.SetValidRangeNum(box, VolRangeNum, CurRangeNum) != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                return false;
            }
            //因为这里只有设置功能
            Common.Cail.CailEnum.Reply able = Common.Cail.CailEnum.Reply.超时无答复;
            //5秒超时
            DateTime start = DateTime.Now;
            TimeSpan useTime = DateTime.Now - start;
            while (useTime.TotalMilliseconds < 5000)
            {
                able = _caliCommunicateThread.GetCheckOperaResult(box, 1, 0);
                if (able == Common.Cail.CailEnum.Reply.答复格式无误)
                {
                    break;
                }
                else
                {
                    useTime = DateTime.Now - start;
                }
            }
            //操作超时
            if (able != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 设置机具温度通道类型
        /// </summary>
        /// <param name="box"></param>
        /// <param name="auxTempType"></param>
        /// <returns></returns>
        public bool SetBoxAuxTempType(Common.Cail.CailBox box, Common.Cail.CailEnum.AuxTempType auxTempType)
        {
            // The temperature channel type is written and then confirmed with the same poll as the
            // other settings.
            if (_caliCommunicateThread.SetAuxTempType(box, auxTempType) != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                return false;
            }
            //因为这里只有设置功能
            Common.Cail.CailEnum.Reply able = Common.Cail.CailEnum.Reply.超时无答复;
            //5秒超时
            DateTime start = DateTime.Now;
            TimeSpan useTime = DateTime.Now - start;
            while (useTime.TotalMilliseconds < 5000)
            {
                // Polls channel 1, as the other single-setting writes do.
                able = _caliCommunicateThread.GetCheckOperaResult(box, 1, 0);
                if (able == Common.Cail.CailEnum.Reply.答复格式无误)
                {
                    break;
                }
                else
                {
                    useTime = DateTime.Now - start;
                }
            }
            //操作超时
            if (able != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 设置辅助板语种
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        public bool SetBoxLanguage(Common.Cail.CailBox box)
        {
            // The language setting is not passed as a parameter; SetDevLanguage works from the box
            // alone, and no poll follows.
            return _caliCommunicateThread.SetDevLanguage(box) == Common.Cail.CailEnum.Reply.答复格式无误 ? true : false;
        }

        /// <summary>
        /// 设置工装信息（0|A号  1|B号  2|条码）
        /// </summary>
        /// <param name="box"></param>
        /// <param name="eSetToolInfo"></param>
        /// <returns></returns>
        public bool SetToolInfo(Common.Cail.CailBox box, Common.Cail.CailEnum.eSetToolInfo eSetToolInfo)
        {
            // eSetToolInfo picks which tool field to write, such as the A number, B number or
            // barcode in the summary; the value itself comes from the box.
            if (_caliCommunicateThread.SetToolInfo(box, eSetToolInfo) != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                return false;
            }
            //因为这里只有设置功能
            Common.Cail.CailEnum.Reply able = Common.Cail.CailEnum.Reply.超时无答复;
            //5秒超时
            DateTime start = DateTime.Now;
            TimeSpan useTime = DateTime.Now - start;
            while (useTime.TotalMilliseconds < 5000)
            {
                // Success requires a 答复格式无误 result on channel 1 within 5 seconds of the send.
                able = _caliCommunicateThread.GetCheckOperaResult(box, 1, 0);
                if (able == Common.Cail.CailEnum.Reply.答复格式无误)
                {
                    break;
                }
                else
                {
                    useTime = DateTime.Now - start;
                }
            }
            //操作超时
            if (able != Common.Cail.CailEnum.Reply.答复格式无误)
            {
                return false;
            }
            return true;
        }
    }
}
