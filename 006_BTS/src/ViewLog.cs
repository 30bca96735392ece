/*
 * Shows one day's action log of this client in a form. The date picker's change event and the
 * form's Load event both call LoadLog. LoadLog reads the file named by LogFilePath into the first
 * tab, then filters the same lines through LinesOfChl into the second tab. SetSelChlID sets the
 * channel key for that filter and retitles the second tab. CurrSvrIP must be set before
 * SetSelChlID, because the key takes the IP as it is at that moment.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common;
using Resource = Common.Resource;

namespace BTS
{
    /// <summary>
    /// 查看日志：本客户端某一天的操作日志(LogAction 写的 LogData/ActionYYYYMMDD.log)。
    /// 第 0 页为当天全部操作，第 1 页为选中通道(服务器 IP-设备类型-设备号-单元号-通道号)的操作
    /// </summary>
    public class ViewLog : Form
    {
        private readonly DateTimePicker dtDay = new DateTimePicker();
        private readonly TabControl tabLog = new TabControl();
        private readonly TextBox txtAll = new TextBox();
        private readonly TextBox txtChl = new TextBox();
        /// <summary>
        /// Stays empty until SetSelChlID runs; while it is empty, the channel tab is left blank
        /// instead of being filtered.
        /// </summary>
        private string _chlKey = string.Empty;

        public SysConfigParam SysConfig { get; set; } = new SysConfigParam();

        public Network.Client client;

        public Network.Client9 client9;

        /// <summary>服务器 IP(通道日志按它筛选)</summary>
        public string CurrSvrIP { get; set; } = string.Empty;

        /// <summary>
        /// Index 0 is the full log page and 1 is the channel page, so a caller can open the form on
        /// either page.
        /// </summary>
        public int SelectedTabIndex
        {
            get { return tabLog.SelectedIndex; }
            set { tabLog.SelectedIndex = value; }
        }

        public ViewLog()
        {
            Icon = ProgramImage.Icon;
            Text = SysConfigParam.Text(SysConfigParam.RightMenuType.ViewLog);
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(900, 600);

            Panel panelTop = new Panel();
            panelTop.Dock = DockStyle.Top;
            panelTop.Height = 36;
            dtDay.Format = DateTimePickerFormat.Short;
            dtDay.Location = new Point(10, 7);
            // Changing the date rereads the new day's file into both tabs.
            dtDay.ValueChanged += (s, e) => LoadLog();
            panelTop.Controls.Add(dtDay);

            TabPage pageAll = new TabPage(Resource.Resource.log);
            TabPage pageChl = new TabPage(Resource.Resource.chl);
            foreach (TextBox txt in new TextBox[] { txtAll, txtChl })
            {
                txt.Multiline = true;
                txt.ReadOnly = true;
                txt.ScrollBars = ScrollBars.Both;
                txt.WordWrap = false;
                txt.Dock = DockStyle.Fill;
            }
            pageAll.Controls.Add(txtAll);
            pageChl.Controls.Add(txtChl);
            tabLog.TabPages.Add(pageAll);
            tabLog.TabPages.Add(pageChl);
            tabLog.Dock = DockStyle.Fill;

            // The Fill control is added before the Top panel because WinForms docks the last-added
            // control first. The panel therefore takes the top strip and the tabs fill the rest
            // rather than lying under it.
            Controls.Add(tabLog);
            Controls.Add(panelTop);
            // Reading on Load rather than in the constructor gives the caller time to set
            // CurrSvrIP and call SetSelChlID before the first read.
            Load += (s, e) => LoadLog();
        }

        /// <summary>
        /// 选中的通道(界面显示的单元号、通道号; 日志里写的是实际单元号、通道号)
        /// </summary>
        public void SetSelChlID(DevType.type devType, ushort sDevID, byte btUnitID, uint nChlID)
        {
            Channel chl = new Channel { DevType = devType };
            // The caller passes the unit and channel numbers as displayed, and SetDisplayUnitChl
            // turns them into the actual numbers written in log lines. The key uses chl.UnitID and
            // chl.ChlID, while the tab title below keeps the displayed numbers.
            chl.SetDisplayUnitChl(btUnitID, (int)nChlID);
            _chlKey = string.Format("{0}-{1}-{2}-{3}-{4}", CurrSvrIP, devType, sDevID, chl.UnitID, chl.ChlID);
            tabLog.TabPages[1].Text = string.Format("{0} {1}-{2}-{3}", Resource.Resource.chl, sDevID, btUnitID, nChlID);
        }

        /// <summary>
        /// 某天的操作日志文件
        /// </summary>
        public static string LogFilePath(DateTime day)
        {
            // The year is padded to four digits and the month and day to two, so every day gets a
            // fixed-width name under LogData in the program directory.
            return Path.Combine(Path.Combine(Application.StartupPath, "LogData"),
                string.Format("Action{0:D4}{1:D2}{2:D2}.log", day.Year, day.Month, day.Day));
        }

        /// <summary>
        /// 日志行里属于某通道的行(通道写作 "服务器IP-设备类型-设备号-单元号-通道号"，以 , 或空格分隔)
        /// </summary>
        public static List<string> LinesOfChl(IEnumerable<string> lines, string strChlKey)
        {
            char[] sep = { ',', ' ' };
            // A line matches only if one whole field equals the key. A key ending in channel 1
            // does not match a field ending in channel 12.
            return lines.Where(line => line.Split(sep).Contains(strChlKey)).ToList();
        }

        private void LoadLog()
        {
            try
            {
                string file = LogFilePath(dtDay.Value);
                List<string> lines = new List<string>();
                // With no file for that day, both lists stay empty and both tabs are cleared.
                if (File.Exists(file))
                {
                    // 日志写入方一直开着文件; 写的是 UTF-16(Encoding.Unicode)
                    using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (StreamReader sr = new StreamReader(fs, Encoding.Unicode))
                    {
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            lines.Add(line);
                        }
                    }
                }
                txtAll.Lines = lines.ToArray();
                // With no channel selected, the channel tab is emptied rather than showing every
                // line.
                txtChl.Lines = string.IsNullOrEmpty(_chlKey) ? new string[0] : LinesOfChl(lines, _chlKey).ToArray();
            }
            catch (Exception ex)
            {
                // A read error is only logged; both text boxes keep what they showed before.
                LogFile.LogErr(string.Format("读取日志失败:{0}", ex.Message));
            }
        }
    }
}
