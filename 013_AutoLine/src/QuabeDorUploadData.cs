using System.Collections.Generic;

namespace AutoLine
{
    /// <summary>
    /// 东莞实验室 数据上传类
    /// </summary>
    public class QuabeDorUploadData
    {
#region Root
        /// <summary>
        /// Serialized by Newtonsoft.Json under the field names as spelled here, so renaming or
        /// fixing the casing of any field changes the JSON keys the lab service receives.
        /// </summary>
        public string Project;
        public string testId;
        public List<QuabeDorBarCodeList> barCodeList;
        public string Operator;
        public string software_version;
        public string script_verison;
        public string device_name;
         public string device_SN;
#endregion Root
    }


    /// <summary>
    /// 条码列表
    /// </summary>
    public class QuabeDorBarCodeList
    {
        /// <summary>
        /// One entry per barcode; GetQuabeDorUpData fills Build from the per-channel Stage setting.
        /// </summary>
        public string Build;
        public string barcode;
        public string fDate;
        public List<DSLabtestList> testList;
    }

    /// <summary>
    /// 数据列表
    /// </summary>
   public class DSLabtestList
    {
        /// <summary>
        /// fItem holds the parameter name from QuabeDorParamText and fValue its value, always as
        /// strings, even for numbers.
        /// </summary>
        public string fItem;
        public string fValue;
    }
}
