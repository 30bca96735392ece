using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Common;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The grading/matching model behind ViewSort and ViewBatteryMatch, and the alarm log of AlarmWnd.
    /// </summary>
    public class ViewsTests
    {
        [Fact]
        public void GradingRangeTextParsesMinBeforeMax()
        {
            double min = 0, max = 0;
            // Spaces around the range are accepted.
            Assert.True(SortRangeItem.TryParse(" 1000-2000 ", ref min, ref max));
            Assert.Equal(1000, min);
            Assert.Equal(2000, max);
            // a leading minus belongs to the number; the separator is the next '-'
            Assert.True(SortRangeItem.TryParse("-1--0.5", ref min, ref max));
            Assert.Equal(-1, min);
            Assert.Equal(-0.5, max);
            // reversed, open-ended or empty ranges are refused and leave the values as they were
            Assert.False(SortRangeItem.TryParse("2000-1000", ref min, ref max));
            Assert.False(SortRangeItem.TryParse("1000-", ref min, ref max));
            Assert.False(SortRangeItem.TryParse("", ref min, ref max));
            // After the three refused calls, min still holds -1 from the second, successful parse.
            Assert.Equal(-1, min);
        }

        [Fact]
        public void InvalidGradingCellNamesItsColumnAndEmptyCellPasses()
        {
            SortCol col = new SortCol { SortType = CapSort.type.CapacityDchg, HeaderText = "Cap" };
            // IsValidate gives an empty string for an empty cell or a valid range, and otherwise a
            // message starting with the column's HeaderText.
            Assert.Equal(string.Empty, SortRangeItem.IsValidate("", col));
            Assert.Equal(string.Empty, SortRangeItem.IsValidate("1-2", col));
            Assert.StartsWith("Cap", SortRangeItem.IsValidate("abc", col));
        }

        [Fact]
        public void PercentCriteriaAreShownWithoutUnitConversion()
        {
            SystemUnit unit = new SystemUnit();
            // For the efficiency criterion the number is only formatted to two decimals. With the
            // last argument false the text ends in %, with true it does not, and GetBaseValue
            // hands the number back unchanged.
            Assert.Equal("95.50%", SortRangeItem.GetDisplayValue(95.5, CapSort.type.ChgdchgEfficiency, unit, 0f, false));
            Assert.Equal("95.50", SortRangeItem.GetDisplayValue(95.5, CapSort.type.ChgdchgEfficiency, unit, 0f, true));
            Assert.Equal(95.5, SortRangeItem.GetBaseValue(95.5, CapSort.type.ChgdchgEfficiency, unit));
            // a physical criterion goes through the unit setting and comes back to the same base value
            double display = double.Parse(SortRangeItem.GetDisplayValue(3.2, CapSort.type.VoltOpen, unit, 0f, true), System.Globalization.CultureInfo.InvariantCulture);
            Assert.Equal(3.2, SortRangeItem.GetBaseValue(display, CapSort.type.VoltOpen, unit), 6);
        }

        [Fact]
        public void GradeResultIsNamedByGradeAndTheCatchAllIsLose()
        {
            // Grade 1 is shown as B, and a result with no grade set shows the lose resource text.
            Assert.Equal("B", new SortResult { Grade = 1 }.ToString());
            Assert.Equal(Common.Resource.Resource.lose, new SortResult().ToString());
            // the matching window's names are the grading window's criteria
            Assert.Equal(CapSort.type.CapacityDchg, CapSort.type.DchgCap);
            Assert.Equal(CapSort.Text(CapSort.type.VoltMid), CapSort.Text(CapSort.type.MidVolt));
        }

        [Fact]
        public void MidVoltageIsSoughtAroundHalfTheRisingDischargeCapacity()
        {
            // a discharge whose capacity rises to 1000 in the test DB (db/schema.sql): half (500) lies between the samples at 400 and 600
            const string Ip = "127.0.0.1", Table = "viewstests_midcap";
            MySqlHelper.DbName = "bts63";
            MySqlHelper.SetUserInfo(Ip, "BtsClient", "BtsClient63");
            // The table is made only if absent and dropped in finally, so a failed assertion does
            // not leave it behind; the insert first deletes rows from an earlier run.
            MySqlHelper.ExecuteNonQuery(Ip, "create table if not exists " + Table + " (unit_id int, chl_id int, test_id int, seq_id int, test_capdchg double, test_vol int)");
            try
            {
                MySqlHelper.ExecuteNonQuery(Ip, "delete from " + Table + ";insert into " + Table + " values (1,1,7,1,0,4200),(1,1,7,2,200,4000),(1,1,7,3,400,3800),(1,1,7,4,600,3600),(1,1,7,5,1000,3000)");
                var data = new SortData(new Channel { UnitID = 1, ChlID = 1, SvrIP = Ip }) { TestID = 7 };
                // Reflection writes ref and out values back into args. The last four slots start
                // at zero and must come back as the samples around 500: capacity 400 at 3800 and
                // capacity 600 at 3600.
                object[] args = { data, Table, 0u, 5u, 500.0, 0.0, 0, 0.0, 0 };
                // The view is created only to invoke the private method and is disposed right
                // after.
                using (var view = new ViewBatteryMatch())
                    Assert.True((bool)typeof(ViewBatteryMatch).GetMethod("QueryNearestCap", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, args));
                Assert.Equal(new object[] { 400.0, 3800, 600.0, 3600 }, args.Skip(5));
            }
            finally
            {
                MySqlHelper.ExecuteNonQuery(Ip, "drop table if exists " + Table);
            }
        }

        [Fact]
        public void AlarmLinesAreWrittenToTheAlarmLog()
        {
            string dir = Path.Combine(Path.GetTempPath(), "btsalarm" + Guid.NewGuid().ToString("N"));
            LogAlarm log = LogAlarm.GetInstance();
            log.Dir = dir;
            log.InitLog("TestAlarm");
            log.WriteLine(Log.Leaver.INFO, "chl 1-1-1 alarm");

            // The expected file is Dir/LogData/ with the log name, today's date as yyyyMMdd and
            // .log.
            string file = Path.Combine(dir, "LogData", string.Format("TestAlarm{0:yyyyMMdd}.log", DateTime.Now));
            string text;
            // The file is opened with FileShare.ReadWrite so the read does not fail while the
            // logger still holds it. It is read as UTF-16, the encoding the test expects the log
            // to use.
            using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(fs, Encoding.Unicode))
                text = reader.ReadToEnd();
            // Earlier lines in the file are allowed, but the last line must be exactly the message
            // followed by a newline.
            Assert.EndsWith("chl 1-1-1 alarm" + Environment.NewLine, text);
        }
    }
}
