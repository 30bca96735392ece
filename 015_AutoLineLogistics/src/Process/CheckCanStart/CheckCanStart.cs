/*
 * Decides whether a fixture may start and, if it may, builds the start request. CheckIsStart runs
 * a fixed chain of checks. It needs barcodes and a step, may ask the operator to confirm one
 * configured barcode, and fills fix.dicChlIDandChannelStatusThirdParty through GetFixChannelStatus
 * (MES through MESChlStatus, WMS through WCFChlStatus). SetFixBarcode_CullNoStart then maps
 * barcodes onto channels and records the channels that must not start. ResetFormationName creates
 * a unique formation folder, BeforeStarting_BackupData writes the barcode CSV and copies or moves
 * the barcode and step files into that folder, and a SendStartParam is stored on the fixture. A
 * failing step logs a tip and ends the chain with false.
 */
using AutoLineLogistics.Static;
using Common;
using static Common.AutoLinePlusConfig;
using Common.FunctionalFormula;
using CommonCtrl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AutoLineLogistics.Process.CheckCanStart
{
    public static class CheckCanStart
    {
        /// <summary>
        /// Returns true only when every step passes. The order matters: culling reads the channel
        /// statuses fetched just before it, and the backup writes into the folder that
        /// ResetFormationName creates. Changes made by earlier steps stay on fix when a later step
        /// fails, including DicBarcode, listNoStartingChlindex, FormationName, LastStartIndex and
        /// files already written.
        /// </summary>
        public static bool CheckIsStart(FixStatusPlus fix)
        {
            //检查条码信息
            if (fix.ListBarcode == null || fix.ListBarcode.Count < 1)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerItemR, string.Format(Common.Resource.Resource.BarCodeInformationIsEmptyObtainTheBarCode));
                return false;
            }

            //检查流程文件信息
            if (fix.Step == null)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerItemR, string.Format(Common.Resource.Resource.ProcessStepInformationIsEmptyObtainProcessStep));
                return false;
            }

            //检查条码
            if (!CheckBarcode(fix))
                return false;

            // Must run before SetFixBarcode_CullNoStart, which skips any channel whose entry in
            // dicChlIDandChannelStatusThirdParty is not Normal.
            if (!GetFixChannelStatus(fix)) //2021-02-04 获取夹具的通道的状态，方便后续过滤不可启动的通道
                return false;

            //涉及数据文件信息
            if (!SetFixBarcode_CullNoStart(fix))
                return false;


            //调度器中控部分如果重启过，应该调下面代码
            ResetFormationName(fix);//此方法调用放置前面，可能内置了条码 

            //备份文件
            if (!BeforeStarting_BackupData(fix)) //备份条码与步骤文件
            {
                return false;
            }

            //启动动作
            var par = new SendStartParam();
            // btDevIDAndListBarcode gets DicBarcode as the culling rebuilt it, so only channels
            // that were not culled receive a barcode in the start request.
            par.devType = ConfigVariable.Instance.devType;
            par.step = fix.Step;
            par.btDevIDAndListBarcode = fix.DicBarcode;
            fix.sendStartParam = par;
            fix.bCheckStep = false;


            return true;
        }

        /// <summary>
        /// When IsCheckBarcode is off, this always returns true. When it is on, it looks for a
        /// barcode whose UnitID and ChlID equal the configured unit and channel. If none is found,
        /// it shows a message box and fails. If one is found, it asks the operator a Yes/No
        /// question on the MiniForm thread. The UnitID and ChlID values are whatever the barcodes
        /// carry at this point, because SetFixBarcode_CullNoStart assigns them only later in
        /// CheckIsStart.
        /// </summary>
        private static bool CheckBarcode(FixStatusPlus fix)
        {
            if (ConfigVariable.Instance.ConfigPlus.IsCheckBarcode == true)
            {
                string strTip = "";
                int fixChlUnitID = ConfigVariable.Instance.ConfigPlus.CheckBarcodeFixChlNumbelUnit;
                int fixChlChlID = ConfigVariable.Instance.ConfigPlus.CheckBarcodeFixChlNumbelChlID;

                // The LINQ query is deferred, so Count() and ToList() each run it again. Only the
                // first match's barcode appears in the prompt.
                var ListBarcode = from f in fix.ListBarcode where f.UnitID == fixChlUnitID && f.ChlID == fixChlChlID select f;
                if (ListBarcode.Count() < 1)
                {
                    strTip = string.Format(Common.Resource.ResourceN.JigUnitChannelTheBarCodeDoesNotExist, fix.FixtureID, fixChlUnitID, fixChlChlID);
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerItemR, strTip);
                    CrossThreadAccess.ControlInvoke(ConfigVariable.Instance.MiniForm, delegate
                    {
                        System.Windows.Forms.MessageBox.Show(strTip);
                    });
                    return false;
                }

                strTip = string.Format(Common.Resource.ResourceN.JigUnitChannelBarcodeIfDoingSoPleaseCheckDownTest, fix.FixtureID, fixChlUnitID, fixChlChlID, ListBarcode.ToList()[0].Barcode);
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerStep, strTip);
                // breturn stays false unless the dialog returns Yes, so any other answer counts as
                // a refusal and blocks the start.
                bool breturn = false;
                CrossThreadAccess.ControlInvoke(ConfigVariable.Instance.MiniForm, delegate
                {
                    var ret = CommonCtrl.frmMessageBox.Show(strTip, Common.Resource.Resource.tip, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (ret == DialogResult.Yes)
                    {
                        breturn = true;
                    }
                });
                if (breturn == false)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerStep, Common.Resource.Resource.ArtificialCheckDownTestRefusal);
                    return false;
                }
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerStep, Common.Resource.Resource.ByManuallyChecking);


            }
            return true;
        }

        /// <summary>
        /// Always writes the barcode CSV first. In prediction state it stops after the CSV and
        /// returns true. Otherwise it copies or moves the barcode file and the step file, chosen by
        /// InterceptBarcode and CutStepFile, into DefaultFormPath + FormationName. File.Copy and
        /// File.Move throw when the target already exists, and any exception here is logged and
        /// returns false.
        /// </summary>
        private static bool BeforeStarting_BackupData(FixStatusPlus fix)
        {
            try
            {
                //复制条码
                string BackupSourceBarcodePath = Offer.Other.Other.GetBackupSourceBarcodePath(fix);
                if (!BackUpBarcode(fix, BackupSourceBarcodePath))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerItemR, Common.Resource.Resource.SourceBarcodeBackupFail);
                    return false;
                }
                // Prediction runs keep only the CSV backup and leave the source barcode and step
                // files where they are.
                if (fix.IsPredictionState) return true;

                if (!string.IsNullOrWhiteSpace(fix.strBarcodeFilePath))//复制条码条码文件
                {
                    if (ConfigVariable.Instance.ConfigPlus.InterceptBarcode)//截取条码
                    {
                        // DefaultFormPath is joined directly to the name, so it must end in a
                        // separator. For example, "Form\\" with a file named a.csv gives
                        // "Form\\<FormationName>\\a.csv".
                        string Out = $"{ConfigVariable.Instance.SysConfig.sysSet.DefaultFormPath}{fix.FormationName}\\{System.IO.Path.GetFileName(fix.strBarcodeFilePath)}";
                        // Move removes the file from strBarcodeFilePath, so the source is no
                        // longer at that path after this start.
                        System.IO.File.Move(fix.strBarcodeFilePath, Out);
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerStep, string.Format(Common.Resource.Resource1.BarcodeShearedTo, Out));
                    }
                    else//复制条码
                    {
                        string Out = $"{ConfigVariable.Instance.SysConfig.sysSet.DefaultFormPath}{fix.FormationName}\\{System.IO.Path.GetFileName(fix.strBarcodeFilePath)}";
                        System.IO.File.Copy(fix.strBarcodeFilePath, Out);
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerStep, string.Format(Common.Resource.Resource1.BarcodeBackedUpTo, Out));
                    }
                }

                if (!string.IsNullOrWhiteSpace(fix.strStepilePath))//复制StepFile文件
                {
                    if (ConfigVariable.Instance.ConfigPlus.CutStepFile)//截取文件
                    {
                        string Out = $"{ConfigVariable.Instance.SysConfig.sysSet.DefaultFormPath}{fix.FormationName}\\{System.IO.Path.GetFileName(fix.strStepilePath)}";
                        // Cutting moves the step file away from strStepilePath, so the original
                        // file is no longer available there after this start.
                        System.IO.File.Move(fix.strStepilePath, Out);
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerStep, string.Format(Common.Resource.Resource1.CutStepTo, Out));
                    }
                    else//复制流程
                    {
                        string Out = $"{ConfigVariable.Instance.SysConfig.sysSet.DefaultFormPath}{fix.FormationName}\\{System.IO.Path.GetFileName(fix.strStepilePath)}";
                        System.IO.File.Copy(fix.strStepilePath, Out);
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerStep, string.Format(Common.Resource.Resource1.BackupStepTo, Out));
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerItemR, Common.Resource.Resource.BeforeStartingBackupDataAnomalies + ":" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Writes a CSV with the header in row 1 and one data row per barcode in DicBarcode
        /// starting at row 2. Only barcodes that survived culling are written. Serial_Num runs from
        /// 1 across all devices. For example, devices holding 2 and 1 barcodes fill rows 2 to 4
        /// with Serial_Num 1 to 3. Errors go to LogFile and return false.
        /// </summary>
        private static bool BackUpBarcode(FixStatusPlus fix, string strBarcodeFile)
        {
            try
            {
                var csv = new CsvStreamWriter(strBarcodeFile);
                csv[1, 1] = "Serial_Num";//字段名
                csv[1, 2] = "Barcode";//字段名
                csv[1, 3] = "Retest";//字段名
                csv[1, 4] = "Dev";//字段名
                csv[1, 5] = "Unit";//字段名
                csv[1, 6] = "Chl";//字段名
                int row = 0;
                foreach (var barcode in fix.DicBarcode)
                {
                    foreach (var tt in barcode.Value)
                    {
                        csv[row + 2, 1] = (row + 1).ToString();
                        csv[row + 2, 2] = tt.Barcode;
                        // The same Retest flag, 1 or 0, is written on every row.
                        if (fix.Retest == true)
                            csv[row + 2, 3] = "1";
                        else
                            csv[row + 2, 3] = "0";
                        // Dev holds the DicBarcode key, the device ID produced by GetZwjDevID
                        // during culling.
                        csv[row + 2, 4] = barcode.Key.ToString();
                        csv[row + 2, 5] = tt.UnitID.ToString();
                        csv[row + 2, 6] = tt.ChlID.ToString();
                        ++row;
                    }
                }

                csv.Save(false);


                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerStep, string.Format(Common.Resource.Resource1.BackupBarcodeToPath, strBarcodeFile));
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 2021-1-26 检查条码，有些位置的条码剔除的剔除，剔除之后条码再重新按通道映射起来
        /// </summary>
        private static bool SetFixBarcode_CullNoStart(FixStatusPlus fix)
        {
            // Rebuilds DicBarcode and listNoStartingChlindex from scratch. Position i in the
            // channel config pairs with ListBarcode[i], so barcodes must arrive in channel config
            // order. Returns false when Client is null, the barcode list is empty, barcodes
            // outnumber configured channels, or an exception occurs.
            try
            {
                var Client_ = ConfigVariable.Instance.Client;
                if (Client_ == null) return false;
                // GetChlConfig takes a zero-based fixture index, hence FixtureID - 1.
                List<FixtureConfig> listChlCfg = ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1);
                // Cleared first so barcodes from an earlier attempt never carry over. The
                // empty-list check below runs after this, so a failure leaves DicBarcode empty.
                fix.DicBarcode.Clear();
                int barcodeCount = 0;
                // Decides how many positions the loop visits. With 24 configured channels and 20
                // barcodes: with detection on, the loop runs 20 times and channels 21–24 are
                // neither started nor listed. With detection off, it runs 24 times and the last 4
                // are marked as having no barcode. With detection on and 30 barcodes, the loop
                // fails at i = 24.
                if (ConfigVariable.Instance.ConfigPlus.BarcodeCntDetect)
                {
                    barcodeCount = fix.ListBarcode.Count;
                }
                else
                {
                    barcodeCount = listChlCfg.Count;
                }
                if (fix.ListBarcode.Count == 0) { ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerItemR, Common.Resource.Resource.IFactory0Send47); return false; }

                string strNobarcodeChl = "", StrNoStartChl = "", StrPredNgChl = "", StrProtectChl = "";
                fix.listNoStartingChlindex = new List<int>();

                for (int i = 0; i < barcodeCount; i++)
                {
                    if (i >= listChlCfg.Count) //2021-02-23 主要防止条码实际个数超过系统个数导致数组越界的情况出现
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerItemR, string.Format(Common.Resource.Resource2.IFactory2Send16, barcodeCount, listChlCfg.Count));
                        return false;
                    }
                    var chl = listChlCfg[i];
                    ushort DevID = Offer.GetDevFixID.DFPMore.GetZwjDevID(fix.FixtureID, chl.DevID);
                    // A device gets an entry even if all its channels are culled, so DicBarcode
                    // can hold empty lists.
                    if (!fix.DicBarcode.ContainsKey(DevID))
                        fix.DicBarcode[DevID] = new List<BarcodeDefine>();
                    //2021-01-26 --- 去掉通道的条码号是无效的条码
                    if (i >= fix.ListBarcode.Count)
                    {
                        fix.listNoStartingChlindex.Add(chl.Index); strNobarcodeChl += $"{chl.Remark},";//没有条码
                    }
                    else
                    {
                        if (string.IsNullOrWhiteSpace(fix.ListBarcode[i].Barcode))
                        {
                            fix.listNoStartingChlindex.Add(chl.Index); strNobarcodeChl += $"{chl.Remark},";//空条码
                        }
                        else
                        {
                            var sysCh = Client_.LookForChl(ConfigVariable.Instance.devType, DevID, chl.UnitID, chl.ChlID);
                            // A channel that Client cannot find is not culled by this lock check.
                            if (sysCh != null && sysCh.Locked)
                            {
                                fix.listNoStartingChlindex.Add(chl.Index); StrNoStartChl += $"{chl.Remark},";//人工禁启
                                continue;
                            }
                            // Prediction-NG channels are culled only when IsPrediction is on and
                            // the fixture is not itself in prediction state.
                            if (ConfigVariable.Instance.ConfigPlus.IsPrediction && !fix.IsPredictionState && fix.PredictionNgChlindex.Contains(chl.Index))
                            {
                                fix.listNoStartingChlindex.Add(chl.Index); StrPredNgChl += $"{chl.Remark},";//预测NG前面放电通道不段启
                                continue;
                            }

                            // Status keys are 1-based while chl.Index is 0-based. For example,
                            // Index 1 reads key 2, which the simulated MES maps to falut, so that
                            // channel is culled. A missing key lets the channel start.
                            if (fix.dicChlIDandChannelStatusThirdParty != null && fix.dicChlIDandChannelStatusThirdParty.ContainsKey(chl.Index + 1)
                                && fix.dicChlIDandChannelStatusThirdParty[chl.Index + 1] != AutoLineConfigEnum.ChannelStatus_ThirdParty.Normal)
                            {
                                fix.listNoStartingChlindex.Add(chl.Index); StrProtectChl += $"{chl.Remark},";//系统设置禁启
                                continue;
                            }

                            // Only surviving channels get DevID, UnitID and ChlID overwritten and
                            // are added to DicBarcode.
                            fix.ListBarcode[i].DevID = DevID;
                            fix.ListBarcode[i].UnitID = chl.UnitID;
                            fix.ListBarcode[i].ChlID = chl.ChlID;
                            fix.DicBarcode[DevID].Add(fix.ListBarcode[i]);
                        }
                    }
                }
                // Each category is logged once as a comma list with a trailing comma, for example
                // "A1,A2,".
                if (!string.IsNullOrWhiteSpace(strNobarcodeChl))
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerItemL, string.Format(Common.Resource.Resource1.AirChannelDoesNotStartBarcode, strNobarcodeChl));

                if (!string.IsNullOrWhiteSpace(StrNoStartChl))
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerItemL, string.Format(Common.Resource.Resource1.ManualLockingIsNotActivatedChannel, StrNoStartChl));

                if (!string.IsNullOrWhiteSpace(StrPredNgChl))
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerItemL, string.Format(Common.Resource.Resource1.PretestNgNotStartChl, StrPredNgChl));

                if (!string.IsNullOrWhiteSpace(StrProtectChl))
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerItemL, string.Format(Common.Resource.Resource2.SysForbidStartChl, ConfigVariable.Instance.ConfigPlus.currChlStates.ToString(), StrProtectChl));


                // The culled indexes are saved to the ini as a comma-joined string such as
                // "1,4,9".
                ConfigVariable.Instance.WriteIni($"listNoStartingChlindex{fix.FixtureID}", string.Join(",", fix.listNoStartingChlindex));


                return true;
            }
            catch (Exception ex)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerItemL, $"SetFixBarcode Exception:{ex.ToString()}");
                return false;
            }
        }

        /// <summary>
        /// 调度器中控部分如果重启过，应该调下面代码
        /// </summary>
        public static void ResetFormationName(FixStatusPlus fix)
        {
            // If the last start was on the same calendar day, the daily index increments;
            // otherwise it resets to 1.
            if (DateTime.Now.Year == fix.LastStartDate.Year && DateTime.Now.Month == fix.LastStartDate.Month && DateTime.Now.Day == fix.LastStartDate.Day)
                fix.LastStartIndex++;
            else
            {
                LogFile.LogHit(string.Format(Common.Resource.Resource2.ClipTheLastStartTimeToReStartTheCountingNumber, fix.FixtureID, fix.LastStartDate.ToString()));
                fix.LastStartIndex = 1;
            }

            // Builds the name as formation-computerIDfixture-yyMMdd-index, with R added for
            // retests. Year minus 2000 gives two digits, and month and day are zero-padded. For
            // example, formation F, computer id A, fixture 3 and index 2 give F-A3-<yymmdd>-2. If
            // the folder already exists, the index goes up and the loop tries again. The loop ends
            // only after a new folder is confirmed to exist.
            while (true)
            {
                //生成整体文件名新逻辑
                fix.FormationName = string.Format("{0}-{1}{2}-{3}{4:00}{5:00}-{6}",
                                            Common.Step.GetFormationByStepName(fix.Step.StepFileName),
                                            Common.ComputerName.GetAtlComID(false),
                                            fix.FixtureID,
                                            DateTime.Now.Year - 2000,
                                            DateTime.Now.Month,
                                            DateTime.Now.Day,
                                            fix.LastStartIndex);
                if (fix.Retest)
                {
                    fix.FormationName += "R";//重测后缀
                }

                //新建整体文件夹
                string strFormationName = $"{ConfigVariable.Instance.SysConfig.sysSet.DefaultFormPath}{fix.FormationName}";
                if (!System.IO.Directory.Exists(strFormationName))
                {
                    System.IO.DirectoryInfo folder = new System.IO.DirectoryInfo(strFormationName);
                    folder.Create();

                    if (System.IO.Directory.Exists(strFormationName))
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerStep, string.Format(Common.Resource.Resource1.Thread1Send5, strFormationName));
                        break;
                    }
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerItemR, string.Format(Common.Resource.Resource1.FormationNameCreateFailed, strFormationName));
                }
                else
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerItemL, string.Format(Common.Resource.Resource1.Thread1Send6, strFormationName));
                    fix.LastStartIndex++;//文件夹已存在向下自动+1
                }
            }

            // The name, time and index are saved to the ini so numbering can continue after a
            // restart.
            fix.LastStartDate = DateTime.Now;
            ConfigVariable.Instance.WriteIni($"FormationName{fix.FixtureID}", fix.FormationName);
            ConfigVariable.Instance.WriteIni($"LastStartTime{fix.FixtureID}", fix.LastStartDate.ToString());
            ConfigVariable.Instance.WriteIni($"LastStartIndex{fix.FixtureID}", fix.LastStartIndex.ToString());

            // TestName becomes the formation name, so the step carries the same name as the backup
            // folder.
            fix.Step.TestName = fix.FormationName;

        }

        /// <summary>
        /// 2021-02-04  获取通道状态
        /// </summary>
        public static bool GetFixChannelStatus(FixStatusPlus fix)
        {
            // Recreated on every call. With a source other than MES or WMS it stays empty, and no
            // channel is culled for third-party status.
            fix.dicChlIDandChannelStatusThirdParty = new Dictionary<int, AutoLineConfigEnum.ChannelStatus_ThirdParty>();
            if (ConfigVariable.Instance.ConfigPlus.currChlStates == MethodOfObta.ChlStates.MES)
            {
                if (!new MESChlStatus().Run(fix))
                    return false;
            }
            else if (ConfigVariable.Instance.ConfigPlus.currChlStates == MethodOfObta.ChlStates.WMS)
            {
                if (!new WCFChlStatus().Run(fix))
                    return false;
            }

            return true;
        }
    }


    /// <summary>
    /// Loads MES channel states into fix.dicChlIDandChannelStatusThirdParty. Only the R7MES type is
    /// handled; any other type logs a tip and fails.
    /// </summary>
    public class MESChlStatus
    {
        /// <summary>
        /// Any exception is logged to both LogFile and the tip log, and Run returns false.
        /// </summary>
        public bool Run(FixStatusPlus fix)
        {
            try
            {
                if (ConfigVariable.Instance.ConfigPlus.currMesType == MethodOfObta.MESType.R7MES)
                {
                    if (!GetFixMesChannelStatus_R7MES(fix))
                        return false;
                }
                else
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerStep, Common.Resource.Resource.MesChlStatusSelectedTypeNotImplement);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("MESChlStatus Run Exception:" + ex.ToString());
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerItemR, Common.Resource.Resource.GetChlStatusFailFromMes + ex.Message);
                return false;
            }
        }

        //获取夹具正式的通道状态；R7MES
        public static bool GetFixMesChannelStatus_R7MES(FixStatusPlus fix)
        {
            // The REST client is created even in simulated mode but is only called when simulation
            // is off.
            BatMes.Service.SDK.Fc.IFc mes = new BatMes.Service.SDK.Fc.FcRestful();
            var ChlStatus = new BatMes.Service.Model.ServiceResult<System.Collections.Generic.Dictionary<int, BatMes.Enums.ChannelStatus>>();
            // The simulated docking mode marks channels 2, 5 and 10 as fault, auto-locked (quality)
            // and manually locked (repair),
            // to test the culling without MES.
            if (ConfigVariable.Instance.ConfigPlus.MESAnalogDocking)//打开MES模拟对接测试本地逻辑
            {
                ChlStatus.Code = BatMes.Service.Model.ServiceResultCode.Success;
                ChlStatus.Data = new System.Collections.Generic.Dictionary<int, BatMes.Enums.ChannelStatus>();
                ChlStatus.Data[2] = BatMes.Enums.ChannelStatus.Failure;
                ChlStatus.Data[5] = BatMes.Enums.ChannelStatus.LockAuto;
                ChlStatus.Data[10] = BatMes.Enums.ChannelStatus.LockManual;
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerItemL, $"MES模拟对接,夹具mes的通道状态");
            }
            else
            {
                // The fixture is queried by the name GetFixNameRename_Pure returns for its ID.
                ChlStatus = mes.ChannelStatus(Offer.Other.Other.GetFixNameRename_Pure(fix.FixtureID));
            }
            // On a non-success code the fetch fails and the dictionary keeps whatever it held
            // before, which after GetFixChannelStatus is empty.
            if (ChlStatus.Code != BatMes.Service.Model.ServiceResultCode.Success)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.SerItemR, string.Format(Common.Resource.Resource2.GetFixMesChlStatusFail, ChlStatus.Code, ChlStatus.Message));
                return false;
            }


            // MES fault, auto lock and manual lock become fault, quality and repair; other values
            // are mapped to Normal. Keys are stored
            // as returned, and are read as 1-based channel numbers.
            foreach (var tt in ChlStatus.Data)
            {
                AutoLineConfigEnum.ChannelStatus_ThirdParty thirdStatus = AutoLineConfigEnum.ChannelStatus_ThirdParty.Normal;
                if (tt.Value == BatMes.Enums.ChannelStatus.Failure)
                {
                    thirdStatus = AutoLineConfigEnum.ChannelStatus_ThirdParty.falut;
                }
                else if (tt.Value == BatMes.Enums.ChannelStatus.LockAuto)
                {
                    thirdStatus = AutoLineConfigEnum.ChannelStatus_ThirdParty.quality;
                }
                else if (tt.Value == BatMes.Enums.ChannelStatus.LockManual)
                {
                    thirdStatus = AutoLineConfigEnum.ChannelStatus_ThirdParty.repair;
                }


                // Each entry is written by key, so a repeated key keeps the last value.
                fix.dicChlIDandChannelStatusThirdParty[tt.Key] = thirdStatus;
            }
            return true;
        }

    }

}
