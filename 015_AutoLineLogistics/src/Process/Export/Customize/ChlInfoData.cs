using Common;
using AutoLineLogistics.Offer.OfferSql;

namespace AutoLineLogistics.Process.Export.Customize
{
    /// <summary>
    /// 通道导出时用的通道信息: 通道当前测试 (最后一次修改后) 的工步, 取批号、备注和 CC 段容量
    /// </summary>
    public class ChlInfoData
    {
        /// <summary>通道当前测试的工步; 查不到时为空工步</summary>
        public Step step;

        public ChlInfoData(Channel chl, SysConfigParam sysConfig)
        {
            step = MysqlBts.GetStep(chl, false) ?? new Step();
        }
    }
}
