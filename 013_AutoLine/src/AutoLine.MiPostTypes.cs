/*
 * Builds the named parameter sets that cell test stations upload to the MES system. FactoryMiPost
 * first turns a start mode plus a station code or process code into an eMesOpera value, then
 * creates a fresh MiPostData subclass for that value. The caller then hands a request info and a
 * test result object to SetMesParam, which fills paramArray in the order of that subclass's static
 * name list. SetNeededParam must come after it, because it reads paramArray to mark which entries
 * get posted from a bitmask. Any station or mode that has no mapping is logged and raised as an
 * exception.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;


using CATL.MES.CellTest;
using Common;
using static Common.SystemSet;
using static AutoLine.AutoLineSysConfig;

namespace AutoLine
{
    public partial class AutoLine
    {
        // 各个MES工站，公共结构
        public class FactoryMiPost
        {
            /// <summary>
            /// Every call returns a new instance, so paramArray state is never shared between
            /// uploads. The constructors only set defaultParam and fullParamNameList; paramArray
            /// stays null until SetMesParam runs.
            /// </summary>
            public MiPostData CreatePostData(eMesOpera mesOperator)
            {
                switch (mesOperator)
                {
                    case eMesOpera.FORM:
                        return new MiPostFORMData();
                    case eMesOpera.SOC:
                        return new MiPostSOCData();
                    case eMesOpera.CAPAC3:
                        return new MiPostCAP_CAPAC3Data();
                    case eMesOpera.CAPAC4:
                        return new MiPostCAP_CAPAC4Data();
                    case eMesOpera.CAPAC5:
                        return new MiPostCAP_CAPAC5Data();
                    case eMesOpera.N2:
                        return new MiPostN2Data();
                    case eMesOpera.QH_FORM:
                        return new QH_FORMPostData();
                    case eMesOpera.QH_AG:
                        return new QH_AGPostData();
                    case eMesOpera.QH_DG:
                        return new MiPostCAP_QH_DGData();
                    case eMesOpera.FORM_3PT:
                        return new FORMPostData_3PT();
                    case eMesOpera.AG_3PT_BASE:
                        return new MiPostCAP_AGData_3PT();
                    case eMesOpera.AG_CAPAC4_3PT:
                        return new MiPostCAP_AGData_3PT_C4();
                    case eMesOpera.AG_CAPAC5_3PT:
                        return new MiPostCAP_AGData_3PT_C5();
                    case eMesOpera.DG_3PT_BASE:
                        return new MiPostCAP_CAPAC4DGData_3PT();
                    case eMesOpera.Shorting_IC:
                        return new Shorting_ICPostData();
                    case eMesOpera.Shorting_AG:
                        return new Shorting_AGPostData();
                    case eMesOpera.Shorting_BG:
                        return new Shorting_BGPostData();
                    case eMesOpera.Shorting_CG:
                        return new Shorting_CGPostData();
                    case eMesOpera.Shorting_DG:
                        return new Shorting_DGPostData();
                    case eMesOpera.L52_IC:
                        return new L52_ICPostData();
                    case eMesOpera.L52_AG:
                        return new L52_AGPostData();
                    case eMesOpera.L52_BG:
                        return new L52_BGPostData();
                    case eMesOpera.L52_CG:
                        return new L52_CGPostData();
                    case eMesOpera.L52_DG:
                        return new L52_DGPostData();
                    case eMesOpera.C2_AG:
                        return new C2_AGPostData();
                    case eMesOpera.C2_BG:
                        return new C2_BGPostData();
                    case eMesOpera.C2_CG:
                        return new C2_CGPostData();
                    case eMesOpera.C2_DG:
                        return new C2_DGPostData();
                    default:
                        {
                            // The message includes the enum name, so an unmapped value such as a
                            // newly added station shows up by name in the log before the exception
                            // is thrown.
                            string strErr = string.Format("未实现mes系统工位[{0}]的参数列表", mesOperator);
                            LogFile.LogErr(strErr);
                            throw new Exception(strErr);
                        }
                }
            }

            // 根据codeProcedure确定mesoperator //mesOpera为混卷码方案
            public eMesOpera GetCurrMesOperaType(StartMode mode, string mesOpera, AutoLineSysConfig config, string procCode="")
            {
                // The mode first picks a group: 10PPM and LY 3-point modes share one set of
                // equipment, and every other mode is treated as a 52-cell project. Inside the
                // group, either the mode alone decides, or the mesOpera string or a substring of
                // procCode does. Any path that matches nothing falls through to the throw at the
                // end, for example Auto_LX with mesOpera "CAPAC6".
                if (SystemSet.Is10PPM(mode) || SystemSet.IsLY3PtProj(mode))
                {   //10ppm和带灵跃项目，共用设备
                    // The merry-check and P1BFR merry modes both map to the formation station
                    // without looking at mesOpera or procCode.
                    if (StartMode.merryCheck == mode || StartMode.P1BFR_Merry == mode)
                    {// 化成
                        return eMesOpera.FORM;
                    }
                    else if (StartMode.LY3pt_Separation == mode)
                    {
                        return eMesOpera.FORM_3PT;
                    }
                    else if (StartMode.Auto_10PPM == mode || StartMode.SOC == mode || StartMode.Auto_LY == mode)
                    {// SOC
                        // Three different modes all share the SOC station.
                        return eMesOpera.SOC;
                    }
                    else if (StartMode.Auto_LX == mode)
                    {// 分容：LX-CAPAC
                        // This is an exact, case-sensitive match, so "capac3" or "CAPAC3 " matches
                        // no case and reaches the throw.
                        switch (mesOpera)
                        {
                            case "CAPAC3":
                                return eMesOpera.CAPAC3;
                            case "CAPAC4":
                                return eMesOpera.CAPAC4;
                            case "CAPAC5":
                                return eMesOpera.CAPAC5;
                        }
                    }
                    else if (StartMode.LY3PT_Capacity == mode)
                    {// 分容：LY3PT-AGCap、DGCap(DGCap已用AGCap替代，保留)
                        // Contains is ordinal and case-sensitive, and AG is tested before DG, so a
                        // procCode holding both, such as "AGDG", maps to AG_3PT_BASE. The default
                        // empty procCode contains neither and ends in the throw.
                        if (procCode.Contains("AG"))
                        {
                            return eMesOpera.AG_3PT_BASE;
                        }
                        else if (procCode.Contains("DG"))
                        {
                            return eMesOpera.DG_3PT_BASE;
                        }
                    }
                }
                else
                {//52个cell的项目共用同一个设备
                    // Both short-check modes map straight to the L52 IC station, whatever procCode
                    // holds.
                    if (StartMode.ShortCdCheck == mode || StartMode.P1_52 == mode)
                    {
                        return eMesOpera.L52_IC;
                    }
                    else if (StartMode.L52_IV_IR == mode)
                    {// 52个Cell的项目，IVIR工艺
                        // The first match in the order AG, BG, CG, DG wins. For example "P2-CG"
                        // gives L52_CG, and "AG-DG" gives L52_AG.
                        if (procCode.Contains("AG"))
                        {
                            return eMesOpera.L52_AG;
                        }
                        else if(procCode.Contains("BG"))
                        {
                            return eMesOpera.L52_BG;
                        }
                        else if (procCode.Contains("CG"))
                        {
                            return eMesOpera.L52_CG;
                        }
                        else if (procCode.Contains("DG"))
                        {
                            return eMesOpera.L52_DG;
                        }
                    }
                    else if (StartMode.Conductance == mode)
                    {// 52个Cell的项目，电导工艺
                        // Same substring order as the IV/IR branch, but it maps to the C2
                        // conductance stations.
                        if (procCode.Contains("AG"))
                        {
                            return eMesOpera.C2_AG;
                        }
                        else if (procCode.Contains("BG"))
                        {
                            return eMesOpera.C2_BG;
                        }
                        else if (procCode.Contains("CG"))
                        {
                            return eMesOpera.C2_CG;
                        }
                        else if (procCode.Contains("DG"))
                        {
                            return eMesOpera.C2_DG;
                        }
                    }
                    else if(StartMode.ShortCellCheck == mode || StartMode.Conduct_Short == mode)
                    {//P2P3集成流程的52Cell混卷项目的短路测试
                        // IC is tested before the grade codes, so a procCode containing both "IC"
                        // and "AG" maps to Shorting_IC.
                        if (procCode.Contains("IC"))
                        {
                            return eMesOpera.Shorting_IC;
                        }
                        else if (procCode.Contains("AG"))
                        {
                            return eMesOpera.Shorting_AG;
                        }
                        else if (procCode.Contains("BG"))
                        {
                            return eMesOpera.Shorting_BG;
                        }
                        else if (procCode.Contains("CG"))
                        {
                            return eMesOpera.Shorting_CG;
                        }
                        else if (procCode.Contains("DG"))
                        {
                            return eMesOpera.Shorting_DG;
                        }
                    }
                    else if (SystemSet.IsQHAutoProject_Form(mode))
                    {// 企划-化成
                        // The QH formation mode needs no station code at all.
                        return eMesOpera.QH_FORM;
                    }
                    else if (SystemSet.IsQHAutoProject_Cap(mode))
                    {
                        // Unlike the other capacity branches, this one looks mesOpera up in the
                        // configured station lists, not procCode. A code found in both lists
                        // resolves to QH_AG, because the AG list is checked first.
                        if (config.ListAGProcessStation.Contains(mesOpera))
                        {
                            return eMesOpera.QH_AG;
                        }
                        else if (config.ListDGProcessStation.Contains(mesOpera))
                        {
                            return eMesOpera.QH_DG;
                        }
                    }
                }

                // 抛出
                string strErr = string.Format("未实现mes系统工位[{0}]的参数列表", mesOpera);
                // Every unmatched path ends here, and the message quotes mesOpera, not mode or
                // procCode. For a procCode-driven branch, the logged value may therefore not be
                // the one that failed to match.
                LogFile.LogErr(strErr);
                throw new Exception(strErr);
            }
        }

        /// <summary>
        /// One named value ready for upload. Each constructor takes the ParameterDataType enum of a
        /// different web reference and sets only its matching field. The other two dataType fields
        /// keep their enum default.
        /// </summary>
        public class MiPostParam
        {
            /// <summary>
            /// Starts as false in every constructor and is only set by SetNeededParam, so a
            /// parameter is never marked for posting until a mask has been applied.
            /// </summary>
            public bool needPost;
            public string paramName;
            public string paramValue;
            public WebReference_postIC.ParameterDataType dataType;
            public WebReference_CollectForProcess.ParameterDataType dataType2;
            public WebReference.ParameterDataType dataType3;
            public MiPostParam(string name, string value, WebReference_postIC.ParameterDataType type)
            {
                // The name is stored upper-cased, so list entries such as "CellNO" are sent as
                // "CELLNO". A null name throws here.
                this.paramName = name.ToUpper();
                this.paramValue = value;
                this.dataType = type;
                this.needPost = false;
            }
            public MiPostParam(string name, string value, WebReference_CollectForProcess.ParameterDataType type)
            {
                this.paramName = name.ToUpper();
                this.paramValue = value;
                this.dataType2 = type;
                this.needPost = false;
            }
            public MiPostParam(string name, string value, WebReference.ParameterDataType type)
            {
                this.paramName = name.ToUpper();
                this.paramValue = value;
                this.dataType3 = type;
                this.needPost = false;
            }
            /// <summary>
            /// Converts only the postIC flavour of the data type to its text. Any value outside the
            /// four cases returns an empty string.
            /// </summary>
            public static string Text(WebReference_postIC.ParameterDataType type)
            {
                string textStr = string.Empty;
                switch (type)
                {
                    case WebReference_postIC.ParameterDataType.NUMBER:
                        textStr = "NUMBER";
                        break;
                    case WebReference_postIC.ParameterDataType.TEXT:
                        textStr = "TEXT";
                        break;
                    case WebReference_postIC.ParameterDataType.FORMULA:
                        textStr = "FORMULA";
                        break;
                    case WebReference_postIC.ParameterDataType.BOOLEAN:
                        textStr = "BOOLEAN";
                        break;
                    default:
                        break;
                }
                return textStr;
            }
        }

        /// <summary>
        /// Base class for every station's parameter set. Subclasses supply the name list, the
        /// default mask and an override of SetMesParam that builds paramArray.
        /// </summary>
        public class MiPostData
        {
            /// <summary>
            /// The base version only logs and returns false, so a station type that does not
            /// override it reports failure instead of posting.
            /// </summary>
            public virtual bool SetMesParam(MesRequestInfo mesInfo, object objResult)
            {
                LogFile.LogErr(string.Format("功能未实现"));
                return false;
            }
            /// <summary>
            /// Set by each constructor to the subclass's static name list. Its order is the same
            /// order SetMesParam uses to fill paramArray.
            /// </summary>
            public string[] fullParamNameList;
            public MiPostParam[] paramArray;
            /// <summary>
            /// Mask used when SetNeededParam receives 0. A mask of 0 cannot mean "post nothing",
            /// because it is always replaced by this default.
            /// </summary>
            public long defaultParam;

            /// <summary>
            /// Sets needPost on each entry from a bitmask. It must run after SetMesParam: before
            /// that call paramArray is null, and Count() throws ArgumentNullException.
            /// </summary>
            public void SetNeededParam(long needed)
            {
                if (needed == 0)
                {
                    needed = this.defaultParam;
                }

                // Entry i reads the flag from the opposite end of the flag array. With 34 entries,
                // paramArray[0] takes bitArray[33] and paramArray[33] takes bitArray[0].
                bool[] bitArray = ConvertIntToBoolArray(needed, this.paramArray.Count());
                for (int i = 0; i < this.paramArray.Count(); i++)
                {
                    // Slots that SetMesParam left unfilled are skipped, so a partly built array
                    // does not throw here.
                    if (this.paramArray[i] == null)
                        continue;
                    this.paramArray[i].needPost = bitArray[this.paramArray.Count() - i - 1];
                }
            }
        }

        // 分容3：CAPAC3
        class MiPostCAP_CAPAC3Data : MiPostData
        {
            /// <summary>
            /// Links this instance to the CAPAC3 default mask and name list. paramArray is still
            /// null until SetMesParam runs.
            /// </summary>
            public MiPostCAP_CAPAC3Data()
            {
                this.defaultParam = DefaultCAPAC3Param;
                this.fullParamNameList = CAPAC3ParamList;
            }

            /// <summary>
            /// Each call allocates a new 34-slot array, so values from an earlier call are dropped.
            /// A result object of another type throws InvalidCastException at the cast. Only a null
            /// result reaches the false return, and by then paramArray already holds a fresh, empty
            /// array.
            /// </summary>
            public override bool SetMesParam(MesRequestInfo mesInfo, object objResult)
            {
                this.paramArray = new MiPostParam[CAPAC3ParamList.Count()];
                CellAGTestParams AgResult = (CellAGTestParams)objResult;
                if (null == AgResult)
                    return false;

                // In each line the left-hand paramArray[index] is evaluated before index++ on the
                // right, so slot n always pairs with name n. Every line must stay in the same
                // position as its name in CAPAC3ParamList.
                int index = 0;
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", AgResult.AGC0), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", AgResult.AGC1), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", AgResult.AGC2), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", AgResult.AGC3), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", AgResult.AGC4), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", AgResult.AGD0), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", AgResult.AGD1), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", AgResult.AGD2), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", AgResult.AGD3), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", AgResult.AGFV), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", AgResult.AGLC), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", AgResult.AGLV), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", AgResult.CAPAC), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", AgResult.CellNo), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", AgResult.MV), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", AgResult.STEP), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", AgResult.TEMP), WebReference_postIC.ParameterDataType.NUMBER);
                // ChannelID is formatted without parsing. If it is a string, the "00" format has
                // no effect, so "3" is sent as "3", whereas the CAPAC4 set parses it and sends
                // "03".
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0:00}", mesInfo.ChannelID), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", mesInfo.BackupPath), WebReference_postIC.ParameterDataType.TEXT);
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", mesInfo.AGSTARTTIME), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", mesInfo.FixId), WebReference_postIC.ParameterDataType.NUMBER);
                // From here to the "2.2" lines, the values are fixed literals, not measurements.
                // By position they fill CAPTEM, CAPVDEW and CAPSTARTTEMP, then AGD4, then AGLCC
                // through D2C1, with CAPPROCESSFILEPATH taken from mesInfo in between.
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", 25), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", 25), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", 25), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", "2.1"), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", mesInfo.CapPath), WebReference_postIC.ParameterDataType.TEXT);
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", "2.1"), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", "2.2"), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", "2.2"), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", "2.2"), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", "2.2"), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", "2.2"), WebReference_postIC.ParameterDataType.NUMBER);
                // Fills AGODATA with a fixed local path literal, as TEXT, whatever BackupPath
                // holds.
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", @"D:\backupdata"), WebReference_postIC.ParameterDataType.TEXT);
                // The last slot, index 33, is ALLC. It comes from the request info, not the test
                // result.
                this.paramArray[index] = new MiPostParam(CAPAC3ParamList[index++], string.Format("{0}", mesInfo.TotalCap), WebReference_postIC.ParameterDataType.NUMBER);
                return true;
            }

            /// <summary>
            /// Thirty-four names whose order sets both the name of each paramArray slot and the
            /// mask bit that controls it. Inserting or reordering a name means changing the
            /// matching SetMesParam line and the default mask together.
            /// </summary>
            public static string[] CAPAC3ParamList = new string[] {
                "AGC0", "AGC1", "AGC2", "AGC3", "AGC4", 
                "AGD0", "AGD1", "AGD2", "AGD3", "AGFV", 
                "AGLC", "AGLV", "CAPAC", "CellNO", "MV", 
                "STEP", "TEMP","CHANNELID", "BACKUPPATH", "AGSTARTTIME", 
                "CAPFIXTUREID", "CAPTEM", "CAPVDEW", "CAPSTARTTEMP", "AGD4", 
                "CAPPROCESSFILEPATH", "AGLCC", "AGLDC", "AGMV", "D1C1", 
                "D1D3", "D2C1","AGODATA","ALLC"
            };
        }

        // 分容4：CAPAC4
        class MiPostCAP_CAPAC4Data : MiPostData
        {
            /// <summary>
            /// Same setup as CAPAC3, but with the CAPAC4 mask and name list.
            /// </summary>
            public MiPostCAP_CAPAC4Data()
            {
                this.defaultParam = DefaultCAPAC4Param;
                this.fullParamNameList = CAPAC4ParamList;
            }

            /// <summary>
            /// Expects a CellDGTestParams result. As with CAPAC3, a wrong type throws at the cast,
            /// and null returns false with an empty array already allocated.
            /// </summary>
            public override bool SetMesParam(MesRequestInfo mesInfo, object objResult)
            {
                this.paramArray = new MiPostParam[CAPAC4ParamList.Count()];
                CellDGTestParams DgResult = (CellDGTestParams)objResult;
                if (null == DgResult)
                    return false;

                int index = 0;
                // ChannelID is parsed to an int before formatting, so "3" becomes "03". A
                // non-numeric value throws FormatException instead of returning false.
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0:00}", int.Parse(mesInfo.ChannelID)), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0}", DgResult.DGFV), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0}", DgResult.CAPAC), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0}", DgResult.DGLV), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0}", DgResult.STEP), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0}", mesInfo.BackupPath), WebReference_postIC.ParameterDataType.TEXT);
                // ControlSystemID is parsed and zero-padded the same way, and is posted under the
                // name TIERID, the seventh entry in the list.
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0:00}", int.Parse(mesInfo.ControlSystemID)), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0}", DgResult.TEMP), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0}", DgResult.CellNo), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0}", DgResult.D4VOL), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0}", DgResult.DGC0), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0}", DgResult.DGC1), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0}", DgResult.DGC2), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0}", DgResult.DGC3), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0}", DgResult.DGC4), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0}", DgResult.DGD0), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0}", DgResult.DGD1), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0}", DgResult.DGD2), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0}", DgResult.DGD3), WebReference_postIC.ParameterDataType.NUMBER);
                // From AGSTARTTIME to the end, names and fill values match the last fifteen
                // entries of the CAPAC3 set. The only differences are that CAPTEM, CAPVDEW and
                // CAPSTARTTEMP get the string "25" instead of the integer 25, which formats to the
                // same text.
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0}", mesInfo.AGSTARTTIME), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0:00}",mesInfo.FixId), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0}", "25"), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0}", "25"), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0}", "25"), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0}", "2.1"), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0}", mesInfo.CapPath), WebReference_postIC.ParameterDataType.TEXT);
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0}", "2.1"), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0}", "2.2"), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0}", "2.2"), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0}", "2.2"), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0}", "2.2"), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0}", "2.2"), WebReference_postIC.ParameterDataType.NUMBER);
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0}", @"D:\backupdata"), WebReference_postIC.ParameterDataType.TEXT);
                this.paramArray[index] = new MiPostParam(CAPAC4ParamList[index++], string.Format("{0}", mesInfo.TotalCap), WebReference_postIC.ParameterDataType.NUMBER);
                return true;
            }

            /// <summary>
            /// Also 34 names. The first nineteen are DG measurements and channel, tier and path
            /// fields, in a different order from CAPAC3, so the same mask bit can control different
            /// parameters in the two sets.
            /// </summary>
            public static string[] CAPAC4ParamList = new string[] {
                "CHANNELID", "DGFV", "CAPAC", "DGLV", "STEP", 
                "BACKUPPATH", "TIERID", "TEMP", "CellNO", "D4VOL", 
                "DGC0", "DGC1", "DGC2", "DGC3", "DGC4", 
                "DGD0", "DGD1", "DGD2", "DGD3", "AGSTARTTIME", 
                "CAPFIXTUREID", "CAPTEM","CAPVDEW", "CAPSTARTTEMP",  "AGD4", 
                "CAPPROCESSFILEPATH", "AGLCC", "AGLDC", "AGMV",  "D1C1", 
                "D1D3","D2C1","AGODATA","ALLC"
            };
        }

        // 分容5：CAPAC5
        partial class MiPostCAP_CAPAC5Data : MiPostData
        {
            /// <summary>
            /// Sets the default mask and name list in the same way as the CAPAC3 and CAPAC4
            /// constructors. paramArray stays null until it is filled.
            /// </summary>
            public MiPostCAP_CAPAC5Data()
            {
                this.defaultParam = DefaultCAPAC5Param;
                this.fullParamNameList = CAPAC5ParamList;
            }
        }
    }
}
