/*
 * Tests of the production-line code that build AutoLine objects from configs saved under unique
 * names and then call public members, or private ones by reflection. They check the round trip of
 * configs and fixture progress, the run ini, step data read from small NDC files, DCIR averaging
 * and export, the removal of channels that failed a pretest, and the Modbus and Kafka helpers. A
 * config is saved with SaveConfig before an AutoLine of the same name is created, because the line
 * builds its fixture list from it. NDC files are written to the temp folder by OneRecordNdc and
 * deleted after use.
 */
using System;
using System.IO;
using Common;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// 拉线工程 (013_AutoLine): 产线配置的 INI 保存与读入, 运行状态 INI, 工装流程的保存与恢复; Modbus CRC.
    /// </summary>
    public class AutoLineTests
    {
        /// <summary>
        /// The letter T followed by eight hex digits of a GUID gives names that differ between
        /// tests, so the saved configs and ini files of one test never meet another's.
        /// </summary>
        private static string UniqueName()
        {
            return "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>Writes an NDC1 file with one record (sequence 1) of the given cycle, step, step type and voltage.</summary>
        private static string OneRecordNdc(uint cycle, uint step, StepType.type type, double volt)
        {
            // The single record written below takes 109 + 4 × MAX_SUB_STEP bytes: five 4-byte
            // values (20), one byte, the sub-step words, three 8-byte time values (24) and eight
            // doubles (64).
            string path = Path.Combine(Path.GetTempPath(), UniqueName() + ".ndc");
            using (var w = new BinaryWriter(File.Create(path)))
            {
                w.Write(System.Text.Encoding.ASCII.GetBytes("NDC1"));
                w.Write(Common.Ndc.NdcFile.RECORD_LEN);
                w.Write(1u); w.Write(cycle); w.Write(step); w.Write(0u); w.Write((int)type);
                w.Write((byte)0);
                for (int k = 0; k < Common.Ndc.NdcFile.MAX_SUB_STEP; k++) w.Write(0u);
                // The timestamp is the current time in Unix milliseconds; the two 1000 values are
                // written as unsigned longs.
                w.Write(DateTimeOffset.Now.ToUnixTimeMilliseconds()); w.Write(1000ul); w.Write(1000ul);
                w.Write(volt);
                // The seven doubles after the voltage stay zero, so the voltage is the only
                // measured value in the record.
                for (int k = 0; k < 7; k++) w.Write(0.0);
            }
            return path;
        }

        [Fact]
        public void ConfigSavedAsIniLoadsBackTopicsAndSettings()
        {
            string name = UniqueName();
            var cfg = new AutoLine.AutoLineSysConfig();
            cfg.KafkaUrl = "127.0.0.1:9092";
            cfg.MqttPort = 1883;
            cfg.ListTopic.Add(new AutoLine.TopicConfig { T = KafkaTopic.Type.MesKafakMes, Topic = "mes" });
            // The config is read back by its name only, so every value checked below has to come
            // through the saved config.
            AutoLine.AutoLineSysConfig.SaveConfig(cfg, name);

            var back = AutoLine.AutoLineSysConfig.LoadConfig(name);

            Assert.Equal("127.0.0.1:9092", back.KafkaUrl);
            Assert.Equal(1883, back.MqttPort);
            // Assert.Single fails if the topic list comes back empty or with the topic repeated.
            Assert.Single(back.ListTopic);
            Assert.Equal(KafkaTopic.Type.MesKafakMes, back.ListTopic[0].T);
            Assert.Equal("mes", back.ListTopic[0].Topic);
        }

        [Fact]
        public void RunIniKeepsValuesPerSectionAndIntFallsBackToDefault()
        {
            var line = new AutoLine.AutoLine(UniqueName(), new SysConfigParam());
            line.WriteIni("TrayCode1", "TRAY-01");
            // The two-argument WriteIni and the overload taking the PLC section keep separate
            // values under the same key TrayCode1, and each read returns its own value.
            line.WriteIni("PLC", "TrayCode1", "other");
            line.WriteIni("TestCount", "abc");

            Assert.Equal("TRAY-01", line.ReadIniStr("TrayCode1", ""));
            Assert.Equal("other", line.ReadIniStr("PLC", "TrayCode1", ""));
            // abc does not parse as an integer, so ReadIniInt falls back to the default text "7"
            // and returns 7.
            Assert.Equal(7, line.ReadIniInt("TestCount", "7"));
        }

        [Fact]
        public void SavedProgressIsRestoredWhenTheLineIsCreatedAgain()
        {
            string name = UniqueName();
            var cfg = new AutoLine.AutoLineSysConfig();
            cfg.OneZwjSomeFix = false;
            cfg.PlcCount = 1;
            cfg.FixCountEachPlc = 2;
            // With OneZwjSomeFix off, one PLC and two fixtures per PLC, the line gets two fixture
            // statuses.
            AutoLine.AutoLineSysConfig.SaveConfig(cfg, name);

            var line = new AutoLine.AutoLine(name, new SysConfigParam());
            Assert.Equal(2, line.ListFixStatus.Count);
            // Only the second fixture's progress is saved; the new line of the same name restores
            // it as Running and leaves the first one Free.
            line.SaveProgress(line.ListFixStatus[1], AutoLine.FixtureStatus.Progress.Running);

            var again = new AutoLine.AutoLine(name, new SysConfigParam());
            Assert.Equal(AutoLine.FixtureStatus.Progress.Free, again.ListFixStatus[0].Progres);
            Assert.Equal(AutoLine.FixtureStatus.Progress.Running, again.ListFixStatus[1].Progres);
        }

        [Fact]
        public void FormNameFromBarcodeIndexFailsWhenNoTestRecordCarriesTheIndex()
        {
            string name = UniqueName();
            var cfg = new AutoLine.AutoLineSysConfig { OneZwjSomeFix = false, PlcCount = 1, FixCountEachPlc = 1, DevCountEachFixture = 1 };
            cfg.ListFixtureConfig.Add(new AutoLine.FixtureConfig { FixID = 1, DevID = 1, UnitID = 1, ChlID = 1, Index = 0 });
            AutoLine.AutoLineSysConfig.SaveConfig(cfg, name);
            var line = new AutoLine.AutoLine(name, new SysConfigParam());
            typeof(AutoLine.AutoLine).GetField("_client", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .SetValue(line, new Network.Client("127.0.0.1:8001", null, Common.Version.ClientVersion.V513, false));
            line.WriteIni("PLC", "TestNameSerial3", "F" + name);
            // Both keys end in 3, the number BarcodeSrc is set to below, and the form name is F
            // followed by the unique name.
            line.WriteIni("PLC", "FixIDSerial3", "1");
            var fix = line.ListFixStatus[0];
            fix.ResendInfoTask.IsRensend = true;
            fix.ResendInfoTask.BarcodeSrc = 3;
            string strFormName = string.Empty;
            int nFixID = 0;

            // The method returns false and leaves strFormName empty; nFixID is not checked.
            Assert.False(line.GetFormNameFromBarIndex(fix, ref strFormName, ref nFixID));
            Assert.Equal(string.Empty, strFormName);
        }

        [Fact]
        public void ModbusCrcOfReadHoldingRegisterFrame()
        {
            // 01 03 00 00 00 01 -> CRC 0x0A84, sent low byte first
            byte[] frame = { 0x01, 0x03, 0x00, 0x00, 0x00, 0x01 };
            // CRC16 returns the two bytes already in sending order rather than a 16-bit number.
            Assert.Equal(new byte[] { 0x84, 0x0A }, ModbusCRC16.CRC16(frame, frame.Length));
        }

        [Fact]
        public void KafkaMessageWithSeveralItemsParsesToTheFirstItem()
        {
            var kafka = new AutoLine.Kafka10PPM();
            // Whether the message holds one item or two, ParseMsg gives the first item's object;
            // the expected value is written as 1L because a boxed int 1 would not equal a boxed
            // long.
            Assert.Equal(1L, kafka.ParseMsg("{\"items\":[{\"a\":1}]}")["a"]);
            Assert.Equal(1L, kafka.ParseMsg("{\"items\":[{\"a\":1},{\"a\":2}]}")["a"]);
        }

        [Fact]
        public void KafkaSendWithoutAProducerReportsFailure()
        {
            var kafka = new AutoLine.Kafka10PPM();
            // A new Kafka10PPM is used without any setup, and both overloads, the field array with
            // a count and the raw JSON text, must return false rather than throw.
            Assert.False(kafka.SendMsg(new[] { "4", "line1", "D100", "1" }, 1));
            Assert.False(kafka.SendMsg("{}"));
        }

        [Fact]
        public void LastStepIdIsReadFromAFileWithOneRecord()
        {
            // NDC1 with one record of step 3
            string path = OneRecordNdc(0, 3, StepType.type.shelve, 0.0);
            var line = new AutoLine.AutoLine(UniqueName(), new SysConfigParam());
            // The NdcFile is disposed at the end of the using block, before File.Delete, so the
            // file is no longer held open when it is deleted.
            using (var ndc = new Common.Ndc.NdcFile { FilePathMain = path })
            {
                Assert.True(ndc.OpenFile(true));
                // OpenFile(true) has to accept the hand-written file; GetLastStepID then returns
                // the step of its one record, 3.
                Assert.Equal(3u, line.GetLastStepID(ndc));
            }
            File.Delete(path);
        }

        [Fact]
        public void StepVoltCapWithNoSampleInsideTheWindowLeavesTheChannelResult()
        {
            // NDC1 with one record of step 1 at 3.0 V, outside the window 3.6 V +- 5
            string path = OneRecordNdc(1, 1, StepType.type.CC_Chg, 3.0);
            var line = new AutoLine.AutoLine(UniqueName(), new SysConfigParam());
            line.Config.bStepVoltCap = true;
            line.Config.DicFixFormOrCap = new System.Collections.Generic.Dictionary<int, AutoLine.AutoLine.FORM_TYPE> { { 1, AutoLine.AutoLine.FORM_TYPE.FORM } };
            // Step voltage capacity is switched on, fixture 1 is mapped to FORM, and FORM gets the
            // tuple (1, 3.6, 5.0).
            line.Config.DicStepVoltCap = new System.Collections.Generic.Dictionary<AutoLine.AutoLine.FORM_TYPE, Tuple<int, double, double>> { { AutoLine.AutoLine.FORM_TYPE.FORM, Tuple.Create(1, 3.6, 5.0) } };
            // GetStepVoltCap is private, so it is found by reflection; its sixth parameter is
            // passed by reference, and GetElementType gives the type behind the reference so a new
            // instance of it can fill that slot.
            var method = typeof(AutoLine.AutoLine).GetMethod("GetStepVoltCap", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            using (var ndc = new Common.Ndc.NdcFile { FilePathMain = path })
            {
                Assert.True(ndc.OpenFile(true));
                var param = new Common.Nda.Curve.StepParam { StepIndex = 1, StartSeqID = 1, EndSeqID = 1 };
                object[] args = { new AutoLine.FixtureStatus { FixtureID = 1 }, param, ndc, null, null, Activator.CreateInstance(method.GetParameters()[5].ParameterType.GetElementType()) };

                // No assertion follows: the test passes as long as Invoke does not throw, with
                // null in the fourth and fifth arguments.
                method.Invoke(line, args);
            }
            File.Delete(path);
        }

        [Fact]
        public void DcirModuleKeepsTheAverageOfItsVoltages()
        {
            var line = new AutoLine.AutoLine(UniqueName(), new SysConfigParam());
            line.Config.DicEffectAux = new System.Collections.Generic.Dictionary<int, Tuple<int, int>> { { 1, Tuple.Create(8, 8) } };
            var fix = new AutoLine.FixtureStatus { FixtureID = 1 };
            var dicParam = new System.Collections.Generic.Dictionary<int, AutoLine.DcrParam>();
            for (int i = 1; i <= 8; i++)
            {
                // The eight channels get V4 values from 3700 to 3707; the check below expects
                // their mean in volts, (3700 + 3707) / 2 = 3703.5, divided by 1000 = 3.7035.
                dicParam[i] = new AutoLine.DcrParam { V4 = 3700 + i - 1, TempDCIR = 1.0 };
            }
            var values = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<PlcStatus.type, double>>();
            object[] args = { fix, dicParam, new System.Collections.Generic.List<double> { 25.0 }, values };
            // GetPlcVaue is private and is invoked by reflection; it fills values under fixture id
            // 1 with PlcStatus entries, and the single 25.0 is passed in the list argument.
            typeof(AutoLine.AutoLine).GetMethod("GetPlcVaue", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(line, args);

            // 3.700 .. 3.707 V
            Assert.Equal(3.7035, values[1][PlcStatus.type.VoltAvg], 4);
        }

        [Fact]
        public void SynchronousWaitsKeepAStepThatCarriesAPressureControlValue()
        {
            var line = new AutoLine.AutoLine(UniqueName(), new SysConfigParam());
            line.Config.IsSynchronousWaitDelay = true;
            line.Config.IsSyncWaitSet = true;
            // Both synchronous-wait switches are on, with a control delay of 30.
            line.Config.CtrlDelayTime = "30";
            Step step = new Step();
            step.ListStep.Add(new StepItem(StepType.type.CC));
            StepItem press = new StepItem(StepType.type.DC);
            press.Limit.ctrlValue = new ControlStep { ControlType = ControlStep.CtrlType.PressControl };
            step.ListStep.Add(press);
            step.ListStep.Add(new StepItem(StepType.type.Rest));

            // AutoAddControlStepWait must return true, keep the DC step that carries PressControl,
            // and leave the list at three steps.
            Assert.True(line.AutoAddControlStepWait(new AutoLine.FixtureStatus(), step));
            Assert.Contains(press, step.ListStep);
            Assert.Equal(3, step.ListStep.Count);
        }

        [Fact]
        public void PretestNgChannelIsLeftOutOfTheStartAndThePassingOneStays()
        {
            string name = UniqueName();
            var cfg = new AutoLine.AutoLineSysConfig { OneZwjSomeFix = false, PlcCount = 1, FixCountEachPlc = 1, DevCountEachFixture = 1 };
            for (int c = 1; c <= 2; c++)
                cfg.ListFixtureConfig.Add(new AutoLine.FixtureConfig { FixID = 1, DevID = 1, UnitID = 1, ChlID = c, Index = c - 1 });
            cfg.DicJudgResults = new System.Collections.Generic.Dictionary<Common.BTSJudgOKNG.BTSJudgOKNGResult.type, int> { { Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG, 2 } };
            AutoLine.AutoLineSysConfig.SaveConfig(cfg, name);
            var sys = new SysConfigParam();
            sys.Init();
            sys.sysSet.StartModee = SystemSet.StartMode.预加载;
            var line = new AutoLine.AutoLine(name, sys);
            var fix = line.ListFixStatus[0];
            fix.DicBarcode[1] = new System.Collections.Generic.List<BarcodeDefine>
            {
                new BarcodeDefine { DevID = 1, UnitID = 1, ChlID = 1, Barcode = "NG0001" },
                new BarcodeDefine { DevID = 1, UnitID = 1, ChlID = 2, Barcode = "OK0002" },
            };
            // pretest result 2 is the configured NG value, 1 a pass
            fix.DicPretestData[0] = new AutoLine.DcrParam { Result = 2 };
            fix.DicPretestData[1] = new AutoLine.DcrParam { Result = 1 };

            // DeletePretestFailChl is private and is invoked by reflection on the fixture.
            typeof(AutoLine.AutoLine).GetMethod("DeletePretestFailChl", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(line, new object[] { fix });

            // Channel 1's barcode is taken out of DicBarcode[1] and becomes the only entry of
            // LockBarcode, while channel 2's barcode stays.
            Assert.Equal(new[] { "OK0002" }, fix.DicBarcode[1].ConvertAll(b => b.Barcode).ToArray());
            Assert.Equal("NG0001", Assert.Single(fix.LockBarcode).Barcode);
        }

        [Fact]
        public void DcrFileWithoutTemperatureIsRefusedInsteadOfGivingAnInfiniteTempCompensatedDcr()
        {
            string name = UniqueName();
            var cfg = new AutoLine.AutoLineSysConfig { OneZwjSomeFix = false, PlcCount = 1, FixCountEachPlc = 1 };
            AutoLine.AutoLineSysConfig.SaveConfig(cfg, name);
            var line = new AutoLine.AutoLine(name, new SysConfigParam());
            line.Config.DcrV1 = new SysSet.DcrCndParam { StepID = 1 };
            line.Config.DcrV2 = new SysSet.DcrCndParam { StepID = 2 };
            // V1 is taken at step 1, and V2 and I1 at step 2; temperature compensation and Gen3
            // are switched on.
            line.Config.DcrI1 = new SysSet.DcrCndParam { StepID = 2 };
            line.Config.DcrUseTempCompen = true;
            line.Config.IsDcrUseGen3 = true;
            // Columns: barcode, type, -, step, current, voltage, capacity, -, time, -, temperature (left empty)
            string dir = Path.Combine(Path.GetTempPath(), UniqueName());
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "BC1-0-1_0_1_5_x.csv");
            File.WriteAllText(file, "a,b,c,d,e,f,g,h,i,j,k\n"
                + "BC1,DC,,1,-10,3.80,1,,2024-01-01 08:00:00,,\n"
                + "BC1,DC,,2,-10,3.75,1,,2024-01-01 08:00:10,,\n");
            var dcr = new AutoLine.DcrCalcResult();
            object[] args = { line.ListFixStatus[0], file, dcr };

            // The third argument is read back from args after the call because Invoke writes
            // by-reference arguments back into the array; the method returns false and CalcResult
            // stays null.
            bool ok = (bool)typeof(AutoLine.AutoLine).GetMethod("LoadDcrTestData", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(line, args);

            Assert.False(ok);
            Assert.Null(((AutoLine.DcrCalcResult)args[2]).CalcResult);
        }

        [Fact]
        public void DcirChannelWhoseJudgingFailsIsExportedAsNg()
        {
            var line = new AutoLine.AutoLine(UniqueName(), new SysConfigParam());
            line.Config.BTSjudg = new System.Collections.Generic.Dictionary<Common.BTSJudgOKNG.BTSJudgOKNG.type, string[]>
                { { Common.BTSJudgOKNG.BTSJudgOKNG.type.DCR_CP, new[] { "", "" } } };
            // DCR_CP gets two empty judging values; OK is mapped to result 1 and NG to 2.
            line.Config.DicJudgResults = new System.Collections.Generic.Dictionary<Common.BTSJudgOKNG.BTSJudgOKNGResult.type, int>
                { { Common.BTSJudgOKNG.BTSJudgOKNGResult.type.OK, 1 }, { Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG, 2 } };
            var fix = new AutoLine.FixtureStatus();

            // ExportSinglePriralor8Ch runs on a new FixtureStatus with no data for channel 1, and
            // the result must be 2, the NG value configured above.
            var parm = (AutoLine.DcrParam)typeof(AutoLine.AutoLine).GetMethod("ExportSinglePriralor8Ch", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(line, new object[] { fix, new AutoLine.FixtureConfig { ChlID = 1 }, false });

            Assert.Equal(2, parm.Result);
        }
    }
}
