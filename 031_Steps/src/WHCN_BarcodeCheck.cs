/*
 * Sends channel barcodes with a test item code to an HTTP service for validation, and when the
 * service's JSON code is not 200 opens WHCNBarcodeCheck to list the rejected samples. Ckeck_WHCN
 * posts a plain BarCodeCheck body. Check_WHCN_New builds WHCN_Inputs with per-channel device and
 * status data and signs it with an MD5 over key, request data and timestamp; after start it
 * rereads barcodes from the server database through GetBarcode. RunCheck_WHCN_Thread runs
 * Check_WHCN_New on a worker thread, one at a time. Both checks return true only on HTTP OK plus
 * code 200.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Net;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Threading;
using Common;
using Common.Helper;
using Cail = Common.Cail;
using static Steps.WHCN_BarcodeCheck;

namespace Steps
{
    /// <summary>
    /// Request body of Ckeck_WHCN, serialized by Newtonsoft.Json with one DataInfo per channel.
    /// </summary>
    [Serializable]
    public class BarCodeCheck
    {
        public string targetTenant = "YOUR_TENANT_ID";
        public List<DataInfo> data = new List<DataInfo>();
    }

    [Serializable]
    public class DataInfo
    {
        public string itemCode = string.Empty;
        public string sampleCode = string.Empty;
    }

    /// <summary>
    /// Response shape shared by both checks and the WHCNBarcodeCheck form. Code 200 counts as pass,
    /// and error entries are matched to channels by errorsampleCode.
    /// </summary>
    [Serializable]
    public class CheckResult
    {
        public int code;
        public string message = string.Empty;
        public ResultData data = new ResultData();
    }
    [Serializable]
    public class ResultData
    {
        public bool isPass = true;
        public List<ErrInfo> error = new List<ErrInfo>();
    }
    [Serializable]
    public class ErrInfo
    {
        public string errorItemCode = string.Empty;
        public string errorsampleCode = string.Empty;
        public string errorMessage = string.Empty;
    }


    #region  扫码
    /// <summary>
    /// _runCheckTh belongs to the instance, so the one-thread-at-a-time rule of
    /// RunCheck_WHCN_Thread holds only for calls on the same object.
    /// </summary>
    public class WHCN_BarcodeCheck
    {
        private Encoding coding = Encoding.UTF8;
        private string _contentType = "application/json;charset=UTF-8";//Content-Type {application/json;charset=utf-8}
        private Thread _runCheckTh;

        /// <summary>
        /// 扫码检查
        /// </summary>
        /// <returns></returns>
        public bool Ckeck_WHCN(List<Channel> listChl, Step step, string strUrl)
        {
            try
            {
                BarCodeCheck body = new BarCodeCheck();
                body.data = new List<DataInfo>();
                // Remark must contain a '$'; otherwise indexing [1] throws, and the catch shows
                // the exception text and returns false.
                string testItemCode = step.Remark.Split('$')[1];
                //拼接数据
                HttpHelper helper = new HttpHelper();
                foreach (Channel chl in listChl)
                {
                    DataInfo info = new DataInfo();
                    info.itemCode = testItemCode;
                    info.sampleCode = chl.Barcode;
                    body.data.Add(info);
                }
                string data = JsonConvert.SerializeObject(body);
                LogFile.LogHit(string.Format("上抛参数为{0}", data));
                //发送校验请求
                bool bSuccess = true;
                HttpReturnPack pack = helper.Post(strUrl, data, coding, _contentType, 5000, ref bSuccess, true, null);
                // On a transport failure or a non-OK status, retStatus is shown as the message and
                // no result is parsed.
                if (!bSuccess || pack.retCode != HttpStatusCode.OK)
                {
                    MessageBox.Show(pack.retStatus, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                LogFile.LogHit(string.Format("返回结果为{0}", pack.retStatus));
                //检查返回消息
                CheckResult result = JsonConvert.DeserializeObject<CheckResult>(pack.retStatus);
                // Only the JSON code decides. The form is told this is a before-start check, so it
                // shows each channel's own Barcode.
                if (result.code != 200)
                {
                    WHCNBarcodeCheck frmErrMsg = new WHCNBarcodeCheck(step, listChl, result, false);
                    frmErrMsg.ShowDialog();
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogFile.LogErr("Ckeck_WHCN()" + ex.ToString());
                return false;
            }
        }

        public bool Check_WHCN_New(List<Channel> listChl, Step step, string strUrl, bool isStartSuccess = false)
        {
            try
            {
                //秘钥
                string key = "YOUR_SIGNING_KEY";
                //列头信息
                Dictionary<string, string> dicFiled = new Dictionary<string, string>();
                // Passed to Post as its last argument, where Ckeck_WHCN passes null.
                dicFiled.Add("targetTenant", "YOUR_TENANT_ID");
                //入参
                WHCN_Inputs whcn_Inputs = new WHCN_Inputs();
                string[] remark = step.Remark.Split('$');
                string testItemCode = string.Empty;
                // Unlike Ckeck_WHCN, a Remark without '$' yields an empty item code and an error
                // box rather than an exception.
                if (remark.Length > 1)
                {
                    testItemCode = remark[1];
                }
                // Remark结构:BT1-23$测试项1$photo2$备注$测试人. Remark unique
                if (string.IsNullOrWhiteSpace(testItemCode))
                {
                    MessageBox.Show(Common.Resource.Resource.remarkTestItemEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                Dictionary<Channel, string> dicChlBarCode = new Dictionary<Channel, string>();
                // After start, barcodes are reread from the server rather than taken from
                // Channel.Barcode. Before start, this map stays empty.
                if (isStartSuccess)
                {
                    foreach (var tmpChl in listChl)
                    {
                        string barcode = string.Empty;
                        uint testId = MySql.GetCurrTestID(tmpChl);
                        // Up to five reads, with a one-second pause after each failed one, so a
                        // channel can take about five seconds. The loop stops on the first read
                        // that finds a row, even if its barcode is blank. After five failures, the
                        // last returned value is kept.
                        for (int i = 0; i < 5; i++)
                        {
                            bool readSuccess = false;
                            barcode = this.GetBarcode(tmpChl.SvrIP, (byte)tmpChl.DevType, tmpChl.DevID, tmpChl.UnitID, tmpChl.ChlID, testId, out readSuccess);
                            if (readSuccess)
                            {
                                break;
                            }
                            else
                            {
                                LogFile.LogDebug(string.Format("Check_WHCN_New通道{0}查询条码第{1}次 {2}", tmpChl.devUnitChl_ID_ToString(), i + 1, barcode));
                                Thread.Sleep(1000);
                            }
                        }
                        if (string.IsNullOrWhiteSpace(barcode))
                        {
                            LogFile.LogErr("Check_WHCN_New 启动后通道" + tmpChl.devUnitChl_ID_ToString() + "获取条码时为空");
                        }
                        dicChlBarCode[tmpChl] = barcode;
                    }
                }
                foreach (Channel chl in listChl)
                {
                    WHCN_Data whcn_Data = new WHCN_Data();
                    whcn_Data.itemCode = testItemCode;//测试项
                    if (isStartSuccess)
                    {
                        string barcode = string.Empty;
                        // Every channel was added to the map above, so the lookup finds it, though
                        // the value may be empty.
                        dicChlBarCode.TryGetValue(chl, out barcode);
                        whcn_Data.sampleCode = barcode;
                    }
                    else
                    {
                        whcn_Data.sampleCode = chl.Barcode;
                    }
                    whcn_Data.deviceId = chl.Dev.ZwjGuid;//通道设备guid
                    whcn_Data.channelNo = string.Format("{0}-{1}", chl.UnitIDDisplay, chl.ChlIDDisplay);//通道号：单元号号-通道号
                    whcn_Data.btsCreator = step.Creator;//工步创建人
                    if (isStartSuccess)
                    {
                        // After start this sends "0"; before start it keeps the default "1".
                        whcn_Data.status = "0";
                    }
                    //whcn_Data.status 0-已启动 1-已上工位
                    whcn_Inputs.RequestInfo.data.Add(whcn_Data);
                }

                //时间戳/identityCode
                DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                TimeSpan toNow = DateTime.Now - startTime;
                string timeStamp = Convert.ToInt64(toNow.TotalSeconds).ToString();
                whcn_Inputs.Header.time = timeStamp;
                // The MD5 input is key + RequestInfo JSON + time, lower-cased afterwards.
                // RequestInfo and time must be final before this line, and the other Header fields
                // are not covered by the signature.
                whcn_Inputs.Header.identityCode = Cail.Security.Md5(key + JsonConvert.SerializeObject(whcn_Inputs.RequestInfo) + whcn_Inputs.Header.time, Encoding.UTF8).ToLower();
                // Puts the inputs under a top-level WHCN_Inputs property in the posted JSON.
                var dataToJson = new
                {
                    WHCN_Inputs = whcn_Inputs,
                };
                string postParam = JsonConvert.SerializeObject(dataToJson);
                LogFile.LogHit((isStartSuccess ? "启动成功后" : "启动前") + string.Format("Check_WHCN_New上抛参数为{0}", postParam));
                //发送校验请求
                HttpHelper httpHelper = new HttpHelper();
                bool bSuccess = true;
                HttpReturnPack pack = httpHelper.Post(strUrl, postParam, coding, _contentType, 5000, ref bSuccess, true, dicFiled);

                if (!bSuccess || pack.retCode != HttpStatusCode.OK)
                {
                    MessageBox.Show(pack.retStatus, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                LogFile.LogHit((isStartSuccess ? "启动成功后" : "启动前") + string.Format("Check_WHCN_New返回结果为{0}", pack.retStatus));
                //检查返回消息
                CheckResult checkResult = JsonConvert.DeserializeObject<CheckResult>(pack.retStatus);
                // JsonConvert returns null for an empty or "null" body, which is reported here as
                // a failed interface call.
                if (checkResult == null)
                {
                    //接口请求失败导致返回消息为空时，提示网络请求失败
                    MessageBox.Show(Common.Resource.Resource.LimsCheckInterfaceCallFailure, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (checkResult.code != 200)
                {
                    if (checkResult.data == null)
                    {
                        MessageBox.Show(string.Format(Common.Resource.Resource1.interfaceReturnIsEmpty, "data") + " " + checkResult.message
                                                        , Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    // When isPass is true and error is null, execution continues and the form
                    // opens with an empty grid.
                    if (!checkResult.data.isPass && checkResult.data.error == null)
                    {
                        MessageBox.Show(string.Format(Common.Resource.Resource1.interfaceReturnIsEmpty, Common.Resource.Resource.errorList) + " " + checkResult.message
                                                            , Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    var frm = new WHCNBarcodeCheck(step, listChl, checkResult, isStartSuccess);
                    // Assigned before ShowDialog, so the form's Load handler finds the reread
                    // barcodes instead of querying again. Before start the map is empty and the
                    // form ignores it.
                    frm.DicChlBarcodeAfterStart = dicChlBarCode;
                    //显示条码错误信息
                    frm.ShowDialog();
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogFile.LogErr("Check_WHCN_New()" + ex.ToString());
                return false;
            }
        }

        public void RunCheck_WHCN_Thread(List<Channel> listChl, Step step, string strUrl, bool isStartSuccess = false)
        {
            try
            {
                //扫条码程序
                if (_runCheckTh == null || !_runCheckTh.IsAlive)
                {
                    _runCheckTh = new Thread(() => { this.Check_WHCN_New(listChl, step, strUrl, isStartSuccess); });
                    _runCheckTh.Start();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Reads battery_code for one channel from the server database. testDataExist is set when
        /// the query returned at least one row, not when the barcode is non-empty. Any exception is
        /// logged and gives an empty string with testDataExist false.
        /// </summary>
        private string GetBarcode(string strSvrIP, byte btDevType, int nDevID, int nUnitID, int nChlID, uint nTestID, out bool testDataExist)
        {
            testDataExist = false;
            try
            {
                string query = "select battery_code from ";
                // Servers reporting version 2048 or higher use the test table or a per-test h_test
                // table; older ones use barcode_current and barcode_history. In both layouts, test
                // id 0 selects the first table and the row with the highest test_id.
                if ((int)MySql.GetSvrVersion(strSvrIP, false) >= 2048)
                {
                    if (0 == nTestID)
                    {
                        query += " test ";
                    }
                    else
                    {
                        string tableName = MySql.LookForTableName(strSvrIP, (DevType.type)btDevType, nDevID, nUnitID, nChlID, nTestID);
                        if (string.IsNullOrWhiteSpace(tableName))
                        {
                            // No table exists for that test id, so this returns empty with
                            // testDataExist still false, which the retry loop counts as a failed
                            // read.
                            return string.Empty;
                        }
                        query = query + " h_test" + tableName + " ";
                    }
                }
                else
                {
                    if (0 == nTestID)
                    {
                        query = query + " barcode_current ";
                    }
                    else
                    {
                        query = query + " barcode_history ";
                    }
                }

                // For example, unit 2, channel 3 and test 15 append "and unit_id = 2 and chl_id =
                // 3 and test_id = 15"; with test 0 the ordering clause is appended instead.
                query = query + " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, nDevID) + " and unit_id = " + nUnitID + " and chl_id = " + nChlID;

                if (0 != nTestID)
                {
                    query = query + " and test_id = " + nTestID;
                }
                else
                {
                    query += " order by test_id desc limit 1";
                }

                DataView view = MySqlHelper.Execute(strSvrIP, query, false);
                string svrBarcode = Common.StrChg.ChangeBarcode(Common.StrChg.ChangeBarcode(Sql.ParseStr(view, 0, "battery_code")));
                if (view != null && view.Count > 0)
                {
                    testDataExist = true;
                }
                return svrBarcode;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return string.Empty;
            }
        }
        /// <summary>
        /// Serialized shape of the new request: Header carries the signature and timestamp, and
        /// RequestInfo carries the per-channel data that the signature covers.
        /// </summary>
        public class WHCN_Inputs
        {
             public WHCN_Header Header { get; set; } = new WHCN_Header();
             public WHCN_RequestInfo RequestInfo { get; set; } = new WHCN_RequestInfo();
        }

        public class WHCN_Header
        {
            public string identityCode { get; set; }//签名
            public string time { get; set; }//时间戳
            /// <summary>
            /// A fixed default that nothing here changes, and it lies outside the signed part.
            /// </summary>
            public string adapter_no { get; set; } = "200160";//检测入口
        }

        public class WHCN_RequestInfo
        {
            public List<WHCN_Data> data { get; set; } = new List<WHCN_Data>();
        }

        public class WHCN_Data
        {
            public string itemCode { get; set; }//测试项
            public string sampleCode { get; set; }//条码
            public string deviceId { get; set; }//通道设备guid
            public string channelNo { get; set; }//通道号：单元号号-通道号
            public string btsCreator { get; set; }//工步创建人
            public string status { get; set; } = "1";//0-已启动 1-已上工位
        }
    }
    #endregion
}
