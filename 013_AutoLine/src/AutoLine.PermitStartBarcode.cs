/*
 * Builds, for one fixture, the per-device lists of barcodes that may be started, and records the
 * 1-based numbers of the channels that are left out. GetPermitStartBarcode loads the fixture's
 * barcodes from an INI file and picks the MES resource, operation and connection settings by start
 * mode and fixture number. It then asks the MES about each channel through StartTest.
 * DetectEmptyBarcode and the three Judge methods fill the same fix.DicBarcode from barcode
 * presence or from formation/capacity results instead, and store their exclusion lists in
 * dictionaries keyed by the zero-based fixture index. On double-sided March lines, GetFixLocation
 * reads a PLC hot flag to tell the two positions apart, AdjustBarcodePosition moves barcodes 13
 * onward to the front for position 1, and only the first twelve channels are used.
 */
using System;
using System.Linq;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Asks the MES, one channel at a time, whether each barcode of the fixture may start.
        /// Channels that are permitted end up in fix.DicBarcode under their device ID. Refused,
        /// blank or lock-listed channels are stored in fix.DictNoPermitStartChlNo, written to the
        /// INI file and reported. Any configuration gap aborts before the channel loop with
        /// fix.Errorr set.
        /// </summary>
        private void GetPermitStartBarcode(FixtureStatus fix)
        {
            // Collects the 1-based channel numbers that may not start; it is only stored once the
            // whole loop finishes.
            System.Collections.Generic.List<int> nList = new System.Collections.Generic.List<int>();
            // Emptied first so that only channels permitted in this pass stay in the device
            // buckets.
            fix.DicBarcode.Clear();
            int nChlCount = 0;

            System.Collections.Generic.List<Common.BarcodeDefine> List_Step = new System.Collections.Generic.List<Common.BarcodeDefine>();
            string FileName = "Fixture" + fix.FixtureID.ToString();
            string formationName = DefaultFormPath + fix.FormationName;
            // Rereads the fixture's barcodes from the INI file "Fixture<id>" under the formation
            // path on every call, replacing whatever fix.ListBarcode held.
            List_Step = Common.BarcodeFile.LoadBarcode(Common.SystemSet.BarcodeFileType.Ini,
                formationName,
                FileName,
                (int)BarcodeCountEachUnit, false);
            fix.ListBarcode = List_Step;
            // Must run after the load, because it rearranges the freshly loaded list for position
            // 1 of a double-sided fixture.
            AdjustBarcodePosition(fix);

            MesRequestInfo mesInfo = new MesRequestInfo();
            // In these export/burn-in modes the resource depends on the fixture group: fixtures up
            // to 4 use Resource1, 5–8 use Resource2 and 9–12 use Resource3. A fixture numbered
            // above 12 matches no branch and keeps the Resource the request was built with.
            if (StartModee == Common.SystemSet.StartMode.SinExportBurnin || StartModee == Common.SystemSet.StartMode.SecSinExportBurnin ||
                StartModee == Common.SystemSet.StartMode.SecMarch)
            {
                if (fix.FixtureID <= 4)
                {
                    if (!string.IsNullOrWhiteSpace(_config.Resource1))
                    {
                        mesInfo.Resource = _config.Resource1;
                    }
                    else
                    {
                        fix.Errorr = string.Format("GetPermitStartBarcode " + Common.Resource.Resource.Export10PPM0Send7);
                        SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                        return;
                    }
                }
                else if (fix.FixtureID >= 5 && fix.FixtureID <= 8)
                {
                    if (!string.IsNullOrWhiteSpace(_config.Resource2))
                    {
                        mesInfo.Resource = _config.Resource2;
                    }
                    else
                    {
                        fix.Errorr = string.Format("GetPermitStartBarcode " + Common.Resource.Resource.Export10PPM0Send8);
                        SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                        return;
                    }
                }
                else if (fix.FixtureID >= 9 && fix.FixtureID <= 12)
                {
                    if (!string.IsNullOrWhiteSpace(_config.Resource3))
                    {
                        mesInfo.Resource = _config.Resource3;
                    }
                    else
                    {
                        fix.Errorr = string.Format("GetPermitStartBarcode " + Common.Resource.Resource.Export10PPM0Send9);
                        SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                        return;
                    }
                }
            }

            else
            {
                // In all other modes a general MesResource must be set, even when the resource
                // actually used comes from the per-device lookup below.
                if (!string.IsNullOrWhiteSpace(_config.MesResource))
                {
                    if (StartModee == Common.SystemSet.StartMode.Zdxb || StartModee == Common.SystemSet.StartMode.Qhzdxb || Common.SystemSet.IsQHAutoProject(StartModee)
                        || Common.SystemSet.IsL52AutoProject(StartModee) || Common.SystemSet.IsC2AutoProject(StartModee))
                    {
                        string resource = string.Empty;
                        int devID = 0;
                        // Maps the fixture to its device's resource; on failure devID is the
                        // device number shown in the error text.
                        if (!GetResource_ToFixID(fix.FixtureID, ref resource, ref devID))
                        {
                            fix.Errorr = string.Format(Common.Resource.Resource1.Thread1Send17, devID);
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                            return;
                        }
                        mesInfo.Resource = resource;
                    }
                    else
                    {
                        mesInfo.Resource = _config.MesResource;
                    }
                }
                else
                {
                    fix.Errorr = Common.Resource.Resource.Thread0Send19;
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                    return;
                }
            }
            bool GetMesStart = true;
            // The DCR states use their own operations: MesOperation3 only for a retest with
            // bMesOperation3 enabled, otherwise MesOperation2. A missing operation only clears
            // GetMesStart, so the error is raised after the connection settings are checked.
            if (fix.Progres == FixtureStatus.Progress.StartingDCR || fix.Progres == FixtureStatus.Progress.CheckCanStartDCR)
            {
                if (fix.Retest && _config.bMesOperation3 && !string.IsNullOrWhiteSpace(_config.MesOperation3))
                {
                    mesInfo.Operation = _config.MesOperation3;
                }
                else if (!string.IsNullOrWhiteSpace(_config.MesOperation2))
                {
                    mesInfo.Operation = _config.MesOperation2;
                }
                else
                {
                    GetMesStart = false;
                }
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(_config.MesOperation))
                {
                    mesInfo.Operation = _config.MesOperation;
                }
                else
                {
                    GetMesStart = false;
                }
            }

            // QH auto projects replace the operation chosen above with the station relation of the
            // fixture's device and station.
            if (Common.SystemSet.IsQHAutoProject(StartModee))
            {
                int uID = 0;
                int sID = 0;
                string operationStationRelation = string.Empty;
                if (!GetDevStationToFixID(fix.FixtureID, ref operationStationRelation, ref uID, ref sID))
                {
                    fix.Errorr = string.Format(Common.Resource.Resource2.MesStartParamEmpty, uID, sID);
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                    return;
                }
                mesInfo.Operation = operationStationRelation;
            }

            // All six connection settings must be non-blank. If any is missing, GetMesStart is
            // cleared, and the single check below fails with the same message used for a missing
            // operation.
            if (!string.IsNullOrWhiteSpace(_config.MesSite) && !string.IsNullOrWhiteSpace(_config.MesOperVersion)
                && !string.IsNullOrWhiteSpace(_config.MesUserName) && !string.IsNullOrWhiteSpace(_config.MesPasswd)
                && !string.IsNullOrWhiteSpace(_config.MesTimeout) && !string.IsNullOrWhiteSpace(_config.MesURL))
            {
                mesInfo.OperatRevision = _config.MesOperVersion;
                mesInfo.Site = _config.MesSite;
                mesInfo.MesUserName = _config.MesUserName;
                mesInfo.MesPasswd = _config.MesPasswd;
                mesInfo.MesTimeOut = _config.MesTimeout;
                string url = "";
                // A URL lookup failure returns at once with its own message, before GetMesStart is
                // looked at.
                if (!GetMesUrl(fix, _config, StartModee, MesUrlType.start, out url))
                {
                    fix.Errorr = Common.Resource.Resource.mesUrlErr;
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                    return;
                }
                mesInfo.URL = url;
            }
            else
            {
                GetMesStart = false;
            }
            if (!GetMesStart)
            {
                fix.Errorr = Common.Resource.Resource.IFactory0Send15;
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                return;
            }

            MesStartResponse response = new MesStartResponse();

            // Channel configs come from the zero-based fixture index, while FixtureID itself is
            // 1-based.
            System.Collections.Generic.List<FixtureConfig> Channels = _config.GetChlConfig(fix.FixtureID - 1);

            byte DevAdd = 0;

            // DevAdd turns the config's relative DevID into the real device ID. When one machine
            // serves several fixtures it is the 1-based device number: fixture 5 with
            // FixCountEachDev 4 gives (5-1)/4+1 = 2.
            if (!_config.OneZwjSomeFix)
            {
                DevAdd = _config.GetDevID(fix.FixtureID);
            }
            else
            {
                DevAdd = (byte)((fix.FixtureID - 1) / _config.FixCountEachDev + 1);
            }

            nChlCount = GetFixConfigCount(Channels);
            // Counts every attempt to get MES start permission; it is not reset here, and
            // GetMesStartFalseIsOK is set further down when a channel is permitted.
            fix.GetMesStartFalseAbnormalCount++;
            string strLongMES2 = string.Empty;

            strLongMES2 = string.Format(Common.Resource.Resource1.Thread1LongMES2, FixtureStatus.Text(fix.Modee));
            LogMESHit(fix.FixtureID, Common.Log.Leaver.Info, Common.SystemSet.InterfaceType.UUTInterfaceCollectBarcode, strLongMES2);
            // Repeats the resource lookup used by these modes only to log the resource together
            // with the tray code; a failure here also aborts before any channel is asked.
            if (StartModee == Common.SystemSet.StartMode.Zdxb || StartModee == Common.SystemSet.StartMode.Qhzdxb || Common.SystemSet.IsQHAutoProject(StartModee)
                        || Common.SystemSet.IsL52AutoProject(StartModee) || Common.SystemSet.IsC2AutoProject(StartModee))
            {
                string resource = string.Empty;
                int devID = 0;
                if (!GetResource_ToFixID(fix.FixtureID, ref resource, ref devID))
                {
                    fix.Errorr = Common.Resource.Resource.device + "：" + devID.ToString() + "，" + Common.Resource.Resource.ExportN20Send4;
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                    return;
                }
                strLongMES2 = string.Format(Common.Resource.Resource2.Thread2LongMES2, resource, fix.TrayCode);
                LogMESHit(fix.FixtureID, Common.Log.Leaver.Info, Common.SystemSet.InterfaceType.UUTInterfaceCollectBarcode, strLongMES2);
            }
            string debugNoStartChl = string.Empty;
            // In debug mode a comma-separated list of channel numbers is read once, and those
            // channels are then refused after the MES call.
            if (Config.DebugMode)
            {
                debugNoStartChl = Common.TestSimuIni.GetVirNoStartChl();
            }

            for (int i = 0; i < nChlCount; i++)
            {
                FixtureConfig objChlConfig = Channels[i];
                // The ushort cast keeps the device key type used by fix.DicBarcode.
                ushort DevID = (ushort)(objChlConfig.DevID + DevAdd);

                // The bucket is created before any skip test, so every device of the fixture gets
                // an entry even when none of its channels is permitted.
                if (!fix.DicBarcode.ContainsKey(DevID))
                {
                    fix.DicBarcode[DevID] = new System.Collections.Generic.List<Common.BarcodeDefine>();
                }

                // Locked channels are skipped with a warning but are not added to nList, so they
                // do not appear in the not-permitted list.
                if (_config.IsManualLockNoStart)
                {
                    Common.Channel chl = _client.LookForChl(DeviceType, DevID, (int)objChlConfig.UnitID, objChlConfig.ChlID);
                    if (chl != null)
                    {
                        if (chl.Locked)
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.Warn, string.Format(Common.Resource.Resource2.unLoadStartInterface, objChlConfig.UnitID, objChlConfig.ChlID));
                            continue;
                        }
                    }
                }
                // On a double-sided March line the fixture holds only twelve channels per
                // position, so channels 13 and up (index above 11) are skipped without being
                // listed.
                if (StartModee == Common.SystemSet.StartMode.March || StartModee == Common.SystemSet.StartMode.SecMarch)
                {
                    int Location = 0;
                    GetFixLocation(fix, ref Location);
                    if (_config.IsDoubleSide && (Location == 0 || Location == 1) && i > 11)
                    {
                        continue;
                    }
                }
                else if (Common.SystemSet.IsCATL(StartModee))
                {
                    // The lock table is loaded once per fixture status and then reused.
                    if (fix.DictLockChlNo.Count == 0)
                    {
                        GetLockChlNo(fix);
                    }
                    // List.Find returns 0 when the number is absent and the number itself (at
                    // least 1) when present, so "> 0" means channel i+1 is on the lock list. For i
                    // = 2 it looks for 3.
                    if (fix.DictLockChlNo[fix.FixtureID - 1].Find(t => t.Equals(i + 1)) > 0)
                    {
                        nList.Add(i + 1);
                        continue;
                    }
                }
                // An empty barcode list aborts inside the loop, after earlier device buckets were
                // created and before nList is stored.
                if (fix.ListBarcode.Count == 0)
                {
                    fix.Errorr = Common.Resource.Resource.TherrPT0Send6;
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                    return;
                }
                // When the file has fewer barcodes than the fixture has channels, the extra
                // channels are skipped and not listed.
                if (fix.ListBarcode.Count < i + 1)
                {
                    continue;
                }
                // A blank barcode means no cell in that channel; it is listed as not permitted
                // without asking the MES.
                if (string.IsNullOrWhiteSpace(fix.ListBarcode[i].Barcode))
                {
                    nList.Add(i + 1);
                    continue;
                }
                else
                {
                    string ERPSting = string.Empty;
                    // For these modes each log line is prefixed with the channel number and
                    // barcode so the entries of one fixture can be told apart.
                    if (StartModee == Common.SystemSet.StartMode.Zdxb || StartModee == Common.SystemSet.StartMode.Qhzdxb || Common.SystemSet.IsQHAutoProject(StartModee)
                        || Common.SystemSet.IsL52AutoProject(StartModee) || Common.SystemSet.IsC2AutoProject(StartModee))
                    {
                        ERPSting = string.Format("[chlNumbel]{0}[chlNumbel]&[Barcode]{1}[Barcode]>>>", (i + 1), fix.ListBarcode[i].Barcode);
                    }
                    mesInfo.StrBarcode = fix.ListBarcode[i].Barcode;
                    // The password goes through MesPasswdEncryptedString before it reaches the
                    // log.
                    strLongMES2 = string.Format(Common.Resource.ResourceN.ThreadNLongMES3,
                              mesInfo.MesUserName,
                              MesPasswdEncryptedString(mesInfo.MesPasswd),
                              mesInfo.Site,
                              mesInfo.StrBarcode,
                              mesInfo.Site,
                              mesInfo.Operation,
                              mesInfo.Site,
                              mesInfo.Resource,
                              mesInfo.OperatRevision,
                              mesInfo.URL);
                    LogMESHit(fix.FixtureID, Common.Log.Leaver.Info, Common.SystemSet.InterfaceType.UUTInterfaceCollectBarcode, ERPSting + strLongMES2);
                    DateTime dBefore = DateTime.Now;
                    // The same request object is reused for every channel, and only StrBarcode
                    // changes between calls; MesTime records the round trip in milliseconds.
                    bool ret = StartTest(fix.FixtureID, mesInfo, ref response);
                    double MesTime = (DateTime.Now - dBefore).TotalMilliseconds;
                    // StartTest has already run, so the MES still saw the request; only the local
                    // result is forced to a refusal.
                    if (Config.DebugMode)
                    {
                        string[] str = debugNoStartChl.Split(',');
                        if (str.Contains((i + 1).ToString()))
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.Warn, string.Format(Common.Resource.Resource1.LoadDebugNoStartChl, i + 1));
                            ret = false;
                        }
                    }
                    if (!ret)
                    {
                        string notPermittedString = string.Format(Common.Resource.Resource1.Thread1LongMES3, (object)mesInfo.StrBarcode);
                        LogMESHit(fix.FixtureID, Common.Log.Leaver.Warn, Common.SystemSet.InterfaceType.UUTInterfaceCollectBarcode, ERPSting + notPermittedString);
                        nList.Add(i + 1);
                        continue;
                    }
                    else
                    {
                        // Set as soon as any channel is permitted, even if its SfcRef is then
                        // rejected below.
                        fix.GetMesStartFalseIsOK = true;
                        strLongMES2 = string.Format(Common.Resource.ResourceN.ThreadNLongMES4,
                            MesTime,
                            response.SfcRef,
                            response.ItemRef,
                            response.RouterRef);
                        LogMESHit(fix.FixtureID, Common.Log.Leaver.Info, Common.SystemSet.InterfaceType.UUTInterfaceCollectBarcode, ERPSting + strLongMES2);
                        if (!string.IsNullOrWhiteSpace(response.SfcRef))
                        {
                            // SfcRef is split on ':' and ','; the third token must be non-blank.
                            // For "A:B,C" the parts are A, B and C, and C is the one tested.
                            string[] str = response.SfcRef.Split(':', ',');
                            if (string.IsNullOrWhiteSpace(str[2]))
                            {
                                nList.Add(i + 1);
                                continue;
                            }
                        }
                        else
                        {

                            nList.Add(i + 1);
                            continue;
                        }

                        // The unit and channel from the config are stamped onto the shared barcode
                        // record before it goes into its device bucket.
                        fix.ListBarcode[i].UnitID = objChlConfig.UnitID;
                        fix.ListBarcode[i].ChlID = objChlConfig.ChlID;
                        fix.DicBarcode[DevID].Add(fix.ListBarcode[i]);
                    }
                }
            }
            // Replaces any earlier list for this fixture; the key is the zero-based fixture index
            // and the values are 1-based channel numbers.
            fix.DictNoPermitStartChlNo[fix.FixtureID - 1] = nList;
            string strCannotStartChlNo = "";
            // Builds a string such as "2,5," with a trailing comma, or an empty string when every
            // channel was permitted.
            foreach (int i in nList)
            {
                strCannotStartChlNo += string.Format("{0}", i);
                strCannotStartChlNo += ",";
            }
            // The INI key is written even when the string is empty, which clears the previous list
            // for this fixture.
            WriteIni(string.Format("ChlNo_{0}", fix.FixtureID), strCannotStartChlNo);
            if (!string.IsNullOrWhiteSpace(strCannotStartChlNo))
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Warn, string.Format(Common.Resource.Resource1.Thread1Send18, strCannotStartChlNo));
            }
        }

        /// <summary>
        /// For position 1 of a double-sided March fixture, copies each barcode from index 12 onward
        /// into a new record and writes it over the front of the list. With 24 barcodes, entries
        /// 12–23 land in 0–11, and entries 12–23 keep their old records. Only Barcode, ChlID,
        /// FormResult, Retest and UnitID are copied. Any other mode or position leaves the list
        /// unchanged.
        /// </summary>
        private void AdjustBarcodePosition(FixtureStatus fix)
        {
            if (StartModee == Common.SystemSet.StartMode.March ||
                StartModee == Common.SystemSet.StartMode.SecMarch)
            {
                int nLocationType = 0;

                GetFixLocation(fix, ref nLocationType);
                if (_config.IsDoubleSide && nLocationType == 1)
                {
                    System.Collections.Generic.List<Common.BarcodeDefine> barcodeList = new System.Collections.Generic.List<Common.BarcodeDefine>();
                    for (int j = 0; j < fix.ListBarcode.Count; j++)
                    {
                        if (j > 11)
                        {
                            Common.BarcodeDefine barcode = new Common.BarcodeDefine();
                            barcode.Barcode = fix.ListBarcode[j].Barcode;
                            barcode.ChlID = fix.ListBarcode[j].ChlID;
                            barcode.FormResult = fix.ListBarcode[j].FormResult;
                            barcode.Retest = fix.ListBarcode[j].Retest;
                            barcode.UnitID = fix.ListBarcode[j].UnitID;
                            barcodeList.Add(barcode);
                        }
                    }
                    for (int j = 0; j < barcodeList.Count; j++)
                    {
                        fix.ListBarcode[j] = barcodeList[j];
                    }
                }
            }
        }

        /// <summary>
        /// Fills fix.DicBarcode with every channel that has a barcode, without asking the MES, and
        /// stores the 1-based numbers of blank channels in fix.DictEmptyBarcodeNo. It returns at
        /// once when CheckBarcode fails, leaving the dictionary freshly reset and DicBarcode
        /// cleared.
        /// </summary>
        private void DetectEmptyBarcode(FixtureStatus fix)
        {
            fix.DictEmptyBarcodeNo = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>>();
            System.Collections.Generic.List<int> nList = new System.Collections.Generic.List<int>();
            fix.DicBarcode.Clear();
            int nChlCount = 0;
            if (!CheckBarcode(fix))
                return;
            AdjustBarcodePosition(fix);

            System.Collections.Generic.List<FixtureConfig> Channels = _config.GetChlConfig(fix.FixtureID - 1);

            nChlCount = GetFixConfigCount(Channels);
            for (int i = 0; i < nChlCount; i++)
            {
                FixtureConfig objChlConfig = Channels[i];
                // Unlike GetPermitStartBarcode, the device ID here comes from GetZwjDevID.
                ushort DevID = GetZwjDevID(fix.FixtureID, objChlConfig.DevID);
                if (!fix.DicBarcode.ContainsKey(DevID))
                {
                    fix.DicBarcode[DevID] = new System.Collections.Generic.List<Common.BarcodeDefine>();
                }

                if (StartModee == Common.SystemSet.StartMode.March || StartModee == Common.SystemSet.StartMode.SecMarch)
                {
                    // Location starts at 0, so it stays 0 when GetFixLocation finds no device or
                    // no PLC status for the fixture.
                    int Location = 0;
                    GetFixLocation(fix, ref Location);
                    // Both positions are handled the same way: only the first twelve channels
                    // count, and the earlier AdjustBarcodePosition call has already moved position
                    // 1's barcodes to the front.
                    if (_config.IsDoubleSide)
                    {
                        if (Location == 0)
                        {
                            if (i > 11)
                                continue;
                            if (string.IsNullOrWhiteSpace(fix.ListBarcode[i].Barcode))
                            {
                                nList.Add(i + 1);
                                continue;
                            }
                        }
                        else if (Location == 1)
                        {
                            if (i > 11)
                                continue;
                            if (string.IsNullOrWhiteSpace(fix.ListBarcode[i].Barcode))
                            {
                                nList.Add(i + 1);
                                continue;
                            }
                        }
                    }
                    else
                    {
                        // On a single-sided line a short barcode list only produces a warning for
                        // each missing channel; that channel is neither listed as empty nor added.
                        if (i >= fix.ListBarcode.Count)
                        {
                            string strErr = string.Format(Common.Resource.ResourceN.ThreadNSend1,
                                fix.ListBarcode.Count,
                                nChlCount, i + 1);
                            SendTip(fix.FixtureID, Common.Log.Leaver.Warn, strErr);
                            continue;
                        }
                        if (string.IsNullOrWhiteSpace(fix.ListBarcode[i].Barcode))
                        {
                            nList.Add(i + 1);
                            continue;
                        }
                    }
                }
                else
                {
                    if (i >= fix.ListBarcode.Count)
                    {
                        string strErr = string.Format(Common.Resource.ResourceN.ThreadNSend2,
                                fix.ListBarcode.Count,
                                nChlCount, i + 1);
                        SendTip(fix.FixtureID, Common.Log.Leaver.Warn, strErr);
                        continue;
                    }
                    if (string.IsNullOrWhiteSpace(fix.ListBarcode[i].Barcode))
                    {
                        nList.Add(i + 1);
                        continue;
                    }
                    // In SinTest with multi-step WCS, DicCapStart decides per barcode whether
                    // capacity starts. A barcode marked false is left out of DicBarcode but is not
                    // counted as empty.
                    if (StartModee == Common.SystemSet.StartMode.SinTest && _config.IsStartWithMultiStepWcs &&
                        !fix.DicCapStart[fix.ListBarcode[i].Barcode])
                    {
                        continue;
                    }
                }

                fix.ListBarcode[i].UnitID = objChlConfig.UnitID;
                fix.ListBarcode[i].ChlID = objChlConfig.ChlID;
                fix.DicBarcode[DevID].Add(fix.ListBarcode[i]);
            }

            // Keyed by the zero-based fixture index, like the other per-fixture channel lists.
            fix.DictEmptyBarcodeNo[fix.FixtureID - 1] = nList;
        }

        /// <summary>
        /// Makes sure every device of the fixture has a barcode bucket, and records channel numbers
        /// 13 and up as not to be started. With 24 channels it stores 13..24. Both known positions
        /// do the same thing; any other nLocationType stores an empty list.
        /// </summary>
        private void StartDcrDoubleBarcode(FixtureStatus fix, int nLocationType, byte btDevAdd)
        {

            System.Collections.Generic.List<int> noChldIndex = new System.Collections.Generic.List<int>();
            System.Collections.Generic.List<FixtureConfig> Channels = _config.GetChlConfig(fix.FixtureID - 1);
            if (nLocationType == 0)
            {
                for (int i = 0; i < Channels.Count; i++)
                {
                    // btDevAdd is the offset worked out by the caller for this fixture.
                    ushort DevID = (ushort)(Channels[i].DevID + btDevAdd);
                    if (!fix.DicBarcode.ContainsKey(DevID))
                        fix.DicBarcode[DevID] = new System.Collections.Generic.List<Common.BarcodeDefine>();
                    if (i > 11)
                    {
                        noChldIndex.Add(i + 1);
                        continue;
                    }
                }
            }
            else if (nLocationType == 1)
            {
                for (int i = 0; i < Channels.Count; i++)
                {
                    ushort DevID = (ushort)(Channels[i].DevID + btDevAdd);
                    if (!fix.DicBarcode.ContainsKey(DevID))
                        fix.DicBarcode[DevID] = new System.Collections.Generic.List<Common.BarcodeDefine>();

                    if (i > 11)
                    {
                        noChldIndex.Add(i + 1);
                        continue;
                    }
                }
            }
            fix.DictNoStartChlIndex[fix.FixtureID - 1] = noChldIndex;
        }


        /// <summary>
        /// Finds the fixture's position and resets fix.DictNoStartChlIndex. It loads the barcode
        /// file only if the list is still empty. Only a double-sided line then clears
        /// fix.DicBarcode and fills the not-to-start list; otherwise the dictionary stays empty.
        /// </summary>
        private void StartBarcodeByFixLocation(FixtureStatus fix)
        {
            int nLocationType = 0;

            GetFixLocation(fix, ref nLocationType);
            fix.DictNoStartChlIndex = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>>();
            if (fix.ListBarcode.Count == 0)
            {
                System.Collections.Generic.List<Common.BarcodeDefine> List_Step = new System.Collections.Generic.List<Common.BarcodeDefine>();
                string FileName = "Fixture" + fix.FixtureID.ToString();
                string formationName = DefaultFormPath + fix.FormationName;
                List_Step = Common.BarcodeFile.LoadBarcode(Common.SystemSet.BarcodeFileType.Ini,
                    formationName,
                    FileName,
                    Convert.ToInt32(BarcodeCountEachUnit), false);
                fix.ListBarcode = List_Step;
            }

            _config.GetChlConfig(fix.FixtureID - 1);
            byte DevAdd = 0;
            if (!_config.OneZwjSomeFix)
            {
                // In this mode each fixture owns DevCountEachFixture devices, so fixture 3 with 2
                // devices per fixture gets offset (3-1)*2 = 4.
                DevAdd = (byte)((fix.FixtureID - 1) * _config.DevCountEachFixture);
            }
            else
            {
                DevAdd = (byte)((fix.FixtureID - 1) / _config.FixCountEachDev + 1);
            }

            if (_config.IsDoubleSide)
            {
                fix.DicBarcode.Clear();
                this.StartDcrDoubleBarcode(fix, nLocationType, DevAdd);
            }

        }
        /// <summary>
        /// Drops from fix.DicBarcode every barcode whose channel is not in the step list of its
        /// device. Devices without a step list are left untouched.
        /// </summary>
        private void RemoveNoStepChl(FixtureStatus fix)
        {
            byte DevAdd = 0;
            if (!_config.OneZwjSomeFix)
            {
                DevAdd = (byte)((fix.FixtureID - 1) * _config.DevCountEachFixture);
            }
            else
            {
                DevAdd = (byte)((fix.FixtureID - 1) / _config.FixCountEachDev + 1);
            }
            Config.GetChlConfig(fix.FixtureID - 1);

            foreach (var pair in fix.DicBarcode)
            {
                if (fix.DicStepList.ContainsKey(pair.Key))
                {
                    // Iterates over a copy because entries are removed from the same list inside
                    // the loop.
                    Common.BarcodeDefine[] barcodeArry = pair.Value.ToArray();
                    foreach (Common.BarcodeDefine bd in barcodeArry)
                    {
                        // The channel key is "device-unit-channel"; DevID 1 with offset 4, unit 2
                        // and channel 3 gives "5-2-3".
                        string chl = string.Format("{0}-{1}-{2}", bd.DevID + DevAdd, bd.UnitID, bd.ChlID);
                        if (Common.StepDefine.CheckIfChlExist(fix.DicStepList[pair.Key], chl) == -1)
                        {
                            fix.DicBarcode[pair.Key].Remove(bd);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports position 1 when the PLC's hot flag is set for this fixture and 0 when it is not.
        /// It leaves nLocationType as passed in when the device is not found or its status list is
        /// too short. Uses the device of the fixture's first configured channel, so the fixture
        /// needs at least one channel config.
        /// </summary>
        private void GetFixLocation(FixtureStatus fix, ref int nLocationType)
        {
            System.Collections.Generic.List<FixtureConfig> Channels = _config.GetChlConfig(fix.FixtureID - 1);

            ushort DevID = GetZwjDevID(fix.FixtureID, Channels[0].DevID);

            Common.Device pDevice = _client.LookForDev(DeviceType, DevID);
            if (pDevice != null)
            {
                // Position of the fixture within its device: fixture 6 with 4 fixtures per device
                // gives (6-1)%4 = 1.
                int i = (fix.FixtureID - 1) % _config.FixCountEachDev;

                var n = i;
                if (n >= pDevice.Plc10PPMStatus.ListHotStatus.Count)
                {
                    return;
                }
                if (Common.Device.Plc10PPM.GetPlcStatus(pDevice.Plc10PPMStatus.ListHotStatus[i],
                                                        Common.Device.Plc10PPM.type.FixtureHot))
                {
                    nLocationType = 1;
                    return;
                }
                nLocationType = 0;
            }
        }

        /// <summary>
        /// Returns true to let the caller go on, either because formation-to-capacity is off, the
        /// fixture is not in capacity (FormOrCap 2), or at least one channel passed. Returns false,
        /// with fix.Errorr set, when the LYH results are missing or short, or every channel is NG.
        /// Passing channels fill fix.DicBarcode; NG channels are flagged and passed to
        /// WriteChlNoNG.
        /// </summary>
        private bool JudgeFtwICResultIsNg(FixtureStatus fix)
        {
            if (!_config.FormToCap)
            {
                return true;
            }
            CheckFormOrCap(fix);
            if (fix.FormOrCap != 2 /* 2: 分容 (1: 化成) */)
            {
                return true;
            }
            fix.DicBarcode.Clear();
            int nNgCount = 0;
            System.Collections.Generic.List<int> nList = new System.Collections.Generic.List<int>();
            System.Collections.Generic.List<string> formLyh = new System.Collections.Generic.List<string>();
            if (!_iFactory.GetFormResultLYH(fix, ref formLyh))
            {
                fix.Errorr = Common.Resource.Resource.GetFromResultFailed;
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                return false;
            }

            if (formLyh.Count == 0)
            {
                fix.Errorr = string.Format(Common.Resource.Resource.Thread0Send25);
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                return false;
            }
            // Results are indexed by channel position, so there must be at least
            // TotalChlCountEachFix of them.
            if (formLyh.Count < _config.TotalChlCountEachFix)
            {
                fix.Errorr = string.Format(Common.Resource.Resource1.Thread1Send20,
                    formLyh.Count);
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                return false;
            }

            System.Collections.Generic.List<FixtureConfig> Channels = _config.GetChlConfig(fix.FixtureID - 1);
            byte DevAdd = 0;
            if (!_config.OneZwjSomeFix)
            {
                DevAdd = (byte)((fix.FixtureID - 1) * _config.DevCountEachFixture);
            }
            else
            {
                DevAdd = (byte)((fix.FixtureID - 1) / _config.FixCountEachDev + 1);
            }
            string formNGChl = "";
            // The passing result is "0" by default. It becomes "1" for Qhqsdxb when IsMesLYH is
            // set, and in other modes when IsMesReform is set or the mode is Jtxb or YangMingXb.
            string stdResult = "0";
            if (StartModee == Common.SystemSet.StartMode.Qhqsdxb)
            {
                if (_config.IsMesLYH)
                {
                    stdResult = "1";
                }
            }
            else
            {
                if (_config.IsMesReform || StartModee == Common.SystemSet.StartMode.Jtxb ||
                    StartModee == Common.SystemSet.StartMode.YangMingXb)
                {
                    stdResult = "1";
                }
            }

            for (int i = 0; i < Channels.Count; i++)
            {
                FixtureConfig objChlConfig = Channels[i];
                Common.Channel chl = LookForChl(fix.FixtureID, objChlConfig, false);
                // The byte cast keeps the device key within 0–255 before it is widened to ushort.
                ushort DevID = (byte)(objChlConfig.DevID + DevAdd);
                if (!fix.DicBarcode.ContainsKey(DevID))
                {
                    fix.DicBarcode[DevID] = new System.Collections.Generic.List<Common.BarcodeDefine>();
                }

                if (formLyh[i] != stdResult)
                {
                    nNgCount += 1;
                    // The channel object may be missing; the channel is still counted and listed
                    // as NG.
                    if (chl != null)
                    {
                        chl.chlNG = true;
                    }
                    nList.Add(i + 1);
                    formNGChl = formNGChl + (i + 1).ToString() + ",";
                }
                else
                {
                    fix.ListBarcode[i].UnitID = objChlConfig.UnitID;
                    fix.ListBarcode[i].ChlID = objChlConfig.ChlID;
                    fix.DicBarcode[DevID].Add(fix.ListBarcode[i]);
                }
            }

            WriteChlNoNG(fix, nList);
            // Returns false when every channel is NG, including when the fixture has no channels
            // at all (0 == 0).
            if (nNgCount == Channels.Count)
            {
                fix.Errorr = Common.Resource.Resource.Thread0Send23;
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                return false;
            }
            // This warning is sent on every passing return, with an empty list when no channel
            // failed.
            SendTip(fix.FixtureID, Common.Log.Leaver.Warn, string.Format(Common.Resource.Resource1.FormNGChl, formNGChl));

            return true;
        }



        /// <summary>
        /// Same contract as JudgeFtwICResultIsNg, but the per-channel results come from
        /// GetFormationResult, keyed by 1-based channel index. The results are only evaluated when
        /// the fixture is in capacity (FormOrCap 2). Any exception is logged and turned into false.
        /// </summary>
        private bool JudgeLocalModelResultIsNG(FixtureStatus fix)
        {
            try
            {
                if (!_config.FormToCap)
                {
                    return true;
                }
                SendTip(fix.FixtureID, Common.Log.Leaver.Info, Common.Resource.Resource.JudgeFormResultIsNg);
                bool bUseCatl = false;
                int nNgCount = 0;
                System.Collections.Generic.Dictionary<int, string> dictResult =
                    new System.Collections.Generic.Dictionary<int, string>();
                // Both NG records are reset before the check, so they never carry entries from an
                // earlier run.
                fix.DictNGChlNo = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>>();
                fix.listNoDataChl.Clear();
                CheckFormOrCap(fix);
                if (fix.FormOrCap == 2 /* 2: 分容 (1: 化成) */)
                {
                    bUseCatl = true;
                }
                System.Collections.Generic.List<FixtureConfig> Channels = _config.GetChlConfig(fix.FixtureID - 1);
                if (bUseCatl)
                {
                    fix.DicBarcode.Clear();
                    System.Collections.Generic.List<int> nList = new System.Collections.Generic.List<int>();
                    if (!GetFormationResult(fix, out dictResult))
                    {
                        return false;
                    }
                    foreach (FixtureConfig objChlConfig in Channels)
                    {
                        ushort DevID = GetZwjDevID(fix.FixtureID, objChlConfig.DevID);
                        if (!fix.DicBarcode.ContainsKey(DevID))
                        {
                            fix.DicBarcode[DevID] = new System.Collections.Generic.List<Common.BarcodeDefine>();
                        }

                        // A channel is NG when it has a result that differs from GetNgValue's
                        // value. A channel missing from the results counts as passing and keeps
                        // its barcode.
                        int nNgValue = GetNgValue();
                        if (dictResult.ContainsKey(objChlConfig.Index + 1)
                            && !dictResult[objChlConfig.Index + 1].Equals(nNgValue.ToString()))
                        {
                            nNgCount += 1;
                            SetChannelNG(fix, objChlConfig);
                            nList.Add(objChlConfig.Index + 1);
                            // In Cxb1 a result of "-1" also marks the channel as having no data.
                            if (StartModee == Common.SystemSet.StartMode.Cxb1 && dictResult[objChlConfig.Index + 1].Equals("-1"))
                            {
                                fix.listNoDataChl.Add(objChlConfig.Index + 1);
                            }
                        }
                        else
                        {
                            fix.ListBarcode[objChlConfig.Index].UnitID = objChlConfig.UnitID;
                            fix.ListBarcode[objChlConfig.Index].ChlID = objChlConfig.ChlID;
                            fix.DicBarcode[DevID].Add(fix.ListBarcode[objChlConfig.Index]);

                        }
                    }
                    fix.DictNGChlNo[fix.FixtureID - 1] = nList;

                    // Only these modes write the NG list and send the warning; the others just
                    // store it in DictNGChlNo.
                    if (StartModee == Common.SystemSet.StartMode.PjsXb || StartModee == Common.SystemSet.StartMode.KoreaXb || StartModee == Common.SystemSet.StartMode.YiTongCxb || StartModee == Common.SystemSet.StartMode.Cxb1)
                    {
                        WriteChlNoNG(fix, nList);
                        string chlNG = string.Join(",", nList.ToArray());
                        SendTip(fix.FixtureID, Common.Log.Leaver.Warn, string.Format(Common.Resource.Resource1.FormNG, chlNG));
                    }
                }

                // When the results were not evaluated, nNgCount stays 0, so this fails only for a
                // fixture with no channels.
                if (nNgCount == Channels.Count)
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.Thread0Send23);
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("JudgeLocalModelResultIsNG() Exception:" + ex.ToString());
                return false;
            }

        }

        /// <summary>
        /// Same contract again, with the flow type and results taken from the factory interface. A
        /// negative flow type aborts. Flow type 0 or 1 also sets fix.Retest. Results are evaluated
        /// only when FormOrCap is already 2, since it is not refreshed here.
        /// </summary>
        private bool JudgeDispatchModeResultlIsNG(FixtureStatus fix)
        {
            if (!_config.FormToCap)
            {
                return true;
            }
            bool bUseCatl = false;
            int nNgCount = 0;
            System.Collections.Generic.List<string> dwResult = new System.Collections.Generic.List<string>();
            fix.DictNGChlNo = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>>();

            int flowtype = _iFactory.GetFlowType((byte)fix.FixtureID);
            if (flowtype < 0)
            {
                fix.Errorr = string.Format(Common.Resource.Resource.Thread0Send61);
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                return false;
            }
            // Retest is written under the fixture's lock; a flow type above 1 leaves Retest and
            // bUseCatl untouched.
            lock (fix.m_locker)
            {
                if (flowtype == 0)
                {
                    fix.Retest = false;
                    if (fix.FormOrCap == 2 /* 2: 分容 (1: 化成) */)
                    {
                        bUseCatl = true;
                    }
                }
                else if (1 == flowtype)
                {
                    fix.Retest = true;
                    if (fix.FormOrCap == 2 /* 2: 分容 (1: 化成) */)
                    {
                        bUseCatl = true;
                    }
                }
            }
            System.Collections.Generic.List<FixtureConfig> Channels = _config.GetChlConfig(fix.FixtureID - 1);
            if (bUseCatl)
            {
                fix.DicBarcode.Clear();
                System.Collections.Generic.List<int> nList = new System.Collections.Generic.List<int>();
                _iFactory.GetFormResult((byte)fix.FixtureID, ref dwResult);
                if (dwResult.Count == 0)
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.Thread0Send25);
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                    return false;
                }
                if (dwResult.Count < _config.TotalChlCountEachFix)
                {
                    fix.Errorr = string.Format(Common.Resource.Resource1.Thread1Send20,
                        dwResult.Count);
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                    return false;
                }

                // Here the offset comes from GetDevID, as in GetPermitStartBarcode, rather than
                // from DevCountEachFixture.
                byte DevAdd = 0;
                if (!_config.OneZwjSomeFix)
                {
                    DevAdd = _config.GetDevID(fix.FixtureID);
                }
                else
                {
                    DevAdd = (byte)((fix.FixtureID - 1) / _config.FixCountEachDev + 1);
                }
                for (int i = 0; i < Channels.Count; i++)
                {
                    FixtureConfig objChlConfig = Channels[i];

                    ushort DevID = (byte)(objChlConfig.DevID + DevAdd);
                    if (!fix.DicBarcode.ContainsKey(DevID))
                    {
                        fix.DicBarcode[DevID] = new System.Collections.Generic.List<Common.BarcodeDefine>();
                    }
                    // Only the exact result "0" passes; any other text, such as "1" or an empty
                    // string, makes the channel NG.
                    if (dwResult[i] != "0")
                    {
                        nNgCount += 1;
                        nList.Add(i + 1);
                    }
                    else
                    {
                        fix.ListBarcode[i].UnitID = objChlConfig.UnitID;
                        fix.ListBarcode[i].ChlID = objChlConfig.ChlID;
                        fix.DicBarcode[DevID].Add(fix.ListBarcode[i]);
                    }
                }
                fix.DictNGChlNo[fix.FixtureID - 1] = nList;
            }

            // As above, a fixture without channels also fails this check.
            if (nNgCount == Channels.Count)
            {
                fix.Errorr = Common.Resource.Resource.Thread0Send23;
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                return false;
            }
            return true;
        }

    }
}
