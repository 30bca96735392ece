/*
 * Checks a step XML file before use. GetXmlNumberOfSteps counts its steps. JudgeStepNum compares
 * that count with the number carried in the file name. ProcessTypeDefensive checks that the
 * process name taken from the file name is among the saved print configuration's flows.
 */
using System;
using System.IO;
using Common;
using Common.IoDirFile;

namespace AutoLineLogistics.Offer.StepCom
{
    /// <summary>
    /// 防御
    /// </summary>
    public static class StepComDefensive
    {
        /// <summary>
        /// 取得 Xml 的 工步个数
        /// </summary> 
        /// <param name="xmlPath">自动化选择的Xml路径</param>
        /// <param name="bCtrl">是否包含分容控制工步</param>
        public static int GetXmlNumberOfSteps(string xmlPath, bool bCtrl = false)
        {
            int Num = 0;
            // An empty byte-code path is passed here, unlike StepComMerge, which passes the system
            // set's path.
            var step = XmlStep.LoadStepFile(xmlPath, "");
            if (step == null)
            {
                throw new Exception(string.Format(Common.Resource.Resource1.IFactory1Send14, xmlPath));
            }

            // Every step counts except Else steps (unless bCtrl is true) and the END step, where
            // counting stops. For example, [CC, Else, DC, END, CC] gives 2, or 3 with bCtrl.
            foreach (var data in step.ListStep)
            {
                Num++;
                if (data.StepTypee == StepType.type.Else && !bCtrl)
                {
                    Num--; //分容工步控制不--
                }

                if (data.StepTypee == StepType.type.END)
                {
                    Num--;
                    break;
                }
            }

            return Num;
        }

        /// <summary>
        /// 判断xml中的工步数与文件名中的G后跟的步数是否一致
        /// </summary>
        /// <param name="xmlPath">XML文件全路径，包含.XML后缀</param>
        /// <param name="nXmlStepCnt">调用后返回的XML中G后跟的步数，可空</param>
        /// <param name="nFileStepCount">XML中实际的步数</param>
        public static bool JudgeStepNum(string xmlPath, out int nXmlStepCnt, out int nFileStepCount)
        {
            //解析文件名中数字
            nXmlStepCnt = 0;
            nFileStepCount = 0;
            // The expected count comes from the segment that FileNameSplit picks from the bare
            // file name, using index 3 and '-' as the separator.
            string sResult = FileComUse.FileNameSplit(Path.GetFileName(xmlPath), 3, '-');

            // A non-integer segment throws instead of returning false, so callers must handle
            // exceptions as well as a false result.
            if (!int.TryParse(sResult, out nXmlStepCnt))
            {
                throw new Exception($"JudgeStepNum value:{sResult} Not int type");
            }

            //获取文件中步数
            nFileStepCount = GetXmlNumberOfSteps(xmlPath);
            // The file count is taken with Else steps excluded, because the default bCtrl is
            // false.
            return nXmlStepCnt == nFileStepCount;
        }

        /// <summary>
        /// XML加载防御
        /// 工序名称与对应的的 配置中气柜编号不对应下拉框选择的下拉框中对应工序
        ///     1.匹配XML的名称获取其中的工序名称
        ///     2.将工序名称与自动化配置中保存的一次工艺与结果复测的Dictionary<int, List<string>> listSaveFile中的数值比较
        /// </summary>
        /// <param name="xmlPath"></param>
        /// <param name="prt"></param>
        public static bool ProcessTypeDefensive(string xmlPath, StepAtlPrt prt, out string strError)
        {
            strError = "";
            string sName = Path.GetFileName(xmlPath);
            // A file name from which no process name can be extracted is rejected before prt is
            // consulted.
            string sFlowName = Step.GetFormationByStepName(sName);
            if (string.IsNullOrWhiteSpace(sFlowName))
            {
                strError = string.Format(Common.Resource.Resource1.FileProcTypeNameEmpty, sName);
                return false;
            }

            // The comparison is exact string containment in ListFlow, and the error lists all
            // allowed flows joined by commas.
            if (!prt.ListFlow.Contains(sFlowName))
            {
                strError = string.Format(Common.Resource.Resource2.ProcTypeNotExistSavedType, sFlowName, String.Join(",", prt.ListFlow));
                return false;
            }

            return true;
        }
    }
}
