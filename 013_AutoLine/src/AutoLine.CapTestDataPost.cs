/*
 * Reads the per-cell capacity data files that a fixture leaves in its data directory, parses each
 * one and posts the result to the MES postICResult web service, one post per file. The BG and DG
 * entry points share one path: resolve the backup directory and process step, build a
 * MesRequestInfo from the configuration and the start mode, and derive the two-digit IDs. They
 * then loop over the files, taking barcode and channel from each file name, running the matching
 * parser and calling PostAnalyFileResult. For DG in the three CRX line modes, LoadFormTestData
 * first fills start time, temperatures and capacities from the file itself. Both entry points
 * return true when at least one file posted and, in the modes that need it, UpdateN2ExportCount
 * succeeds afterwards.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Linq;

using Common;
using Common.Resource;
using static Common.Log;
using static Common.SystemSet;
using AutoLine.WebReference_postIC;
using Newtonsoft.Json;
using Interface;
using System.Data.OleDb;
using System.Data.Common;
using Com.ATL.PIEF;
using Kel.IFactory.Mqtt.Client;
using System.Web;

using CATL.MES.CellTest;

namespace AutoLine
{
    /// <summary>
    /// 启动类，负责夹具通讯及测试数据收集,
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// Returns false at the first failed precondition (process step, directories, MES settings,
        /// resource or station lookup, URL) after sending a tip for the fixture; otherwise every
        /// entry in fix.BaseDataPath is parsed with AnalysisCapFile_BG and posted. No try block
        /// surrounds this body, so an exception from int.Parse, the file system or the post reaches
        /// the caller.
        /// </summary>
        private bool AnalyAndPostCapTestData_BG(FixtureStatus fix, eMesOpera mesOperation)
        {
            // Both messages are filled by each parse call inside the loop and only logged; each
            // file overwrites the previous file's values.
            string strMsg = "";
            string strExMsg = "";
            string strOrgPath = fix.BaseDataPath;
            // Only the retest-failed-upload mode swaps this for the configured retest directory;
            // every other mode uses the formation directory built from the fixture's formation
            // name and file name.
            string strbackupPath = DefaultFormPath + fix.FormationName + @"\" + fix.StrFileName;
            if (StartModee == StartMode.MIChargeDischargeAutoLineCRXForUpdDataFailed)
            {
                //重测站中备份目录直接使用配置的重测数据目录。
                strbackupPath = Config.TrayIDAndRetestPath;
            }
            else
            {
               strbackupPath = DefaultFormPath + fix.FormationName + @"\" + fix.StrFileName;
            }
            

            //获取传过来的工序号
            if (string.IsNullOrWhiteSpace(fix.ProcessStep))
            {
                // When the caller supplied no process step, it is read from the ini key
                // "ProcessStep" plus the fixture ID, e.g. fixture 7 reads "ProcessStep7", and
                // stored back on fix.ProcessStep so a later call finds it already set.
                fix.ProcessStep = ReadIniStr(string.Format("ProcessStep{0}", fix.FixtureID), "");
                if (string.IsNullOrWhiteSpace(fix.ProcessStep))
                {
                    SendTip(fix.FixtureID, Leaver.Before, Common.Resource.Resource.Export10PPM0Send4);
                    return false;
                }
            }
            // int.Parse throws on a non-integer step such as "4a"; the check above only rules out
            // blank values.
            int intProcessStep = int.Parse(fix.ProcessStep);
            //数据源路径
            DirectoryInfo dirOrgPath = new DirectoryInfo(strOrgPath);
            if (!dirOrgPath.Exists)
            {
                // The source directory must exist here; whether it holds any files is checked
                // later, after the MES request is built.
                SendTip(fix.FixtureID, Leaver.Before, Common.Resource.Resource.Export10PPM0Send5);
                return false;
            }
            //备份路径
            DirectoryInfo dirBackupPath = new DirectoryInfo(strbackupPath);
            if (!dirBackupPath.Exists)
            {
                // Each file's parser is given a destination path inside this backup directory, so
                // the directory must exist before any file is read.
                SendTip(fix.FixtureID, Leaver.Before, Common.Resource.Resource.Export10PPM0Send6);
                return false;
            }
           
            MesRequestInfo mesInfo = new MesRequestInfo();
          
            // All ten MES settings must be non-blank, including MesResource and MesOperation,
            // which the CRX modes below replace with looked-up values; one blank setting fails the
            // whole call with CAtlMes0Send15.
            if (!string.IsNullOrWhiteSpace(_config.MesSite)
                && !string.IsNullOrWhiteSpace(_config.MesOperation)
                && !string.IsNullOrWhiteSpace(_config.MesOperVersion)
                && !string.IsNullOrWhiteSpace(_config.MesResource)
                && !string.IsNullOrWhiteSpace(_config.MesUserName)
                && !string.IsNullOrWhiteSpace(_config.MesPasswd)
                && !string.IsNullOrWhiteSpace(_config.MesDcGroupVers)
                && !string.IsNullOrWhiteSpace(_config.MesUser)
                && !string.IsNullOrWhiteSpace(_config.MesAtivityID)
                && !string.IsNullOrWhiteSpace(_config.MesURL))
            {
                mesInfo.MesUserName = _config.MesUserName;
                mesInfo.MesPasswd = _config.MesPasswd;

                mesInfo.Site = _config.MesSite;
                mesInfo.OperatRevision = _config.MesOperVersion;
                mesInfo.DcGroupVerison = _config.MesDcGroupVers;
                mesInfo.User = _config.MesUser;
                mesInfo.ActivityID = _config.MesAtivityID;
                mesInfo.MesTimeOut = _config.MesTimeout;
              
                //dcgroup，如果配置件中设置要求为空，则以复测来区分
                if (string.IsNullOrWhiteSpace(_config.MesDcGroup))
                {
                    // With no DcGroup configured, the retest flag picks the group: a retest posts
                    // "*B", a first test "*A". A configured value overrides both.
                    if (fix.Retest)
                    {
                        mesInfo.DcGroup = "*B";
                    }
                    else
                    {
                        mesInfo.DcGroup = "*A";
                    }
                }
                else
                {
                    mesInfo.DcGroup = _config.MesDcGroup;
                }
                
                string strUrl;

                // In the four CRX modes the MES resource comes from the fixture-to-resource lookup
                // instead of the configuration.
                if (StartModee == StartMode.MIChargeDischargeAutoLineCRX
                    || StartModee == StartMode.MIAgeAutoLineCRX
                    || StartModee == StartMode.MIRestAutoLineCRX || StartModee == StartMode.MIChargeDischargeAutoLineCRXForUpdDataFailed)
                {
                    string strResource = string.Empty;
                    int nDeviceID = 0;

                    if (!this.GetResource_ToFixID(fix.FixtureID, ref strResource, ref nDeviceID))
                    {
                        // The error text carries whatever device ID the failed lookup left in
                        // nDeviceID, which stays 0 if the lookup never set it.
                        fix.Errorr = string.Format(Resource1.Export10PPM1Send4, nDeviceID);
                        SendTip(fix.FixtureID, Leaver.Before, fix.Errorr);
                        return false;
                    }

                    mesInfo.Resource = strResource;
                }
                else
                {
                    mesInfo.Resource = _config.MesResource;
                }

                // The operation lookup covers only three CRX modes; the retest-failed-upload mode
                // keeps the configured operation even though it takes its resource from the lookup
                // above.
                if (StartModee == StartMode.MIChargeDischargeAutoLineCRX
                    || StartModee == StartMode.MIAgeAutoLineCRX
                    || StartModee == StartMode.MIRestAutoLineCRX)
                {
                    int nStationID = 0;
                    int nLayerID = 0;
                    string strOper = string.Empty;

                    if (!this.GetDevStationToFixID(fix.FixtureID, ref strOper, ref nStationID, ref nLayerID))
                    {
                        // The station and layer IDs the failed lookup returned are put into the
                        // tip so the unmatched position is visible.
                        SendTip(fix.FixtureID, Leaver.Before, string.Format(Resource2.paramEmpty, nStationID, nLayerID));

                        return false;
                    }

                    mesInfo.Operation = strOper;
                }
                else
                {
                    mesInfo.Operation = _config.MesOperation;
                }

                strUrl = "";
                
                // GetMesUrl picks the postICResult endpoint for this fixture and start mode; false
                // aborts before any data file is touched.
                if (!GetMesUrl(fix, _config, StartModee, MesUrlType.postICResult, out strUrl))
                {
                    fix.Errorr = Common.Resource.Resource.mesUrlErr;
                    SendTip(fix.FixtureID, Leaver.Before, fix.Errorr);
                    return false;
                }

                mesInfo.URL = strUrl;
            }
            else
            {
                fix.Errorr = string.Format(Common.Resource.Resource.CAtlMes0Send15);
                SendTip(fix.FixtureID, Leaver.Before, fix.Errorr);
                return false;
            }

            if (StartModee == StartMode.MIChargeDischargeAutoLineCRX
                || StartModee == StartMode.MIAgeAutoLineCRX || StartModee == StartMode.MIRestAutoLineCRX || StartModee == StartMode.MIChargeDischargeAutoLineCRXForUpdDataFailed)
            {
                //ControlSystemID的是 2位的数字，MES只支持 2位数字
                //在iBMS中 夹具ID用4位表示 格式如 出库格口 + 格口层数 + 2位数字

                int nMesWantLayerNumber = GetMesWantLayerNumber(fix);

                // "{0:00}" pads to at least two digits, e.g. 7 gives "07" and 12 stays "12"; a
                // value of 100 or more prints all its digits, since the format pads but never
                // truncates.
                mesInfo.ControlSystemID = string.Format("{0:00}", nMesWantLayerNumber);
            }
            else
            {
                //ControlSystemID的是 2位的数字，MES只支持 2位数字
                mesInfo.ControlSystemID = string.Format("{0:00}", fix.FixtureID);
            }

            //ControlSystemID的是 2位的数字，MES只支持 2位数字
            mesInfo.FixId = string.Format("{0:00}", fix.FixtureID);

            // An empty source directory counts as failure, so a true result always means at least
            // one post was attempted and succeeded.
            if (dirOrgPath.GetFileSystemInfos().Count() == 0)
            {
                string err = string.Format(Common.Resource.Resource1.TherrPT1Send8, strOrgPath);
                SendTip(fix.FixtureID, Leaver.Before, err);
                return false;
            }

            bool blOk = false;
            // mesInfo is one object reused for every file, so each per-file field below is
            // overwritten on every pass; blOk becomes true once any single file posts, and later
            // failures do not reset it.
            foreach (var NextFilePath in dirOrgPath.GetFileSystemInfos())
            {
                string strPath = NextFilePath.FullName;
                string strdestPath = strbackupPath + @"\";
                // The file name is the text after the last backslash, so the path must use "\"
                // separators; it is appended to the backup directory to form the parser's
                // destination path.
                string[] strArrPath = strPath.Split(new string[] { @"\" }, StringSplitOptions.None);
                int intLength = strArrPath.Count();
                string strFileName = strArrPath[intLength - 1];
                strdestPath += strFileName;   //最终目标文件路径

                // The name is split on "_": field 0 is the barcode and field 3 the channel. For
                // "C123_A_B_3_X.csv" the barcode is "C123" and the channel "03"; a non-numeric
                // field 3 is kept exactly as written.
                string[] strName = strFileName.Split(new string[] { "_" }, StringSplitOptions.None);
                int nChlField;
                mesInfo.ChannelID = int.TryParse(strName[3], out nChlField) ? string.Format("{0:00}", nChlField) : strName[3];
                mesInfo.StrBarcode = strName[0];
                mesInfo.BackupPath = strbackupPath;
                // Cutting the file name off the full path leaves the directory with its trailing
                // backslash, which is what CapPath holds.
                mesInfo.CapPath = strPath.Substring(0, strPath.Length - strFileName.Length); 

                //需要把全时容量值通过通道号取出来，不能直接取cap值对应的通道,全时容量是一个击穿电芯电容的参数
                int nCurChl = 0;
                // Parsing "03" back gives 3, so the total-capacity key is "3" without padding; a
                // channel that does not parse leaves nCurChl at 0 and looks up key "0".
                Int32.TryParse(mesInfo.ChannelID, out nCurChl);

                if (fix.DictTotalCap.ContainsKey(string.Format("{0}", nCurChl)))
                    mesInfo.TotalCap = fix.DictTotalCap[string.Format("{0}", nCurChl)];
                else
                {
                    // A channel with no total capacity is posted with "0" and logged, instead of
                    // failing the file.
                    mesInfo.TotalCap = string.Format("0");
                    LogFile.LogHit(string.Format("没有计算通道{0}全时容量值", nCurChl));
                }

                CellBGTestParams data4Mes = new CellBGTestParams();  //最终要上抛MES的数据
                

                LogFile.LogHit(string.Format("开始调用解析容量文件接口： ParseBGLogFile 解析文件: {0}", strPath));
                // The parse messages are only logged; the post below runs next with whatever
                // data4Mes holds after this call.
                this.AnalysisCapFile_BG(strPath, strdestPath, intProcessStep, ref data4Mes, out strMsg, out strExMsg);
                LogFile.LogHit(string.Format("调用解析容量文件接口结束： ParseBGLogFile 返回的消息 MSG：{0}  ExMessage: {1}", strMsg, strExMsg));

                // The password goes through MesPasswdEncryptedString before it enters the log
                // line; the other request fields are logged as they will be sent.
                string strMesLog = string.Format(Common.Resource.ResourceN.Export10PPMNLogMES2, mesInfo.Site, mesInfo.MesUserName, MesPasswdEncryptedString(mesInfo.MesPasswd),
                    mesInfo.Operation, mesInfo.OperatRevision, mesInfo.Resource, mesInfo.ControlSystemID, mesInfo.ChannelID, mesInfo.StrBarcode, mesInfo.URL);

                // A fresh response object for each file keeps a previous file's reply from being
                // logged against this one.
                global::AutoLine.WebReference_postIC.mipostICResultExResponse mipostICResultExResponser = new global::AutoLine.WebReference_postIC.mipostICResultExResponse();

                LogMESHit(fix.FixtureID, Leaver.Info, InterfaceType.Module, strMesLog);

                DateTime _st = DateTime.Now;

                //解析数据文件，以及上抛结果
                bool blPosted = this.PostAnalyFileResult(fix, mesInfo, data4Mes, mesOperation, ref mipostICResultExResponser, "");
                // _m is the wall-clock duration of the post in milliseconds, logged together with
                // the reply code and message.
                double _m = (DateTime.Now - _st).TotalMilliseconds;
                // A null @return means the post produced no reply body, which is logged at the
                // Before level instead of Info.
                if (mipostICResultExResponser.@return != null)
                {
                    strMesLog = string.Format(Common.Resource.ResourceN.Export10PPMNLogMES3, _m, mipostICResultExResponser.@return.code, mipostICResultExResponser.@return.message);
                    LogMESHit(fix.FixtureID, Leaver.Info, InterfaceType.Module, strMesLog);
                }
                else
                {
                    strMesLog = string.Format(Common.Resource.Resource.Export10PPM0LogMES1);
                    LogMESHit(fix.FixtureID, Leaver.Before, InterfaceType.Module, strMesLog);
                }

                if (blPosted)
                {
                    blOk = true;
                    LogFile.LogHit(string.Format("调用上抛文件解析结果的MES接口： MipostICResult 成功，上抛的数据文件：{0}", strPath));
                }
                else
                {
                    LogFile.LogHit(string.Format("调用上抛文件解析结果的MES接口： MipostICResult 失败，上抛的数据文件：{0}", strPath));
                }
            }

            if (blOk)
            {
                // In the retest-failed-upload mode UpdateN2ExportCount must also succeed, or the
                // call reports failure even though files were posted.
                if (StartModee == StartMode.MIChargeDischargeAutoLineCRXForUpdDataFailed)
                {
                    if (!UpdateN2ExportCount(fix))
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same flow as the BG variant, with these differences: the retest directory is the backup
        /// path in all four CRX modes, and the whole body sits in a try block that turns any
        /// exception into a tip and a false result. Files whose channel field is missing or
        /// non-numeric are skipped, and the three CRX line modes load timing, temperature and
        /// capacity values from each file before parsing it. The fixture's upload counter and OK
        /// flag are updated, and UpdateN2ExportCount runs after success in all four CRX modes.
        /// </summary>
        private bool AnalyAndPostCapTestData_DG(FixtureStatus fix, eMesOpera mesOperation)
        {
            try
            {
                string strMsg = "";
                string strExMsg = "";
                string strOrgPath = fix.BaseDataPath;
                string strbackupPath = "";
                if (StartModee == StartMode.MIChargeDischargeAutoLineCRX
                || StartModee == StartMode.MIAgeAutoLineCRX
                || StartModee == StartMode.MIRestAutoLineCRX
                || StartModee == StartMode.MIChargeDischargeAutoLineCRXForUpdDataFailed)
                {
                    //重测站中备份目录直接使用配置的重测数据目录。
                    strbackupPath = Config.TrayIDAndRetestPath;
                }
                else
                {
                    strbackupPath = DefaultFormPath + fix.FormationName + @"\" + fix.StrFileName;
                }


                //获取传过来的工序号
                if (string.IsNullOrWhiteSpace(fix.ProcessStep))
                {
                    fix.ProcessStep = ReadIniStr(string.Format("ProcessStep{0}", fix.FixtureID), "");
                    if (string.IsNullOrWhiteSpace(fix.ProcessStep))
                    {
                        SendTip(fix.FixtureID, Leaver.Before, Common.Resource.Resource.Export10PPM0Send4);
                        return false;
                    }
                }


                // A non-integer step makes int.Parse throw, which the catch at the end turns into
                // a tip with the exception message and a false result.
                int intProcessStep = int.Parse(fix.ProcessStep);

                //数据源路径
                DirectoryInfo dirOrgPath = new DirectoryInfo(strOrgPath);
                if (!dirOrgPath.Exists)
                {
                    SendTip(fix.FixtureID, Leaver.Before, Common.Resource.Resource.Export10PPM0Send5 + ":" + strOrgPath);
                    return false;
                }
                //备份路径
                DirectoryInfo dirBackupPath = new DirectoryInfo(strbackupPath);
                if (!dirBackupPath.Exists)
                {
                    SendTip(fix.FixtureID, Leaver.Before, Common.Resource.Resource.Export10PPM0Send6 + ":" + strbackupPath);
                    return false;
                }

                MesRequestInfo mesInfo = new MesRequestInfo();
                // The same ten settings are required as in the BG variant; here the DcGroup is
                // chosen only after the URL lookup, so a failed lookup returns before the group is
                // set.
                if (!string.IsNullOrWhiteSpace(_config.MesSite)
                    && !string.IsNullOrWhiteSpace(_config.MesOperation)
                    && !string.IsNullOrWhiteSpace(_config.MesOperVersion)
                    && !string.IsNullOrWhiteSpace(_config.MesResource)
                    && !string.IsNullOrWhiteSpace(_config.MesUserName)
                    && !string.IsNullOrWhiteSpace(_config.MesPasswd)
                    && !string.IsNullOrWhiteSpace(_config.MesDcGroupVers)
                    && !string.IsNullOrWhiteSpace(_config.MesUser)
                    && !string.IsNullOrWhiteSpace(_config.MesAtivityID)
                    && !string.IsNullOrWhiteSpace(_config.MesURL))
                {
                    mesInfo.MesUserName = _config.MesUserName;
                    mesInfo.MesPasswd = _config.MesPasswd;

                    mesInfo.Site = _config.MesSite;
                    mesInfo.OperatRevision = _config.MesOperVersion;
                    mesInfo.DcGroupVerison = _config.MesDcGroupVers;
                    mesInfo.User = _config.MesUser;
                    mesInfo.ActivityID = _config.MesAtivityID;

                    if (StartModee == StartMode.MIChargeDischargeAutoLineCRX
                        || StartModee == StartMode.MIAgeAutoLineCRX
                        || StartModee == StartMode.MIRestAutoLineCRX || StartModee == StartMode.MIChargeDischargeAutoLineCRXForUpdDataFailed)
                    {
                        string strResource = string.Empty;
                        int nDeviceID = 0;

                        if (!this.GetResource_ToFixID(fix.FixtureID, ref strResource, ref nDeviceID))
                        {
                            fix.Errorr = string.Format(Resource1.Export10PPM1Send4, nDeviceID);
                            SendTip(fix.FixtureID, Leaver.Before, fix.Errorr);
                            return false;
                        }

                        mesInfo.Resource = strResource;
                    }
                    else
                    {
                        mesInfo.Resource = _config.MesResource;
                    }
                    if (StartModee == StartMode.MIChargeDischargeAutoLineCRX
                        || StartModee == StartMode.MIAgeAutoLineCRX
                        || StartModee == StartMode.MIRestAutoLineCRX)
                    {
                        int nStationID = 0;
                        int nLayerID = 0;
                        string strOper = string.Empty;

                        if (!this.GetDevStationToFixID(fix.FixtureID, ref strOper, ref nStationID, ref nLayerID))
                        {
                            SendTip(fix.FixtureID, Leaver.Before,
                                string.Format(Resource2.paramEmpty, nStationID, nLayerID));

                            return false;
                        }

                        mesInfo.Operation = strOper;
                    }
                    else
                    {
                        mesInfo.Operation = _config.MesOperation;
                    }
                    mesInfo.MesTimeOut = _config.MesTimeout;

                    string strUrl = "";
                    if (!GetMesUrl(fix, _config, StartModee, MesUrlType.postICResult, out strUrl))
                    {
                        fix.Errorr = Common.Resource.Resource.mesUrlErr;
                        SendTip(fix.FixtureID, Leaver.Before, fix.Errorr);
                        return false;
                    }

                    mesInfo.URL = strUrl;

                    //dcgroup，如果配置件中设置要求为空，则以复测来区分
                    if (string.IsNullOrWhiteSpace(_config.MesDcGroup))
                    {
                        if (fix.Retest)
                        {
                            mesInfo.DcGroup = "*B";
                        }
                        else
                        {
                            mesInfo.DcGroup = "*A";
                        }
                    }
                    else
                    {
                        mesInfo.DcGroup = _config.MesDcGroup;
                    }
                }
                else
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.CAtlMes0Send15);
                    SendTip(fix.FixtureID, Leaver.Before, fix.Errorr);
                    return false;
                }

                #region  ControlSystemID的是 2位的数字，MES只支持 2位数字

                if (StartModee == StartMode.MIChargeDischargeAutoLineCRX
                    || StartModee == StartMode.MIAgeAutoLineCRX
                    || StartModee == StartMode.MIRestAutoLineCRX
                    || StartModee == StartMode.MIChargeDischargeAutoLineCRXForUpdDataFailed)
                {
                    //在iBMS中 夹具ID用4位表示 格式如 出库格口 + 格口层数 + 2位数字
                    int nMesWantLayerNumber = GetMesWantLayerNumber(fix);
                    mesInfo.ControlSystemID = string.Format("{0:00}", nMesWantLayerNumber);
                }
                else
                {
                    //ControlSystemID的是 2位的数字，MES只支持 2位数字
                    mesInfo.ControlSystemID = string.Format("{0:00}", fix.FixtureID);
                }
                #endregion
                //ControlSystemID的是 2位的数字，MES只支持 2位数字
                mesInfo.FixId = string.Format("{0:00}", fix.FixtureID);

                if (dirOrgPath.GetFileSystemInfos().Count() == 0)
                {
                    string err = string.Format(Common.Resource.Resource1.TherrPT1Send8, strOrgPath);
                    SendTip(fix.FixtureID, Leaver.Before, err);
                    return false;
                }

                bool blOk = false;
                // The counter rises once per call that reaches the file loop, before any post and
                // whatever the posts later return; nothing in this method lowers it.
                fix.MESUpDataAbnormalCount++;

                if (StartModee == StartMode.MIChargeDischargeAutoLineCRX
                    || StartModee == StartMode.MIAgeAutoLineCRX
                    || StartModee == StartMode.MIRestAutoLineCRX)
                {
                    // The procedure path falls back to the ini key "CurrentUseProcedurePath" plus
                    // the fixture ID and is stored on the fixture, the same way the process step
                    // is.
                    if (string.IsNullOrWhiteSpace(fix.CurrentUseProcedurePath))
                    {
                        fix.CurrentUseProcedurePath = ReadIniStr(string.Format("CurrentUseProcedurePath{0}", fix.FixtureID), "");
                    }
                    mesInfo.ProcessfilePath = fix.CurrentUseProcedurePath;

                    string strResource = string.Empty;
                    int nDeviceID = 0;
                    // The resource is looked up again only to log it with the tray code; a failure
                    // here still aborts before any file is posted.
                    if (!this.GetResource_ToFixID(fix.FixtureID, ref strResource, ref nDeviceID))
                    {
                        fix.Errorr = Common.Resource.Resource.device + "：" + nDeviceID + "，" + Common.Resource.Resource.ExportN20Send4;
                        SendTip(fix.FixtureID, Leaver.Before, fix.Errorr);
                        return false;
                    }
                    string strLogMes = string.Format(Resource2.Export10PPM2LogMES1, strResource, fix.TrayCode);
                    LogMESHit(fix.FixtureID, Leaver.Info, InterfaceType.Module, strLogMes);
                }

                foreach (var NextFilePath in dirOrgPath.GetFileSystemInfos())
                {
                    string strPath = NextFilePath.FullName;
                    string strdestPath = strbackupPath + @"\";
                    string[] strArrPath = strPath.Split(new string[] { @"\" }, StringSplitOptions.None);
                    int intLength = strArrPath.Count();
                    string strFileName = strArrPath[intLength - 1];
                    strdestPath += strFileName;   //最终目标文件路径

                    string[] strName = strFileName.Split(new string[] { "_" }, StringSplitOptions.None);
                    // The channel field is parsed first so that "{0:00}" can pad it, for example
                    // "3" becomes "03". A name without a numeric channel field is skipped.
                    int nChlField;
                    // A name with fewer than four "_" fields is skipped as well, so strName[3] is
                    // only read when it exists; a skipped file counts neither as a success nor as
                    // a failure.
                    if (strName.Length < 4 || !int.TryParse(strName[3], out nChlField))
                    {
                        continue;
                    }
                    mesInfo.ChannelID = string.Format("{0:00}", nChlField);
                    mesInfo.StrBarcode = strName[0];
                    mesInfo.BackupPath = strbackupPath;
                    mesInfo.CapPath = strPath.Substring(0, strPath.Length - strFileName.Length);
                    //需要把全时容量值通过通道号取出来，不能直接取cap值对应的通道,全时容量是一个击穿电芯电容的参数
                    int nCurChl = 0;
                    Int32.TryParse(mesInfo.ChannelID, out nCurChl);

                    if (fix.DictTotalCap.ContainsKey(string.Format("{0}", nCurChl)))
                        mesInfo.TotalCap = fix.DictTotalCap[string.Format("{0}", nCurChl)];
                    else
                    {
                        mesInfo.TotalCap = string.Format("0");
                        LogFile.LogHit(string.Format("没有计算通道{0}全时容量值", nCurChl));
                    }

                    string strLogMESPart = string.Empty;

                    if (StartModee == StartMode.MIChargeDischargeAutoLineCRX
                    || StartModee == StartMode.MIAgeAutoLineCRX
                    || StartModee == StartMode.MIRestAutoLineCRX || StartModee == StartMode.MIChargeDischargeAutoLineCRXForUpdDataFailed)
                    {
                        // Channel and barcode prefix every MES log line for this file so lines
                        // from different cells can be told apart; outside the four CRX modes the
                        // prefix stays empty.
                        strLogMESPart = string.Format("[chlNumbel]{0}[chlNumbel]&[Barcode]{1}[Barcode]>>>", mesInfo.ChannelID, mesInfo.StrBarcode);
                    }

                    if (StartModee == StartMode.MIChargeDischargeAutoLineCRX
                        || StartModee == StartMode.MIAgeAutoLineCRX
                        || StartModee == StartMode.MIRestAutoLineCRX)
                    {
                        // LoadFormTestData fills start time, start temperature, highest
                        // temperature, output times and CAPAC4/CAPAC7 on mesInfo; a false result
                        // is only logged and the file is still parsed and posted.
                        if (LoadFormTestData(fix, strPath, mesInfo))
                        {
                            if (_config.MesOperation == "CAPAC4" && string.IsNullOrWhiteSpace(mesInfo.CAPAC7))
                            {
                                LogFile.LogErr(string.Format("夹具{0} 获取条码：{1}相应的CAPAC全容量(第7步全容量）为空", fix.FixtureID, mesInfo.StrBarcode));
                            }
                        }
                        else
                        {
                            LogFile.LogErr(string.Format("夹具{0}加载单个电芯的测试数据文件：{1} 失败，无法获取需要的参数", fix.FixtureID, strPath));
                        }
                    }

                    CellDGTestParams data4Mes = new CellDGTestParams();  //最终要上抛MES的数据
                    LogFile.LogHit(string.Format("开始调用解析容量文件接口： ParseDGLogFile 解析文件: {0}", strPath));
                    this.AnalysisCapFile_DG(strPath, strdestPath, intProcessStep, ref data4Mes, out strMsg, out strExMsg);
                    LogFile.LogHit(string.Format("调用解析容量文件接口结束： ParseDGLogFile 返回的消息 MSG：{0}  ExMessage: {1}", strMsg, strExMsg));

                    string strMesLog = string.Format(Common.Resource.ResourceN.Export10PPMNLogMES2, mesInfo.Site, mesInfo.MesUserName, MesPasswdEncryptedString(mesInfo.MesPasswd),
                        mesInfo.Operation, mesInfo.OperatRevision, mesInfo.Resource, mesInfo.ControlSystemID, mesInfo.ChannelID, mesInfo.StrBarcode, intProcessStep, mesInfo.URL);

                    global::AutoLine.WebReference_postIC.mipostICResultExResponse mipostICResultExResponser = new global::AutoLine.WebReference_postIC.mipostICResultExResponse();

                    LogMESHit(fix.FixtureID, Leaver.Info, InterfaceType.Module, strLogMESPart + strMesLog);

                    DateTime _st = DateTime.Now;
                    //解析数据文件，以及上抛结果
                    bool blPosted = this.PostAnalyFileResult(fix, mesInfo, data4Mes, mesOperation, ref mipostICResultExResponser, strLogMESPart);
                    double _m = (DateTime.Now - _st).TotalMilliseconds;

                    if (mipostICResultExResponser.@return != null)
                    {
                        strMesLog = string.Format(Common.Resource.ResourceN.Export10PPMNLogMES3, _m, mipostICResultExResponser.@return.code, mipostICResultExResponser.@return.message);
                        LogMESHit(fix.FixtureID, Leaver.Info, InterfaceType.Module, strLogMESPart + strMesLog);
                    }
                    else
                    {
                        strMesLog = string.Format(Common.Resource.Resource.Export10PPM0LogMES1);
                        LogMESHit(fix.FixtureID, Leaver.Before, InterfaceType.Module, strLogMESPart + strMesLog);
                    }

                    if (blPosted)
                    {
                        blOk = true;
                        // MESUpDataIsOK is set on the first successful post and is never cleared
                        // in this method.
                        fix.MESUpDataIsOK = true;
                        LogFile.LogHit(string.Format("调用上抛文件解析结果的MES接口： MipostICResult 成功，上抛的数据文件：{0}", strPath));
                        LogMESHit(fix.FixtureID, Leaver.Info, InterfaceType.Module, strLogMESPart + string.Format(Resource1.Export10PPM1LogMES1, strPath));
                    }
                    else
                    {
                        LogFile.LogHit(string.Format("调用上抛文件解析结果的MES接口： MipostICResult 失败，上抛的数据文件：{0}", strPath));
                        LogMESHit(fix.FixtureID, Leaver.Info, InterfaceType.Module, strLogMESPart + string.Format(Resource1.Export10PPM1LogMES1, strPath));
                    }
                }

                if (blOk)
                {
                    // In all four CRX modes a successful upload also needs UpdateN2ExportCount to
                    // succeed; other modes return true as soon as one file has posted.
                    if (StartModee == StartMode.MIChargeDischargeAutoLineCRX
                    || StartModee == StartMode.MIAgeAutoLineCRX
                    || StartModee == StartMode.MIRestAutoLineCRX
                    || StartModee == StartMode.MIChargeDischargeAutoLineCRXForUpdDataFailed)
                    {
                        if (!UpdateN2ExportCount(fix))
                        {
                            return false;
                        }
                    }

                    return true;
                }
                return false;

            }
            catch (Exception ee)
            {
                // Any exception from the steps above, including directory access and int.Parse,
                // ends here: the message goes to the fixture tip and the full exception text to
                // the error log.
                SendTip(fix.FixtureID, Leaver.Before, ee.Message);
                LogFile.LogErr("解析和上抛AG测试数据异常：" + ee.ToString());
                return false;
            }

        }

        /// <summary>
        /// Reads one cell's CSV and sets start time and temperature, highest temperature, both
        /// output times and the step-4 and step-7 capacities on mesInfo. Any exception, including
        /// the one thrown for too few columns, is logged and gives false.
        /// </summary>
        private bool LoadFormTestData(FixtureStatus fix, string strPath, MesRequestInfo mesInfo)
        {
            try
            {
                CsvStreamReader reader = new CsvStreamReader(strPath);
                // These column indexes are used as they stand for unlisted start modes. The aging
                // modes move the temperature to column 12 and need at least 13 columns, while the
                // charge-discharge and rest modes keep these values and need at least 11.
                int colTime = 9;  //cap回写文件，第一步静置开始时间，若为大气老化，则应该取对应的大气计时开始时间
                int colTemp = 11;
                int colStep = 4;
                int colCap = 7;

                if (StartModee == StartMode.MIAgeAutoLine || StartModee == StartMode.IagingAutoLineNRX
                    || StartModee == StartMode.MIAgeAutoLineCRX)
                {
                    if (reader.ColCount < 13)
                    {
                        throw new Exception(string.Format(Resource2.LoadFormTestDataCsvColLess, strPath, 13));
                    }
                    colTime = 9;
                    colTemp = 12;
                }
                else if (StartModee == StartMode.MIChargeDischargeAutoLine
                    || StartModee == StartMode.MIChargeDischargeAutoLineCRX
                    || StartModee == StartMode.MIRestAutoLineCRX
                    || StartModee == StartMode.MIRestAutoLine
                    || StartModee == StartMode.NRXChargeDischargeLine
                    || StartModee == StartMode.NRXRestLine
                    || StartModee == StartMode.NRXChargeDischargeLineNoDevLogin
                    || StartModee == StartMode.NRXMergeChargeDischargeLine
                    || StartModee == StartMode.NRXMergeRestLine)
                {
                    if (reader.ColCount < 11)
                    {
                        throw new Exception(string.Format(Resource2.LoadFormTestDataCsvColLess, strPath, 11));
                    }
                    colTime = 9;
                    colTemp = 11;
                    colStep = 4;
                    colCap = 7;
                }
                else
                {
                    // Unlisted modes only log this and continue with the default columns; no
                    // column count check is made for them.
                    LogFile.LogErr("未定义的启动模式,按默认格式获取启动温度和启动时间");
                }

                //寻找启动时间和启动温度
                string strTime = string.Empty;
                string strTemp = string.Empty;
                string strStepNO = string.Empty;
                string strCap = string.Empty;


                // Both start fields are cleared first because mesInfo is shared across files, so
                // the loop below never keeps the previous cell's values.
                mesInfo.FOSTATIME = string.Empty;
                mesInfo.FOSTARTTEMP = string.Empty;


                double maxTemp = 0;

                // Rows 2 through RowCount inclusive are scanned; the reader's indexer takes the
                // row first and the column second.
                for (int i = 2; i <= reader.RowCount; i++)
                {
                    strTime = reader[i, colTime];
                    strTemp = reader[i, colTemp];
                    strStepNO = reader[i, colStep];
                    strCap = reader[i, colCap];

                    //启动工艺，启动时间和启动温度
                    if (string.IsNullOrWhiteSpace(mesInfo.FOSTATIME) || string.IsNullOrWhiteSpace(mesInfo.FOSTARTTEMP))
                    {
                        // The start pair is overwritten on every row until both values are
                        // non-blank, so it comes from the first row that has both; e.g. a blank
                        // time in row 2 and values in row 3 gives row 3's pair.
                        mesInfo.FOSTATIME = strTime;
                        mesInfo.FOSTARTTEMP = strTemp;
                    }

                    //寻找最大温度
                    double curTemp = 0;
                    // Unparseable temperatures are ignored; because maxTemp starts at 0, a file
                    // whose temperatures are all negative or unparseable reports "0".
                    if (double.TryParse(strTemp, out curTemp))
                    {
                        if (maxTemp < curTemp)
                        {
                            maxTemp = curTemp;
                        }
                    }
                    //寻找上抛时间
                    if (!string.IsNullOrWhiteSpace(strTime))
                    {
                        // Each non-blank time overwrites the previous one, so both output times
                        // end up as the last non-blank time in the file.
                        mesInfo.CapOutTime = strTime;
                        mesInfo.ICOutTime = strTime;
                    }

                    //通道上抛容量根据工序取值
                    if (strStepNO == "4")
                    {
                        // The step column is compared as exact text, so "4" matches but "04" or "
                        // 4" does not; when several rows have step 4 the last one wins, and step 7
                        // behaves the same way.
                        mesInfo.CAPAC4 = strCap;
                    }
                    if (strStepNO == "7")
                    {
                        mesInfo.CAPAC7 = strCap;
                    }
                }

                // The highest temperature is written with the default ToString, so its decimal
                // separator follows the current culture.
                mesInfo.HighTemp = maxTemp.ToString();
                //通道数据处理一下，保留两位小数以上抛给MES
                double dtTemp1 = 0;
                double dTemp2 = 0;
                if (double.TryParse(mesInfo.CAPAC4, out dtTemp1))
                {
                    // Capacities are rounded to two decimals, e.g. 3.14159 becomes "3.14"; a
                    // capacity that is missing or does not parse is posted as "0".
                    mesInfo.CAPAC4 = (Math.Round(dtTemp1, 2)).ToString();
                }
                else
                {
                    mesInfo.CAPAC4 = "0";
                }

                if (double.TryParse(mesInfo.CAPAC7, out dTemp2))
                {
                    mesInfo.CAPAC7 = (Math.Round(dTemp2, 2)).ToString();
                }
                else
                {
                    mesInfo.CAPAC7 = "0";
                }

                return true;
            }
            catch (Exception ee)
            {
                LogFile.LogErr(ee.ToString());
                return false;
            }
        }

        /// <summary>
        /// Reads a CSV that must have at least 9 columns and returns in strStartTime the first
        /// non-blank value of column 9 from row 2 on. If no such row exists, strStartTime ends as
        /// the last row's blank value, or keeps the caller's value when there are no rows from 2
        /// on, and the method still returns true. Exceptions, including the column check, are
        /// logged and give false.
        /// </summary>
        private bool LoadSocTestData(FixtureStatus fix, string strPath, ref string strStartTime)
        {
            try
            {
                CsvStreamReader reader = new CsvStreamReader(strPath);

                if (reader.ColCount < 9)
                {
                    throw new Exception("csv column count error");
                }

                //寻找启动时间
                for (int i = 2; i <= reader.RowCount; i++)
                {
                    strStartTime = reader[i, 9];
                    if (!string.IsNullOrWhiteSpace(strStartTime))
                        break;
                }
                return true;
            }
            catch (Exception ee)
            {
                LogFile.LogErr(ee.ToString());
                return false;
            }
        }
    }
}
