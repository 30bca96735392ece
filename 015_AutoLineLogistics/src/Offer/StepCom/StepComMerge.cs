/*
 * Loads a step XML file and merges extra settings into the loaded Step. These are the line's
 * control parameters, the whole-row print columns for 4S normal devices, the XML's own advanced
 * print, the external advanced print and the global print settings. The same Step instance is
 * changed in place and returned.
 */
using System.IO;
using Common;
using AutoLineLogistics.Static;
using Common.Merge;

namespace AutoLineLogistics.Offer.StepCom
{
    /// <summary>
    /// 将xml路径中的工步进程通道控制、高级打印、全局参数打印合并到主工艺中
    /// </summary>
    public class StepComMerge
    {
        /// <summary>
        ///将xml路径中的工步进程通道控制、高级打印、全局参数打印合并到主工艺中
        /// </summary>
        /// <param name="xmlPath"> xml全路径</param>
        /// <param name="IsRetest">是否为复测，true为是</param>
        /// <param name="prt">Xml加载的高级打印和全局配置文件</param>
        /// <param name="sysSet">加载设备自动化配置</param>
        /// <returns></returns>
        public Step Merge(string xmlPath, bool IsRetest, StepAtlPrt prt, SystemSet sysSet)
        {
            //加载工步文件
            Step step = XmlStep.LoadStepFile(xmlPath, sysSet.ByteCodePath);
            // A file that fails to load throws rather than returning null, so MergeStep always
            // receives a Step.
            if (step == null)
            {
                throw new System.Exception(string.Format(Common.Resource.Resource1.IFactory1Send14, xmlPath));
            }

            //合并主页面通道控制
            return MergeStep(step, xmlPath, IsRetest, prt, sysSet);
        }

        /// <summary>
        /// 将主页面通道控制、高级打印、全局参数打印合并到工艺中
        /// </summary>
        /// <param name="stepData">自动化选择的产工艺</param>
        /// <param name="xmlPath">自动化产工艺的全路径</param>
        /// <param name="IsRetest">True 表示结果复测</param>
        /// <param name="prt">高级打印的配置文件</param>
        /// <param name="sysSet"></param>
        /// <returns></returns>
        public Step MergeStep(Step stepData, string xmlPath, bool IsRetest, StepAtlPrt prt, SystemSet sysSet)
        {
            //合并主页面的控制配置到第7工步
            if (ConfigVariable.Instance.ConfigPlus.IsAutoControl)
            {
                // Control merging runs only when IsAutoControl is on, and it copies the line's
                // wait, pressure deviation and pressure-drop delay settings into the step.
                var pMerge = new MergeCtrlParameter();
                pMerge.IsSetCtrlWait = ConfigVariable.Instance.ConfigPlus.IsSynchronousWaitDelay;
                pMerge.IsSetCtrlPress = ConfigVariable.Instance.ConfigPlus.IsPressureDeviationSet;
                pMerge.nCtrlWaitTime = (uint)ConfigVariable.Instance.ConfigPlus.SynchronizationWaitTime;
                pMerge.dPreDeviation = ConfigVariable.Instance.ConfigPlus.PressureDeviation;
                pMerge.dPressPrtDelayTime = ConfigVariable.Instance.ConfigPlus.PressPrtDelayTime;//压降延时
                MergeCtrl.MergeCtrlStep(stepData, pMerge);
            }

            //合并打印CSV列输出配置
            stepData.StepFileName = Path.GetFileName(xmlPath);
            // File name and retest flag are set before the print merges that follow.
            stepData.IsRetest = IsRetest;
            // Whole print columns are merged only for device types that Is4SNormal accepts.
            if (DevType.Is4SNormal(ConfigVariable.Instance.devType))
            {
                stepData.MergeWholePrt(sysSet, false);
            }

            //合并XML中自带的通道高级打印控制
            if (stepData.AtlPrt != null)
            {
                // The XML's own advanced print is applied first, so the external prt merged next
                // is applied over it.
                stepData.MergeAtlPrt(stepData.AtlPrt, sysSet, 0f, false);
            }

            //合并共用的外部文件的高级打印配置，高级打印优先级高于自带的通道打印控制
            stepData.MergeAtlPrt(prt, sysSet, 0f, false);
            //合并共用的外部文件的全局参数打印配置
            stepData.MergeStepGlobalPrt();
            // The returned Step is the instance that was passed in, now holding all merged
            // settings.
            return stepData;
        }
    }
}
