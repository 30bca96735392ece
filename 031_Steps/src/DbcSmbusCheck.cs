/*
 * Decides whether a set of DBC signals or SMBUS registers, plus custom variables, may be sent to a
 * device. DbcSmbusValidating rejects mixing DBC with SMBUS, takes the combined count from
 * Grouping, requires device and client support flags once that count is non-zero, applies the 300
 * and 2000 limits, and finally checks each DBC's CAN or RS485 settings. It returns false with the
 * reason in strMsg, logging the reason for the mix and limit rejections.
 */
using System;
using System.Collections.Generic;

using Common;
using Network;
using Common.Resource;

namespace Steps
{
    /// <summary>
    /// 检查DBC/SMBUS信号数量是否到达上限
    /// </summary>
    public static class DbcSmbusCheck
    {
        /// <summary>
        /// 获取SMBUS信号+DBC解析的信号数据总数 (包含拆分寄存器和动态映射)
        /// </summary>
        /// <param name="smbus"></param>
        /// <param name="listDbc"></param>
        /// <param name="cusVarGroup"></param>
        /// <returns></returns>
        public static int GetAllDbcReadAndVarCount(SMBUS smbus, List<DBC> listDbc, Grouping cusVarGroup)
        {
            return Grouping.GetAllSignalAndVarCount(listDbc, smbus, cusVarGroup);
        }

        /// <summary>
        /// 针对NEWARE/USR/CANET200/210的DBC信号数量、自定义变量数量做判断
        /// </summary>
        /// <param name="smbus"></param>
        /// <param name="listDbc"></param>
        /// <param name="strMsg"></param>
        /// <returns></returns>
        public static bool DbcSmbusValidating(SMBUS smbus, List<DBC> listDbc, Grouping cusVarGroup, Device device, Client client, ref string strMsg, bool bCheckDbcCount = true)
        {
            strMsg = string.Empty;
            try
            {
                //DBC: 默认2000个(转发收发都算1个)
                bool bHaveDbc = false;
                //SMBUS: 300
                bool bHaveSmbus = false;
                // Presence is judged from the DBC signal count and the SMBUS register count alone;
                // custom variables set neither flag.
                if (Grouping.GetAllDbcSignalCount(listDbc) > 0)
                {
                    bHaveDbc = true;
                }
                if (smbus != null && smbus.GetAllCount() > 0)
                {
                    bHaveSmbus = true;
                }
                #region 异常处理
                if (bHaveDbc && bHaveSmbus)
                {
                    strMsg = string.Format(Resource.CannotSendDBCAndSMBUS);
                    LogFile.LogHit(strMsg);
                    return false;
                }
                #endregion
                int dbcSignalCount = GetAllDbcReadAndVarCount(smbus, listDbc, cusVarGroup);
                // Nothing to send means no capability or limit checks apply.
                if (dbcSignalCount == 0)
                {
                    return true;
                }
                // A null device skips this check, but client is dereferenced unconditionally; a
                // null client throws, which the catch turns into false with strMsg still empty.
                if (device != null && !device.EnableBmsCommTimeAdjacentInterval)
                {
                    strMsg = Resource.pleaseUpdateZwj;
                    return false;
                }
                if (!client.AllowUpgradeBmsCommTimeAdjacentInterval)
                {
                    strMsg = Resource.pleaseUpgradeSvr;
                    return false;
                }
                // 300 is the base limit; DBC-only counts up to 2000 may exceed it if both the
                // device type and the client allow it.
                int maxSignalCount = 300;
                if (dbcSignalCount > maxSignalCount)
                {
                    // DBC-only case between 301 and 2000; with bCheckDbcCount off it passes
                    // straight on to the parameter checks.
                    if (dbcSignalCount <= 2000 && bHaveDbc && !bHaveSmbus)
                    {
                        //移动到这里：要检查300个信号，检查2000个信号。
                        if (bCheckDbcCount)
                        {
                            bool bCheckDevType = true;
                            // A null device counts as supporting the larger limit; only a known
                            // type ordered below iCellL fails.
                            if (device != null && device.DevType < DevType.type.iCellL)
                            {
                                bCheckDevType = false;
                            }
                            strMsg = string.Empty;
                            bool bAllowDBC2000 = client.AllowDBC2000;
                            // Both missing gives one combined message; if only one is missing the
                            // else branch writes that one's message, so strMsg is non-empty
                            // exactly when a requirement fails.
                            if (!bCheckDevType && !bAllowDBC2000)
                            {
                                //程序 和 上位机都都要操作一下
                                strMsg = string.Format(ResourceN.DbcSignal2000DevTypeSvrStay, "DBC", dbcSignalCount, maxSignalCount, DevType.Text(DevType.type.iCellL), "2022.08.26");
                            }
                            else
                            {
                                if (!bCheckDevType)
                                {
                                    strMsg = string.Format(ResourceN.DbcSignal2000DevTypeStay, "DBC", dbcSignalCount, maxSignalCount, DevType.Text(DevType.type.iCellL));
                                }
                                if (!bAllowDBC2000)
                                {
                                    strMsg = string.Format(ResourceN.DbcSignal2000SvrStay, "DBC", dbcSignalCount, maxSignalCount, "2022.08.26");
                                }
                            }
                            if (!string.IsNullOrWhiteSpace(strMsg))
                            {
                                LogFile.LogHit(strMsg);
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // Reached for counts over 2000, or any count over 300 with SMBUS or
                        // without DBC. E.g. 350 SMBUS registers: the limit stays 300 and the SMBUS
                        // message reports 350/300; 2500 DBC signals with checking on: the limit
                        // becomes 2000 and the DBC message reports 2500/2000.
                        if (bHaveDbc)
                        {
                            maxSignalCount = 2000;
                        }
                        // Over-limit DBC passes when bCheckDbcCount is false, and a count with
                        // neither DBC nor SMBUS present passes as well.
                        if ((bCheckDbcCount && bHaveDbc) || bHaveSmbus)
                        {
                            strMsg = string.Empty;
                            if (bHaveDbc && bHaveSmbus)
                            {
                                strMsg = string.Format(ResourceN.CheckSigCount, "DBC/SMBUS", dbcSignalCount, maxSignalCount);
                            }
                            if (bHaveDbc && string.IsNullOrWhiteSpace(strMsg))
                            {
                                strMsg = string.Format(ResourceN.CheckSigCount, "DBC", dbcSignalCount, maxSignalCount);
                            }
                            if (bHaveSmbus && string.IsNullOrWhiteSpace(strMsg))
                            {
                                strMsg = string.Format(ResourceN.CheckSigCount, "SMBUS", dbcSignalCount, maxSignalCount);
                            }
                            LogFile.LogHit(strMsg);
                            return false;
                        }
                    }
                }
                #region DBC参数检查-----------------------------
                // CAN frames (Ext/Std) and RS485 entries go through their own editors' validators;
                // the first failure returns false, with strMsg filled by that validator.
                if (bHaveDbc)
                {
                    List<DBC> listTemp = listDbc.FindAll(p => p.sendType == DBC.Type.Ext || p.sendType == DBC.Type.Std);
                    foreach (DBC dbc in listTemp)
                    {
                        if (!CanDbcEdit.CheckCAN(dbc, dbc.CanID.ToString(), ref strMsg))
                        {
                            return false;
                        }
                    }
                    listTemp = listDbc.FindAll(p => p.sendType == DBC.Type.Rs485);
                    foreach (DBC dbc in listTemp)
                    {
                        if (!Rs485Edit.CheckRs485BusIndex(dbc, dbc.CanID.ToString(), ref strMsg))
                        {
                            return false;
                        }
                    }
                }
                #endregion
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
    }
}
