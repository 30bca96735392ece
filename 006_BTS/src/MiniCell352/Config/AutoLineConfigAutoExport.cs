/*
 * Edits the auto-export and floor-temperature settings and hosts an embedded custom export window
 * inside a panel. SetConfig fills the checkboxes from _sysConfig, embeds the window through
 * InitShow and then loads it. GetConfig writes the checkbox states back and takes the window's
 * export list into _configPlus. It also copies the fixture list into _configPlus and rebuilds the
 * fixture-to-device mapping. OnApply only saves the window's export data.
 */
using AutoLine;
using Bramedor.BTS.Service;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using static Common.AutoLinePlusConfig;
using static Common.AutoLinePlusConfig.ConfigInterface;
using System.Collections.Concurrent;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigAutoExport : AutoLineConfigForm
    {
        public AutoLineConfigAutoExport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 应用
        /// </summary>
        /// <returns></returns>
        public override bool OnApply()
        {
            try
            {
                // A failed save or any exception both yield false; the exception is logged rather
                // than rethrown.
                if (!_CustomExportWnd.SavelistCustomExportData())
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
           
        }

        /// <summary>
        /// 获取配置信息
        /// </summary>
        public override void GetConfig()
        {
            _sysConfig.FloorTemp = ckFloorTemp.Checked;
            _sysConfig.AutoExportTemp = ckAutoExport.Checked;
            // Takes whichever list the embedded window now holds, which InitShow first set from
            // _configPlus.
            _configPlus.listCustomExportData = _CustomExportWnd.listCustomExportData;

            _configPlus.DevType = _sysConfig.DevType;
            List<Common.AutoLinePlusConfig.FixtureConfig> newListFixtureConfig = new List<Common.AutoLinePlusConfig.FixtureConfig>();
            // The two FixtureConfig types are distinct, so each entry is rebuilt field by field.
            foreach (AutoLine.FixtureConfig item in _sysConfig.ListFixtureConfig)
            {
                Common.AutoLinePlusConfig.FixtureConfig newFixCfg = new Common.AutoLinePlusConfig.FixtureConfig();
                newFixCfg.DevID = item.DevID;
                newFixCfg.UnitID = item.UnitID;
                newFixCfg.ChlID = item.ChlID;
                newFixCfg.Remark = item.Remark;
                newFixCfg.Index = item.Index;
                newFixCfg.FixID = item.FixID;
                newListFixtureConfig.Add(newFixCfg);
            }
            _configPlus.OneZwjSomeFix = _sysConfig.OneZwjSomeFix;
            // Clearing and refilling keeps the existing list object in _configPlus instead of
            // assigning a new one.
            _configPlus.ListFixtureConfig.Clear();
            _configPlus.ListFixtureConfig.AddRange(newListFixtureConfig);
            int DevID = 0;
            int FixID = 0;
            FixDeviceMapping cfg = new FixDeviceMapping();
            List<FixDeviceMapping> listTemp = new List<FixDeviceMapping>();
            // The mapping is regenerated from the counts on every call, so earlier mapping entries
            // are discarded.
            if (_sysConfig.OneZwjSomeFix)
            {
                //一台柜对应多台设备
                for (int i = 0; i < _sysConfig.TotalFixCount; i++)
                {
                    cfg = new FixDeviceMapping();
                    // Needs FixCountEachDev to be nonzero when TotalFixCount is positive; for
                    // example, with 4 per device, i = 5 gives DevID 2 and FixID 6.
                    DevID = i / _sysConfig.FixCountEachDev + 1;
                    FixID = i + 1;
                    cfg.DevID = DevID;
                    cfg.FixID = FixID;
                    // In this mode every entry gets ExtensionName 1.
                    cfg.ExtensionName = 1;
                    cfg.nIndex = i;
                    listTemp.Add(cfg);
                }

            }
            else
            {
                //一台设备对应多个柜机
                for (int i = 0; i < _sysConfig.TotalDevCount; i++)
                {
                    cfg = new FixDeviceMapping();
                    // With DevCountEachFixture = 3, i = 4 gives FixID 2, DevID 5 and ExtensionName
                    // 2.
                    FixID = i / _sysConfig.DevCountEachFixture + 1;
                    DevID = i + 1;
                    cfg.DevID = DevID;
                    cfg.FixID = FixID;
                    cfg.ExtensionName = FixID;
                    cfg.nIndex = i;
                    listTemp.Add(cfg);
                }

            }
            _configPlus.listFixDeviceMapping.Clear();
            _configPlus.listFixDeviceMapping.AddRange(listTemp);
        }

        /// <summary>
        /// 设置配置信息
        /// </summary>
        public override void SetConfig()
        {
            ckAutoExport.Checked = _sysConfig.AutoExportTemp;
            ckFloorTemp.Checked = _sysConfig.FloorTemp;
            InitShow();
            // Runs after InitShow has given the window its list and mode flag.
            _CustomExportWnd.InitLoad();

            // Resource strings replace the texts set in the designer.
            ckAutoExport.Text= Common.Resource.Resource.CustExportTemplate;
            groupBarcodeTray.Text= Common.Resource.Resource.LamTemperature + " " + Common.Resource.Resource.display;//层板温度显示
            ckFloorTemp.Text= Common.Resource.Resource.FloorTempSet;//层板温度显示相邻通道是否在同一层
        }

        private void InitShow()
        {
            // Clearing first keeps repeated SetConfig calls from leaving stale controls in the
            // panel.
            pnlCustomExport.Controls.Clear();
            // A Form must stop being top-level before WinForms lets it be placed inside another
            // control.
            _CustomExportWnd.TopLevel = false;
            _CustomExportWnd.Parent = pnlCustomExport;
            //接受配置设备类型
            _CustomExportWnd.boneZwjManyFix = _configPlus.OneZwjSomeFix;
            // A null list is replaced with an empty one, so the window and _configPlus share a
            // usable list.
            if (_configPlus.listCustomExportData == null)
            {
                _configPlus.listCustomExportData = new List<CustomExportData>();
            }
            _CustomExportWnd.listCustomExportData = _configPlus.listCustomExportData;
            _CustomExportWnd.Dock = DockStyle.Fill;
            _CustomExportWnd.Show();
        }
    }
}
