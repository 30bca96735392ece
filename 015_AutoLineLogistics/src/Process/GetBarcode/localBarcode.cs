/*
 * Finds the folder that holds a fixture's barcode file from the line configuration, then loads the
 * barcodes into the fixture's state. GetlistBarcodeToDir is the entry point: it calls
 * GetBarcodeDir to choose and verify the folder, then dispatches on the configured template. The
 * default template goes to Defaultcsv, which builds a per-fixture file name and delegates to
 * GetlistBarcodeToFilePath; the custom template goes to GetBarcode_DalronoCustomize, which parses
 * a fixed-column SN.csv itself. Both loaders replace fix.ListBarcode, copy a retest flag to the
 * fixture and record the file path. Failures are reported through the tip logger and returned as
 * false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AutoLineLogistics.Static;
using Common;
using static Common.AutoLinePlusConfig;
using Common.IoDirFile;
using static Common.Log;
using static Common.SystemSet;

namespace AutoLineLogistics.Process.GetBarcode
{
    /// <summary>
    /// 本机取条码
    /// </summary>
    public class localBarcode
    {
        /// <summary>
        /// 获取条码路径，未验证
        /// </summary>
        /// <param name="strDir"></param>
        /// <returns></returns>
        public static bool GetBarcodeDir(FixStatusPlus fix, out string strDir)
        {
            // Starts empty, so an acquisition method other than the two handled below passes an
            // empty path unchanged to the checks that follow.
            strDir = "";
            ///条码设置
            if (ConfigVariable.Instance.ConfigPlus.GetBarcodeMethodOfObta == MethodOfObta.GetBarcodeTheWay.TheSameLineConfigurationSame)
            {
                // Line-wide mode: every fixture shares one configured folder.
                strDir = ConfigVariable.Instance.ConfigPlus.LocalbarcodePath;
            }
            else if (ConfigVariable.Instance.ConfigPlus.GetBarcodeMethodOfObta == MethodOfObta.GetBarcodeTheWay.SameLineConfigurationGranularity)
            {
                // Per-fixture mode: a fixture that has no entry yet is given the line-wide folder.
                // That entry is written back into the shared configuration dictionary, so later
                // calls find it already present.
                if (!ConfigVariable.Instance.ConfigPlus.dicFixbarcodePath.ContainsKey(fix.FixtureID))
                {
                    ConfigVariable.Instance.ConfigPlus.dicFixbarcodePath[fix.FixtureID] =
                        ConfigVariable.Instance.ConfigPlus.LocalbarcodePath;
                }
                strDir = ConfigVariable.Instance.ConfigPlus.dicFixbarcodePath[fix.FixtureID];
            }

          
            // Validation runs on the form returned by DirComUse.GetDir_LessSR, while the out
            // parameter keeps the configured path as it was read.
            string strDirLess = DirComUse.GetDir_LessSR(strDir);
      
            if (string.IsNullOrWhiteSpace(strDirLess))
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format(
                    Common.Resource.Resource1.DirectoryCanNotBeEmpty, strDir));
                return false;
            }

            // Missing folders are rejected here, so the loaders only need to check for their own
            // files.
            if (!Directory.Exists(strDirLess))
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format(
                    Common.Resource.Resource1.DirectoryDirectoryDoesNotExist, strDir));
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取条码数据至文件，未验证
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public static bool GetlistBarcodeToDir(FixStatusPlus fix)
        {
            try
            {
                string strDirLess = "";
                // GetBarcodeDir has already logged the reason for a false result, so it is passed
                // on without another message.
                if (!GetBarcodeDir(fix, out strDirLess))
                {
                    return false;
                }

                ///条码模板
                if (ConfigVariable.Instance.ConfigPlus.GetBarcodeTemplateContent == GetTemplate.GetBarcodeTemplate.Default)
                {
                    return Defaultcsv(fix, strDirLess);
                }
                else if (ConfigVariable.Instance.ConfigPlus.GetBarcodeTemplateContent == GetTemplate.GetBarcodeTemplate.DalronoCustomize)
                {
                    return GetBarcode_DalronoCustomize(fix, strDirLess);
                }

                // Reached when the configured template matches neither handled option.
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.Error,
                    Common.Resource.Resource.ProductionLineConfigurationIsNotSelectedBarcodeTemplateContent);
                return false;
            }
            catch (Exception ex)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.Error,
                    string.Format("GetlistBarcodeToDir Exception:{0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 默认csv
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="strDirLess"></param>
        /// <returns></returns>
        public static bool Defaultcsv(FixStatusPlus fix, string strDirLess)
        {
            // For folder D:\Bar and fixture 3 this gives D:\Bar\Fixture3.csv. The loader later
            // splits the path back into folder and name.
            string strFilePath = string.Format("{0}\\Fixture{1}.csv",
                strDirLess, fix.FixtureID);

            return GetlistBarcodeToFilePath(fix,
                BarcodeFileType.Csv,
                strFilePath);
        }

        /// <summary>
        ///用户模板csv 一次性读取 6列
        /// 条码,通道ID,单元ID,复测
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="strDirLess"></param>
        public static bool GetBarcode_DalronoCustomize(FixStatusPlus fix, string strDirLess)
        {
            try
            {
                string strFileDalronoUserPath = string.Format("{0}\\SN.csv",
                    strDirLess);
                // The custom template always reads a file named SN.csv in the resolved folder,
                // whatever the fixture ID is.
                if (!File.Exists(strFileDalronoUserPath))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.Error,
                        string.Format(Common.Resource.Resource1.FileDoesNotExist, strFileDalronoUserPath));
                    return false;
                }
               
                // The fixture's list is replaced before parsing, so an exception in the row loop
                // leaves it holding only the rows read so far.
                fix.ListBarcode = new List<BarcodeDefine>();
          
                CsvStreamReader csv = new CsvStreamReader(strFileDalronoUserPath);
                // Fewer than six columns is rejected because columns 3 to 6 are read on every row.
                if (csv.ColCount < 6)
                {
                    ConfigVariable.Instance.logInfo.SendTip(0, Common.Log.Leaver.Error,
                        string.Format(Common.Resource.Resource1.CodeTheContentIsLessThanTheNumberOfColumns + "6", strFileDalronoUserPath));
                    return false;
                }
                // Row and column indexes are 1-based. Row 1 is skipped as a header and the loop
                // runs through RowCount inclusive, so a header plus 8 data rows yields 8 entries.
                for (int n = 2; n <= csv.RowCount; n++)
                {
                    BarcodeDefine ele = new BarcodeDefine();
                    // Column 3 holds the barcode, column 4 the channel and column 5 the unit.
                    // Convert.ToByte throws for non-numeric text or values above 255, and the
                    // catch below turns that into false.
                    ele.Barcode = csv[n, 3];
                    ele.UnitID = Convert.ToByte(csv[n, 5]);
                    ele.ChlID = Convert.ToByte(csv[n, 4]);

                    // Only "0" or "NO", in any letter case, clears the retest flag. Any other
                    // text, such as "1", "yes" or an empty cell, sets it.
                    if (csv[n, 6] == "0" || csv[n, 6].ToUpper() == "NO")
                    {
                        ele.Retest = false;
                    }
                    else
                    {
                        ele.Retest = true;
                    }
                    fix.ListBarcode.Add(ele);
                }
                // The fixture-level retest flag follows the first row only. If there are no data
                // rows, the fixture keeps its previous flag.
                if (fix.ListBarcode.Count > 0)
                {
                    fix.Retest = fix.ListBarcode[0].Retest;
                }

               
                fix.strBarcodeFilePath = strFileDalronoUserPath;
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.User,
                    string.Format(Common.Resource.Resource1.BarCodeWasSuccessfullyAcquired, strFileDalronoUserPath));

                return true;
            }
            catch (Exception ex)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.Error,
                    string.Format("GetBarcode_DalronoCustomize Exception:{0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 获取条码数据至文件，未验证
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <returns></returns>
        public static bool GetlistBarcodeToFilePath(FixStatusPlus fix,
            BarcodeFileType fileType, string strFilePath)
        {
            try
            {
                // The path is checked here as well, so this method works for any path and not only
                // the one built by Defaultcsv.
                if (!File.Exists(strFilePath))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.Error,
                        string.Format(Common.Resource.Resource1.FileDoesNotExist, strFilePath));
                    return false;
                }

                // BarcodeFile.LoadBarcode takes the folder and the file name without extension
                // separately, for example D:\Bar and Fixture3 for D:\Bar\Fixture3.csv, plus the
                // configured barcodes-per-unit count.
                string tempDir = Path.GetDirectoryName(strFilePath);
                string tempFileName = Path.GetFileNameWithoutExtension(strFilePath);
                fix.ListBarcode = BarcodeFile.LoadBarcode(fileType,
                    tempDir,
                    tempFileName,
                    (int)ConfigVariable.Instance.SysConfig.sysSet.BarcodeCountEachUnit, false);

                // As in the custom reader, the first entry's retest flag becomes the fixture's,
                // and an empty list leaves the fixture's flag unchanged.
                if (fix.ListBarcode.Count > 0)
                {
                    fix.Retest = fix.ListBarcode[0].Retest;
                }
                fix.strBarcodeFilePath = strFilePath;
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.User,
                    string.Format(Common.Resource.Resource1.BarCodeWasSuccessfullyAcquired, strFilePath));

                return true;
            }
            catch (Exception ex)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.Error,
                    string.Format("GetlistBarcodeToFilePath Exception:{0}", ex.ToString()));
                return false;
            }
        }

    }


}
