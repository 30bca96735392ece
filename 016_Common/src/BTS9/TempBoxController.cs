/*
 * Plain data classes for a chamber controller tree: a controller holds chambers, a chamber holds
 * areas, and each area carries its state, samples, set values and bound channels. Only the
 * ToString overrides contain logic, and they give IDs as fixed-width hex strings. BindChannels is
 * kept out of JSON, so a deserialized area has an empty list until it is filled again.
 */
using System;
using System.Collections.Generic;
using Common;
using Newtonsoft.Json;
using static BTS9.TempBoxEnum;

namespace BTS9
{
    /// <summary>
    /// 温箱控制器(9系列服务器下的一个模块): 它接的温箱(最多2个)及各温箱的温区; 由服务器的温箱信息通知(Client9)更新
    /// </summary>
    public class TempBoxController
    {
        public uint NUID { get; set; }
        public string Name { get; set; } = string.Empty;
        public string IP { get; set; } = string.Empty;
        public DateTime BulidTime { get; set; }
        public string SN { get; set; } = string.Empty;
        public List<TempBox> ListTempBox { get; set; } = new List<TempBox>();

        public override string ToString()
        {
            // NUID 0x1A2B prints as 00001A2B, eight upper-case hex digits.
            return string.Format("{0:X8}", NUID);
        }
    }

    /// <summary>控制器上的一个温箱: 序号(从1数)、IP、所用协议配置名和温区</summary>
    public class TempBox
    {
        public byte Index { get; set; }
        public string Ip { get; set; } = string.Empty;
        public string TempBoxProtocalName { get; set; } = string.Empty;
        public List<TempBoxArea> ListTempBoxArea { get; set; } = new List<TempBoxArea>();
    }

    /// <summary>温区上报了哪几路温度/湿度采样</summary>
    public class TempBoxParamEn
    {
        public bool CHAMBER_STAT_EN_TEMPERATURE_1 { get; set; }
        public bool CHAMBER_STAT_EN_TEMPERATURE_2 { get; set; }
        public bool CHAMBER_STAT_EN_TEMPERATURE_3 { get; set; }
        public bool CHAMBER_STAT_EN_TEMPERATURE_4 { get; set; }
        public bool CHAMBER_STAT_EN_HUMIDITY_1 { get; set; }
        public bool CHAMBER_STAT_EN_HUMIDITY_2 { get; set; }
    }

    /// <summary>
    /// 温箱的一个温区: 运行状态、采样的温度/湿度、手动设定值(IsEnableCtrlParam 时有效)和绑定的通道
    /// </summary>
    public class TempBoxArea
    {
        /// <summary>
        /// ToString combines these two with AreaID into one key for the area.
        /// </summary>
        public uint CtrlNUID { get; set; }
        public byte TempBoxIndex { get; set; }
        public byte AreaID { get; set; }
        public TempBoxRunState RunState { get; set; }
        public TempBoxParamEn ParamEn { get; set; } = new TempBoxParamEn();
        /// <summary>
        /// Both sample lists start empty rather than null.
        /// </summary>
        public List<float> SampTemperature { get; set; } = new List<float>();
        public List<float> SampHumidity { get; set; } = new List<float>();
        public bool IsEnableCtrlParam { get; set; }
        public float CtrlTemperature { get; set; }
        public float CtrlHumidity { get; set; }

        /// <summary>绑定的通道, 通知里为 "模块Nuid-单元号-通道号"</summary>
        public List<string> BindChlKeys { get; set; } = new List<string>();

        /// <summary>绑定的通道(Client9 按 BindChlKeys 找到的本服务器通道)</summary>
        [JsonIgnore]
        public List<Channel> BindChannels { get; set; } = new List<Channel>();

        /// <summary>
        /// CtrlNUID 0x10, chamber 1 and area 2 print as 00000010-1-2, with the controller part in
        /// the same form as TempBoxController.ToString.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0:X8}-{1}-{2}", CtrlNUID, TempBoxIndex, AreaID);
        }
    }
}
