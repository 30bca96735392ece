/*
 * Gets the step program for a fixture through the R7 WCF interface. The fixture's configured name
 * is sent to the dispatch service, which answers with a file location that is either a local path
 * or a URL to download. The resulting local path is stored on the fixture and loaded by
 * LocalStep.GetLocalStepToFile. Run dispatches on the configured WCF type and turns exceptions
 * into a null result; with analog docking enabled, the call is replaced by the single XML file of
 * the unified local directory.
 */
using AutoLineLogistics.Offer.Other;
using AutoLineLogistics.Static;
using BatMes.Service.Model;
using BatMes.Service.SDK.Fc;
using Common;
using static Common.AutoLinePlusConfig;
using static Common.Log;
using Common.Resource;
using Bramedor.BTS.Service;
using System;
using System.IO;
using System.Net;
using WCFManager;
using static WCFManager.IWCSInterface;

namespace AutoLineLogistics.Process.GetStep
{
    /// <summary>
    /// WCF接口获取工步
    /// </summary>
    public class WCFStep
    {
        /// <summary>
        /// 运行获取工步
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public Step Run(FixStatusPlus fix)
        {
            try
            {
                // Only the R7 WCF type is handled; any other type gets a not-implemented tip and
                // null.
                if (ConfigVariable.Instance.ConfigPlus.currWCFType == MethodOfObta.WCFType.R7WCF)
                    return R7WCFGetStep(fix);

                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.MESSAGE, Resource.WcfStepSelectedTypeNotImplement);
                return null;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("WCFStep Run Exception:" + ex.ToString());
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, Resource.GetStepFailFromWcf + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// WCF获取工步(R7)
        /// </summary>
        /// <returns></returns>
        private Step R7WCFGetStep(FixStatusPlus fix)
        {
            AutoLineConfigPlus setconfig = ConfigVariable.Instance.ConfigPlus;
            // A fixture without an entry in dicFixIDRename has no name to send, so it fails before
            // any call.
            if (!setconfig.dicFixIDRename.ContainsKey(fix.FixtureID))
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, Resource.FixLineNickNotExist);
                return null;
            }
            string ServerID = setconfig.dicFixIDRename[fix.FixtureID];//改为根据工位对应的名称传入参数
            //返回值
            WcfReturnResult Wcfres = default(WcfReturnResult);
            FileSetting ServiceFile = new FileSetting();
            IWCSInterface wcsInterface = new IWCSInterface(setconfig.ProvideServiceAddress_R7WCF);
            // Only the service call, or its simulation, runs inside the FuncTime scope, which is
            // disposed once that call returns.
            using (var ft = new FuncTime("R7WCFGetStep", 10))
            {
                //模拟对接启用
                if (setconfig.WCFAnalogDocking)
                {
                    Wcfres.resultCode = ResultCodeType.Success;
                    ServiceFile.FilePathType = FilePathType.Local;
                    ServiceFile.FilePath = LocalStep.GetLocalStepFilePath(fix);
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.WARN, Resource.SimWcfStep);
                }
                else
                {
                    // ServiceFile is passed by ref, so the path type and path read below are
                    // whatever the call leaves in it.
                    Wcfres = wcsInterface.TestFileWithBatmesResult(ServerID, ref ServiceFile, setconfig.DispatchServiceAddress_R7WCF, setconfig.TransferMode);//调度
                }
            }
            // When enabled, the returned file description is serialized with Json.NET and shown as
            // a warning tip before the result code is examined, so this happens even for a failed
            // call.
            if (setconfig.IsPrintInterfaInfo)
            {
                //打印接口显示结果
                string strJson = string.Format(Resource1.InterfaceCallInfo_TestFileWithBatmesResult, Newtonsoft.Json.JsonConvert.SerializeObject(ServiceFile));
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.WARN, strJson);
            }
            if (Wcfres.resultCode != ResultCodeType.Success)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, string.Format(Resource2.Minicell2LogDPT1, Wcfres.resultCode , Wcfres.resultMessage));
                return null;
            }

            string strPath = "";
            if (ServiceFile.FilePathType == FilePathType.Url)
            {
                using (WebClient myWebClient = new WebClient())
                {
                    string DPTServerFullPath = ServiceFile.FilePath;//文件ftp全路径
                    try
                    {
                        string strDir = string.Format("{0}\\fileUrl\\{1}", Environment.CurrentDirectory, fix.FixtureID);
                        DirectoryInfo strdownDir = new DirectoryInfo(strDir);
                        // Create does nothing if the folder already exists.
                        strdownDir.Create();
                        strPath = string.Format("{0}\\{1}", strDir, Path.GetFileName(DPTServerFullPath));
                        myWebClient.DownloadFile(DPTServerFullPath, strPath);
                    }
                    catch
                    {
                        // Any download failure returns null; strPath is still empty in the tip if
                        // the failure came before it was built.
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, string.Format(Resource2.DownloadFileSaveFailFromDispatch, DPTServerFullPath, strPath));
                        return null;
                    }
                }
            }
            else
                strPath = ServiceFile.FilePath;//直接读

            // Exceptions from GetLocalStepToFile, such as a missing file, propagate to Run's
            // catch.
            fix.strStepilePath = strPath;//保存标准源文件的路径
            return LocalStep.GetLocalStepToFile(fix, strPath);
        }
    }
}
