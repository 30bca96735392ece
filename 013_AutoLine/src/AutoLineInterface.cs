/*
 * Maps device, unit and channel numbers to channel indexes and cell offsets for the different
 * start modes. It builds a fixture's temperature and pressure payload and sends it over MQTT. It
 * checks fixture barcodes against barcodes already stored in the MySQL test tables, and records
 * fixtures with repeats in PreventTypeGather. It also fetches formation or capacity results from
 * iFactory. GetResultFromIfactory picks the source by IFactoryMode; the MQTT path runs checks, may
 * simulate NG results when a "#NoUpload#" remark exists, and queries iFactory or a debug
 * simulation. It then parses the reply into a barcode-to-result dictionary and compares it with
 * the previous attempt kept on the fixture. All paths share StartModee, _config, mqttIFactory and
 * the FixtureStatus object passed in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.Security.AccessControl;
using Common;
using System.Windows.Forms;
using Network;
using NPOI.HSSF.UserModel;
using AutoLineLogistics;
using static Common.Log;
using BatMes.Service.Model;
using BatMes.Service.SDK;
using Com.ATL.PIEF;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;
using NPOI.SS.UserModel;
using Kel.IFactory.Mqtt.Client;


namespace AutoLine
{
    /// <summary>
    /// 字义自动线操作类
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 获取当前设备通信通道须号TSC
        /// nUnit 注意: 此多此一举, 但是为了兼容不得不进行, 如果nUnit 没有传值 则调用默认参数 1
        /// 返回: 通道号(通道索引)
        /// </summary>
        private int GetTscChannelIndex(int nDevId, int nUnit, int nChl)
        {
            // The two TSC modes take the block size and per-unit size from BISCellCount and
            // BaseDataFileCellCount; every other mode uses fixed 768 channels per block and 16 per
            // unit.
            int nChannelCount = 0;
            int nChannelUnitCount = 0;
            if (StartModee == SystemSet.StartMode.TSCRcv000 ||
                StartModee == SystemSet.StartMode.TSC_050)
            {
                nChannelCount = BISCellCount;
                nChannelUnitCount = BaseDataFileCellCount;
            }
            else
            {
                nChannelCount = 768;
                nChannelUnitCount = 16;
            }
            int nChannelIndex = 0;
            if (StartModee == SystemSet.StartMode.TSCRcv000)
            {
                // Example with DevCountEachPlc 4, block 512 and unit size 16: nDevId 6, nUnit 2,
                // nChl 3 gives 1*512 + 1*128 + 1*16*2 + 3 = 675, and the modulo below turns it
                // into 163. In this mode a unit spans twice the unit size.
                nChannelIndex = (nDevId - 1) / _config.DevCountEachPlc * nChannelCount + (nDevId - 1) % _config.DevCountEachPlc * 128 + (nUnit - 1) * nChannelUnitCount * 2 + nChl;        // 计算通道索引
            }
            else
            {
                // Devices repeat every 20 and are grouped five per block. Example with block 768
                // and unit size 16: nDevId 7, nUnit 1, nChl 5 gives 1*768 + 1*128 + 0 + 5 = 901,
                // which becomes 133 after the modulo.
                nChannelIndex = (nDevId - 1) % 20 / 5 * nChannelCount + (nDevId - 1) % 5 * 128 + (nUnit - 1) * nChannelUnitCount + nChl;
            }
            // The block term is a multiple of nChannelCount, so the modulo cancels it. For
            // non-negative inputs the result lies in 0..nChannelCount-1.
            nChannelIndex %= nChannelCount;
            return nChannelIndex;
        }

        /// <summary>
        /// Returns the first cell number of the block a device belongs to. In TSCRcv000 blocks hold
        /// 512 cells and group DevCountEachPlc devices; otherwise blocks hold 768 cells and group
        /// five devices, repeating every 20. Example: nDevId 12 in a non-TSCRcv000 mode gives (11 %
        /// 20) / 5 = 2, so 1536.
        /// </summary>
        private int GetTscCellNo(int nDevId)
        {
            int nCellNo = 0;        // 防止NPOI和线体计算的出现差异
            int nChannelCount = 768;
            if (StartModee == SystemSet.StartMode.TSCRcv000)
            {
                nChannelCount = 512;
                nCellNo = (nDevId - 1) / _config.DevCountEachPlc;
            }
            else
            {
                nCellNo = (nDevId - 1) % 20 / 5;
            }
            nCellNo *= nChannelCount;
            return nCellNo;
        }
        /// <summary>
        /// 传防呆的设备ID
        /// </summary>
        /// <param name="nDevId"></param>
        /// <returns></returns>
        private int GetDeviceNo(int nDevId)
        {
            // Returns 4 or 8 for the first mode tested, split at device 12, and 4 for the two
            // other modes tested. Any other mode gets 0. GetCellNo divides this value by 4 to
            // choose the 768-cell block.
            int deviceno = 0;
            if (StartModee == SystemSet.StartMode.FTW嘉拓_3)
            {
                deviceno = nDevId <= 12 ? 4 : 8;
            }
            else if (StartModee == SystemSet.StartMode.富特希_3 || StartModee == SystemSet.StartMode.富特希_1)
            {
                deviceno = 4;
            }
            return deviceno;
        }
        private int GetChannelIndexNo(int nDevId, int nUnit, int nChl)
        {
            int indexno = 0;
            if (StartModee == SystemSet.StartMode.FTW嘉拓_3)
            {
                // Devices 13 and above are rebased to start again at 1, so both halves of the line
                // use the same 32-channel-per-device layout.
                nDevId = nDevId <= 12 ? nDevId : nDevId - 12;
                // Example with BarcodeCountEachUnit 8: nDevId 14, nUnit 2, nChl 3 becomes device
                // 2, so 1*32 + 1*8 + 3 = 43.
                indexno = (nDevId - 1) * 32 + (nUnit - 1) * (int)BarcodeCountEachUnit + nChl;
            }
            else if (StartModee == SystemSet.StartMode.富特希_3 || StartModee == SystemSet.StartMode.富特希_1)
            {
                indexno = (nDevId - 1) * 32 + (nUnit - 1) * (int)BarcodeCountEachUnit + nChl;
            }
            return indexno;
        }
        private int GetCellNo(int nDevId, int nUnit, int nChl)
        {
            int nCellNo = 0;        // 防止NPOI和线体计算的出现差异
            if (SystemSet.IsFTW(StartModee))
            {
                // Continuing the example above, GetDeviceNo(14) is 8, so the block offset is (8/4
                // - 1)*768 = 768 and the cell number is 811. Devices up to 12 land in block 0.
                // Modes that fail IsFTW return 0.
                nCellNo = (GetDeviceNo(nDevId) / 4 - 1) * 768 + GetChannelIndexNo(nDevId, nUnit, nChl);
            }
            return nCellNo;
        }
        /// <summary>
        /// Mqtt获取温压数据，并上传数据
        /// </summary>
        /// <param name="fix"></param>
        /// <returns>true成功;false失败</returns>
        public bool UploadTempPressDataMqtt(FixtureStatus fix)
        {
            bool bRetval = false;
            BaseResult baseresult = null;        // Mqtt服务器返回的值
            try
            {
                // Outside debug mode the code tries to connect up to three times and stops early
                // once IsConnect is true. Index reaches 3 only if IsConnect was false at the start
                // of every pass; the fixture then gets a block tip and the upload fails.
                if (!Config.DebugMode)        // 调试模式
                {
                    int Index = 0;
                    for (Index = 0; Index < 3; Index++)
                    {
                        if (mqttIFactory.IsConnect)
                        {
                            break;
                        }
                        mqttIFactory.Connect();
                    }
                    if (3 == Index)
                    {
                        SendTip(fix.FixtureID, Leaver.LogTypeBlock, string.Format(Common.Resource.Resource1.AutoLineTSC1Send1, MqttConnectText));
                        return false;
                    }
                    // The Resource region is set after connecting and before the payload is sent,
                    // so the upload uses the temperature/pressure resource from the MQTT
                    // configuration.
                    mqttIFactory.ResourceRegionText = TempPressResourceText;        // 加载Mqtt配置文件中的Resource字段
                }
                string serialsJson = string.Empty;        // 获取装置上传的json字符串
                // The payload is whatever GetTempPressData builds for the current start mode,
                // serialized with Json.NET.
                serialsJson = JsonConvert.SerializeObject(this.GetTempPressData<Temp_PressData>(fix));
                if (TestSimuIni.IsBTSClientDebug())
                {
                    LogFile.LogHit("<==MqttIFactoryTscPressTemp()==> Start");
                    LogFile.LogHit(serialsJson);
                }
                // Debug mode skips MQTT entirely and fabricates a code-0 "success" result, so
                // callers see a successful upload.
                if (Config.DebugMode)        // 调试模式
                {
                    SendTip(fix.FixtureID, Leaver.LogTypeMessage, string.Format(Common.Resource.Resource.AutoLineTSC0Send5));
                    baseresult = new BaseResult();
                    baseresult.code = 0;
                    baseresult.msg = "success";
                    bRetval = true;
                }
                else
                {
                    if (null == mqttIFactory || !mqttIFactory.IsConnect)
                    {
                        mqttIFactory.Connect();
                    }
                    baseresult = mqttIFactory.MqttIFactoryTscPressTemp(serialsJson);
                    // A non-zero code from the server means failure: the code and message are
                    // logged and shown on the fixture, and bRetval stays false.
                    if (0 != baseresult.code)
                    {
                        LogFile.LogErr(string.Format("错误代码:{0},错误消息:{1}", baseresult.code, baseresult.msg));
                        LogDplHit(fix.FixtureID, Leaver.LogTypeBlock, string.Format(Common.Resource.Resource2.Minicell2LogDPT1, baseresult.code, baseresult.msg));
                    }
                    else
                    {
                        bRetval = true;
                    }
                    if (TestSimuIni.IsBTSClientDebug())
                    {
                        LogFile.LogHit("<==MqttIFactoryTscPressTemp() ==> End");
                    }
                }
                return bRetval;
            }
            catch (Exception e)
            {
                // Exceptions are logged and not rethrown. The method returns whatever bRetval held
                // at that point.
                LogFile.LogErr(e.ToString());
                return bRetval;
            }
        }

        private object GetTempPressData<T>(FixtureStatus fix)
        {
            // The arrays are sized from the zero-based channel configuration of the fixture, so
            // both arrays have one entry per configured channel. Entries a reader does not fill
            // stay 0. A start mode outside the three branches gets an object with default fields.
            Temp_PressData tempPressDataTSC132 = new Temp_PressData();
            float fTestPress = 0;        // 治具压力
            int iFixId = 0;        // 夹具号
            List<FixtureConfig> Cfg = _config.GetChlConfig(fix.FixtureID - 1);
            float[] fTempUTC = new float[Cfg.Count];        // UTC温度
            int[] iChannelIndex = new int[Cfg.Count];        // 通道号
            #region MESMode = 1 TSC 设备
            if (StartModee == SystemSet.StartMode.TSCRcv000)
            {
                // TSCRcv000 reads per-channel temperatures and fixture pressure. The fixture
                // number sent is the id from GetTSC132FixID plus 600.
                GetTSC132TempPressData(fix.FixtureID, ref iChannelIndex, ref fTempUTC, ref fTestPress);
                tempPressDataTSC132.DeviceGroupDID = _dictMqttFileDataConfigText["DeviceGroupDID"];
                iFixId = GetTSC132FixID(fix.FixtureID);
                tempPressDataTSC132.FixtureNo = iFixId + 600;
                tempPressDataTSC132.DataTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                tempPressDataTSC132.Channel = iChannelIndex;
                tempPressDataTSC132.FixtureTemp = fTempUTC;
                tempPressDataTSC132.FixturePressure = fTestPress;
            }
            #endregion

            #region MESMode = 2 TSC 050
            else if (StartModee == SystemSet.StartMode.TSC_050)
            {
                // TSC_050 reads one temperature for the whole fixture. The fixture number sent is
                // the id from GetTSC432FixID plus 1000.
                GetTSC432TempPressData(fix.FixtureID, ref iChannelIndex, ref fTempUTC);
                tempPressDataTSC132.DeviceGroupDID = _dictMqttFileDataConfigText["DeviceGroupDID"];
                iFixId = GetTSC432FixID(fix.FixtureID);
                tempPressDataTSC132.FixtureNo = iFixId + 1000;
                tempPressDataTSC132.DataTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                tempPressDataTSC132.Channel = iChannelIndex;
                tempPressDataTSC132.FixtureTemp = fTempUTC;
                tempPressDataTSC132.FixturePressure = 0;        // txt格式文件不上传压力
            }
            #endregion

            #region MESMode = 3 STF
            else if (StartModee == SystemSet.StartMode.STF_3 || StartModee == SystemSet.StartMode.STF_1)
            {
                // Both STF modes send the local FixtureID unchanged as the fixture number.
                GetSTFTempPressData(fix.FixtureID, ref iChannelIndex, ref fTempUTC, ref fTestPress);
                tempPressDataTSC132.DeviceGroupDID = _dictMqttFileDataConfigText["DeviceGroupDID"];
                tempPressDataTSC132.FixtureNo = fix.FixtureID;
                tempPressDataTSC132.DataTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                tempPressDataTSC132.Channel = iChannelIndex;
                tempPressDataTSC132.FixtureTemp = fTempUTC;
                tempPressDataTSC132.FixturePressure = fTestPress;
            }
            #endregion
            return tempPressDataTSC132;
        }
        /// <summary>
        /// 获取tsc132设备的温压数据
        /// </summary>
        /// <param name="ifixId"></param>
        /// <param name="iChannelIndex"></param>
        /// <param name="fTemp"></param>
        /// <param name="fPress"></param>
        private void GetTSC132TempPressData(int ifixId, ref int[] iChannelIndex, ref float[] fTemp, ref float fPress)
        {
            // Pressure is stored in tenths, so a raw value of 1235 becomes 123.5. It is set before
            // any channel is read, so it is sent even when a channel read stops early.
            fPress = (float)GetTsc132TestPress(ifixId) / 10;
            List<FixtureConfig> Cfg = _config.GetChlConfig(ifixId - 1);
            // Example: with FixCountEachDev 4, fixture 6 maps to device (5/4)+1 = 2.
            ushort DevID = (ushort)((ifixId - 1) / Config.FixCountEachDev + 1);
            for (int i = 0; i < Cfg.Count; i++)
            {
                iChannelIndex[i] = i + 1;
                Channel chl = Client.LookForChl(DeviceType, DevID, Cfg[i].UnitID, Cfg[i].ChlID);
                // The loop stops at the first channel that is missing, offline, aux-offline or
                // without aux channels. Earlier entries keep their values, and later channel
                // numbers and temperatures stay 0.
                if (null == chl || !chl.IsOnline || !chl.IsAuxOnline) return;
                if (chl.ListAuxChl.Count <= 0) return;
                // Only the low 16 bits of CCap from the first aux channel are used, in tenths of a
                // degree. For example, 0x000100FA keeps 0xFA = 250, which becomes 25.0.
                fTemp[i] = (float)(chl.ListAuxChl[0].CCap & 0xFFFF) / 10;
            }
        }
        /// <summary>
        /// 获取TSC050设备的温度数据
        /// </summary>
        private void GetTSC432TempPressData(int ifixId, ref int[] iChannelIndex, ref float[] fTemp)
        {
            List<FixtureConfig> Cfg = _config.GetChlConfig(ifixId - 1);
            ushort DevID = (ushort)((ifixId - 1) / Config.FixCountEachDev + 1);
            // Only the first configured channel is read. Its aux temperature is copied to every
            // channel, so the indexes and temperatures all stay 0 if that channel is unavailable.
            Channel chl = Client.LookForChl(DeviceType, DevID, Cfg[0].UnitID, Cfg[0].ChlID);
            if (null == chl || !chl.IsOnline || !chl.IsAuxOnline) return;
            if (chl.ListAuxChl.Count <= 0) return;
            // The temperature is in tenths, so a raw value of 253 becomes 25.3.
            float fTestTemp = (float)(chl.ListAuxChl[0].Temp) / 10;
            for (int i = 0; i < Cfg.Count; i++)
            {
                iChannelIndex[i] = i + 1;
                fTemp[i] = fTestTemp;
            }
        }
        private void DeleteEmptyBarcode(ref List<BarcodeDefine> listBarCode)
        {
            for (int i = 0; i < listBarCode.Count; i++)
            {
                if (String.IsNullOrWhiteSpace(listBarCode[i].Barcode))
                {
                    listBarCode.RemoveAt(i);
                    // Stepping back re-examines the element that shifted into slot i. For example,
                    // [A, "", " ", B] becomes [A, B] with no blank skipped.
                    i--;
                }
            }
        }

        public void PreventTypeRefresh(FixtureStatus fix)
        {
            try
            {
                // Repeat-barcode tracking applies only to the four start modes listed; the method
                // does nothing in any other mode.
                if (StartModee != SystemSet.StartMode.魔方充化成 && StartModee != SystemSet.StartMode.TSCRcv000 && StartModee != SystemSet.StartMode.TSC_050 && StartModee != SystemSet.StartMode.天津酷_原始数据获取)
                {
                    return;
                }
                // The dictionary is created here on first use. PreventTypeHit reads it without a
                // null check, so this method must have run first.
                if (null == PreventTypeGather)
                {
                    PreventTypeGather = new Dictionary<int, FixtureStatus.PreventType>();
                }
                // Once the fixture has moved past the GetBarcode step, its RepetBarcode mark is
                // removed, so the next barcode pass checks it again.
                if (fix.Progres != FixtureStatus.Progress.GetBarcode && PreventTypeGather.ContainsKey(fix.FixtureID) && PreventTypeGather[fix.FixtureID] == FixtureStatus.PreventType.RepetBarcode)
                {
                    PreventTypeGather.Remove(fix.FixtureID);
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(string.Format(" 获取防呆类型错误：{0}", e.Message));
            }
        }
        private bool PreventTypeHit(FixtureStatus fix)
        {
            try
            {
                // In every other start mode the check passes without querying anything.
                if (StartModee != SystemSet.StartMode.魔方充化成 && StartModee != SystemSet.StartMode.TSCRcv000 && StartModee != SystemSet.StartMode.TSC_050 && StartModee != SystemSet.StartMode.天津酷_原始数据获取)
                {
                    return true;
                }
                if (StartModee == SystemSet.StartMode.TSCRcv000 || StartModee == SystemSet.StartMode.TSC_050 || StartModee == SystemSet.StartMode.魔方充化成 || StartModee == SystemSet.StartMode.天津酷_原始数据获取)
                {
                    // The repeat check runs while the fixture is in GetBarcode, or at any step if
                    // the fixture is not yet marked. If PreventTypeGather is still null, the
                    // lookup throws and the catch returns false.
                    if (fix.Progres == FixtureStatus.Progress.GetBarcode || !PreventTypeGather.ContainsKey(fix.FixtureID))
                    {
                        fix.PreventTypeState = FixtureStatus.PreventType.RepetBarcode;
                        List<RepeatBarcodeInfo> ReptBarcode = new List<RepeatBarcodeInfo>();
                        bool bRept = false;
                        GetReptBarcode(StartModee, ReptBarcode, fix, ref bRept);
                        if (bRept)
                        {
                            // The fixture is marked only once. PreventTypeEvent receives the full
                            // per-channel list, where repeated entries have IsRepeat set.
                            if (!PreventTypeGather.ContainsKey(fix.FixtureID))
                            {
                                PreventTypeGather.Add(fix.FixtureID, FixtureStatus.PreventType.RepetBarcode);
                            }
                            PreventTypeEvent(StartModee, ReptBarcode, fix);
                        }
                        // An empty barcode list blocks the fixture even when no repeat was found.
                        if (fix.ListBarcode.Count <= 0)
                        {
                            fix.Errorr = string.Format(Common.Resource.Resource1.AutoLineTSC1Send2, fix.ListBarcode.Count);
                            SendTip(fix.FixtureID, Leaver.LogTypeBlock, fix.Errorr);
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                fix.Errorr = string.Format(Common.Resource.Resource1.PreventTypeHitExcept, e.Message);
                LogFile.LogErr(fix.Errorr);
                return false;
            }
        }
        /// <summary>
        /// 获取防呆条码
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="ReptBarcode"></param>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool GetReptBarcode(SystemSet.StartMode mode, List<RepeatBarcodeInfo> ReptBarcode, FixtureStatus fix, ref bool bRept)
        {
            try
            {
                ReptBarcode.Clear();
                if (StartModee != SystemSet.StartMode.魔方充化成 && StartModee != SystemSet.StartMode.TSCRcv000 && StartModee != SystemSet.StartMode.TSC_050 && StartModee != SystemSet.StartMode.天津酷_原始数据获取)
                {
                    return true;
                }
                Dictionary<string, RepeatBarcodeInfo> dictTemp = new Dictionary<string, RepeatBarcodeInfo>();
                ReptBarcode.Clear();
                string sTableName = "barcode_current";
                // Servers with SvrVersion 2048 or higher keep the data in table "test"; older ones
                // use "barcode_current".
                if ((int)_client.SvrVersion >= 2048)
                {
                    sTableName = "test";
                }
                foreach (int DevID in fix.ListDevID)
                {
                    string sql = string.Empty;
                    // MakeDevUid combines the device type and id into the dev_uid value used by
                    // the queries.
                    uint DevUID = ValueValidate.MakeDevUid((byte)DeviceType, DevID);                        // 将设备类型、ID合并为一个整数
                    if (StartModee == SystemSet.StartMode.TSCRcv000 || StartModee == SystemSet.StartMode.TSC_050)
                    {
                        // TSC modes read rows for the unit of the first barcode only, capped at
                        // FloorChlCount rows per device.
                        sql = string.Format("SELECT battery_code, unit_id, chl_id FROM " + sTableName + " WHERE dev_uid = '{0}' and unit_id = {1} " +
                            "ORDER BY test_id ,chl_id  LIMIT {2}", DevUID, fix.ListBarcode[0].UnitID, _config.FloorChlCount);
                    }
                    else if (StartModee == SystemSet.StartMode.魔方充化成 || StartModee == SystemSet.StartMode.天津酷_原始数据获取)
                    {
                        // These modes read channels up to FloorChlCount on every unit. The row cap
                        // is FloorChlCount * FloorCountEachFix / DevCountEachFixture, for example
                        // 16*4/2 = 32.
                        sql = string.Format("SELECT battery_code, unit_id, chl_id FROM " + sTableName + " WHERE dev_uid = '{0}' and chl_id <= {1} " +
                            "ORDER BY unit_id , chl_id, test_id  LIMIT {2}", DevUID, _config.FloorChlCount, _config.FloorChlCount * _config.FloorCountEachFix / _config.DevCountEachFixture);
                    }
                    DataView dv = MySqlHelper.Execute(_client.SvrIP, sql, false);
                    for (int i = 0; i < dv.Count; ++i)
                    {
                        // Stored barcodes pass through StrChg.ChangeBarcode before comparison, and
                        // blank ones are skipped.
                        string barcode = StrChg.ChangeBarcode(Sql.ParseStr(dv, i, "battery_code"));
                        int unit = Sql.ParseInt32(dv, i, "unit_id");
                        int FtwCellNo = Sql.ParseInt32(dv, i, "chl_id");
                        if (String.IsNullOrWhiteSpace(barcode))
                        {
                            continue;
                        }
                        RepeatBarcodeInfo info = new RepeatBarcodeInfo();
                        info.FixtID = fix.FixtureID;
                        info.DevID = DevID;
                        info.UnitID = unit;
                        info.ChannelID = FtwCellNo;
                        info.Barcode = barcode;
                        info.IsRepeat = false;
                        // The first row seen for a barcode wins, following the query ordering and
                        // the order of ListDevID. Later rows with the same barcode are ignored.
                        if (0 == dictTemp.Count || !(dictTemp.ContainsKey(barcode)))
                            dictTemp.Add(barcode, info);
                    }
                }
                #region 标记重复
                byte bDevIdPre = 0;
                if (!Config.OneZwjSomeFix)
                {
                    // Without OneZwjSomeFix each fixture owns DevCountEachFixture consecutive
                    // devices. For example, fixture 3 with 2 devices per fixture gives base 4, so
                    // configured device 1 becomes 5.
                    bDevIdPre = (byte)((fix.FixtureID - 1) * Config.DevCountEachFixture);
                }
                else // tsc 132上传防呆 一个夹具分别对应一台设备，这里做特殊处理
                {
                    // With OneZwjSomeFix several fixtures share one device. For example, fixture 6
                    // with FixCountEachDev 4 gives 2. Both results are cast to byte.
                    bDevIdPre = (byte)((fix.FixtureID - 1) / Config.FixCountEachDev + 1);
                }
                int iBarcodeCount = 0;       
                List<FixtureConfig> ChlArray = _config.GetChlConfig(fix.FixtureID - 1);
                // With BarcodeCntDetect on, the scanned barcodes are checked; otherwise one entry
                // per configured channel is checked. fix.ListBarcode must hold at least that many
                // items.
                if (_config.BarcodeCntDetect) iBarcodeCount = fix.ListBarcode.Count;
                else                        iBarcodeCount = ChlArray.Count;       // 条码总数为通道总数

                string barcodeRept = string.Empty;
                for (int i = 0; i < iBarcodeCount; i++)
                {
                    // More barcodes than configured channels stops the check with a message, and
                    // the method returns false.
                    if (i >= ChlArray.Count)
                    {
                        string sMsg = string.Format(Common.Resource.Resource2.IFactory2Send16, iBarcodeCount, ChlArray.Count);
                        SendTip(fix.FixtureID, Leaver.LogTypeMessage, sMsg);
                        return false;
                    }
                    FixtureConfig cfg = ChlArray[i];
                    ushort DevID = (ushort)(cfg.DevID + bDevIdPre);
                    // The configured location is written back into fix.ListBarcode, so later steps
                    // see each barcode's device, unit and channel.
                    fix.ListBarcode[i].DevID = DevID;
                    fix.ListBarcode[i].UnitID = cfg.UnitID;
                    fix.ListBarcode[i].ChlID = cfg.ChlID;
                    RepeatBarcodeInfo item = new RepeatBarcodeInfo();
                    {
                        item.FixtID = fix.FixtureID;
                        item.DevID = DevID;
                        item.UnitID = cfg.UnitID;
                        item.ChannelID = cfg.ChlID;
                        item.Barcode = fix.ListBarcode[i].Barcode; ;
                        item.IsRepeat = false;
                    }
                    // A barcode counts as a repeat only if it is stored at exactly the same
                    // device, unit and channel. The same barcode at another location is not
                    // flagged.
                    if (dictTemp.ContainsKey(fix.ListBarcode[i].Barcode)
                        && dictTemp[fix.ListBarcode[i].Barcode].DevID == DevID
                        && dictTemp[fix.ListBarcode[i].Barcode].UnitID == cfg.UnitID
                        && dictTemp[fix.ListBarcode[i].Barcode].ChannelID == cfg.ChlID)
                    {
                        item.IsRepeat = true;
                        bRept = true;
                        // Each repeat adds a "dev_unit_chl_barcode " token, for example "5_1_3_ABC
                        // ", to the error log.
                        barcodeRept += string.Format("{0}_{1}_{2}_{3} ", item.DevID, item.UnitID, item.ChannelID, item.Barcode);
                    }
                    // Every checked channel is added to ReptBarcode, whether it repeats or not.
                    ReptBarcode.Add(item);
                }
                if (bRept)
                {
                    SendTip(fix.FixtureID, Leaver.LogTypeMessage, Common.Resource.Resource.barcodeRepeatFront);
                    LogFile.LogErr(String.Format("重复条码为{0}", barcodeRept));
                }
                #endregion
                // True means the check completed. Whether repeats were found is reported only
                // through bRept.
                return true;
            }
            catch (Exception e)
            {
                LogFile.LogErr(string.Format("条码重复异常提示出错：{0}", e.Message));
                return false;
            }
        }
        /// <summary>
        /// 判断是否无上传标识
        /// </summary>
        /// <returns></returns>
        private bool GetStepRemark(FixtureStatus fix)
        {
            try
            {
                bool bNoUpload = false;
                List<FixtureConfig> ChlArray = _config.GetChlConfig(fix.FixtureID - 1);
                // The device id comes from the first configured channel of the fixture.
                ushort DevID = GetZwjDevID(fix.FixtureID, ChlArray[0].DevID);            // 设备ID
                if ((int)_client.SvrVersion >= 2048)
                {
                    // Newer servers keep one "h_test"-prefixed table per name returned by
                    // GetAllTableName. The search stops at the first table with matching rows,
                    // whether or not one of them carries the marker.
                    foreach (string strTableName in MySql.GetAllTableName(_client.SvrIP))
                    {
                        string strSql = "select * from h_test" + strTableName + " where dev_uid = "
                            + ValueValidate.MakeDevUid((byte)DeviceType, DevID) + " and test_name = '" + EscapeSqlText_Interface(fix.FormationName) + "'";
                        DataView dv = MySqlHelper.Execute(_client.SvrIP, strSql, false);
                        if (dv.Count > 0)
                        {
                            for (int i = 0; i < dv.Count; i++)
                            {
                                string strRemarkInfo = Sql.ParseStr(dv, i, "info");
                                if (-1 != strRemarkInfo.IndexOf("#NoUpload#"))
                                {
                                    bNoUpload = true;
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }
                else
                {
                    // Older servers read the newest test_note rows (by pair_id) for the first
                    // unit, at most one row per configured channel.
                    string sql = "select * from test_note where dev_uid = " + ValueValidate.MakeDevUid((byte)DeviceType, DevID) + " and unit_id = " + ChlArray[0].UnitID
                               + " order by pair_id desc ";
                    sql += " limit " + ChlArray.Count;
                    DataView dv = MySqlHelper.Execute(_client.SvrIP, sql, false);
                    for (int i = 0; i < dv.Count; ++i)
                    {
                        string strRemarkInfo = Sql.ParseStr(dv, i, "info");
                        if (-1 != strRemarkInfo.IndexOf("#NoUpload#"))
                        {
                            bNoUpload = true;
                            break;
                        }
                    }
                }
                return bNoUpload;
            }
            catch (Exception ex)
            {
                // A query failure counts as "no marker", so the normal result fetch continues.
                LogFile.LogErr(string.Format("从test_note查询是否上传数据标识失败{0}", ex.Message));
                return false;
            }
        }
        /// <summary>
        /// 转义SQL字符串常量中的特殊字符
        /// </summary>
        private static string EscapeSqlText_Interface(string value)
        {
            // Backslashes and single quotes are doubled. For example, O'B\x becomes O''B\\x. Null
            // or empty input yields an empty string.
            if (string.IsNullOrEmpty(value)) return string.Empty;
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
        /// <summary>
        /// 无上传结果数据，给chl.listtestresult模拟数据
        /// </summary>
        private void NoGetTestResult(ref FixtureStatus fix)
        {
            try
            {
                SendTip(fix.FixtureID, Leaver.LogTypeMessage, Common.Resource.Resource.AutoLineTSC0Send6);
                List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();
                // listBarcode refers to fix.ListBarcode itself, so the loop walks the fixture's
                // own barcode list.
                listBarcode = fix.ListBarcode;
                for (int i = 0; i < listBarcode.Count; i++)
                {
                    // One result is added per barcode, blank ones included. ChlNo is 1-based and
                    // TestResult is 0 (NG). Entries already in ListTestResult are kept and are
                    // also printed below.
                    FormationResult formationResult = new FormationResult();
                    formationResult.ChlNo = i + 1;
                    formationResult.strBarcode = listBarcode[i].Barcode;
                    formationResult.TestResult = 0;        // 无上传当做结果NG
                    fix.ListTestResult.Add(formationResult);
                }
                string strResult = string.Empty;        // 打印结果日志
                string strTestResult = string.Empty;        // 测试结果
                foreach (FormationResult item in fix.ListTestResult)
                {
                    // Blank barcodes are left out of the log and the tip. With three barcodes the
                    // tip shows "0,0,0,".
                    if (string.IsNullOrWhiteSpace(item.strBarcode))
                    {
                        continue;
                    }
                    strResult += string.Format("{0}: {1}_{2}", item.ChlNo, item.strBarcode, item.TestResult) + ",";
                    strTestResult += item.TestResult.ToString() + ",";
                }
                LogFile.LogHit(string.Format("夹具 {0} 模拟的测试结果为：{1}", fix.FixtureID, strResult));
                SendTip(fix.FixtureID, Leaver.LogTypeInformation, string.Format(Common.Resource.Resource1.AutoLineTSC1Send3, strTestResult));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("不调用接口获取测试结果,直接给模拟值 异常:{0}", ex.Message));
            }
        }
        /// <summary>
        /// 通过BISService.GetTestResult()方法获取测试结果,并且更新测试结果字典
        /// </summary>
        /// <returns></returns>
        public bool GetResultFromIfactory(FixtureStatus fix)
        {
            // IFactoryMode "4" reads results through GetResultFromSql, and "1" to "3" use the MQTT
            // path. Any other value only logs a hint and returns true without fetching.
            if (_config.IFactoryMode == "4")
            {
                LogFile.LogHit("<==GetResultFromBIS() GetTestResultFromBisPief()");
                if (!GetResultFromSql(fix))
                {
                    return false;
                }
            }
            else if (_config.IFactoryMode == "1" || _config.IFactoryMode == "2" || _config.IFactoryMode == "3")
            {
                LogFile.LogHit("<==GetResultFromBIS() GetTestResultFromIfactory()");
                if (!GetTestResultFromIfactory(fix))
                {
                    return false;
                }
            }
            else
            {
                LogFile.LogHit("<==GetResultFromBIS() 请在Ifactory配置界面选择化成/容量方案");
            }
            return true;
        }
        /// <summary>
        /// 从BIS获取结果
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool GetTestResultFromIfactory(FixtureStatus fix)
        {
            try
            {
                bool bTestResultNG = false;        // 测试结果判NG
                bool bTheSameResult = false;        // 二次获取到的结果是否一样
                Dictionary<string, string> dictBisTestResult = new Dictionary<string, string>();
                // This start time is used by JudgeGetResultTimeOut after the query.
                DateTime start = DateTime.Now;
                // The tip shows the attempt number as count + 1 because the counter is incremented
                // only later.
                SendTip(fix.FixtureID, Leaver.LogTypeInformation, string.Format(Common.Resource.Resource1.IFactory1Send56, fix.GetBisTestResultCount + 1));
                // The three checks run in order. Any failure returns false before the attempt
                // counter changes.
                if (!CheckFormOrCap(fix))
                {
                    return false;
                }
                if (!CheckBarcode(fix))
                {
                    return false;
                }
                if (!CheckStepFileName(fix))
                {
                    return false;
                }
                if (StartModee == SystemSet.StartMode.TSCRcv000 || StartModee == SystemSet.StartMode.TSC_050)        // TSC设备
                {
                    int iFixtToTScNo = GetFixtureID(fix.FixtureID);
                    // For TSC modes, IsUpload is set to 2 for this fixture's TSC number before the
                    // remark check, so the flag is set whether or not results are then fetched.
                    _iFactory.UpdteTSCIsUpload(iFixtToTScNo, 2);     // 上传标识2 TSC上传屏蔽
                    LogFile.LogHit(string.Format("更新sc_barcode_table字段IsUpload值为:{0}", 2));
                    // When a "#NoUpload#" remark exists, every barcode gets a simulated NG result.
                    // The method returns true without querying iFactory or counting an attempt.
                    if (GetStepRemark(fix))
                    {
                        NoGetTestResult(ref fix);        // 将测试结果给一个模拟值
                        return true;
                    }
                }
                fix.GetBisTestResultCount++;        // 获取结果的次数
                SendTip(fix.FixtureID, Leaver.LogTypeInformation, Common.Resource.Resource.IFactory0Send84);
                // Results are reset to -1 before the query, so channels the reply does not cover
                // keep that value.
                InitFormationResult(fix, -1);
                if (!GetResultFromIfactoryMqtt(fix, ref dictBisTestResult))
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.IFactory0Send87);
                    SendTip(fix.FixtureID, Leaver.LogTypeBlock, fix.Errorr);
                    // A failed query marks every channel NG.
                    AllNgTestResult(fix, false);
                    return false;
                }
                // A timeout or an NG verdict marks every channel NG; otherwise the dictionary is
                // applied per barcode by DisposeTestResult.
                bool bGetResultTimeout = JudgeGetResultTimeOut(fix, start, true);        // 超时
                bTestResultNG = JudgeResultNG(fix, dictBisTestResult, false);
                bTheSameResult = CheckNoDataResult(fix, dictBisTestResult);
                if (bGetResultTimeout || bTestResultNG)
                {
                    AllNgTestResult(fix, false);
                }
                else
                {
                    DisposeTestResult(fix, dictBisTestResult);
                }
                PrintTestResult(fix);
                // While JudgeGetResultCount is false, success needs two matching replies. The
                // single | evaluates both sides. If this reply differs from the one stored on the
                // fixture, or CheckNoDataResult returned true, the reply is stored, a retry delay
                // is set and false is returned. For example, the first attempt always differs from
                // an empty store and retries; an identical second reply with data falls through to
                // success.
                if (!JudgeGetResultCount(fix))
            #region 获取次数小于3次
                {
                    // 二次获取到的结果存放在字典dictBisTestResultContrast中。          
                    if (!EqualsBisTestResultContrast(fix.dictBisTestResultContrast, dictBisTestResult) | bTheSameResult)
                    {
                        fix.dictBisTestResultContrast = dictBisTestResult;
                        if (fix.GetBisTestResultCount > 1)
                        {
                            if (bTheSameResult)
                            {
                                SendTip(fix.FixtureID, Leaver.LogTypeMessage, string.Format(Common.Resource.Resource1.GetResultSame, fix.GetBisTestResultCount));
                            }
                            else
                            {
                                SendTip(fix.FixtureID, Leaver.LogTypeMessage, string.Format(Common.Resource.Resource1.GetResultDiff, fix.GetBisTestResultCount));
                            }
                        }
                        fix.BisTime = GetWaitTime(bTheSameResult);
                        return false;
                    }
                    else
                    {
                        SendTip(fix.FixtureID, Leaver.LogTypeInformation, string.Format(Common.Resource.Resource1.GetResultSame, fix.GetBisTestResultCount));
                    }
                }
            #endregion
                SendTip(fix.FixtureID, Leaver.LogTypeInformation, Common.Resource.Resource.IFactory0Send90);
                return true;
            }
            catch (Exception ex)
            {
                fix.Errorr = string.Format(Common.Resource.Resource1.GetResultFailed, ex.ToString());
                SendTip(fix.FixtureID, Leaver.LogTypeBlock, fix.Errorr);
                // Any exception blocks the fixture and schedules the next attempt with the
                // 60-second interval.
                fix.BisTime = FixtureStatus.BisTimeInterval.Bis60s;
                return false;
            }
        }
        /// <summary>
        ///  从ifactory系统获取结果(Mqtt)
        /// </summary>
        /// <param name="fix">夹具</param>
        /// <param name="dictResult">存储结果的Dictionary</param>
        /// <returns>true success,false failed</returns>
        public bool GetResultFromIfactoryMqtt(FixtureStatus fix, ref Dictionary<string, string> dictResult)
        {
            try
            {
                BaseResult iFactoryBaseResult = new BaseResult();        // 存储IFactory接口返回的值
                List<string> listBarcode = new List<string>();        // 存储条码
                string sFormOrCapText = string.Empty;        // 存储化成/容量的标识('Fm' or 'Cp')
                // The step file is looked up by zero-based fixture index, and its first two
                // characters choose the test type, so the file name must have at least two
                // characters. A missing entry blocks the fixture.
                if (fix.DictStepFile.ContainsKey(fix.FixtureID - 1))
                {
                    sFormOrCapText = fix.DictStepFile[fix.FixtureID - 1].Substring(0, 2);
                }
                else
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.MinCell3520Send1);
                    SendTip(fix.FixtureID, Leaver.LogTypeBlock, fix.Errorr);
                    return false;
                }
                LogFile.LogHit("<==GetResultFromIfactoryMqtt() 调用IFactory接口GetResult获取结果 开始");
                listBarcode = GetResultBarcode(fix);        // 从本地获取条码
                if (Config.DebugMode)        // 调试模式
                {
                    iFactoryBaseResult = GetDebugModeIFactoryGetResult(fix, listBarcode, sFormOrCapText);        // 调试模式：仿真返回的的结果
                }
                else        // 正常模式
                {
                    iFactoryBaseResult = GetIFactoryGetResult(fix, listBarcode, sFormOrCapText);      // 正常模式：调用IFactory接口获取结果
                }
                // Parsed pairs are added to the caller's dictionary, which
                // GetTestResultFromIfactory then judges and compares.
                bool bResult = AnalysisIfactoryBaseResult(fix, ref dictResult, iFactoryBaseResult);        // 解析BaseResult实体
                LogFile.LogHit("<==GetResultFromIfactoryMqtt() 调用IFactory接口GetResult获取结果 结束");
                return bResult;
            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Leaver.LogTypeBlock, Common.Resource.Resource.IFactory0Send87 + ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// 调试模式下获取iFactory返回值
        /// </summary>
        public BaseResult GetDebugModeIFactoryGetResult(FixtureStatus fix, List<string> listBarcode, string sFormOrCapText)
        {
            BaseResult baseresult = new BaseResult();
            try
            {
                SendTip(fix.FixtureID, Leaver.LogTypeMessage, Common.Resource.Resource.SimIFactoryGetResult);
                List<SimulationResultData_3> simulationresultdata_3 = new List<SimulationResultData_3>();
                foreach (string Barcode in listBarcode)
                {
                    SimulationResultData_3 item = new SimulationResultData_3();
                    item.CellName = Barcode;
                    // Every barcode of the fixture gets the same result, read from the
                    // "ResultFix{FixtureID}" setting with "0" as default.
                    item.Result = ReadIniStr(string.Format("ResultFix{0}", fix.FixtureID), "0");
                    item.TestType = sFormOrCapText;
                    simulationresultdata_3.Add(item);
                }
                baseresult.code = 0;
                baseresult.msg = Common.Resource.Resource.callSuccess;
                // The simulated list is serialized into data so AnalysisIfactoryBaseResult parses
                // the same CellName and Result fields as a real reply.
                baseresult.data = JsonConvert.SerializeObject(simulationresultdata_3);
                return baseresult;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetDebugModeIFactoryGetResult() Exception:" + ex.ToString());
                return baseresult;
            }
        }
        /// <summary>
        /// 正常模式
        /// </summary>
        public BaseResult GetIFactoryGetResult(FixtureStatus fix, List<string> listBarcode, string sFormOrCapText)
        {
            BaseResult baseresult = new BaseResult();
            try
            {
                string strResponse = string.Empty;
                RequestResultPair resultPair = null;
                if (null == mqttIFactory || !mqttIFactory.IsConnect)
                {
                    mqttIFactory.Connect();
                }
                // strResponse holds the request JSON built from the barcodes and test type; it is
                // what gets sent.
                strResponse = MqttJsonHelper.MqttGetJsonParameterByBarcode(listBarcode, sFormOrCapText);            // 根据条码列表获取Json对象
                if (_config.IsPrintJson)
                {
                    LogFile.LogHit(string.Format("<==GetIFactoryGetResult() 调用IFactory接口GetResult传入的类型为:{0};条码为:{1},", sFormOrCapText, ConvertJsonString(strResponse)));
                }
                // TSC modes send the request through the TSC result call; all other modes use the
                // STF call.
                if (StartModee == SystemSet.StartMode.TSCRcv000 || StartModee == SystemSet.StartMode.TSC_050)        // TSC设备
                {
                    baseresult = mqttIFactory.MqttIFactoryTscGetResult(strResponse, true, out resultPair);
                }
                else
                {
                    baseresult = mqttIFactory.MqttIFactoryStfGetResult(strResponse, true, out resultPair);
                }
                if (_config.IsPrintJson)
                {
                    LogFile.LogHit("<==GetIFactoryGetResult() 调用IFactory接口GetResult的返回值为:" + baseresult.ToString());
                }
                return baseresult;
            }
            catch (Exception ex)
            {
                // On an exception the BaseResult created at the start is returned.
                LogFile.LogErr("GetIFactoryGetResult() Exception:" + ex.ToString());
                return baseresult;
            }
        }
       /// <summary>
       /// 解析IFactory接口返回的BaseResult实体
       /// </summary>
       /// <returns></returns>
        public bool AnalysisIfactoryBaseResult(FixtureStatus fix, ref Dictionary<string, string> dictResult, BaseResult baseresult)
        {
            try
            {
                string strAppend = string.Empty;        // 打印日志需要
                Dictionary<string, string> dictHttpResult = new Dictionary<string, string>();        // 解析的temp
                // A non-zero code is logged, shown on the fixture and treated as failure.
                if (0 != baseresult.code)
                {
                    LogFile.LogErr(string.Format("错误代码:{0},错误消息:{1}", baseresult.code, baseresult.msg));
                    LogDplHit(fix.FixtureID, Leaver.LogTypeBlock, string.Format(Common.Resource.Resource2.Minicell2LogDPT1, baseresult.code, baseresult.msg));
                    return false;
                }
                // With code 0 but IsSuccess false, nothing is parsed and the method still returns
                // true, leaving dictResult unchanged.
                if (baseresult.IsSuccess)
                {
                    // Each returned item becomes a CellName-to-Result pair. An empty mapping
                    // counts as failure.
                    dictHttpResult = MqttJsonHelper.MqttGetDataFieldContents(baseresult, "CellName", "Result");
                    if (0 == dictHttpResult.Count)
                    {
                        LogFile.LogHit("<==AnalysisIfactoryBaseResult() 返回结果为空!");
                        return false;
                    }
                    foreach (var item in dictHttpResult)        
                    {
                        // Keys already in dictResult keep their earlier value; a duplicate barcode
                        // is logged but not overwritten.
                        if (!dictResult.ContainsKey(item.Key))
                        {
                            dictResult.Add(item.Key, item.Value);
                        }
                        strAppend += string.Format("Key:{0} Value:{1} ", item.Key, item.Value);
                    }
                }
                LogFile.LogHit("<==AnalysisIfactoryBaseResult() dictResult:" + strAppend);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("AnalysisIfactoryBaseResult() Exception:" + ex.ToString());
                return false;
            }
        }
    }
}
