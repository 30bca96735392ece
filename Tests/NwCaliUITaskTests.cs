using System.Collections.Generic;
using Common.Cail;
using Xunit;

namespace Tests
{
    public class NwCaliUITaskTests
    {
        [Fact]
        public void StartedTaskEndsWithoutSuccessAndIsReleased()
        {
            using (var wnd = new NwCaliUI.NwCaliUI("cali", Common.SysConfigParam.Language_Tpye.Chinese))
            {
                var ended = new List<int>();
                wnd.actAutoLineEnd += id => ended.Add(id);
                wnd._configCali.MultiToolMode = true;
                wnd.CreateFixTask(new AutoLineInfo { FixID = 120003, strDevIP = "127.0.0.1" });
                Assert.True(wnd.QueryExistenceTask(120003));
                Assert.True(wnd.GetCaliInfo(120003).MultiToolMode);

                wnd.StartFixTask(120003);
                wnd.StartFixTask(120003); // a finished task is not started again

                Assert.Equal(new List<int> { 120003 }, ended);
                Assert.Equal(CailEnum.autolineCaliCode.CaliFailMsg, wnd.GetCaliInfo(120003).AutoWnd.caliCode);
                wnd.ReleaseFixTask(120003);
                Assert.False(wnd.QueryExistenceTask(120003));
                Assert.Null(wnd.GetCaliInfo(120003));
            }
        }

        [Fact]
        public void StartWithoutTaskDoesNothing()
        {
            using (var wnd = new NwCaliUI.NwCaliUI("cali", Common.SysConfigParam.Language_Tpye.Chinese))
            {
                bool ended = false;
                wnd.actAutoLineEnd += id => ended = true;
                wnd.StartFixTask(5);
                Assert.False(ended);
            }
        }
    }
}
