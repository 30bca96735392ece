/*
 * Posts a channel's status record as JSON over HTTP. UploadPost copies the channel's device, unit
 * and channel IDs as strings into a ChlInfo, together with the status fields it is given. It
 * serializes the object with Json.NET, logs the body, sends it through HttpHelper.Post and returns
 * that call's result unchanged.
 */
using System;
using System.Text;

using Newtonsoft.Json;

using Common;

using Common.Helper;

namespace Network
{
    [Serializable]
    public class TDMSPost
    {
        [Serializable]
        public class ChlInfo
        {
            string _DevID,
                _UnitID,
                _ChlID,
                _Status,
                _DataTime,
                _LogCode,
                _detail;
            public string DevID
            {
                get { return _DevID; }
                set { _DevID = value; }
            }
            public string UnitID
            {
                get { return _UnitID; }
                set { _UnitID = value; }
            }
            public string ChlID
            {
                get { return _ChlID; }
                set { _ChlID = value; }
            }
            public string Status
            {
                get { return _Status; }
                set { _Status = value; }
            }
            public string DataTime
            {
                get { return _DataTime; }
                set { _DataTime = value; }
            }
            public string LogCode
            {
                get { return _LogCode; }
                set { _LogCode = value; }
            }
            public string detail
            {
                get { return _detail; }
                set { _detail = value; }
            }
            /// <summary>
            /// Each argument is stored as it is; a null string serializes as JSON null.
            /// </summary>
            public ChlInfo(
                string StrDevID, string StrUnitID, string StrChlID, string StrStatus
                , string StrDataTime, string StrLogCode, string Strdetail
            )
            {
                DevID = StrDevID;
                UnitID = StrUnitID;
                ChlID = StrChlID;
                Status = StrStatus;
                DataTime = StrDataTime;
                LogCode = StrLogCode;
                detail = Strdetail;
            }
        }

        public static HttpReturnPack UploadPost(
            Channel chl,
            String StrStatus,
            String StrDataTime,
            String StrLogCode,
            String Strdetail,
            string StrUrl,
            Encoding encode,
            int TimeOut,
            string strContentType)
        {
            HttpHelper hh = new HttpHelper();
            bool bReturn2 = true;
            string strPostData = JsonConvert.SerializeObject(new ChlInfo(chl.DevID.ToString(), chl.UnitID.ToString(), chl.ChlID.ToString(), StrStatus, StrDataTime, StrLogCode, Strdetail));
            LogFile.LogHit(strPostData);
            // StrUrl, encode, strContentType and TimeOut are passed straight to HttpHelper.Post;
            // bReturn2 starts as true and is passed by reference.
            HttpReturnPack chr = hh.Post(StrUrl, strPostData, encode, strContentType, TimeOut, ref bReturn2);
            return chr;
        }
    }
}
