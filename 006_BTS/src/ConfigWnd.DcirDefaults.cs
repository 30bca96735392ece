/*
 * Builds default settings for several automated-line variants of the BTS82 device type, one
 * private method per variant, each editing the shared SystemSet it is given in place. Every method
 * sets the split-file barcode layout and row width on sysSet, calls SetDefaultAutoLineConfig, then
 * replaces the step-limit and step-type lists. Each one then loads the AutoLineSysConfig stored
 * under a variant key, overwrites topology counts and flags, rebuilds ListFixtureConfig from
 * nested loops that turn device, unit and channel numbers into fixture entries, and saves the
 * object back under the same key. All but the C100 method then write a list of PLC status types to
 * a display file named after that key. Fields a method does not assign keep whatever LoadConfig
 * returned, while the fixture list is always cleared before it is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Common;
using BTSJudgOKNG = Common.BTSJudgOKNG;
using Regedit;
using AutoLine;
using System.Xml.Serialization;
using BTSDALib;

namespace BTS
{
    public partial class ConfigWnd : Form
    {
        /// <summary>
        /// Sets the C100 defaults: no shared Zwj, two devices per fixture, each device wired for 72
        /// channels, so the saved fixture list holds 144 entries with Index 0 to 143 across both
        /// devices. Unlike every other method here it writes no PLC display file, and like JNDCR
        /// and XJTN it uses DevCountEachFixture and FixCountEachPlc rather than FixCountEachDev and
        /// DevCountEachPlc.
        /// </summary>
        private void SetDefaultC100Config(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.SplitFileType;

            sysSet.SplitChlCount = 16;      // 设置默认拆分文件的分割通道数
            sysSet.ChlCountEachRow = 16;      // 设置默认一行的通道数

            // SetDefaultAutoLineConfig runs before the two list replacements, so anything it
            // leaves in ListSysStepLimit or ListStepType is discarded by the Clear calls that
            // follow.
            SetDefaultAutoLineConfig(sysSet);

            // Clear then AddRange replaces the list instead of appending to it, so applying these
            // defaults twice does not duplicate entries.
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);


            // The key passed to LoadConfig must match the one passed to SaveConfig at the end, or
            // the edits are stored under a different config. Fields not assigned below keep the
            // values LoadConfig returned.
            AutoLineSysConfig c100 = AutoLineSysConfig.LoadConfig("C100");
            c100.DevType = "BTS82";

            // 一个Zwj对应一个炉子
            c100.OneZwjSomeFix = false;
            // 1匣2设备
            c100.DevCountEachFixture = 2;
            // 每1PLC带4匣夹具
            c100.FixCountEachPlc = 4;
            // 1个PLC
            c100.PlcCount = 1;
            // 1匣16楼层
            c100.FloorCountEachFix = 16;
            // Clearing before the loop keeps entries from the loaded config out of the rebuilt
            // list; without it the saved list would hold old and new entries together.
            c100.ListFixtureConfig.Clear();

            c100.IsStepBIS = true;
            c100.IsBarcodeCustom = true;
            c100.IsAddCap = true;
            c100.IsAddEng = true;
            
            c100.IsLoadTxt = true;

            c100.MaxProtectChlCount = 10;   // 设置连续报错误的通道数阈值， 连续报10个错误通道后取消后续的通道自动分析

            c100.MatchBarcodeAndStepName = true;     // 设置默认条码和文件名都需要匹配

            // A path already stored in the loaded config is kept; only a null, empty or whitespace
            // value is replaced with the default scan folder.
            if (string.IsNullOrWhiteSpace(c100.TrayIDAndRetestPath))
            {
                c100.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }

            // iIndex runs across both devices (0 to 71 for device 1, 72 to 143 for device 2),
            // while iUnitCount restarts for each device and caps it at 72. The loops offer 5 × 16
            // = 80 slots per device, so each device fills units 1 to 4 completely and unit 5 only
            // up to channel 8.
            int iIndex = 0;
            for (int dev = 0; dev < c100.DevCountEachFixture; dev++)
            {
                int iUnitCount = 0;
                for (int unit = 0; unit < 5; unit++)
                {
                    for (int chl = 0; chl < 16; chl++)
                    {
                        if (iUnitCount >= 72)
                        {
                            break;
                        }
                        FixtureConfig fixConfig = new FixtureConfig();
                        // DevID is 1-based here (dev + 1), while the later multi-fixture variants
                        // store 0 or the raw 0-based loop index.
                        fixConfig.DevID = (ushort)(dev + 1);
                        fixConfig.UnitID = (byte)(unit + 1);
                        fixConfig.ChlID = chl + 1;
                        // 备注
                        fixConfig.Remark = string.Format("{0}-{1}", iIndex / c100.FloorCountEachFix + 1, iIndex % c100.FloorCountEachFix + 1);
                        // 按序号累加
                        fixConfig.Index = iIndex;
                        // The remark set above splits iIndex into a group and a position using
                        // FloorCountEachFix, which is still 16 at this point: iIndex 0 gives
                        // "1-1", iIndex 17 gives "2-2", iIndex 143 gives "9-16".
                        c100.ListFixtureConfig.Add(fixConfig);
                        iIndex++;
                        iUnitCount++;

                        // 一个设备最多72个通道
                        if (iUnitCount >= 72)
                        {
                            // This break only leaves the channel loop; on device 1 it fires at
                            // unit index 4, the last unit, so the unit loop ends on its own.
                            break;
                        }
                        // On the 144th entry the per-device cap above is reached on the same pass
                        // and breaks first, so this check matters only if the per-device limit is
                        // changed.
                        if (iIndex >= 2 * 72)
                        {
                            break;
                        }
                    }
                    // This outer check is what ends the unit loop on the last device; every break
                    // in the channel loop leaves only the innermost loop.
                    if (iIndex >= 2 * 72)
                    {
                        break;
                    }
                }
            }

            // FloorCountEachFix becomes 22 only after the loop, so the remarks were built with 16
            // while the saved config holds 22; moving this line above the loop would change every
            // remark.
            c100.FloorCountEachFix = 22;

            AutoLineSysConfig.SaveConfig(c100, "C100");
        }
    
        /// <summary>
        /// Sets the WXDcir defaults: one PLC, one device, one fixture of 25 channels at one channel
        /// per floor, a three-entry judgment map and DCR step conditions, then writes the WXDcir
        /// PLC display file.
        /// </summary>
        private void SetDefaultWXDcirConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.SplitFileType;
            sysSet.SplitChlCount = 25;      // 设置默认拆分文件的分割通道数
            sysSet.ChlCountEachRow = 25;      // 设置默认一行的通道数
            // The barcode count per unit matches the 25-channel split and row width, and the 25
            // fixture entries built below.
            sysSet.BarcodeCountEachUnit = 25;    // 一个拆分子母板的条码数

            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.Show;

            AutoLineSysConfig wxDcir = AutoLineSysConfig.LoadConfig("WXDcir");
            wxDcir.DevType = "BTS82";

            // 一个Zwj对应多个夹具
            wxDcir.OneZwjSomeFix = true;
            // 1FIX
            wxDcir.FixCountEachDev = 1;
            // 1DEV
            wxDcir.DevCountEachPlc = 1;
            // 1个PLC
            wxDcir.PlcCount = 1;
            // 1层1通道
            wxDcir.FloorChlCount = 1;
            // 1匣25楼层 25通道
            wxDcir.FloorCountEachFix = 25;

            // 冷却位
            wxDcir.CoolFixCount = 0;

            // Cleared so the 25-entry loop below rebuilds the list from scratch rather than adding
            // to a loaded one.
            wxDcir.ListFixtureConfig.Clear();
            wxDcir.IsStepMES = true;
            wxDcir.IsBarcodesMes = true;

            // After LastZwjFixCount is zeroed, the judgment dictionary is cleared and refilled, so
            // only the three keys set next exist; each maps a result enum to the integer code 0, 1
            // or 2.
            wxDcir.LastZwjFixCount = 0;
            //清空字典表
            wxDcir.DicJudgResults.Clear();
            //字典表中的值去BTSDALib.Common.BTSJudgOKNG的内部结构中找,(int的值是type中的静态参数，enum必须转换成int类型)
            //值为NG==1
            wxDcir.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.NG] = 0;
            //值为OK==2
            wxDcir.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.OK] = 1;
            //值为Nuknow==7
            wxDcir.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.Nuknow] = 2;

            // The four DCR parameters pair voltage and current readings: V1 and I1 come from step
            // 1 at the step's end time, V2 and I2 from step 2 at the end-DCV condition.
            wxDcir.DcrV1.StepID = 1;
            wxDcir.DcrV2.StepID = 2;
            wxDcir.DcrI1.StepID = 1;
            wxDcir.DcrI2.StepID = 2;

            wxDcir.DcrV1.T = SysSet.DcrCndParam.type.StepEndTime;
            wxDcir.DcrV2.T = SysSet.DcrCndParam.type.StepEndDCV;
            wxDcir.DcrI1.T = SysSet.DcrCndParam.type.StepEndTime;
            wxDcir.DcrI2.T = SysSet.DcrCndParam.type.StepEndDCV;

            if (string.IsNullOrWhiteSpace(wxDcir.TrayIDAndRetestPath))
            {
                wxDcir.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }
            // 设置默认 1个PLC、1个设备、1匣、1块母板、25通道

            for (int chl = 0; chl < 25; chl++)
            {
                // Each of the 25 channels becomes one entry on DevID 0, unit 1, fixture 1, with
                // Index equal to chl and remark chl + 1; chl 24 gives ChlID 25, Index 24, remark
                // "25".
                FixtureConfig fixConfig = new FixtureConfig();
                fixConfig.DevID = 0;
                fixConfig.UnitID = 1;
                fixConfig.ChlID = chl + 1;
                // 备注
                fixConfig.Remark = (chl + 1).ToString();

                fixConfig.Index = chl;
                fixConfig.FixID = 1;
                wxDcir.ListFixtureConfig.Add(fixConfig);
            }

            // The fixture config is saved before the display list is written, so a failure while
            // writing the display file leaves this config already stored.
            AutoLineSysConfig.SaveConfig(wxDcir, "WXDcir");


            // 设置PLC自定义显示状态
            List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();

            // 添加定制3状态 毛细管内阻的状态
            listPlcStatus.AddRange(PlcStatus.AllWxDcirStatus);

            // 保存文件
            string strFilePath = Common.BTS.ConfigDir() + "\\WXDcirPlcDisplay.config";
            // The display list holds only the WXDcir status set and goes to its own file in the
            // config directory, separate from the AutoLineSysConfig store.
            Serializer.SerializeBinary<List<PlcStatus.type>>((List<PlcStatus.type>)listPlcStatus, strFilePath, Encoding.UTF8);
        }

        /// <summary>
        /// Sets the ZKHN defaults: four PLCs and one fixture of 64 single-channel floors, built as
        /// four units of 16 channels all on DevID 0 and fixture 1, then writes the ZKHN PLC display
        /// file.
        /// </summary>
        private void SetDefaultZKHNConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.SplitFileType;

            sysSet.SplitChlCount = 16;      // 设置默认拆分文件的分割通道数
            sysSet.ChlCountEachRow = 16;      // 设置默认一行的通道数

            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);


            AutoLineSysConfig zkhn = AutoLineSysConfig.LoadConfig("ZKHN");
            zkhn.DevType = "BTS82";

            // 一个Zwj对应多个夹具
            zkhn.OneZwjSomeFix = true;
            // 1匣1设备
            zkhn.FixCountEachDev = 1;
            // 1DEV
            zkhn.DevCountEachPlc = 1;
            // 4个PLC
            zkhn.PlcCount = 4;
            // 1层1通道
            zkhn.FloorChlCount = 1;
            // 1匣64楼层 64通道
            zkhn.FloorCountEachFix = 64;

            // 冷却位
            zkhn.CoolFixCount = 0;


            zkhn.ListFixtureConfig.Clear();
            zkhn.IsStepCustom = true;
            zkhn.IsBarcodeCustom = true;
            // LastZwjFixCount is 1 here, unlike the WXDcir and JQ_DCIR defaults which set it to 0.
            zkhn.LastZwjFixCount = 1;

            if (string.IsNullOrWhiteSpace(zkhn.TrayIDAndRetestPath))
            {
                zkhn.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }


            // iFixID is never changed, so all 64 entries share fixture 1; iFixIndex runs 0 to 63
            // across the units, e.g. unit index 3, chl 4 gives UnitID 4, ChlID 5, Index 52, remark
            // "53".
            int iFixIndex = 0;
            int iFixID = 1;
            for (int unit = 0; unit < 4; unit++)
            {
                for (int chl = 0; chl < 16; chl++)
                {
                    FixtureConfig slfConfig = new FixtureConfig();
                    slfConfig.DevID = 0;
                    slfConfig.UnitID = (byte)(unit + 1);
                    slfConfig.ChlID = chl + 1;
                    // 备注
                    slfConfig.Remark = (iFixIndex + 1).ToString();

                    slfConfig.Index = iFixIndex;
                    slfConfig.FixID = iFixID;
                    zkhn.ListFixtureConfig.Add(slfConfig);
                    iFixIndex++;
                }
            }

            // Saved under the same key it was loaded from, after the 64-entry list is complete.
            AutoLineSysConfig.SaveConfig(zkhn, "ZKHN");


            // 设置PLC自定义显示状态
            List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();

            // 添加定制M2型化成柜正负极使用状态
            listPlcStatus.AddRange(PlcStatus.M2AuFormStatus);

            // 保存文件
            string strFilePath = Common.BTS.ConfigDir() + "\\ZKHNPlcDisplay.config";
            // Writes the M2 form status set to the ZKHN display file in the config directory.
            Serializer.SerializeBinary<List<PlcStatus.type>>((List<PlcStatus.type>)listPlcStatus, strFilePath, Encoding.UTF8);
        }

        /// <summary>
        /// Sets the JNDCR defaults: one PLC, one device, one fixture with two floors and two
        /// channels, barcode dispatch and barcode count detection on, then writes the JNDCR PLC
        /// display file.
        /// </summary>
        private void SetDefaultJNDCRConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.SplitFileType;

            sysSet.SplitChlCount = 2;      // 设置默认拆分文件的分割通道数
            sysSet.ChlCountEachRow = 2;      // 设置默认一行的通道数

            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);


            AutoLineSysConfig jndcr = AutoLineSysConfig.LoadConfig("JNDCR");
            jndcr.DevType = "BTS82";

            // 一个Zwj对应一个炉子
            jndcr.OneZwjSomeFix = false;
            // 1匣1设备
            jndcr.DevCountEachFixture = 1;
            // 1DEV
            jndcr.FixCountEachPlc = 1;
            // 1个PLC
            jndcr.PlcCount = 1;
            // 1匣2楼层 2通道
            jndcr.FloorCountEachFix = 2;

            // 冷却位
            jndcr.CoolFixCount = 0;

            jndcr.ListFixtureConfig.Clear();
            jndcr.IsStepCustom = true;
            // Custom barcode handling is off here while barcode dispatch is switched on below.
            jndcr.IsBarcodeCustom = false;

            // 获取条码策略
            jndcr.IsBarcodesDispatch = true;
            jndcr.LastZwjFixCount = 1;

            //条码两端的数值解决办法
            jndcr.BarcodeCntDetect = true;


            if (string.IsNullOrWhiteSpace(jndcr.TrayIDAndRetestPath))
            {
                jndcr.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }

            // The three loops run once, once and twice, giving two entries on DevID 1, unit 1,
            // channels 1 and 2, with Index 0 and 1 and remarks "1" and "2"; FixID is not assigned,
            // so it keeps the FixtureConfig default.
            int iFixIndex = 0;
            for (int dev = 0; dev < 1; dev++)
            {
                for (int unit = 0; unit < 1; unit++)
                {
                    for (int chl = 0; chl < 2; chl++)
                    {
                        FixtureConfig fixConfig = new FixtureConfig();
                        fixConfig.DevID = (ushort)(dev + 1);
                        fixConfig.UnitID = (byte)(unit + 1);
                        fixConfig.ChlID = chl + 1;
                        // 备注
                        fixConfig.Remark = (iFixIndex + 1).ToString();

                        fixConfig.Index = iFixIndex;
                        jndcr.ListFixtureConfig.Add(fixConfig);
                        iFixIndex++;
                    }
                }
            }

            // Saved under the key it was loaded from.
            AutoLineSysConfig.SaveConfig(jndcr, "JNDCR");


            // 设置PLC自定义显示状态
            List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();

            // 添加定制2个主副托盘老杆状态
            listPlcStatus.AddRange(PlcStatus.AllJNDCRStatus);

            // 保存文件
            string strFilePath = Common.BTS.ConfigDir() + "\\JNDCRPlcDisplay.config";
            // Writes the JNDCR status set to its own display file in the config directory.
            Serializer.SerializeBinary<List<PlcStatus.type>>((List<PlcStatus.type>)listPlcStatus, strFilePath, Encoding.UTF8);
        }

        /// <summary>
        /// Sets the XJTN defaults: two PLCs, 32 single-channel floors per fixture and two fixtures
        /// laid out in different ways, 64 entries in total, then writes the XJTN PLC display file.
        /// </summary>
        private void SetDefaultXJTNConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.SplitFileType;

            sysSet.SplitChlCount = 8;      // 设置默认拆分文件的分割通道数
            sysSet.ChlCountEachRow = 8;      // 设置默认一行的通道数

            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);


            AutoLineSysConfig xjtn = AutoLineSysConfig.LoadConfig("XJTN");
            xjtn.DevType = "BTS82";

            // 一个Zwj对应一个炉子
            xjtn.OneZwjSomeFix = false;
            // 4匣1设备
            xjtn.DevCountEachFixture = 4;
            // 1匣1设备
            xjtn.FixCountEachPlc = 1;
            // 2个PLC
            xjtn.PlcCount = 2;
            // 1匣1条码1层1通道
            xjtn.FloorChlCount = 1;
            // 一个后台1条码个层1通道
            xjtn.FloorCountEachFix = 32;

            xjtn.ListFixtureConfig.Clear();
            xjtn.IsStepCustom = true;
            xjtn.IsBarcodeCustom = false;

            // 获取条码策略
            xjtn.IsBarcodesDispatch = true;
            // NormalProductNumbel and BarcodeCntDetect are set after this along with barcode
            // dispatch; custom barcode handling stays off.
            xjtn.LastZwjFixCount = 1;

            //条码两端数值不一致检测
            xjtn.BarcodeCntDetect = true;

            //正常产品个数
            xjtn.NormalProductNumbel = 1;

            if (string.IsNullOrWhiteSpace(xjtn.TrayIDAndRetestPath))
            {
                xjtn.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }
            // First fixture (FixID 1): all 32 channels sit on DevID 1, spread over units 1 to 4
            // with 8 channels each; dev 2, chl 0 gives UnitID 3, ChlID 1, Index 16, remark "17".
            int i_fixid = 1;
            int i_devid = 1;
            int iFixIndex = 0;
            for (int dev = 0; dev < 4; dev++)
            {
                for (int chl = 0; chl < 8; chl++)
                {
                    FixtureConfig fixConfig = new FixtureConfig();
                    fixConfig.FixID=(byte)i_fixid;
                    fixConfig.DevID = (ushort)i_devid;
                    fixConfig.UnitID = (byte)(dev + 1);
                    fixConfig.ChlID = chl + 1;
                    // 备注
                    fixConfig.Remark = (iFixIndex + 1).ToString();

                    fixConfig.Index = iFixIndex;
                    xjtn.ListFixtureConfig.Add(fixConfig);
                    iFixIndex++;
                }
            }
            // Index restarts at 0 for the second fixture, so Index and Remark identify a channel
            // only together with FixID.
            iFixIndex = 0;
            i_fixid = 2;
            // Second fixture (FixID 2) spreads across DevID 2 to 5 (dev + i_devid), each with unit
            // 1 and channels 1 to 8; dev 3, chl 7 gives DevID 5, ChlID 8, Index 31, remark "32".
            i_devid = 2;
            for (int dev = 0; dev < 4; dev++)
            {
                for (int chl = 0; chl < 8; chl++)
                {
                    FixtureConfig fixConfig = new FixtureConfig();
                    fixConfig.FixID = (byte)i_fixid;
                    fixConfig.DevID = (ushort)(dev+i_devid);
                    fixConfig.UnitID = 1;
                    fixConfig.ChlID = chl+1;
                    // 备注
                    fixConfig.Remark = (iFixIndex + 1).ToString();

                    fixConfig.Index = iFixIndex;
                    xjtn.ListFixtureConfig.Add(fixConfig);
                    iFixIndex++;
                }
            }




            // Both fixture blocks are in the list before it is saved under the XJTN key.
            AutoLineSysConfig.SaveConfig(xjtn, "XJTN");


            // 设置PLC自定义显示状态
            List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();

            // Only the XJTN status set goes into the display list.
            listPlcStatus.AddRange(PlcStatus.AllXJTNStatus);

            // 保存文件
            string strFilePath = Common.BTS.ConfigDir() + "\\XJTNPlcDisplay.config";
            Serializer.SerializeBinary<List<PlcStatus.type>>((List<PlcStatus.type>)listPlcStatus, strFilePath, Encoding.UTF8);
        }

        /// <summary>
        /// Sets the DfdDcr2ch defaults: one fixture with one floor of two channels, discharge and
        /// charge DCR conditions, a two-entry judgment map and no MySQL use, then writes its PLC
        /// display file.
        /// </summary>
        private void SetDefaultDfdDcr2chConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.SplitFileType;
            sysSet.SplitChlCount = 16;      // 设置默认拆分文件的分割通道数
            sysSet.ChlCountEachRow = 16;      // 设置默认一行的通道数

            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            AutoLineSysConfig con_config = AutoLineSysConfig.LoadConfig("DfdDcr2ch");
            con_config.DevType = "BTS82";

            // 一个Zwj对应多个夹具
            con_config.OneZwjSomeFix = true;
            // 1匣1设备
            con_config.FixCountEachDev = 1;
            // 1DEV
            con_config.DevCountEachPlc = 1;
            // 1个PLC
            con_config.PlcCount = 1;
            // 1层2个通道
            con_config.FloorChlCount = 2;
            // 1匣1楼层 2通道
            con_config.FloorCountEachFix = 1;

            // 冷却位
            con_config.CoolFixCount = 0;

            con_config.ListFixtureConfig.Clear();
            con_config.IsStepCustom = true;
            con_config.IsBarcodeCustom = true;
            con_config.HasMysql = false;

            // With bIsBTSjudgeBar set, the map below holds just OK → 1 and Nuknow → 0; there is no
            // NG key here, unlike the WXDcir and JQ_DCIR maps.
            con_config.bIsBTSjudgeBar = true;
            //清空字典表
            con_config.DicJudgResults.Clear();
            //字典表中的值去BTSDALib.Common.BTSJudgOKNG的内部结构中找,(int的值是type中的静态参数，enum必须转换成int类型)
            //值为OK==2
            con_config.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.OK] = 1;
            //值为Nuknow==7
            con_config.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.Nuknow] = 0;

            con_config.DcrV1.StepID = 1;
            con_config.DcrV2.StepID = 2;
            con_config.DcrI1.StepID = 1;
            con_config.DcrI2.StepID = 2;

            con_config.DcrV1.T = SysSet.DcrCndParam.type.StepEndTime;
            con_config.DcrV2.T = SysSet.DcrCndParam.type.StepEndDCV;
            con_config.DcrI1.T = SysSet.DcrCndParam.type.StepEndTime;
            con_config.DcrI2.T = SysSet.DcrCndParam.type.StepEndDCV;

            // The charge-side parameters copy the discharge layout: V1 and I1 from step 1 at end
            // time, V2 and I2 from step 2 at end DCV.
            con_config.ChgDcrV1.StepID = 1;
            con_config.ChgDcrV2.StepID = 2;
            con_config.ChgDcrI1.StepID = 1;
            con_config.ChgDcrI2.StepID = 2;

            con_config.ChgDcrV1.T = SysSet.DcrCndParam.type.StepEndTime;
            con_config.ChgDcrV2.T = SysSet.DcrCndParam.type.StepEndDCV;
            con_config.ChgDcrI1.T = SysSet.DcrCndParam.type.StepEndTime;
            con_config.ChgDcrI2.T = SysSet.DcrCndParam.type.StepEndDCV;

            if (string.IsNullOrWhiteSpace(con_config.TrayIDAndRetestPath))
            {
                con_config.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }

            // iFixID stays 1; the loop yields two entries on DevID 0, unit 1, channels 1 and 2,
            // with Index 0 and 1 and remarks "1" and "2".
            int iIndex = 0;
            int iFixID = 1;

            for (int chl = 0; chl < 2; chl++)
            {
                FixtureConfig fixConfig = new FixtureConfig();
                fixConfig.DevID = 0;
                fixConfig.UnitID = 1;
                fixConfig.ChlID = chl + 1;
                // 备注
                fixConfig.Remark = (iIndex + 1).ToString();

                fixConfig.Index = iIndex;
                fixConfig.FixID = iFixID;

                con_config.ListFixtureConfig.Add(fixConfig);

                iIndex++;
            }
            // Saved under the key it was loaded from.
            AutoLineSysConfig.SaveConfig(con_config, "DfdDcr2ch");

            // 设置PLC自定义显示状态
            List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();

            // 添加定制2通道电芯阻抗42)和外阻43)的状态
            listPlcStatus.AddRange(PlcStatus.AllWXStatus);

            // 保存文件
            string strFilePath = Common.BTS.ConfigDir() + "\\DfdDcr2chPlcDisplay.config";
            // Writes the AllWXStatus set to the DfdDcr2ch display file.
            Serializer.SerializeBinary<List<PlcStatus.type>>((List<PlcStatus.type>)listPlcStatus, strFilePath, Encoding.UTF8);
        }

        /// <summary>
        /// Sets the JQ_DCIR defaults: one fixture with a single floor of 32 channels, built as four
        /// units of eight, with barcode dispatch, a three-entry judgment map and DCR conditions
        /// matching WXDcir, then writes its PLC display file.
        /// </summary>
        private void SetDefaultJQDcirConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.SplitFileType;

            sysSet.SplitChlCount = 8;      // 设置默认拆分文件的分割通道数
            sysSet.ChlCountEachRow = 8;      // 设置默认一行的通道数

            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            AutoLineSysConfig jq_dcir = AutoLineSysConfig.LoadConfig("JQ_DCIR");
            jq_dcir.DevType = "BTS82";

            // 一个Zwj对应多个夹具
            jq_dcir.OneZwjSomeFix = true;
            // 1匣1设备
            jq_dcir.FixCountEachDev = 1;
            // 1设备
            jq_dcir.DevCountEachPlc = 1;
            // 1个PLC
            jq_dcir.PlcCount = 1;

            // 冷却位
            jq_dcir.CoolFixCount = 0;

            // LastZwjFixCount is 0 here, as in WXDcir.
            jq_dcir.LastZwjFixCount = 0;
            // 1层32个通道
            jq_dcir.FloorChlCount = 32;
            // 1匣1楼层
            jq_dcir.FloorCountEachFix = 1;

            //条码章节处理
            jq_dcir.BarcodeCntDetect = true;

            jq_dcir.ListFixtureConfig.Clear();
            jq_dcir.IsStepCustom = true;
            jq_dcir.IsBarcodeCustom = false;

            // 获取条码策略
            jq_dcir.IsBarcodesDispatch = true;

            // With bIsBTSjudgeBar set, the map is cleared and refilled with NG → 0, OK → 1 and
            // Nuknow → 2, the same codes as WXDcir.
            jq_dcir.bIsBTSjudgeBar = true;
            //清空字典表
            jq_dcir.DicJudgResults.Clear();
            //字典表中的值去BTSDALib.Common.BTSJudgOKNG的内部结构中找,(int的值是type中的静态参数，enum必须转换成int类型)
            //值为NG==1
            jq_dcir.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.NG] = 0;
            //值为OK==2
            jq_dcir.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.OK] = 1;
            //值为Nuknow==7
            jq_dcir.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.Nuknow] = 2;

            // V1 and I1 are taken from step 1 at end time and V2 and I2 from step 2 at end DCV.
            jq_dcir.DcrV1.StepID = 1;
            jq_dcir.DcrV2.StepID = 2;
            jq_dcir.DcrI1.StepID = 1;
            jq_dcir.DcrI2.StepID = 2;

            jq_dcir.DcrV1.T = SysSet.DcrCndParam.type.StepEndTime;
            jq_dcir.DcrV2.T = SysSet.DcrCndParam.type.StepEndDCV;
            jq_dcir.DcrI1.T = SysSet.DcrCndParam.type.StepEndTime;
            jq_dcir.DcrI2.T = SysSet.DcrCndParam.type.StepEndDCV;

            if (string.IsNullOrWhiteSpace(jq_dcir.TrayIDAndRetestPath))
            {
                jq_dcir.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }

            // 设置默认 1个PLC、1个设备、1匣、4块母板、32通道
            int iFixIndex = 0;
            // iFixID never changes, so all 32 entries are fixture 1; iFixIndex runs 0 to 31 across
            // the four units, e.g. unit 2, chl 3 gives UnitID 3, ChlID 4, Index 19, remark "20".
            int iFixID = 1;
            for (int unit = 0; unit < 4; unit++)
            {
                for (int chl = 0; chl < 8; chl++)
                {
                    FixtureConfig fixConfig = new FixtureConfig();
                    fixConfig.DevID = 0;
                    fixConfig.UnitID = (byte)(unit + 1);
                    fixConfig.ChlID = chl + 1;
                    // 备注
                    fixConfig.Remark = (iFixIndex + 1).ToString();

                    fixConfig.Index = iFixIndex;
                    fixConfig.FixID = iFixID;
                    jq_dcir.ListFixtureConfig.Add(fixConfig);
                    iFixIndex++;
                }
            }

            // Saved under the JQ_DCIR key it was loaded from.
            AutoLineSysConfig.SaveConfig(jq_dcir, "JQ_DCIR");


            // 设置PLC自定义显示状态
            List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();

            // 添加定制3状态 毛细管内阻的状态
            listPlcStatus.AddRange(PlcStatus.AllJQDcirStatus);

            // 保存文件
            string strFilePath = Common.BTS.ConfigDir() + "\\JQ_DCIRPlcDisplay.config";
            // Writes the JQ_DCIR status set to its own display file.
            Serializer.SerializeBinary<List<PlcStatus.type>>((List<PlcStatus.type>)listPlcStatus, strFilePath, Encoding.UTF8);
        }

        /// <summary>
        /// Sets the PIEF_2+6_MES defaults: eight devices, one fixture each, 72 channels per fixture
        /// (2 per floor × 36 floors), the DefaultStepType list instead of the MiniCell352 one, WCF
        /// settings and a form-or-cap map, then writes its PLC display file.
        /// </summary>
        private void SetDefaultPief2_6_MESConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.SplitFileType;

            sysSet.SplitChlCount = 16;      // 设置默认拆分文件的分割通道数
            sysSet.ChlCountEachRow = 16;      // 设置默认一行的通道数

            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DefaultStepType);


            AutoLineSysConfig pief2_6_MES = AutoLineSysConfig.LoadConfig("PIEF_2+6_MES");
            pief2_6_MES.DevType = "BTS82";

            // 一个Zwj对应多个炉子
            pief2_6_MES.OneZwjSomeFix = true;
            // 1匣1设备
            pief2_6_MES.FixCountEachDev = 1;
            // 8DEV
            pief2_6_MES.DevCountEachPlc = 8;
            // 1个PLC
            pief2_6_MES.PlcCount = 1;
            // 1层2个通道
            pief2_6_MES.FloorChlCount = 2;
            // 1匣36楼层 72通道
            pief2_6_MES.FloorCountEachFix = 36;

            // 冷却位
            pief2_6_MES.CoolFixCount = 0;

            

            pief2_6_MES.ListFixtureConfig.Clear();
            pief2_6_MES.IsStepCustom = true;
            pief2_6_MES.IsBarcodeCustom = true;

            //解决两次上机同一条码开始测试支持
            pief2_6_MES.IsRepeatUseBarcode = false;
            //设置超时300秒
            pief2_6_MES.CallInterfaceTimeOut = "300";
            //WCF设计
            pief2_6_MES.IsStartWCF = true;
            // The WCF addresses and the interface timeout are stored as plain strings on the
            // config; nothing here opens or parses them.
            pief2_6_MES.WCFBatteryBaseAddress = "http://localhost:8080/bramedor";
            pief2_6_MES.WCFBatteryServiceAddress = "net.tcp://localhost:8056/WCFService/";

            // 设置默认是放行模式
            pief2_6_MES.IsFixFormOrCap = false;
            // The map is built even though IsFixFormOrCap was just set to false. Keys are fixture
            // numbers 1 to RealTotalFixCount, read at this point after the counts above; fixtures
            // 1 and 2 get FORM, every later one CAP.
            Dictionary<int, AutoLine.AutoLine.FORM_TYPE> dicFixFormOrCap = new Dictionary<int, AutoLine.AutoLine.FORM_TYPE>();
            for (int i = 0; i < pief2_6_MES.RealTotalFixCount; i++)
            {
                AutoLine.AutoLine.FORM_TYPE tt = AutoLine.AutoLine.FORM_TYPE.CAP;
                // 前2个夹具为放行夹具
                if (i < 2)
                {
                    tt = AutoLine.AutoLine.FORM_TYPE.FORM;
                }
                if (false == dicFixFormOrCap.ContainsKey(i + 1))
                {
                    dicFixFormOrCap.Add(i + 1, tt);
                }
            }
            pief2_6_MES.DicFixFormOrCap = dicFixFormOrCap;

            pief2_6_MES.MaxProtectChlCount = 10;   // 设置连续报错误的通道数阈值， 连续报10个错误通道后取消后续的通道自动分析

            pief2_6_MES.MatchBarcodeAndStepName = true;     // 设置默认条码和文件名都需要匹配

            if (string.IsNullOrWhiteSpace(pief2_6_MES.TrayIDAndRetestPath))
            {
                pief2_6_MES.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }

            // Each device offers 5 × 16 = 80 slots while one fixture takes FloorChlCount ×
            // FloorCountEachFix × FixCountEachDev = 2 × 36 × 1 = 72. After the 72nd entry iFixID
            // advances, and the break below skips the device's last 8 slots, so each device fills
            // units 1 to 4 and channels 1 to 8 of unit 5.
            int iFixIndex = 0;
            int iFixID = 1;
            for (int dev = 0; dev < pief2_6_MES.PlcCount * pief2_6_MES.DevCountEachPlc; dev++)
            {
                for (int unit = 0; unit < 5; unit++)
                {
                    for (int chl = 0; chl < 16; chl++)
                    {
                        // Once every fixture is filled, this exits only the channel loop. Each
                        // later unit and device hits the same check at once and adds nothing.
                        // A device also stops adding channels once its own fixtures are filled.
                        if (iFixID > pief2_6_MES.RealTotalFixCount || iFixID > (dev + 1) * pief2_6_MES.FixCountEachDev)
                        {
                            break;
                        }
                        FixtureConfig fixConfig = new FixtureConfig();
                        // DevID is the 0-based loop index here, unlike C100 and JNDCR which store
                        // dev + 1; dev 1, unit index 4, chl 7 gives DevID 1, UnitID 5, ChlID 8,
                        // Index 71, FixID 2.
                        fixConfig.DevID = (ushort)(dev);
                        fixConfig.UnitID = (byte)(unit + 1);
                        fixConfig.ChlID = chl + 1;
                        // 备注
                        fixConfig.Remark = (iFixIndex + 1).ToString();
                        // 按序号累加
                        fixConfig.Index = iFixIndex;
                        // 显示夹具号
                        fixConfig.FixID = iFixID;

                        pief2_6_MES.ListFixtureConfig.Add(fixConfig);
                        iFixIndex++;

                        // 一个设备有5v块母板
                        if (pief2_6_MES.FloorChlCount * pief2_6_MES.FloorCountEachFix * pief2_6_MES.FixCountEachDev == iFixIndex)
                        {
                            // Resetting to 0 makes Index and Remark restart for each fixture, so
                            // they are unique only together with FixID.
                            iFixIndex = 0;
                            iFixID++;
                        }
                    }

                }
            }

            // Saved under the same key string it was loaded from.
            AutoLineSysConfig.SaveConfig(pief2_6_MES, "PIEF_2+6_MES");


            // 设置PLC自定义显示状态
            List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();

            // 添加pief2_6_MES定制的需要显示的指令
            listPlcStatus.AddRange(PlcStatus.AllPIEF2_6_MESStatus);

            // 保存文件
            string strFilePath = Common.BTS.ConfigDir() + "\\PIEF_2+6_MESPlcDisplay.config";
            // Writes the PIEF_2+6_MES status set to the display file named after this key.
            Serializer.SerializeBinary<List<PlcStatus.type>>((List<PlcStatus.type>)listPlcStatus, strFilePath, Encoding.UTF8);
        }

        /// <summary>
        /// Sets the XWD_112 defaults: fourteen devices, one fixture each of 112 channels (4 per
        /// floor × 28 floors), barcode dispatch and IsFixFormOrCap on, a ten-entry judgment map and
        /// the same first-two-FORM map as the PIEF defaults, then writes its PLC display file.
        /// </summary>
        private void SetDefaultXWD_112Config(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.SplitFileType;

            sysSet.SplitChlCount = 16;      // 设置默认拆分文件的分割通道数
            sysSet.ChlCountEachRow = 16;      // 设置默认一行的通道数

            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DefaultStepType);


            AutoLineSysConfig xwd_112 = AutoLineSysConfig.LoadConfig("XWD_112");
            xwd_112.DevType = "BTS82";

            // 一个Zwj对应多个炉子
            xwd_112.OneZwjSomeFix = true;
            // 1匣1设备
            xwd_112.FixCountEachDev = 1;
            // 14DEV
            xwd_112.DevCountEachPlc = 14;
            // 1个PLC
            xwd_112.PlcCount = 1;
            // 1层4个通道
            xwd_112.FloorChlCount = 4;
            // 1匣28楼层 112通道
            xwd_112.FloorCountEachFix = 28;

            // 冷却位
            xwd_112.CoolFixCount = 0;



            xwd_112.ListFixtureConfig.Clear();
            xwd_112.IsBarcodesDispatch = true;
            //设置串口开始测试条码与放行取条码不需要一致
            xwd_112.IsFixFormOrCap = true;

            xwd_112.IsStepCustom = true;

            // With bIsBTSjudgeBar set, the map below assigns codes -1 to 8 in order to ten result
            // types; Fail is the only negative code and NG takes the highest.
            xwd_112.bIsBTSjudgeBar = true;

            //清空字典表
            xwd_112.DicJudgResults.Clear();
            //字典表中的值去BTSDALib.Common.BTSJudgOKNG的内部结构中找,(int的值是type中的静态参数，enum必须转换成int类型)
            xwd_112.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.Fail] = -1;
            xwd_112.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.UNkonwn] = 0;
            xwd_112.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.Small] = 1;
            xwd_112.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.Big] = 2;

            xwd_112.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.OK] = 3;
            xwd_112.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.RESULT0] = 4;
            xwd_112.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.RESULT1] = 5;
            xwd_112.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.RESULT2] = 6;
            xwd_112.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.RESULT3] = 7;
            xwd_112.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.NG] = 8;

            // 设置默认是放行模式
            Dictionary<int, AutoLine.AutoLine.FORM_TYPE> dicFixFormOrCap = new Dictionary<int, AutoLine.AutoLine.FORM_TYPE>();
            // Same map construction as the PIEF defaults: keys 1 to RealTotalFixCount, fixtures 1
            // and 2 FORM, the rest CAP.
            for (int i = 0; i < xwd_112.RealTotalFixCount; i++)
            {
                AutoLine.AutoLine.FORM_TYPE tt = AutoLine.AutoLine.FORM_TYPE.CAP;
                // 前2个夹具为放行夹具
                if (i < 2)
                {
                    tt = AutoLine.AutoLine.FORM_TYPE.FORM;
                }
                if (false == dicFixFormOrCap.ContainsKey(i + 1))
                {
                    dicFixFormOrCap.Add(i + 1, tt);
                }
            }
            xwd_112.DicFixFormOrCap = dicFixFormOrCap;

            if (string.IsNullOrWhiteSpace(xwd_112.TrayIDAndRetestPath))
            {
                xwd_112.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }

            // Each device offers 7 × 16 = 112 slots, exactly one fixture, so the reset at 112
            // lands on each device's last slot and FixID equals dev + 1; dev 13, unit index 6, chl
            // 15 gives DevID 13, UnitID 7, ChlID 16, Index 111, FixID 14.
            int iFixIndex = 0;
            int iFixID = 1;
            for (int dev = 0; dev < xwd_112.PlcCount * xwd_112.DevCountEachPlc; dev++)
            {
                for (int unit = 0; unit < 7; unit++)
                {
                    for (int chl = 0; chl < 16; chl++)
                    {
                        // Only the fixture total is checked; there is no per-device check because
                        // the slots per device equal the channels per fixture. The break leaves
                        // just the channel loop, so once fixtures run out every later slot
                        // re-checks and adds nothing.
                        if (iFixID > xwd_112.RealTotalFixCount)
                        {
                            break;
                        }
                        FixtureConfig fixConfig = new FixtureConfig();
                        fixConfig.DevID = (ushort)(dev);
                        fixConfig.UnitID = (byte)(unit + 1);
                        fixConfig.ChlID = chl + 1;
                        // 备注
                        fixConfig.Remark = (iFixIndex + 1).ToString();
                        // 按序号累加
                        fixConfig.Index = iFixIndex;
                        // 显示夹具号
                        fixConfig.FixID = iFixID;
                        xwd_112.ListFixtureConfig.Add(fixConfig);
                        iFixIndex++;

                        // 一个设备有7v块母板
                        if (112 == iFixIndex)
                        {
                            // The literal 112 matches 4 × 28 × 1 from the counts above and 7 × 16
                            // slots per device; changing any of these without the others moves
                            // fixture boundaries off device boundaries.
                            iFixIndex = 0;
                            iFixID++;
                        }
                    }

                }
            }

            // Saved under the XWD_112 key it was loaded from.
            AutoLineSysConfig.SaveConfig(xwd_112, "XWD_112");


            // 设置PLC自定义显示状态
            List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();

            // 添加xwd_112定制的需要显示的指令
            listPlcStatus.AddRange(PlcStatus.AllXWD112Status);

            // 保存文件
            string strFilePath = Common.BTS.ConfigDir() + "\\XWD_112PlcDisplay.config";
            // Writes the XWD_112 status set to its own display file in the config directory.
            Serializer.SerializeBinary<List<PlcStatus.type>>((List<PlcStatus.type>)listPlcStatus, strFilePath, Encoding.UTF8);
        }
    }      
}
