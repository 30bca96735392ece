// The licence decides the start mode at the client's start: a mode that the registration
// (Regedit.BTSRegedit) does not allow is not used, whatever SysConfigParam.iconf holds.
using System.IO;
using System.Reflection;
using Common;
using Xunit;

namespace BTS.Tests
{
    public class StartModeLicenceTests
    {
        [Fact]
        public void Unregistered_start_ignores_an_auto_line_mode_from_the_iconf()
        {
            string configPath = Path.Combine(Common.BTS.ConfigDir(), "SysConfigParam.iconf");
            string saved = File.Exists(configPath) ? File.ReadAllText(configPath) : null;
            var cfg = new SysConfigParam();
            cfg.Init();
            cfg.sysSet.StartModee = SystemSet.StartMode.CG;
            SysConfigParam.SaveSysConfig(cfg, configPath);
            MainFrame frame = null;
            try
            {
                frame = new MainFrame(false, false);
                Assert.Equal(SystemSet.StartMode.NOT_SET_START_MODE, frame.SysConfig.sysSet.StartModee);
                Assert.Null(typeof(MainFrame).GetField("_miniCellWnd", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frame));
            }
            finally
            {
                frame?.Dispose();
                if (saved != null) File.WriteAllText(configPath, saved); else File.Delete(configPath);
            }
        }
    }
}
