/*
 * Writes a finished fixture's test results to CSV files. DALRONO.Export first builds one combined
 * file with a row per channel step, saved twice under the 总 and 总备份 subfolders of the export path,
 * and then one file per channel under 分 via StandardTemplatecs. The second pass runs only if the
 * first succeeded. Both passes read station and barcode data from the formation's SN.csv and take
 * the file-name timestamp from MysqlBts. Customize.StartExport walks the configured custom export
 * entries, dispatches each one by report type and file type to a CSV or Excel exporter, and stops
 * at the first failure.
 */
using Common;
using static Common.AutoLinePlusConfig;
using static Common.AutoLinePlusConfig.ExportData;
using static Common.Log;
using Common.Ndc;
using Common.Nda.Curve;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AutoLineLogistics.Offer;
using AutoLineLogistics.Process.CheckBarcodeFinish;
using AutoLineLogistics.Process.SendResult;
using AutoLineLogistics.Static;
using BTSDALib;
using System.Windows.Forms;
using AutoLineLogistics.Process.Export.Customize;
using System.Text;

namespace AutoLineLogistics.Process.Export
{
    /// <summary>
    /// 导出数据
    /// </summary>
    public static class ExportData
    {
        #region 三板斧导出格式
        /// <summary>
        /// Holds the fixed-format export. Export is the only public member; everything else here
        /// serves its two passes.
        /// </summary>
        public static class DALRONO
        {
            /// <summary>
            /// Returns true only when both passes succeed. A false from the combined pass skips the
            /// per-channel pass. Any exception thrown inside either pass, for example a non-numeric
            /// station cell in SN.csv, is shown as a tip, logged in full and turned into false.
            /// </summary>
            public static bool Export(FixStatusPlus fix)
            {
                try
                {
                    // A blank or whitespace-only path stops the export before any file is
                    // attempted, because both passes create their subfolders under this path.
                    if (string.IsNullOrWhiteSpace(ConfigVariable.Instance.ConfigPlus.strExportPath))
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Error, Resource.ExportPathIsEmptyNotConfigured);
                        return false;
                    }

                    //综合表。总
                    if (!Export_DALRONO_Comprehensive(fix))
                        return false;

                    //数据每格分开
                    if (!Export_DALRONO_AllCHl(fix))
                        return false;

                    return true;
                }
                catch (Exception e)
                {
                    //导出过程发生异常
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Error, e.Message);
                    LogFile.LogErr("Export_DALRONO Exception " + e.ToString());
                    return false;
                }
            }

            #region  数据每格分开
            /// <summary>
            /// 导出数据每格分开
            /// </summary>
            private static bool Export_DALRONO_AllCHl(FixStatusPlus fix)
            {
                var devType = ConfigVariable.Instance.devType;
                // The database start time becomes the yyyyMMddHHmmss prefix of every per-channel
                // file name. If it can't be read, no file is written.
                if (!Offer.OfferSql.MysqlBts.GetStartTime(fix, out DateTime dtStart_SqlBts))
                    return false;

                // SN.csv is read again here, separately from the combined pass. A null result
                // means it had fewer than six columns, and that has already been reported.
                var listDALRONO_Barcode = GetlistDALRONO_Barcode(fix);
                if (null == listDALRONO_Barcode)
                    return false;

                // Callback that GetStandardTempData calls for each record to fill the four
                // extended fields. The station is looked up as item.Index + 1 because SN.csv
                // stations are 1-based, so index 0 matches station 1. A station with no row gives
                // empty strings. Extended_4 is CEng divided by 10 after a round trip through text;
                // for example, 253 becomes "25.3".
                void barcodeFix(NdcFile ndcAux, StandardTemplatecs.StanTempItemItemvalues itemValues, FixtureConfig item)
                {
                    //电池条码和老化板编号、老化板卡位号
                    DALRONO_Barcode dalrono_Barcode = GetDALRONO_Barcode(listDALRONO_Barcode, item.Index + 1);

                    itemValues.dicExtendedValue[StandardTemplatecs.StanTempItemName.Extended_1] = fix.FixtureID.ToString();
                    itemValues.dicExtendedValue[StandardTemplatecs.StanTempItemName.Extended_2] = dalrono_Barcode.Agingboardnumber;
                    itemValues.dicExtendedValue[StandardTemplatecs.StanTempItemName.Extended_3] = dalrono_Barcode.Batterybarcode;
                    itemValues.dicExtendedValue[StandardTemplatecs.StanTempItemName.Extended_4] = (Convert.ToDouble(ndcAux.CEng().ToString()) / 10).ToString();
                }

                // A null result means the standard-template data could not be built. In that case
                // nothing is written and the method returns false.
                var list_std = StandardTemplatecs.GetStandardTempData(fix,
                    null
                    , barcodeFix
                    );

                if (null == list_std)
                    return false;



                // Builds each channel's CSV path as <start>_<DevID>_<station>_<barcode>.csv inside
                // the 分 subfolder. For item.Index 2 the station part is 3. The folder is created
                // on every call, and DirectoryInfo.Create does nothing if the folder already
                // exists. A blank barcode leaves the name ending in an underscore.
                Func<FixtureConfig, string> fileNameFun = (FixtureConfig item) =>
                {

                    var chl = Offer.GetDevFixID.GetChannel.LookForChl(fix, item, false);
                    DALRONO_Barcode dalrono_Barcode = GetDALRONO_Barcode(listDALRONO_Barcode, item.Index + 1);

                    string fileName = string.Format("{0}_{1}_{2}_{3}", dtStart_SqlBts.ToString("yyyyMMddHHmmss"), ((ChlBase)chl).DevID, item.Index + 1, dalrono_Barcode.Batterybarcode);

                    string path = string.Format("{0}//分", ConfigVariable.Instance.ConfigPlus.strExportPath);
                    DirectoryInfo dir = new DirectoryInfo(path);
                    dir.Create();
                    return string.Format("{0}\\{1}.csv", path, fileName);
                };

                // strsHead and itemNames are paired by position: the header at index k is filled
                // from the item name at index k. Both arrays must keep the same length and order.
                // Here FIXTURE takes Extended_1 (fixture ID), MACHINENO takes Extended_2 (aging
                // board number), BARCODE takes Extended_3 (battery barcode) and FPRESS takes
                // Extended_4 (CEng / 10).
                string[] strsHead = new string[] {
                    "CELLNO",
                    "FIXTURE",
                    "MACHINENO",
                    "BARCODE",
                    "STATUS",
                    "CYCLICTIME",
                    "STEP",
                    "CURRENT",
                    "VOLTAGE",
                    "CAPACITY",
                    "ENERGY",
                    "STIME",
                    "DTIME",
                    "TEMP",
                    "FPRESS"};

                StandardTemplatecs.StanTempItemName[] itemNames = new StandardTemplatecs.StanTempItemName[] { StandardTemplatecs.StanTempItemName.CELLNO,
                    StandardTemplatecs.StanTempItemName.Extended_1,
                    StandardTemplatecs.StanTempItemName.Extended_2,
                    StandardTemplatecs.StanTempItemName.Extended_3,
                    StandardTemplatecs.StanTempItemName.STATUS,
                    StandardTemplatecs.StanTempItemName.CYCLICTIME,
                    StandardTemplatecs.StanTempItemName.STEP,
                    StandardTemplatecs.StanTempItemName.CURRENT,
                    StandardTemplatecs.StanTempItemName.VOLTAGE,
                    StandardTemplatecs.StanTempItemName.CAPACITY,
                    StandardTemplatecs.StanTempItemName.ENERGY,
                    StandardTemplatecs.StanTempItemName.STIME,
                    StandardTemplatecs.StanTempItemName.DTIME,
                    StandardTemplatecs.StanTempItemName.TEMP,
                    StandardTemplatecs.StanTempItemName.Extended_4 };

                // Writes one file per channel record set, with each path taken from fileNameFun.
                StandardTemplatecs.SaveStandardTempData_csv(strsHead, itemNames, list_std, fileNameFun);

                list_std?.Clear();
                ClearMemory.Clear();
                return true;
            }

            /// <summary>
            /// One SN.csv row. The string fields default to empty, so a missing station yields
            /// blank cells instead of nulls when rows are written.
            /// </summary>
            private class DALRONO_Barcode
            {
                public int Station { get; set; }

                public string Batterybarcode { get; set; } = "";

                public string Agingboardnumber { get; set; } = "";

                public string AgingboardCardPosition { get; set; } = "";
            }


            /// <summary>
            /// Returns the first row whose Station equals nStation, so with duplicate stations the
            /// earliest row wins. With no match it returns a fresh blank object whose Station is 0,
            /// which the combined file then shows in its station column.
            /// </summary>
            private static DALRONO_Barcode GetDALRONO_Barcode(List<DALRONO_Barcode> listDALRONO_Barcode, int nStation)
            {
                var TestFile = from f in listDALRONO_Barcode
                               where f.Station == nStation
                               select f;
                if (TestFile.Count() > 0)
                    return TestFile.ToList()[0];

                return new DALRONO_Barcode();
            }

            /// <summary>
            /// Reads SN.csv from the formation folder. It needs at least 6 columns, otherwise it
            /// sends a tip and returns null. Rows are read from index 2 up to RowCount, so row 1 is
            /// never taken as data. Column 1 is the station, parsed with Convert.ToInt32, which
            /// throws on non-numeric text. Column 2 is the aging board number, column 3 the battery
            /// barcode and column 4 the card position.
            /// </summary>
            private static List<DALRONO_Barcode> GetlistDALRONO_Barcode(FixStatusPlus fix)
            {
                //电池条码和老化板编号、老化板卡位号
                string strPath = $"{ConfigVariable.Instance.SysConfig.sysSet.DefaultFormPath}{fix.FormationName}//SN.csv";
                List<DALRONO_Barcode> listDALRONO_Barcode = new List<DALRONO_Barcode>();

                CsvStreamReader reader = new CsvStreamReader(strPath);
                if (reader.ColCount < 6)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Error, string.Format(Resource1.CodeTheContentIsLessThanTheNumberOfColumns + "6", strPath));
                    return null;
                }
                for (int i = 2; i <= reader.RowCount; i++)
                {
                    DALRONO_Barcode dalrono = new DALRONO_Barcode();
                    dalrono.Station = Convert.ToInt32(reader[i, 1]);
                    dalrono.Batterybarcode = reader[i, 3];
                    dalrono.Agingboardnumber = reader[i, 2];
                    dalrono.AgingboardCardPosition = reader[i, 4];

                    listDALRONO_Barcode.Add(dalrono);
                }
                return listDALRONO_Barcode;
            }

            /// <summary>
            /// Scans the layer records of the first step only. If the file's very last layer record
            /// belongs to that step and is CV, CCCV or QCCCV, it reads that record's CEng as
            /// pressure and its temperature, both rounded to 4 decimals into the ref strings, and
            /// returns false. Otherwise it returns true. The caller treats false as the signal to
            /// add a row.
            /// </summary>
            private static bool FirstCtrlPrt(FixStatusPlus fix, NdcFile ndc, ref string strTemp, ref string strPress)
            {

                var devType = ConfigVariable.Instance.devType;

                // Layer records are 1-based, so j from 0 seeks records j + 1. With DataCount 3 it
                // seeks records 1, 2 and 3, and only j = 2 can pass the last-record check below.
                for (uint j = 0; j < ndc.DataCount(0, 0); j++)
                {
                    ndc.Seek((long)SEEK_TYPE.SEEK_TYPE_LAYER_DATA, j + 1);
                    // The scan stops at the first record of step 2 or later. In that case no
                    // values are taken and the method returns true.
                    if (ndc.StepID() >= 2)
                    {
                        break;
                    }

                    ///剔除最后一个恒流恒压数据
                    WorkType.type workType = ndc.WorkTypee();
                    if (workType == WorkType.type.CV | workType == WorkType.type.CCCV | workType == WorkType.type.QCCCV)
                    {
                        // Only the final layer record of the whole file qualifies. CV-type records
                        // earlier in step 1 are passed over.
                        if (ndc.DataCount(0, 0) == j + 1)
                        {
                            ndc.Seek((long)SEEK_TYPE.SEEK_TYPE_ITEM_DATA, j + 1);

                            if (!ndc.IsOK())
                            {
                                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Error, Resource.Export0Send25);
                                return false;
                            }

                            // Pressure comes from the CEng reading, converted the same way as in
                            // the normal step rows of the combined file.
                            ulong i = (ulong)ndc.CEng();
                            //步进压力
                            strPress = Math.Round(SystemUnit.ToDisplayValue((float)i, Common.Unit.UnitIndex.UNIT_PRESSURE), 4).ToString();

                            double d = ndc.Temp();
                            strTemp = Math.Round(SystemUnit.ToDisplayValue(d, Common.Unit.UnitIndex.UNIT_TEMPRETURE), 4).ToString();

                            // False here means strPress and strTemp now hold values.
                            return false;
                        }
                    }
                }

                return true;
            }


            /// <summary>
            /// 综合格式
            /// </summary>
            private static bool Export_DALRONO_Comprehensive(FixStatusPlus fix)
            {
                // RestResultTransition must succeed first. A false aborts the combined pass, and
                // through Export it also stops the per-channel pass.
                if (!SendResult.SendResult.RestResultTransition(fix, false))
                    return false;

                if (!Offer.OfferSql.MysqlBts.GetStartTime(fix, out DateTime dtStart_SqlBts))
                    return false;


                var listDALRONO_Barcode = GetlistDALRONO_Barcode(fix);
                if (null == listDALRONO_Barcode)
                    return false;

                // Rows from all channels are gathered here and sorted only when the file is
                // written.
                var listDALRONO_Comprehensive = new List<DALRONO_Comprehensive>();

                // GetChlConfig is given the fixture ID minus one, so fixture 1 maps to index 0.
                foreach (FixtureConfig item in ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1))
                {

                    // Channels rejected by EliminationNoStartChl are skipped silently and produce
                    // no rows.
                    if (!CheckBarcodeFinish.CheckBarcodeFinish.EliminationNoStartChl(fix, item))
                        continue;

                    var chl = Offer.GetDevFixID.GetChannel.LookForChl(fix, item, false);

                    // A missing channel or a zero test ID aborts the whole pass with a tip. In
                    // contrast, a failed NDC path lookup, a failed open or empty data only skip
                    // that channel, using continue.
                    if (chl == null)
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Error, string.Format(Resource1.Export1Send6, item.Remark));
                        return false;
                    }

                    var nTestID = Offer.GetDevFixID.GetTestIDClass.GetTestID(fix, item);
                    if (nTestID == 0)
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Error, string.Format(Resource1.Export1Send7, item.Remark));
                        return false;
                    }

                    // Runs for this channel's test before its NDC file is opened. Its result is
                    // not checked.
                    StandardTemplatecs.GetfixListStepInfo(fix, chl, nTestID, false);

                    // The using block disposes each channel's NdcFile before the next channel is
                    // handled.
                    using (NdcFile aux = new NdcFile())
                    {
                        string filePathMain;
                        if (!Offer.OfferSql.MysqlBts.GetNDCFilePath(chl, nTestID, out filePathMain))
                        {
                            ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Error, $"导出数据失败，通道{item.Remark}查询获取NDC路径失败");
                            continue;
                        }

                        aux.FilePathMain = filePathMain;
                        BTSData.AddMoveNdcFile(chl, aux, null, true);
                        if (!aux.OpenFile(true, false))
                        {
                            ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Error, string.Format(Resource1.Priralor8CH1Send3, item.Remark));
                            continue;
                        }

                        // An empty file is only written to the log, not shown as a tip, and the
                        // channel contributes no rows.
                        if (aux.DataCount(0, 0) <= 0u)
                        {
                            LogFile.LogErr($"导出数据失败，通道{item.Remark}数据为空");
                            continue;
                        }
                        // Every row of this channel shares the timestamp of its first layer
                        // record.
                        aux.Seek((long)SEEK_TYPE.SEEK_TYPE_LAYER_DATA, 1u);
                        DateTime startTime = aux.ATime();


                        NdcFile.CycleStatisticsCnd CyCStatCond = new NdcFile.CycleStatisticsCnd();
                        CyCStatCond.AutolineAccStepCap = true;
                        CyCStatCond.CycleMode.CycleMode = CycleMode.CYCLE_MODE_WORK;
                        CyCStatCond.CCStep = true;
                        CyCStatCond.DCStep = true;
                        CyCStatCond.RestStep = true;
                        CyCStatCond.Aux = false;

                        // Every step of every cycle that CycleStatisticsEx returns becomes one
                        // row. Static power steps are the exception and are handled by the branch
                        // below.
                        foreach (CycleParam item2 in aux.CycleStatisticsEx(CyCStatCond))
                        {
                            foreach (StepParam item3 in item2.ListStep)
                            {
                                // The lookup uses the same 1-based station as the per-channel
                                // pass. Without a matching SN.csv row the barcode fields are blank
                                // and Station is 0.
                                DALRONO_Barcode dalrono_Barcode = GetDALRONO_Barcode(listDALRONO_Barcode, item.Index + 1);
                                DALRONO_Comprehensive dalrono_Comprehensive = new DALRONO_Comprehensive();
                                // A static power step gets a placeholder row only when
                                // FirstCtrlPrt returns false: step number 1, zeroed measurements,
                                // result OK, and the pressure and temperature FirstCtrlPrt found.
                                // When FirstCtrlPrt returns true the step adds no row.
                                // FirstCtrlPrt rescans the file for each static step it meets.
                                if (item3.StepTypee == StepType.type.TYPE_PWR_STATIC)
                                {
                                    string strTemp = string.Empty;
                                    string strPress = string.Empty;
                                    if (!FirstCtrlPrt(fix, aux, ref strTemp, ref strPress))
                                    {
                                        dalrono_Comprehensive.Station = dalrono_Barcode.Station;
                                        dalrono_Comprehensive.Stepnumber = 1;
                                        dalrono_Comprehensive.Workname = StepType.TextShorthand(item3.StepTypee);
                                        dalrono_Comprehensive.Batterybarcode = dalrono_Barcode.Batterybarcode;
                                        dalrono_Comprehensive.Agingboardnumber = dalrono_Barcode.Agingboardnumber;
                                        dalrono_Comprehensive.AgingboardCardPosition = dalrono_Barcode.AgingboardCardPosition;

                                        // The escaped slashes are written literally, so the date
                                        // reads yyyy/MM/dd whatever date separator the current
                                        // culture uses.
                                        dalrono_Comprehensive.StartTime = startTime.ToString("yyyy\\/MM\\/dd HH:mm:ss");
                                        dalrono_Comprehensive.Opencircuitvoltage = "0";
                                        dalrono_Comprehensive.Terminationvoltage = "0";
                                        dalrono_Comprehensive.Terminationcurrent = "0";
                                        dalrono_Comprehensive.Time = "0";
                                        dalrono_Comprehensive.Capacity = "0";
                                        dalrono_Comprehensive.Electricity = "0";
                                        dalrono_Comprehensive.Averagevoltage = "0";
                                        dalrono_Comprehensive.Medianvoltage = "0";
                                        dalrono_Comprehensive.Chargingcapacity = "0";
                                        dalrono_Comprehensive.ResultState = "OK";

                                        dalrono_Comprehensive.pressure = strPress;
                                        dalrono_Comprehensive.temperature = strTemp;
                                        listDALRONO_Comprehensive.Add(dalrono_Comprehensive);
                                    }
                                    continue;
                                }
                                dalrono_Comprehensive.Station = dalrono_Barcode.Station;
                                // The shown step number comes from GetStepID for this step's ID,
                                // while static-step rows always show 1.
                                dalrono_Comprehensive.Stepnumber = StandardTemplatecs.GetStepID(fix, (int)item3.StepID);
                                dalrono_Comprehensive.Workname = StepType.TextShorthand(item3.StepTypee);
                                dalrono_Comprehensive.Batterybarcode = dalrono_Barcode.Batterybarcode;
                                dalrono_Comprehensive.Agingboardnumber = dalrono_Barcode.Agingboardnumber;
                                dalrono_Comprehensive.AgingboardCardPosition = dalrono_Barcode.AgingboardCardPosition;

                                dalrono_Comprehensive.StartTime = startTime.ToString("yyyy\\/MM\\/dd HH:mm:ss");
                                // Each measurement is converted to its display unit, rounded to 4
                                // decimals and turned into text using the current culture.
                                dalrono_Comprehensive.Opencircuitvoltage = Math.Round(SystemUnit.ToDisplayValue(item3.StartVolt, Common.Unit.UnitIndex.UNIT_VOLT), 4).ToString();
                                dalrono_Comprehensive.Terminationvoltage = Math.Round(SystemUnit.ToDisplayValue(item3.EndVolt, Common.Unit.UnitIndex.UNIT_VOLT), 4).ToString();
                                dalrono_Comprehensive.Terminationcurrent = Math.Round(SystemUnit.ToDisplayValue(item3.EndCurr, Common.Unit.UnitIndex.UNIT_CURRENT), 4).ToString();
                                dalrono_Comprehensive.Time = Math.Round(SystemUnit.ToDisplayValue(item3.TestTime, Common.Unit.UnitIndex.UNIT_TIME), 4).ToString();
                                dalrono_Comprehensive.Capacity = Math.Round(SystemUnit.ToDisplayValue(item3.Cap, Common.Unit.UnitIndex.UNIT_CAPACITY), 4).ToString();
                                dalrono_Comprehensive.Electricity = Math.Round(SystemUnit.ToDisplayValue(item3.Eng, Common.Unit.UnitIndex.UNIT_ENGERGY), 4).ToString();
                                dalrono_Comprehensive.Averagevoltage = Math.Round(SystemUnit.ToDisplayValue(item3.AvgVolt, Common.Unit.UnitIndex.UNIT_VOLT), 4).ToString();
                                // The median voltage is computed from the open NDC file, so aux
                                // must still be open at this point.
                                dalrono_Comprehensive.Medianvoltage = Math.Round(SystemUnit.ToDisplayValue(item3.GetMidVolt(aux), Common.Unit.UnitIndex.UNIT_VOLT), 4).ToString();
                                dalrono_Comprehensive.Chargingcapacity = Math.Round(SystemUnit.ToDisplayValue(item3.CCap, Common.Unit.UnitIndex.UNIT_ENGERGY), 4).ToString();

                                // Only a result code of exactly 1 gives OK; any other value at
                                // this channel's index gives NG.
                                dalrono_Comprehensive.ResultState = fix.Result[item.Index] == 1 ? "OK" : "NG";

                                // Moving to the step's end record means the CEng and temperature
                                // read below are that step's final values.
                                aux.Seek((long)SEEK_TYPE.SEEK_TYPE_ITEM_DATA, item3.EndSeqID);

                                ulong nEng = (ulong)aux.CEng();
                                dalrono_Comprehensive.pressure = Math.Round(SystemUnit.ToDisplayValue((float)nEng, Common.Unit.UnitIndex.UNIT_PRESSURE), 4).ToString();
                                var dTemp = aux.Temp();
                                dalrono_Comprehensive.temperature = Math.Round(SystemUnit.ToDisplayValue(dTemp, Common.Unit.UnitIndex.UNIT_TEMPRETURE), 4).ToString();

                                listDALRONO_Comprehensive.Add(dalrono_Comprehensive);
                            }
                        }
                    }
                }

                // The combined file is named <start>_<fixture name>_<fixture ID>.csv, and the same
                // name is used in both target folders.
                string strName = Offer.Other.Other.GetFixNameRename_Pure(fix.FixtureID);
                string strFileName = string.Format("{0}_{1}_{2}", dtStart_SqlBts.ToString("yyyyMMddHHmmss"), strName, fix.FixtureID);

                string path = string.Format("{0}//总", ConfigVariable.Instance.ConfigPlus.strExportPath);
                DirectoryInfo dir = new DirectoryInfo(path);
                dir.Create();
                string path1 = string.Format("{0}//{1}.csv", path, strFileName);

                string path2 = string.Format("{0}//总备份", ConfigVariable.Instance.ConfigPlus.strExportPath);
                DirectoryInfo dir2 = new DirectoryInfo(path2);
                dir2.Create();
                string path21 = string.Format("{0}//{1}.csv", path2, strFileName);

                // Row 1 holds 40 headers and data rows start at row 2. Columns 20 to 36 are
                // written as fixed "0" or "0%" values on every row.
                CsvStreamWriter csvWrite = new CsvStreamWriter();
                csvWrite[1, 1] = "设备编号";
                csvWrite[1, 2] = "夹具号";
                csvWrite[1, 3] = "工位";
                csvWrite[1, 4] = "工步号";
                csvWrite[1, 5] = "工步名";
                csvWrite[1, 6] = "产品型号";
                csvWrite[1, 7] = "电池条码";
                csvWrite[1, 8] = "老化板编号";
                csvWrite[1, 9] = "老化板卡位号";
                csvWrite[1, 10] = "启动时间";
                csvWrite[1, 11] = "开路电压(mV)";
                csvWrite[1, 12] = "终止电压(mV)";
                csvWrite[1, 13] = "终止电流(mA)";
                csvWrite[1, 14] = "时间(min)";
                csvWrite[1, 15] = "容量(mAh)";
                csvWrite[1, 16] = "电量(mWh)";
                csvWrite[1, 17] = "平均电压(mV)";
                csvWrite[1, 18] = "中值电压(mV)";
                csvWrite[1, 19] = "充电容量(mWh)";
                csvWrite[1, 20] = "放电效率";
                csvWrite[1, 21] = "T1(min)";
                csvWrite[1, 22] = "C1(mAh)";
                csvWrite[1, 23] = "T2(min)";
                csvWrite[1, 24] = "C2(mAh)";
                csvWrite[1, 25] = "T3(min)";
                csvWrite[1, 26] = "C3(mAh)";
                csvWrite[1, 27] = "T4(min)";
                csvWrite[1, 28] = "C4(mAh)";
                csvWrite[1, 29] = "T5(min)";
                csvWrite[1, 30] = "C5(mAh)";
                csvWrite[1, 31] = "恒流时间";
                csvWrite[1, 32] = "恒流容量(mAh)";
                csvWrite[1, 33] = "恒压时间(min)";
                csvWrite[1, 34] = "恒压容量(mAh)";
                csvWrite[1, 35] = "恒流时间比";
                csvWrite[1, 36] = "恒流容量比";
                csvWrite[1, 37] = "结果状态";
                csvWrite[1, 38] = "压力";
                csvWrite[1, 39] = "温度";
                csvWrite[1, 40] = "操作员";

                // Rows are sorted by step number and then by station, so all channels' rows for
                // one step sit together. For example, (step 2, station 1), (1, 3), (1, 1) become
                // (1, 1), (1, 3), (2, 1).
                var listDALRONO_ComprehensiveSorted = listDALRONO_Comprehensive.OrderBy(c => c.Stepnumber).ThenBy(c => c.Station).ToList();
                for (int i = 0; i < listDALRONO_ComprehensiveSorted.Count(); i++)
                {
                    csvWrite[i + 2, 1] = strName;
                    csvWrite[i + 2, 2] = fix.FixtureID.ToString();
                    csvWrite[i + 2, 3] = listDALRONO_ComprehensiveSorted[i].Station.ToString();
                    csvWrite[i + 2, 4] = listDALRONO_ComprehensiveSorted[i].Stepnumber.ToString();
                    csvWrite[i + 2, 5] = listDALRONO_ComprehensiveSorted[i].Workname;
                    // The product model column is the first three characters of the barcode. A
                    // barcode shorter than three characters leaves it empty.
                    csvWrite[i + 2, 6] = (listDALRONO_ComprehensiveSorted[i].Batterybarcode.Length >= 3) ? listDALRONO_ComprehensiveSorted[i].Batterybarcode.Substring(0, 3) : "";
                    csvWrite[i + 2, 7] = listDALRONO_ComprehensiveSorted[i].Batterybarcode;
                    csvWrite[i + 2, 8] = listDALRONO_ComprehensiveSorted[i].Agingboardnumber;
                    csvWrite[i + 2, 9] = listDALRONO_ComprehensiveSorted[i].AgingboardCardPosition;
                    csvWrite[i + 2, 10] = listDALRONO_ComprehensiveSorted[i].StartTime;
                    csvWrite[i + 2, 11] = listDALRONO_ComprehensiveSorted[i].Opencircuitvoltage;
                    csvWrite[i + 2, 12] = listDALRONO_ComprehensiveSorted[i].Terminationvoltage;
                    csvWrite[i + 2, 13] = listDALRONO_ComprehensiveSorted[i].Terminationcurrent;
                    csvWrite[i + 2, 14] = listDALRONO_ComprehensiveSorted[i].Time;
                    csvWrite[i + 2, 15] = listDALRONO_ComprehensiveSorted[i].Capacity;
                    csvWrite[i + 2, 16] = listDALRONO_ComprehensiveSorted[i].Electricity;
                    csvWrite[i + 2, 17] = listDALRONO_ComprehensiveSorted[i].Averagevoltage;
                    csvWrite[i + 2, 18] = listDALRONO_ComprehensiveSorted[i].Medianvoltage;
                    csvWrite[i + 2, 19] = listDALRONO_ComprehensiveSorted[i].Chargingcapacity;
                    csvWrite[i + 2, 20] = "0%";
                    csvWrite[i + 2, 21] = "0";
                    csvWrite[i + 2, 22] = "0";
                    csvWrite[i + 2, 23] = "0";
                    csvWrite[i + 2, 24] = "0";
                    csvWrite[i + 2, 25] = "0";
                    csvWrite[i + 2, 26] = "0";
                    csvWrite[i + 2, 27] = "0";
                    csvWrite[i + 2, 28] = "0";
                    csvWrite[i + 2, 29] = "0";
                    csvWrite[i + 2, 30] = "0";
                    csvWrite[i + 2, 31] = "0";
                    csvWrite[i + 2, 32] = "0";
                    csvWrite[i + 2, 33] = "0";
                    csvWrite[i + 2, 34] = "0";
                    csvWrite[i + 2, 35] = "0%";
                    csvWrite[i + 2, 36] = "0%";
                    csvWrite[i + 2, 37] = listDALRONO_ComprehensiveSorted[i].ResultState;

                    csvWrite[i + 2, 38] = listDALRONO_ComprehensiveSorted[i].pressure;
                    csvWrite[i + 2, 39] = listDALRONO_ComprehensiveSorted[i].temperature;
                    // The operator name comes from configuration and is the same on every row.
                    csvWrite[i + 2, 40] = ConfigVariable.Instance.ConfigPlus.strOperator;
                }
                // The main file is saved first. If saving it throws, the backup is not written and
                // Export returns false.
                csvWrite.Save(path1);
                csvWrite.Save(path21);

                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Info, Resource.DataExportPathTotal + path1);
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Info, Resource.DataExportPathTotalBackup + path21);

                return true;
            }

            /// <summary>
            /// One row of the combined file. Station and Stepnumber stay integers so the rows can
            /// be sorted; every other field holds text that is already formatted for the CSV.
            /// </summary>
            private class DALRONO_Comprehensive
            {
                public int Station { get; set; }

                public int Stepnumber { get; set; }

                public string Workname { get; set; } = "";

                public string Batterybarcode { get; set; } = "";

                public string Agingboardnumber { get; set; } = "";

                public string AgingboardCardPosition { get; set; } = "";

                public string StartTime { get; set; } = "";

                public string Opencircuitvoltage { get; set; } = "";


                public string Terminationvoltage { get; set; } = "";


                public string Terminationcurrent { get; set; } = "";


                public string Time { get; set; } = "";


                public string Capacity { get; set; } = "";


                public string Electricity { get; set; } = "";


                public string Averagevoltage { get; set; } = "";


                public string Medianvoltage { get; set; } = "";


                public string Chargingcapacity { get; set; } = "";


                public string Constantcurrenttime { get; set; } = "";


                public string Constantcurrentcapacity { get; set; } = "";


                public string Constantpressuretime { get; set; } = "";


                public string Constantpressurecapacity { get; set; } = "";


                public string Constantcurrenttimeratio { get; set; } = "";


                public string Constantcurrentcapacityratio { get; set; } = "";


                public string ResultState { get; set; } = "";


                public string pressure { get; set; } = "";


                public string temperature { get; set; } = "";
            }
            #endregion
        }
        #endregion

        #region 自定义导出

        /// <summary>
        /// Runs the user-configured export entries. CsvWriteEncoding is handed to each CSV exporter
        /// it creates.
        /// </summary>
        public class Customize
        {
            /// <param name="fix">夹具列表</param>
            /// <returns>成功失败</returns>
            public bool StartExport(FixStatusPlus fix)
            {
                // Each entry is dispatched by its report type (one line per cell, or one file per
                // channel) and then by file type (CSV or Excel). Combinations outside these are
                // skipped without error. The first failing entry is logged, the remaining entries
                // are not run, and false is returned. An empty entry list sends an info tip and
                // returns true.
                try
                {
                    // The flag is set before anything else, including the early return for an
                    // empty list, and this method does not clear it.
                    fix.Exporting = true;
                    bool bSuccess = true;

                    if (ConfigVariable.Instance.ConfigPlus.listCustomExportData.Count < 1)
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Info, Resource.CustomExportConfigEmpty);
                        return true;
                    }

                    foreach (var item in ConfigVariable.Instance.ConfigPlus.listCustomExportData)
                    {
                        if (item.TypeName == CustomReportEnum.ReportTypeName.ReportOfOneLineOfEachCell)
                        {
                            if (item.FileType == CustomReportEnum.ReportFileType.CSV)
                            {
                                CustomizeExportCsv customizeExportData = new CustomizeExportCsv();
                                // Only the CSV exporters receive the encoding; the Excel exporters
                                // are created without it.
                                customizeExportData.CsvWriteEncoding = CsvWriteEncoding;
                                if (!customizeExportData.AggregateData_Csv(fix, item, out string error))
                                {
                                    LogFile.LogErr($"夹具{fix.FixtureID}执行自定义导出配置项按方式[{item.TypeName}]导出文件类型[{item.FileType}]失败! 失败原因:[{error}]");
                                    bSuccess = false;
                                    break;
                                }
                            }
                            else if (item.FileType == CustomReportEnum.ReportFileType.Excel)
                            {
                                CustomizeExportExcel customizeExportData = new CustomizeExportExcel();
                                if (!customizeExportData.AggregateData_Excel(fix, item, out string error))
                                {
                                    LogFile.LogErr($"夹具{fix.FixtureID}执行自定义导出配置项按方式[{item.TypeName}]导出文件类型[{item.FileType}]失败! 失败原因:[{error}]");
                                    bSuccess = false;
                                    break;
                                }
                            }
                        }
                        else if (item.TypeName == CustomReportEnum.ReportTypeName.ReportOfEachChannel)
                        {
                            if (item.FileType == CustomReportEnum.ReportFileType.CSV)
                            {
                                CustomizeExportCsv customizeExportData = new CustomizeExportCsv();
                                customizeExportData.CsvWriteEncoding = CsvWriteEncoding;
                                if (!customizeExportData.DataPerChannel_Csv(fix, item, out string error))
                                {
                                    LogFile.LogErr($"夹具{fix.FixtureID}执行自定义导出配置项按方式[{item.TypeName}]导出文件类型[{item.FileType}]失败! 失败原因:[{error}]");
                                    bSuccess = false;
                                    break;
                                }
                            }
                            else if (item.FileType == CustomReportEnum.ReportFileType.Excel)
                            {
                                CustomizeExportExcel customizeExportData = new CustomizeExportExcel();
                                if (!customizeExportData.DataPerChannel_Excel(fix, item, out string error))
                                {
                                    LogFile.LogErr($"夹具{fix.FixtureID}执行自定义导出配置项按方式[{item.TypeName}]导出文件类型[{item.FileType}]失败! 失败原因:[{error}]");
                                    bSuccess = false;
                                    break;
                                }
                            }
                        }
                    }
                    // Runs after a normal finish or a break on failure, but not when an exception
                    // is caught.
                    ClearMemory.Clear();
                    return bSuccess;
                }
                catch (Exception ex)
                {
                    LogFile.LogErr("自定义--开始导出时，异常:" + ex.ToString());
                    return false;
                }
            }


            /// <summary>
            /// Encoding.Default depends on the runtime: it is the system ANSI code page on .NET
            /// Framework and UTF-8 on .NET Core and later.
            /// </summary>
            public Encoding CsvWriteEncoding { get; set; } = Encoding.Default;
        }
        #endregion

    }
}
