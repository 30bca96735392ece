using System;

namespace Common
{
    /// <summary>
    /// QuabeDor 二次容量上传参数: 容量类型名, 取容量的工步号, 判定合格的最小容量(mAh).
    /// 备注里记作 "#类型名&工步号&最小容量"
    /// </summary>
    public class CapParamUpload_QuabeDor
    {
        public string ParamName = string.Empty;
        public uint stepID;
        public double CapOKMin;
    }
}
