/*
 * Builds the ordered, named parameter arrays that a MiPostData object holds for an MES post, with
 * one subclass per kind of test result. Each subclass keeps a static array of parameter names, and
 * the order of that array fixes the slot order. Its constructor points the base field
 * fullParamNameList at that array and sets defaultParam. SetMesParam casts the result object to
 * the expected test-parameter type and allocates paramArray with one slot per name. It then fills
 * slot i with name i and a value taken from the test result, from the MesRequestInfo or from a
 * literal. paramArray is only populated by SetMesParam, so its contents are complete only after a
 * call that returns true.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NPOI.XSSF.UserModel;
using System.Security.Cryptography;
using RestSharp;
using Bramedor.BTS.Service;
using System.Web.Services;
using AutoLine.WebReference_postIC;
using CATL.MES.CellTest;

namespace AutoLine
{
    public partial class AutoLine
    {
        private partial class MiPostCAP_CAPAC5Data : MiPostData
        {
            /// <summary>
            /// Parameter names in send order. SetMesParam writes slot i with name i, so these 33
            /// entries must stay aligned one-to-one with its 33 assignments. Inserting a name means
            /// inserting a matching assignment at the same position; otherwise every later value
            /// shifts onto the wrong name.
            /// </summary>
            public static string[] CAPAC5ParamList = 
            {
               "BGC0",
               "BGC1",
               "BGC2",
               "BGC3",
               "BGC4",
               "BGD0",
               "BGD1",
               "BGD2",
               "BGD3",
               "BGFV",
               "BGLC",
               "CAPAC",
               "CellNO",
               "MV",
               "STEP",
               "TEMP",
               "CHANNELID",
               "AGSTARTTIME",
               "CAPFIXTUREID",
               "CAPTEM",
               "CAPVDEW",
               "CAPSTARTTEMP",
               "AGD4",
               "BACKUPPATH",
               "CAPPROCESSFILEPATH",
               "AGLCC",
               "AGLDC",
               "AGMV",
               "D1C1",
               "D1D3",
               "D2C1",
               "AGODATA",
               "ALLC"
            };

            /// <summary>
            /// Maps a CellBGTestParams result plus request data onto the 33 names. Slots 0 to 15
            /// come from the test result; CHANNELID, AGSTARTTIME and CAPFIXTUREID come from
            /// mesInfo; a run of slots gets fixed literals; the two paths and ALLC come from
            /// mesInfo. Returns false only for a null objResult, otherwise true once every slot is
            /// set.
            /// </summary>
            public override bool SetMesParam(MesRequestInfo mesInfo, object objResult)
            {
                // The array is replaced before the null check. A false return therefore still
                // leaves a fresh, all-null paramArray sized to the list, not the values from a
                // previous call.
                this.paramArray = new MiPostParam[CAPAC5ParamList.Count()];
                // A direct cast: a non-null object of another type throws InvalidCastException
                // here instead of returning false, so only null reaches the check below.
                CellBGTestParams testInfo = (CellBGTestParams)objResult;
                if (null == testInfo)
                {
                    return false;
                }

                //BGC0
                //BGC1
                //BGC2
                //BGC3
                //BGC4
                //BGD0
                //BGD1
                //BGD2
                //BGD3
                //BGFV
                //BGLC
                //CAPAC
                //CellNO
                //MV
                //STEP
                //TEMP
                int struceNo = 0;
                // The slot index is evaluated before the right-hand side. With struceNo at 0, the
                // slot is 0 and the name read is CAPAC5ParamList[0], after which the
                // post-increment moves struceNo to 1; each line thus pairs slot n with name n and
                // advances by one. string.Format with "{0}" writes a null value as an empty string
                // and formats numbers under the current culture.
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0}", testInfo.BGC0), ParameterDataType.NUMBER);
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0}", testInfo.BGC1), ParameterDataType.NUMBER);
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0}", testInfo.BGC2), ParameterDataType.NUMBER);
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0}", testInfo.BGC3), ParameterDataType.NUMBER);
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0}", testInfo.BGC4), ParameterDataType.NUMBER);
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0}", testInfo.BGD0), ParameterDataType.NUMBER);
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0}", testInfo.BGD1), ParameterDataType.NUMBER);
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0}", testInfo.BGD2), ParameterDataType.NUMBER);
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0}", testInfo.BGD3), ParameterDataType.NUMBER);
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0}", testInfo.BGFV), ParameterDataType.NUMBER);
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0}", testInfo.BGLC), ParameterDataType.NUMBER);
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0}", testInfo.CAPAC), ParameterDataType.NUMBER);
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0}", testInfo.CellNo), ParameterDataType.NUMBER);
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0}", testInfo.MV), ParameterDataType.NUMBER);
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0}", testInfo.STEP), ParameterDataType.NUMBER);
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0}", testInfo.TEMP), ParameterDataType.NUMBER);

                // ChannelID here, and FixId two lines below, are passed as held in mesInfo,
                // without the int.Parse that the FORM and SOC builders apply, so a non-numeric
                // value cannot throw at this point.
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0:00}", mesInfo.ChannelID), ParameterDataType.NUMBER);
                //AGSTARTTIME
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0}", mesInfo.AGSTARTTIME), ParameterDataType.NUMBER);
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0:00}", mesInfo.FixId), ParameterDataType.NUMBER);

                //CAPTEM
                //CAPVDEW
                //CAPSTARTTEMP
                //AGD4
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0}", "25"), ParameterDataType.NUMBER);
                // This CAPVDEW slot and its neighbours CAPTEM, CAPSTARTTEMP and AGD4 (indices 19
                // to 22) are filled with fixed literal strings rather than measured or request
                // values, so they carry the same text for every cell.
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0}", "25"), ParameterDataType.NUMBER);
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0}", "25"), ParameterDataType.NUMBER);
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0}", "2.1"), ParameterDataType.NUMBER);
                // BACKUPPATH (index 23) and CAPPROCESSFILEPATH (index 24) are marked TEXT; the
                // type flag travels with each MiPostParam, separate from the string value.
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0}", mesInfo.BackupPath), ParameterDataType.TEXT);
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0}", mesInfo.CapPath), ParameterDataType.TEXT);

                //AGLCC
                //AGLDC
                //AGMV
                //D1C1
                //D1D3
                //D2C1
                //AGODATA
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0}", "2.1"), ParameterDataType.NUMBER);
                // Indices 25 to 30 (AGLCC through D2C1) also get fixed literals, and AGODATA at
                // index 31 gets a fixed path string sent as TEXT.
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0}", "2.2"), ParameterDataType.NUMBER);
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0}", "2.2"), ParameterDataType.NUMBER);
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0}", "2.2"), ParameterDataType.NUMBER);
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0}", "2.2"), ParameterDataType.NUMBER);
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0}", "2.2"), ParameterDataType.NUMBER);
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0}", @"D:\backupdata"), ParameterDataType.TEXT);

                // ALLC takes the last index, 32. After it struceNo equals 33, the array length, so
                // every slot has been written exactly once.
                paramArray[struceNo] = new MiPostParam(CAPAC5ParamList[struceNo++], string.Format("{0}", mesInfo.TotalCap), ParameterDataType.NUMBER);
                return true;
            }
        }

        /// <summary>
        /// Builds the 20-slot FORM parameter set from a CellICTestParams result: six leading test
        /// values, then request fields, then three more test values, then the ALLC total.
        /// </summary>
        private class MiPostFORMData : MiPostData
        {
            /// <summary>
            /// Order must match the assignments in SetMesParam one for one; for example, index 9 is
            /// CHANNELID, index 12 is FIXTUREID and index 19 is ALLC.
            /// </summary>
            public static string[] FORMParamList =
            {
                 "ICC0",
                 "ICFV",
                 "ICLCC",
                 "ICLV",
                 "S4VOL",
                 "STEP",
                 "FORIGDATA",
                 "FOSTATIME",
                 "FPRESS",
                 "CHANNELID",
                 "BACKUPPATH",
                 "PROCESSFILEPATH",
                 "FIXTUREID",
                 "MECHCODE",
                 "FOSTARTTEMP",
                 "ENDTIME",
                 "S2VOL",
                 "S3FLC",
                 "TCCCV",
                 "ALLC"
            };

            /// <summary>
            /// Sets the base default from DefaultFORMParam and exposes FORMParamList as the full
            /// name list, so the base class sees the same names that SetMesParam fills.
            /// </summary>
            public MiPostFORMData()
            {
                this.defaultParam = DefaultFORMParam;
                this.fullParamNameList = FORMParamList;
            }

            public override bool SetMesParam(MesRequestInfo mesInfo, object objResult)
            {
                // Sized from the list, so the 20 assignments below fill it exactly; adding a name
                // without an assignment would leave a null slot at the end.
                this.paramArray = new MiPostParam[FORMParamList.Count()];
                // Same cast-then-null-check shape as the other builders: a wrong type throws, and
                // null returns false with paramArray already reset.
                CellICTestParams testInfo = (CellICTestParams)objResult;
                if (null == testInfo)
                {
                    return false;
                }

                //ICC0
                //ICFV
                //ICLCC
                //ICLV
                //S4VOL
                //STEP
                int paramIndex = 0;
                // paramIndex is read for the slot before the name lookup increments it, so slot n
                // gets name n and paramIndex ends at 20.
                paramArray[paramIndex] = new MiPostParam(FORMParamList[paramIndex++], string.Format("{0}", testInfo.ICC0), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(FORMParamList[paramIndex++], string.Format("{0}", testInfo.ICFV), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(FORMParamList[paramIndex++], string.Format("{0}", testInfo.ICLCC), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(FORMParamList[paramIndex++], string.Format("{0}", testInfo.ICLV), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(FORMParamList[paramIndex++], string.Format("{0}", testInfo.S4VOL), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(FORMParamList[paramIndex++], string.Format("{0}", testInfo.STEP), ParameterDataType.NUMBER);

                //FORIGDATA
                //FOSTATIME
                paramArray[paramIndex] = new MiPostParam(FORMParamList[paramIndex++], string.Format("{0}", mesInfo.FORIGDATA), ParameterDataType.TEXT);
                // FORIGDATA and FOSTATIME are sent as TEXT. The CHANNELID and FIXTUREID slots
                // below go through int.Parse, so a null or non-numeric ChannelID or FixId throws
                // after the earlier slots are filled; a parsed value is padded by "00", so 5
                // becomes "05" and 12 stays "12".
                paramArray[paramIndex] = new MiPostParam(FORMParamList[paramIndex++], string.Format("{0}", mesInfo.FOSTATIME), ParameterDataType.TEXT);

                //FPRESS
                paramArray[paramIndex] = new MiPostParam(FORMParamList[paramIndex++], string.Format("{0}", mesInfo.FPRESS), ParameterDataType.NUMBER);
                //CHANNELID
                paramArray[paramIndex] = new MiPostParam(FORMParamList[paramIndex++], string.Format("{0:00}", int.Parse(mesInfo.ChannelID)), ParameterDataType.NUMBER);

                //BACKUPPATH
                paramArray[paramIndex] = new MiPostParam(FORMParamList[paramIndex++], string.Format("{0}", mesInfo.BackupPath), ParameterDataType.TEXT);

                //PROCESSFILEPATH
                paramArray[paramIndex] = new MiPostParam(FORMParamList[paramIndex++], string.Format("{0}", mesInfo.PROCESSFILEPATH), ParameterDataType.TEXT);

                //FIXTUREID
                paramArray[paramIndex] = new MiPostParam(FORMParamList[paramIndex++], string.Format("{0:00}", int.Parse(mesInfo.FixId)), ParameterDataType.NUMBER);

                //MECHCODE
                paramArray[paramIndex] = new MiPostParam(FORMParamList[paramIndex++], string.Format("{0}", mesInfo.Resource), ParameterDataType.TEXT);

                //FOSTARTTEMP
                paramArray[paramIndex] = new MiPostParam(FORMParamList[paramIndex++], string.Format("{0}", mesInfo.FOSTARTTEMP), ParameterDataType.NUMBER);
                //ENDTIME
                paramArray[paramIndex] = new MiPostParam(FORMParamList[paramIndex++], string.Format("{0}", mesInfo.ENDTIME), ParameterDataType.TEXT);

                //S2VOL
                paramArray[paramIndex] = new MiPostParam(FORMParamList[paramIndex++], string.Format("{0}", testInfo.S2VOL), ParameterDataType.NUMBER);
                //S3FLC
                paramArray[paramIndex] = new MiPostParam(FORMParamList[paramIndex++], string.Format("{0}", testInfo.S3FLC), ParameterDataType.NUMBER);
                //TCCCV
                paramArray[paramIndex] = new MiPostParam(FORMParamList[paramIndex++], string.Format("{0}", testInfo.TCCCV), ParameterDataType.NUMBER);
                // ALLC takes index 19, the last slot. MECHCODE above receives mesInfo.Resource,
                // and the S2VOL, S3FLC and TCCCV test values follow the request fields at indices
                // 16 to 18.
                paramArray[paramIndex] = new MiPostParam(FORMParamList[paramIndex++], string.Format("{0}", mesInfo.TotalCap), ParameterDataType.NUMBER);

                // true means all 20 slots were written; any failure other than a null result
                // surfaces as an exception rather than false.
                return true;
            }
        }

        /// <summary>
        /// Builds the 12-slot SOC parameter set from a CellDGTestParams result combined with
        /// request paths, identifiers and times.
        /// </summary>
        private class MiPostSOCData : MiPostData
        {
            /// <summary>
            /// Order must match SetMesParam: CHANNELID is index 4, JIAJUNB index 6, DGFIXTUREID
            /// index 9, TEMP index 10 and ALLC index 11.
            /// </summary>
            public static string[] SOCParamList =
            {
                 "DGLC",
                 "DGLV",
                 "DGFV",
                 "STEP",
                 "CHANNELID",
                 "BACKUPPATH",
                 "JIAJUNB",
                 "DGDATA",
                 "DGSTARTDATA",
                 "DGFIXTUREID",
                 "TEMP",
                 "ALLC"
            };

            public MiPostSOCData()
            {
                // The default here is the literal 127, where FORM and N2 use named constants;
                // fullParamNameList points at SOCParamList.
                this.defaultParam = 127L;
                this.fullParamNameList = SOCParamList;
            }

            public override bool SetMesParam(MesRequestInfo mesInfo, object objResult)
            {
                // The array is allocated before the cast and null check, as in the other builders,
                // so a null result leaves 12 empty slots.
                this.paramArray = new MiPostParam[SOCParamList.Count()];
                CellDGTestParams testInfo = (CellDGTestParams)objResult;
                if (null == testInfo)
                {
                    return false;
                }

                //DGLC
                //DGLV
                //DGFV
                //STEP
                int paramIndex = 0;
                // The four leading slots (DGLC to STEP) and TEMP at index 10 come from the test
                // result; everything else comes from mesInfo.
                paramArray[paramIndex] = new MiPostParam(SOCParamList[paramIndex++], string.Format("{0}", testInfo.DGLC), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(SOCParamList[paramIndex++], string.Format("{0}", testInfo.DGLV), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(SOCParamList[paramIndex++], string.Format("{0}", testInfo.DGFV), ParameterDataType.NUMBER);
                // After this, ChannelID, ControlSystemID (sent under JIAJUNB) and FixId each pass
                // through int.Parse and the "00" pad, so any of them being null or non-numeric
                // throws instead of returning false; "3" becomes "03".
                paramArray[paramIndex] = new MiPostParam(SOCParamList[paramIndex++], string.Format("{0}", testInfo.STEP), ParameterDataType.NUMBER);

                //CHANNELID
                paramArray[paramIndex] = new MiPostParam(SOCParamList[paramIndex++], string.Format("{0:00}", int.Parse(mesInfo.ChannelID)), ParameterDataType.NUMBER);

                //BACKUPPATH
                paramArray[paramIndex] = new MiPostParam(SOCParamList[paramIndex++], string.Format("{0}", mesInfo.BackupPath), ParameterDataType.TEXT);

                //JIAJUNB
                paramArray[paramIndex] = new MiPostParam(SOCParamList[paramIndex++], string.Format("{0:00}", int.Parse(mesInfo.ControlSystemID)), ParameterDataType.NUMBER);

                //DGDATA
                paramArray[paramIndex] = new MiPostParam(SOCParamList[paramIndex++], string.Format("{0}", mesInfo.SocDataPath), ParameterDataType.TEXT);
                //DGSTARTDATA
                paramArray[paramIndex] = new MiPostParam(SOCParamList[paramIndex++], string.Format("{0}", mesInfo.SocStartTime), ParameterDataType.TEXT);


                //DGFIXTUREID
                paramArray[paramIndex] = new MiPostParam(SOCParamList[paramIndex++], string.Format("{0:00}", int.Parse(mesInfo.FixId)), ParameterDataType.NUMBER);

                //TEMP
                paramArray[paramIndex] = new MiPostParam(SOCParamList[paramIndex++], string.Format("{0}", testInfo.TEMP), ParameterDataType.NUMBER);
                //ALLC
                paramArray[paramIndex] = new MiPostParam(SOCParamList[paramIndex++], string.Format("{0}", mesInfo.TotalCap), ParameterDataType.NUMBER);
                // Reached with paramIndex at 12, equal to the array length.
                return true;
            }
        }

        /// <summary>
        /// Builds the 19-slot N2 parameter set from a CellICTestParams result. Apart from
        /// BACKUPPATH and ALLC, every value comes from the test result, so no request identifier is
        /// parsed here.
        /// </summary>
        private class MiPostN2Data : MiPostData
        {
            /// <summary>
            /// The wire names drop the underscores that the test-result properties use (STEPTIME,
            /// FIRSTTEMP, MAXTEMP, ICTIME); order must match the 19 assignments in SetMesParam.
            /// </summary>
            public static string[] N2ParamList = 
            {
                 "ICC0",
                 "ICFV",
                 "ICLCC",
                 "ICLV",
                 "S2VOL",
                 "S4VOL",
                 "STEP",
                 "BACKUPPATH",
                 "S3FLC",
                 "TCCCV",
                 "STEPTIME",
                 "ICC10",
                 "FIRSTTEMP",
                 "MAXTEMP",
                 "CCCCV",
                 "CellNo",
                 "ICTIME",
                 "FOURTHTEMP",
                 "ALLC"
            };

            /// <summary>
            /// Takes its default from DefaultN2Param and exposes N2ParamList as the full name list.
            /// </summary>
            public MiPostN2Data()
            {
                this.defaultParam = DefaultN2Param;
                this.fullParamNameList = N2ParamList;
            }

            /// <summary>
            /// Casts to CellICTestParams, like FORM and the 3PT builder, so one result type feeds
            /// three builders with different name orders.
            /// </summary>
            public override bool SetMesParam(MesRequestInfo mesInfo, object objResult)
            {
                // Sized from N2ParamList; the 19 assignments below fill it exactly.
                this.paramArray = new MiPostParam[N2ParamList.Count()];
                CellICTestParams testInfo = (CellICTestParams)objResult;
                if (null == testInfo)
                {
                    return false;
                }

                //ICC0
                //ICFV
                //ICLCC
                //ICLV
                //S2VOL
                //S4VOL
                //STEP
                //BACKUPPATH
                //S3FLC
                //TCCCV
                int paramIndex = 0;
                paramArray[paramIndex] = new MiPostParam(N2ParamList[paramIndex++], string.Format("{0}", testInfo.ICC0), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(N2ParamList[paramIndex++], string.Format("{0}", testInfo.ICFV), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(N2ParamList[paramIndex++], string.Format("{0}", testInfo.ICLCC), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(N2ParamList[paramIndex++], string.Format("{0}", testInfo.ICLV), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(N2ParamList[paramIndex++], string.Format("{0}", testInfo.S2VOL), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(N2ParamList[paramIndex++], string.Format("{0}", testInfo.S4VOL), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(N2ParamList[paramIndex++], string.Format("{0}", testInfo.STEP), ParameterDataType.NUMBER);
                // BACKUPPATH sits at index 7, between STEP and S3FLC, and is the only TEXT slot in
                // this set.
                paramArray[paramIndex] = new MiPostParam(N2ParamList[paramIndex++], string.Format("{0}", mesInfo.BackupPath), ParameterDataType.TEXT);
                paramArray[paramIndex] = new MiPostParam(N2ParamList[paramIndex++], string.Format("{0}", testInfo.S3FLC), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(N2ParamList[paramIndex++], string.Format("{0}", testInfo.TCCCV), ParameterDataType.NUMBER);
                // STEPTIME takes STEP_TIME; further down, FIRSTTEMP takes FIRST_TEMP, MAXTEMP
                // takes MAX_TEMP and ICTIME takes IC_TIME.
                paramArray[paramIndex] = new MiPostParam(N2ParamList[paramIndex++], string.Format("{0}", testInfo.STEP_TIME), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(N2ParamList[paramIndex++], string.Format("{0}", testInfo.ICC10), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(N2ParamList[paramIndex++], string.Format("{0}", testInfo.FIRST_TEMP), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(N2ParamList[paramIndex++], string.Format("{0}", testInfo.MAX_TEMP), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(N2ParamList[paramIndex++], string.Format("{0}", testInfo.CCCCV), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(N2ParamList[paramIndex++], string.Format("{0}", testInfo.CellNo), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(N2ParamList[paramIndex++], string.Format("{0}", testInfo.IC_TIME), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(N2ParamList[paramIndex++], string.Format("{0}", testInfo.FOURTHTEMP), ParameterDataType.NUMBER);
                // ALLC at index 18 fills the last slot.
                paramArray[paramIndex] = new MiPostParam(N2ParamList[paramIndex++], string.Format("{0}", mesInfo.TotalCap), ParameterDataType.NUMBER);

                return true;
            }
        }

        /// <summary>
        /// Builds a 24-slot FORM set from a CellICTestParams result under a different name order.
        /// TIERID, CHANNELID, PROCESSLOT and FIRSTTEMP values come from the request and are mixed
        /// in among the measured values.
        /// </summary>
        private class FORMPostData_3PT : MiPostData
        {
            /// <summary>
            /// FIRSTTEMP (index 13) and FIRST_TEMP (index 17) are distinct slots fed from different
            /// sources; order must match the 24 assignments in SetMesParam.
            /// </summary>
            public static string[] FORMParamList_3PT =
            {
                 "ICC0",
                 "ICFV",
                 "ICLCC",
                 "ICLV",
                 "S2VOL",
                 "S4VOL",
                 "TIERID",
                 "CHANNELID",
                 "STEP",
                 "BACKUPPATH",
                 "PROCESSLOT",
                 "PROCESSFILEPATH",
                 "TCCCV",
                 "FIRSTTEMP",
                 "S3FLC",
                 "CCCCV",
                 "CellNo",
                 "FIRST_TEMP",
                 "FOURTHTEMP",
                 "IC_TIME",
                 "ICC10",
                 "MAX_TEMP",
                 "STEP_TIME",
                 "ALLC"
            };

            /// <summary>
            /// Takes its default from DefaultFORMParam_3PT and exposes FORMParamList_3PT as the
            /// full name list.
            /// </summary>
            public FORMPostData_3PT()
            {
                this.defaultParam = DefaultFORMParam_3PT;
                this.fullParamNameList = FORMParamList_3PT;
            }

            public override bool SetMesParam(MesRequestInfo mesInfo, object objResult)
            {
                // Sized from the 24-name list; paramIndex ends at 24 after the last assignment.
                this.paramArray = new MiPostParam[FORMParamList_3PT.Count()];
                CellICTestParams testInfo = (CellICTestParams)objResult;
                if (null == testInfo)
                {
                    return false;
                }

                //ICC0
                //ICFV
                //ICLCC
                //ICLV
                //S2VOL
                //S4VOL
                //TIERID
                //CHANNELID
                //STEP
                //BACKUPPATH
                //PROCESSLOT
                //PROCESSFILEPATH
                //TCCCV
                //FIRSTTEMP
                //S3FLC
                //CCCCV
                //CellNo
                //FIRST_TEMP
                //FOURTHTEMP
                //IC_TIME
                //ICC10
                //MAX_TEMP
                //STEP_TIME
                //ALLC
                int paramIndex = 0;
                paramArray[paramIndex] = new MiPostParam(FORMParamList_3PT[paramIndex++], string.Format("{0}", testInfo.ICC0), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(FORMParamList_3PT[paramIndex++], string.Format("{0}", testInfo.ICFV), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(FORMParamList_3PT[paramIndex++], string.Format("{0}", testInfo.ICLCC), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(FORMParamList_3PT[paramIndex++], string.Format("{0}", testInfo.ICLV), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(FORMParamList_3PT[paramIndex++], string.Format("{0}", testInfo.S2VOL), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(FORMParamList_3PT[paramIndex++], string.Format("{0}", testInfo.S4VOL), ParameterDataType.NUMBER);
                // TIERID takes ControlSystemID, and CHANNELID on the next line takes ChannelID,
                // both as TEXT with plain "{0}". Unlike FORM and SOC, neither is parsed or padded:
                // "5" is sent as "5", not "05", and non-numeric text does not throw.
                paramArray[paramIndex] = new MiPostParam(FORMParamList_3PT[paramIndex++], string.Format("{0}", mesInfo.ControlSystemID), ParameterDataType.TEXT);
                paramArray[paramIndex] = new MiPostParam(FORMParamList_3PT[paramIndex++], string.Format("{0}", mesInfo.ChannelID), ParameterDataType.TEXT);
                paramArray[paramIndex] = new MiPostParam(FORMParamList_3PT[paramIndex++], string.Format("{0}", testInfo.STEP), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(FORMParamList_3PT[paramIndex++], string.Format("{0}", mesInfo.BackupPath), ParameterDataType.TEXT);
                // PROCESSLOT is filled from mesInfo.TrayCode.
                paramArray[paramIndex] = new MiPostParam(FORMParamList_3PT[paramIndex++], string.Format("{0}", mesInfo.TrayCode), ParameterDataType.TEXT);
                paramArray[paramIndex] = new MiPostParam(FORMParamList_3PT[paramIndex++], string.Format("{0}", mesInfo.PROCESSFILEPATH), ParameterDataType.TEXT);
                paramArray[paramIndex] = new MiPostParam(FORMParamList_3PT[paramIndex++], string.Format("{0}", testInfo.TCCCV), ParameterDataType.NUMBER);
                // FIRSTTEMP takes the request's FOSTARTTEMP, while FIRST_TEMP four slots later
                // takes the test result's FIRST_TEMP.
                paramArray[paramIndex] = new MiPostParam(FORMParamList_3PT[paramIndex++], string.Format("{0}", mesInfo.FOSTARTTEMP), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(FORMParamList_3PT[paramIndex++], string.Format("{0}", testInfo.S3FLC), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(FORMParamList_3PT[paramIndex++], string.Format("{0}", testInfo.CCCCV), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(FORMParamList_3PT[paramIndex++], string.Format("{0}", testInfo.CellNo), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(FORMParamList_3PT[paramIndex++], string.Format("{0}", testInfo.FIRST_TEMP), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(FORMParamList_3PT[paramIndex++], string.Format("{0}", testInfo.FOURTHTEMP), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(FORMParamList_3PT[paramIndex++], string.Format("{0}", testInfo.IC_TIME), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(FORMParamList_3PT[paramIndex++], string.Format("{0}", testInfo.ICC10), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(FORMParamList_3PT[paramIndex++], string.Format("{0}", testInfo.MAX_TEMP), ParameterDataType.NUMBER);
                paramArray[paramIndex] = new MiPostParam(FORMParamList_3PT[paramIndex++], string.Format("{0}", testInfo.STEP_TIME), ParameterDataType.NUMBER);
                // ALLC at index 23 fills the last slot.
                paramArray[paramIndex] = new MiPostParam(FORMParamList_3PT[paramIndex++], string.Format("{0}", mesInfo.TotalCap), ParameterDataType.NUMBER);

                return true;
            }
        }

        private partial class MiPostCAP_AGData_3PT : MiPostData
        {
            /// <summary>
            /// Sets defaultParam to the literal 1023 and uses AGParamList_3PT as the full name list
            /// for this builder.
            /// </summary>
            public MiPostCAP_AGData_3PT()
            {
                this.defaultParam = 1023L;
                this.fullParamNameList = AGParamList_3PT;
            }
        }
    }
}
