/*
 * Builds MES request parameters for one fixture, parses its test data files and posts the parsed
 * results back to MES, as a base that derived analysers extend through three virtual hooks. Every
 * parameter helper funnels through AddAttributes, which writes a value into the shared _mesInfo by
 * property name and records the same pair in _dicAttributesNameAndAttributesValue, reporting any
 * failure through fix.Errorr and a MES tip. AnalyData_PE walks the entries of fix.BaseDataPath,
 * applies per-file parameters, runs the parser chosen by AnalyType and appends a snapshot of
 * _mesInfo, the dictionary and the parse result to _listAnalyData. PostData_PE later replays
 * _listAnalyData through a posting delegate, one entry at a time. Fixture-wide fields need to be
 * set before the per-file pass, because each snapshot copies whatever _mesInfo holds at that
 * moment.
 */
using Common;
using static Common.Log;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Xml.Serialization;
using CommonCtrlEx;
using static AutoLine.AutoLine;
using static Common.SystemSet;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region MES数据分析与上传基类
        public partial class MesAnalyAndPostBase
        {
            #region 分析与上抛
            /// <summary>
            /// 解析数据
            /// </summary>
            /// <returns></returns>
            protected virtual bool AnalyData()
            {
                // Fallback used when a derived class does not override this hook: it stores a
                // not-implemented message in _ErrorMsg, logs it and returns false, so the analysis
                // stage reports failure.
                _ErrorMsg = string.Format("解析数据的功能未实现");
                LogFile.LogErr(_ErrorMsg);
                return false;
            }
            /// <summary>
            /// 上抛数据
            /// </summary>
            /// <returns></returns>
            protected virtual bool PostData()
            {
                // Fallback for the posting stage, with the same shape: the message goes into
                // _ErrorMsg, it is written to the error log, and false is returned.
                _ErrorMsg = string.Format("上抛数据的功能未实现");
                LogFile.LogErr(_ErrorMsg);
                return false;
            }
            /// <summary>
            /// 上抛结果，上抛是否成功
            /// </summary>
            /// <returns></returns>
            protected virtual bool UploadResult()
            {
                // Fallback for the result check, with the same shape: the message goes into
                // _ErrorMsg, it is written to the error log, and false is returned.
                _ErrorMsg = string.Format("上抛结果，上抛是否成功的功能未实现");
                LogFile.LogErr(_ErrorMsg);
                return false;
            }
            #endregion
            #region mipostICResultEx 方法封装
            #region 封装参数

            #region 封装百台链接参数整体入口 (优先百台排查mes参数错误)

            /// <summary>
            /// mipostICResultEx 需要的参数
            /// </summary>
            /// <returns></returns>
            protected bool InvokMipostICResultExNeedParameter_whole()
            {
                // -----封装 Communication  整体入口
                if (!CommunicationUrlConfig())
                {
                    // Steps run in a fixed order and stop at the first false. The failing helper
                    // has already set fix.Errorr and sent the MES tip, so this method adds no
                    // message of its own. Values set by earlier steps stay in _mesInfo and the
                    // dictionary; nothing is rolled back.
                    return false;
                }
                // -----封装 activityId
                if (!AddAttributes(GetMemberName(() => _mesInfo.ActivityID), _config.MesAtivityID))
                {
                    // Plain config values go straight to AddAttributes, so a blank MesAtivityID
                    // fails here with the empty-value message naming ActivityID.
                    return false;
                }
                // 封装 ControlSystemID
                if (!AddAttributes_MesControlSystemID())
                {
                    // ControlSystemID, DcGroup, Operation and Resource are derived from the start
                    // mode or the fixture state rather than copied from config as they stand; see
                    // their helpers below.
                    return false;
                }
                //封装Dc_Group
                if (!AddAttributes_MesDcGroup())
                {
                    return false;
                }
                //封装Dc_GroupVersion
                if (!AddAttributes(GetMemberName(() => _mesInfo.DcGroupVerison), _config.MesDcGroupVers))
                {
                    return false;
                }
                //封装Operation
                if (!AddAttributes_MesOperation())
                {
                    return false;
                }
                //封装Operation_Version
                if (!AddAttributes(GetMemberName(() => _mesInfo.OperatRevision), _config.MesOperVersion))
                {
                    return false;
                }
                // ---- 封装 Resource
                if (!AddAttributes_MesResource())
                {
                    return false;
                }
                // ---- 封装 Site
                if (!AddAttributes(GetMemberName(() => _mesInfo.Site), _config.MesSite))
                {
                    return false;
                }
                //封装 UserName
                if (!AddAttributes(GetMemberName(() => _mesInfo.User), _config.MesUser))
                {
                    return false;
                }
                // Reaching this point means the four communication fields and the nine other
                // fields (ActivityID, ControlSystemID, DcGroup, DcGroupVerison, Operation,
                // OperatRevision, Resource, Site, User) are all set.
                return true;
            }
            #endregion
            //------------------------------------ ↑↑↑↑↑↑ 整体入口 ↑↑↑↑↑↑↑
            #region 封装百台单软件每个文件链接参数入口 (优先单软件排查mes参数错误)

            /// <summary>
            /// mipostICResultEx 需要的参数
            /// </summary>
            /// <param name="strFileName">单个文件名或者文件夹名</param>
            /// <returns></returns>
            protected bool InvokMipostICResultExNeedParameter_single(string strFileName)
            {
                // 例子：061005113200000010_0_4071_004_9-1-398-146_20191005-114412_TestCapacity_58_44_0_20191005_165644.xls
                // -----封装 Channel
                string[] strArrayTem = strFileName.Split(new string[] { "_" }, System.StringSplitOptions.None);
                // Field 3 of the underscore-split file name is the channel, zero-padded to two
                // digits: "004" becomes "04". A name with fewer than four fields or a
                // non-numeric field returns false, so that entry is skipped.
                int chlnumberVal;
                if (strArrayTem.Length < 4 || !int.TryParse(strArrayTem[3], out chlnumberVal))
                {
                    return false;
                }
                // The format gives a minimum width of two, so channel 123 stays "123". The padded
                // text, not the number, is what ChannelID receives and what GetchlNumbelAndBar
                // later prints.
                string chlnumberTmp = string.Format("{0:00}", chlnumberVal);
                if (!AddAttributes(GetMemberName(() => _mesInfo.ChannelID), chlnumberTmp))
                {
                    return false;
                }
                // -----封装 SFC
                if (!AddAttributes(GetMemberName(() => _mesInfo.StrBarcode), strArrayTem[0]))
                {
                    return false;
                }
                // On success, ChannelID came from field 3 and StrBarcode from field 0, for example
                // "061005113200000010" for the sample name. Both replace whatever the previous
                // file left in _mesInfo.
                return true;
            }
            #endregion
            //------------------------------------ ↑↑↑↑↑↑ 单软件封装链接参数 ↑↑↑↑↑↑↑
            #region miDataCollectForProcessLotForEach 封装参数

            /// <summary>
            /// miDataCollectForProcessLotForEach 需要的参数
            /// </summary>
            /// <returns></returns>
            protected bool InvokMiDataCollectForProcessLotForEachNeedParameter_whole()
            {
                // -----封装 Communication  整体入口
                if (!CommunicationUrlConfig())
                {
                    // This set differs from the mipostICResultEx one. Site comes from GetSite
                    // instead of MesSite, ControlSystemID is not set, and the over-station mode
                    // and failed-NC fields are added. Like the other set, it stops at the first
                    // false.
                    return false;
                }
                // ---- 封装 Resource
                if (!AddAttributes_MesResource())
                {
                    return false;
                }
                // ---- 封装 Site
                string siteTem = "";
                // GetSite chooses the site from the fixture and the config. When it fails, no
                // AddAttributes call has run, so the mesConfigFailed message and tip are raised
                // here directly.
                if (!AutoLine.GetSite(fix, _config, out siteTem))
                {
                    fix.Errorr = Resource.mesConfigFailed;
                    _AutoLine.SendTip(fix.FixtureID, Leaver.MES, fix.Errorr);
                    return false;
                }
                if (!AddAttributes(GetMemberName(() => _mesInfo.Site), siteTem))
                {
                    return false;
                }
                //封装Operation
                if (!AddAttributes_MesOperation())
                {
                    return false;
                }
                //封装Operation_Version
                if (!AddAttributes(GetMemberName(() => _mesInfo.OperatRevision), _config.MesOperVersion))
                {
                    return false;
                }
                //封装Dc_GroupVersion
                if (!AddAttributes(GetMemberName(() => _mesInfo.DcGroupVerison), _config.MesDcGroupVers))
                {
                    return false;
                }
                //封装 UserName
                if (!AddAttributes(GetMemberName(() => _mesInfo.User), _config.MesUser))
                {
                    return false;
                }
                // -----封装 activityId
                if (!AddAttributes(GetMemberName(() => _mesInfo.ActivityID), _config.MesAtivityID))
                {
                    return false;
                }
                //封装Dc_Group
                if (!AddAttributes_MesDcGroup())
                {
                    return false;
                }
                //封装过站模式
                if (!AddAttributes(GetMemberName(() => _mesInfo.MesOverStationMode), _config.MesOverStationMode))
                {
                    return false;
                }
                //封装失败NC
                if (!AddAttributes(GetMemberName(() => _mesInfo.MesFailedNC), _config.MesFailedNC))
                {
                    return false;
                }
                // Returning true means every field above has a non-blank value that converted to
                // its property type.
                return true;
            }

            /// <summary>
            /// miDataCollectForProcessLotForEach 单个文件需要的参数
            /// </summary>
            /// <param name="strFileName">单个文件名或者文件夹名</param>
            /// <returns></returns>
            protected bool InvokMiDataCollectForProcessLotForEachNeedParameter_single(string strFileName)
            {
                // Only field 0 of the split name is used. Split always yields at least one
                // element, so a name with no underscore uses the whole name as the SFC.
                string[] strArrayTem = strFileName.Split(new string[] { "_" }, System.StringSplitOptions.None);
                // -----封装 SFC
                if (!AddAttributes(GetMemberName(() => _mesInfo.sfc), strArrayTem[0]))
                {
                    return false;
                }
                // -----封装 TrayCode (processLot)
                if (!AddAttributes(GetMemberName(() => _mesInfo.TrayCode),
                        fix.ListSortingData.Where(p => p.sfc == strArrayTem[0]).Select(p => p.processLot).FirstOrDefault()))
                {
                    // TrayCode is the processLot of the first ListSortingData row whose sfc equals
                    // field 0. With no such row, FirstOrDefault yields null, AddAttributes rejects
                    // it as blank, and AnalyData_PE skips this entry.
                    return false;
                }
                return true;
            }
            #endregion
            #endregion
            #region 参数封装帮助方法
            /// <summary>
            /// 类似字符串设置，属性数值设置方法
            /// </summary>
            /// <param name="FieldName">属性名字</param>
            /// <param name="Value">值</param>
            /// <returns></returns>
            private bool SetAttributesValue(MesRequestInfo mesInfo, string FieldName, string Value)
            {
                // Looks up the property named FieldName on the object's runtime type and converts
                // the string with Convert.ChangeType, so "12" becomes 12 for an int property. Any
                // exception is caught and returns false. This includes a missing property, where
                // GetProperty returns null, and text that cannot convert.
                try
                {
                    Type t = mesInfo.GetType();

                    object v = Convert.ChangeType(Value, t.GetProperty(FieldName).PropertyType);
                    t.GetProperty(FieldName).SetValue(mesInfo, v, null);
                    return true;
                }
                catch 
                {
                    return false;
                }
            }
            /// <summary>
            /// 值封装，并打印错误日志。 需要知道夹具号和_AutoLine.SendTip。
            /// </summary>
            /// <param name="strAttributesName">属性名字</param>
            /// <param name="AttributesValue">属性值</param>
            /// <returns></returns>
            protected bool AddAttributes(string strAttributesName, string AttributesValue)
            {
                // Order matters. The blank check comes first, then the typed write into _mesInfo.
                // The pair is stored in _dicAttributesNameAndAttributesValue only after a
                // successful write, so the dictionary never holds a value the property rejected.
                try
                {
                    // Whitespace-only text counts as blank. Missing config values and failed
                    // lookups from every caller end up here and report mesConfigEmtpy with the
                    // property name.
                    if (string.IsNullOrWhiteSpace(AttributesValue))
                    {
                        fix.Errorr = string.Format(Resource1.mesConfigEmtpy, strAttributesName);
                        _AutoLine.SendTip(fix.FixtureID, Leaver.MES, fix.Errorr);
                        return false;
                    }
                    if (!SetAttributesValue(_mesInfo, strAttributesName, AttributesValue))
                    {
                        fix.Errorr = string.Format(Resource2.mesSetValueFailed, strAttributesName, AttributesValue);
                        _AutoLine.SendTip(fix.FixtureID, Leaver.MES, fix.Errorr);
                        return false;
                    }
                    // A name already present is overwritten instead of added. Setting ChannelID
                    // again for the next file therefore replaces the previous channel instead of
                    // throwing on a duplicate key.
                    if (_dicAttributesNameAndAttributesValue.ContainsKey(strAttributesName))
                    {
                        _dicAttributesNameAndAttributesValue[strAttributesName] = AttributesValue;
                    }
                    else
                    {
                        _dicAttributesNameAndAttributesValue.Add(strAttributesName, AttributesValue);
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // Covers exceptions raised outside SetAttributesValue, which handles its own.
                    // The short message goes to the tip and the full exception text to the error
                    // log.
                    fix.Errorr = string.Format(Resource1.mesProErr, ex.Message);
                    _AutoLine.SendTip(fix.FixtureID, Leaver.MES, fix.Errorr);
                    LogFile.LogErr(string.Format("添加Mes参数属性值时异常:{0}", ex.ToString()));
                    return false;
                }
            }
            /// <summary>
            /// 获取属性名的此方法封装，用于解决静态赋值问题，避免写错。
            /// </summary>
            /// <typeparam name="T"></typeparam>
            /// <param name="memberExpression"></param>
            /// <returns></returns>
            protected string GetMemberName<T>(Expression<Func<T>> memberExpression)
            {
                // The cast needs a bare member access such as () => _mesInfo.Site, which yields
                // "Site"; any other body shape throws InvalidCastException. Taking the name from
                // the expression keeps the string equal to the real property name that
                // SetAttributesValue looks up.
                MemberExpression expressionBody = (MemberExpression)memberExpression.Body;
                return expressionBody.Member.Name;
            }
            /// <summary>
            /// 封装 Communication 整体入口
            /// </summary>
            /// <returns></returns>
            protected bool CommunicationUrlConfig()
            {
                // ---- 封装 mes链接名字
                if (!AddAttributes(GetMemberName(() => _mesInfo.MesUserName), _config.MesUserName))
                {
                    // Login name, password and timeout come straight from config. A blank one
                    // stops the method before the URL is resolved.
                    return false;
                }
                // ---- 封装 mes链接密码
                if (!AddAttributes(GetMemberName(() => _mesInfo.MesPasswd), _config.MesPasswd))
                {
                    return false;
                }
                // ---- 封装 mes链接参数 overTime
                if (!AddAttributes(GetMemberName(() => _mesInfo.MesTimeOut), _config.MesTimeout))
                {
                    return false;
                }
                // 封装 mesURL
                string UrlTem = string.Empty;
                // GetMesUrl picks the address from the fixture, the config, the start mode and
                // _mesUrlType. Its failure sends mesUrlErr directly, because AddAttributes was
                // never reached.
                if (!AutoLine.GetMesUrl(fix, _config, _AutoLine._sysConfig.sysSet.StartModee, _mesUrlType, out UrlTem))
                {
                    fix.Errorr = Resource.mesUrlErr;
                    _AutoLine.SendTip(fix.FixtureID, Leaver.MES, fix.Errorr);
                    return false;
                }
                if (!AddAttributes(GetMemberName(() => _mesInfo.URL), UrlTem))
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// 封装 Resource 类型
            /// </summary>
            /// <returns></returns>
            protected bool AddAttributes_MesResource()
            {
                // ---- 封装 Resource
                string ResourceTem = string.Empty;
                // GetResource_ToFixID maps the fixture to its resource text through the ref
                // arguments. On failure, errFixtureID is placed into the Export10PPM1Send4 message
                // and fix.Errorr.
                int errFixtureID = 0;
                if (!_AutoLine.GetResource_ToFixID(
                        fix.FixtureID,
                        ref ResourceTem,
                        ref errFixtureID))
                {
                    fix.Errorr = string.Format(Resource1.Export10PPM1Send4, errFixtureID);
                    _AutoLine.SendTip(fix.FixtureID, Leaver.MES, fix.Errorr);

                    return false;
                }
                if (!AddAttributes(GetMemberName(() => _mesInfo.Resource), ResourceTem))
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// 封装 MesDcGroup 类型
            /// </summary>
            /// <returns></returns>
            protected bool AddAttributes_MesDcGroup()
            {
                //封装Dc_Group
                string Dc = "";
                // A configured MesDcGroup is used when it is not blank. Otherwise the group is
                // "*B" for a retest fixture and "*A" for any other.
                if (string.IsNullOrWhiteSpace(_config.MesDcGroup))
                {
                    if (fix.Retest)
                    {
                        Dc = "*B";
                    }
                    else
                    {
                        Dc = "*A";
                    }
                }
                else
                {
                    Dc = _config.MesDcGroup;
                }
                if (!AddAttributes(GetMemberName(() => _mesInfo.DcGroup), Dc))
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// 封装 operation 类型
            /// </summary>
            /// <returns></returns>
            protected bool AddAttributes_MesOperation()
            {
                string operationTem = "";
                // The start mode chooses one of three sources. When IsQHAutoProject is true,
                // GetDevStationToFixID is asked per fixture. The two listed StartMode values look
                // up mesOperator in DictFtsPostParamList by fix.AnalyticThrowFlowType. Every other
                // mode uses MesOperation from config. The chosen text still passes the blank check
                // in AddAttributes.
                if (SystemSet.IsQHAutoProject(_AutoLine._sysConfig.sysSet.StartModee))
                {
                    int errFixtureID = 0;
                    int errChlNumbel = 0;
                    string outstrOperation = string.Empty;
                    if (!_AutoLine.GetDevStationToFixID(fix.FixtureID,
                            ref outstrOperation,
                            ref errFixtureID,
                            ref errChlNumbel))
                    {
                        // On this failure the tip carries errFixtureID and errChlNumbel through
                        // uploadDataEmpty, and fix.Errorr is left unchanged.
                        _AutoLine.SendTip(fix.FixtureID, Leaver.MES, string.Format(Resource2.uploadDataEmpty, errFixtureID, errChlNumbel));
                        return false;
                    }
                    operationTem = outstrOperation;
                }
                else if (StartMode.启动化成清洗下线 == _AutoLine._sysConfig.sysSet.StartModee || StartMode.启动LGES分容下线 == _AutoLine._sysConfig.sysSet.StartModee)
                {
                    // A null dictionary and a missing flow-type key both lead to the
                    // uploadGetLocationErr tip and false.
                    if (_config.DictFtsPostParamList != null && _config.DictFtsPostParamList.ContainsKey(fix.AnalyticThrowFlowType))
                    {
                        operationTem = _config.DictFtsPostParamList[fix.AnalyticThrowFlowType].mesOperator;
                    }
                    else
                    {
                        _AutoLine.SendTip(fix.FixtureID, Leaver.MES, Resource.uploadGetLocationErr);
                        return false;
                    }
                }
                else
                {
                    //封装OPeration
                    operationTem = _config.MesOperation;
                }
                if (!AddAttributes(GetMemberName(() => _mesInfo.Operation), operationTem))
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// 封装 AddAttributes_MesControlSystemID 类型
            /// </summary>
            /// <returns></returns>
            protected bool AddAttributes_MesControlSystemID()
            {
                // ---- 封装 ControlSystemID
                string controlTem = "";
                // For the listed start modes, the two-digit value is the layer from
                // GetMesWantLayerNumber, so layer 3 gives "03". Otherwise it is the fixture
                // number, so fixture 7 gives "07".
                if (StartMode.启动底片清洗下线 == _AutoLine._sysConfig.sysSet.StartModee ||
                    SystemSet.IsQHAutoProject(_AutoLine._sysConfig.sysSet.StartModee) ||
                    SystemSet.IsL52AutoProject(_AutoLine._sysConfig.sysSet.StartModee) ||
                    SystemSet.IsC2AutoProject(_AutoLine._sysConfig.sysSet.StartModee) ||
                    StartMode.启动化成清洗下线 == _AutoLine._sysConfig.sysSet.StartModee ||
                    StartMode.启动LGES分容下线 == _AutoLine._sysConfig.sysSet.StartModee)
                {
                    int layer = _AutoLine.GetMesWantLayerNumber(fix);
                    controlTem = string.Format("{0:00}", layer);
                }
                else
                {
                    controlTem = string.Format("{0:00}", fix.FixtureID);
                }
                if (!AddAttributes(GetMemberName(() => _mesInfo.ControlSystemID), controlTem))
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// 封装 AddAttributes_MesTrayId 类型
            /// </summary>
            /// <returns></returns>
            protected bool AddAttributes_MesTrayId()
            {
                // ---- 封装 trayid
                if (string.IsNullOrWhiteSpace(fix.TrayCode))
                {   //当首次上传到MES时，查不到PT文件，或者PT配置错误，该时TrayCode为初始化值，可重新再次获取。
                    // A blank TrayCode is fetched again through GetTrayIdAndFlowType and written
                    // back to fix, so later calls for this fixture reuse it. The flow type
                    // returned alongside it is not kept.
                    string TrayCode = "", FixFlowType = "";
                    if (!_AutoLine.GetTrayIdAndFlowType(fix, ref TrayCode, ref FixFlowType))//改变了TrayCode
                    {
                        fix.Errorr = string.Format(Resource.getTrayCodeFailed);
                        _AutoLine.SendTip(fix.FixtureID, Leaver.MES, fix.Errorr);
                        return false;
                    }
                    fix.TrayCode = TrayCode;
                }
                if (!AddAttributes(GetMemberName(() => _mesInfo.TrayCode), fix.TrayCode))
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// 封装 T00 参数类型
            /// </summary>
            /// <returns></returns>
            protected bool AddAttributes_MesProcessfilePath()
            {
                // ---- 封装 processfilePath
                if (string.IsNullOrWhiteSpace(fix.CurrentUseProcedurePath))//检查是否为从文件夹里读到的参数，若不是，则再次去startup目录读取
                {
                    // An empty CurrentUseProcedurePath is refilled from the ini key
                    // CurrentUseProcedurePath plus the fixture number, for example
                    // CurrentUseProcedurePath5, and cached on fix. If that read is still empty,
                    // AddAttributes reports it as blank.
                    fix.CurrentUseProcedurePath = _AutoLine.ReadIniStr(
                        string.Format("CurrentUseProcedurePath{0}", fix.FixtureID), "");
                }
                if (!AddAttributes(GetMemberName(() => _mesInfo.ProcessfilePath), fix.CurrentUseProcedurePath))
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// 封装 AddAttributes_ICStartLeak 类型
            /// </summary>
            /// <returns></returns>
            protected bool AddAttributes_ICStartLeak()
            {
                // ---- 封装 IC START HV 漏气值 参数
                string ICStartLeak = _AutoLine.ReadIniStr(
                        string.Format("dLeakRate{0}", fix.FixtureID), "dLeakRateNull");
                // "dLeakRateNull" is the fallback passed to ReadIniStr for the key dLeakRate plus
                // the fixture number. Getting exactly that text back is treated as having no
                // stored leak value, which gives the dLeakRateNull tip.
                if (ICStartLeak == "dLeakRateNull")
                {
                    fix.Errorr = Resource.dLeakRateNull;
                    _AutoLine.SendTip(fix.FixtureID, Leaver.MES, fix.Errorr);
                    return false;
                }
                if (!AddAttributes(GetMemberName(() => _mesInfo.ICStartLeak), ICStartLeak))
                {   
                    return false;
                }
                return true;
            }
            /// <summary>
            /// mesRequestinfo 复制
            /// </summary>
            /// <param name="SaveMesInfo"></param>
            /// <returns></returns>
            public MesRequestInfo MesRequestInfoCopy(MesRequestInfo SaveMesInfo)
            {
                // Builds a fresh MesRequestInfo and uses SetAttributesValue to copy only
                // properties whose current value is a non-blank string. Every other property keeps
                // the value a new instance has. A property that fails to set is reported by tip
                // and skipped, and the copy carries on.
                MesRequestInfo mesInfoTem = new MesRequestInfo();
                try
                {
                    Type t = SaveMesInfo.GetType();
                    PropertyInfo[] PropertyList = t.GetProperties();
                    foreach (PropertyInfo item in PropertyList)
                    {
                        object value = item.GetValue(SaveMesInfo, null);
                        // The is-string test is false for null, so null values and non-string
                        // properties are both left out of the copy.
                        if (value is string)
                        {
                            string strVaule = value.ToString();
                            string FieldName = item.Name;
                            if (!string.IsNullOrWhiteSpace(strVaule) && !SetAttributesValue(mesInfoTem, FieldName, strVaule))
                            {
                                fix.Errorr = string.Format(Resource2.mesRequestinfoFailed, FieldName, strVaule);
                                _AutoLine.SendTip(fix.FixtureID, Leaver.MES, fix.Errorr);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception ends the loop early, and the partly filled copy is still
                    // returned.
                    LogFile.LogErr(" mesRequestinfo 复制 时异常：" + ex.ToString());
                }
                return mesInfoTem;
            }
            /// <summary>
            /// dicAttributesNameAndAttributesValue 复制
            /// </summary>
            /// <param name="dicAttributesNameAndAttributesValue"></param>
            /// <returns></returns>
            public Dictionary<string, string> dicAttributesNameAndAttributesValueCopy(Dictionary<string, string> dicAttributesNameAndAttributesValue)
            {
                // Copies entry by entry into a new dictionary, so later edits to
                // _dicAttributesNameAndAttributesValue do not reach the snapshot. A null source
                // throws inside the try, is logged, and yields an empty dictionary.
                Dictionary<string, string> SaveDicAttributesNameAndAttributesValue = new Dictionary<string, string>();
                try
                {
                    foreach (KeyValuePair<string, string> item in dicAttributesNameAndAttributesValue)
                    {
                        SaveDicAttributesNameAndAttributesValue.Add(item.Key, item.Value);
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr("dicAttributesNameAndAttributesValue 复制 时异常：" + ex.ToString());
                }
                return SaveDicAttributesNameAndAttributesValue;
            }
            /// <summary>
            /// 获取 chlNumbel 及 Bar 注释 
            /// </summary>
            /// <param name="mesInfo"> 传 _mesInfo </param>
            /// <returns></returns>
            protected string GetchlNumbelAndBar(MesRequestInfo mesInfo)
            {
                // Log prefix built from the request's ChannelID and StrBarcode. ChannelID "04" and
                // barcode "A1" give [chlNumbel]04[chlNumbel]&[Barcode]A1[Barcode]>>>.
                return string.Format("[chlNumbel]{0}[chlNumbel]&[Barcode]{1}[Barcode]>>>",
                        mesInfo.ChannelID,
                        mesInfo.StrBarcode);
            }
            #endregion
            #endregion
            #region mipostICResultEx 数据解析
            /// <summary>
            /// mipostICResultEx 数据解析，在基类的分析数据封装一个大体方法。
            /// </summary>
            /// <param name="AnalyDataType">分析数据类型</param>
            /// <param name="SingleCustomParameter">单个文件夹需要的步骤类参数 输入：文件全路径、文件备份路径、单个文件名；同时赋值_listAnalyData </param>
            /// <returns></returns>
            protected bool AnalyData_MipostICResultEx(AnalyType AnalyDataType, Func<string, string, string, bool> SingleCustomParameter)
            {
                // Adapts the per-file mipostICResultEx parameter step to the Func<string, bool>
                // shape that AnalyData_PE expects. A false return makes AnalyData_PE skip that
                // entry rather than stop.
                Func<string, bool> SingleNeedParameter = delegate (string SingleFileName)
                {
                    if (!InvokMipostICResultExNeedParameter_single(SingleFileName))
                    {
                        return false;
                    }
                    return true;
                };
                if (!AnalyData_PE(AnalyDataType, SingleNeedParameter, SingleCustomParameter))
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// miDataCollectForProcessLotForEach 数据解析.
            /// </summary>
            /// <param name="AnalyDataType">分析数据类型</param>
            /// <param name="SingleCustomParameter">单个文件夹需要的步骤类参数 输入：文件全路径、文件备份路径、单个文件名；同时赋值_listAnalyData </param>
            /// <returns></returns>
            protected bool AnalyData_MiDataCollectForProcessLotForEach(AnalyType AnalyDataType, Func<string, string, string, bool> SingleCustomParameter)
            {
                // Same adapter for miDataCollectForProcessLotForEach, whose per-file step sets SFC
                // and TrayCode instead of channel and barcode.
                Func<string, bool> SingleNeedParameter = delegate (string SingleFileName)
                {
                    if (!InvokMiDataCollectForProcessLotForEachNeedParameter_single(SingleFileName))
                    {
                        return false;
                    }
                    return true;
                };

                if (!AnalyData_PE(AnalyDataType, SingleNeedParameter, SingleCustomParameter))
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// 数据分析公共方法
            /// </summary>
            /// <param name="AnalyDataType">需要解析的数据类型</param>
            /// <param name="SingleNeedParameter">单个文件夹需要的步骤类参数</param>
            /// <param name="SingleCustomParameter">单个文件夹需要的自定义类靠busy参数 </param>
            /// <returns></returns>
            protected bool AnalyData_PE(AnalyType AnalyDataType, Func<string, bool> SingleNeedParameter, Func<string, string, string, bool> SingleCustomParameter)
            {
                // Validation runs before any entry is read: backup root, then data folder, then
                // step number. Any failure returns false with nothing appended to _listAnalyData.
                string strinfo = "";
                // 读取备份路径
                string strBackupPath = _config.TrayIDAndRetestPath;
                if (!Examine_BackupPath(strBackupPath))
                {
                    return false;
                }
                // 读取数据文件路径
                string strfilePath = fix.BaseDataPath;
                if (!Examine_filePath(strfilePath))
                {
                    return false;
                }
                // Stays 0 for IC, because GetProcessStep returns early for that type without
                // touching it.
                int nStepNum = default(int);
                if (!GetProcessStep(AnalyDataType, ref nStepNum))
                {
                    return false;
                }
                // -----封装单个文件夹，单个文件类型的需要的参数 单独封装的参数InvokeLog
                DirectoryInfo di = new DirectoryInfo(strfilePath);
                // The header log shows _mesInfo.Resource and fix.TrayCode as they stand before the
                // loop, that is, as the fixture-wide step left them.
                strinfo = string.Format(Resource2.analysisMesUploadParam, _mesInfo.Resource, fix.TrayCode);
                _AutoLine.LogMESHit(fix.FixtureID, Leaver.Info, _mesLogType, strinfo); //日志
                // GetFileSystemInfos returns both files and subfolders, and each is handled as one
                // entry by its name. An entry rejected by either delegate is skipped without a
                // return. A backup-path or parse failure returns false at once, leaving the
                // entries already appended in _listAnalyData.
                foreach (FileSystemInfo fsi in di.GetFileSystemInfos())
                {
                    string strSingleFilePath = fsi.FullName; //文件全路径
                    string strSingleBackupPath = "";
                    if (!GetBackupFilePath(strBackupPath, fsi.Name, ref strSingleBackupPath))
                    {
                        return false;
                    }
                    // ------使用自定义的参数，及MES URL 和一些步骤类的参数
                    if (SingleNeedParameter(fsi.Name))
                    {
                        // SingleCustomParameter receives the full path, the backup path and the
                        // name, in that order. It runs only when the standard per-file parameters
                        // succeeded.
                        if (SingleCustomParameter(strSingleFilePath, strSingleBackupPath, fsi.Name))
                        {
                            //分析并取出自定义参数值的测试数据
                            object objResult = null;
                            if (!Call_Dll_Analy(AnalyDataType, strSingleFilePath, strSingleBackupPath, nStepNum, out objResult))
                            {
                                return false;
                            }

                            strinfo = Resource.Export10PPM0LogMES2 + strSingleBackupPath;  //日志
                            _AutoLine.LogMESHit(fix.FixtureID, Leaver.Info, _mesLogType, GetchlNumbelAndBar(_mesInfo) + strinfo);   //日志

                            int iChannel;
                            // The ChannelID text is turned back into an int, so "04" looks up the
                            // key "4" in DictDVCurr and DictTotalCap. A non-numeric ChannelID
                            // leaves iChannel at 0 and looks up "0".
                            int.TryParse(_mesInfo.ChannelID, out iChannel);
                            // When the channel has no entry, DVCurr and TotalCap are reset to the
                            // defaults of a new request.
                            if (fix.DictDVCurr.ContainsKey(string.Format("{0}", iChannel)))
                            {
                                _mesInfo.DVCurr = fix.DictDVCurr[string.Format("{0}", iChannel)];
                            }
                            else
                            {
                                _mesInfo.DVCurr = new MesRequestInfo().DVCurr;
                            }
                            if (fix.DictTotalCap.ContainsKey(string.Format("{0}", iChannel)))
                            {
                                _mesInfo.TotalCap = fix.DictTotalCap[string.Format("{0}", iChannel)];
                            }
                            else
                            {
                                _mesInfo.TotalCap = new MesRequestInfo().TotalCap;
                            }

                            //添加解析到的结果到一个列表中
                            AnalyData analyDataTem = new AnalyData();
                            // Each entry stores copies, not the live _mesInfo or dictionary,
                            // because the next entry overwrites the per-file fields in those
                            // shared objects. Posting later reads these saved copies.
                            analyDataTem.strSingleFilePath = strSingleFilePath;
                            analyDataTem.SaveMesInfo = MesRequestInfoCopy(_mesInfo);
                            analyDataTem.SaveDicAttributesNameAndAttributesValue = dicAttributesNameAndAttributesValueCopy(_dicAttributesNameAndAttributesValue);
                            analyDataTem.objResult = objResult;
                            _listAnalyData.Add(analyDataTem);
                        }
                    }
                }
                // True means the whole listing was visited. _listAnalyData may still have gained
                // no entries if every entry was skipped.
                return true;
            }

            /// <summary>
            /// 调用dll 根据数据解析类型分析不同类型的数据 把解析到的结果赋值到objResult上
            /// </summary>
            /// <param name="AnalyDataType">分析数据类型</param>
            /// <param name="objResult">返回解析结果s</param>
            /// <param name="strSingleFilePath">single单个文件路径</param>
            /// <param name="strSingleBackupPath">single单个文件备份路径</param>
            /// <param name="nStepNum">工步</param>
            /// <returns></returns>
            protected bool Call_Dll_Analy(AnalyType AnalyDataType, string strSingleFilePath, string strSingleBackupPath, int nStepNum, out object objResult)
            {
                //开始解析数据
                string strMsg = ""; string strExMessage = "";
                // objResult starts as null. An unknown type reaches the default case, falls
                // through to the null check and returns false after a second tip.
                objResult = null;
                switch (AnalyDataType)
                {
                    // IC passes the fixture number and no step, while AG, BG and DG pass nStepNum
                    // instead. Each case logs before and after the call, including the message and
                    // exception text returned.
                    case AnalyType.IC:
                        CATL.MES.CellTest.CellICTestParams obj_IC_Result = new CATL.MES.CellTest.CellICTestParams();
                        LogFile.LogHit(string.Format("夹具{0}开始调用解析化成文件接口： ParseICLogFile 解析文件: {1}", fix.FixtureID, strSingleFilePath));
                        _AutoLine.AnalysisFormFile_IC(fix.FixtureID, strSingleFilePath, strSingleBackupPath, ref obj_IC_Result, out strMsg, out strExMessage);
                        LogFile.LogHit(string.Format("夹具{0}调用解析化成文件接口结束： ParseICLogFile 返回的消息 MSG：{1}  ExMessage: {2}", fix.FixtureID, strMsg, strExMessage));
                        objResult = obj_IC_Result;
                        break;
                    case AnalyType.AG:
                        CATL.MES.CellTest.CellAGTestParams obj_AG_Result = new CATL.MES.CellTest.CellAGTestParams();
                        LogFile.LogHit(string.Format("开始调用解析容量文件接口： ParseAGLogFile 解析文件: {0}", strSingleFilePath));
                        _AutoLine.AnalysisCapFile_AG(strSingleFilePath, strSingleBackupPath, nStepNum, ref obj_AG_Result, out strMsg, out strExMessage);
                        LogFile.LogHit(string.Format("调用解析容量文件接口结束： ParseAGLogFile 返回的消息 MSG：{0}  ExMessage: {1}", strMsg, strExMessage));
                        objResult = obj_AG_Result;
                        break;
                    case AnalyType.BG:
                        CATL.MES.CellTest.CellBGTestParams obj_BG_Result = new CATL.MES.CellTest.CellBGTestParams();
                        LogFile.LogHit(string.Format("开始调用解析容量文件接口： ParseBGLogFile 解析文件: {0}", strSingleFilePath));
                        _AutoLine.AnalysisCapFile_BG(strSingleFilePath, strSingleBackupPath, nStepNum, ref obj_BG_Result, out strMsg, out strExMessage);
                        LogFile.LogHit(string.Format("调用解析容量文件接口结束： ParseBGLogFile 返回的消息 MSG：{0}  ExMessage: {1}", strMsg, strExMessage));
                        objResult = obj_BG_Result;

                        break;
                    case AnalyType.DG:
                        CATL.MES.CellTest.CellDGTestParams obj_DG_Result = new CATL.MES.CellTest.CellDGTestParams();
                        LogFile.LogHit(string.Format("开始调用解析容量文件接口： ParseDGLogFile 解析文件: {0}", strSingleFilePath));
                        _AutoLine.AnalysisCapFile_DG(strSingleFilePath, strSingleBackupPath, nStepNum, ref obj_DG_Result, out strMsg, out strExMessage);
                        LogFile.LogHit(string.Format("调用解析容量文件接口结束： ParseDGLogFile 返回的消息 MSG：{0}  ExMessage: {1}", strMsg, strExMessage));
                        objResult = obj_DG_Result;
                        break;
                    default:
                        _AutoLine.SendTip(fix.FixtureID, Leaver.MES, string.Format(Resource1.dllNoType, AnalyDataType.ToString()));
                        break;
                }

                // The bool the parsers return is not checked here; only a null result counts as
                // failure. This also catches a parser that sets its ref result to null.
                if (objResult == null)
                {
                    _AutoLine.SendTip(fix.FixtureID, Leaver.MES, Resource.dllNull);
                    return false;
                }
                return true;
            }
            /// <summary>
            /// 验证备份文件
            /// </summary>
            /// <returns></returns>
            protected bool Examine_BackupPath(string strBackupPath)
            {
                // A blank setting is rejected before the file system is touched.
                if (string.IsNullOrWhiteSpace(strBackupPath))
                {
                    fix.Errorr = string.Format(Resource.TherrPT0Send11);
                    _AutoLine.SendTip(fix.FixtureID, Leaver.MES, fix.Errorr);
                    return false;
                }
                DirectoryInfo diBackup = new DirectoryInfo(strBackupPath);
                try
                {
                    // Create is attempted even when the folder already exists. Its exception is
                    // only logged, and the Exists check below decides the result.
                    diBackup.Create();
                }
                catch (Exception ex)
                {
                    LogFile.LogErr("备份测试数据的文件目录 创建异常:" + ex.ToString());
                }
                if (diBackup.Exists == false)
                {
                    fix.Errorr = string.Format(Resource1.TherrPT1Send7, strBackupPath);
                    _AutoLine.SendTip(fix.FixtureID, Leaver.MES, fix.Errorr);
                    return false;
                }
                return true;
            }
            /// <summary>
            /// 验证需要解析数据文件（和备份目录中的文件一样）
            /// </summary>
            /// <param name="strfilePath"></param>
            /// <returns></returns>
            protected bool Examine_filePath(string strfilePath)
            {
                // Three cases are checked in turn: blank path, missing folder and empty folder.
                // Each one sets fix.Errorr and sends its own tip.
                if (string.IsNullOrWhiteSpace(strfilePath))
                {
                    fix.Errorr = Resource.examineFileFailed;
                    _AutoLine.SendTip(fix.FixtureID, Leaver.MES, fix.Errorr);
                    return false;
                }
                DirectoryInfo di = new DirectoryInfo(strfilePath);
                if (false == di.Exists)
                {
                    fix.Errorr = Resource.TherrPT0Send10 + ":" + strfilePath;
                    _AutoLine.SendTip(fix.FixtureID, Leaver.MES, fix.Errorr);
                    return false;
                }
                else
                {
                    if (di.GetFileSystemInfos().Count() == 0) //文件夹存在，文件不存在(去除这种情况)
                    {
                        fix.Errorr = string.Format(Resource1.TherrPT1Send8, strfilePath);
                        _AutoLine.SendTip(fix.FixtureID, Leaver.MES, fix.Errorr);
                        return false;
                    }
                }
                return true;
            }
            /// <summary>
            /// 获取当前设置的工步步值
            /// </summary>
            /// <returns></returns>
            protected bool GetProcessStep(AnalyType AnalyDataType, ref int nStepNum)
            {
                // IC parsing needs no step, so nStepNum keeps the caller's value. For other types,
                // a blank fix.ProcessStep is reloaded from the ini key ProcessStep plus the
                // fixture number and cached on fix. A value of "3" then sets nStepNum to 3.
                if (AnalyType.IC == AnalyDataType)
                {
                    return true;
                }
                if (string.IsNullOrWhiteSpace(fix.ProcessStep))
                {
                    fix.ProcessStep = _AutoLine.ReadIniStr(string.Format("ProcessStep{0}", fix.FixtureID), "");
                    if (string.IsNullOrWhiteSpace(fix.ProcessStep))
                    {
                        _AutoLine.SendTip(fix.FixtureID, Leaver.MES, Resource.Export10PPM0Send4);
                        return false;
                    }
                }
                nStepNum = int.Parse(fix.ProcessStep);
                return true;
            }
            /// <summary>
            /// 获取文件备份路径
            /// </summary>
            /// <param name="strBackupPath">备份路径根目录</param>
            /// <param name="strFileName">具体文件名，包括后缀名</param>
            /// <param name="strBackupFilePath">目标值</param>
            /// <returns></returns>
            protected bool GetBackupFilePath(string strBackupPath, string strFileName, ref string strBackupFilePath)
            {
                // The path is the root, a backslash, a segment that SharedBackupPathSegment adds
                // to the ref string, then the file name. It returns false when that segment fails.
                strBackupFilePath = strBackupPath + "\\";
                if (!_AutoLine.SharedBackupPathSegment(fix, ref strBackupFilePath))
                {
                    return false;
                }
                strBackupFilePath = strBackupFilePath + strFileName;
                return true;
            }
            #endregion
            #region mipostICResultExResponse方法兼容 (10PPM共享使用 (WCF webservice 调用接口))
            /// <summary>
            /// (10PPM共享使用)WCF webservice 调用接口
            /// </summary>
            /// <param name="mesOpera"></param>
            /// <param name="UploadIsOk">记录MES是否成功 上抛到MES</param>
            /// <returns></returns>
            protected bool mipostICResultExResponse_PostData(eMesOpera mesOpera, ref bool UploadIsOk)
            {
                // Posts one saved entry through the WCF reference and copies the code and message
                // from postRE.@return into prv when that block is present. IsPostResponseReturn
                // false marks a response without it. The poster's bool is returned in both cases,
                // so the call result and the response details reach PostData_PE separately.
                Func<MesRequestInfo, object, postResponseValue, string, bool>
                        PostDataResult = delegate (MesRequestInfo SaveMesInfo, object objResult, postResponseValue prv, string strChlNumbel)
                        {
                            WebReference_postIC.mipostICResultExResponse postRE = new WebReference_postIC.mipostICResultExResponse();
                            bool blTemu = _AutoLine.PostAnalyFileResult(fix, SaveMesInfo, objResult, mesOpera,
                                                                        ref postRE,
                                                //日志扩充
                                                                        strChlNumbel);
                            if (postRE.@return == null)
                            {
                                prv.IsPostResponseReturn = false;
                                return blTemu;
                            }
                            prv.IsPostResponseReturn = true;
                            prv.postResponseCode = postRE.@return.code;
                            prv.postResponseMessage = postRE.@return.message;
                            return blTemu;
                        };
                // PostData_PE returns true once its loop ends, so the per-entry upload outcome
                // travels back in UploadIsOk rather than in this return value.
                if (!PostData_PE(PostDataResult, ref UploadIsOk))
                {
                    return false;
                }
                return true;
            }
            #endregion
            #region postICResultExResponse方法兼容 (10PPM共享使用 (web.xml 调用接口))
            /// <summary>
            ///  (10PPM共享使用)web.xml 调用接口上抛
            /// </summary>
            /// <returns></returns>
            protected bool postICResultExResponse_PostData(eMesOpera mesOpera, ref bool UploadIsOk)
            {
                // Same shape as the WCF variant, but posting through WebReference and
                // PostAnalyFileResult_postIC.
                Func<MesRequestInfo, object, postResponseValue, string, bool>
                        PostDataResult = delegate (MesRequestInfo SaveMesInfo, object objResult, postResponseValue prv, string strChlNumbel)
                        {
                            // --- 上传
                            WebReference.postICResultResponse postRE = new WebReference.postICResultResponse();
                            // 10ppm共享功能，在里面根据开启的软件类型调用不同接口。
                            bool blTemu = _AutoLine.PostAnalyFileResult_postIC(fix, SaveMesInfo, objResult, mesOpera,
                                                                        ref postRE,
                                                //日志扩充
                                                                        strChlNumbel);
                            if (postRE.@return == null)
                            {
                                prv.IsPostResponseReturn = false;
                                return blTemu;
                            }
                            prv.IsPostResponseReturn = true;
                            prv.postResponseCode = postRE.@return.code;
                            prv.postResponseMessage = postRE.@return.message;
                            return blTemu;
                        };
                if (!PostData_PE(PostDataResult, ref UploadIsOk))
                {
                    return false;
                }
                return true;
            }
            #endregion
            /// <summary>
            /// miDataCollectForProcessLotForEach 数据上传.
            /// </summary>
            /// <param name="mesOpera"></param>
            /// <param name="UploadIsOk"></param>
            /// <returns></returns>
            protected bool miDataCollectForProcessLotForEach_PostData(eMesOpera mesOpera, ref bool UploadIsOk)
            {
                // Same shape again, posting through PostShortingAnalyFileResult with the
                // miDataCollectForProcessLotForEach response type.
                Func<MesRequestInfo, object, postResponseValue, string, bool>
                        PostDataResult = delegate (MesRequestInfo SaveMesInfo, object objResult, postResponseValue prv, string strChlNumbel)
                        {
                            WebReference_CollectForProcess.miDataCollectForProcessLotForEachResponse postRE = new WebReference_CollectForProcess.miDataCollectForProcessLotForEachResponse();
                            bool blTemu = _AutoLine.PostShortingAnalyFileResult(fix, SaveMesInfo, objResult, mesOpera,
                                                                        ref postRE,
                                                //日志扩充
                                                                        strChlNumbel);
                            if (postRE.@return == null)
                            {
                                prv.IsPostResponseReturn = false;
                                return blTemu;
                            }
                            prv.IsPostResponseReturn = true;
                            prv.postResponseCode = postRE.@return.code;
                            prv.postResponseMessage = postRE.@return.message;
                            return blTemu;
                        };
                if (!PostData_PE(PostDataResult, ref UploadIsOk))
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// 数据上传公共方法.
            /// </summary>
            /// <param name="PostDataResult"></param>
            /// <param name="UploadIsOk"></param>
            /// <returns></returns>
            protected bool PostData_PE(Func<MesRequestInfo, object, postResponseValue, string, bool> PostDataResult, ref bool UploadIsOk)
            {
                // Cleared first, so fix.dicChlAndMesAnalyticThrowParameter carries nothing from an
                // earlier pass into this one.
                fix.dicChlAndMesAnalyticThrowParameter.Clear();
                // --- 打印日志信息 基本信息
                string strinfo = string.Format(Resource2.analysisMesUploadParam, _mesInfo.Resource, fix.TrayCode);
                _AutoLine.LogMESHit(fix.FixtureID, Leaver.Info, _mesLogType, strinfo);

                // ChlNumbel is the 1-based position in _listAnalyData, not the channel from the
                // file name. The third entry gets 3 even if its ChannelID is "07".
                int ChlNumbel = 1;
                // Entries are posted in the order AnalyData_PE appended them, which is the order
                // of the folder listing.
                foreach (var item in _listAnalyData)
                {
                    //------------日志扩充
                    // chlNumbel Bar 显示   日志输出
                    string tem = GetchlNumbelAndBar(item.SaveMesInfo);
                    // 打印每个上抛数字都属性及具体值
                    PrintUploadMesParameterInfo(item, tem);

                    // A fresh postResponseValue for each entry keeps code and message from the
                    // previous response from carrying over.
                    postResponseValue prv = new postResponseValue();
                    bool PostResult = false;
                    // --- 记录上传开始时间
                    DateTime dtBeforeUploadTime = DateTime.Now;

                    // The start time is taken immediately before this call and passed, with the
                    // result and prv, to postResponseResultPrint. That is the only step here that
                    // receives UploadIsOk by ref.
                    PostResult = PostDataResult(item.SaveMesInfo, item.objResult, prv, tem);

                    postResponseResultPrint(prv, dtBeforeUploadTime, PostResult, ChlNumbel, item.strSingleFilePath, ref UploadIsOk, tem);
                    ChlNumbel++;
                }
                // Returned once every entry has been posted; the outcomes of single posts are not
                // reflected in this value.
                return true;
            }
        }
        #endregion
    }
}
