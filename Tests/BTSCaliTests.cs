// The calibration program BTSCali.exe (027): a second start finds the open calibration window
// (NwCaliUI) through its pipe "BTSCali8.0"+user and brings it forward instead of opening another.
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BTS.Tests
{
    public class BTSCaliTests
    {
        [Fact]
        public void A_second_start_brings_the_open_window_forward()
        {
            using (NwCaliUI.NwCaliUI wnd = new NwCaliUI.NwCaliUI())
            {
                wnd.AllowDispose = true;
                wnd.Show();
                Application.DoEvents();
                wnd.Hide();

                // the second start's notice, as Program sends it before opening a window of its own
                Type program = Assembly.Load("BTSCali").GetType("BTSCali.Program");
                MethodInfo runPipe = program.GetMethod("RunPipe", BindingFlags.NonPublic | BindingFlags.Static);
                bool bSent = false;
                Stopwatch watch = Stopwatch.StartNew();
                // the window's listener starts with the window: the first tries may come before it listens
                while (!(bSent = (bool)runPipe.Invoke(null, null)) && watch.ElapsedMilliseconds < 5000)
                {
                    Application.DoEvents();
                }
                Assert.True(bSent);

                while (!wnd.Visible)
                {
                    Assert.True(watch.ElapsedMilliseconds < 10000, "the window did not come forward");
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                wnd.Close();
            }
        }
    }
}
