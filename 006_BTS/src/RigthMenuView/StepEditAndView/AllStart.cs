/*
 * Whole-device start window that lists the online, startable channels from listAllChl and runs
 * extra checks before the base sends the start. After the window is shown, the clicked channel's
 * barcode cell is made current. CheckStart first hands the step to one of two control-step
 * delegates. Then, when a matcher is attached, it tests every non-empty barcode against the step
 * file name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using Resource = Common.Resource;

namespace BTS.RigthMenuView.StepEditAndView
{
    /// <summary>
    /// 整柜启动：设备节点上所有可启动的通道用同一个工步启动；下发前先按自动线追加控制工步，
    /// 再检查每个条码与工步(流程)名是否匹配
    /// </summary>
    public class AllStart : ChlStartWndBase
    {
        /// <summary>点击的通道(表格里先选中它)</summary>
        public Channel chl;

        /// <summary>设备的全部通道</summary>
        public List<Channel> listAllChl = new List<Channel>();

        /// <summary>自动线每台设备的工装数(没有自动线配置时为 0)</summary>
        public int FixCountEachDev;

        /// <summary>CATL 工步: 追加控制工步，失败返回 false</summary>
        public Func<Step, bool> StepEditstartMergeCtrlStepCatl;

        /// <summary>追加控制工步，返回错误信息(空为成功)</summary>
        public Func<Step, string> StepEditstartMergeCtrlStep;

        /// <summary>条码与流程名是否匹配(条码, 工步文件名)</summary>
        public event Func<string, string, bool> fucBarcodeMatchsProcessNamePlus;

        public AllStart()
        {
            Text = SysConfigParam.Text(SysConfigParam.RightMenuType.StartAll);
            Shown += (s, e) => SelectClickedChl();
        }

        protected override List<Channel> GetChannels()
        {
            return (listAllChl ?? new List<Channel>()).Where(c => c.IsOnline && WorkType.AllowStart(c.WorkTypee)).ToList();
        }

        private void SelectClickedChl()
        {
            if (chl == null)
            {
                return;
            }
            List<Channel> list = GetChannels();
            // Position in a fresh GetChannels list, which matches the grid rows because
            // OnLoadChannels added them in that order. The bounds check skips a channel that isn't
            // listed.
            int index = list.IndexOf(chl);
            if (index >= 0 && index < gridChl.Rows.Count)
            {
                gridChl.CurrentCell = gridChl.Rows[index].Cells[gridChl.Columns.Count - 1];
            }
        }

        protected override bool CheckStart(Step step, List<BarcodeDefine> listBarcode)
        {
            // The CATL delegate takes precedence; when it is set, the string-returning delegate is
            // never called. Either one receives the same step object that SendStart later sends.
            if (StepEditstartMergeCtrlStepCatl != null)
            {
                if (!StepEditstartMergeCtrlStepCatl(step))
                {
                    MessageBox.Show(this, Resource.Resource.failedSendStart, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else if (StepEditstartMergeCtrlStep != null)
            {
                string err = StepEditstartMergeCtrlStep(step);
                if (!string.IsNullOrWhiteSpace(err))
                {
                    MessageBox.Show(this, err, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            Func<string, string, bool> match = fucBarcodeMatchsProcessNamePlus;
            if (match != null)
            {
                // Empty barcodes are skipped here, since the base GetBarcodes has already applied
                // the empty-barcode setting. The first mismatch shows device-unit-channel, barcode
                // and file name, and stops the start.
                foreach (BarcodeDefine item in listBarcode.Where(b => !string.IsNullOrEmpty(b.Barcode)))
                {
                    if (!match(item.Barcode, step.StepFileName))
                    {
                        MessageBox.Show(this, string.Format("{0}-{1}-{2} {3}: {4} / {5}", item.DevID, item.UnitID, item.ChlID,
                            Resource.Resource.BarcodeAndProcessName, item.Barcode, step.StepFileName),
                            Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
