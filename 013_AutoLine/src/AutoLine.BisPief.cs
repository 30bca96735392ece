using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Helper;
using static Common.Log;
using Com.ATL.PIEF;

namespace AutoLine
{
    /// <summary>
    /// BIS(PIEF 接口)导出: 版本查询、过程数据上传、老接口取结果、测试物料条码核对
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 查询 BIS 接口版本 (Config.UrlConfig + "/BIS/PIEF/GetVersion/"), 记入日志; 调试模式不调用
        /// </summary>
        // The URL follows GetPIEFGetResult's "/BIS/PIEF/<Method>/" pattern; the caller only logs around it
        private void GetBISVersion(ref ComATLPIEF BisIPIEF, FixtureStatus fix)
        {
            if (_config.DebugMode || string.IsNullOrWhiteSpace(Config.UrlConfig))
            {
                return;
            }
            try
            {
                if (BisIPIEF == null)
                {
                    BisIPIEF = new ComATLPIEF();
                }
                string strUrl = Config.UrlConfig + "/BIS/PIEF/GetVersion/";
                LogFile.LogHit(string.Format("夹具{0} <==GetBISVersion() URL:{1} Out:{2}", fix.FixtureID, strUrl, HttpHelper.HttpRequest(strUrl)));
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetBISVersion() Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// NwPIEF 接口导出: 夹具各启动过的通道的数据记录发往 TransfPIEFBaseData
        /// </summary>
        private bool ExportDataToBis_1(ref ComATLPIEF BisIPIEF, FixtureStatus fix)
        {
            return ExportPiefBaseData(fix);
        }

        /// <summary>
        /// BTSPIEF 接口导出: 同 NwPIEF, 数据记录发往 TransfPIEFBaseData
        /// </summary>
        // Both PIEF variants send their data through the one PIEF upload (SendTransfPIEFBaseData)
        private bool ExportDataToBis_2(ref ComATLPIEF BisIPIEF, FixtureStatus fix)
        {
            return ExportPiefBaseData(fix);
        }

        /// <summary>
        /// 每个启动过的通道一条 PIEFBaseData (条码、测试号、化成名、托盘码), 整体发送; 调试模式只记日志
        /// </summary>
        private bool ExportPiefBaseData(FixtureStatus fix)
        {
            try
            {
                List<PIEFBaseData> listData = new List<PIEFBaseData>();
                foreach (FixtureConfig item in GetlistFixtureConfig(fix.FixtureID - 1))
                {
                    if (!EliminationNoStartChl(fix, item))
                    {
                        continue;
                    }
                    Channel chl = LookForChl(fix.FixtureID, item, false);
                    if (chl == null)
                    {
                        SendTip(fix.FixtureID, Leaver.Err, string.Format(Common.Resource.Resource1.Export1Send11, item.Remark));
                        return false;
                    }
                    BarcodeDefine barcode = fix.ListBarcode.FirstOrDefault(b => b.DevID == chl.DevID && b.UnitID == chl.UnitID && b.ChlID == chl.ChlID);
                    listData.Add(new PIEFBaseData
                    {
                        FixtureID = fix.FixtureID,
                        ChlName = item.Remark,
                        CellName = barcode == null ? string.Empty : barcode.Barcode,
                        TestID = GetTestID(fix, item),
                        FormationName = fix.FormationName,
                        TrayCode = fix.TrayCode,
                    });
                }
                if (listData.Count == 0)
                {
                    SendTip(fix.FixtureID, Leaver.Err, string.Format("夹具{0} 没有可上传BIS的通道数据", fix.FixtureID));
                    return false;
                }
                if (_config.DebugMode)
                {
                    LogFile.LogHit(string.Format("夹具{0} 模拟上传BIS {1}条数据", fix.FixtureID, listData.Count));
                    return true;
                }
                return SendTransfPIEFBaseData(fix, listData);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ExportPiefBaseData() Exception:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 老接口取测试结果
        /// </summary>
        // The old interface fetches the result through the PIEF fetch (GetTestResultNewFromBis)
        private bool GetTestResultFromBIS(FixtureStatus fix)
        {
            return GetTestResultNewFromBis(fix);
        }

        /// <summary>
        /// 测试物料: 夹具的条码须以配置的物料号 TestMaterialMI 开头; 不符的条码逐个提示, 有不符时返回 false
        /// </summary>
        // TestMaterialMI is the setting that goes with IsTestmaterial; an empty one matches every barcode
        private bool IsBarcodeMatchsSync(FixtureStatus fix)
        {
            if (string.IsNullOrWhiteSpace(_config.TestMaterialMI))
            {
                return true;
            }
            List<string> listMismatch = GetResultBarcode(fix).Where(b => !b.StartsWith(_config.TestMaterialMI, StringComparison.OrdinalIgnoreCase)).ToList();
            foreach (string barcode in listMismatch)
            {
                SendTip(fix.FixtureID, Leaver.Warning, string.Format("夹具{0} 条码{1}与测试物料{2}不符", fix.FixtureID, barcode, _config.TestMaterialMI));
            }
            return listMismatch.Count == 0;
        }
    }
}
