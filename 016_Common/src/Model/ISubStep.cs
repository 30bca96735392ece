using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 显示工步列表的窗口(工步编辑/跳转): 打开某个工步的子工步
    /// </summary>
    public interface ISubStep
    {
        /// <summary>
        /// 打开工步 nCurrStepID 的子工步 subStep, 返回子窗口的结果
        /// </summary>
        DialogResult OnSubStep(ref Step subStep, int nCurrStepID);
    }
}
