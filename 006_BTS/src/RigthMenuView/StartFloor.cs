/*
 * Start window that limits the channel list to a range of floors (unit numbers) of one device. On
 * confirm it raises StartByFloor with a StartEvent instead of sending the start itself. The floor
 * range comes from the highest displayed unit ID among the device's channels, and changing either
 * bound refills the grid through the base OnLoadChannels. The step-file path is read from
 * StartFloor.ini in the config directory on load. It is written back only when the window closes
 * with OK while path editing is allowed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BTS.RigthMenuView.StepEditAndView;
using Common;
using Resource = Common.Resource;

namespace BTS.RigthMenuView
{
    /// <summary>
    /// 按层启动：设备一层为一个单元，选开始层和结束层，层内可启动的通道扫码后用同一个工步启动。
    /// 工步文件路径保存在配置目录 StartFloor.ini，EnableChgPath 为 false 时不能改。
    /// 确定后发出 StartByFloor(参数为 StartEvent)，由调用者下发
    /// </summary>
    public class StartFloor : ChlStartWndBase
    {
        private const string IniName = "StartFloor.ini";

        private readonly NumericUpDown numBegin = new NumericUpDown();
        private readonly NumericUpDown numEnd = new NumericUpDown();
        private readonly Label lblRange = new Label();
        private bool _enableChgPath = true;

        public DevType.type DevTypee { get; set; }

        public ushort DevID { get; set; }

        /// <summary>电流量程(A)，显示在层选择旁</summary>
        public float CurrRange { get; set; }

        /// <summary>自动线窗口(可为 null)</summary>
        public MiniCell352.MiniCell MiniCellWnd { get; set; }

        /// <summary>能否修改工步文件路径</summary>
        public bool EnableChgPath
        {
            get { return _enableChgPath; }
            // Locks the path box and browse button to match. With false, neither the typed path
            // nor the ini entry can change, because the close handler checks the same flag.
            set
            {
                _enableChgPath = value;
                txtStepFile.ReadOnly = !value;
                btnBrowse.Enabled = value;
            }
        }

        /// <summary>确定启动(参数为 StartEvent)</summary>
        public event EventHandler StartByFloor;

        public StartFloor()
        {
            Text = SysConfigParam.Text(SysConfigParam.RightMenuType.StartFloor);
            panelTop.Height = 76;
            Label lblFloor = new Label();
            lblFloor.Text = Resource.Resource.floor;
            lblFloor.AutoSize = true;
            lblFloor.Location = new Point(10, 48);
            numBegin.Location = new Point(110, 44);
            numEnd.Location = new Point(200, 44);
            numBegin.Width = numEnd.Width = 70;
            numBegin.Minimum = numEnd.Minimum = 1;
            lblRange.AutoSize = true;
            lblRange.Location = new Point(290, 48);
            panelTop.Controls.AddRange(new Control[] { lblFloor, numBegin, numEnd, lblRange });
            // The base constructor already attached its own Load handler. On Load the grid is
            // therefore filled first with the default bounds, then refilled by StartFloor_Load.
            Load += StartFloor_Load;
            FormClosed += (s, e) =>
            {
                if (DialogResult == DialogResult.OK && EnableChgPath)
                {
                    IniFile.Write(IniPath(), "StartFloor", "StepFile", txtStepFile.Text.Trim());
                }
            };
        }

        private static string IniPath()
        {
            return Path.Combine(Common.BTS.ConfigDir(), IniName);
        }

        private List<Channel> DevChannels()
        {
            if (Client == null)
            {
                return new List<Channel>();
            }
            return Client.LookForChls(DevTypee, DevID);
        }

        private void StartFloor_Load(object sender, EventArgs e)
        {
            txtStepFile.Text = IniFile.Read(IniPath(), "StartFloor", "StepFile", string.Empty);
            List<Channel> all = DevChannels();
            // Uses the largest UnitIDDisplay, with values below 1 raised to 1, or 1 when there are
            // no channels. Example: units 0, 3 and 5 give 5 floors, a range of 1 to 5, and a label
            // such as "1-5  20A" for a 20 A range.
            int floors = all.Count == 0 ? 1 : all.Max(c => Math.Max(1, c.UnitIDDisplay));
            numBegin.Maximum = numEnd.Maximum = floors;
            numBegin.Value = 1;
            numEnd.Value = floors;
            lblRange.Text = string.Format("1-{0}  {1}A", floors, CurrRange);
            // The handlers are attached after the initial values are assigned, so those
            // assignments don't trigger extra refills.
            numBegin.ValueChanged += (s, ev) => OnLoadChannels();
            numEnd.ValueChanged += (s, ev) => OnLoadChannels();
            OnLoadChannels();
        }

        protected override List<Channel> GetChannels()
        {
            // The bounds may be reversed; begin 4 and end 2 still select floors 2 to 4.
            int begin = (int)Math.Min(numBegin.Value, numEnd.Value);
            int end = (int)Math.Max(numBegin.Value, numEnd.Value);
            return DevChannels().Where(c => c.UnitIDDisplay >= begin && c.UnitIDDisplay <= end
                && c.IsOnline && WorkType.AllowStart(c.WorkTypee)).ToList();
        }

        protected override void SendStart(Step step, List<BarcodeDefine> listBarcode)
        {
            StartEvent ev = new StartEvent();
            ev.Client = Client;
            ev.Stepp = step;
            ev.DevTypee = DevTypee;
            ev.DevID = DevID;
            ev.ListBarcode = listBarcode;
            // Copied to a local before the null check so the test and the call use the same
            // delegate. With no subscriber nothing is sent, but the base still closes with OK.
            EventHandler handler = StartByFloor;
            if (handler != null)
            {
                handler(this, ev);
            }
        }
    }
}
