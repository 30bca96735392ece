using System.Collections.Generic;

namespace Common.Nda
{
    /// <summary>测试数据文件的公共接口(Ndc.NdcFile 实现)</summary>
    public interface IBTSFile
    {
        /// <summary>当前记录的序号: bFromRecord 时为记录里保存的序号, 否则为定位的位置</summary>
        uint SeqID(bool bFromRecord = false);

        /// <summary>把全部日志记录按各曲线的数据轴取值, 依次加到各曲线的 ListData</summary>
        void GetAllLogDataEx(List<Curve.CurveDatas> listCurveData);

        void CloseFile();
    }
}
