/*
 * Holds one HTTP reply; retCode stays 0 when no response arrived, and retStatus starts empty.
 */
using System;
using System.Net;

namespace Common.Helper
{
    /// <summary>
    /// HTTP应答: 状态码和正文
    /// </summary>
    public class HttpReturnPack
    {
        public HttpStatusCode retCode;
        public string retStatus = string.Empty;
    }
}
