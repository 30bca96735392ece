/*
 * Wraps reads and writes to a Siemens S7 PLC, checks a fixture's set of device GUIDs against a
 * copy kept in a local MySQL table, and provides HTTP and data-extraction helpers for the LT MES.
 * Every PLC helper shares the single siemensS7Plc connection and works the same way: it reopens
 * the connection if needed, parses the textual address, calls the client, logs the result when
 * IsPrintInterfaInfo is set, and reports failures through SendTip and LogFile. The MES part builds
 * URLs with LTMesUrlCombine, and HttpRequest and HttpPostRequest use them. LtGetBatDataFunc
 * returns per-code delegates that read step values from an NdcFile, and LTUpdateLoginInfo limits
 * how often LTLogin is called.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Common;
using static Common.Log;
using Common.Resource;
using static Common.SystemSet;
using Common.Ndc;
using Common.Nda.Curve;
using System.IO.Compression;
using static Common.Unit;
using Common.Nda;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Writes one bool and returns nothing, so a caller learns of a failure only through the
        /// tip and the error log. Any exception, including one from opening the connection, is
        /// caught and logged here.
        /// </summary>
        private void WriteBoolToPlcSiemensS7(string strAddress, bool writeValue, int fixId = 0, bool showSuccess = true)
        {
            try
            {
                // Opens the connection lazily. This method and ReadBoolFromPlcSiemensS7 construct
                // the client with only IP and port, while the other helpers pass
                // Mode.Rack_0_Slot_1. Because the field is shared, whichever helper reconnects
                // first decides the mode that later calls use.
                if (siemensS7Plc == null || !siemensS7Plc.IsOpen)
                {
                    siemensS7Plc = new BatMes.Device.PLC.Siemens.S7.PlcNetBinary(_config.PLCIP, _config.PLCPort);
                    siemensS7Plc.Open();
                }

                string message;

                // AddressAnalysis returns null when the text cannot be parsed. Its out message is
                // not passed on to any tip or log.
                BatMes.Device.PLC.Siemens.S7.Address add = BatMes.Device.PLC.Siemens.S7.Tools.AddressAnalysis(strAddress, out message);

                // A parse failure only raises a tip and does not return, so the write below still
                // runs with a null address; any exception it throws ends up in the catch block.
                if (add == null)
                {
                    SendTip(fixId, Leaver.Ftm, string.Format(Resource1.addsParseErr, strAddress));
                }

                BatMes.Device.OperateResult result = siemensS7Plc.WriteBool(add, writeValue);

                // The raw address, value, result code and client message are logged only when
                // interface printing is enabled in the configuration.
                if (_config.IsPrintInterfaInfo == true)
                {
                    LogFile.LogHit(strAddress + "/write:[" + writeValue.ToString() + "],code=" + result.Code.ToString() + ",msg=" + result.Message);
                }

                // A successful write returns at once with no tip or log; both inner branches
                // return the same way.
                if (result.Code == BatMes.Device.ResultCode.Sucess)
                {
                    if (!showSuccess)
                    {
                        return;
                    }
                    return;
                }

                // The failure text is filled with the address, the value written and the client's
                // message, then sent both as a fixture tip and to the error log.
                string str = string.Format(Common.Resource.ResourceN.msgWriteFailed, strAddress, writeValue, result.Message);
                SendTip(fixId, Leaver.Ftm, str);
                LogFile.LogErr(str);

            }
            catch (Exception ex)
            {
                LogFile.LogErr("WriteBoolToPlcSiemensS7" + ex.ToString());
            }
        }

        /// <summary>
        /// Returns true only when the read succeeds. plcValue is set to false first, so a failed
        /// read, a parse failure or an exception all leave the caller holding false. A non-success
        /// result code is neither logged nor tipped.
        /// </summary>
        private bool ReadBoolFromPlcSiemensS7(string strAddress, ref bool plcValue, int fixId = 0, bool showSuccess = true)
        {
            try
            {
                plcValue = false;
                if (siemensS7Plc == null || !siemensS7Plc.IsOpen)
                {
                    siemensS7Plc = new BatMes.Device.PLC.Siemens.S7.PlcNetBinary(_config.PLCIP, _config.PLCPort);
                    siemensS7Plc.Open();
                }
                string message;

                BatMes.Device.PLC.Siemens.S7.Address add = BatMes.Device.PLC.Siemens.S7.Tools.AddressAnalysis(strAddress, out message);

                if (add == null)
                {
                    SendTip(fixId, Leaver.Ftm, string.Format(Resource1.addsParseErr, strAddress));
                }
                // With a null address from a failed parse, the read still runs, and its outcome
                // decides whether the method returns false or ends in the catch.
                BatMes.Device.OperateResult<bool> result = siemensS7Plc.ReadBool(add);
                if (result.Code == BatMes.Device.ResultCode.Sucess)
                {
                    plcValue = result.Data;
                    if (_config.IsPrintInterfaInfo == true)
                    {
                        LogFile.LogHit(strAddress + "/read:" + plcValue.ToString());
                    }
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ReadBoolFromPlcSiemensS7" + ex.ToString());
                return false;
            }
        }


        /// <summary>
        /// Reads nLenth bytes (default 1) starting at the parsed address. Unlike the bool read,
        /// plcValue is left untouched when the read fails, so the caller must check the return
        /// value before using the array.
        /// </summary>
        private bool GetPlcValueSiemensS7(string strAddress, ref byte[] plcValue, ushort nLenth = 1, int fixId = 1)
        {
            try
            {
                if (siemensS7Plc == null || !siemensS7Plc.IsOpen)
                {
                    siemensS7Plc =
                    new BatMes.Device.PLC.Siemens.S7.PlcNetBinary(_config.PLCIP, _config.PLCPort, BatMes.Device.PLC.Siemens.S7.Mode.Rack_0_Slot_1);
                    siemensS7Plc.Open();
                }
                string message;

                BatMes.Device.PLC.Siemens.S7.Address add = BatMes.Device.PLC.Siemens.S7.Tools.AddressAnalysis(strAddress, out message);

                if (add == null)
                {
                    SendTip(fixId, Leaver.Ftm, string.Format(Resource1.addsParseErr, strAddress));
                }
                BatMes.Device.OperateResult<byte[]> result = siemensS7Plc.Read(add, nLenth);
                if (result.Code == BatMes.Device.ResultCode.Sucess)
                {
                    // The new array is immediately replaced by result.Data, so the caller receives
                    // the same array object the result holds, with whatever length the client
                    // returned.
                    plcValue =new byte[result.Data.Length];
                    plcValue = result.Data;
                    if (_config.IsPrintInterfaInfo == true)
                    {
                        string log = "";
                        // The log joins the bytes with trailing dots; for example, bytes {1, 2}
                        // log as "1.2.".
                        foreach (var item in plcValue)
                        {
                            log += item.ToString() + ".";
                        }
                        LogFile.LogHit(strAddress + "/read:" + log);
                    }
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetPlcValueSiemensS7()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Reads a string and cleans it before handing it back. On failure, data keeps whatever
        /// value the caller passed in.
        /// </summary>
        private bool ReadPlcStringSiemensS7(string strAddress, ref string data, int fixId = 1)
        {
            try
            {
                if (siemensS7Plc == null || !siemensS7Plc.IsOpen)
                {
                    siemensS7Plc =
                    new BatMes.Device.PLC.Siemens.S7.PlcNetBinary(_config.PLCIP, _config.PLCPort, BatMes.Device.PLC.Siemens.S7.Mode.Rack_0_Slot_1);
                    siemensS7Plc.Open();
                }
                string message;

                BatMes.Device.PLC.Siemens.S7.Address add = BatMes.Device.PLC.Siemens.S7.Tools.AddressAnalysis(strAddress, out message);

                if (add == null)
                {
                    SendTip(fixId, Leaver.Ftm, string.Format(Resource1.addsParseErr, strAddress));
                }
                BatMes.Device.OperateResult<string> result = siemensS7Plc.ReadString(add);
                if (result.Code == BatMes.Device.ResultCode.Sucess)
                {
                    // Trims, then removes every character that is not a word character, space,
                    // dot, @ or hyphen; for example, "AB_12#3" becomes "AB_123". The 1.5 s regex
                    // timeout raises RegexMatchTimeoutException, which the catch turns into a
                    // false return.
                    data = System.Text.RegularExpressions.Regex.Replace(result.Data.Trim(), @"[^\w\ .@-]", "",
                        System.Text.RegularExpressions.RegexOptions.None, TimeSpan.FromSeconds(1.5));
                    if (_config.IsPrintInterfaInfo == true)
                    {
                        // The log records the raw value from the PLC, not the cleaned string
                        // returned in data.
                        LogFile.LogHit(strAddress + "/read:" + result.Data);
                    }
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ReadPlcStringSiemensS7()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Writes a byte array and returns true only on a success code. Parse failures, write
        /// failures and exceptions all return false, and a write failure is also tipped and logged.
        /// </summary>
        private bool WriteBytesToPlcSiemensS7(string strAddress, byte[] writeValue, int fixId = 1,
            bool showSuccess = true)
        {
            try
            {
                if (siemensS7Plc == null || !siemensS7Plc.IsOpen)
                {
                    siemensS7Plc =
                    new BatMes.Device.PLC.Siemens.S7.PlcNetBinary(_config.PLCIP, _config.PLCPort, BatMes.Device.PLC.Siemens.S7.Mode.Rack_0_Slot_1);
                    siemensS7Plc.Open();
                }
                string message;

                BatMes.Device.PLC.Siemens.S7.Address add = BatMes.Device.PLC.Siemens.S7.Tools.AddressAnalysis(strAddress, out message);

                if (add == null)
                {
                    SendTip(fixId, Leaver.Ftm, string.Format(Resource1.addsParseErr, strAddress));
                }
                BatMes.Device.OperateResult result = siemensS7Plc.WriteBytes(add, writeValue);

                if (_config.IsPrintInterfaInfo == true)
                {
                    // Concatenating a byte[] into a string prints its type name, not its contents,
                    // so this log line and the failure message below do not show the bytes
                    // themselves.
                    LogFile.LogHit(strAddress + "/write:[" + writeValue + "],code=" + result.Code.ToString() + ",msg=" + result.Message);
                }

                if (result.Code == BatMes.Device.ResultCode.Sucess)
                {
                    if (!showSuccess)
                    {
                        return true;
                    }
                    return true;
                }

                string log = string.Format(Common.Resource.ResourceN.msgWriteFailed, strAddress, writeValue, result.Message);
                SendTip(fixId, Leaver.Ftm, log);
                LogFile.LogErr(log);

                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("WriteBytesToPlcSiemensS7" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Writes a string at the parsed address. It reports its result the same way as
        /// WriteBytesToPlcSiemensS7: true on success, and false after a tip and an error log on
        /// failure.
        /// </summary>
        private bool WriteStringToPlcSiemensS7(string strAddress, string writeValue, int fixId = 1, bool showSuccess = true)
        {
            try
            {
                if (siemensS7Plc == null || !siemensS7Plc.IsOpen)
                {
                    siemensS7Plc =
                    new BatMes.Device.PLC.Siemens.S7.PlcNetBinary(_config.PLCIP, _config.PLCPort, BatMes.Device.PLC.Siemens.S7.Mode.Rack_0_Slot_1);
                    siemensS7Plc.Open();
                }
                string message;

                BatMes.Device.PLC.Siemens.S7.Address add = BatMes.Device.PLC.Siemens.S7.Tools.AddressAnalysis(strAddress, out message);

                if (add == null)
                {
                    SendTip(fixId, Leaver.Ftm, string.Format(Resource1.addsParseErr, strAddress));
                }
                // How the string is encoded and how long a field it fills are left to the client's
                // WriteString.
                BatMes.Device.OperateResult result = siemensS7Plc.WriteString(add, writeValue);

                if (_config.IsPrintInterfaInfo == true)
                {
                    LogFile.LogHit(strAddress + "/write:[" + writeValue + "],code=" + result.Code.ToString() + ",msg=" + result.Message);
                }

                if (result.Code == BatMes.Device.ResultCode.Sucess)
                {
                    if (!showSuccess)
                    {
                        return true;
                    }
                    return true;
                }

                string log = string.Format(Common.Resource.ResourceN.msgWriteFailed, strAddress, writeValue, result.Message);
                SendTip(fixId, Leaver.Ftm, log);
                LogFile.LogErr(log);

                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("WriteStringToPlcSiemensS7" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Writes a single byte and follows the same return and reporting rules as the other
        /// bool-returning write helpers.
        /// </summary>
        private bool WriteByteToPlcSiemensS7(string strAddress, byte writeValue, int fixId = 1, bool showSuccess = true)
        {
            try
            {
                if (siemensS7Plc == null || !siemensS7Plc.IsOpen)
                {
                    siemensS7Plc =
                    new BatMes.Device.PLC.Siemens.S7.PlcNetBinary(_config.PLCIP, _config.PLCPort, BatMes.Device.PLC.Siemens.S7.Mode.Rack_0_Slot_1);
                    siemensS7Plc.Open();
                }
                string message;

                BatMes.Device.PLC.Siemens.S7.Address add = BatMes.Device.PLC.Siemens.S7.Tools.AddressAnalysis(strAddress, out message);

                if (add == null)
                {
                    SendTip(fixId, Leaver.Ftm, string.Format(Resource1.addsParseErr, strAddress));
                }
                BatMes.Device.OperateResult result = siemensS7Plc.WriteByte(add, writeValue);

                if (_config.IsPrintInterfaInfo == true)
                {
                    LogFile.LogHit(strAddress + "/write:[" + writeValue + "],code=" + result.Code.ToString() + ",msg=" + result.Message);
                }

                if (result.Code == BatMes.Device.ResultCode.Sucess)
                {
                    if (!showSuccess)
                    {
                        return true;
                    }
                    return true;
                }
                string log = string.Format(Common.Resource.ResourceN.msgWriteFailed, strAddress,writeValue, result.Message);
                SendTip(fixId, Leaver.Ftm, log);
                LogFile.LogErr(log);

                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("WriteBoolToPlcSiemensS7" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Writes a 16-bit value. Its default fixId is 0, while the byte, string and byte-array
        /// helpers default to 1, so failure tips from calls that omit fixId go to different fixture
        /// IDs.
        /// </summary>
        private bool WriteShortToPlcSiemensS7(string strAddress, short writeValue, int fixId = 0, bool showSuccess = true)
        {
            try
            {
                if (siemensS7Plc == null || !siemensS7Plc.IsOpen)
                {
                    siemensS7Plc =
                    new BatMes.Device.PLC.Siemens.S7.PlcNetBinary(_config.PLCIP, _config.PLCPort, BatMes.Device.PLC.Siemens.S7.Mode.Rack_0_Slot_1);
                    siemensS7Plc.Open();
                }
                string message;

                BatMes.Device.PLC.Siemens.S7.Address add = BatMes.Device.PLC.Siemens.S7.Tools.AddressAnalysis(strAddress, out message);

                if (add == null)
                {
                    SendTip(fixId, Leaver.Ftm, string.Format(Resource1.addsParseErr, strAddress));
                }
                BatMes.Device.OperateResult result = siemensS7Plc.WriteShort(add, writeValue);

                if (_config.IsPrintInterfaInfo == true)
                {
                    LogFile.LogHit(strAddress + "/write:[" + writeValue + "],code=" + result.Code.ToString() + ",msg=" + result.Message);
                }
                if (result.Code == BatMes.Device.ResultCode.Sucess)
                {
                    if (!showSuccess)
                    {
                        return true;
                    }
                    return true;
                }
                string str = string.Format(Common.Resource.ResourceN.msgWriteFailed, strAddress, writeValue, result.Message);
                SendTip(fixId, Leaver.Ftm, str);
                LogFile.LogErr(str);
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("WriteShortToPlcOmron" + ex.ToString());
                return false;
            }

        }

        /// <summary>
        /// 记录交换机guid
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool CheckXwjGuidChange(FixtureStatus fix)
        {
            // Outside XWJ start mode the check is skipped and always passes.
            if (StartModee != StartMode.XWJ)
            {
                return true;
            }

            // Channel configs are looked up by zero-based index, so fixture 1 uses entry 0.
            var lstChl = _config.GetChlConfig(fix.FixtureID - 1);
            List<string> lstNow = new List<string>();
            List<string> lstXwjGuidForSend = new List<string>();

            // Makes sure the table exists before GetFixGuid queries it on a fresh database.
            CreateDatabase();

            foreach (FixtureConfig chConfig in lstChl)
            {
                ushort zwjId = GetZwjDevID((ushort)fix.FixtureID, chConfig.DevID);
                Device dev = _client.LookForDev(DeviceType, zwjId);
                // If any channel's device is not found, the check fails without a tip, and nothing
                // is stored.
                if (dev == null)
                {
                    return false;
                }

                foreach (var item in dev.DicXwjInfo)
                {
                    lstXwjGuidForSend.Add(item.Value.Guid);
                }
            }

            // Distinct keeps the first occurrence of each GUID in order; GUIDs A, B, A become
            // "A,B". The joined string therefore depends on both the channel config order and the
            // order in which each device's dictionary is enumerated.
            lstNow = lstXwjGuidForSend.Distinct().ToList();

            string strLast = GetFixGuid(fix);
            string strNow = String.Join(",", lstNow);

            // The first time a fixture is checked (no stored value), the current set is saved and
            // accepted.
            if (string.IsNullOrWhiteSpace(strLast))
            {
                UpdateGuid(fix, strNow);
                return true;
            }

            // A mismatch raises a tip and fails. This method does not overwrite the stored value,
            // so later checks keep failing as long as the set differs.
            if (strLast != strNow)
            {
                SendTip(fix.FixtureID, Leaver.Ftm, Resource.xwjGuidDiff);
                return false;
            }
            return true;
        }

        private string GetFixGuid(FixtureStatus fix)
        {
            string strSql = string.Empty;
            // Queries the local MySQL server for this fixture's row. The fixture ID is numeric, so
            // it is placed straight into the SQL text.
            strSql = string.Format("select *from atl_last_xwjguid where fix = {0}", fix.FixtureID);
            // Takes the "guid" field of row 0 from the result. CheckXwjGuidChange treats a null or
            // blank value as "nothing stored yet".
            string guid = Sql.ParseStr(MySqlHelper.Execute("127.0.0.1", strSql), 0, "guid");
            return guid;
        }

        private void UpdateGuid(FixtureStatus fix, string strData)
        {
            // Backslashes are doubled and single quotes doubled so the joined GUIDs form a valid
            // MySQL string literal; a null argument is stored as an empty string.
            string guid = (strData ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");
            // REPLACE INTO, together with the primary key on fix, keeps exactly one row per
            // fixture: the old row is replaced rather than duplicated.
            string query = string.Format("REPLACE INTO atl_last_xwjguid (fix,guid) values ({0},'{1}')", fix.FixtureID, guid);
            MySqlHelper.ExecuteNonQuery("127.0.0.1", query);
        }

        private void CreateDatabase()
        {
            string strSql = "CREATE TABLE IF NOT EXISTS atl_last_xwjguid ";
            // fix is an unsigned tinyint (0–255) and guid holds at most 1000 characters of the
            // comma-joined list.
            strSql += "(`fix` tinyint(3) unsigned NOT NULL DEFAULT '0' ,\r\n`guid` varchar(1000) NOT NULL DEFAULT '',\r\nPRIMARY KEY (`fix`))";

            MySqlHelper.ExecuteNonQuery("127.0.0.1", strSql);
        }

        public KeyValuePair<string, string> JWTToken { get; set; }

        /// <summary>
        /// 自动合并Uri
        /// </summary>
        /// <param name="urlLst">不含'\\、/'的完整的Uri分片序列</param>
        public string LTMesUrlCombine(params string[] urlLst)
        {
            // A null or empty list yields an empty string instead of throwing.
            if (urlLst == null || urlLst.Length == 0)
            {
                return String.Empty;
            }

            char[] trimChar = {'\\', '/'};
            char sepChar = '/';

            // The first piece is trimmed only at its end, so the "//" after the scheme survives;
            // the later pieces are trimmed on both sides. A null piece throws
            // NullReferenceException, which is not caught here.
            StringBuilder strBud = new StringBuilder(urlLst[0].TrimEnd(trimChar));
            strBud.Append(sepChar);
            for (int i = 1; i < urlLst.Length; i++)
            {
                strBud.Append((urlLst[i]).TrimStart(trimChar).TrimEnd(trimChar));
                strBud.Append(sepChar);
            }

            return strBud.ToString().TrimEnd(trimChar);
        }

        /// <summary>
        /// 取得通道数据提取器(指定通道数据类型)
        /// </summary>
        /// <param name="dataType">ltDataType</param>
        /// <returns>ltDataExtractor</returns>
        public Dictionary<int, Func<StepParam, NdcFile, Channel, string>> LtGetBatDataFunc(Type dataType)
        {
            // Both dictionaries are built on each call. An unsupported type throws
            // ArgumentException, which the catch turns into a tip, a log entry and a null return,
            // so callers must check for null.
            try
            {
                //化成类
                Dictionary<int, Func<StepParam, NdcFile, Channel, string>> funDicFormationType = new Dictionary<int, Func<StepParam, NdcFile, Channel, string>>()
                {
                    { 1, (stepData, ndcFile, chl) =>
                    {
                        return SystemUnit.ToDisplayValue(stepData.StartVolt, UnitIndex.Vol).ToString("f2");
                    }},
                    { 2, (stepData, ndcFile, chl) =>
                    {
                        return SystemUnit.ToDisplayValue(stepData.EndVolt, UnitIndex.Vol).ToString("f2");
                    }},
                    { 3, (stepData, ndcFile, chl) =>
                    {
                        return SystemUnit.ToDisplayValue(stepData.StartCurr, UnitIndex.Cur).ToString("f2");
                    }},
                    { 4, (stepData, ndcFile, chl) =>
                    {
                        return SystemUnit.ToDisplayValue(stepData.EndCurr, UnitIndex.Cur).ToString("f2");
                    }},
                    { 5, (stepData, ndcFile, chl) =>
                    {
                        // Seek moves the shared NdcFile to the step's first record before reading
                        // the cumulative value. Each extractor therefore changes the file
                        // position, and a caller that reuses the file afterwards must seek again.
                        ndcFile.Seek(0, stepData.StartSeqID);
                        return SystemUnit.ToDisplayValue(ndcFile.Cap(), UnitIndex.Cap).ToString("f2");
                    }},
                    { 6, (stepData, ndcFile, chl) =>
                    {
                        ndcFile.Seek(0, stepData.EndSeqID);
                        return SystemUnit.ToDisplayValue(ndcFile.Cap(), UnitIndex.Cap).ToString("f2");
                    }},
                    { 7, (stepData, ndcFile, chl) =>
                    {
                        ndcFile.Seek(0, stepData.StartSeqID);
                        return SystemUnit.ToDisplayValue(ndcFile.Eng(), UnitIndex.Ene).ToString("f2");
                    }},
                    { 8, (stepData, ndcFile, chl) =>
                    {
                        ndcFile.Seek(0, stepData.EndSeqID);
                        return SystemUnit.ToDisplayValue(ndcFile.Eng(), UnitIndex.Ene).ToString("f2");
                    }}
                };

                //容量类
                Dictionary<int, Func<StepParam, NdcFile, Channel, string>> funDicCapType = new Dictionary<int, Func<StepParam, NdcFile, Channel, string>>()
                {
                    {101, funDicFormationType[1]},
                    {102, funDicFormationType[2]},
                    {103, funDicFormationType[3]},
                    {104, funDicFormationType[4]},
                    {105, funDicFormationType[5]},
                    {106, funDicFormationType[6]},
                    {107, funDicFormationType[7]},
                    {108, funDicFormationType[8]},
                    { 109, (stepData, ndcFile, chl) =>
                    {
                        // The target is the charge capacity for a charge step and the discharge
                        // capacity otherwise, converted to display units and truncated to int.
                        int targetCap = 0;
                        if (StepType.IsCharge(stepData.StepTypee))
                        {
                            targetCap = (int)SystemUnit.ToDisplayValue(stepData.CCap, UnitIndex.Cap);
                        }
                        else
                        {
                            targetCap = (int)SystemUnit.ToDisplayValue(stepData.DCap, UnitIndex.Cap);
                        }

                        string strRatio = "0";
                        // ChlInfoData is built only to supply the step object that GetCCCap needs
                        // along with the file and the channel's voltage range.
                        AutoLineLogistics.Process.Export.Customize.ChlInfoData itemChlInfo = new AutoLineLogistics.Process.Export.Customize.ChlInfoData(chl, AutoLineLogistics.Static.ConfigVariable.Instance.SysConfig);

                        // Only CCCV steps produce a ratio; every other step type, and a target of
                        // 0, returns "0", which also avoids division by zero.
                        if(stepData.StepTypee == StepType.type.CCCV_Chg
                            || stepData.StepTypee == StepType.type.CCCV_DChg)
                        {
                            if(targetCap != 0)
                            {
                                // The CC-stage capacity is truncated to int before dividing; for
                                // example, 950.7 and a target of 1000 give 950 / 1000 = "0.9500".
                                strRatio = (((int)SystemUnit.ToDisplayValue(stepData.GetCCCap(itemChlInfo.step, ndcFile, chl.VoltRange),UnitIndex.Cap) / (double)targetCap).ToString("f4"));
                            }
                        }

                        return strRatio;
                    }},
                    { 111, (stepData, ndcFile, chl) =>
                    {
                        // The temperature extractors seek to the step's start or end record, as
                        // the capacity ones do, but format with four decimals instead of two.
                        ndcFile.Seek(0, stepData.StartSeqID);
                        return SystemUnit.ToDisplayValue(ndcFile.Temp(), UnitIndex.Temp).ToString("f4");
                    }},
                    { 112, (stepData, ndcFile, chl) =>
                    {
                        ndcFile.Seek(0, stepData.EndSeqID);
                        return SystemUnit.ToDisplayValue(ndcFile.Temp(), UnitIndex.Temp).ToString("f4");
                    }},
                };

                if (dataType == typeof(LTBatDataFormationType))
                {
                    return funDicFormationType;
                }
                else if (dataType == typeof(LTBatDataCapType))
                {
                    return funDicCapType;
                }
                else
                {
                    throw new ArgumentException(String.Format(Resource1.noSupport, dataType));
                }

            }
            catch (Exception e)
            {
                SendTip(0, Leaver.Ftm, Resource.unexpectedErrors);
                LogFile.LogErr(String.Format("[velrotor{0}]获取数据提取器时发生异常:{1}", "LtGetBatDataFunc", e));
                return null;
            }
        }

        /// <summary>
        /// Sends a request and returns the body, or an empty string on any exception, with
        /// statusCode set to 0 in that case. HttpWebRequest.GetResponse throws WebException for
        /// error statuses, so a 4xx or 5xx reply also shows up as 0 and an empty body.
        /// </summary>
        public string HttpRequest(string url, string[] getParam, out System.Net.HttpStatusCode statusCode, string method = null, int timeout = 5000, params KeyValuePair<string, string>[] header)
        {
            string logHeadMes = "Request操作[HttpRequest]发生错误: ";

            string retStr = String.Empty;

            try
            {
                //拼接url
                List<string> urlSepLst = new List<string> { url };
                if (getParam != null)
                {
                    urlSepLst.AddRange(getParam);
                }

                url = LTMesUrlCombine(urlSepLst.ToArray());

                #region 使用httpWebRequest

                //取得连接
                System.Net.HttpWebRequest newRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);

                //设置method
                if (method != null)
                {
                    // The method name is upper-cased so callers may pass "post" or "get"; null
                    // means GET.
                    newRequest.Method = method.ToUpper();
                }
                else
                {
                    newRequest.Method = "GET";
                }

                //设置超时
                newRequest.Timeout = timeout;

                if (header != null && header.Length > 0)
                {
                    foreach (var item in header)
                    {
                        // Headers.Add throws for restricted headers such as Content-Type, and that
                        // exception ends the request through the catch.
                        newRequest.Headers.Add(item.Key, item.Value);
                    }
                }
                
                //获取结果
                System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)newRequest.GetResponse();

                // The body is always decoded as UTF-8, whatever charset the response declares.
                System.IO.StreamReader reader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);

                retStr = reader.ReadToEnd();
                statusCode = (System.Net.HttpStatusCode)response.StatusCode;
                
                //释放
                reader.Close();
                // The reader and response are closed only on the success path; if reading throws,
                // they are left for the garbage collector.
                response.Close();
                newRequest.Abort();
                #endregion
            }
            catch (Exception expt)
            {
                statusCode = (System.Net.HttpStatusCode)0;
                LogFile.LogErr(logHeadMes + String.Format("异常信息[{0}]", expt));
            }


            return retStr;
        }

        /// <summary>
        /// Posts postData as a UTF-8 JSON body with a fixed 5000 ms timeout. It returns the body
        /// and status, or an empty string and status 0 when anything throws; a null postData makes
        /// GetBytes throw, which leads to the same result.
        /// </summary>
        public string HttpPostRequest(string url, string postData, out System.Net.HttpStatusCode statusCode, params KeyValuePair<string, string>[] header)
        {
            string logHeadMes = "PostRequest操作[HttpPostRequest]发生错误: ";

            string retStr = String.Empty;

            try
            {
                #region httpWebRequest

                byte[] requestContext = Encoding.UTF8.GetBytes(postData);

                //取得连接
                System.Net.HttpWebRequest newRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                newRequest.ContentType = "application/json;";
                // ContentLength must equal the number of UTF-8 bytes, not the string length, since
                // a multibyte character such as "é" counts as two bytes.
                newRequest.ContentLength = requestContext.Length;
                newRequest.Method = "POST";

                //设置超时
                newRequest.Timeout = 5000;

                if (header != null && header.Length > 0)
                {
                    foreach (var item in header)
                    {
                        newRequest.Headers.Add(item.Key, item.Value);
                    }
                }
                
                //写入数据
                newRequest.GetRequestStream().Write(requestContext, 0, requestContext.Length);

                //获取结果
                System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)newRequest.GetResponse();

                System.IO.StreamReader reader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);

                retStr = reader.ReadToEnd();
                statusCode = (System.Net.HttpStatusCode)response.StatusCode;

                //释放
                reader.Close();
                response.Close();
                newRequest.Abort();

                #endregion
            }
            catch (Exception expt)
            {
                statusCode = (System.Net.HttpStatusCode)0;
                LogFile.LogErr(logHeadMes + String.Format("异常信息[{0}]", expt));
            }
            return retStr;
        }

        /// <summary>
        /// 更新登陆信息
        /// </summary>
        /// <param name="errorMsg">错误信息</param>
        /// <param name="force">强制更新(不考虑上次发送时间)</param>
        /// <returns>true:更新成功 </returns>
        public bool LTUpdateLoginInfo(out string errorMsg, bool force=false )
        {
            // errorMsg stays empty when the call is skipped by the throttle, so a false return
            // with an empty message means "too soon", not "login failed".
            errorMsg = string.Empty;

            //避免过频发送
            TimeSpan minInterval = DateTime.Now - LTBeforeLoginTime;
            // The TimeSpan(hours, minutes, seconds) constructor reads SendSingleStartCmdTimeOut as
            // hours. With a value of 2, calls within two hours of the last attempt return false
            // unless force is set.
            TimeSpan sendInterval = new TimeSpan(SendSingleStartCmdTimeOut, 0, 00);
            if (!force && minInterval <= sendInterval)
            {
                return false;
            }

            //设置上传时间
            LTBeforeLoginTime = DateTime.Now;

            //发送重新登陆
            return LTLogin(this._config.MesUserName, this._config.MesPasswd, out errorMsg);
        }
    }
}
