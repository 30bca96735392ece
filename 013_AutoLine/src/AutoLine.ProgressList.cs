/*
 * Maps a start mode to the ordered list of fixture progress steps for that mode by choosing one of
 * the static arrays on FixtureStatus. The checks run top to bottom and the first match wins. IsWX
 * is tested partway down the chain, so the modes named after it are reached only when IsWX returns
 * false for them. Modes not named anywhere fall back to FixtureStatus.DefaultProgress.
 */
using System.Collections.Generic;
using Common;
using static Common.SystemSet;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 启动模式的工装进度次序 (与界面 CustomStatus 所列相同); 其它模式用 DefaultProgress.
        /// 用于比较进度先后 (GreaterThanProgress 等).
        /// </summary>
        public static List<FixtureStatus.Progress> GetListProgress(StartMode mode)
        {
            // pro ends up referring to one of the shared static arrays. Several modes share one
            // array: StartModeCap001 and StartModeCap002 both use DefaultProgress10PPMSoc, and
            // StartModeKX_Form, StartModeKX_Cap, StartModePriralor_DCR_Fake and StartModeDFD_DCR
            // all use DefaultProgressDFDdcr. Modes that share an array get the same step order.
            FixtureStatus.Progress[] pro;
            if (mode == StartMode.StartModeCap001 || mode == StartMode.StartModeCap002)
                pro = FixtureStatus.DefaultProgress10PPMSoc;
            else if (mode == StartMode.Normal1PPM || mode == StartMode.WH1 || mode == StartMode.Normal1PPMSoc)
                pro = FixtureStatus.DefaultProgress10PPMFormCap;
            else if (mode == StartMode.StartModeDCR_From || mode == StartMode.StartModeDCR_Cap)
                pro = FixtureStatus.DefaultProgress10PPMDcrSoc;
            else if (mode == StartMode.Aging1PPM)
                pro = FixtureStatus.DefaultProgressN2;
            else if (mode == StartMode.StartNHQNormalCap)
                pro = FixtureStatus.DefaultProgressL52Form;
            else if (mode == StartMode.StartNHQCutCap)
                pro = FixtureStatus.DefaultProgressL52Cap;
            else if (mode == StartMode.StartC2NormalCap)
                pro = FixtureStatus.DefaultProgressC2Form;
            else if (mode == StartMode.StartC2CutCap)
                pro = FixtureStatus.DefaultProgressC2Cap;
            else if (mode == StartMode.QH_SYSC_From || mode == StartMode.StartSuper8CHSyCap)
                pro = FixtureStatus.DefaultProgressQHSyForm;
            else if (mode == StartMode.StartQHAutoCap || mode == StartMode.StartDALRONOAutoCap)
                pro = FixtureStatus.DefaultProgressQHAutoCap;
            else if (mode == StartMode.StartQHManualCap)
                pro = FixtureStatus.DefaultProgressQHManualCap;
            else if (mode == StartMode._3PT_NormalCap)
                pro = FixtureStatus.DefaultProgress3PTForm;
            else if (mode == StartMode._3PT_CutCap)
                pro = FixtureStatus.DefaultProgress3PTCap;
            else if (mode == StartMode.StartModeKB_PRIRALOR)
                pro = FixtureStatus.DefaultProgressKB;
            else if (mode == StartMode.StartModePRIRALOR8Ch)
                pro = FixtureStatus.DefaultProgressPriralor8Ch;
            else if (IsWX(mode))
                pro = FixtureStatus.DefaultProgressWX;
            else if (mode == StartMode.StartModeMJYlBbsycx)
                pro = FixtureStatus.DefaultProgressJNDCR;
            else if (mode == StartMode.StartModeBltd_Chh_Ly_M)
                pro = FixtureStatus.DefaultProgressShortingM_AUTO;
            else if (mode == StartMode.StartModeQUAVILOR)
                pro = FixtureStatus.DefaultProgressC2_general;
            else if (mode == StartMode.StartModeKX_Form || mode == StartMode.StartModeKX_Cap
                || mode == StartMode.StartModePriralor_DCR_Fake || mode == StartMode.StartModeDFD_DCR)
                pro = FixtureStatus.DefaultProgressDFDdcr;
            else if (mode == StartMode.StartModeJQ_JIBB)
                pro = FixtureStatus.DefaultProgressJQDCIR;
            else if (mode == StartMode.StartModeML_Fake || mode == StartMode.StartModeML_Cap)
                pro = FixtureStatus.DefaultProgressML;
            else if (mode == StartMode.StartModeHealthCap || mode == StartMode.StartModeHealthFake || mode == StartMode.StartModeM46_Fake
                || mode == StartMode.StartModeM46_Cap || mode == StartMode.StartModeQYSC)
                pro = FixtureStatus.DefaultProgressGARDELIX;
            else if (mode == StartMode.StartModeDALRONO256_Fake)
                pro = FixtureStatus.DefaultProgressDALRONO256;
            else if (mode == StartMode.MiniCell352 || mode == StartMode.MiniCell352ProcessingPosition || mode == StartMode.MiniCell352_ML)
                pro = FixtureStatus.DefaultProgressMiniCell352;
            else if (mode == StartMode.StartModeJMYWGZ || mode == StartMode.StartModeJMYW_ScCap || mode == StartMode.StartModeJMYW_WXS)
                pro = FixtureStatus.DefaultProgressJMYW;
            else if (mode == StartMode.StartModeLehman)
                pro = FixtureStatus.DefaultProgressELTENOShell;
            else if (mode == StartMode.StartModeLehmanCap)
                pro = FixtureStatus.DefaultProgressELTENOShellCap;
            else if (mode == StartMode.StartModeAgingN2 || mode == StartMode.StartModeDCR_AHLS_AF
                || mode == StartMode.StartModeJalsatoTrd_AHLS_AF || mode == StartMode.SOC_DEMO)
                pro = FixtureStatus.DefaultProgressAHLSShellForm;
            else if (mode == StartMode.StartModeAgingN2_Cap)
                pro = FixtureStatus.DefaultProgressAHLSShellCap;
            else if (mode == StartMode.StartModeAHLS_N2ClampSoft || mode == StartMode.StartModeAHLS_N2PumpSoft)
                pro = FixtureStatus.DefaultAHLSSoftProgress;
            else if (mode == StartMode.TFE_Shorting_FAKE)
                pro = FixtureStatus.DefaultProgressShortingTFE;
            else if (mode == StartMode.StartModeHX1PPM)
                pro = FixtureStatus.DefaultProgressHX4_DCR;
            else if (mode == StartMode.Xjtn_Func_1PPM)
                pro = FixtureStatus.DefaultProgressXJTN;
            else if (mode == StartMode.StartModeKX_1PPM)
                pro = FixtureStatus.DefaultProgressKX_From;
            else if (mode == StartMode.StartModePRIRALOR)
                pro = FixtureStatus.DefaultProgressPRIRALOR;
            else if (mode == StartMode.StartModePRIRALOR_1PPM)
                pro = FixtureStatus.DefaultProgressPRIRALOR_From;
            else if (mode == StartMode.StartModePRIRALOR_Cap)
                pro = FixtureStatus.DefaultProgressPRIRALOR_Cap;
            else if (mode == StartMode.MC1515ProjVoltage1PPM || mode == StartMode.SHORTING || mode == StartMode.MTW_NTY || mode == StartMode.PET180601Y)
                pro = FixtureStatus.DefaultProgressMTW;
            else if (mode == StartMode.StartModePief144NTest)
                pro = FixtureStatus.DefaultProgressPief144;
            else if (mode == StartMode.StartModeDALRONO_SCM197)
                pro = FixtureStatus.DefaultProgress_DALRONO_SCM197;
            else if (mode == StartMode.StartModeDALRONO_Shorting)
                pro = FixtureStatus.DefaultProgressDALRONO_Shorting;
            else if (mode == StartMode.StartModeAwlt1PPM || mode == StartMode.StartModeAWLTAging)
                pro = FixtureStatus.DefaultProgressAWLT;
            else if (mode == StartMode.StartModeWH_LT_Auto)
                pro = FixtureStatus.DefaultProgressWH_LT_Auto;
            else if (mode == StartMode.StartModeShengYao)
                pro = FixtureStatus.DefaultProgressGARRIVAN;
            else if (mode == StartMode.StartModeXASF)
                pro = FixtureStatus.DefaultProgressXASF;
            else
                pro = FixtureStatus.DefaultProgress;
            // A new list is built from the array on every call, so a caller that reorders or trims
            // its list leaves the static array and other callers' lists unchanged. The list keeps
            // the array's order, so a step's index gives its position in the mode's sequence.
            return new List<FixtureStatus.Progress>(pro);
        }
    }
}
