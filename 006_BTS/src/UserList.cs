/*
 * Rebuilds the local userinfo table from a remote worker list. UpdataUserInfo first loads the
 * permission groups from the usergroup table into _sysUserGroup. GetUserGroup then gets a token
 * with the configured login, posts for the worker list with that token in a header, and replaces
 * the userinfo rows in one SQL batch. Each worker's access level is mapped to a group name through
 * DicLevel and kept only when that group was loaded. The Client setter must be called before
 * either public method, because both use _client.SvrIP and the client type chooses MySqlHelper9 or
 * MySqlHelper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Common;
using Common.Helper;
using Network;
using Common.Resource;
using Newtonsoft.Json;

namespace BTS
{
    public class UserList
    {
        private SysConfigParam _sysConfig;
        private IClient _client;
        public IClient Client { set => _client = value; }
        /// <summary>
        /// Group rows read by OnGetPopedom; GetUserGroup only checks whether a group name occurs
        /// here. Nothing here clears the list, so each UpdataUserInfo call appends the groups
        /// again; duplicates do not change the Any check.
        /// </summary>
        private List<UserInfoData> _sysUserGroup = new List<UserInfoData>();
        public UserList(SysConfigParam sysConfig)
        {
            _sysConfig = sysConfig;
        }

        /// <summary>
        /// Permission groups must be loaded before the rebuild, because GetUserGroup keeps only
        /// levels whose mapped name is one of them. Returns false if the token or the user list
        /// cannot be fetched, or the table cannot be written.
        /// </summary>
        public bool UpdataUserInfo()
        {
            var UploadOrDownLoad = _sysConfig.sysSet.UpLoadServerIP;
            OnGetPopedom();
            return GetUserGroup();
        }

        /// <summary>
        /// 获取通道权限组
        /// </summary>
        private bool GetUserGroup()
        {
            string strToken = string.Empty;
            List<ClinkList> listUser = new List<ClinkList>();
            bool returnValue = GetToken(ref strToken);
            if (!returnValue)
            {
                return false;
            }
            returnValue = GetUserList(listUser, strToken);
            if (!returnValue)
            {
                return false;
            }
            //按照权限重包
            var DataLevel = listUser.GroupBy(table => table.access_level)
                .Select(newTable => newTable);
            // The delete runs only after both web calls have succeeded, so a failed fetch leaves
            // the existing accounts in place.
            // The delete and the insert run as one transaction, so a failed insert keeps the old rows.
            string strSql = "START TRANSACTION;DELETE FROM userinfo;";
            strSql += "insert into `userinfo` (`user_name`,`pass_word`,`email`,`groupname`,`remark`) values";
            // The fixed accounts of the setting DicFixedUser are written on every rebuild, so the
            // table still holds them when no worker maps to a group.
            foreach (var fixedUser in _sysConfig.sysSet.DicFixedUser)
            {
                // Fixed account: the key goes to both user_name and groupname and the value to
                // pass_word, while email and remark stay empty.
                strSql += "('" + EscapeSql(fixedUser.Key) + "','" + EscapeSql(fixedUser.Value) + "','','" + EscapeSql(fixedUser.Key) + "',''),";
            }
            // Workers are grouped by access_level. Example: workers A at level "1" and B at level
            // "3", DicLevel maps only "1" to "Op", and usergroup holds "Op". A becomes ('A', A's
            // card_id, '', 'Op', ''), and B is dropped because GetLevel returns an empty string.
            foreach (var dataValue in DataLevel)
            {
                string LevelName = GetLevel(dataValue.Key);
                if (string.IsNullOrWhiteSpace(LevelName))
                {
                    continue;
                }
                if (_sysUserGroup.Any(p => p.groupname == LevelName))
                {
                    foreach (var item in dataValue)
                    {
                        // Worker row: work_id becomes user_name and card_id becomes pass_word.
                        strSql += "('" + EscapeSql(item.work_id) + "','" + EscapeSql(item.card_id) + "','','" + EscapeSql(LevelName) + "',''),";
                    }
                }
            }
            // Removes the comma after the last tuple, so "...,'g','')," ends as "...,'g','')"
            // before ";COMMIT;" is appended.
            strSql = strSql.TrimEnd(',');
            strSql += ";COMMIT;";
            // Both helpers get the same SQL; the client type alone picks which one runs. Either
            // gives -1 when the statement fails.
            int nResult;
            if (_client is Client9)
            {
                nResult = MySqlHelper9.ExecuteNonQuery(_client.SvrIP, strSql);
            }
            else
            {
                nResult = MySqlHelper.ExecuteNonQuery(_client.SvrIP, strSql);
            }
            // Zero affected rows still counts as success; only a negative result fails.
            return nResult >= 0;
        }
        /// <summary>
        /// Doubles backslashes and single quotes so values stay inside the '...' literals: it's
        /// becomes it''s and a\b becomes a\\b. A null becomes an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return (value ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");
        }
        /// <summary>
        /// Maps an access level to a group name through DicLevel. An unknown level gives an empty
        /// string, which GetUserGroup skips.
        /// </summary>
        private string GetLevel(string strLevel)
        {
            string ResultLevel = string.Empty;
            if (_sysConfig.sysSet.DicLevel.ContainsKey(strLevel))
            {
                ResultLevel = _sysConfig.sysSet.DicLevel[strLevel];
            }
            return ResultLevel;
        }
        /// <summary>
        /// On success strData holds the Authorization value with its first seven characters (the
        /// length of "Bearer ") removed, so "Bearer abc123" gives "abc123"; the prefix itself is
        /// not checked. Any exception, including a missing Authorization or one shorter than seven
        /// characters, is logged and gives false, leaving strData unchanged.
        /// </summary>
        private bool GetToken(ref string strData)
        {
            try
            {
                string strResult= string.Empty;
                string TokenStr = "Bearer ";
                var param = new Token()
                {
                    loginName = _sysConfig.sysSet.LogInName,
                    password = _sysConfig.sysSet.LogInPwd
                };
                string json = JsonConvert.SerializeObject(param);
                // The log gets a copy with the password masked; the unmasked json is what gets
                // posted.
                LogFile.LogHit(JsonConvert.SerializeObject(new Token() { loginName = param.loginName, password = "***" }));
                // In either debug mode a canned reply replaces the POST to TokenAddress.
                if (Common.TestSimuIni.IsBTSClientDebug() || Common.TestSimuIni.IsDeBugMode())
                {
                    strResult = "{\"Authorization\": \"Bearer <token>\"}";
                }
                else
                {
                    strResult = HttpHelper.HttpPostToJsWeb(_sysConfig.sysSet.TokenAddress, json, "application/json");
                }
                LogFile.LogHit(strResult);
                TokenResult tokenResult = JsonConvert.DeserializeObject<TokenResult>(strResult);
                strData = tokenResult.Authorization.Substring(TokenStr.Length);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Posts the resource and site ids with the token in a header named by TokeNname, and
        /// appends a copy of each returned entry to listUser. Gives false on an empty reply, on
        /// Success false, or on any exception such as a missing Data or list.
        /// </summary>
        private bool GetUserList(List<ClinkList> listUser, string strToken)
        {
            try
            {
                string strResult = string.Empty;
                Dictionary<string, string> dicHead = new Dictionary<string, string>();
                dicHead[_sysConfig.sysSet.TokeNname] = strToken;
                var param = new CLink()
                {
                    device_resource_id = _sysConfig.sysSet.GetUserResource,
                    base_id = _sysConfig.sysSet.GetUserSite,
                };
                string json = JsonConvert.SerializeObject(param);
                LogFile.LogHit(json);
                // As in GetToken, debug modes use a canned list instead of posting to UserAddress.
                if (Common.TestSimuIni.IsBTSClientDebug() || Common.TestSimuIni.IsDeBugMode())
                {
                    strResult = "{\"Success\":true,\"ErrorCode\":0,\"Msg\":\"查询成功!\",\"Data\":{\"timestamp\":1706410234159,\"list\":[{\"work_id\":\"10000001\",\"access_level\":\"1\",\"card_id\":\"1000000001\"},{\"work_id\":\"10000002\",\"access_level\":\"1\",\"card_id\":\"1000000002\"},{\"work_id\":\"10000003\",\"access_level\":\"1\",\"card_id\":\"1000000003\"},{\"work_id\":\"10000004\",\"access_level\":\"1\",\"card_id\":\"1000000004\"},{\"work_id\":\"10000005\",\"access_level\":\"3\",\"card_id\":\"1000000005\"},{\"work_id\":\"10000006\",\"access_level\":\"1\",\"card_id\":\"1000000006\"},{\"work_id\":\"10000007\",\"access_level\":\"1\",\"card_id\":\"1000000007\"},{\"work_id\":\"10000008\",\"access_level\":\"4\",\"card_id\":\"1000000008\"},{\"work_id\":\"10000009\",\"access_level\":\"1\",\"card_id\":\"1000000009\"}],\"device_resource_id\":\"AUSWA004\"}}";
                }
                else
                {
                    strResult = HttpHelper.HttpPostToJsWeb(_sysConfig.sysSet.UserAddress, json, "application/json", null, dicHead);
                }
                LogFile.LogHit("返回值：" + strResult);
                if (string.IsNullOrWhiteSpace(strResult))
                {
                    return false;
                }
                ClinkResult cLinkResult = JsonConvert.DeserializeObject<ClinkResult>(strResult);
                if (cLinkResult.Success == false)
                {
                    return false;
                }
                foreach (var item in cLinkResult.Data.list)
                {
                    ClinkList newClink = new ClinkList();
                    newClink.work_id = item.work_id;
                    newClink.access_level = item.access_level;
                    newClink.card_id = item.card_id;
                    listUser.Add(newClink);
                }
                return true;

            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetUserList()" + ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// 从数据库中获取权限组信息
        /// </summary>
        public void OnGetPopedom()
        {
            string strSql = "select * from usergroup";
            DataView dv = null;
            // A null or empty view leaves _sysUserGroup as it was; with no groups, GetUserGroup
            // drops every worker and writes only the fixed accounts.
            if (_client is Client9)
            {
                dv = MySqlHelper9.Execute(_client.SvrIP, strSql);
            }
            else
            {
                dv = MySqlHelper.Execute(_client.SvrIP, strSql);
            }
            if (dv != null && dv.Count > 0)
            {
                for (int i = 0; i < dv.Count; ++i)
                {
                    UserInfoData dataInfo = new UserInfoData();
                    // Sql.ParseStr reads the named column of row i; of these fields, GetUserGroup
                    // uses only groupname.
                    dataInfo.groupname = Sql.ParseStr(dv, i, "groupname");
                    dataInfo.popedomcode = Sql.ParseStr(dv, i, "popedomcode");
                    dataInfo.isadmin = Sql.ParseStr(dv, i, "isadmin");
                    dataInfo.remark = Sql.ParseStr(dv, i, "remark");
                    dataInfo.popedomcodeex = Sql.ParseStr(dv, i, "popedomcodeex");
                    _sysUserGroup.Add(dataInfo);
                }
            }
        }

        /// <summary>
        /// Request body for the token call.
        /// </summary>
        [Serializable]
        public class Token
        {
            public string loginName { get; set; }
            public string password { get; set; }
        }
        /// <summary>
        /// Token reply; Authorization carries the prefixed token.
        /// </summary>
        [Serializable]
        public class TokenResult
        {
            public string Authorization { get; set; }
        }
        /// <summary>
        /// Request body for the user list call.
        /// </summary>
        [Serializable]
        public class CLink
        {
            public string device_resource_id { get; set; }
            public string base_id { get; set; }
        }
        /// <summary>
        /// User list reply; Success false makes GetUserList fail.
        /// </summary>
        [Serializable]
        public class ClinkResult
        {
            public bool Success { get; set; }
            public int ErrorCode { get; set; }
            public string Msg { get; set; }
            public ClinkData Data { get; set; }
        }

        [Serializable]
        public class ClinkData
        {
            public string timestamp { get; set; }
            public string device_resource_id { get; set; }
            public List<ClinkList> list { get; set; }
        }
        /// <summary>
        /// One worker: work_id and card_id become login name and password, and access_level picks
        /// the group.
        /// </summary>
        public class ClinkList
        {
            public string work_id { get; set; }
            public string access_level { get; set; }
            public string card_id { get; set; }
        }
    }
}
