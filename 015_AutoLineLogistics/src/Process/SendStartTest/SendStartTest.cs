using AutoLineLogistics.Static;
using Common;
using Resource = Common.Resource;
using static Common.AutoLinePlusConfig;
using System.Collections.Generic;

namespace AutoLineLogistics.Process.SendStartTest
{
    public static class SendStartTest
    {
        /// <summary>
        /// 发送启动测试命令（发送启动参数）
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="sysConfig"></param>
        public static void Send(FixStatusPlus fix, SysConfigParam sysConfig)
        {
            SendStartParam send = fix.sendStartParam;
            if (send == null)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.Logistics, Resource.Resource.IssuedStartupProcessStepIssuedAParameterCanNotBeEmptyPleaseObtainInformationBarCodeAndOtherProcessStep);
                return;
            }

            if (ConfigVariable.Instance.Client == null || !ConfigVariable.Instance.Client.Connected)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.Logistics, Resource.Resource.StartupTestFailedServerOffline);
                return;
            }
            // Each pass sends to at most one device and then breaks, so one device is started per
            // call; started or failed devices are skipped.
            foreach (KeyValuePair<ushort, List<BarcodeDefine>> item in send.btDevIDAndListBarcode)
            {
                List<StepDefine> listStepDefine = null;
                ushort usDev = item.Key;
                // Already started devices are skipped so repeated calls do not restart them.
                if (fix.DicStartFlag.ContainsKey(usDev) && fix.DicStartFlag[usDev])
                {
                    LogFile.LogDebug(string.Format(Resource.Resource2.ClampDeviceHasBeenStartedSuccessfully, fix.FixtureID, usDev));
                    continue;
                }
                if (fix.ListStartFailDevID.Contains(item.Key))
                {
                    continue;
                }
                else
                {
                    // Marks the device as pending until its start is confirmed elsewhere.
                    fix.DicStartFlag[usDev] = false;//写入一个默认值
                }
                //条码为空时不发启动命令
                List<BarcodeDefine> ListBarcode = item.Value;
                if (ListBarcode.Count == 0)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.Local, string.Format(Resource.Resource1.Thread1Send8, usDev));
                    // An empty barcode list stops the whole pass; later devices wait for the next
                    // call.
                    break;
                }

                //获取单炉参数
                if (send.btDevIDAndStepDefine != null && send.btDevIDAndStepDefine.ContainsKey(usDev))
                {
                    listStepDefine = send.btDevIDAndStepDefine[usDev];
                }

                //发送之前检查仪器的ZWJ版本
                CheckZwjVer(fix.FixtureID, send.devType, usDev, send.step);

                ConfigVariable.Instance.Client.SendStartStep(send.devType, usDev, send.step, ListBarcode, sysConfig, listStepDefine);
                break;
            }
            // Cleared even when nothing was sent this pass.
            fix.bCheckStep = false;
            fix.ListStepInfo.Clear();
        }
        /// <summary>
        /// 发送之前检查仪器的ZWJ版本
        /// </summary>
        private static bool CheckZwjVer(int nFixID, Common.DevType.type deviceType, ushort sDevID, Step step)
        {
            Device device = ConfigVariable.Instance.Client.LookForDev(deviceType, sDevID);
            // An unknown device skips the version check and counts as passing.
            if (device == null) return true;
            step.CheckZwjVer(device, ConfigVariable.Instance.SysConfig.GlobalPrtApplyToAll);
            if (step.ListCheckErr.Count > 0)
            {
                string strErr = step.GetCheckZwjVerStr(step.ListCheckErr);
                ConfigVariable.Instance.logInfo.SendTip(nFixID, Log.Leaver.Local, strErr);
                return false;
            }
            return true;
        }
    }

}
