/*
 * Checks the lower-unit upgrade bookkeeping of XwjUpdate and ZwjUpgrade on rows built in memory,
 * with null connections and an empty device list. It then checks several Common helpers:
 * simulation-file loading, protect-file and step-file loading when files are absent, packed struct
 * serialisation, data-flag units and text, the warning-code list, version text, and an HTTP GET to
 * a closed loopback port. Temporary files get GUID names and are deleted in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Common;
using Upgrade;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// Lower-unit upgrade (025) and the Common pieces the pipe API (011) and the update check (019) use.
    /// </summary>
    public class SmallPartsTests
    {
        /// <summary>
        /// Appends a checked row to ListXwjInfo and returns it, so a test can change its status
        /// later.
        /// </summary>
        private static UpdateXwjStatus Row(XwjUpdate up, ushort devID, int xwjID, UpdateXwjStatus.type t)
        {
            UpdateXwjStatus row = new UpdateXwjStatus { DevType = DevType.type.None, DevID = devID, XwjID = xwjID, IsCheck = true, UpdateStatus = t };
            up.ListXwjInfo.Add(row);
            return row;
        }

        [Fact]
        public void XwjUpdate_PassEndsWhenNoBoardWaitsOrSends_AndReportsSuccessOnce()
        {
            // IsRunningUpdate is set as if a pass were already under way, and NoMessageBox keeps
            // CheckFinish from showing a box.
            XwjUpdate up = new XwjUpdate(null, DevType.type.None, new List<ushort>(), null) { NoMessageBox = true, IsRunningUpdate = true };
            UpdateXwjStatus sending = Row(up, 1, 1, UpdateXwjStatus.type.SendFile);
            Row(up, 1, 2, UpdateXwjStatus.type.Finish);
            List<EventUpgradeResult> results = new List<EventUpgradeResult>();
            up.OnUpgradeResult += (s, e) => results.Add(e);

            up.CheckFinish();
            // One row is still sending, so the pass does not end.
            Assert.False(up.IsUpdateFinished);

            up.SetStatus(sending, UpdateXwjStatus.type.Finish, "");
            up.CheckFinish();
            // The second call adds no further result: the single success checked below shows the
            // pass is reported only once.
            up.CheckFinish();
            Assert.True(up.IsUpdateFinished);
            Assert.False(up.IsRunningUpdate);
            Assert.False(up.IsFailed);
            Assert.Single(results);
            Assert.True(results[0].Success);
        }

        [Fact]
        public void XwjUpdate_FailedBoardMarksPassFailed_AndReservedRunBecomesFinished()
        {
            // The pass starts as a reserved run, so ending it should switch Typee to
            // reserveFinish.
            XwjUpdate up = new XwjUpdate(null, DevType.type.None, new List<ushort>(), null) { NoMessageBox = true, IsRunningUpdate = true, Typee = XwjUpdate.Type.reserveRunning };
            Row(up, 1, 1, UpdateXwjStatus.type.Failed);
            bool bSuccessReported = false;
            up.OnUpgradeResult += (s, e) => bSuccessReported |= e.Success;

            up.CheckFinish();
            Assert.True(up.IsFailed);
            Assert.False(bSuccessReported);
            Assert.Equal(XwjUpdate.Type.reserveFinish, up.Typee);
        }

        [Fact]
        public void XwjUpdate_RepeatedGuidRowIsSkipped_AndPassRowsCollapsePerBoard()
        {
            XwjUpdate up = new XwjUpdate(null, DevType.type.None, new List<ushort>(), null);
            UpdateXwjStatus a = Row(up, 3, 2, UpdateXwjStatus.type.Wait);
            UpdateXwjStatus b = Row(up, 3, 2, UpdateXwjStatus.type.Wait);
            UpdateXwjStatus c = Row(up, 3, 1, UpdateXwjStatus.type.SendFile);
            // Rows a and b name the same device and board, and b is marked as the repeated one.
            up.SetRepeatGuidXwj(a.DevType, a.DevID, b);

            Assert.False(up.IsRepeat(a));
            Assert.True(up.IsRepeat(b));
            Assert.True(up.HasWaitUpgradeXwj((byte)a.DevType, 3));
            Assert.True(up.IsUpgrading(up.LookForRow((byte)a.DevType, 3, true)));
            // Rows are collapsed to one per board and come back ordered by XwjID (1, 2), although
            // they were added as 2, 2, 1.
            List<UpdateXwjStatus> boards = up.Distinct(up.LookForRow((byte)a.DevType, 3, true));
            Assert.Equal(new[] { 1, 2 }, boards.ConvertAll(p => p.XwjID));
            // Only the SendFile row counts as being upgraded. The Wait rows are left out.
            Assert.Equal(new List<UpdateXwjStatus> { c }, up.LookForUpgradeRow((byte)a.DevType, 3, true));
        }

        [Fact]
        public void ZwjUpgrade_RefusesToStartWithoutAServerConnection()
        {
            ZwjUpgrade up = new ZwjUpgrade(null, new[] { new Device { DevType = DevType.type.None, DevID = 1 } });
            // With a null connection StartUpgrade throws a plain Exception carrying noConnectSvr.
            // The state is left untouched, as the asserts below check.
            Exception ex = Assert.Throws<Exception>(() => up.StartUpgrade("x.bin"));
            Assert.Equal(Common.Resource.Resource.noConnectSvr, ex.Message);
            Assert.False(up.IsRunningUpdate);
            Assert.Equal(UpdateXwjStatus.type.Undefine, up.ListZwjInfo[0].UpdateStatus);
        }

        [Fact]
        public void SimFile_LoadsTheRowRangeAndColumns_AndNamesABadRow()
        {
            string path = Path.Combine(Path.GetTempPath(), "SimFile_" + Guid.NewGuid().ToString("N") + ".txt");
            try
            {
                // The rows are a header, a comma-separated row, a tab-separated row and a row with
                // a non-number. StartRow 2 and EndRow 3 take "0,1.5" and "1\t-2", so both
                // separators are accepted.
                File.WriteAllLines(path, new[] { "time,curr", "0,1.5", "1\t-2", "2,x" });
                SimStepParam sim = new SimStepParam { SimPath = path, StartRow = 2, EndRow = 3, ResourceTypee = SimStepParam.ResourceType.simPath };
                Step step = new Step();
                step.ListStep.Add(new StepItem { StepID = 4 });
                step.ListStep[0].Limit.simStep = sim;

                // An empty string means the load succeeded.
                Assert.Equal("", SimFile.LoadSimFile(step));
                Assert.Equal(2, sim.ListSimData.Count);
                SimDataItem second = (SimDataItem)sim.ListSimData[1];
                Assert.Equal(1.0, second.TimeData);
                Assert.Equal(-2.0, second.ValueData);

                sim.EndRow = 0;
                // With EndRow 0 the load returns an error text containing "4".
                Assert.Contains("4", SimFile.LoadSimFile(step));
                sim.SimPath = path + ".none";
                // This overload takes the SimStepParam directly. A missing file gives a non-empty
                // error.
                Assert.NotEqual("", SimFile.LoadSimFile(sim));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void XmlProtect_NoProtectFileMeansNoAdvancedProtection()
        {
            StepAtlPrt prt, prtAll;
            string path;
            // A missing protect file still returns true, with both protections null and an .xml
            // path.
            Assert.True(XmlProtect.LoadAtlPrt(false, Guid.NewGuid().ToString("N"), out prt, out prtAll, out path));
            Assert.Null(prt);
            Assert.Null(prtAll);
            Assert.EndsWith(".xml", path);
        }

        [Fact]
        public void XmlStepCLab_MissingFileSetsTheError()
        {
            Step step = XmlStepCLab.Load(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml"), new List<float>(), null);
            Assert.NotNull(step);
            // Load still returns a Step. The error is left in the static _strErr, which is shared
            // by all calls.
            Assert.NotEqual("", XmlStepCLab._strErr);
        }

        /// <summary>
        /// Pack = 1 drops the two padding bytes after A, so the struct is 6 bytes rather than 8.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct Packed
        {
            public short A;
            public int B;
        }

        [Fact]
        public void StructChange_WritesThePackedLayout()
        {
            byte[] bytes = StructChange.StructToBytes(new Packed { A = 0x0102, B = 0x03040506 });
            // Fields are written little-endian in order: 0x0102 gives 02 01, and 0x03040506 gives
            // 06 05 04 03.
            Assert.Equal(new byte[] { 0x02, 0x01, 0x06, 0x05, 0x04, 0x03 }, bytes);
        }

        [Fact]
        public void DataFlag_CustomDUnitScalesToBaseUnit()
        {
            Assert.Equal(0.001, Unit.GetScale(DataFlag.GetUnit(DataFlag.CustomDUnit.mV)), 9);
            Assert.Equal(Unit.UnitIndex.None, DataFlag.GetUnit(DataFlag.CustomDUnit.engr));
            // The text joins the custom letter, the index and the data-type value with "P", "2"
            // and "_3".
            Assert.Equal("P2_3", DataFlag.Text(DataFlag.Custom.P, 2, (Common.Ndc.NdcDefine.NDC_DATA_TYPE)3));
        }

        [Fact]
        public void CellWarningCodeList_LeadingEntryKeepsTheNoWarningCode()
        {
            // Passing true adds an entry at key -1, ahead of the no-warning code 0.
            Dictionary<int, string> list = BatMes.Enums.Tools.CellWarningCodeList(true);
            Assert.Equal("全部", list[-1]);
            Assert.Equal("无报警", list[0]);
        }

        [Fact]
        public void AppVersionModel_VersionTextFollowsTheTitleDate()
        {
            // The date is written year.month.day with two-digit month and day, inside parentheses
            // after the type name.
            Assert.Equal("LightBTS(2025.01.23)", AppVersionModel.ClientVersion(AppVersionType.LightBTS, new DateTime(2025, 1, 23)));
            Assert.True(AppVersionModel.IsClientType(AppVersionType.BTSCali));
            Assert.False(AppVersionModel.IsClientType(AppVersionType.BTSServerCS));
            Assert.True(AppVersionModel.IsServerType(AppVersionType.LightBTSServer));
        }

        [Fact]
        public void HttpHelper_GetWithoutServerGivesNoStatusAndTheReason()
        {
            // Nothing is expected on port 1. A retCode of 0 shows that no HTTP response came back,
            // and retStatus carries the reason.
            Common.Helper.HttpReturnPack pack = new Common.Helper.HttpHelper().Get("http://127.0.0.1:1/api/x", "a=1", null, 2000, false);
            Assert.Equal((System.Net.HttpStatusCode)0, pack.retCode);
            Assert.False(string.IsNullOrEmpty(pack.retStatus));
        }
    }
}
