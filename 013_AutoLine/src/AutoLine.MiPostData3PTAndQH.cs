/*
 * Turns one cell's test result, plus request-level data from MesRequestInfo, into an ordered array
 * of named, typed MiPostParam values for the MES post. Each class pairs a static list of parameter
 * names with a SetMesParam override. That override casts objResult to its own cell-test type,
 * sizes paramArray from the name list and fills it slot by slot in the same order as the names.
 * The AG, DG and formation classes differ in the cell type they expect, the names they send and
 * which fields or fixed literals feed each name. Constructors pick defaultParam and, where set,
 * fullParamNameList, while the C4 and C5 subclasses reuse the AG filling and change only
 * defaultParam.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Web.Services.Protocols;
using BatMes.Service.SDK;
using Bramedor;
using Newtonsoft.Json;
namespace AutoLine
{
    public partial class AutoLine
    {
        partial class MiPostCAP_AGData_3PT : MiPostData
        {
            /// <summary>
            /// Holds 36 names, and each name's position is the paramArray slot SetMesParam writes
            /// it to. The link between name and value is only by position, so adding, removing or
            /// reordering a name needs the same change to the matching assignment line, or every
            /// later value lands under the wrong name. The array is public, static and mutable.
            /// </summary>
            public static string[] AGParamList_3PT = new string[]
            {
                "AGC0",
                "AGFV",
                "AGLV",
                "TIERID",
                "CHANNELID",
                "STEP",
                "BACKUPPATH",
                "PROCESSLOT",
                "PROCESSFILEPATH",
                "TCCCV",
                "CAPAC",
                "TEMP",
                "AGC1",
                "AGC2",
                "AGC3",
                "AGC4",
                "AGD0",
                "AGD1",
                "AGD2",
                "AGD3",
                "AGLC",
                "CellNO",
                "MV",
                "AGTEMP",
                "Curr",
                "AGV1",
                "AGV2",
                "AGV3",
                "AGV4",
                "AGV5",
                "AGV6",
                "AGV7",
                "AGV8",
                "AGV9",
                "TESTRESULT",
                "ALLC",
            };
            /// <summary>
            /// Casts objResult to CellAGTestParams, so a non-null result of another type throws
            /// InvalidCastException instead of returning false. It returns false only for a null
            /// result and true once all 36 slots are filled.
            /// </summary>
            public override bool SetMesParam(MesRequestInfo mesInfo, object objResult)
            {
                // paramArray is replaced before the null check, so a false return still leaves a
                // new array of list length with every slot null.
                paramArray = new MiPostParam[AGParamList_3PT.Count()];

                ALDETOR.MES.CellTest.CellAGTestParams cellParam = (ALDETOR.MES.CellTest.CellAGTestParams)objResult;
                if (cellParam == null)
                {
                    return false;
                }

                // In each line below, the target slot paramArray[index] is fixed before the right
                // side reads AGParamList_3PT[index++], so slot i always gets name i. For example,
                // the first line puts AGC0 in slot 0 and leaves index at 1. Formatting with {0}
                // turns a null field into an empty string.
                int index = 0;
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", cellParam.AGC0), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", cellParam.AGFV), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", cellParam.AGLV), WebReference_postIC.ParameterDataType.NUMBER);
                // TIERID and CHANNELID are taken from the request, not the cell, and go out as
                // TEXT exactly as stored. The DG and formation classes instead parse TIERID and
                // pad it to two digits.
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", mesInfo.ControlSystemID), WebReference_postIC.ParameterDataType.TEXT);
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", mesInfo.ChannelID), WebReference_postIC.ParameterDataType.TEXT);
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", cellParam.STEP), WebReference_postIC.ParameterDataType.NUMBER);

                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", mesInfo.BackupPath), WebReference_postIC.ParameterDataType.TEXT);
                // PROCESSLOT carries the tray code, and the next slot, PROCESSFILEPATH, carries
                // CapPath; both come from the request.
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", mesInfo.TrayCode), WebReference_postIC.ParameterDataType.TEXT);//PROCESSLOT
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", mesInfo.CapPath), WebReference_postIC.ParameterDataType.TEXT);

                // TCCCV here is read from mesInfo, while the DG class reads its TCCCV from the
                // cell result.
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", mesInfo.TCCCV), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", cellParam.CAPAC), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", cellParam.TEMP), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", cellParam.AGC1), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", cellParam.AGC2), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", cellParam.AGC3), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", cellParam.AGC4), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", cellParam.AGD0), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", cellParam.AGD1), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", cellParam.AGD2), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", cellParam.AGD3), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", cellParam.AGLC), WebReference_postIC.ParameterDataType.NUMBER);
                // CellNO goes out as NUMBER here and in the DG class, but as TEXT in the formation
                // class.
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", cellParam.CellNo), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", cellParam.MV), WebReference_postIC.ParameterDataType.NUMBER);

                // AGTEMP is filled from mesInfo.CVTemp and Curr from mesInfo.DVCurr, both request
                // fields rather than values from the cell result.
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", mesInfo.CVTemp), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", mesInfo.DVCurr), WebReference_postIC.ParameterDataType.NUMBER);

                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", cellParam.AGV1), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", cellParam.AGV2), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", cellParam.AGV3), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", cellParam.AGV4), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", cellParam.AGV5), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", cellParam.AGV6), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", cellParam.AGV7), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", cellParam.AGV8), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", cellParam.AGV9), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", cellParam.TESTRESULT), WebReference_postIC.ParameterDataType.NUMBER);
                // ALLC is the last slot, index 35, filled from TotalCap. Afterwards index is 36,
                // equal to the array length, so one more assignment line without a new name would
                // throw IndexOutOfRangeException.
                paramArray[index] = new MiPostParam(AGParamList_3PT[index++], string.Format("{0}", mesInfo.TotalCap), WebReference_postIC.ParameterDataType.NUMBER);
                return true;
            }
        }

        /// <summary>
        /// Inherits the whole AG parameter filling and only sets defaultParam to 0x3FF, which has
        /// the low ten bits set.
        /// </summary>
        class MiPostCAP_AGData_3PT_C4 : MiPostCAP_AGData_3PT
        {
            public MiPostCAP_AGData_3PT_C4()
            {
                this.defaultParam = 0x3FF;//AG
            }


        }

        /// <summary>
        /// Same AG filling as the C4 variant; its defaultParam 0x7FF has the low eleven bits set,
        /// one bit more than 0x3FF.
        /// </summary>
        class MiPostCAP_AGData_3PT_C5 : MiPostCAP_AGData_3PT
        {
            public MiPostCAP_AGData_3PT_C5()
            {
                this.defaultParam = 0x7FF;
            }

        }

        /// <summary>
        /// Builds the DG parameter set from a CellDGTestParams result. Unlike the AG classes shown,
        /// its constructor also assigns fullParamNameList.
        /// </summary>
        class MiPostCAP_CAPAC4DGData_3PT : MiPostData
        {
            /// <summary>
            /// Holds 39 names in slot order for SetMesParam. As with the AG list, a change here
            /// needs the same change at the same position in the assignment sequence.
            /// </summary>
            public static string[] CAPAC4DGParamList_3PT = new string[]
            {
                "STEP",
                "DGFV",
                "DGLV",
                "BACKUPPATH",
                "PROCESSLOT",
                "PROCESSFILEPATH",
                "D2VOL",
                "DGLC",
                "MV",
                "TCCCV",
                "CHANNELID",
                "CAPAC",
                "TIERID",
                "TEMP",
                "CellNO",
                "D4VOL",
                "DGC0",
                "DGC1",
                "DGC2",
                "DGC3",
                "DGC4",
                "DGD0",
                "DGD1",
                "DGD2",
                "DGD3",
                "AGSTARTTIME",
                "CAPFIXTUREID",
                "CAPTEM",
                "CAPVDEW",
                "CAPSTARTTEMP",
                "AGD4",
                "AGLCC",
                "AGLDC",
                "AGMV",
                "D1C1",
                "D1D3",
                "D2C1",
                "AGODATA",
               "ALLC",
            };

            public MiPostCAP_CAPAC4DGData_3PT()
            {
                // 0x7F has the low seven bits set. fullParamNameList receives a reference to the
                // static array itself, so a change through either one is seen by both.
                this.defaultParam = 0x7F;
                this.fullParamNameList = CAPAC4DGParamList_3PT;
            }

            public override bool SetMesParam(MesRequestInfo mesInfo, object objResult)
            {
                // The array is sized before the cast and null check, so a null result returns
                // false with 39 empty slots.
                paramArray = new MiPostParam[CAPAC4DGParamList_3PT.Count()];

                // A result of any other type throws InvalidCastException here rather than
                // returning false.
                ALDETOR.MES.CellTest.CellDGTestParams cellParam = (ALDETOR.MES.CellTest.CellDGTestParams)objResult;
                if (cellParam == null)
                {
                    return false;
                }

                int index = 0;
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", cellParam.STEP), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", cellParam.DGFV), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", cellParam.DGLV), WebReference_postIC.ParameterDataType.NUMBER);


                // BACKUPPATH, PROCESSLOT and PROCESSFILEPATH come from the request: BackupPath,
                // TrayCode and CapPath.
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", mesInfo.BackupPath), WebReference_postIC.ParameterDataType.TEXT);
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", mesInfo.TrayCode), WebReference_postIC.ParameterDataType.TEXT);
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", mesInfo.CapPath), WebReference_postIC.ParameterDataType.TEXT);


                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", cellParam.D2VOL), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", cellParam.DGLC), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", cellParam.MV), WebReference_postIC.ParameterDataType.NUMBER);

                // Unlike the AG class, TCCCV is read from the cell result, not from mesInfo.
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", cellParam.TCCCV), WebReference_postIC.ParameterDataType.NUMBER);
                // ChannelID is parsed to an int and then formatted with at least two digits: "7"
                // becomes "07", "12" stays "12" and "123" stays "123". A null or non-numeric value
                // throws out of SetMesParam, leaving slots 0 to 9 filled and the rest null.
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0:00}", int.Parse(mesInfo.ChannelID)), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", cellParam.CAPAC), WebReference_postIC.ParameterDataType.NUMBER);

                // TIERID is built the same way from ControlSystemID and typed NUMBER. A parse
                // failure here leaves slots 0 to 11 filled.
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0:00}", int.Parse(mesInfo.ControlSystemID)), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", cellParam.TEMP), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", cellParam.CellNo), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", cellParam.D4VOL), WebReference_postIC.ParameterDataType.NUMBER);

                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", cellParam.DGC0), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", cellParam.DGC1), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", cellParam.DGC2), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", cellParam.DGC3), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", cellParam.DGC4), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", cellParam.DGD0), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", cellParam.DGD1), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", cellParam.DGD2), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", cellParam.DGD3), WebReference_postIC.ParameterDataType.NUMBER);

                // AGSTARTTIME comes from the request and is typed NUMBER.
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", mesInfo.AGSTARTTIME), WebReference_postIC.ParameterDataType.NUMBER);
                // The "00" format pads only when FixId is a numeric type; a string value is
                // written unchanged.
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0:00}", mesInfo.FixId), WebReference_postIC.ParameterDataType.NUMBER);
                // From here through AGODATA the values are literals, the same for every cell and
                // not read from cellParam or mesInfo. CAPTEM, CAPVDEW and CAPSTARTTEMP each get
                // "25".
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", "25"), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", "25"), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", "25"), WebReference_postIC.ParameterDataType.NUMBER);
                // AGD4 and AGLCC get "2.1"; from the next line AGLDC, AGMV, D1C1, D1D3 and D2C1
                // get "2.2".
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", "2.1"), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", "2.1"), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", "2.2"), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", "2.2"), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", "2.2"), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", "2.2"), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", "2.2"), WebReference_postIC.ParameterDataType.NUMBER);
                // AGODATA gets a fixed folder path sent as TEXT, whatever the request's BackupPath
                // holds.
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", @"D:\backupdata"), WebReference_postIC.ParameterDataType.TEXT);

                // ALLC is the last slot, index 38, filled from TotalCap, which leaves index at 39,
                // the list length.
                paramArray[index] = new MiPostParam(CAPAC4DGParamList_3PT[index++], string.Format("{0}", mesInfo.TotalCap), WebReference_postIC.ParameterDataType.NUMBER);
                return true;
            }
        }

        /// <summary>
        /// 改版 对照表
        /// </summary>
        class QH_FORMPostData : MiPostData
        {
            /// <summary>
            /// Holds 24 names in slot order. Several are filled from fields with different names:
            /// LCLC from ICLCC, ICSTARTTIME from FOSTATIME, ICTRANSFTIME from ENDTIME, XLL from
            /// ICStartLeak and STATION from Resource. The mapping therefore holds only by position.
            /// </summary>
            public static string[] QH_FORMParamList = new string[]
            {
                "ICLV",
                "PROCESSFILEPATH",
                "BACKUPPATH",
                "LCLC",
                "CHANNELID",
                "TIERID",
                "STEP",
                "S4VOL",
                "ICFV",
                "PROCESSLOT",
                "ICSTARTTIME",
                "ICOUTTIME",
                "ICTRANSFTIME",
                "XLL",
                "HTEMP",
                "STATION",
                "CellNO",
                "FIRSTTEMP",
                "ICC0",
                "MAXTEMP",
                "S2VOL",
                "S3FLC",
                "TCCCV",
                "ALLC",
            };
            /// <summary>
            /// Takes defaultParam from DefaultQH_FORMParam and points fullParamNameList at this
            /// class's static list.
            /// </summary>
            public QH_FORMPostData()
            {
                this.defaultParam = DefaultQH_FORMParam;
                this.fullParamNameList = QH_FORMParamList;
            }

            /// <summary>
            /// Casts objResult to CellICTestParams: another type throws InvalidCastException, and
            /// null returns false after paramArray is already replaced with 24 empty slots.
            /// </summary>
            public override bool SetMesParam(MesRequestInfo mesInfo, object objResult)
            {
                paramArray = new MiPostParam[QH_FORMParamList.Count()];

                ALDETOR.MES.CellTest.CellICTestParams cellParam = (ALDETOR.MES.CellTest.CellICTestParams)objResult;
                if (cellParam == null)
                {
                    return false;
                }

                int index = 0;
                paramArray[index] = new MiPostParam(QH_FORMParamList[index++], string.Format("{0}", cellParam.ICLV), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(QH_FORMParamList[index++], string.Format("{0}", mesInfo.ProcessfilePath), WebReference_postIC.ParameterDataType.TEXT);
                paramArray[index] = new MiPostParam(QH_FORMParamList[index++], string.Format("{0}", mesInfo.BackupPath), WebReference_postIC.ParameterDataType.TEXT);
                // LCLC is filled from the cell's ICLCC field.
                paramArray[index] = new MiPostParam(QH_FORMParamList[index++], string.Format("{0}", cellParam.ICLCC), WebReference_postIC.ParameterDataType.NUMBER);
                // ChannelID is a string, as its use in int.Parse elsewhere shows, so the "00"
                // format has no effect: "3" stays "3". TIERID on the next line is parsed first and
                // so becomes "03".
                paramArray[index] = new MiPostParam(QH_FORMParamList[index++], string.Format("{0:00}", mesInfo.ChannelID), WebReference_postIC.ParameterDataType.TEXT);
                // A null or non-numeric ControlSystemID throws here, leaving slots 0 to 4 filled.
                paramArray[index] = new MiPostParam(QH_FORMParamList[index++], string.Format("{0:00}", int.Parse(mesInfo.ControlSystemID)), WebReference_postIC.ParameterDataType.TEXT);
                paramArray[index] = new MiPostParam(QH_FORMParamList[index++], string.Format("{0}", cellParam.STEP), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(QH_FORMParamList[index++], string.Format("{0}", cellParam.S4VOL), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(QH_FORMParamList[index++], string.Format("{0}", cellParam.ICFV), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(QH_FORMParamList[index++], string.Format("{0}", mesInfo.TrayCode), WebReference_postIC.ParameterDataType.TEXT);
                // The three time values, ICSTARTTIME, ICOUTTIME and ICTRANSFTIME, come from the
                // request and go out as TEXT in whatever form mesInfo holds them.
                paramArray[index] = new MiPostParam(QH_FORMParamList[index++], string.Format("{0}", mesInfo.FOSTATIME), WebReference_postIC.ParameterDataType.TEXT);
                paramArray[index] = new MiPostParam(QH_FORMParamList[index++], string.Format("{0}", mesInfo.ICOutTime), WebReference_postIC.ParameterDataType.TEXT);
                paramArray[index] = new MiPostParam(QH_FORMParamList[index++], string.Format("{0}", mesInfo.ENDTIME), WebReference_postIC.ParameterDataType.TEXT);
                // XLL and HTEMP are request values sent as NUMBER, and STATION, from Resource, is
                // sent as TEXT.
                paramArray[index] = new MiPostParam(QH_FORMParamList[index++], string.Format("{0}", mesInfo.ICStartLeak), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(QH_FORMParamList[index++], string.Format("{0}", mesInfo.HighTemp), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(QH_FORMParamList[index++], string.Format("{0}", mesInfo.Resource), WebReference_postIC.ParameterDataType.TEXT);
                // CellNO is sent as TEXT here, unlike the NUMBER type used in the AG and DG
                // classes.
                paramArray[index] = new MiPostParam(QH_FORMParamList[index++], string.Format("{0}", cellParam.CellNo), WebReference_postIC.ParameterDataType.TEXT);
                paramArray[index] = new MiPostParam(QH_FORMParamList[index++], string.Format("{0}", cellParam.FIRST_TEMP), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(QH_FORMParamList[index++], string.Format("{0}", cellParam.ICC0), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(QH_FORMParamList[index++], string.Format("{0}", cellParam.MAX_TEMP), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(QH_FORMParamList[index++], string.Format("{0}", cellParam.S2VOL), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(QH_FORMParamList[index++], string.Format("{0}", cellParam.S3FLC), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(QH_FORMParamList[index++], string.Format("{0}", cellParam.TCCCV), WebReference_postIC.ParameterDataType.NUMBER);
                // ALLC is the last slot, index 23, filled from TotalCap, which leaves index at 24,
                // the list length.
                paramArray[index] = new MiPostParam(QH_FORMParamList[index++], string.Format("{0}", mesInfo.TotalCap), WebReference_postIC.ParameterDataType.NUMBER);
                return true;
            }
        }
    /// <summary>
    /// 改版 AG对照表
    /// </summary>
    partial class QH_AGPostData : MiPostData
        {
            /// <summary>
            /// Sets defaultParam from DefaultQH_AGParam and fullParamNameList from QH_AGParamList,
            /// in the same way as the formation class.
            /// </summary>
            public QH_AGPostData()
            {
                this.defaultParam = DefaultQH_AGParam;
                this.fullParamNameList = QH_AGParamList;
            }
        }

    }
}
