using System.Windows.Forms;
using Common;

namespace BTSDALib
{
    /// <summary>
    /// 读通道一次测试的工步: 启动时保存的工步(Step_Start_Xml*)和测试的工步信息(创建者、条码、备注、工步文件名)
    /// </summary>
    public static class StepHelper
    {
        /// <param name="bHideCtrlStepID">没有保存的工步时, 新工步按此设置编号</param>
        /// <param name="owner">bShowErr 时提示框的父窗口</param>
        /// <param name="nTestID">0: 当前测试</param>
        /// <param name="nModifyIndex">-1: 最后一次修改后的工步</param>
        /// <param name="nFlag">调用者传0, 不使用</param>
        /// <param name="bShowErr">读不到保存的工步时提示</param>
        /// <param name="bLoadSteps">false 时只读工步信息, 不读工步列表</param>
        public static Step GetStep(Channel chl, string strSvrIP, bool bHideCtrlStepID, IWin32Window owner = null, uint nTestID = 0,
            int nModifyIndex = -1, int nFlag = 0, bool bShowErr = false, bool bLoadSteps = true)
        {
            if (nTestID == 0)
            {
                nTestID = chl.TestID;
            }
            Step step = null;
            if (bLoadSteps)
            {
                StepStartXmlInfo xml = Common.MySql.GetXmlInfoFromSql(strSvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID, nModifyIndex);
                step = xml == null ? null : xml.GetStep();
                if (step == null)
                {
                    LogFile.LogHit(string.Format("{0} 测试{1}没有保存的工步", chl, nTestID));
                    if (bShowErr)
                    {
                        MessageBox.Show(owner, string.Format("{0} 没有保存的工步", chl));
                    }
                }
            }
            Step info = Common.MySql.GetStepChlInfo(strSvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID, nModifyIndex);
            if (step == null)
            {
                step = info ?? new Step();
                step.HideCtrlStep = bHideCtrlStepID;
                return step;
            }
            if (info != null)
            {
                step.StartStepID = info.StartStepID;
                step.Creator = info.Creator;
                step.SN = info.SN;
                step.BatteryMass = info.BatteryMass;
                step.Remark = info.Remark;
                if (!string.IsNullOrWhiteSpace(info.StepFileName))
                {
                    step.StepFileName = info.StepFileName;
                }
            }
            return step;
        }

        /// <summary>
        /// 9系列通道的工步: 9系列数据库(MySqlHelper9)还不在构建里, 读不到时为 null
        /// </summary>
        public static Step9 GetStep9(Channel chl, string strSvrIP, uint nTestID = 0, int nModifyIndex = -1, int nFlag = 0,
            bool bShowErr = false, bool bLoadSteps = true)
        {
            LogFile.LogErr(string.Format("{0}: 9系列工步需要 MySqlHelper9, 未接入", chl));
            return null;
        }
    }
}
