/*
 * Builds JSON payloads from fixture, schedule and NDC channel data and sends them over the MQTT
 * client `mqttIFactory` to IFactory: start data, per-floor export data, schedule-path lookups and
 * the group-by query. The uploaders (`UploadStartMqtt`, `ExportDataToMqtt_12`) ask
 * `GetIsGroupByILV` once per fixture and then loop per floor or schedule entry. For each one they
 * build the file section with `GetFileDataByFixture<T>`, which first copies config text values
 * through `SetFileDataConfigValueTo`, and the cell section with `GetCellNameByFixture<T>`. Each
 * result code is collected, and the call reports success only when every code is 0.
 * `Config.DebugMode` replaces every server reply with a simulated one. `StartModee` and
 * `_config.IFactoryMode` choose field layouts and endpoints throughout.
 */
using Common;
using Common.DBF;
using static Common.Log;
using Common.Ndc;
using Common.Resource;
using Kel.IFactory.Mqtt.Client;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static Common.StepType;

namespace AutoLine
{
    /// <summary>
    /// 将数据发送到MES：
    ///     使用mqtt接口
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 将值赋值给上传文件数据的T对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        private void SetFileDataConfigValueTo<T>(ref T t)
        {
            // The three branches do the same work for the three file-data types. Any other T is
            // left untouched. Because `as` is used on a class type, `fileData` is the caller's
            // object, so the writes land in it.
            if (typeof(T) == typeof(MqttFileDataUploadWithDBF))
            {
                var fileData = t as MqttFileDataUploadWithDBF;
                foreach (var item in _dictMqttFileDataConfigText)
                {
                    // Keys are matched to public field names by exact, case-sensitive name. Keys
                    // with no such field, and fields that are neither bool nor string, are skipped
                    // silently.
                    var field = fileData.GetType().GetField(item.Key);
                    if (field != null)
                    {
                        var value = item.Value;
                        // Only the exact text "1" gives true. "0", "true", "" or any other text
                        // gives false. For example, a config entry with value "1" for a bool field
                        // sets it to true.
                        if (field.FieldType == typeof(bool))
                        {
                            bool val = false;
                            if (value == "1")
                            {
                                val = true;
                            }
                            else
                            {
                                val = false;
                            }
                            field.SetValue(fileData, val);
                        }
                        else if (field.FieldType == typeof(string))
                        {
                            // String fields take the config text unchanged, even when it is empty.
                            field.SetValue(fileData, value);
                        }
                    }
                }
            }
            else if (typeof(T) == typeof(MqttFileDataUploadStartWithDBF))
            {
                // Same name-to-field mapping as the branch above, applied to the start-upload file
                // type.
                var fileData = t as MqttFileDataUploadStartWithDBF;
                foreach (var item in _dictMqttFileDataConfigText)
                {
                    var field = fileData.GetType().GetField(item.Key);
                    if (field != null)
                    {
                        var value = item.Value;
                        if (field.FieldType == typeof(bool))
                        {
                            bool val = false;
                            if (value == "1")
                            {
                                val = true;
                            }
                            else
                            {
                                val = false;
                            }
                            field.SetValue(fileData, val);
                        }
                        else if (field.FieldType == typeof(string))
                        {
                            field.SetValue(fileData, value);
                        }
                    }
                }
            }
            else if (typeof(T) == typeof(MqttFileData))
            {
                // Same mapping again, for the scheme-three file type.
                var fileData = t as MqttFileData;
                foreach (var item in _dictMqttFileDataConfigText)
                {
                    var field = fileData.GetType().GetField(item.Key);
                    if (field != null)
                    {
                        var value = item.Value;
                        if (field.FieldType == typeof(bool))
                        {
                            bool val = false;
                            if (value == "1")
                            {
                                val = true;
                            }
                            else
                            {
                                val = false;
                            }
                            field.SetValue(fileData, val);
                        }
                        else if (field.FieldType == typeof(string))
                        {
                            field.SetValue(fileData, value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取分档路径
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public string GetSchedultPathMqtt(FixtureStatus fix)
        {
            // Stays empty on every early exit and on exceptions, so callers receive "" rather than
            // null when no path was obtained.
            string schedultPath = string.Empty;
            try
            {
                // Reconnects only when the client reports it is not connected. A failure thrown
                // here is caught below and yields "".
                if (mqttIFactory == null || !mqttIFactory.IsConnect)
                {
                    mqttIFactory.Connect();
                }
                // The normal region and the "getSchedulePath" method are set first. TSC and STCZX
                // then override both with a fixed region and the "get" method.
                mqttIFactory.ResourceRegionText = ResourceRegionText;
                string method = "getSchedulePath"; //sch 方案用此参数
                if (StartModee == Common.SystemSet.StartMode.TSC || StartModee == Common.SystemSet.StartMode.STCZX)
                {
                    mqttIFactory.ResourceRegionText = "produce.act.schedultpath";
                    method = "get"; //sitesch 方案用次参数
                }
                string postBody = string.Empty;
                RequestResultPair pair = null;
                List<string> lstResult = new List<string>();
                // `GetFormResult` fills `lstResult` with one result string per cell. When it
                // returns false, no request is sent.
                if (GetFormResult(fix, ref lstResult) == false)
                {
                    return schedultPath;
                }
                List<string> lstBarcode = new List<string>();
                //TSC方案时,2工步,只传合格电芯的条码
                if (StartModee == Common.SystemSet.StartMode.TSC && fix.FormOrCap == 2)
                {
                    // `lstResult` is indexed in parallel with `ListBarcode`. For example, results
                    // "0","1","0" send only the first and third barcodes. In every other mode or
                    // step, all barcodes are sent.
                    for (int i = 0; i < fix.ListBarcode.Count; i++)
                    {
                        if (lstResult[i] == "0")
                        {
                            lstBarcode.Add(fix.ListBarcode[i].Barcode);
                        }
                    }
                }
                else
                {
                    foreach (var item in fix.ListBarcode)
                    {
                        lstBarcode.Add(item.Barcode);
                    }
                }
                // The request body has the form {"BatteryBarCodes":[...]}. Its list can be empty
                // when no cell passed.
                var peifangJson = new Dictionary<string, List<string>>
                {
                    { "BatteryBarCodes", lstBarcode }
                };
                postBody = Newtonsoft.Json.JsonConvert.SerializeObject(peifangJson);
                // The path is taken from the `Result` field inside the response's `data` object.
                schedultPath = MqttJsonHelper.MqttGetFieldContent(mqttIFactory.MqttIFactoryTscGetSchedultPath(postBody, method, true, out pair), "data", "Result");
                return schedultPath;
            }
            catch (Exception ex)
            {
                // The assignment above is the last step of the try block, so any exception returns
                // the initial empty string.
                LogFile.LogErr(string.Format("GetSchedultPathMqtt{0}", ex));
                return schedultPath;
            }
        }

        /// <summary>
        /// 起始数据上传到IFactory
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public bool UploadStartMqtt(FixtureStatus fix)
        {
            // Stays false unless every floor's upload returns code 0.
            bool bSuccess = false;
            // Debug mode clears the shared client field, and it stays null after this call
            // returns. Simulated replies below take the place of the server.
            if (Config.DebugMode)
            {
                //调试模式不需要连接数据库
                this.mqttIFactory = null;
            }
            else
            {
                // There is no reconnect attempt here: a disconnected client ends the upload with a
                // tip and false before anything is built.
                if (!this.mqttIFactory.IsConnect)
                {
                    SendTip(fix.FixtureID, Leaver.eError, string.Format(Resource1.IFactoryConnectFailed, MqttConnectText));
                    return false;
                }
                this.mqttIFactory.ResourceRegionText = ResourceRegionText;
            }
            // `GetChlConfig` is indexed from zero, so the one-based `FixtureID` is reduced by one.
            var chls = _config.GetChlConfig(fix.FixtureID - 1);
            string jsonData = string.Empty;
            var codes = new List<string>();
            BaseResult baseResult = null;
            RequestResultPair result = null;

            MqttJsonDataUploadStartWithDBF jsonDataClass = new MqttJsonDataUploadStartWithDBF();

            // 判断ObjLoadName是否Grouting构造
            bool bGroupbyILV = true;
            // Only the cell name stored under key 0 is queried, and its answer is applied to every
            // floor. With no cell names, the flag stays true.
            if (fix.DicCellName.Count > 0)
            {
                bGroupbyILV = GetIsGroupByILV(ref mqttIFactory, fix.DicCellName[0].CellName);
            }

            // `j` is the zero-based floor counter, advanced once per device ID.
            int j = 0;
            foreach (var devID in fix.ListDevID)
            {
                ScheduleTable sd = new ScheduleTable();
                // `chls[j * FloorChlCount]` is the first channel of floor j. For example, with 32
                // channels per floor, floor 2 starts at channel index 64. A failure here abandons
                // the remaining floors and returns false, even if earlier floors were already
                // sent.
                if (!SetScheduleTableSTF(fix, chls[j * _config.FloorChlCount], ref sd))
                {
                    return false;
                }

                // 设置文件数据结构
                jsonDataClass.fileData = (MqttFileDataUploadStartWithDBF)this.GetFileDataByFixture<MqttFileDataUploadStartWithDBF>(fix, sd, j);

                // 设置电芯数据结构
                jsonDataClass.cells = (List<MqttCellUploadStartWithDBF>)this.GetCellNameByFixture<MqttCellUploadStartWithDBF>(fix, sd.FileName, j, bGroupbyILV);

                // 获取Json数据
                jsonData = jsonDataClass.ToString();

                // In debug mode, the tip is shown once on the first floor, and a fixed code-0
                // reply with Result true stands in for the server.
                if (Config.DebugMode)
                {
                    if (j == 0)
                    {
                        if (_config.IFactoryMode == "1")
                        {
                            SendTip(fix.FixtureID, Leaver.eNormal, string.Format(Resource.AutoLIneSTF0Send1));
                        }
                        else if (_config.IFactoryMode == "2")
                        {
                            SendTip(fix.FixtureID, Leaver.eNormal, string.Format(Resource.AutoLIneSTF0Send2));
                        }
                    }
                    baseResult = new BaseResult();
                    baseResult.code = 0;
                    baseResult.msg = "success";
                    baseResult.data = @"{ ""Result"": true}";
                }
                else
                {
                    // Mode "1" and mode "2" call different start endpoints with the same JSON.
                    if (this._config.IFactoryMode == "1")
                    {
                        baseResult = this.mqttIFactory.MqttIFactoryUploadStartWithDBF(jsonData, true, out result);
                    }
                    else if (this._config.IFactoryMode == "2")
                    {
                        baseResult = this.mqttIFactory.MqttIFactoryStfUploadStartWithDBF(jsonData, true, out result);
                    }
                }
                // Codes are stored as text and compared with "0" after the loop.
                codes.Add(baseResult.code.ToString());
                j++;
            }

            // All codes must be "0". With no device IDs, both counts are 0, so the method returns
            // true without sending anything.
            var code0Count = codes.Where(p => p == "0").ToList().Count;
            if (code0Count == codes.Count)
            {
                bSuccess = true;
            }

            return bSuccess;
        }

        /// <summary>
        /// 通过夹具 fix获取文件 **.xml上传文件中的单个文件数据方法一调用
        /// </summary>
        /// <param name="fix">ScheduleTable通过fix获取fix.Chl[0]或者fix.DicCellName[fix.Chl[0]]的</param>
        /// <param name="scheduleTable">通过FileName获取的数据</param>
        /// <param name="nIdx">层板号,起始为0索引</param>
        /// <returns></returns>
        private object GetFileDataByFixture<T>(FixtureStatus fix, ScheduleTable scheduleTable, int nIdx)
        {
            // Returns null when T is none of the three file-data types. Config values are applied
            // first, so the explicit assignments in each branch overwrite any field with the same
            // name.
            object fileData = null;
            var chl = _config.GetChlConfig(fix.FixtureID - 1);
            // `TestType` is the first two characters of `TestName`. A shorter name makes
            // `Substring` throw `ArgumentOutOfRangeException`, which is not caught here.
            string sTestType = scheduleTable.TestName.Substring(0, 2);

            if (typeof(T) == typeof(MqttFileDataUploadWithDBF))
            {
                LogFile.LogHit(string.Format("GetFileDataByFixture() 方案一 MqttFileDataUploadWithDBF"));

                MqttFileDataUploadWithDBF mqttFileDataUploadWithDBF = new MqttFileDataUploadWithDBF();
                SetFileDataConfigValueTo<MqttFileDataUploadWithDBF>(ref mqttFileDataUploadWithDBF);

                // In this branch, `CellCountTest` is the whole fixture's channel count, not one
                // floor's.
                mqttFileDataUploadWithDBF.CellCountTest = chl.Count;
                mqttFileDataUploadWithDBF.DeviceNO = scheduleTable.DeviceNo;
                // The schedule times are strings here and are parsed with `Convert.ToDateTime`,
                // which uses the current culture's date format.
                mqttFileDataUploadWithDBF.StartTime = Convert.ToDateTime(scheduleTable.StartTime);
                mqttFileDataUploadWithDBF.EndTime = Convert.ToDateTime(scheduleTable.EndTime);
                mqttFileDataUploadWithDBF.FileNameDBF = scheduleTable.FileName;
                mqttFileDataUploadWithDBF.MachineNO = scheduleTable.MachineID;
                mqttFileDataUploadWithDBF.OverFlag = scheduleTable.OverFlag.ToString();
                mqttFileDataUploadWithDBF.Path = scheduleTable.Path;
                mqttFileDataUploadWithDBF.Schedule = scheduleTable.Schedule;
                mqttFileDataUploadWithDBF.TestName = scheduleTable.TestName;
                mqttFileDataUploadWithDBF.TestType = sTestType;
                mqttFileDataUploadWithDBF.ZoneNO = scheduleTable.ZoneNo.ToString();
                mqttFileDataUploadWithDBF.DevUID = scheduleTable.DeviceNo.ToString();
                mqttFileDataUploadWithDBF.UnitID = scheduleTable.ZoneNo.ToString();
                // The creator and operator are both the logged-in client user name, converted from
                // its byte array.
                mqttFileDataUploadWithDBF.CreateBy = StrChg.ByteToStr(this.Client.UserInfo.User, true);
                mqttFileDataUploadWithDBF.StartDate = Convert.ToDateTime(scheduleTable.StartTime);
                mqttFileDataUploadWithDBF.Operator = StrChg.ByteToStr(this.Client.UserInfo.User, true);

                fileData = mqttFileDataUploadWithDBF;
            }
            else if (typeof(T) == typeof(MqttFileDataUploadStartWithDBF))
            {
                LogFile.LogHit(string.Format("GetFileDataByFixture() MqttFileDataUploadStartWithDBF"));

                MqttFileDataUploadStartWithDBF mqttFileDataUploadStartWithDBF = new MqttFileDataUploadStartWithDBF();
                SetFileDataConfigValueTo<MqttFileDataUploadStartWithDBF>(ref mqttFileDataUploadStartWithDBF);

                // The product line, device group and product numbers come from `ReadIniStr`, not
                // from the schedule table.
                mqttFileDataUploadStartWithDBF.ProductLineNO = ReadIniStr("ProductLineNO", "W2-1F-TSC01");
                mqttFileDataUploadStartWithDBF.DeviceGroupDID = ReadIniStr("DeviceGroupDID", "ACT#1");
                mqttFileDataUploadStartWithDBF.CellCountTest = chl.Count;
                mqttFileDataUploadStartWithDBF.DeviceNO = scheduleTable.DeviceNo;
                mqttFileDataUploadStartWithDBF.StartTime = Convert.ToDateTime(scheduleTable.StartTime);
                mqttFileDataUploadStartWithDBF.MachineNO = scheduleTable.MachineID;
                mqttFileDataUploadStartWithDBF.Schedule = scheduleTable.Schedule;
                mqttFileDataUploadStartWithDBF.TestName = scheduleTable.TestName;
                mqttFileDataUploadStartWithDBF.TestType = sTestType;
                mqttFileDataUploadStartWithDBF.ZoneNO = scheduleTable.ZoneNo.ToString();
                mqttFileDataUploadStartWithDBF.DevUID = scheduleTable.DeviceNo.ToString();
                mqttFileDataUploadStartWithDBF.UnitID = scheduleTable.ZoneNo.ToString();
                mqttFileDataUploadStartWithDBF.PalletNO = fix.TrayCode;
                mqttFileDataUploadStartWithDBF.EndProductNO = ReadIniStr("EndProductNO", "GC-SDC-411923-010H");
                mqttFileDataUploadStartWithDBF.ProductNO = ReadIniStr("ProductNO", "M90");
                mqttFileDataUploadStartWithDBF.StartDate = Convert.ToDateTime(scheduleTable.StartTime);
                fileData = mqttFileDataUploadStartWithDBF;
            }
            else if (typeof(T) == typeof(MqttFileData))
            {
                // `fixID` is used only in the log messages of this branch.
                int fixID = GetFixtureID(fix.FixtureID);

                LogFile.LogHit(string.Format("GetFileDataByFixture() 方案三 MqttFileData"));

                MqttFileData mqttFileData = new MqttFileData();
                SetFileDataConfigValueTo<MqttFileData>(ref mqttFileData);

                //上传数据方案三
                if (scheduleTable.ZoneNo <= chl.Count / BaseDataFileCellCount)
                {
                    // `chl.Count / BaseDataFileCellCount` is the number of full floors. For
                    // example, with 70 channels and 32 per floor, zones 1 and 2 get 32 and zone 3
                    // gets 70 % 32 = 6.
                    mqttFileData.CellCountTest = BaseDataFileCellCount;
                }
                else
                {
                    mqttFileData.CellCountTest = chl.Count % BaseDataFileCellCount;
                }
                // The values in `NoExportDataChl` are one-based floor numbers, so channels on
                // floor `nIdx+1` are counted. For example, two excluded channels on a full floor
                // give 32 - 2 = 30.
                var query = fix.NoExportDataChl.Where(p => p.Value == (nIdx + 1)).Select(p => p.Key);
                if (query.Count() > 0)
                {
                    mqttFileData.CellCountTest -= query.Count();
                    LogFile.LogHit($"夹具{fixID}层板{nIdx + 1}有不导出数据通道,MqttFileData.CellCountTest减少{query.Count()}个");
                }

                mqttFileData.DeviceNO = scheduleTable.DeviceNo;
                // Unlike the other branches, the times are copied here as the raw schedule
                // strings.
                mqttFileData.StartTime = scheduleTable.StartTime;
                mqttFileData.EndTime = scheduleTable.EndTime;
                mqttFileData.FileNameDBF = scheduleTable.FileName;
                mqttFileData.MachineNO = scheduleTable.MachineID;
                mqttFileData.OverFlag = scheduleTable.OverFlag.ToString();
                mqttFileData.Path = scheduleTable.Path;
                mqttFileData.Schedule = scheduleTable.Schedule;
                mqttFileData.TestName = scheduleTable.TestName;
                mqttFileData.TestType = sTestType;
                mqttFileData.ZoneNO = scheduleTable.ZoneNo.ToString();
                // The device and unit IDs depend on the mode. CLP1P2 uses `FixtureID % 4` and CLP5
                // uses `FixtureID % 8`; for example, fixture 6 gives "2" and "6", and fixture 8
                // gives "0" in both. Other modes send the fixture ID and the zone.
                if (StartModee == Common.SystemSet.StartMode.CLP1P2)
                {
                    mqttFileData.DevUID = scheduleTable.DeviceNo.ToString();
                    mqttFileData.UnitID = (fix.FixtureID % 4).ToString();
                }
                else if(StartModee == Common.SystemSet.StartMode.CLP5)
                {
                    mqttFileData.DevUID = scheduleTable.DeviceNo.ToString();
                    mqttFileData.UnitID = (fix.FixtureID % 8).ToString();
                }
                else
                {
                    mqttFileData.DevUID = fix.FixtureID.ToString();
                    mqttFileData.UnitID = scheduleTable.ZoneNo.ToString();
                }
                mqttFileData.PalletNO = fix.TrayCode;
                // Defaults to the start time. STCZX and TSC overwrite it below with the schedule's
                // own `StartDate`.
                mqttFileData.StartDate = scheduleTable.StartTime;
                if (StartModee == Common.SystemSet.StartMode.STCZX || StartModee == Common.SystemSet.StartMode.TSC)
                {
                    // In these modes, the people and product fields come from the schedule table.
                    // Other modes use the logged-in user for both the operator and the creator.
                    mqttFileData.Operator = scheduleTable.Operator;
                    mqttFileData.CreateBy = scheduleTable.CreateBy;
                    mqttFileData.EndProductNO = scheduleTable.EndProductNO;
                    mqttFileData.StartDate = scheduleTable.StartDate;
                    mqttFileData.IschangeAgDevice = scheduleTable.IschangeAgDevice;
                }
                else
                {
                    mqttFileData.Operator = StrChg.ByteToStr(this.Client.UserInfo.User, true);
                    mqttFileData.CreateBy = StrChg.ByteToStr(this.Client.UserInfo.User, true);
                }
                // 根据开始时间判断班别
                int dh = Convert.ToInt32(mqttFileData.StartDate.Substring(mqttFileData.StartDate.IndexOf(" ") + 1, 2));
                // The hour is the two characters after the first space of `StartDate`. For
                // example, "… 14:05:00" gives 14, so the shift is "M". Hours before 8 or from 20
                // onward give "E". Without a space, `IndexOf` gives -1, so the first two
                // characters are read instead, and non-digits there make `Convert.ToInt32` throw.
                if (dh >= 8 && dh < 20)
                {
                    mqttFileData.Shift = "M";
                }
                else
                {
                    mqttFileData.Shift = "E";
                }
                // `UpdateBy` is copied after `CreateBy` is chosen for the mode, so the two always
                // match.
                mqttFileData.UpdateBy = mqttFileData.CreateBy;

                fileData = mqttFileData;

                LogFile.LogHit($"夹具{fixID} 第{nIdx + 1}层,对MqttFileData赋值为:" + JsonConvert.SerializeObject(mqttFileData));
            }

            // The caller casts this object to the concrete type it asked for.
            return fileData;
        }

        /// <summary>
        /// 通过夹具 fix获取文件 **.xml上传文件中的电芯的值方法一调用
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="nIdx">层板号,起始为0索引</param>
        /// <returns></returns>
        private object GetCellNameByFixture<T>(FixtureStatus fix, string sFileName, int nIdx, bool bGroupbyILV)
        {
            // Any exception raises an error tip and returns null for the whole list. The caller's
            // cast then leaves the cells section null.
            try
            {
                object cellList = null;
                var chls = this._config.GetChlConfig(fix.FixtureID - 1);
                // These three values are passed by ref to the NDC reader for each channel and
                // reused across iterations of the loop.
                double vStartValue = 0;
                double vEndValue = 0;
                string sWorkStep = "";
                int fixID = GetFixtureID(fix.FixtureID);
                // This branch scans every channel of the fixture and ignores `nIdx`. A cell
                // belongs to the current file only when its `FileName` matches `sFileName`.
                if (typeof(T) == typeof(MqttCellUploadWithDBF))
                {
                    LogFile.LogHit(string.Format("GetCellNameByFixture() 方案一/二 MqttCellUploadWithDBF"));

                    //上传数据方案一/二
                    List<MqttCellUploadWithDBF> lstMqttCellUploadWithDBF = new List<MqttCellUploadWithDBF>();
                    for (int j = 0; j < chls.Count; j++)
                    {
                        // The `DicCellName` indexer throws when channel j has no entry, and that
                        // ends the whole list through the catch.
                        CellNameTable cellNameTable = fix.DicCellName[j];
                        if (sFileName == cellNameTable.FileName)
                        {
                            MqttCellUploadWithDBF mqttCellUploadWithDBF = new MqttCellUploadWithDBF();
                            mqttCellUploadWithDBF.BatteryBarCode = cellNameTable.CellName;
                            mqttCellUploadWithDBF.ChannelIndex = chls[j].ChlID.ToString();
                            // The mapping is inverted on purpose for the payload: grouped (true)
                            // is sent as 0, and not grouped as 1.
                            if (bGroupbyILV)
                            {
                                mqttCellUploadWithDBF.IsGroupByIcLv = 0;
                            }
                            else
                            {
                                mqttCellUploadWithDBF.IsGroupByIcLv = 1;
                            }
                            // `IsRetest` is likewise inverted: a retest fixture sends 0 and a
                            // first test sends 1.
                            mqttCellUploadWithDBF.IsRetest = fix.Retest ? 0 : 1;
                            mqttCellUploadWithDBF.TestID = GetTestID(fix, chls[j]).ToString();
                            // Start and end voltage and the work-step text are read from the
                            // channel's NDC file, then narrowed to float for the payload.
                            GetVolAndStepValueFromNDCFile(fix, chls[j], ref vStartValue, ref vEndValue, ref sWorkStep);
                            mqttCellUploadWithDBF.WorkStep = sWorkStep;
                            mqttCellUploadWithDBF.Remarks = chls[j].Remark;
                            mqttCellUploadWithDBF.StartVoltage = (float)vStartValue;
                            mqttCellUploadWithDBF.EndVoltage = (float)vEndValue;
                            lstMqttCellUploadWithDBF.Add(mqttCellUploadWithDBF);
                        }
                    }
                    cellList = lstMqttCellUploadWithDBF;
                }
                else if (typeof(T) == typeof(MqttCellUploadStartWithDBF))
                {
                    LogFile.LogHit(string.Format("GetCellNameByFixture() MqttCellUploadStartWithDBF"));

                    //起始数据上传方案
                    List<MqttCellUploadStartWithDBF> lstMqttCellUploadWithDBF = new List<MqttCellUploadStartWithDBF>();
                    // Each channel's cell table is built fresh from the fixture. A failure on any
                    // channel makes the whole result null, not just that channel.
                    for (int j = 0; j < chls.Count; j++)
                    {
                        string sWorkMode = "";
                        string sWorkCondition = "";

                        CellNameTable cellNameTable = new CellNameTable();
                        if (!SetCellNameTable(fix, chls[j], ref cellNameTable, ref sWorkMode, ref sWorkCondition, 0))
                        {
                            return null;
                        }

                        if (sFileName == cellNameTable.FileName)
                        {
                            MqttCellUploadStartWithDBF mqttCellUploadWithDBF = new MqttCellUploadStartWithDBF();
                            mqttCellUploadWithDBF.BatteryBarCode = cellNameTable.CellName;
                            mqttCellUploadWithDBF.ChannelIndex = chls[j].ChlID.ToString();
                            mqttCellUploadWithDBF.IsRetest = fix.Retest ? 0 : 1;
                            lstMqttCellUploadWithDBF.Add(mqttCellUploadWithDBF);
                        }
                    }
                    cellList = lstMqttCellUploadWithDBF;
                }
                else if (typeof(T) == typeof(MqttCell))
                {
                    LogFile.LogHit(string.Format("GetCellNameByFixture() 方案三 MqttCellUpload"));

                    //上传数据方案三
                    List<MqttCell> lstMqttCellUploadWithDBF = new List<MqttCell>();
                    // The window covers floor `nIdx`'s channels: `[nIdx*Base, (nIdx+1)*Base)`. For
                    // example, with 32 per floor, floor 1 covers indexes 32–63. It stops early at
                    // the fixture's channel count.
                    for (int j = nIdx * BaseDataFileCellCount; j < (nIdx + 1) * BaseDataFileCellCount; j++)
                    {
                        if (j >= chls.Count)
                        {
                            LogFile.LogHit($"通道序号{j} >= 夹具通道个数{ chls.Count}");
                            break;
                        }

                        // `NoExportDataChl` keys are one-based channel numbers, hence j+1.
                        // Excluded channels are only logged.
                        if (fix.NoExportDataChl.ContainsKey(j + 1))
                        {
                            LogFile.LogHit($"夹具{fixID}不导出通道{j + 1}的MqttCell数据");
                        }
                        else
                        {
                            // A channel with no cell table is logged and skipped instead of
                            // throwing, unlike the first branch.
                            if (fix.DicCellName.ContainsKey(j))
                            {
                                CellNameTable cellNameTable = fix.DicCellName[j];
                                if (sFileName == cellNameTable.FileName)
                                {
                                    MqttCell mqttCellUploadWithDBF = new MqttCell();

                                    mqttCellUploadWithDBF.BatteryBarCode = cellNameTable.CellName;
                                    // Here the channel index is the cell table's `CellNo`, not the
                                    // configured `ChlID`.
                                    mqttCellUploadWithDBF.ChannelIndex = cellNameTable.CellNo.ToString();
                                    mqttCellUploadWithDBF.IsRetest = fix.Retest ? 0 : 1;
                                    mqttCellUploadWithDBF.IsGroupByIcLv = 0;
                                    //如果是CLP方案
                                    string TestID = string.Empty;
                                    if (StartModee == Common.SystemSet.StartMode.CLP1P2)
                                    {
                                        // The first two parts split the fixture ID into groups of
                                        // six, and the last part is the fixture-wide channel index
                                        // plus 1. For example, `fixID` 8 and j=4 give "2-2-5".
                                        TestID = $"{(fixID - 1) / 6 + 1}-{(fixID - 1) % 6 + 1}-{j + 1}"; //从层板起始编号为1的索引转换成层板编号为格式 P1-P1-5
                                        mqttCellUploadWithDBF.TestID = TestID;
                                    }
                                    else if(StartModee == Common.SystemSet.StartMode.CLP5)
                                    {
                                        // Splits the fixture ID into blocks of 72 and then rows of
                                        // 12. For example, `fixID` 85 gives 84/72+1=2,
                                        // (84%72)/12+1=2 and 84%12+1=1, so the TestID is
                                        // "2-2-1-(j+1)".
                                        TestID = $"{(fixID - 1) / 72 + 1}-{(fixID - 1) % 72 / 12 + 1}-{(fixID - 1) % 12 + 1}-{j + 1}";
                                        mqttCellUploadWithDBF.TestID = TestID;
                                    }
                                    //其他方案
                                    else
                                    {
                                        // Other modes use `GetTestID` for the channel, as the
                                        // first branch does.
                                        mqttCellUploadWithDBF.TestID = GetTestID(fix, chls[j]).ToString();
                                    }
                                    GetVolAndStepValueFromNDCFile(fix, chls[j], ref vStartValue, ref vEndValue, ref sWorkStep);
                                    mqttCellUploadWithDBF.WorkStep = sWorkStep;
                                    mqttCellUploadWithDBF.Remarks = chls[j].Remark;
                                    mqttCellUploadWithDBF.StartVoltage = (float)vStartValue;
                                    mqttCellUploadWithDBF.EndVoltage = (float)vEndValue;

                                    lstMqttCellUploadWithDBF.Add(mqttCellUploadWithDBF);
                                }
                            }
                            else
                            {
                                LogFile.LogHit(string.Format($"缺少夹具{fixID}通道{j + 1}CellNameTable数据"));
                            }
                        }

                    }
                    cellList = lstMqttCellUploadWithDBF;

                    LogFile.LogHit($"夹具{fixID} 第{nIdx + 1}层,对MqttCell赋值为:" + JsonConvert.SerializeObject(lstMqttCellUploadWithDBF));
                }

                return cellList;
            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Leaver.eError, string.Format(Resource1.AutoLIneSTF1Send2, ex.ToString()));
                return null;
            }
        }

        #region GetIsGroupByILV
        /// <summary>
        /// 判断电芯是否Grouting构造
        /// </summary>
        /// <param name="mqtt"></param>
        /// <param name="CellName"></param>
        /// <returns></returns>
        private bool GetIsGroupByILV(ref MqttIFactory mqtt, string CellName)
        {
            // Only STCZX and TSC send a query. Every other mode returns true without contacting
            // the server.
            if (StartModee == Common.SystemSet.StartMode.STCZX || StartModee == Common.SystemSet.StartMode.TSC)
            {
                //TSC
                BaseResult baseResult = null;
                RequestResultPair result = null;
                // The request body has the form {"BatteryBarCode": "<cell name>"}.
                var body = new
                {
                    BatteryBarCode = CellName
                };
                string jsonData = JsonConvert.SerializeObject(body);

                LogFile.LogHit("<==MqttIFactoryIsGroupByILV() MqttIFactoryIsGroupByILV start");

                if (Config.DebugMode)
                {
                    // The simulated reply answers Result false, so debug runs report the cells as
                    // not grouped.
                    baseResult = new BaseResult();
                    baseResult.code = 0;
                    baseResult.msg = "success";
                    baseResult.data = @"{ ""Result"": false}";

                    LogFile.LogHit("模拟 IFactory接口MqttIFactoryIsGroupByILV数据返回值");
                }
                else
                {
                    baseResult = mqtt.MqttIFactoryIsGroupByILV(jsonData, true, out result);
                    // A nonzero code is only logged here. The `IsSuccess` check below decides
                    // whether the reply is used.
                    if (baseResult.code != 0)
                    {
                        LogFile.LogErr(string.Format("错误代码:{0},错误消息:{1}", baseResult.code, baseResult.msg));
                        LogDplHit(0, Leaver.eError, string.Format(Resource2.Minicell2LogDPT1, baseResult.code, baseResult.msg));
                    }
                    LogFile.LogHit("<==MqttIFactoryIsGroupByILV() MqttIFactoryIsGroupByILV End");
                }

                // Only the text "true", in any case, in `data.Result` returns true. Any other
                // value returns false.
                if (baseResult.IsSuccess)
                {
                    if (MqttJsonHelper.MqttGetFieldContent(baseResult, "data", "Result").ToLower() == "true")
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            // Also reached when a TSC or STCZX reply is not successful, so a failed query counts
            // as grouped.
            return true;
        }
        #endregion Grouting构造

        /// <summary>
        /// 获取某层板的完整DBF数据上传文件
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="nFLoor"></param>
        /// <returns></returns>
        private List<MqttDbfData> GetUploadDbfDataByFixture(FixtureStatus fix, int nFLoor)
        {
            // Mqtt方案上传文件单个电芯DBF的数据bag class
            List<MqttDbfData> lstBag_MqttDbfData = new List<MqttDbfData>();
            DbfFile dbfFile = new DbfFile(Encoding.Default);
            try
            {
                // `FixtureID` is one-based, and `fixID` is used only in the log messages.
                var chls = _config.GetChlConfig(fix.FixtureID - 1);
                int fixID = GetFixtureID(fix.FixtureID);
                //这里是 nFLoor的起始终索引load.Key - 1
                for (int j = nFLoor * BaseDataFileCellCount; j < (nFLoor + 1) * BaseDataFileCellCount; j++)
                {
                    // The loop covers floor `nFLoor`'s channels: indexes `nFLoor*Base` through
                    // `(nFLoor+1)*Base-1`, stopping at the last configured channel.
                    if (j >= chls.Count)
                    {
                        break;
                    }
                    FixtureConfig chl = chls[j];
                    // Channels listed in `NoExportDataChl`, keyed by one-based channel number,
                    // produce no rows.
                    if (fix.NoExportDataChl.ContainsKey(j + 1))
                    {
                        LogFile.LogHit($"夹具{fixID}不导出通道{j + 1}的MqttDbfData数据");
                        continue;
                    }

                    // Each channel's NDC file is disposed before the next channel is opened.
                    using (NdcFile ndcFile = new NdcFile())
                    {
                        // Mqtt方案上传文件DBF的数据bag class
                        MqttDbfData mqttDbfData = null;
                        // When a file cannot be opened and `Modee` is 0, every row collected so
                        // far is discarded and an empty list is returned. In other modes, only
                        // this channel is skipped.
                        if (!NdcOpen(fix, chl.Index, ndcFile))
                        {
                            if (fix.Modee == 0)
                            {
                                return new List<MqttDbfData>();
                            }
                            continue;
                        }

                        // 过滤过程 
                        int nFormCap = 0;
                        // When `nFormCap` comes back 0, every record is exported. Otherwise only
                        // the record indexes in `chlFilter` are exported.
                        List<uint> chlFilter = FilterProcess(fix, ndcFile, ref nFormCap);

                        ChargeType eCalcCap1 = ChargeType.eUndef;
                        ChargeType eCalcEng1 = ChargeType.eUndef;
                        double Cap = 0;
                        double totalCap = 0;
                        double Eng = 0;
                        double totalEng = 0;
                        uint lastId = 0;
                        uint dataCount = 0;
                        DateTime firstTime = new DateTime();
                        bool chlNotOk = true;
                        // `dataCount` is the last step ID. `GetStepID` uses it together with the
                        // record count to number each row's step.
                        dataCount = GetLastStepID(ndcFile);
                        // The records are zero-based here, but `Seek` takes one-based positions,
                        // hence `nStep + 1`.
                        for (uint nStep = 0; nStep < ndcFile.DataCount(0, 0); nStep++)
                        {
                            if (nFormCap == 0 || chlFilter.Contains(nStep))
                            {
                                ndcFile.Seek(0, nStep + 1);
                                if (ndcFile.IsOK())
                                {
                                    //当前工步ID与最后一个工步ID相同用积累容量，EG
                                    //当前工步ID与最后一个工步ID不同用最后一个工步ID保存最终容量和能量
                                    if (lastId != ndcFile.StepID())
                                    {
                                        // When the step ID changes, the previous step's `Cap` and
                                        // `Eng` are added to the running totals before this
                                        // record's values are computed. `lastId` starts at 0, so
                                        // the first record adds the initial zeros.
                                        totalCap += Cap;
                                        totalEng += Eng;
                                    }
                                    lastId = ndcFile.StepID();
                                    // Mqtt方案上传文件单个电芯DBF的数据
                                    mqttDbfData = new MqttDbfData();
                                    StepType.type stepType = (StepType.type)ndcFile.StepType();
                                    int cellNo = 0;
                                    // A channel that cannot be resolved raises a tip and skips the
                                    // current record. Because `continue` acts on the record loop,
                                    // the tip repeats for each remaining record.
                                    var chlTemp = LookForChl(fix.FixtureID, chl, false);
                                    if (chlTemp == null)
                                    {
                                        SendTip(fix.FixtureID, Leaver.eError, string.Format(Resource1.Export1Send11, chl.Remark));
                                        continue;
                                    }
                                    // CLP modes derive the cell number from helper lookups. Other
                                    // modes use 64 per device plus `BarcodeCountEachUnit` per
                                    // unit. For example, device 2, unit 3, 8 per unit and channel
                                    // 5 give 64 + 16 + 5 = 85.
                                    if (StartModee == Common.SystemSet.StartMode.CLP1P2 || StartModee == Common.SystemSet.StartMode.CLP5)
                                    {
                                        cellNo = GetTscCellNo(chlTemp.DevID) + GetTscChannelIndex(chlTemp.DevID, chl.UnitID, chl.ChlID);
                                    }
                                    //规格TSC和DIM
                                    else
                                    {
                                        //电芯编号
                                        cellNo = (chlTemp.DevID - 1) * 64 + (chlTemp.UnitID - 1) * (int)BarcodeCountEachUnit + chlTemp.ChlID;
                                    }
                                    mqttDbfData.CellNO = cellNo.ToString();

                                    //描述,转换类型
                                    mqttDbfData.Status = GetStepType(stepType);

                                    //这个类型需要是int类型
                                    uint nCycleNo = ndcFile.CycleID() + 1;
                                    // The NDC cycle ID is zero-based, and the payload expects it
                                    // to start at 1.
                                    mqttDbfData.Cyclictime = (int)nCycleNo;
                                    mqttDbfData.Step = GetStepID(fix, ndcFile, nStep, dataCount, ndcFile.DataCount(0, 0));
                                    mqttDbfData.Current = ndcFile.Curr((Unit.UnitIndex)35);//当前电流
                                    mqttDbfData.Voltage = ndcFile.Volt((Unit.UnitIndex)19);//当前电压

                                    // Both helpers update the running totals and the current step
                                    // values through ref, so the order of records matters.
                                    double capacity = GetAddCap(ndcFile, stepType, ref eCalcCap1, ref totalCap, ref Cap, true);
                                    double energy = GetAddEng(ndcFile, stepType, ref eCalcEng1, ref totalEng, ref Eng, true);
                                    mqttDbfData.Capacity = capacity;//容量
                                    mqttDbfData.Energy = energy;//能量
                                    //工步开始时间,格式为 YYYYMMDD HH:MM:SS
                                    mqttDbfData.Stime = ndcFile.ATimeStr(false);
                                    // `firstTime` is taken from the channel's first exported
                                    // record. `Dtime` is therefore measured from there, not from
                                    // the start of each step.
                                    if (chlNotOk)
                                    {
                                        firstTime = ndcFile.ATime();
                                        chlNotOk = false;
                                    }
                                    // Fractional seconds are kept. For example, a record 90 500 ms
                                    // after the first gives 90.5.
                                    double Dtime = (ndcFile.ATime() - firstTime).TotalMilliseconds / 1000;
                                    mqttDbfData.Dtime = Dtime;//该步骤时间所经过时间(单位为秒)
                                    // Temperature and pressure come from the auxiliary record at
                                    // the same position. If that record is not OK, both keep their
                                    // default values.
                                    ndcFile.Seek(1, nStep + 1);
                                    if (ndcFile.IsOK())
                                    {
                                        if (StartModee == Common.SystemSet.StartMode.CLP1P2)
                                        {
                                            //TempX1 AuxV1
                                            mqttDbfData.Temp = Convert.ToDouble(ToDisplayValue((long)ndcFile.DCap() & DefaultQH_FORMParam, Unit.type.eAuxDegC));
                                            //用了AuxV1的高32位
                                            mqttDbfData.Pressure = (long.Parse(ndcFile.CEng().ToString()) & 0xffffffff) / 10.0;
                                        }
                                        else if (StartModee == Common.SystemSet.StartMode.CLP5)
                                        {
                                            //TempX1 AuxV1
                                            mqttDbfData.Temp = Convert.ToDouble(ToDisplayValue(ndcFile.Temp() & 65535, Unit.type.eAuxDegC));
                                            // CLP5 uses the low 16 bits of `Temp` for temperature
                                            // and sends no pressure.
                                            mqttDbfData.Pressure = 0;
                                        }
                                        else
                                        {
                                            mqttDbfData.Temp = Convert.ToDouble(ToDisplayValue(ndcFile.Temp(), Unit.type.eAuxDegC));
                                            // Other modes use the full `Temp` value, and `CCap`
                                            // scaled by 10000 for pressure. For example, 25000
                                            // gives 2.5.
                                            mqttDbfData.Pressure = long.Parse(ndcFile.CCap().ToString()) / 10000.0;
                                        }
                                    }
                                    // Each exported record adds one row, so a floor's list holds
                                    // every filtered record of each of its channels in turn.
                                    lstBag_MqttDbfData.Add(mqttDbfData);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception, the rows collected before the failure are still returned after
                // the error is logged and shown.
                LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Leaver.eError, string.Format(Resource1.Export1Send27, ex.Message));
            }

            return lstBag_MqttDbfData;
        }

        /// <summary>
        /// 导出数据发送MES，通过检查文件格式方案TSC和CLP
        /// </summary>
        /// <param name="mqttIFactory"></param>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool ExportDataToMqtt_12(ref MqttIFactory mqttIFactory, FixtureStatus fix)
        {
            // True only when every schedule entry's upload returns code 0.
            bool bSuccess = false;
            string sJsonData = string.Empty;
            List<string> lstResult = new List<string>();
            BaseResult baseResult = null;
            RequestResultPair result = null;

            MqttJsonDataUploadWithDBF jsonDataClass = new MqttJsonDataUploadWithDBF();

            // 判断ObjLoadName是否Grouting构造
            bool bGroupbyILV = true;
            // As in the start upload, only the cell name stored under key 0 decides the group-by
            // flag for all entries.
            if (fix.DicCellName.Count > 0)
            {
                bGroupbyILV = GetIsGroupByILV(ref mqttIFactory, fix.DicCellName[0].CellName);
            }
            // `nFloor` is a separate floor counter from the schedule index j, and it is advanced
            // once per entry sent.
            int nFloor = 0;
            for (int j = 0; j < fix.ListScheduleData.Count; j++)
            {
                // Both counters are passed by reference, so this call can move them before
                // `ListScheduleData[j]` is read below.
                NoExportDataTier(fix, ref nFloor, ref j);


                // 设置文件数据结构
                jsonDataClass.fileData = (MqttFileDataUploadWithDBF)this.GetFileDataByFixture<MqttFileDataUploadWithDBF>(fix, fix.ListScheduleData[j], nFloor);

                // 设置电芯数据结构
                jsonDataClass.cells = (List<MqttCellUploadWithDBF>)this.GetCellNameByFixture<MqttCellUploadWithDBF>(fix, fix.ListScheduleData[j].FileName, nFloor, bGroupbyILV);
                // 获取Json数据
                sJsonData = jsonDataClass.ToString();
                // When `IsPrintJson` is set, the full payload is written to the log before
                // sending.
                if (_config.IsPrintJson)
                {
                    LogFile.LogHit($"<==ExportDataToMqtt_12() sJsonData:{sJsonData}");
                }

                // The debug tip appears only for floor 0. Any mode other than "1" gets the second
                // message, and a fixed code-0 reply replaces the server.
                if (Config.DebugMode)
                {
                    if (nFloor == 0)
                    {
                        if (this._config.IFactoryMode == "1")
                        {
                            SendTip(fix.FixtureID, Leaver.eNormal, string.Format(Resource.AutoLIneSTF0Send3));
                        }
                        else
                        {
                            SendTip(fix.FixtureID, Leaver.eNormal, string.Format(Resource.AutoLIneSTF0Send4));
                        }
                    }

                    baseResult = new BaseResult();
                    baseResult.code = 0;
                    baseResult.msg = "success";
                    baseResult.data = @"{ ""Result"": true}";
                }
                else
                {
                    // Mode "1" and mode "2" send the same JSON to different upload endpoints.
                    if (this._config.IFactoryMode == "1")
                    {
                        baseResult = mqttIFactory.MqttIFactoryUploadWithDBF(sJsonData, true, out result);
                    }
                    else if (this._config.IFactoryMode == "2")
                    {
                        baseResult = mqttIFactory.MqttIFactoryStfUploadWithDBF(sJsonData, true, out result);
                    }
                    if (_config.IsPrintJson)
                    {
                        // The reply object is written to the log through string concatenation.
                        LogFile.LogHit("<==ExportDataToMqtt_3() 调用MqttIFactoryTscUpload从IFactory返回的信息为:" + baseResult);
                    }
                }
                // Codes are stored as text and compared with "0" after the loop.
                lstResult.Add(baseResult.code.ToString());
                nFloor++;

            }
            // With an empty `ListScheduleData`, both counts are 0, so the method reports success
            // without sending anything.
            var code0Count = lstResult.Where(p => p == "0").ToList().Count;
            if (code0Count == lstResult.Count)
            {
                bSuccess = true;
            }
            return bSuccess;
        }
    }
}
