/*
 * Starts a fixture's test on its devices. Send issues at most one start command per call. It marks
 * each device it reaches as pending in DicStartFlag and sends to the first device that has
 * barcodes, is neither confirmed nor rejected, and passes the ZWJ version check. OnStartAnswer is
 * fed by network events. It turns a pending flag into success, or records the device in
 * ListStartFailDevID, for every fixture in the Starting progress that waits on that device.
 * AllStarted reports when every device with barcodes has confirmed. RunStarting holds fix.m_locker
 * around AllStarted and Send, which is the same lock OnStartAnswer takes per fixture.
 */
using AutoLineLogistics.Static;
using Common;
using Resource = Common.Resource;
using static Common.AutoLinePlusConfig;
using System.Collections.Generic;
using System.Linq;
using Network;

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
            // Without start parameters nothing is sent, and bCheckStep and ListStepInfo keep their
            // values.
            if (send == null)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.Logistics, Resource.Resource.IssuedStartupProcessStepIssuedAParameterCanNotBeEmptyPleaseObtainInformationBarCodeAndOtherProcessStep);
                return;
            }

            // A missing or disconnected client also ends the call before any device is marked
            // pending.
            if (ConfigVariable.Instance.Client == null || !ConfigVariable.Instance.Client.Connected)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.Logistics, Resource.Resource.StartupTestFailedServerOffline);
                return;
            }
            // The loop stops after the first command sent. A device still pending (flag false) is
            // not skipped, so it gets the command again on later calls until its answer arrives.
            // Example: devices 1 and 2 have barcodes; a call sends to 1; once 1 answers success,
            // the next call skips 1 and sends to 2.
            foreach (KeyValuePair<ushort, List<BarcodeDefine>> item in send.btDevIDAndListBarcode)
            {
                List<StepDefine> listStepDefine = null;
                ushort usDev = item.Key;
                if (fix.DicStartFlag.ContainsKey(usDev) && fix.DicStartFlag[usDev])
                {
                    LogFile.LogDebug(string.Format(Resource.Resource2.ClampDeviceHasBeenStartedSuccessfully, fix.FixtureID, usDev));
                    continue;
                }
                // Devices rejected through OnStartAnswer are passed over without touching their
                // flag.
                if (fix.ListStartFailDevID.Contains(item.Key))
                {
                    continue;
                }
                else
                {
                    // Marks the device as pending until its start answer arrives (OnStartAnswer).
                    fix.DicStartFlag[usDev] = false;//写入一个默认值
                }
                //条码为空时不发启动命令
                List<BarcodeDefine> ListBarcode = item.Value;
                if (ListBarcode.Count == 0)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.Local, string.Format(Resource.Resource1.Thread1Send8, usDev));
                    // An empty barcode list skips this device; later devices are still considered.
                    continue;
                }

                //获取单炉参数
                if (send.btDevIDAndStepDefine != null && send.btDevIDAndStepDefine.ContainsKey(usDev))
                {
                    // Per-device step definitions are optional; without an entry, null is passed
                    // on.
                    listStepDefine = send.btDevIDAndStepDefine[usDev];
                }

                //发送之前检查仪器的ZWJ版本
                if (!CheckZwjVer(fix.FixtureID, send.devType, usDev, send.step))
                {
                    // A failed version check moves on to the next device instead of ending the
                    // loop, so one device that fails the check does not block the others.
                    continue;
                }

                ConfigVariable.Instance.Client.SendStartStep(send.devType, usDev, send.step, ListBarcode, sysConfig, listStepDefine);
                break;
            }
            // These resets run whenever the loop ends, whether a command was sent or not.
            fix.bCheckStep = false;
            fix.ListStepInfo.Clear();
        }
        /// <summary>
        /// 夹具要启动的各设备(有条码的)都已启动成功
        /// </summary>
        public static bool AllStarted(FixStatusPlus fix)
        {
            SendStartParam send = fix.sendStartParam;
            if (send == null)
            {
                return false;
            }
            // Only devices with at least one barcode count. Example: {1: two barcodes, 2: none}
            // with DicStartFlag {1: true} gives true. With no device holding barcodes the result
            // is false.
            List<ushort> listDev = send.btDevIDAndListBarcode.Where(item => item.Value.Count > 0).Select(item => item.Key).ToList();
            bool bStarted;
            return listDev.Count > 0 && listDev.All(dev => fix.DicStartFlag.TryGetValue(dev, out bStarted) && bStarted);
        }

        /// <summary>
        /// 设备对启动(Send 所发)的应答: 交给处于启动流程、在等该设备应答的夹具.
        /// 启动成功记入 DicStartFlag; 启动失败(启动信息、工步、启动、启动确认被拒)记入 ListStartFailDevID 并提示
        /// </summary>
        public static void OnStartAnswer(NetEvent e)
        {
            string strFailed;
            // strFailed carries the outcome: null means success, text means a rejection. Any other
            // message type is not a start answer and is ignored.
            switch (e.MsgType)
            {
                case NetEvent.type.SendStartSuccess:
                    strFailed = null;
                    break;
                case NetEvent.type.SendChlInfo_Failed:
                    strFailed = Resource.Resource.failedSendChlInfo;
                    break;
                case NetEvent.type.SendStep_Failed:
                    strFailed = Resource.Resource.failedSendStep;
                    break;
                case NetEvent.type.SendStart_Failed:
                    strFailed = Resource.Resource.failedSendStart;
                    break;
                case NetEvent.type.StartConfirm_Failed:
                    strFailed = Resource.Resource.failedStartConfirm;
                    break;
                default:
                    return;
            }
            // Answers for another device type are dropped.
            if (e.DevTypee != ConfigVariable.Instance.devType)
            {
                return;
            }
            // The loop runs over a copy of the fixture list, so the list may change while an
            // answer is handled.
            foreach (FixStatusPlus fix in ConfigVariable.Instance.ListFixStatusPlus.ToArray())
            {
                lock (fix.m_locker)
                {
                    bool bStarted;
                    // A fixture accepts the answer only if it is in Starting and has a flag for
                    // this device that is still false. Confirmed devices and devices never sent to
                    // are left alone. Several fixtures waiting on the same device id all take the
                    // answer.
                    if (fix.Progres != LineStatusProgress.alStatusProgress.Starting || !fix.DicStartFlag.TryGetValue(e.DevID, out bStarted) || bStarted)
                    {
                        continue;
                    }
                    if (strFailed == null)
                    {
                        fix.DicStartFlag[e.DevID] = true;
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.Logistics, string.Format(Resource.Resource2.ClampDeviceHasBeenStartedSuccessfully, fix.FixtureID, e.DevID));
                    }
                    else
                    {
                        // Each device appears in the failure list at most once.
                        if (!fix.ListStartFailDevID.Contains(e.DevID))
                        {
                            fix.ListStartFailDevID.Add(e.DevID);
                        }
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.Error, string.Format("{0} {1}:{2}", Resource.Resource.device, e.DevID, strFailed));
                    }
                }
            }
        }

        /// <summary>
        /// 发送之前检查仪器的ZWJ版本
        /// </summary>
        private static bool CheckZwjVer(int nFixID, Common.DevType.type deviceType, ushort sDevID, Step step)
        {
            // A device the client cannot find is not checked, and the start goes ahead.
            Device device = ConfigVariable.Instance.Client.LookForDev(deviceType, sDevID);
            if (device == null) return true;
            step.CheckZwjVer(device, ConfigVariable.Instance.SysConfig.GlobalPrtApplyToAll);
            // Any entry left in ListCheckErr after the check blocks the start and is reported as
            // one message.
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
