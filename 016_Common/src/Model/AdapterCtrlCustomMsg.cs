/*
 * Holds one custom-protocol control message: request, response length, head and tail, data and
 * input type, and extra write actions, whose list starts empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// 自定义协议的一条控制报文(十六进制文本)
    /// </summary>
    public class AdapterCtrlCustomMsg
    {
        public string Name;
        public string ReqData;
        public string RespLen;
        public string RespHeadData;
        public string RespTailData;
        public AdapterEnum.DataContentTypes DataContentType;
        public AdapterEnum.InputTypes InputType;
        public List<AdapterWriteElement> ListExtraAction = new List<AdapterWriteElement>();
    }
}
