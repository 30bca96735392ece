/*
 * Builds preset defaults for several test-line types: each SetDefault… method writes display and
 * barcode settings into the SystemSet, fills its step-limit and step-type lists, then loads a
 * named AutoLine.AutoLineSysConfig and overwrites its counts and flags. It then rebuilds that
 * config's fixture-to-channel map and saves it back under the same name. Most of these methods
 * also write a PLC status list to a binary "…PlcDisplay.config" file in the config directory. The
 * order matters: SetDefaultAutoLineConfig runs before the named config is loaded, and the fixture
 * list is cleared and refilled before SaveConfig, so the saved file holds only the entries
 * generated here.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Common;
using BTSJudgOKNG = Common.BTSJudgOKNG;
using static Common.AutoLinePlusConfig;

namespace BTS
{
    public partial class ConfigWnd : Form
    {
        #region LY
        /// <summary>
        /// Defaults for the MSGN_Form line: 8-channel split and 16 channels per row on the
        /// SystemSet, then one fixture of 64 floors with one channel each, mapped from 4 units of
        /// 16 channels and saved under "MSGN_Form", plus the M2AuFormStatus PLC display list.
        /// </summary>
        private void SetDefaultMsgnFormConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.ManualScanning;
            sysSet.SplitChlCount = 8;
            sysSet.ChlCountEachRow = 16;

            // AutoLie配置文件
            SetDefaultAutoLineConfig(sysSet);

            // 分容参数与工步配置
            { //  工步设置默认值
                // Clearing before AddRange keeps repeated defaulting from appending a second copy
                // of the preset limits; the same applies to ListStepType below.
                sysSet.ListSysStepLimit.Clear();
                sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
                sysSet.ListStepType.Clear();
                sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            }

            //这个配置如果是部分夹具或者电流温度电压关闭的时候使用， 需要在走码确定需要测试的位置才有用。[ 或者需要抛料的时候要用 ]
            AutoLine.AutoLineSysConfig _autoLineCfg = AutoLine.AutoLineSysConfig.LoadConfig("MSGN_Form");
            // The object comes from the stored "MSGN_Form" config, so any field not overwritten
            // here keeps its loaded value when it is saved again.
            _autoLineCfg.DevType = "BTS82";
            _autoLineCfg.OneZwjSomeFix = true; // 保留属性以后需要变更为非固定模式 2018-07-16
            _autoLineCfg.FixCountEachDev = 1;
            _autoLineCfg.DevCountEachPlc = 1;
            _autoLineCfg.PlcCount = 6;
            _autoLineCfg.FloorChlCount = 1; //每层通道数
            _autoLineCfg.FloorCountEachFix = 64; //每个夹具层数
            _autoLineCfg.CoolFixCount = 1; // 有一个夹具是静置

            // The loaded fixture map is emptied first; without this the entries generated below
            // would be appended after the old ones, giving duplicate Index values.
            _autoLineCfg.ListFixtureConfig.Clear();
            _autoLineCfg.IsStepCustom = true;
            _autoLineCfg.IsBarcodeCustom = true;
            _autoLineCfg.bIsBTSjudgeBar = true;
            _autoLineCfg.LastZwjFixCount = 1;
            // An existing non-blank path from the loaded config is kept; only a null, empty or
            // whitespace value is replaced by the default.
            if (string.IsNullOrWhiteSpace(_autoLineCfg.TrayIDAndRetestPath))
                _autoLineCfg.TrayIDAndRetestPath = @"D:\ScanBarcode";


            //具体配置写入
            int LastIndex = 0;
            int fixID = 1; // 夹具编号从1开始[这个fixID 代表 fix 测试工位的编号]
            // The 4 × 16 loop yields 64 entries, all with FixID 1 and Index 0–63, which matches
            // FloorCountEachFix 64 times FloorChlCount 1; UnitID runs 1–4 and ChlID 1–16 within
            // each unit.
            for (int unitIdx = 0; unitIdx < 4; unitIdx++) // 4个单元
            {
                for (int chlIdx = 0; chlIdx < 16; chlIdx++)//16个通道
                {
                    AutoLine.FixtureConfig ftCfg = new AutoLine.FixtureConfig();
                    ftCfg.DevID = 0;
                    ftCfg.UnitID = (byte)(unitIdx + 1);
                    ftCfg.ChlID = chlIdx + 1;
                    // Remark is the 1-based position as text, e.g. the entry with Index 17 gets
                    // Remark "18".
                    ftCfg.Remark = (LastIndex + 1).ToString();
                    ftCfg.Index = LastIndex; //索引从0开始
                    ftCfg.FixID = fixID;
                    _autoLineCfg.ListFixtureConfig.Add(ftCfg);
                    LastIndex += 1;
                }
            }

            //保存配置
            AutoLine.AutoLineSysConfig.SaveConfig(_autoLineCfg, "MSGN_Form");

            // AddRange copies the elements of the preset status list into a new list, and that
            // list is written in binary form to a per-line file in the directory from
            // Common.BTS.ConfigDir().
            List<PlcStatus.type> _listPlcStatus = new List<PlcStatus.type>();
            _listPlcStatus.AddRange(PlcStatus.M2AuFormStatus);
            string _curClientDir = Common.BTS.ConfigDir() + @"\MSGN_FormPlcDisplay.config";
            Serializer.SerializeBinary(_listPlcStatus, _curClientDir, Encoding.UTF8);
        }



        #endregion

        /// <summary>
        /// Defaults for an AutoCg line: the same SystemSet display values as MSGN_Form, the shared
        /// step-limit and step-type helper, and a load-and-save of the AutoLineConfigPlus named
        /// after the current start mode; no fixture map or PLC display file is written here.
        /// </summary>
        private void SetDefaultAutoCgConfig(SystemSet sysSet)
        {
            // The config name comes from SystemSet.Text applied to the current StartModee, so the
            // file touched below depends on which start mode is selected.
            string sysName = SystemSet.Text(sysSet.StartModee);
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.ManualScanning;
            sysSet.SplitChlCount = 8;
            sysSet.ChlCountEachRow = 16;

            // AutoLine配置文件
            SetDefaultAutoLineConfig(sysSet);

            // 分容参数与工步配置
            SetDefaultStepLimitAndStepType(sysSet);

            {
                // The config is saved straight back unchanged, so the stored file under sysName
                // ends up with whatever LoadConfig returned for that name.
                AutoLineConfigPlus autoLineCfgPlus = AutoLineConfigPlus.LoadConfig(sysName);
                AutoLineConfigPlus.SaveConfig(autoLineCfgPlus, sysName);
            }
        }

        /// <summary>
        /// Defaults for AHLS_Lab: one PLC with two devices, each device treated as one 64-channel
        /// fixture split into 4 units of 16, saved under "AHLS_Lab" with the AllAHLSSoftStatus
        /// display list.
        /// </summary>
        private void SetDefaultAHLS_LabConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.ManualScanning;
            sysSet.SplitChlCount = 64;
            sysSet.ChlCountEachRow = 16;

            // AutoLIne配置文件
            SetDefaultAutoLineConfig(sysSet);

            // 分容参数与工步配置
            { //  工步设置默认值
                sysSet.ListSysStepLimit.Clear();
                sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
                sysSet.ListStepType.Clear();
                sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            }

            AutoLine.AutoLineSysConfig _autoLineCfg = AutoLine.AutoLineSysConfig.LoadConfig("AHLS_Lab");
            _autoLineCfg.DevType = "BTS82";
            _autoLineCfg.OneZwjSomeFix = true; // 保留属性以后需要变更为非固定模式 2018-07-16
            _autoLineCfg.FixCountEachDev = 1;
            _autoLineCfg.DevCountEachPlc = 2; // 2个Dev
            _autoLineCfg.PlcCount = 1; // 几乎没用[参数;plc总数]
            _autoLineCfg.FloorChlCount = 1; //每层通道数
            _autoLineCfg.FloorCountEachFix = 64; //每个夹具层数
            _autoLineCfg.CoolFixCount = 1; // 有一个夹具是静置
            _autoLineCfg.ListFixtureConfig.Clear();
            _autoLineCfg.IsStepCustom = true;
            _autoLineCfg.IsBarcodeCustom = true;

            // 在6节电池工步测试时Last2Zwj =0表示测试完成后把6节料停在当前测试工装位置，>0【即1】是指在当前测试工装位置的下一个工装位置【这个是在RetestStopMode = 5的模式下】
            _autoLineCfg.LastZwjFixCount = 0;
            if (string.IsNullOrWhiteSpace(_autoLineCfg.TrayIDAndRetestPath))
                _autoLineCfg.TrayIDAndRetestPath = @"D:\ScanBarcode";

            {  //具体配置写入
              //64通道成一个夹具 ， 每个夹具4个单元
            int LastIndex = 0;
            // fixID starts at 0 but is incremented at the top of each device pass, so the two
            // fixtures get FixID 1 and 2.
            int fixID = 0; // 夹具编号从1开始[这个fixID 代表 fix 测试工位的编号]
            int unitID = 0;
            for (int plcIdx = 0; plcIdx < 1; plcIdx++)
            {
                // LastIndex is reset only once per PLC, not per device, so Index and Remark keep
                // counting across both fixtures: device 0 gets Index 0–63 and device 1 gets Index
                // 64–127.
                LastIndex = 0;
                for (int devIdx = 0; devIdx < 2; devIdx++) // 2个Dev
                {
                    fixID++;
                    for (int chlIdx = 0; chlIdx < 64; chlIdx++)
                    {
                        AutoLine.FixtureConfig ftCfg = new AutoLine.FixtureConfig();
                        ftCfg.DevID = 0;
                        // UnitID is the running unitID offset plus the 16-channel group of chlIdx;
                        // for example, on the second device (unitID 4) chlIdx 35 gives 4 + 2 + 1 =
                        // 7, so that device uses units 5–8 while the first uses 1–4.
                        ftCfg.UnitID = (byte)((unitID) +  chlIdx/16 + 1);
                        ftCfg.ChlID = chlIdx + 1;
                        ftCfg.Remark = (LastIndex + 1).ToString();
                        ftCfg.Index = LastIndex; //索引从0开始
                        ftCfg.FixID = fixID;
                        _autoLineCfg.ListFixtureConfig.Add(ftCfg);
                        LastIndex += 1;
                    }
                    // Advancing by 4 after each device keeps the unit numbers of the two fixtures
                    // from overlapping.
                    unitID += 4;
                }
            }

            }
            //保存配置
            AutoLine.AutoLineSysConfig.SaveConfig(_autoLineCfg, "AHLS_Lab");

            //将对应的界面状态显示也设置下.直接创建设置一个状态显示？ 
            List<PlcStatus.type> _listPlcStatus = new List<PlcStatus.type>();
            // The AHLS display list is written to its own file name, separate from the other
            // lines' display files.
            _listPlcStatus.AddRange(PlcStatus.AllAHLSSoftStatus);
            string _curClientDir = Common.BTS.ConfigDir() + @"\AHLS_LabPlcDisplay.config";
            Serializer.SerializeBinary(_listPlcStatus, _curClientDir, Encoding.UTF8);
        }

        /// <summary>
        /// Defaults for HLNY_OCV: 8-channel split and row width, one fixture of 32 floors built
        /// from 4 units of 8 channels, WCF start enabled and barcodes kept, saved under "HLNY_OCV"
        /// with the AllJQDcirStatus display list.
        /// </summary>
        private void SetDefault_HLNY_OCV_Config(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.ManualScanning;
            sysSet.SplitChlCount = 8;
            sysSet.ChlCountEachRow = 8;

            // AutoLIne配置文件
            SetDefaultAutoLineConfig(sysSet);
            // 分容参数与工步配置
            { //  工步设置默认值
                sysSet.ListSysStepLimit.Clear();
                sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
                sysSet.ListStepType.Clear();
                sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            }

            AutoLine.AutoLineSysConfig _autoLineCfg = AutoLine.AutoLineSysConfig.LoadConfig("HLNY_OCV");
            _autoLineCfg.DevType = "BTS82";
            _autoLineCfg.OneZwjSomeFix = true; // 保留属性以后需要变更为非固定模式 2018-07-16
            _autoLineCfg.FixCountEachDev = 1;
            _autoLineCfg.DevCountEachPlc = 1; // 这个还是不需要修改 
            _autoLineCfg.PlcCount = 1;
            _autoLineCfg.CoolFixCount = 0; //这个不需要设置静置工位功能
            _autoLineCfg.LastZwjFixCount = 0;
            _autoLineCfg.FloorChlCount = 1; //每层通道数
            _autoLineCfg.FloorCountEachFix = 32; //每个夹具内的层数
            _autoLineCfg.BarcodeCntDetect = false;

            _autoLineCfg.ListFixtureConfig.Clear();
            _autoLineCfg.IsStepCustom = true;
            _autoLineCfg.IsBarcodeCustom = true;
            _autoLineCfg.BarcodeCntDetect = true;
            _autoLineCfg.KeepBarcode = true;
            _autoLineCfg.IsStartWCF = true;

            

            //具体配置写入
            int LastIndex = 0;
            int fixID = 1; // 夹具编号从1开始[这个fixID 代表 fix 测试工位的编号]
            // The 4 × 8 loop produces 32 entries in FixID 1 with Index 0–31, matching
            // FloorCountEachFix 32; UnitID runs 1–4 and ChlID 1–8.
            for (int unitIdx = 0; unitIdx < 4; unitIdx++) // 4个单元
            {
                for (int chlIdx = 0; chlIdx < 8; chlIdx++)//8个通道
                {
                    AutoLine.FixtureConfig ftCfg = new AutoLine.FixtureConfig();
                    ftCfg.DevID = 0;
                    ftCfg.UnitID = (byte)(unitIdx + 1);
                    ftCfg.ChlID = chlIdx + 1;
                    ftCfg.Remark = (LastIndex + 1).ToString();
                    ftCfg.Index = LastIndex; //索引从0开始
                    ftCfg.FixID = fixID;
                    _autoLineCfg.ListFixtureConfig.Add(ftCfg);
                    LastIndex += 1;
                }
            }

            //保存配置
            AutoLine.AutoLineSysConfig.SaveConfig(_autoLineCfg, "HLNY_OCV");

            List<PlcStatus.type> _listPlcStatus = new List<PlcStatus.type>();
            _listPlcStatus.AddRange(PlcStatus.AllJQDcirStatus);
            string _curClientDir = Common.BTS.ConfigDir() + @"\HLNY_OCV_PlcDisplay.config";
            Serializer.SerializeBinary(_listPlcStatus, _curClientDir, Encoding.UTF8);

        }

        //这前的时间[20181203],只是将对应的配置参数【例如通道数，夹具数、plc数、设备数等】,以及lds备注名【state.xml】依照已生产的线进行调整。


        //HNSS_OCV【生产200多台】
        private void SetDefault_HNSS_OCV_Config(SystemSet sysSet)
        {
            // Defaults for HNSS_OCV: a single-channel fixture with DCR step bindings, six cell
            // temperatures and fixed WCF endpoints, saved under "HNSS_OCV" with the
            // AllJQDcirStatus display list.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.ManualScanning;
            sysSet.SplitChlCount = 8;
            sysSet.ChlCountEachRow = 8;

            // AutoLIne配置文件
            SetDefaultAutoLineConfig(sysSet);
            // 分容参数与工步配置
            { //  工步设置默认值
                sysSet.ListSysStepLimit.Clear();
                sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
                sysSet.ListStepType.Clear();
                sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            }
            // The single sysName feeds LoadConfig, SaveConfig and the display file name, so all
            // three stay consistent if it is changed.
            string sysName = "HNSS_OCV";
            AutoLine.AutoLineSysConfig _autoLineCfg = AutoLine.AutoLineSysConfig.LoadConfig(sysName);
            _autoLineCfg.DevType = "BTS82";
            _autoLineCfg.OneZwjSomeFix = true; // 保留属性以后需要变更为非固定模式 2018-07-16
            _autoLineCfg.FixCountEachDev = 1;
            _autoLineCfg.DevCountEachPlc = 1; // 这个还是不需要修改 
            _autoLineCfg.PlcCount = 1;
            _autoLineCfg.FloorChlCount = 1; //每层通道数
            _autoLineCfg.FloorCountEachFix = 1; //每个夹具内的层数
            _autoLineCfg.CoolFixCount = 0; //这个不需要设置静置工位功能

            _autoLineCfg.ListFixtureConfig.Clear();
            _autoLineCfg.BarcodeCntDetect = true;
            _autoLineCfg.IsStepCustom = true;
            _autoLineCfg.IsBarcodeCustom = true;
            _autoLineCfg.LastZwjFixCount = 0;

            ///INR1--V1 ,INR3-V3 ,INR7--V7 ,INR1--I1; INR3--I3; INR7--I7; 上正，下负
            _autoLineCfg.DcrV1.StepID = 1;
            // V1 and I1 are tied to step 1 and V2 and I2 to step 2, so each voltage reading is
            // paired with the current reading of the same step.
            _autoLineCfg.DcrV2.StepID = 2;
            _autoLineCfg.DcrI1.StepID = 1;
            _autoLineCfg.DcrI2.StepID = 2;

            // The first pair is marked Up and the second Dn, matching the 上正，下负 note above.
            _autoLineCfg.DcrV1.T = SysSet.DcrCndParam.type.Up;
            _autoLineCfg.DcrV2.T = SysSet.DcrCndParam.type.Dn;
            _autoLineCfg.DcrI1.T = SysSet.DcrCndParam.type.Up;
            _autoLineCfg.DcrI2.T = SysSet.DcrCndParam.type.Dn;

            _autoLineCfg.CellTempCount = 6;

            //这个是WCF服务端的特有参数，是为了重测在第二个UUT [工步] 测试OK区
            _autoLineCfg.WCFBatteryBaseAddress = "http://localhost:9528/BTSService";
            // These three endpoint strings are fixed values that replace whatever the loaded
            // config held for them each time the defaults are applied.
            _autoLineCfg.WCFBatteryServiceAddress = "net.tcp://localhost:9527/BTSService";
            _autoLineCfg.WCFDispatchServiceAddress = "net.tcp://localhost:8095/WCSService";

            if (string.IsNullOrWhiteSpace(_autoLineCfg.TrayIDAndRetestPath))
                _autoLineCfg.TrayIDAndRetestPath = @"D:\ScanBarcode";

            //具体配置写入
            for (int chlIdx = 0; chlIdx < 1; chlIdx++)//1个通道
            {
                // The loop runs once, so the map holds exactly one entry: FixID 1, UnitID 1, ChlID
                // 1, Index 0, Remark "1", matching FloorCountEachFix 1 times FloorChlCount 1.
                AutoLine.FixtureConfig ftCfg = new AutoLine.FixtureConfig();
                ftCfg.DevID = 0;
                ftCfg.UnitID = (byte)(1);
                ftCfg.ChlID = chlIdx + 1;
                ftCfg.Remark = (chlIdx + 1).ToString();
                ftCfg.Index = chlIdx; //索引从0开始
                ftCfg.FixID = 1;
                _autoLineCfg.ListFixtureConfig.Add(ftCfg);
            }
            //保存配置
            AutoLine.AutoLineSysConfig.SaveConfig(_autoLineCfg, sysName);

            List<PlcStatus.type> _listPlcStatus = new List<PlcStatus.type>();
            _listPlcStatus.AddRange(PlcStatus.AllJQDcirStatus);
            // The name is joined directly to "PlcDisplay.config" with no separator, giving a file
            // name of the form "HNSS_OCVPlcDisplay.config".
            string _curClientDir = Common.BTS.ConfigDir() + @"\" + sysName + "PlcDisplay.config";
            Serializer.SerializeBinary(_listPlcStatus, _curClientDir, Encoding.UTF8);
        }

        //还有几台【保留原用功能，无OCV显示页面】
        private void SetDefaultHX4_DCRConfig(SystemSet sysSet)
        {
            // Defaults for HX4_DCR: 4-channel split and row width, barcodes flagged for MES, and
            // one fixture of four single-channel floors, saved under "HX4_DCR" with the
            // AllHX4_DCRStatus display list.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.ManualScanning;
            sysSet.SplitChlCount = 4;
            sysSet.ChlCountEachRow = 4;

            // AutoLIne配置文件
            SetDefaultAutoLineConfig(sysSet);
            // 分容参数与工步配置
            { //  工步设置默认值
                sysSet.ListSysStepLimit.Clear();
                sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
                sysSet.ListStepType.Clear();
                sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            }

            AutoLine.AutoLineSysConfig _autoLineCfg = AutoLine.AutoLineSysConfig.LoadConfig("HX4_DCR");
            _autoLineCfg.DevType = "BTS82";
            _autoLineCfg.OneZwjSomeFix = true; // 保留属性以后需要变更为非固定模式 2018-07-16
            _autoLineCfg.FixCountEachDev = 1;
            _autoLineCfg.DevCountEachPlc = 1; // 这个还是不需要修改 
            _autoLineCfg.PlcCount = 1;
            _autoLineCfg.FloorChlCount = 1; //每层通道数
            _autoLineCfg.FloorCountEachFix = 4; //每个夹具内的层数

            _autoLineCfg.ListFixtureConfig.Clear();
            _autoLineCfg.IsStepCustom = true;
            _autoLineCfg.IsBarcodeCustom = true;

            _autoLineCfg.LastZwjFixCount = 0;
            _autoLineCfg.IsStepCustom = true;
            // IsBarcodesMes is set only in this method and in the DGSJ method among these presets.
            _autoLineCfg.IsBarcodesMes = true;
            if (string.IsNullOrWhiteSpace(_autoLineCfg.TrayIDAndRetestPath))
                _autoLineCfg.TrayIDAndRetestPath = @"D:\ScanBarcode";

            //具体配置写入
            // One unit of 4 channels gives Index 0-3 in fixture 1, matching FloorCountEachFix 4.
            for (int chlIdx = 0; chlIdx < 4; chlIdx++)//4个通道
            {
                AutoLine.FixtureConfig ftCfg = new AutoLine.FixtureConfig();
                ftCfg.DevID = 0;
                ftCfg.UnitID = 1;
                ftCfg.ChlID = chlIdx + 1;
                ftCfg.Remark = (chlIdx + 1).ToString();
                ftCfg.Index = chlIdx; //索引从0开始
                ftCfg.FixID = 1;
                _autoLineCfg.ListFixtureConfig.Add(ftCfg);
            }

            //保存配置
            AutoLine.AutoLineSysConfig.SaveConfig(_autoLineCfg, "HX4_DCR");

            // The HX4 display list goes to a file name ending in "HX4_DCRPlcDisplay.config".
            List<PlcStatus.type> _listPlcStatus = new List<PlcStatus.type>();
            _listPlcStatus.AddRange(PlcStatus.AllHX4_DCRStatus);
            string _curClientDir = Common.BTS.ConfigDir() + @"\HX4_DCRPlcDisplay.config";
            Serializer.SerializeBinary(_listPlcStatus, _curClientDir, Encoding.UTF8);
        }


        //dgsj dcir
        private void SetDefaultDGSJ_DCRConfig(SystemSet sysSet)
        {
            // Defaults for DGSJ_DCIR: 4-channel split and row width, three single-channel floors
            // per fixture, and barcodes flagged for MES, saved under "DGSJ_DCIR" with the
            // AllDGSJ_DCIRStatus display list.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.ManualScanning;
            sysSet.SplitChlCount = 4;
            sysSet.ChlCountEachRow = 4;

            // AutoLIne配置文件
            SetDefaultAutoLineConfig(sysSet);
            // 分容参数与工步配置
            { //  工步设置默认值
                sysSet.ListSysStepLimit.Clear();
                sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
                sysSet.ListStepType.Clear();
                sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            }

            AutoLine.AutoLineSysConfig _autoLineCfg = AutoLine.AutoLineSysConfig.LoadConfig("DGSJ_DCIR");
            _autoLineCfg.DevType = "BTS82";
            _autoLineCfg.OneZwjSomeFix = true; // 保留属性以后需要变更为非固定模式 2018-07-16
            _autoLineCfg.FixCountEachDev = 2; //  2个工位
            _autoLineCfg.DevCountEachPlc = 1;
            _autoLineCfg.PlcCount = 1; // 这个还是不需要修改 
            _autoLineCfg.FloorChlCount = 1; //每层通道数
            _autoLineCfg.FloorCountEachFix = 3; //每个夹具内的层数

            _autoLineCfg.ListFixtureConfig.Clear();
            _autoLineCfg.IsStepCustom = true;
            _autoLineCfg.IsBarcodeCustom = true;

            _autoLineCfg.LastZwjFixCount = 0;
            _autoLineCfg.IsStepCustom = true;
            _autoLineCfg.IsBarcodesMes = true;
            if (string.IsNullOrWhiteSpace(_autoLineCfg.TrayIDAndRetestPath))
                _autoLineCfg.TrayIDAndRetestPath = @"D:\ScanBarcode";

            //具体配置写入
            int LastIndex = 0;
            int fixID = 1; // 夹具编号从1开始[这个fixID 代表 fix 测试工位的编号]
            // One unit of 3 channels gives three entries in FixID 1 with Index 0–2 and Remark
            // "1"–"3", matching FloorCountEachFix 3.
            for (int unitIdx = 0; unitIdx < 1; unitIdx++) // 1个单元
            {
                for (int chlIdx = 0; chlIdx < 3; chlIdx++)//3个通道
                {
                    AutoLine.FixtureConfig ftCfg = new AutoLine.FixtureConfig();
                    ftCfg.DevID = 0;
                    ftCfg.UnitID = (byte)(unitIdx + 1);
                    ftCfg.ChlID = chlIdx + 1;
                    ftCfg.Remark = (LastIndex + 1).ToString();
                    ftCfg.Index = LastIndex; //索引从0开始
                    ftCfg.FixID = fixID;
                    _autoLineCfg.ListFixtureConfig.Add(ftCfg);
                    LastIndex += 1;
                }
            }

            //保存配置
            AutoLine.AutoLineSysConfig.SaveConfig(_autoLineCfg, "DGSJ_DCIR");

            List<PlcStatus.type> _listPlcStatus = new List<PlcStatus.type>();
            _listPlcStatus.AddRange(PlcStatus.AllDGSJ_DCIRStatus);
            string _curClientDir = Common.BTS.ConfigDir() + @"\DGSJ_DCIRPlcDisplay.config";
            Serializer.SerializeBinary(_listPlcStatus, _curClientDir, Encoding.UTF8);
        }

        private void SetDefaultWX_JT_DCIRConfig(SystemSet sysSet)
        {
            // Defaults for WX_JT_DCIR: a 12-channel row, 12 barcodes per unit and the WX step
            // presets with a separate CC-CV charge type, one 12-channel floor in one fixture, DCR
            // bindings, WCF endpoints and an alarm error-code list, saved under "WX_JT_DCIR".
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.ManualScanning;
            sysSet.SplitChlCount = 6;
            sysSet.ChlCountEachRow = 12;
            // Together with ChlCountEachRow 12 and the 12-channel fixture below, this gives one
            // barcode per channel of the single fixture.
            sysSet.BarcodeCountEachUnit = 12;

            // AutoLIne配置文件
            SetDefaultAutoLineConfig(sysSet);
            // 分容参数与工步配置
            { //  工步设置默认值
                sysSet.ListSysStepLimit.Clear();
                // This line uses the WX preset lists instead of the MiniCell352 lists that most of
                // the other presets use.
                sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeWX);
                sysSet.ListStepType.Clear();
                sysSet.ListStepType.AddRange(StepType.DisplayStepTypeWX);
            }

            sysSet.IsSplitCCCV = true;
            // The Contains check adds CC_CV_Charge only when the preset list lacks it, so the type
            // never appears twice when IsSplitCCCV is on.
            if (!sysSet.ListStepType.Contains(StepType.type.CC_CV_Charge))
            {
                sysSet.ListStepType.Add(StepType.type.CC_CV_Charge);
            }

            //================================= 结束

            string sysName = "WX_JT_DCIR";
            AutoLine.AutoLineSysConfig _autoLineCfg = AutoLine.AutoLineSysConfig.LoadConfig(sysName);
            _autoLineCfg.DevType = "BTS82";
            _autoLineCfg.OneZwjSomeFix = true; // 保留属性以后需要变更为非固定模式 2018-07-16
            _autoLineCfg.FixCountEachDev = 1;
            _autoLineCfg.DevCountEachPlc = 1; // 这个还是不需要修改 
            _autoLineCfg.PlcCount = 1;
            _autoLineCfg.FloorChlCount = 12; //每层通道数
            _autoLineCfg.FloorCountEachFix = 1; //每个夹具内的层数
            _autoLineCfg.CoolFixCount = 0; //这个不需要设置静置工位功能

            _autoLineCfg.ListFixtureConfig.Clear();
            _autoLineCfg.BarcodeCntDetect = true;
            _autoLineCfg.IsStepCustom = true;
            _autoLineCfg.IsBarcodeCustom = true;

            _autoLineCfg.LastZwjFixCount = 0;

            ///INR1--V1 ,INR3-V3 ,INR7--V7 ,INR1--I1; INR3--I3; INR7--I7; 上正，下负
            _autoLineCfg.DcrV1.StepID = 1;
            _autoLineCfg.DcrV2.StepID = 2;
            _autoLineCfg.DcrI1.StepID = 1;
            _autoLineCfg.DcrI2.StepID = 2;

            _autoLineCfg.DcrV1.T = SysSet.DcrCndParam.type.Up;
            _autoLineCfg.DcrV2.T = SysSet.DcrCndParam.type.Dn;
            _autoLineCfg.DcrI1.T = SysSet.DcrCndParam.type.Up;
            _autoLineCfg.DcrI2.T = SysSet.DcrCndParam.type.Dn;

            _autoLineCfg.CellTempCount = 6;

            //这个是WCF服务端的特有参数，是为了重测在第二个UUT [工步] 测试OK区
            _autoLineCfg.WCFBatteryBaseAddress = "http://localhost:9528/BTSService";
            _autoLineCfg.WCFBatteryServiceAddress = "net.tcp://localhost:9527/BTSService";
            _autoLineCfg.WCFDispatchServiceAddress = "net.tcp://localhost:8095/WCSService";

            //报警码设置
            _autoLineCfg.IsAlarmWxErrorCode = true;
            // A new one-element list replaces any loaded error codes, so after defaulting only
            // "X4" is in the list.
            _autoLineCfg.ListAlarmWxErrorCode = new List<string>() { "X4" };

            if (string.IsNullOrWhiteSpace(_autoLineCfg.TrayIDAndRetestPath))
                _autoLineCfg.TrayIDAndRetestPath = @"D:\ScanBarcode";

            //具体配置写入
            for (int chlIdx = 0; chlIdx < 12; chlIdx++)//12个通道
            {
                // Twelve entries all land in FixID 1 and UnitID 1 with ChlID 1–12 and Index 0–11,
                // matching FloorChlCount 12 on one floor.
                AutoLine.FixtureConfig ftCfg = new AutoLine.FixtureConfig(); //12个通道成一个夹具
                ftCfg.DevID = 0;
                ftCfg.UnitID = (byte)(1);
                ftCfg.ChlID = chlIdx + 1;
                ftCfg.Remark = (chlIdx + 1).ToString();
                ftCfg.Index = chlIdx; //索引从0开始
                ftCfg.FixID = 1;
                _autoLineCfg.ListFixtureConfig.Add(ftCfg);
            }
            //保存配置
            AutoLine.AutoLineSysConfig.SaveConfig(_autoLineCfg, sysName);

            List<PlcStatus.type> _listPlcStatus = new List<PlcStatus.type>();
            _listPlcStatus.AddRange(PlcStatus.AllWXStatus);
            string _curClientDir = Common.BTS.ConfigDir() + @"\" + sysName + "PlcDisplay.config";
            Serializer.SerializeBinary(_listPlcStatus, _curClientDir, Encoding.UTF8);
        }

        private void SetDefaultCC_1200_Config(SystemSet sysSet)
        {
            // Defaults for CC_1200: 16-channel rows, the CC-CV split step type, and a non-fixed
            // layout of 5 PLCs with 4 fixtures each, where the last fixture of every PLC has one
            // extra 48-channel floor; saved under "CC_1200" with the AllCC1200_Status display
            // list.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.ManualScanning;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;
            sysSet.BarcodeCountEachUnit = 16;

            // AutoLIne配置文件
            SetDefaultAutoLineConfig(sysSet);
            // 分容参数与工步配置
            { //  工步设置默认值
                sysSet.ListSysStepLimit.Clear();
                sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
                sysSet.ListStepType.Clear();
                sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            }

            sysSet.ChkCustomStatusWhenExit = true;

            sysSet.IsSplitCCCV = true;
            if (!sysSet.ListStepType.Contains(StepType.type.CC_CV_Charge))
            {
                sysSet.ListStepType.Add(StepType.type.CC_CV_Charge);
            }

            //================================= 结束

            string sysName = "CC_1200";
            AutoLine.AutoLineSysConfig _autoLineCfg = AutoLine.AutoLineSysConfig.LoadConfig(sysName);
            _autoLineCfg.DevType = "BTS82";
            // With OneZwjSomeFix false this preset sets DevCountEachFixture and FixCountEachPlc
            // instead of the FixCountEachDev and DevCountEachPlc fields that the fixed-mode
            // presets use.
            _autoLineCfg.OneZwjSomeFix = false;
            _autoLineCfg.DevCountEachFixture = 3; // 一整颗
            _autoLineCfg.FixCountEachPlc = 4; // 4个整颗=1个plc
            _autoLineCfg.PlcCount = 5;
            _autoLineCfg.FloorChlCount = 48; //每层通道数
            _autoLineCfg.FloorCountEachFix = 6; //每个夹具内的层数
            _autoLineCfg.CoolFixCount = 0; //这个不需要设置静置工位功能

            _autoLineCfg.ListFixtureConfig.Clear();
            _autoLineCfg.BarcodeCntDetect = true;
            _autoLineCfg.IsStepCustom = true;
            _autoLineCfg.IsBarcodeCustom = true;

            _autoLineCfg.LastZwjFixCount = 0;
            _autoLineCfg.LastFixZwjCountInPlc = 4; //不管有没有静置工位, 每一个整颗[都是设置用4个]
            _autoLineCfg.MaxProtectChlCount = 10; // 10条
            _autoLineCfg.MatchBarcodeAndStepName = true;

            if (string.IsNullOrWhiteSpace(_autoLineCfg.TrayIDAndRetestPath))
                _autoLineCfg.TrayIDAndRetestPath = @"D:\ScanBarcode";

            //具体配置写入
            int fixID = 0;
            // The loop bounds are read back from the config fields set above, so changing PlcCount
            // or FixCountEachPlc changes the map; with 5 × 4 the fixtures get FixID 1–20.
            for (int PlcIdx = 0; PlcIdx < _autoLineCfg.PlcCount; PlcIdx++)
            {
                for (int FixIdx = 0; FixIdx < _autoLineCfg.FixCountEachPlc; FixIdx++)
                {
                    fixID++; // 具体有多少fix 按照实际来[5个plc下都是按照 按照1-20][设备总数  4x5 x 48 ~ 1000直道] 
                    // Ordinary fixtures get 48 × 6 = 288 channels.
                    int TotalMaxChlCount = _autoLineCfg.FloorChlCount * _autoLineCfg.FloorCountEachFix;
                    // Only the fourth fixture of each PLC (FixIdx 3) takes the larger count, 48 ×
                    // 7 = 336, so each PLC holds 3 × 288 + 336 = 1200 entries.
                    if (FixIdx == _autoLineCfg.FixCountEachPlc - 1)
                    {
                        //最后一个夹具有静置工位的，层高会多一层of48通道【48 x 7 = 336】.
                        TotalMaxChlCount = _autoLineCfg.FloorChlCount * (_autoLineCfg.FloorCountEachFix + 1);
                    }

                    for (int chlIdx = 0; chlIdx < TotalMaxChlCount; chlIdx++)
                    {
                        AutoLine.FixtureConfig ftCfg = new AutoLine.FixtureConfig();
                        // Each block of 96 channels is one device, each block of 16 is one unit,
                        // and ChlID counts 1–16 within the unit; e.g. chlIdx 130 gives DevID 2,
                        // UnitID (34 / 16) + 1 = 3 and ChlID 3, while chlIdx 300 in a last fixture
                        // gives DevID 4, UnitID 1 and ChlID 13.
                        ftCfg.DevID = (ushort)((chlIdx / 96) + 1); //[设备也是第一个整颗为1]
                        ftCfg.UnitID = (byte)((chlIdx % 96) / 16 + 1);
                        ftCfg.ChlID = (chlIdx % 16) + 1; // 具体为16     
                        ftCfg.Remark = (chlIdx + 1).ToString();
                        ftCfg.Index = chlIdx; //索引从0开始
                        ftCfg.FixID = fixID;
                        _autoLineCfg.ListFixtureConfig.Add(ftCfg);
                    }
                }
            }
            //保存配置
            AutoLine.AutoLineSysConfig.SaveConfig(_autoLineCfg, sysName);

            // The CC_1200 display list is written under the sysName-based file name, like the HNSS
            // and WX presets.
            List<PlcStatus.type> _listPlcStatus = new List<PlcStatus.type>();
            _listPlcStatus.AddRange(PlcStatus.AllCC1200_Status);
            string _curClientDir = Common.BTS.ConfigDir() + @"\" + sysName + "PlcDisplay.config";
            Serializer.SerializeBinary(_listPlcStatus, _curClientDir, Encoding.UTF8);
        }

        private void SetDefaultM6R_Config(SystemSet sysSet)
        {
            // Defaults for M6R: BIS-driven steps and export settings, and 2 PLCs × 16 fixtures of
            // 80 channels each, saved under "M6R"; unlike most presets here, no PLC display file
            // is written.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.ManualScanning;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;

            // AutoLIne配置文件
            SetDefaultAutoLineConfig(sysSet);
            // 分容参数与工步配置
            { //  工步设置默认值
                sysSet.ListSysStepLimit.Clear();
                sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
                sysSet.ListStepType.Clear();
                sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            }

            sysSet.ChkCustomStatusWhenExit = true;
            ///需要按照BIS的一系列配置项才会回传原始数据和具体的modeMeta_数据

            AutoLine.AutoLineSysConfig _autoLineCfg = AutoLine.AutoLineSysConfig.LoadConfig("M6R");
            _autoLineCfg.DevType = "BTS82";
            _autoLineCfg.OneZwjSomeFix = false; // 保留属性以后需要变更为非固定模式 2018-07-16
            _autoLineCfg.DevCountEachFixture = 1;
            _autoLineCfg.FixCountEachPlc = 16;
            _autoLineCfg.PlcCount = 2;

            _autoLineCfg.FloorChlCount = 80; //每层通道数
            _autoLineCfg.FloorCountEachFix = 1; //每个夹具内的单元数

            _autoLineCfg.ListFixtureConfig.Clear();
            // These flags switch this line to BIS step handling with capacity and energy added;
            // the timeout and retry count are stored as strings, not numbers.
            _autoLineCfg.IsStepBIS = true;
            _autoLineCfg.IsBarcodeCustom = true;
            _autoLineCfg.IsAddCap = true;
            _autoLineCfg.IsAddEng = true;
            _autoLineCfg.IsExportCoolData = false; //不需要导出静置数据
            _autoLineCfg.BISInterface = MiniCellConfig.BISInterfaceType.Other;
            _autoLineCfg.BisDevType = 768;
            _autoLineCfg.IsNgCell254 = true;
            _autoLineCfg.IsLoadTxt = false;
            _autoLineCfg.ExportChlSelect = 16;
            _autoLineCfg.GetResultTimeOut = "600";
            _autoLineCfg.BisRequestMaxCnt = "3";
            _autoLineCfg.MaxProtectChlCount = 10; // 10条
            _autoLineCfg.MatchBarcodeAndStepName = true;
            //具体配置写入
            int fixID = 0;
            // This gives 32 fixtures numbered 1–32, each with 80 × 1 = 80 entries and Index
            // restarting at 0 per fixture.
            for (int PlcIdx = 0; PlcIdx < _autoLineCfg.PlcCount; PlcIdx++)
            {
                for (int FixIdx = 0; FixIdx < _autoLineCfg.FixCountEachPlc; FixIdx++)
                {
                    fixID++;

                    int TotalMaxChlCount = _autoLineCfg.FloorChlCount * _autoLineCfg.FloorCountEachFix;
                    for (int chlIdx = 0; chlIdx < TotalMaxChlCount; chlIdx++)
                    {
                        AutoLine.FixtureConfig ftCfg = new AutoLine.FixtureConfig();
                        // Because chlIdx stays below 80, DevID is always 1 here; UnitID runs 1–5
                        // and ChlID 1–16, e.g. chlIdx 37 gives UnitID 3 and ChlID 6.
                        ftCfg.DevID = (ushort)((chlIdx / 80) + 1); //每一颗设备具有80通道[5层x16]
                        ftCfg.UnitID = (byte)((chlIdx % 80) / 16 + 1);
                        ftCfg.ChlID = (chlIdx % 16) + 1;
                        ftCfg.Remark = (chlIdx + 1).ToString();
                        ftCfg.Index = chlIdx; //索引从0开始
                        ftCfg.FixID = fixID;
                        _autoLineCfg.ListFixtureConfig.Add(ftCfg);
                    }
                }
            }
            //保存配置
            AutoLine.AutoLineSysConfig.SaveConfig(_autoLineCfg, "M6R");
        }

        private void SetDefaultC_LabApi_Config(SystemSet sysSet)
        {
            // The two ports are set before SetDefaultNormalConfig runs, and nothing else is
            // configured in this method.
            sysSet.PortTCP = 10011;
            sysSet.PortUDP = 10010;
            SetDefaultNormalConfig(sysSet);
        }

        /// <summary>
        /// 得到默认的显示工艺段以及能够选择的工步ID类型
        /// </summary>
        private void SetDefaultStepLimitAndStepType(SystemSet sysSet)
        {
            //  工步设置默认值
            sysSet.ListSysStepLimit.Clear();
            // This is the same clear-then-fill block that several presets above write out inline;
            // clearing first keeps repeated calls from duplicating entries.
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
        }

        private void SetDefaulGLST_DCIRConfig(SystemSet sysSet)
        {

            // Defaults for GLST_DCIR: 16-channel rows, the DefaultStepType list, judge results for
            // pass and NG storage, every fixture marked as CAP, and fixtures of two channels
            // (upper and lower), saved under "GLST_DCIR" with the AllGLST_DCIRStatus display list.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.ManualScanning;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;

            // AutoLIne配置文件
            SetDefaultAutoLineConfig(sysSet);

            // 分容参数与工步配置
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            // This preset alone among these uses StepType.DefaultStepType rather than a
            // MiniCell352 or WX display list.
            sysSet.ListStepType.AddRange(StepType.DefaultStepType);

            AutoLine.AutoLineSysConfig _autoLineCfg = AutoLine.AutoLineSysConfig.LoadConfig("GLST_DCIR");

            _autoLineCfg.DevType = "BTS82";
            _autoLineCfg.OneZwjSomeFix = true; // 保留属性以后需要变更为非固定模式 2018-07-16


            _autoLineCfg.FixCountEachDev = 1;
            _autoLineCfg.DevCountEachPlc = 1; // 这个还是不需要修改 
            _autoLineCfg.PlcCount = 1;

            _autoLineCfg.FloorChlCount = 1; //每层通道数
            _autoLineCfg.FloorCountEachFix = 2; //每个夹具内的层数
            _autoLineCfg.CoolFixCount = 0; //这个不需要设置静置工位功能

            _autoLineCfg.ListFixtureConfig.Clear();
            _autoLineCfg.IsStepCustom = true;
            _autoLineCfg.IsBarcodeCustom = true;

            _autoLineCfg.IsFixFormOrCap = false;
            _autoLineCfg.IsRepeatUseBarcode = false;

            _autoLineCfg.BackupDataDirectory = "E:\\Raw-data"; //保存地址
            _autoLineCfg.MaxProtectChlCount = 10; // 10条

            // The judge table is rebuilt from empty, so after defaulting it holds only the two
            // keys set here, PassStorage mapped to 1 and NgStorage mapped to 0.
            _autoLineCfg.DicJudgResults.Clear();
            BTSJudgOKNG.BTSJudgOKNGResult.type type = BTSJudgOKNG.BTSJudgOKNGResult.type.PassStorage;
            _autoLineCfg.DicJudgResults[type] = 1;
            type = BTSJudgOKNG.BTSJudgOKNGResult.type.NgStorage;
            _autoLineCfg.DicJudgResults[type] = 0;

            //工装类型 -- 相应工装是 表盖 或者 表体
            Dictionary<int, AutoLine.AutoLine.FORM_TYPE> dic = new Dictionary<int, AutoLine.AutoLine.FORM_TYPE>();
            // Fixture numbers 1 through RealTotalFixCount are each mapped to CAP; if
            // RealTotalFixCount is 0 the dictionary stays empty, and the ContainsKey check keeps
            // Add from throwing on a repeated key.
            for (int fixIdx = 0; fixIdx < _autoLineCfg.RealTotalFixCount; fixIdx++)
            {
                AutoLine.AutoLine.FORM_TYPE formType = AutoLine.AutoLine.FORM_TYPE.CAP;
                if (!dic.ContainsKey(fixIdx + 1))
                    dic.Add(fixIdx + 1, formType);
            }
            // The whole dictionary is replaced, so fixtures present in the loaded config but
            // beyond RealTotalFixCount are dropped.
            _autoLineCfg.DicFixFormOrCap = dic;
            if (string.IsNullOrWhiteSpace(_autoLineCfg.TrayIDAndRetestPath))
                _autoLineCfg.TrayIDAndRetestPath = @"D:\ScanBarcode";

            //具体配置写入
            //2通道成一个夹具
            int LastIndex = 0;
            int fixID = 1; // 夹具编号从1开始[这个fixID 代表 fix 测试工位的编号]
            // With PlcCount 1 and DevCountEachPlc 1 the outer loop runs once, so at most two
            // entries are generated here.
            for (int plcIdx = 0; plcIdx < _autoLineCfg.PlcCount * _autoLineCfg.DevCountEachPlc; plcIdx++)
            {
                for (int unitIdx = 0; unitIdx < 1; unitIdx++) // 上面一个  下面一个
                {
                    for (int chlIdx = 0; chlIdx < 2; chlIdx++)//2个通道 上下
                    {
                        // Entry generation stops once fixID passes RealTotalFixCount; the break
                        // leaves only the inner loop, but the outer loops also run out at this
                        // size.
                        if (fixID > _autoLineCfg.RealTotalFixCount) break;
                        AutoLine.FixtureConfig ftCfg = new AutoLine.FixtureConfig();
                        // DevID takes the zero-based loop index, so the single pass gives DevID 0.
                        ftCfg.DevID = (ushort)(plcIdx);
                        ftCfg.UnitID = (byte)(unitIdx + 1);
                        ftCfg.ChlID = chlIdx + 1;
                        ftCfg.Remark = (LastIndex + 1).ToString();
                        ftCfg.Index = LastIndex; //索引从0开始
                        ftCfg.FixID = fixID;
                        _autoLineCfg.ListFixtureConfig.Add(ftCfg);
                        LastIndex += 1;
                        // After every second channel LastIndex returns to 0 and fixID advances, so
                        // channels 1 and 2 form fixture 1 with Index 0 and 1, and fixID ends at 2.
                        if (2 == LastIndex) // 每个工装2个通道
                        {
                            LastIndex = 0;
                            fixID += 1;
                        }
                    }
                }
            }


            //保存配置
            AutoLine.AutoLineSysConfig.SaveConfig(_autoLineCfg, "GLST_DCIR");

            //将对应的界面状态显示也设置下.直接创建设置一个状态显示？ 
            List<PlcStatus.type> _listPlcStatus = new List<PlcStatus.type>();
            // The GLST display list goes to a file name ending in "GLST_DCIRPlcDisplay.config".
            _listPlcStatus.AddRange(PlcStatus.AllGLST_DCIRStatus);
            string _curClientDir = Common.BTS.ConfigDir() + @"\GLST_DCIRPlcDisplay.config";
            Serializer.SerializeBinary(_listPlcStatus, _curClientDir, Encoding.UTF8);
        }


    }
}
