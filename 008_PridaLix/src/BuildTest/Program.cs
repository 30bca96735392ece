/*
 * Starts the step-editing window after setting up logging, icons and a configuration object.
 * LoadConfig builds that configuration from BuildTestConfig.iconf, or from a new object when that
 * file is absent, and takes only the start mode from SysConfigParam.iconf. Main then applies any
 * LANGUAGE=n launch arguments. It adds a default cutoff-voltage entry while the Version.ini flag
 * is still 0. After the window closes, it sets that flag to 1.
 */
using Steps;
using Common;
using Common.Resource;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BuildTest
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                Common.LogFile.GetInstance().InitLog("BuildTest", true);
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Common.ProgramImage.Icon = Common.Resource.Resource.BuildTest1;
                Common.ProgramImage.Image = Common.Resource.Resource.BuildTest16;
                int count = 0;
                LogFile.LogHit("启动");
                SysConfigParam sysConfig = LoadConfig();
                foreach (string s in args)
                {
                    LogFile.LogHit($"{++count} {s}");
                    var sArray = s.Split('=');
                    // Only an argument that splits into exactly two parts with key LANGUAGE in any
                    // letter case counts, so "language=2" sets language 2. A value that fails to
                    // parse, such as "LANGUAGE=x", yields 0.
                    if (sArray.Count() == 2 && sArray[0].ToUpper() == "LANGUAGE")       //2020-11-23 启动参数改变语言
                    {
                        int language = 0;
                        int.TryParse(sArray[1], out language);
                        sysConfig.Language = (SysConfigParam.Language_Tpye)language;
                    }
                }

                //默认增加一组截止电压测试
                string versionFile = BTS.ConfigDir() + "\\Version.ini";
                // A missing key reads as "0", so the default cutoff voltage is added until the
                // flag has been written.
                if (IniFile.ReadInt(versionFile, "BTSClient", "EnableCutoffVoltBuildTest", "0") == 0)
                {
                    sysConfig.AddDefaultCutoffVolt();
                }

                Application.Run(new StepEdit(sysConfig));
                // This is reached only when Run returns without an exception, so a crash leaves
                // the flag at 0 and the default is added again next start.
                IniFile.Write(versionFile, "BTSClient", "EnableCutoffVoltBuildTest", "1");
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                // The flush pushes the logged error out before Main returns and the process ends.
                Common.LogFile.GetInstance().Flush();
            }
        }

        /// <summary>
        /// 加载配置
        /// </summary>
        private static SysConfigParam LoadConfig()
        {
            SysConfigParam sysConfig = null;
            try
            {
                string fileName = Common.BTS.ConfigDir() + "\\BuildTestConfig.iconf";
                if (File.Exists(fileName))
                {
                    LogFile.LogHit("LoadConfigByIni BuildTestConfig");
                    // sysConfig is still null here, so the loader receives null.
                    sysConfig = SysConfigParam.LoadConfigByIni(sysConfig, fileName);
                }
                else
                {
                    if(sysConfig == null)
                    {
                        sysConfig = new SysConfigParam();
                    }
                    sysConfig.Language = (SysConfigParam.Language_Tpye)IniFile.ReadLocalInt("Language.ini", "language", "language", "0");
                }
                string fileName2 = Common.BTS.ConfigDir() + "\\SysConfigParam.iconf";
                if (File.Exists(fileName2))
                {
                    SysConfigParam tmpConfig = SysConfigParam.LoadConfigByIni(null, fileName2);
                    // Only StartModee is copied from SysConfigParam.iconf, and every other setting
                    // keeps its value from the step above.
                    sysConfig.sysSet.StartModee = tmpConfig.sysSet.StartModee;
                }
                sysConfig.Init();
                return sysConfig;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                // This fallback object is returned without Init being called on it.
                return new SysConfigParam();
            }
        }
    }
}
