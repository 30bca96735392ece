/*
 * Defines the revised AG parameter names and a SetMesParam override that fills paramArray from a
 * CellAGTestParams result and request information, one MiPostParam per name in list order. The
 * names and the fill statements must stay in step. Each statement takes the name at the current
 * index and then advances it, so adding a name without a matching statement shifts every later
 * name onto the wrong value. Values are formatted with string.Format and tagged NUMBER or TEXT for
 * the MES call.
 */
using System.Linq;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 改版 AG对照表: 名字与 SetMesParam 的行一一对应
        /// </summary>
        partial class QH_AGPostData
        {
            // The revised (QH) AG list: the AG values of CellAGTestParams plus the request fields that the revised FORM list (QH_FORMParamList) sends, in the same order style
            public static string[] QH_AGParamList = new string[]
            {
                "AGLV",
                "PROCESSFILEPATH",
                "BACKUPPATH",
                "CHANNELID",
                "TIERID",
                "STEP",
                "AGFV",
                "PROCESSLOT",
                "STATION",
                "CellNO",
                "AGC0",
                "AGC1",
                "AGC2",
                "AGC3",
                "AGC4",
                "AGD0",
                "AGD1",
                "AGD2",
                "AGD3",
                "AGLC",
                "TESTRESULT",
                "ALLC",
            };

            /// <summary>
            /// 按 QH_AGParamList 的顺序从 CellAGTestParams 和请求信息填参数; 结果为 null 时 false
            /// </summary>
            public override bool SetMesParam(MesRequestInfo mesInfo, object objResult)
            {
                // The array is sized from the name list, 22 names, which matches the 22 fill
                // statements below.
                paramArray = new MiPostParam[QH_AGParamList.Count()];

                // The direct cast throws InvalidCastException for any other result type. A null
                // objResult casts to null and is caught by the check below, which leaves
                // paramArray allocated with all slots null.
                ALDETOR.MES.CellTest.CellAGTestParams cellParam = (ALDETOR.MES.CellTest.CellAGTestParams)objResult;
                if (cellParam == null)
                {
                    return false;
                }

                // The slot index on the left is read before index++ in the name lookup runs, so
                // each statement writes slot n with name n and then moves index on to n+1.
                int index = 0;
                paramArray[index] = new MiPostParam(QH_AGParamList[index++], string.Format("{0}", cellParam.AGLV), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(QH_AGParamList[index++], string.Format("{0}", mesInfo.ProcessfilePath), WebReference_postIC.ParameterDataType.TEXT);
                paramArray[index] = new MiPostParam(QH_AGParamList[index++], string.Format("{0}", mesInfo.BackupPath), WebReference_postIC.ParameterDataType.TEXT);
                paramArray[index] = new MiPostParam(QH_AGParamList[index++], string.Format("{0}", mesInfo.ChannelID), WebReference_postIC.ParameterDataType.TEXT);
                // TIERID takes ControlSystemID parsed as an integer and padded to two digits, e.g.
                // "3" becomes "03". A non-numeric value throws FormatException out of this method.
                paramArray[index] = new MiPostParam(QH_AGParamList[index++], string.Format("{0:00}", int.Parse(mesInfo.ControlSystemID)), WebReference_postIC.ParameterDataType.TEXT);
                paramArray[index] = new MiPostParam(QH_AGParamList[index++], string.Format("{0}", cellParam.STEP), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(QH_AGParamList[index++], string.Format("{0}", cellParam.AGFV), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(QH_AGParamList[index++], string.Format("{0}", mesInfo.TrayCode), WebReference_postIC.ParameterDataType.TEXT);
                // STATION is filled from mesInfo.Resource, just as PROCESSLOT above is filled from
                // the tray code.
                paramArray[index] = new MiPostParam(QH_AGParamList[index++], string.Format("{0}", mesInfo.Resource), WebReference_postIC.ParameterDataType.TEXT);
                paramArray[index] = new MiPostParam(QH_AGParamList[index++], string.Format("{0}", cellParam.CellNo), WebReference_postIC.ParameterDataType.TEXT);
                paramArray[index] = new MiPostParam(QH_AGParamList[index++], string.Format("{0}", cellParam.AGC0), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(QH_AGParamList[index++], string.Format("{0}", cellParam.AGC1), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(QH_AGParamList[index++], string.Format("{0}", cellParam.AGC2), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(QH_AGParamList[index++], string.Format("{0}", cellParam.AGC3), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(QH_AGParamList[index++], string.Format("{0}", cellParam.AGC4), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(QH_AGParamList[index++], string.Format("{0}", cellParam.AGD0), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(QH_AGParamList[index++], string.Format("{0}", cellParam.AGD1), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(QH_AGParamList[index++], string.Format("{0}", cellParam.AGD2), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(QH_AGParamList[index++], string.Format("{0}", cellParam.AGD3), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(QH_AGParamList[index++], string.Format("{0}", cellParam.AGLC), WebReference_postIC.ParameterDataType.NUMBER);
                paramArray[index] = new MiPostParam(QH_AGParamList[index++], string.Format("{0}", cellParam.TESTRESULT), WebReference_postIC.ParameterDataType.NUMBER);
                // ALLC, the last name, takes mesInfo.TotalCap, and after this statement index
                // equals the list length.
                paramArray[index] = new MiPostParam(QH_AGParamList[index++], string.Format("{0}", mesInfo.TotalCap), WebReference_postIC.ParameterDataType.NUMBER);
                return true;
            }
        }
    }
}
