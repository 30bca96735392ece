/*
 * Reads fixture PLC signals and test pressures for several lines. Every PLC getter goes through
 * GetFixPlcValue, which looks the point up in fix.DicPlcStatus, so a null fixture or a point never
 * received reads as 0 and the boolean getters report false. Needle-bed status is the one exception
 * and needs the point to be present. Pressures come from the CEng value of the first auxiliary
 * channel of the fixture's first configured channel. Absent data yields null internally and 0 to
 * callers.
 */
using System;
using System.Collections.Generic;
using Common;

namespace AutoLine
{
    /// <summary>
    /// 夹具 PLC 点位与压力的读取: AWLT/HZSX/XASF 各线从夹具的 PLC 状态 (fix.DicPlcStatus, 由 PLC 报文写入) 取信号,
    /// 测试压力与 GetTsc132TestPress 相同, 从夹具第一个配置通道的第一个辅助通道取.
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 夹具某个 PLC 点位的值; 未收到过时为 0
        /// </summary>
        private static short GetFixPlcValue(FixtureStatus fix, PlcStatus.type t)
        {
            short value;
            // A missing key and a received value of 0 are not told apart here, so "not yet
            // reported" reads the same as "off".
            return fix != null && fix.DicPlcStatus.TryGetValue(t, out value) ? value : (short)0;
        }

        #region AWLT

        /// <summary>请求信号</summary>
        public bool AWLT_GetReqStatus(FixtureStatus fix)
        {
            return GetFixPlcValue(fix, PlcStatus.type.FixReq) != 0;
        }

        /// <summary>有料 (托盘到位)</summary>
        public bool AWLT_GetHaveMaterialStatus(FixtureStatus fix, Device dev)
        {
            return GetFixPlcValue(fix, PlcStatus.type.FixMaterial) != 0;
        }

        /// <summary>夹紧</summary>
        public bool AWLT_GetCloseStatus(FixtureStatus fix, Device dev)
        {
            return GetFixPlcValue(fix, PlcStatus.type.FixClose) != 0;
        }

        /// <summary>化成状态 (1: 测试中)</summary>
        public int AWLT_GetFormationStatus(FixtureStatus fix, Device dev)
        {
            return GetFixPlcValue(fix, PlcStatus.type.FixFormStat);
        }

        /// <summary>针床打开: 收到过针床压合信号且未压合</summary>
        public bool AWLT_GetPressBedStatus(FixtureStatus fix, Device dev)
        {
            short value;
            // Unlike the other getters, this one returns false when the point was never received,
            // so the bed counts as open only after a real 0 arrives.
            return fix != null && fix.DicPlcStatus.TryGetValue(PlcStatus.type.NeedleBedClose, out value) && value == 0;
        }

        /// <summary>推拉到位</summary>
        public bool AWLT_GetPushPullIntoPlace(FixtureStatus fix, Device dev)
        {
            return GetFixPlcValue(fix, PlcStatus.type.PushPullIntoPlace) != 0;
        }

        /// <summary>推拉复位</summary>
        public bool AWLT_GetPushPullReset(FixtureStatus fix, Device dev)
        {
            return GetFixPlcValue(fix, PlcStatus.type.PushPullReset) != 0;
        }

        /// <summary>第 nTempNum (1-4) 路温度检测的原值; 其他路号为 0</summary>
        public short AWLT_GetTempDetectionStatus(FixtureStatus fix, int nTempNum)
        {
            // Only channels 1 to 4 map to PLC points, so any other number, including 0, returns 0.
            switch (nTempNum)
            {
                case 1: return GetFixPlcValue(fix, PlcStatus.type.FixTemp1);
                case 2: return GetFixPlcValue(fix, PlcStatus.type.FixTemp2);
                case 3: return GetFixPlcValue(fix, PlcStatus.type.FixTemp3);
                case 4: return GetFixPlcValue(fix, PlcStatus.type.FixTemp4);
                default: return 0;
            }
        }

        #endregion

        #region HZSX / XASF

        /// <summary>请求信号</summary>
        private bool HZSX_GetReqStatus(FixtureStatus fix)
        {
            // HZSX and XASF read the same Req and HaveMaterial points, so both lines share one PLC
            // layout for these signals.
            return GetFixPlcValue(fix, PlcStatus.type.Req) != 0;
        }

        /// <summary>有料且夹紧 (这条线只有一个信号同时表示两者)</summary>
        public bool HZSX_GetHaveMaterialAndCloseStatus(FixtureStatus fix)
        {
            return GetFixPlcValue(fix, PlcStatus.type.HaveMaterial) != 0;
        }

        /// <summary>请求信号</summary>
        private bool XASFGetReqStatus(FixtureStatus fix)
        {
            return GetFixPlcValue(fix, PlcStatus.type.Req) != 0;
        }

        /// <summary>有料</summary>
        private bool XASFGetHaveMaterialStatus(FixtureStatus fix)
        {
            return GetFixPlcValue(fix, PlcStatus.type.HaveMaterial) != 0;
        }

        #endregion

        #region 压力

        /// <summary>
        /// 夹具第一个配置通道的第一个辅助通道的 CEng (压力值在其中); 通道或辅助通道不在线时为 null
        /// </summary>
        private ulong? GetFixFirstAuxCEng(int nFixID)
        {
            // Fixture numbers start at 1, and without a client there is no live channel data to
            // read.
            if (nFixID < 1 || _client == null)
            {
                return null;
            }
            // The config list is indexed from 0, so fixture 1 reads entry 0; only its first entry,
            // lscFixCfg[0], is used for pressure.
            List<FixtureConfig> lscFixCfg = _config.GetChlConfig(nFixID - 1);
            if (lscFixCfg == null || lscFixCfg.Count == 0)
            {
                return null;
            }
            Channel chl = LookForChl(nFixID, lscFixCfg[0], false);
            // The channel and its aux side must both be online and have at least one aux channel,
            // otherwise CEng would be stale or absent.
            if (chl == null || !chl.IsOnline || !chl.IsAuxOnline || chl.ListAuxChl.Count <= 0)
            {
                return null;
            }
            return chl.ListAuxChl[0].CEng;
        }

        /// <summary>
        /// 夹具测试压力原值 (CEng 低 32 位); 读不到时为 0
        /// </summary>
        private int GetFixTestPressRaw(int nFixID)
        {
            ulong? ceng = GetFixFirstAuxCEng(nFixID);
            // Only the low 32 bits are kept; for example, a CEng of 0x1_0000_0005 gives 5. A
            // missing reading gives 0.
            return ceng.HasValue ? (int)(ceng.Value & UInt32.MaxValue) : 0;
        }

        /// <summary>10PPM 检漏压力</summary>
        public double Get10PPMTestPress(int nFixID)
        {
            // The 10PPM, FTW and 6.1 pressure getters all return the same raw value, with no
            // scaling applied here.
            return GetFixTestPressRaw(nFixID);
        }

        /// <summary>FTW 测试压力</summary>
        public double GetFtwPress(int nFixID)
        {
            return GetFixTestPressRaw(nFixID);
        }

        /// <summary>6.1 线测试压力原值 (千分之一)</summary>
        public int GetPress6_1(int nFixID)
        {
            return GetFixTestPressRaw(nFixID);
        }

        /// <summary>
        /// 6.1 线气压: CEng 中从第 nBitOffset 位起的 16 位 (两路气压分在 0 和 16 位)
        /// </summary>
        public double GetAirPress6_1(int nFixID, int nBitOffset)
        {
            ulong? ceng = GetFixFirstAuxCEng(nFixID);
            // The value is shifted right by nBitOffset and masked to 16 bits; for example, a CEng
            // of 0x0002_0003 gives 3 at offset 0 and 2 at offset 16.
            return ceng.HasValue ? (double)((ceng.Value >> nBitOffset) & 0xFFFF) : 0;
        }

        #endregion
    }
}
