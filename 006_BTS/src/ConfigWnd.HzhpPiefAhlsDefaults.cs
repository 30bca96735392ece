/*
 * Builds per-line default settings for the configuration form. Each private method takes a
 * SystemSet and sets its barcode type and channel split and row counts. It then calls
 * SetDefaultAutoLineConfig and replaces the step-limit and step-type lists with fixed sets. Next
 * it loads the AutoLineSysConfig stored under that line's PlcStatus flag, overwrites its counts
 * and options, and rebuilds ListFixtureConfig with one FixtureConfig per channel, mapping DevID,
 * UnitID and ChlID to a station FixID and a position Index. The config is saved back under the
 * same flag, and a binary list of the line's PLC status types is written to the config directory
 * for display. Apart from the SetDefaultAutoLineConfig call, each method uses only the sysSet it
 * is given and the config it loads itself.
 */
using AutoLine;
using Common;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace BTS
{
    public partial class ConfigWnd : Form
    {
        #region hzhp144
        /// <summary>
        /// Applies the HZHP144 defaults. The steps run in a fixed order: SystemSet values, the
        /// shared auto-line defaults, the two step lists, then the loaded config is overwritten,
        /// its station map rebuilt, the config saved and the PLC display file written last.
        /// </summary>
        private void SetDefaultHZHP144Config(Common.SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.StringPattern;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;
            // The split and row counts are assigned before this call, so SetDefaultAutoLineConfig
            // sees 16 rather than whatever sysSet held; the step lists are replaced after it
            // returns.
            this.SetDefaultAutoLineConfig(sysSet);


            //ping限制一定要设置
            sysSet.ListSysStepLimit.Clear();
            // Clear followed by AddRange replaces the existing limits with the default set instead
            // of appending to them, so running this method twice does not duplicate entries.
            sysSet.ListSysStepLimit.AddRange(Common.SysStepLimit.DefaultShowLimitTypeMiniCell352);

            //步骤设置一定要设置
            sysSet.ListStepType.Clear();
            // The full default step-type set is used here, whereas the AHLS, JS_WLD and JMYW
            // methods load the MiniCell352 display set.
            sysSet.ListStepType.AddRange(Common.StepType.DefaultStepType);


            //autoline必须设置 start

            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig(Common.PlcStatus.HZHP144Flag);
            // Settings loaded under the flag are kept unless overwritten below; only the fields
            // assigned in this method get fixed values.
            autoLineSysConfig.DevType = "BTS82";//设备类型: BTS82 BTS 52/AT
            autoLineSysConfig.OneZwjSomeFix = true;//软件模式即一个zwj对应多个fixture时，必须为true
            autoLineSysConfig.FixCountEachDev = 1;//一个zwj下挂载的工站个数
            autoLineSysConfig.DevCountEachPlc = 8;//一个partid下单个工站个数
            autoLineSysConfig.PlcCount = 1;// plc数量
            autoLineSysConfig.FloorChlCount = 2;//一台设备多少行
            // Two rows of 36 give 72 channels, the same size at which the mapping loop below
            // closes a station.
            autoLineSysConfig.FloorCountEachFix = 36;//一个设备多少列=一个ZWJ物理通道数
            autoLineSysConfig.CoolFixCount = 0;//冷冻机工站数
            autoLineSysConfig.ListFixtureConfig.Clear();//不使用配置文件了
            autoLineSysConfig.IsStepCustom = true;
            autoLineSysConfig.BisRequestMaxCnt = "3";//服务器超时重传最大次数
            autoLineSysConfig.GetResultTimeOut = "600";//获取试验数据超时时间
            autoLineSysConfig.IsBarcodeCustom = true;   //二维码是否是固定的格式（条码枪固定配置，扫描条码的类型）
            autoLineSysConfig.IsFixFormOrCap = false;         //是否是化成工站，分开够吸容量工站 ：false 代表， 化成工站
            autoLineSysConfig.IsRepeatUseBarcode = false;//平台是否允许重复上传二维码； false 代表不允许

            autoLineSysConfig.BackupDataDirectory = "E:\\Raw-data";
            autoLineSysConfig.IsAddCap = true;      //是否加入容量的工步
            autoLineSysConfig.IsAddEng = true;      //是否加入能量的工步
            autoLineSysConfig.MaxProtectChlCount = 10; // 产品腐蚀时的，最大腐蚀电池数量
            // Marks every station from 1 to RealTotalFixCount as FORM. Keys start at 1 to match
            // the FixID numbering used by the mapping loop; if RealTotalFixCount were 8, the keys
            // would be 1 to 8.
            Dictionary<int, AutoLine.AutoLine.FORM_TYPE> dicFormCap = new Dictionary<int, AutoLine.AutoLine.FORM_TYPE>();
            for (int i = 0; i < autoLineSysConfig.RealTotalFixCount; i++)
            {
                AutoLine.AutoLine.FORM_TYPE TypeTmp = AutoLine.AutoLine.FORM_TYPE.FORM;
                if (!dicFormCap.ContainsKey(i + 1))
                {
                    dicFormCap.Add(i + 1, TypeTmp);
                }

            }
            // The new dictionary replaces the loaded one outright, so any CAP entries saved
            // earlier are dropped.
            autoLineSysConfig.DicFixFormOrCap = dicFormCap;

            // Only an empty or blank path is defaulted; a path saved earlier is kept as it is.
            if (String.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
            {
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }

            // index is the channel position inside the current station and fid the station number.
            // Both run on across device and unit boundaries instead of resetting with them.
            int index = 0;
            int fid = 1;
            // Walks 8 devices × 5 units × 16 channels = 640 channels. Every 72 channels close a
            // station, so stations do not line up with units: entries 1 to 72 (device 0, unit 1
            // channel 1 through unit 5 channel 8) become FixID 1, and entry 73, unit 5 channel 9,
            // starts FixID 2 at Index 0.
            for (int devID = 0; devID < (autoLineSysConfig.PlcCount * autoLineSysConfig.DevCountEachPlc); devID++)
            {
                for (int unitID = 0; unitID < 5; unitID++)
                {
                    for (int chlID = 0; chlID < 16; chlID++)
                    {
                        // Once fid passes RealTotalFixCount no more entries are added. The break
                        // leaves only the channel loop, but the check fires again at the first
                        // channel of every later unit, so the outer loops just run out without
                        // adding anything.
                        if (fid > autoLineSysConfig.RealTotalFixCount)
                            break;
                        AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
                        // DevID is 0-based, while UnitID and ChlID are stored 1-based.
                        fixtureConfig.DevID = (ushort)(devID);
                        fixtureConfig.UnitID = (byte)(unitID + 1);
                        fixtureConfig.ChlID = chlID + 1;
                        // Remark is Index plus one as text, so it repeats 1 to 72 for each
                        // station.
                        fixtureConfig.Remark = (index + 1).ToString();
                        fixtureConfig.Index = index;
                        fixtureConfig.FixID = fid;
                        autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                        index = index + 1;
                        // 72 is a literal station size. It matches FloorChlCount ×
                        // FloorCountEachFix (2 × 36) but is not computed from them, so changing
                        // those fields leaves the mapping unchanged.
                        if (index == 72)
                        {
                            index = 0;
                            fid += 1;
                        }
                    }
                }
            }
            // Saved under the same flag it was loaded from, and only after the map is complete, so
            // the stored config carries the rebuilt ListFixtureConfig.
            AutoLineSysConfig.SaveConfig(autoLineSysConfig, Common.PlcStatus.HZHP144Flag);

            List<Common.PlcStatus.type> allplcstatus = new List<Common.PlcStatus.type>();
            // The display file holds the whole HZHP144 status list. Its name is the flag followed
            // by PlcDisplay.config, inside the config directory.
            allplcstatus.AddRange(Common.PlcStatus.AllHZHP144Status);
            string plcDisplayFile = Common.BTS.ConfigDir() + "\\" + Common.PlcStatus.HZHP144Flag + "PlcDisplay.config";
            Common.Serializer.SerializeBinary(allplcstatus, plcDisplayFile, Encoding.UTF8);//保存为显示文件    




            //autoline必须设置  end
        }

        #endregion
        #region PIEF112

        /// <summary>
        /// Applies the PIEF112 defaults: 3 devices of 14 units × 8 channels, with each device split
        /// into two 56-channel stations. Unlike HZHP144 it also turns off cool-data export and
        /// turns on matching of step names with barcode endings.
        /// </summary>
        private void SetDefaultPief112Config(Common.SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.StringPattern;
            sysSet.SplitChlCount = 8;
            sysSet.ChlCountEachRow = 8;
            this.SetDefaultAutoLineConfig(sysSet);


            //ping限制一定要设置
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(Common.SysStepLimit.DefaultShowLimitTypeMiniCell352);

            //步骤设置一定要设置
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(Common.StepType.DefaultStepType);


            //autoline必须设置 start

            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig(Common.PlcStatus.PIEF112Flag);
            autoLineSysConfig.DevType = "BTS82";//设备类型: BTS82 BTS 52/AT
            autoLineSysConfig.OneZwjSomeFix = true;//软件模式即一个zwj对应多个fixture时，必须为true
            // Two stations per device, each 2 rows × 28 columns = 56 channels, matches the loop
            // below, where each device's 112 channels become two stations.
            autoLineSysConfig.FixCountEachDev = 2;//一个zwj下挂载的工站个数
            autoLineSysConfig.DevCountEachPlc = 3;//一个partid下单个工站个数
            autoLineSysConfig.PlcCount = 1;// plc数量
            autoLineSysConfig.FloorChlCount = 2;//一台设备多少行
            autoLineSysConfig.FloorCountEachFix = 28;//一个设备多少列=一个ZWJ物理通道数
            autoLineSysConfig.CoolFixCount = 1;//冷冻机工站数
            autoLineSysConfig.ListFixtureConfig.Clear();//不使用配置文件了
            autoLineSysConfig.BisRequestMaxCnt = "3";//服务器超时重传最大次数
            autoLineSysConfig.GetResultTimeOut = "600";//获取试验数据超时时间
            autoLineSysConfig.IsStepCustom = true;
            autoLineSysConfig.IsBarcodeCustom = true; // 二维码是否是固定的格式（条码枪固定配置，扫描条码的类型）
            autoLineSysConfig.IsFixFormOrCap = false;         //是否是化成工站，分开够吸容量工站 ：false 代表， 化成工站
            autoLineSysConfig.IsRepeatUseBarcode = false;//平台是否允许重复上传二维码； false 代表不允许
            autoLineSysConfig.IsExportCoolData = false; //是否使用冷冻机  PIEF 不使用冷冻
            autoLineSysConfig.BackupDataDirectory = "E:\\Raw-data";
            autoLineSysConfig.IsAddCap = true;    //是否加入容量的工步
            autoLineSysConfig.IsAddEng = true;     //是否加入能量的工步
            autoLineSysConfig.MaxProtectChlCount = 10; // 产品腐蚀时的，最大腐蚀电池数量
            autoLineSysConfig.MatchBarcodeAndStepName = true; // 脚本步骤名与二维码结尾数字进行匹配
            // As in the HZHP144 method, every station from 1 to RealTotalFixCount is marked FORM,
            // and the loaded dictionary is replaced.
            Dictionary<int, AutoLine.AutoLine.FORM_TYPE> dicFormCap = new Dictionary<int, AutoLine.AutoLine.FORM_TYPE>();

            for (int i = 0; i < autoLineSysConfig.RealTotalFixCount; i++) //因为 dicFormCap 中 第一台柜子的一个工站 id （key） 为 1 因此编号从1号开始
            {
                AutoLine.AutoLine.FORM_TYPE TypeTmp = AutoLine.AutoLine.FORM_TYPE.FORM; //PIEF 没有 CAP 工站
                if (!dicFormCap.ContainsKey(i + 1))
                {
                    dicFormCap.Add(i + 1, TypeTmp);
                }

            }
            autoLineSysConfig.DicFixFormOrCap = dicFormCap;

            // A saved path is kept; only a blank one gets the default.
            if (String.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
            {
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }
            // These are the same running counters as in the HZHP144 loop, but a station closes
            // every 56 channels instead of 72.
            int index = 0;
            int fid = 1;
            // 3 devices × 14 units × 8 channels = 336 channels. Units 1 to 7 of a device form one
            // station and units 8 to 14 the next, so device 0 gets FixID 1 and 2, device 1 gets 3
            // and 4, and device 2 gets 5 and 6. For example, device 1, unit 8, channel 1 is entry
            // 169 and gets FixID 4, Index 0.
            for (int devID = 0; devID < (autoLineSysConfig.PlcCount * autoLineSysConfig.DevCountEachPlc); devID++) //  （1个PLC1个柜子） * 每个柜子三个工站
            {
                for (int unitID = 0; unitID < 14; unitID++)
                {
                    for (int chlID = 0; chlID < 8; chlID++) //在每个柜子行固定
                    {
                        // Adding stops once all RealTotalFixCount stations are filled. Because fid
                        // only advances after a full 56, a smaller count cuts the map at a station
                        // boundary.
                        if (fid > autoLineSysConfig.RealTotalFixCount) //每个工站的结果数据量为（ 14 * 8  固定 ）
                            break;
                        AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig(); //（ 14 * 8 ） * 3工站（56） 因此 每 56 更换一个工站
                        fixtureConfig.DevID = (ushort)(devID);//每个柜子的DEVID 固定  
                        fixtureConfig.UnitID = (byte)(unitID + 1);// 每个柜子 每个工站的unidid都是固定的 从 1 - 14  
                        fixtureConfig.ChlID = chlID + 1; //每次固定 1 - 8
                        fixtureConfig.Remark = (index + 1).ToString(); // 每次固定 1 - 56
                        fixtureConfig.Index = index; // 每次固定 0 - 55  
                        fixtureConfig.FixID = fid;
                        autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                        index = index + 1;
                        // 56 is FloorChlCount × FloorCountEachFix (2 × 28) written as a literal;
                        // it is not read from the config.
                        if (index == 56)
                        {
                            index = 0; // 重新从0开始
                            fid += 1;
                        }
                    }
                }
            }
            // The config is saved only after the station map has been rebuilt, so the file holds
            // the new entries.
            AutoLineSysConfig.SaveConfig(autoLineSysConfig, Common.PlcStatus.PIEF112Flag);

            List<Common.PlcStatus.type> allplcstatus = new List<Common.PlcStatus.type>();
            // PIEF112 has its own status list for the display file.
            allplcstatus.AddRange(Common.PlcStatus.AllPIEF_112Status);
            string plcDisplayFile = Common.BTS.ConfigDir() + "\\" + Common.PlcStatus.PIEF112Flag + "PlcDisplay.config";
            Common.Serializer.SerializeBinary(allplcstatus, plcDisplayFile, Encoding.UTF8);//保存为显示文件    




            //autoline必须设置  end
        }
        #endregion
        #region PIEF128
        /// <summary>
        /// Applies the PIEF128 defaults: 10 devices, each of 8 units × 16 channels. The 128-channel
        /// station size equals one device, so each device becomes exactly one station.
        /// </summary>
        private void SetDefaultPief128Config(Common.SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.StringPattern;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;
            this.SetDefaultAutoLineConfig(sysSet);


            //ping限制一定要设置
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(Common.SysStepLimit.DefaultShowLimitTypeMiniCell352);

            //步骤设置一定要设置
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(Common.StepType.DefaultStepType);


            //autoline必须设置 start

            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig(Common.PlcStatus.PIEF128Flag);
            autoLineSysConfig.DevType = "BTS82";//设备类型: BTS82 BTS 52/AT
            autoLineSysConfig.OneZwjSomeFix = true;//软件模式即一个zwj对应多个fixture时，必须为true
            autoLineSysConfig.FixCountEachDev = 1;//一个zwj下挂载的工站个数
            autoLineSysConfig.DevCountEachPlc = 10;//一个partid下单个工站个数
            autoLineSysConfig.PlcCount = 1;// plc数量
            // Four rows × 32 columns = 128, the station size used by the loop below.
            autoLineSysConfig.FloorChlCount = 4;//一台设备多少行
            autoLineSysConfig.FloorCountEachFix = 32;//一个设备多少列=一个ZWJ物理通道数
            autoLineSysConfig.CoolFixCount = 0;//冷冻机工站数
            autoLineSysConfig.ListFixtureConfig.Clear();//不使用配置文件了
            autoLineSysConfig.IsStepCustom = true;
            autoLineSysConfig.BisRequestMaxCnt = "3";//服务器超时重传最大次数
            autoLineSysConfig.GetResultTimeOut = "600";//获取试验数据超时时间
            autoLineSysConfig.IsBarcodeCustom = true;   //二维码是否是固定的格式（条码枪固定配置，扫描条码的类型）
            autoLineSysConfig.IsFixFormOrCap = false;         //是否是化成工站，分开够吸容量工站 ：false 代表， 化成工站
            autoLineSysConfig.IsRepeatUseBarcode = false;//平台是否允许重复上传二维码； false 代表不允许

            autoLineSysConfig.BackupDataDirectory = "E:\\Raw-data";
            autoLineSysConfig.IsAddCap = true;      //是否加入容量的工步
            autoLineSysConfig.IsAddEng = true;      //是否加入能量的工步
            autoLineSysConfig.MaxProtectChlCount = 10; // 产品腐蚀时的，最大腐蚀电池数量
            autoLineSysConfig.MatchBarcodeAndStepName = true; // 脚本步骤名与二维码结尾数字进行匹配
            Dictionary<int, AutoLine.AutoLine.FORM_TYPE> dicFormCap = new Dictionary<int, AutoLine.AutoLine.FORM_TYPE>();
            for (int i = 0; i < autoLineSysConfig.RealTotalFixCount; i++)
            {
                AutoLine.AutoLine.FORM_TYPE TypeTmp = AutoLine.AutoLine.FORM_TYPE.FORM;
                if (!dicFormCap.ContainsKey(i + 1))
                {
                    dicFormCap.Add(i + 1, TypeTmp);
                }

            }
            autoLineSysConfig.DicFixFormOrCap = dicFormCap;

            if (String.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
            {
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }

            // Here station and device coincide: FixID is devID + 1, and Index runs 0 to 127 within
            // each device. For example, device 3, unit 2, channel 5 gets FixID 4 and Index 20.
            int index = 0;
            int fid = 1;
            for (int devID = 0; devID < (autoLineSysConfig.PlcCount * autoLineSysConfig.DevCountEachPlc); devID++)
            {
                for (int unitID = 0; unitID < 8; unitID++)
                {
                    for (int chlID = 0; chlID < 16; chlID++)
                    {
                        // As in the other counted loops, this break only ends the channel loop;
                        // later units hit the same check and add nothing.
                        if (fid > autoLineSysConfig.RealTotalFixCount)
                            break;
                        AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
                        fixtureConfig.DevID = (ushort)(devID);
                        fixtureConfig.UnitID = (byte)(unitID + 1);
                        fixtureConfig.ChlID = chlID + 1;
                        fixtureConfig.Remark = (index + 1).ToString();
                        fixtureConfig.Index = index;
                        fixtureConfig.FixID = fid;
                        autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                        index = index + 1;
                        // 128 matches 4 × 32 but is a literal, not derived from the config fields.
                        if (index == 128)
                        {
                            index = 0;
                            fid += 1;
                        }
                    }
                }
            }
            AutoLineSysConfig.SaveConfig(autoLineSysConfig, Common.PlcStatus.PIEF128Flag);

            List<Common.PlcStatus.type> allplcstatus = new List<Common.PlcStatus.type>();
            // The PIEF128 status list is written under the PIEF128 flag name.
            allplcstatus.AddRange(Common.PlcStatus.AllPIEF128Status);
            string plcDisplayFile = Common.BTS.ConfigDir() + "\\" + Common.PlcStatus.PIEF128Flag + "PlcDisplay.config";
            Common.Serializer.SerializeBinary(allplcstatus, plcDisplayFile, Encoding.UTF8);//保存为显示文件    




            //autoline必须设置  end
        }
        #endregion
        #region PIEFABT
        /// <summary>
        /// Applies the ABT defaults: 3 devices of 2 units × 22 channels, with each unit one
        /// 22-channel station. None of IsStepCustom, IsFixFormOrCap, IsRepeatUseBarcode or
        /// DicFixFormOrCap is assigned here, so they keep their loaded values.
        /// </summary>
        private void SetDefaultPiefABTConfig(Common.SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.StringPattern;
            sysSet.SplitChlCount = 8;
            // Rows show 22 channels, the station width, while the split count stays at 8.
            sysSet.ChlCountEachRow = 22;
            this.SetDefaultAutoLineConfig(sysSet);


            //ping限制一定要设置
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(Common.SysStepLimit.DefaultShowLimitTypeMiniCell352);

            //步骤设置一定要设置
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(Common.StepType.DefaultStepType);


            //autoline必须设置 start

            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig(Common.PlcStatus.ABTFlag);
            autoLineSysConfig.DevType = "BTS82";//设备类型: BTS82 BTS 52/AT
            autoLineSysConfig.OneZwjSomeFix = true;//软件模式即一个zwj对应多个fixture时，必须为true
            autoLineSysConfig.FixCountEachDev = 2;//一个zwj下挂载的工站个数
            autoLineSysConfig.DevCountEachPlc = 3;//一个partid下单个工站个数
            autoLineSysConfig.PlcCount = 1;// plc数量
            // One row of 22 columns gives the 22-channel station that the loop below uses.
            autoLineSysConfig.FloorChlCount = 1;//一台设备多少行
            autoLineSysConfig.FloorCountEachFix = 22;//一个设备多少列=一个ZWJ物理通道数
            autoLineSysConfig.CoolFixCount = 0;//冷冻机工站数
            autoLineSysConfig.ListFixtureConfig.Clear();//不使用配置文件了
            autoLineSysConfig.BisRequestMaxCnt = "3";//服务器超时重传最大次数
            autoLineSysConfig.GetResultTimeOut = "600";//获取试验数据超时时间
            autoLineSysConfig.IsBarcodeCustom = true;   //二维码是否是固定的格式（条码枪固定配置，扫描条码的类型）
            autoLineSysConfig.IsExportCoolData = false;   // 是否使用冷冻
            autoLineSysConfig.BackupDataDirectory = "E:\\Raw-data";
            autoLineSysConfig.IsAddCap = true;    //是否加入容量的工步
            autoLineSysConfig.IsAddEng = true;  // 是否加入能量的工步
            autoLineSysConfig.MaxProtectChlCount = 10; // 产品腐蚀时的，最大腐蚀电池数量
            autoLineSysConfig.MatchBarcodeAndStepName = true; // 脚本步骤名与二维码结尾数字进行匹配
            // A saved path is kept; only a blank one is replaced by the default.
            if (String.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
            {
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }

            int index = 0;
            int fid = 1;
            // 3 devices, each with 2 units of 22 channels, one station per unit. A station closes
            // every 22 channels, so device 0 holds stations 1 and 2, device 1 stations 3 and 4,
            // and device 2 stations 5 and 6.
            for (int devID = 0; devID < (autoLineSysConfig.PlcCount * autoLineSysConfig.DevCountEachPlc); devID++)
            {
                for (int unitID = 0; unitID < 2; unitID++)
                {
                    for (int chlID = 0; chlID < 22; chlID++)
                    {
                        // If RealTotalFixCount is below 6, the map stops after that many
                        // 22-channel stations.
                        if (fid > autoLineSysConfig.RealTotalFixCount)
                            break;
                        AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
                        fixtureConfig.DevID = (ushort)(devID);
                        fixtureConfig.UnitID = (byte)(unitID + 1);
                        fixtureConfig.ChlID = chlID + 1;
                        fixtureConfig.Remark = (index + 1).ToString();
                        fixtureConfig.Index = index;
                        fixtureConfig.FixID = fid;
                        autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                        index = index + 1;
                        // 22 matches FloorCountEachFix. The loop puts 132 channels into stations of
                        // 22; how many are mapped depends on RealTotalFixCount.
                        if (index == 22)
                        {
                            index = 0;
                            fid += 1;
                        }
                    }
                }
            }
            // Saving follows the loop so that the rebuilt map is stored.
            AutoLineSysConfig.SaveConfig(autoLineSysConfig, Common.PlcStatus.ABTFlag);

            List<Common.PlcStatus.type> allplcstatus = new List<Common.PlcStatus.type>();
            // The ABT status list is written under the ABT flag name.
            allplcstatus.AddRange(Common.PlcStatus.All_ABT_Status);
            string plcDisplayFile = Common.BTS.ConfigDir() + "\\" + Common.PlcStatus.ABTFlag + "PlcDisplay.config";
            Common.Serializer.SerializeBinary(allplcstatus, plcDisplayFile, Encoding.UTF8);//保存为显示文件    




            //autoline必须设置  end
        }
        #endregion
        #region AHLS_Soft_Form
        /// <summary>
        /// Applies the AHLS soft-formation defaults: 36 stations of 64 channels, two for each of 18
        /// devID passes, all on DevID 0, with each station taking four consecutive UnitIDs of 16
        /// channels. This map does not consult RealTotalFixCount and always writes 2304 entries.
        /// </summary>
        private void SetDefaultAHLS_Soft_FormConfig(Common.SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.StringPattern;
            // A split of 64 is the station size, and rows of 16 match the channels each UnitID
            // covers.
            sysSet.SplitChlCount = 64;
            sysSet.ChlCountEachRow = 16;
            this.SetDefaultAutoLineConfig(sysSet);


            //ping限制一定要设置
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(Common.SysStepLimit.DefaultShowLimitTypeMiniCell352);

            //步骤设置一定要设置
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(Common.StepType.DisplayStepTypeMiniCell352); // 代表系统设置为显示小改善的设定而不是显示全部设定


            //autoline必须设置 start

            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig(Common.PlcStatus.AHLSSoftFormFlag);
            autoLineSysConfig.DevType = "BTS82";//设备类型: BTS82 BTS 52/AT
            autoLineSysConfig.OneZwjSomeFix = true;//软件模式即一个zwj对应多个fixture时，必须为true
            autoLineSysConfig.FixCountEachDev = 1;//一个zwj下挂载的工站个数
            autoLineSysConfig.DevCountEachPlc = 2;//一个partid下单个工站个数
            // 18 PLCs × 2 devices with one station each gives the 36 stations the loop builds. The
            // loop uses the literals 18 and 2, not these fields.
            autoLineSysConfig.PlcCount = 18;// plc数量
            autoLineSysConfig.FloorChlCount = 1;//一台设备多少行
            autoLineSysConfig.FloorCountEachFix = 64;//一个设备多少列=一个ZWJ物理通道数
            autoLineSysConfig.CoolFixCount = 1;//冷冻机工站数
            autoLineSysConfig.ListFixtureConfig.Clear();//不使用配置文件了
            autoLineSysConfig.IsStepCustom = true;
            autoLineSysConfig.IsBarcodeCustom = true;
            autoLineSysConfig.LastZwjFixCount = 0; // 一起下CapMac
            if (String.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
            {
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }

            int index = 0;
            // fid starts at 0 and is raised before each station is filled, so the first station is
            // FixID 1.
            int fid = 0;  //后台工站ID
            // unitID is the base unit of the current station; each UnitID below is offset from it.
            int unitID = 0; //unident 从0开始
            for (int devID = 0; devID < 18; devID++)
            {
                // index is reset per station, so each station gets index 0–63 and Remark 1–64.
                index = 0;  //工站通道ID
                for (int j = 0; j < 2; j++) //一个partID 2个工站
                {
                    fid = fid + 1;
                    index = 0;
                    for (int k = 0; k < 64; k++)
                    {
                        AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig(); // 工站与通道对应
                        fixtureConfig.DevID = (ushort)(0); // 11811 就是一个端口仿真所有。
                        // k / 16 moves to the next unit every 16 channels on top of the station's
                        // base. For example, the third station (base 8) with k = 37 gives UnitID 8
                        // + 2 + 1 = 11, ChlID 38, Index 37 and Remark "38". The highest value, 144
                        // in station 36, fits in a byte.
                        fixtureConfig.UnitID = (byte)(unitID + k / 16 + 1); // 每16个通道 +1
                        // ChlID runs 1 to 64 across the whole station, not 1 to 16 within each
                        // unit.
                        fixtureConfig.ChlID = k + 1;
                        fixtureConfig.Remark = (index + 1).ToString();  // Remark 就是工站的通道 从1-64
                        fixtureConfig.Index = index; //下标从 0 -  63
                        fixtureConfig.FixID = fid;
                        autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                        index = index + 1;
                    }
                    // Adding 4 after each 64-channel station keeps UnitIDs from overlapping:
                    // station n uses units 4n−3 to 4n.
                    unitID += 4; // 一个工站需要 4 个 Unit Id
                }
            }
            // Saved after all 36 stations are mapped.
            AutoLineSysConfig.SaveConfig(autoLineSysConfig, Common.PlcStatus.AHLSSoftFormFlag);

            List<Common.PlcStatus.type> allplcstatus = new List<Common.PlcStatus.type>();
            // This is the soft-formation status list, which the soft-capacity method also writes.
            allplcstatus.AddRange(Common.PlcStatus.AllAHLSSoftStatus);
            string plcDisplayFile = Common.BTS.ConfigDir() + "\\" + Common.PlcStatus.AHLSSoftFormFlag + "PlcDisplay.config";
            Common.Serializer.SerializeBinary(allplcstatus, plcDisplayFile, Encoding.UTF8);//保存为显示文件    


            //autoline必须设置  end
        }
        #endregion
        #region JS_WLD


        /// <summary>
        /// Sets the JS_WLD line defaults. It loads and saves the JSWLDFlag settings, and writes
        /// the display file with the AHLS shell formation status list.
        /// </summary>
        private void SetDefaultJS_WLDConfig(Common.SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.StringPattern;
            sysSet.SplitChlCount = 64;
            sysSet.ChlCountEachRow = 16;
            this.SetDefaultAutoLineConfig(sysSet);


            //ping限制一定要设置
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(Common.SysStepLimit.DefaultShowLimitTypeMiniCell352);

            //步骤设置一定要设置
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(Common.StepType.DisplayStepTypeMiniCell352);


            //autoline必须设置 start

            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig(Common.PlcStatus.JSWLDFlag);
            autoLineSysConfig.DevType = "BTS82";//设备类型: BTS82 BTS 52/AT
            autoLineSysConfig.OneZwjSomeFix = true;//软件模式即一个zwj对应多个fixture时，必须为true
            autoLineSysConfig.FixCountEachDev = 1;//一个zwj下挂载的工站个数
            // DevCountEachPlc is 3, but the loop below maps a single 64-channel station, FixID 1.
            autoLineSysConfig.DevCountEachPlc = 3;//一个partid下单个工站个数
            autoLineSysConfig.PlcCount = 1;// plc数量
            autoLineSysConfig.FloorChlCount = 1;//一台设备多少行
            // 64 columns match the one station's 64 channels (4 units × 16).
            autoLineSysConfig.FloorCountEachFix = 64;//一个设备多少列=一个ZWJ物理通道数
            // CoolFixCount is not assigned in this method, so the loaded value is kept.
            autoLineSysConfig.ListFixtureConfig.Clear();//不使用配置文件了
            autoLineSysConfig.IsStepCustom = true;
            autoLineSysConfig.IsBarcodeCustom = true;
            autoLineSysConfig.LastZwjFixCount = 0; // 一起下CapMac
            if (String.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
            {
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }

            // Builds one station from units 1 to 4 with channels 1 to 16 each. Index runs 0 to 63
            // and Remark 1 to 64 straight through, so unit 3, channel 5 gets Index 36.
            int index = 0;
            int fid = 1;
            for (int unitID = 0; unitID < 4; unitID++)
            {
                for (int k = 0; k < 16; k++)
                {
                    AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
                    fixtureConfig.DevID = (ushort)(0);
                    fixtureConfig.UnitID = (byte)(unitID + 1);
                    // Unlike the AHLS soft-formation map, ChlID restarts at 1 for each unit.
                    fixtureConfig.ChlID = k + 1;
                    fixtureConfig.Remark = (index + 1).ToString();
                    fixtureConfig.Index = index;
                    fixtureConfig.FixID = fid;
                    autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                    index = index + 1;
                }
            }
            // The single-station map is saved under the JS_WLD flag.
            AutoLineSysConfig.SaveConfig(autoLineSysConfig, Common.PlcStatus.JSWLDFlag);

            List<Common.PlcStatus.type> allplcstatus = new List<Common.PlcStatus.type>();
            allplcstatus.AddRange(Common.PlcStatus.AllAHLSShellFormStatus);
            string plcDisplayFile = Common.BTS.ConfigDir() + "\\" + Common.PlcStatus.JSWLDFlag + "PlcDisplay.config";
            Common.Serializer.SerializeBinary(allplcstatus, plcDisplayFile, Encoding.UTF8);//保存为显示文件    




            //autoline必须设置  end
        }
        #endregion
        #region AHLS_Soft_Cap
        /// <summary>
        /// Applies the AHLS soft-capacity defaults: 18 stations of 72 channels on DevID 0, one per
        /// devID, each spanning five UnitIDs, and the last unit of each station has only 8
        /// channels. RealTotalFixCount is not consulted; the map always has 1296 entries.
        /// </summary>
        private void SetDefaultAHLS_Soft_CapConfig(Common.SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.StringPattern;
            // 72 channels per station equals FixCountEachDev × FloorCountEachFix (3 × 24) set
            // below.
            sysSet.SplitChlCount = 72;
            sysSet.ChlCountEachRow = 16;
            this.SetDefaultAutoLineConfig(sysSet);


            //ping限制一定要设置
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(Common.SysStepLimit.DefaultShowLimitTypeMiniCell352);

            //步骤设置一定要设置
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(Common.StepType.DisplayStepTypeMiniCell352);


            //autoline必须设置 start

            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig(Common.PlcStatus.AHLSSoftCapFlag);
            autoLineSysConfig.DevType = "BTS82";//设备类型: BTS82 BTS 52/AT
            autoLineSysConfig.OneZwjSomeFix = true;//软件模式即一个zwj对应多个fixture时，必须为true
            autoLineSysConfig.FixCountEachDev = 3;//一个zwj下挂载的工站个数
            autoLineSysConfig.DevCountEachPlc = 1;//一个partid下单个工站个数
            autoLineSysConfig.PlcCount = 18;// plc数量
            autoLineSysConfig.FloorChlCount = 1;//一台设备多少行
            autoLineSysConfig.FloorCountEachFix = 24;//一个设备多少列=一个ZWJ物理通道数
            autoLineSysConfig.CoolFixCount = 1;//冷冻机工站数
            autoLineSysConfig.ListFixtureConfig.Clear();//不使用配置文件了
            autoLineSysConfig.IsStepCustom = true;
            autoLineSysConfig.IsBarcodeCustom = true;
            autoLineSysConfig.LastZwjFixCount = 0;  // 一起下 CapMac
            autoLineSysConfig.FireAlarmHeartBeatCycle = 1; // 火警通知 循环 （暂定为 1 s）
            autoLineSysConfig.FireAlarmIsUseHeartBeat = true; // 火警使用 周期型火警
            if (String.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
            {
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }

            int index = 0;
            // fid starts at 0 and is raised at the top of each device pass, so FixID equals devID
            // + 1.
            int fid = 0;
            int unitID = 0;
            for (int devID = 0; devID < 18; devID++)
            {
                // index restarts for every station, so Index runs 0 to 71 and Remark 1 to 72
                // within each one.
                index = 0;
                fid = fid + 1;
                for (int k = 0; k < 72; k++)
                {
                    AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
                    fixtureConfig.DevID = (ushort)(0);
                    // k / 16 gives 0 to 4 for k from 0 to 71, so a station's units hold 16, 16,
                    // 16, 16 and 8 channels. For example, station 2 (base 5) with k = 70 gives
                    // UnitID 5 + 4 + 1 = 10, ChlID 71, Index 70.
                    fixtureConfig.UnitID = (byte)(unitID + k / 16 + 1); // 每16个通道+1
                    fixtureConfig.ChlID = k + 1;
                    fixtureConfig.Remark = (index + 1).ToString();
                    fixtureConfig.Index = index;
                    fixtureConfig.FixID = fid;
                    autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                    index = index + 1;
                }
                // Advancing by 5 matches the five units per station, so station n uses units 5n−4
                // to 5n; the highest is 90.
                unitID += 5; // 每台设备 有5个 
            }
            AutoLineSysConfig.SaveConfig(autoLineSysConfig, Common.PlcStatus.AHLSSoftCapFlag);

            List<Common.PlcStatus.type> allplcstatus = new List<Common.PlcStatus.type>();
            // It writes the same soft-formation status list as the AHLS soft-formation method,
            // while the config is kept under its own flag.
            allplcstatus.AddRange(Common.PlcStatus.AllAHLSSoftStatus);
            string plcDisplayFile = Common.BTS.ConfigDir() + "\\" + Common.PlcStatus.AHLSSoftCapFlag + "PlcDisplay.config";
            Common.Serializer.SerializeBinary(allplcstatus, plcDisplayFile, Encoding.UTF8);//保存为显示文件    




            //autoline必须设置  end
        }
        #endregion
        #region AHLS_Shell_Form
        /// <summary>
        /// Applies the AHLS shell-formation defaults: 56 stations of 32 channels, two per devID
        /// over 28 passes, on DevID 0, with each station taking two UnitIDs. The map ignores
        /// RealTotalFixCount and always has 1792 entries, and Index counts across both stations of
        /// a device.
        /// </summary>
        private void SetDefaultAHLS_Shell_FormConfig(Common.SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.StringPattern;
            sysSet.SplitChlCount = 64;
            sysSet.ChlCountEachRow = 16;
            this.SetDefaultAutoLineConfig(sysSet);


            //ping限制一定要设置
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(Common.SysStepLimit.DefaultShowLimitTypeMiniCell352);

            //步骤设置一定要设置
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(Common.StepType.DisplayStepTypeMiniCell352);


            //autoline必须设置 start

            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig(Common.PlcStatus.AHLSShellFormFlag);
            autoLineSysConfig.DevType = "BTS82";//设备类型: BTS82 BTS 52/AT
            autoLineSysConfig.OneZwjSomeFix = true;//软件模式即一个zwj对应多个fixture时，必须为true
            autoLineSysConfig.FixCountEachDev = 2;//一个zwj下挂载的工站个数
            autoLineSysConfig.DevCountEachPlc = 1;//一个partid下单个工站个数
            autoLineSysConfig.PlcCount = 28;// plc数量
            autoLineSysConfig.FloorChlCount = 1;//一台设备多少行
            // Two stations per device × 32 columns = 64 channels per devID, the span over which
            // Index counts below.
            autoLineSysConfig.FloorCountEachFix = 32;//一个设备多少列=一个ZWJ物理通道数
            autoLineSysConfig.CoolFixCount = 1;//冷冻机工站数
            autoLineSysConfig.ListFixtureConfig.Clear();//不使用配置文件了
            autoLineSysConfig.IsStepCustom = true;
            autoLineSysConfig.IsBarcodeCustom = true;
            autoLineSysConfig.LastZwjFixCount = 0;  // 一起下 CapMac
            autoLineSysConfig.FireAlarmHeartBeatCycle = 1; // 火警通知 循环 （暂定为 1 s）
            autoLineSysConfig.FireAlarmIsUseHeartBeat = true; // 火警使用 周期型火警
            if (String.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
            {
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }

            // index is reset only once per devID, after both stations, so the second station of
            // each pair has Index 32 to 63 and Remark 33 to 64.
            int index = 0;
            int fid = 0;
            int unitID = 0;
            for (int devID = 0; devID < 28; devID++)
            {
                for (int j = 0; j < 2; j++)
                {
                    fid = fid + 1;
                    for (int k = 0; k < 32; k++)
                    {
                        AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
                        fixtureConfig.DevID = (ushort)(0);
                        // k / 16 is 0 or 1 here, so each 32-channel station covers two units. For
                        // example, devID 0 with j = 1 is FixID 2 with base 2, and k = 0 gives
                        // UnitID 3, ChlID 1, Index 32 and Remark "33".
                        fixtureConfig.UnitID = (byte)(unitID + k / 16 + 1);
                        fixtureConfig.ChlID = k + 1;
                        fixtureConfig.Remark = (index + 1).ToString();
                        fixtureConfig.Index = index;
                        fixtureConfig.FixID = fid;
                        autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                        index = index + 1;
                    }
                    // The base advances by 2 per station, so station n uses units 2n−1 and 2n, up
                    // to 112.
                    unitID += 2;
                }
                // Resetting here rather than before each station is what makes Index and Remark
                // run 0 to 63 and 1 to 64 over a device's two stations.
                index = 0;
            }
            AutoLineSysConfig.SaveConfig(autoLineSysConfig, Common.PlcStatus.AHLSShellFormFlag);

            List<Common.PlcStatus.type> allplcstatus = new List<Common.PlcStatus.type>();
            // The shell-formation status list is also the one the JS_WLD method writes.
            allplcstatus.AddRange(Common.PlcStatus.AllAHLSShellFormStatus);
            string plcDisplayFile = Common.BTS.ConfigDir() + "\\" + Common.PlcStatus.AHLSShellFormFlag + "PlcDisplay.config";
            Common.Serializer.SerializeBinary(allplcstatus, plcDisplayFile, Encoding.UTF8);//保存为显示文件    


            //autoline必须设置  end
        }
        #endregion
        #region AHLS_Shell_Cap


        /// <summary>
        /// Uses the same layout and map as the shell-formation method: 56 stations of 32 channels
        /// in pairs per devID, two UnitIDs per station, and Index counted across each pair. It
        /// differs only in the flag it loads and saves under and in the shell-capacity status list
        /// it writes.
        /// </summary>
        private void SetDefaultAHLS_Shell_CapConfig(Common.SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.StringPattern;
            sysSet.SplitChlCount = 64;
            sysSet.ChlCountEachRow = 16;
            this.SetDefaultAutoLineConfig(sysSet);


            //ping限制一定要设置
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(Common.SysStepLimit.DefaultShowLimitTypeMiniCell352);

            //步骤设置一定要设置
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(Common.StepType.DisplayStepTypeMiniCell352);


            //autoline必须设置 start

            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig(Common.PlcStatus.AHLSShellCapFlag);
            autoLineSysConfig.DevType = "BTS82";//设备类型: BTS82 BTS 52/AT
            autoLineSysConfig.OneZwjSomeFix = true;//软件模式即一个zwj对应多个fixture时，必须为true
            autoLineSysConfig.FixCountEachDev = 2;//一个zwj下挂载的工站个数
            autoLineSysConfig.DevCountEachPlc = 1;//一个partid下单个工站个数
            autoLineSysConfig.PlcCount = 28;// plc数量
            autoLineSysConfig.FloorChlCount = 1;//一台设备多少行
            autoLineSysConfig.FloorCountEachFix = 32;//一个设备多少列=一个ZWJ物理通道数
            autoLineSysConfig.CoolFixCount = 1;//冷冻机工站数
            autoLineSysConfig.ListFixtureConfig.Clear();//不使用配置文件了
            autoLineSysConfig.IsStepCustom = true;
            autoLineSysConfig.IsBarcodeCustom = true;
            autoLineSysConfig.LastZwjFixCount = 0;  // 一起下 Cap Mac
            autoLineSysConfig.FireAlarmHeartBeatCycle = 1; // 火警通知 循环 （暂定为 1 s）
            autoLineSysConfig.FireAlarmIsUseHeartBeat = true; // 火警使用 周期型火警
            if (String.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
            {
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }

            int index = 0;
            int fid = 0;
            int unitID = 0;
            // The last entry is devID 27, j = 1, which is FixID 56 with base 110; k = 31 gives
            // UnitID 112, ChlID 32 and Index 63.
            for (int devID = 0; devID < 28; devID++)
            {
                for (int j = 0; j < 2; j++)
                {
                    fid = fid + 1;
                    for (int k = 0; k < 32; k++)
                    {
                        AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
                        fixtureConfig.DevID = (ushort)(0);
                        fixtureConfig.UnitID = (byte)(unitID + k / 16 + 1);
                        fixtureConfig.ChlID = k + 1;
                        fixtureConfig.Remark = (index + 1).ToString();
                        fixtureConfig.Index = index;
                        fixtureConfig.FixID = fid;
                        autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                        index = index + 1;
                    }
                    unitID += 2;
                }
                index = 0;
            }
            AutoLineSysConfig.SaveConfig(autoLineSysConfig, Common.PlcStatus.AHLSShellCapFlag);

            List<Common.PlcStatus.type> allplcstatus = new List<Common.PlcStatus.type>();
            // This is the shell-capacity list, the one place where this method's output differs
            // from the shell-formation method.
            allplcstatus.AddRange(Common.PlcStatus.AllAHLSShellCapStatus);
            string plcDisplayFile = Common.BTS.ConfigDir() + "\\" + Common.PlcStatus.AHLSShellCapFlag + "PlcDisplay.config";
            Common.Serializer.SerializeBinary(allplcstatus, plcDisplayFile, Encoding.UTF8);//保存为显示文件    


            //autoline必须设置  end
        }
        #endregion
        #region JMYW
        /// <summary>
        /// Applies the JMYW defaults: one station of 80 channels (10 units × 8) on DevID 0, plus
        /// barcode, WCF and judgment-code settings. Unlike the other methods it leaves
        /// TrayIDAndRetestPath as loaded and names its display file with an underscore before
        /// PlcDisplay.config.
        /// </summary>
        private void SetDefault_JMYW_Config(Common.SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.StringPattern;
            sysSet.SplitChlCount = 8;
            sysSet.ChlCountEachRow = 8;
            this.SetDefaultAutoLineConfig(sysSet);


            //ping限制一定要设置
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(Common.SysStepLimit.DefaultShowLimitTypeMiniCell352);

            //步骤设置一定要设置
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(Common.StepType.DisplayStepTypeMiniCell352);


            //autoline必须设置 start

            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig(Common.PlcStatus.JMYWFlag);
            autoLineSysConfig.DevType = "BTS82";//设备类型: BTS82 BTS 52/AT
            /* --------------------- Soft 必须设置 Start ------------------------*/
            autoLineSysConfig.OneZwjSomeFix = true;//软件模式即一个zwj对应多个fixture时，必须为true
            autoLineSysConfig.FixCountEachDev = 1;//一个zwj下挂载的工站个数
            autoLineSysConfig.DevCountEachPlc = 1;//一个partid下单个工站个数
            autoLineSysConfig.PlcCount = 1;// plc数量
            autoLineSysConfig.CoolFixCount = 0;//冷冻机工站数
            autoLineSysConfig.LastZwjFixCount = 0; // 非绑订下发

            /*---------------------- Soft 必须设置 End --------------------------*/


            /*--------------------非必须设置 Start ---------------------------*/

            autoLineSysConfig.FloorChlCount = 1;//一台设备多少行
            // 80 columns equal the one station's 10 units × 8 channels built below.
            autoLineSysConfig.FloorCountEachFix = 80;//一个设备多少列=一个ZWJ物理通道数
            // The later assignment below sets the same value, so the saved value is false.
            autoLineSysConfig.BarcodeCntDetect = false; // JMYW 的格式不符合该选项开启的通道条码种类个数判断条件，故关闭！！
            autoLineSysConfig.ListFixtureConfig.Clear();//不使用配置文件了
            autoLineSysConfig.IsStepCustom = true;
            autoLineSysConfig.IsBarcodeCustom = true;
            //dataConfig
            autoLineSysConfig.BarcodeCntDetect = false; // 盖任务条码与最后一个工步cycle条码数量不一致进入安全卡控
            //无exportData
            autoLineSysConfig.KeepBarcode = true; // 重启时保留条码数据
            autoLineSysConfig.IsStartWCF = true; // 启动WCF通信服务
            autoLineSysConfig.bIsBTSjudgeBar = true;
            // Clearing first means the loaded table is replaced by exactly these five result
            // types, coded 0 to 4, rather than added to.
            autoLineSysConfig.DicJudgResults.Clear();
            autoLineSysConfig.DicJudgResults.Add(Common.BTSJudgOKNG.BTSJudgOKNGResult.type.Ok, 0);
            autoLineSysConfig.DicJudgResults.Add(Common.BTSJudgOKNG.BTSJudgOKNGResult.type.CapError, 1);
            autoLineSysConfig.DicJudgResults.Add(Common.BTSJudgOKNG.BTSJudgOKNGResult.type.Aidding, 2);
            autoLineSysConfig.DicJudgResults.Add(Common.BTSJudgOKNG.BTSJudgOKNGResult.type.OcvError, 3);
            autoLineSysConfig.DicJudgResults.Add(Common.BTSJudgOKNG.BTSJudgOKNGResult.type.ImpedanceError, 4);
            //无System_Cap_ProtectChlCount/ System_Cap_NgEndCountPerHour /FormationCapRatioMin        
            //-------------非必须-----------End-----------------------------------



            int index = 0;
            int fid = 1;
            // Index runs 0 to 79 through the single station, so unit 4, channel 3 gets Index 26
            // and Remark "27".
            for (int unitID = 0; unitID < 10; unitID++)
            {
                for (int chlID = 0; chlID < 8; chlID++)
                {
                    AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
                    fixtureConfig.DevID = (ushort)(0);
                    fixtureConfig.UnitID = (byte)(unitID + 1);
                    fixtureConfig.ChlID = chlID + 1;
                    fixtureConfig.Remark = (index + 1).ToString();
                    fixtureConfig.Index = index;
                    fixtureConfig.FixID = fid;
                    autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                    index = index + 1;
                }
            }
            // The 80-entry map is saved under the JMYW flag.
            AutoLineSysConfig.SaveConfig(autoLineSysConfig, Common.PlcStatus.JMYWFlag);
            //保存PLC显示配置
            List<Common.PlcStatus.type> allplcstatus = new List<Common.PlcStatus.type>();
            // The display list is AllJQDcirStatus, while the file name is built from JMYWFlag.
            allplcstatus.AddRange(Common.PlcStatus.AllJQDcirStatus);
            string plcDisplayFile = Common.BTS.ConfigDir() + "\\" + Common.PlcStatus.JMYWFlag + "_PlcDisplay.config";
            Common.Serializer.SerializeBinary(allplcstatus, plcDisplayFile, Encoding.UTF8);//保存为显示文件    


            //autoline必须设置  end
        }

        #endregion JMYW
    }
}
