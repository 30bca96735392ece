/*
 * Describes one Ethernet-to-CAN box for the UDP search, which uses one port for both sides. The
 * box kind chooses between the two search keywords. IP, MAC and name start as empty strings for
 * the caller to fill.
 */
using System;

namespace Common
{
    /// <summary>
    /// 通讯盒(以太网转CAN)参数: 用UDP向盒子的IP发搜索关键字, 盒子回 "...=IP,MAC,名称,..." 
    /// </summary>
    public class CommBoxParam
    {
        public enum BoxType
        {
            BOX_USER,
            BOX_BRAMEDOR,
        }

        /// <summary>搜索用的UDP端口(本机与盒子同一端口)</summary>
        public const int SEARCH_PORT = 1901;
        /// <summary>用户自备盒子的搜索关键字</summary>
        public const string SEARCH_KEYWORDS_USR = "SEARCH_CANET";
        /// <summary>本公司盒子的搜索关键字</summary>
        public const string SEARCH_KEYWORDS_BRAMEDOR = "SEARCH_BRAMEDOR";

        public BoxType boxType;
        public string BoxIP = string.Empty;
        public string BoxMac = string.Empty;
        public string Name = string.Empty;

        public CommBoxParam(BoxType t)
        {
            boxType = t;
        }
    }
}
