using System;
using System.Collections.Generic;
using Common;
using static Common.Log;

namespace AutoLine
{
    public partial class AutoLine
    {
        // 客户专用导出 (AutoLine.OutputSingleAndPopupTip 导出分支按启动模式调用): 调用方只传夹具, 没有各自的字段;
        // 每个按同类的已有导出执行 (容量/化成类: 旧表 ExportData; 单通道内阻类: ExportWLD 的 DCR 导出流程)

        /// <summary>
        /// 8通道FTW倍率容量 (GENERAL_8ChFTW_RateCap) 导出
        /// </summary>
        private void KbGETData(FixtureStatus fix)
        {
            // RateCap is an FTW mode, so it exports as the other FTW modes do (ExportDataFTW)
            ExportDataFTW(fix);
        }

        /// <summary>
        /// FTW 机型 (非 MES 改造) 导出
        /// </summary>
        private void ExportDataFTW(FixtureStatus fix)
        {
            // The old-table export (ExportData), the default branch of the same chain
            ExportData(fix);
        }

        /// <summary>
        /// 卷绕 (GENERAL_WINDING) 数据导出
        /// </summary>
        private void ExportZKHNData(FixtureStatus fix)
        {
            // The old-table export (ExportData)
            ExportData(fix);
        }

        /// <summary>
        /// WX 机型导出并取 NDC 数据
        /// </summary>
        private void GetNdcDataWx(FixtureStatus fix)
        {
            // The old-table export (ExportData), then the NDC paths as ExportWLD reads them after a good export
            ExportData(fix);
            if (fix.Exported)
            {
                GetDicAnalyMainNdcPath(fix);
            }
        }

        /// <summary>
        /// 8通道JINNENG (P8Ch_JINNENG) 导出
        /// </summary>
        private void DataExportedJN(FixtureStatus fix)
        {
            // The old-table export (ExportData)
            ExportData(fix);
        }

        /// <summary>
        /// 分线 1通道 JW 查数据 (FenXian_1ChJW_CkData) 内阻导出
        /// </summary>
        private void JQDCIR_fnExportData(FixtureStatus fix)
        {
            // A DCIR export: as ExportWLD (GENERAL_SNWZ_DCR), the DCR export of the same chain
            ExportWLD(fix);
        }

        /// <summary>
        /// 8通道XJTN 导出
        /// </summary>
        private void ExportXJTN(FixtureStatus fix)
        {
            // The old-table export (ExportData)
            ExportData(fix);
        }

        /// <summary>
        /// 8通道XJTN 分选 (GENERAL_8ChXJTN_S7) 导出
        /// </summary>
        private void ExportXJTNSorting(FixtureStatus fix)
        {
            // The sorting station exports the same tables as GENERAL_8ChXJTN (ExportXJTN)
            ExportXJTN(fix);
        }

        /// <summary>
        /// LW / LW_1112 / 浮压 模式导出
        /// </summary>
        private void ExportLw112(FixtureStatus fix)
        {
            // The old-table export (ExportData)
            ExportData(fix);
        }

        /// <summary>
        /// HCF1 (DALRONO 256通道) 导出
        /// </summary>
        private void ExportDALRONO256Data(FixtureStatus fix)
        {
            // The old-table export (ExportData)
            ExportData(fix);
        }

        /// <summary>
        /// JMYW 通道导出 (GENERAL_JMYW_KL)
        /// </summary>
        private void JMYW_fnExportDataChl(FixtureStatus fix)
        {
            // A per-channel export ("fnExportDataChl"): as ExportWLD, which exports each channel's DBF data
            ExportWLD(fix);
        }

        /// <summary>
        /// HLNY 2通道导出 (GENERAL_HL2ch)
        /// </summary>
        private void HLNY_fnExportDataChl(FixtureStatus fix)
        {
            // A per-channel export ("fnExportDataChl"): as ExportWLD
            ExportWLD(fix);
        }

        /// <summary>
        /// WX 1通道内阻导出 (GENERAL_WX_DCR_1CH)
        /// </summary>
        private void WX_DCR_1CH_fnExportDataChl(FixtureStatus fix)
        {
            // A DCR per-channel export: as ExportWLD (GENERAL_SNWZ_DCR)
            ExportWLD(fix);
        }

        /// <summary>
        /// HNSS 内阻通道导出 (GENERAL_HNSS_DCR)
        /// </summary>
        private void HNSS_fnExportDataChl(FixtureStatus fix)
        {
            // A DCR per-channel export: as ExportWLD (GENERAL_SNWZ_DCR)
            ExportWLD(fix);
        }

        /// <summary>
        /// JSWT_ATL 8通道 (HZHP) 导出
        /// </summary>
        private void ExportHZHPData(FixtureStatus fix)
        {
            // The old-table export (ExportData)
            ExportData(fix);
        }

        /// <summary>
        /// DSYZ 1通道 / DCR 导出 (P1Ch_DSYZ, DCR_DSYZ)
        /// </summary>
        private void ExportDZDSData(FixtureStatus fix)
        {
            // DCR modes: as ExportWLD (GENERAL_SNWZ_DCR)
            ExportWLD(fix);
        }

        /// <summary>
        /// DGSJ 内阻 (GENERAL_DGSJ_DCIR) 导出
        /// </summary>
        private void Export_DGSJ_DCIR(FixtureStatus fix)
        {
            // A DCIR export: as ExportWLD (GENERAL_SNWZ_DCR)
            ExportWLD(fix);
        }

        /// <summary>
        /// SOLDENEX 内阻+视觉 (GENERAL_SOLDENEX_DIADCR_VISION) 导出
        /// </summary>
        private void ExportSOLDENEX(FixtureStatus fix)
        {
            // A DCR export: as ExportWLD (GENERAL_SNWZ_DCR), ExportGARRIVAN's mode being a VRI one
            ExportWLD(fix);
        }

        /// <summary>
        /// DZDS 内阻 S7 导出; 调用方在返回 true (及自动导出温度成功) 后置 Exported
        /// </summary>
        private bool ExportDZDS_DCIR_S7Data(FixtureStatus fix)
        {
            // The caller combines it with AutoExport as the M2 branch does, so it exports as ExportM2AuData
            return ExportM2AuData(fix);
        }

        /// <summary>
        /// DZDS 内阻 S7 调试2 模式: 人工触发的上传; 返回 true 时调用方置 Exported
        /// </summary>
        private bool DZDS_ManualUpload(FixtureStatus fix)
        {
            // The Debug2 variant of GENERAL_DZDS_DCIR_S7 uploads the same data (ExportDZDS_DCIR_S7Data)
            return ExportDZDS_DCIR_S7Data(fix);
        }

        /// <summary>
        /// 导出夹具每个通道的 DBF 数据 (基础数据文件); 失败时提示并返回 false
        /// </summary>
        private bool ExportEachChlDBFData(List<FixtureConfig> listFixtureConfig, FixtureStatus fix)
        {
            // Each channel's records go through the per-channel DBF writer ExportT_CellBaseData (BaseDataFileCellCount cells a file)
            if (listFixtureConfig == null || listFixtureConfig.Count == 0)
            {
                SendTip(fix.FixtureID, Leaver.ERR, string.Format("夹具{0} 没有通道配置, 不能导出通道数据", fix.FixtureID));
                return false;
            }
            if (!ExportT_CellBaseData(fix))
            {
                SendTip(fix.FixtureID, Leaver.ERR, string.Format("夹具{0} 导出通道DBF数据失败", fix.FixtureID));
                fix.ExportErrCnt++;
                return false;
            }
            return true;
        }
    }
}
