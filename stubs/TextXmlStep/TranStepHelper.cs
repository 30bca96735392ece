// Stand-in for TextXmlStep.TranStepHelper (CSV -> XML step-file converter): the members 013_AutoLine uses.
using System.Collections.Generic;

namespace TextXmlStep
{
    /// <summary>
    /// Step-file converter. The conversion format belongs to the outside library; this stand-in
    /// checks the arguments and reports every conversion as failed, with the reason in listLogErr.
    /// </summary>
    public class TranStepHelper
    {
        /// <summary>启动方式; 调用处只用数值 2</summary>
        public enum StartMode
        {
            Mode0,
            Mode1,
            Mode2,
        }

        public StartMode eStartMode;
        public List<string> fileNameList;
        public List<string> listLogErr = new List<string>();
        public string inputFile = string.Empty;

        public void InitTranStepHelper()
        {
            listLogErr.Clear();
        }

        /// <summary>args: 源 CSV, 目标 XML, 第三个参数</summary>
        public bool CheckInputArgs(string[] args)
        {
            if (args == null || args.Length < 3)
            {
                listLogErr.Add("TextXmlStep: 参数个数不足");
                return false;
            }
            inputFile = args[0];
            return true;
        }

        public bool TransSingleFile(string srcFile, string destFile)
        {
            inputFile = srcFile;
            listLogErr.Add("TextXmlStep: 转换库不可用 (stand-in)");
            return false;
        }
    }
}
