/*
 * Shared state and logging helpers for the MES parse-and-upload classes, plus AnalyData, which
 * records the outcome for one data file. The constructor binds one fixture, the owning line, the
 * config and the MES URL and log types. _mesInfo and the attribute dictionary hold the current
 * file's request, and _listAnalyData collects one AnalyData per data file.
 * PrintUploadMesParameterInfo and postResponseResultPrint write to the line's MES log under the
 * fixture ID and _mesLogType. postResponseResultPrint also clears a success flag that the caller
 * owns when a post fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using static Common.Log;
using CommonCtrlEx;
using static Common.SystemSet;

namespace AutoLine
{
    public partial class AutoLine
    {
        public partial class MesAnalyAndPostBase
        {
            /// <summary>
            /// 当前处理的夹具
            /// </summary>
            protected FixtureStatus fix;
            /// <summary>
            /// 所属拉线 (SendTip, LogMESHit, 上抛接口)
            /// </summary>
            protected AutoLine _AutoLine;
            protected AutoLineSysConfig _config;
            /// <summary>
            /// 当前文件的 MES 请求参数, 每个文件解析后复制保存到 _listAnalyData
            /// </summary>
            protected MesRequestInfo _mesInfo = new MesRequestInfo();
            /// <summary>
            /// 已封装的属性名与属性值
            /// </summary>
            protected Dictionary<string, string> _dicAttributesNameAndAttributesValue = new Dictionary<string, string>();
            /// <summary>
            /// 解析结果, 每个数据文件一项
            /// </summary>
            protected List<AnalyData> _listAnalyData = new List<AnalyData>();
            protected MesUrlType _mesUrlType;
            protected InterfaceType _mesLogType;
            protected string _ErrorMsg = string.Empty;

            protected MesAnalyAndPostBase(AutoLine autoLine, FixtureStatus fixture, AutoLineSysConfig config, MesUrlType mesUrlType, InterfaceType mesLogType)
            {
                _AutoLine = autoLine;
                fix = fixture;
                _config = config;
                _mesUrlType = mesUrlType;
                _mesLogType = mesLogType;
            }

            /// <summary>
            /// 打印一个上抛项的全部属性及值
            /// </summary>
            protected void PrintUploadMesParameterInfo(AnalyData item, string strChlNumbel)
            {
                // Joins every attribute as "key: value" separated by comma-space, so {A:1, B:2}
                // gives "A: 1, B: 2"; strChlNumbel is put in front unchanged.
                string strinfo = string.Join(", ", item.SaveDicAttributesNameAndAttributesValue.Select(p => p.Key + ": " + p.Value));
                _AutoLine.LogMESHit(fix.FixtureID, Leaver.Info, _mesLogType, strChlNumbel + strinfo);
            }

            /// <summary>
            /// 打印上抛结果及耗时; 任一项上抛失败时 UploadIsOk 置为 false
            /// </summary>
            protected void postResponseResultPrint(postResponseValue prv, DateTime dtBeforeUploadTime, bool PostResult, int ChlNumbel, string strSingleFilePath, ref bool UploadIsOk, string strChlNumbel)
            {
                // Time elapsed since the caller captured dtBeforeUploadTime just before posting.
                double dMs = (DateTime.Now - dtBeforeUploadTime).TotalMilliseconds;
                // Code and message are printed only when the post returned a response; otherwise
                // the line says "no return" with the elapsed time.
                string strinfo = prv.IsPostResponseReturn
                    ? string.Format("{0} {1} {2} code:{3} message:{4} {5}ms", ChlNumbel, strSingleFilePath, PostResult, prv.postResponseCode, prv.postResponseMessage, dMs)
                    : string.Format("{0} {1} {2} no return {3}ms", ChlNumbel, strSingleFilePath, PostResult, dMs);
                _AutoLine.LogMESHit(fix.FixtureID, PostResult ? Leaver.Info : Leaver.Error, _mesLogType, strChlNumbel + strinfo);
                // UploadIsOk is only ever cleared here and never set back to true, so one failed
                // post in a loop of posts leaves the caller's flag false.
                if (!PostResult)
                {
                    UploadIsOk = false;
                }
            }
        }

        /// <summary>
        /// 一个数据文件的解析结果及其上抛参数快照
        /// </summary>
        public class AnalyData
        {
            public string strSingleFilePath;
            public MesRequestInfo SaveMesInfo;
            public Dictionary<string, string> SaveDicAttributesNameAndAttributesValue;
            public object objResult;
        }
    }
}
