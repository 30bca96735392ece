/*
 * Plain data shapes exchanged with remote services: ERP login, upload bodies for calibration
 * sample rows and KB segment rows, task completion, identity-token requests, work-order and
 * language bindings, language-switch records, asset lookups and a serial-number check result. The
 * classes hold only public fields and no logic. Every list field starts as an empty list, so a
 * freshly built upload body has zero rows rather than null and callers can add rows at once. The
 * offline task record bundles device identity, versions, ranges, sample rows and calibration point
 * details for saving and later upload.
 */
using System;
using System.Collections.Generic;
using Common.Cail;

namespace DorveMex.BLL
{
    /// <summary>ERP 登录(校准接口账号)的请求</summary>
    public class NsapLoginType
    {
        /// <summary>
        /// Fields of these request and response shapes are null until set, because none of them has
        /// an initializer.
        /// </summary>
        public string account;
        public string password;
        public string appKey;
    }

    /// <summary>ERP 登录的回应</summary>
    public class NsaapResponeType
    {
        public string code;
        public string message;
        public string token;
    }

    /// <summary>校准实时数据的一行(sample 接口)</summary>
    [Serializable]
    public class RtSampleValue
    {
        public string guid;
        public long task_sub_id;
        public short seq_id;
        public int cail_count;
        public int cali_point;
        public int action;
        /// <summary>
        /// Stored as a single byte, so the value must fit in 0 to 255.
        /// </summary>
        public byte state;
        public double range;
        public double control_value;
        public double sampling_value;
        public double measured_value;
        public double cali_scale;
        public byte conclusion;
        public short err_code;
        public float temperature;
        public float rh;
        public int rtt;
        public long upd_dt;
    }

    /// <summary>实时数据的上传体</summary>
    public class GetRtSampleValueUpload
    {
        public long task_id;
        /// <summary>
        /// Callers append rows to this list; it starts empty, so an upload built without rows sends
        /// zero rows rather than a null list.
        /// </summary>
        public List<RtSampleValue> data = new List<RtSampleValue>();
    }

    /// <summary>上传接口的通用回应</summary>
    public class GetRtSampleValueRes
    {
        public bool success;
        public string message;
    }

    /// <summary>一段 KB 的上传行(sample_kb 接口)</summary>
    public class KBData
    {
        public string guid;
        public long task_sub_id;
        public int cail_count;
        public byte state;
        public double range;
        public int segment_id;
        public double lowpoint_value;
        public double highpoint_value;
        /// <summary>
        /// The four K/B values are whole numbers (int), not doubles, unlike the point values above.
        /// </summary>
        public int AD_K_value;
        public int AD_B_value;
        public int DA_K_value;
        public int DA_B_value;
        public byte conclusion;
        public short err_code;
        public long upd_dt;
    }

    public class GetKBValueUpload
    {
        public long task_id;
        /// <summary>
        /// Starts empty like the sample upload list; rows are added by the caller before sending.
        /// </summary>
        public List<KBData> data = new List<KBData>();
    }

    public class GetKBValueRes
    {
        public bool success;
        public string message;
    }

    /// <summary>校准任务完成(complete_conclusion_betch 接口)的一项</summary>
    public class CaliTaskFinishedReq
    {
        public long task_id;
    }

    public class CaliTaskFinishedRes
    {
        public bool success;
        public string message;
    }

    /// <summary>校准点的动作</summary>
    public enum LakeOpType
    {
        /// <summary>
        /// The members are numbered explicitly from 1, so default(LakeOpType), which is 0, matches
        /// no named action.
        /// </summary>
        LAKEOP_Cali = 1,
        LAKEOP_SampleCheck = 2,
        LAKEOP_SampleCheckGroup = 3,
    }

    /// <summary>下位机校准任务信息(离线保存并上传)</summary>
    [Serializable]
    public class XwjCaliTaskInfo
    {
        public string DeviceType;
        public int unit_id;
        public int chlCounts;
        public string production_code;
        public string low_guid;
        public string low_ver;
        public string mid_guid;
        public string mid_ver;
        public string lang_set;
        /// <summary>
        /// Starts empty; the offline task record fills it with range values before it is saved.
        /// </summary>
        public List<double> ListCurrRange = new List<double>();
        /// <summary>
        /// RtSampleValue carries [Serializable], so these rows can be serialized together with this
        /// record.
        /// </summary>
        public List<RtSampleValue> ListSampleValues = new List<RtSampleValue>();
        public long work_clothes_online_time;
        public long multimeter_online_time;
        public short cali_point_set;
        public List<CaliPointDetail> cali_point_detail = new List<CaliPointDetail>();
        public string computer_name;
        public string calibration_ver;
        /// <summary>
        /// A DateTime field that is never set holds DateTime.MinValue.
        /// </summary>
        public DateTime CaliStartTime;
        public float current_precis_range;
        public float voltage_precis_range;
    }

    /// <summary>身份服务(BI)取 token 的请求</summary>
    public class GUIDLoginType
    {
        public string ClientCode;
        /// <summary>
        /// Null until assigned, since array fields get no initializer here.
        /// </summary>
        public string[] Scope;
        public string Signature;
        public long Timestamp;
    }

    public class GUIDLoginRes
    {
        public int code;
        public string message;
        public GUIDLoginData data;
    }

    public class GUIDLoginData
    {
        public string accessToken;
    }

    /// <summary>下位机的工单与语言绑定</summary>
    public class WOAndeLangBind
    {
        public string guid;
        public string wo;
        public string lg;
    }

    public class GetWOAndLanguageRes
    {
        public int code;
        public string message;
        public WOAndLanguageData data;
    }

    public class WOAndLanguageData
    {
        /// <summary>
        /// Starts empty, so a response with no bindings can be looped over without a null check
        /// unless the field is replaced by null.
        /// </summary>
        public List<WOAndeLangBind> devBindInfo = new List<WOAndeLangBind>();
    }

    /// <summary>下位机语言切换记录的上传</summary>
    public class XWJModifyLangUpload
    {
        public string devGuid;
        public string productGuid;
        public string language;
        public bool switchStatus;
        /// <summary>
        /// Holds DateTime.MinValue if the record is sent without the switch time being set.
        /// </summary>
        public DateTime switchDateTime;
        public string switchUser;
    }

    public class XWJModifyLangRes
    {
        public int code;
        public string message;
    }

    /// <summary>资产接口的回应</summary>
    public class GetAssetsByMesReq
    {
        public bool Success;
        public string ErrorCode;
        public string ErrorMessage;
        public AssetsDetailModel Data;
    }

    /// <summary>资产详情</summary>
    public class AssetsDetailModel
    {
        public string AssetsNo;
        public string AssetsName;
        public string SerialNumber;
    }

    public class GetShuntAssetsResponse
    {
        public bool Success;
        public string ErrorCode;
        public string ErrorMessage;
        /// <summary>
        /// Starts as an empty list; assigning null to it would undo that default.
        /// </summary>
        public List<ShuntAssetDatas> Data = new List<ShuntAssetDatas>();
    }

    /// <summary>分流器资产</summary>
    public class ShuntAssetDatas
    {
        public int category_type;
        public string AssetsNo;
    }

    /// <summary>下位机序列号检查的结果</summary>
    public class SerialSave
    {
        public string Guid;
        public string SerialNumber;
        /// <summary>
        /// A new result counts as normal until a check sets this to false; AbnormalString has no
        /// initializer and stays null until set.
        /// </summary>
        public bool Normalflag = true;
        public string AbnormalString;
    }
}
