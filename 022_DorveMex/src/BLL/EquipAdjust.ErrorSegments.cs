/*
 * Calibrates one error segment of a calibration channel, using a low and a high grid point, and
 * exports the adjustment data. Both segment routines first reject NDC types the tool box does not
 * calibrate. They then reset the segment's K/B high and low points, and also the matching NDC/INDC
 * type when the DC component is not calibrated separately. Next they pick and configure the meter
 * range, run the automatic measurement for the point pair, and store the outcome through
 * EndCaliDateResult. The IGBT variant connects the multimeter and switches the tool first, and
 * closes the tool channel in a finally block. The general variant may configure an ammeter and
 * shuts the device channels afterwards. ExportCaliDate exports only the grid points located on the
 * device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using Common.Cail;
using static Common.Log;
using Oter = DorveMex.Methods.CaliMethodsEx.Oter;
using DorveMex.BLL.Export;

namespace DorveMex.BLL
{
    public partial class EquipAdjust
    {
        #region

        /// <summary>
        /// 错误段ABC校准
        /// caliChl为直接或者互感盒连的设备通道
        /// </summary>
        /// <returns></returns>
        bool EquipAdjustErrSegmOne_IGBT(CaliGridDate lowCaliDate, CaliGridDate highCaliDate, CaliChannel caliChl, CailBox toolBox, CailBox multiBox)
        {
            // The try turns any exception into a logged message and a false return. The finally
            // block still closes the tool channel after every early return.
            try
            {
                // Range, segment and type are read only from the low point, and these values drive
                // every call below.
                int nRangeIndex = lowCaliDate.nRangeIndex;
                int segIndex = lowCaliDate.segIndex;
                byte byCaliType = lowCaliDate.byCaliType;
                //不带NDC校准时的处理,根据设备类型取值，判断直流板是否带有DC分量校准
                if (byCaliType == (byte)NwCaliEnum.CaliParamType.NDC_V)
                {
                    // An NDC_V segment is refused when DV is not calibrated for this tool box. In
                    // that case the DV pass further down resets the NDC_V points instead.
                    if (Oter.GetNoCaliDV(_configCali, toolBox))
                    {
                        return false;
                    }
                }
                else if (byCaliType == (byte)NwCaliEnum.CaliParamType.NDC_C)
                {
                    if (Oter.GetNoCaliDC(_configCali, toolBox))
                    {
                        return false;
                    }
                }

                // A failed multimeter connection returns false before the tool is touched, though
                // the finally block still closes the tool channel.
                if (!_Multimeter.Connect(multiBox))
                {
                    return false;
                }

                // The indexer throws if the channel string has no mapping, which the catch block
                // turns into a false return.
                toolBox.toolTempChlID = _configCali.dicDevChlAndToolChlMap[caliChl.ToString()];

                _reSetSegKBHighLowPoint.ReSetKBPoint(caliChl, nRangeIndex, segIndex, byCaliType, lowCaliDate.SetValue, highCaliDate.SetValue);
                if (Oter.GetNoCaliDV(_configCali, toolBox) && byCaliType == (byte)NwCaliEnum.CaliParamType.DV)
                {
                    _reSetSegKBHighLowPoint.ReSetKBPoint(caliChl, nRangeIndex, segIndex, (byte)NwCaliEnum.CaliParamType.NDC_V, lowCaliDate.SetValue, highCaliDate.SetValue);
                }
                if (Oter.GetNoCaliDC(_configCali, toolBox) && byCaliType == (byte)NwCaliEnum.CaliParamType.DC)
                {
                    _reSetSegKBHighLowPoint.ReSetKBPoint(caliChl, nRangeIndex, segIndex, (byte)NwCaliEnum.CaliParamType.NDC_C, lowCaliDate.SetValue, highCaliDate.SetValue);
                }

                //首先切换工装到该设备-通道
                bool bSwitchRlst = true;
                // bSwitchRlst starts true, so the switch is always attempted. Only the method's
                // return value decides whether to stop here.
                if (bSwitchRlst)
                {
                    if (!_toolOperation.SwitchTool_IGBT(toolBox.ModbusMaster, byCaliType, caliChl,ref bSwitchRlst))
                    {
                        return false;
                    }
                }

                //以便和自动校准方式兼容，开启通道，获取校准系数，写入NVRAM
                bool bStepWrSign = true;
                string strError = "";
                // The error text and this temporary point are filled in by the measurement routine
                // further down.
                CaliGridDate tmpLowCaliDate = new CaliGridDate();

                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.NormalMode || _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.AdjustMode_IGBT_Stabilimeter)//普通校准或现场校准前级电压PT VT 电流CT
                {
                    //获取仪表档位
                    int nMultRange = _toolOperation.GetToolRange(caliChl, toolBox, nRangeIndex, byCaliType);
                    // A result of -1 means there is no usable meter range. The error is logged but
                    // nothing is stored through EndCaliDateResult, and true lets the caller carry
                    // on with other segments.
                    if (nMultRange == -1)
                    {
                        if (byCaliType == (byte)NwCaliEnum.CaliParamType.NDC_C || byCaliType == (byte)NwCaliEnum.CaliParamType.DC)
                        {
                            strError = Common.Resource.Resource.ToolCCRangeUnsupportedTheXwj;
                        }
                        else
                        {
                            strError = Common.Resource.Resource.ToolVoltRangeTooSmall;
                        }
                        _logInfo.SendTip(Leaver.Error, strError);

                        return true;//返回存在的错误,继续进行
                    }
                    //在校准仪相应档位加载相应档位——同时会向工装发送指令
                    _Multimeter.Config(caliChl, toolBox, multiBox, nRangeIndex, byCaliType, nMultRange);
                }
                else
                {
                    // In the other modes only the channel, range and type are passed, with no tool
                    // box or meter range.
                    _Multimeter.Config(caliChl, nRangeIndex, byCaliType);//自动校准模式:向校准仪发送指令实现根据工装档位切换仪表档位
                }

                // Both points are passed by ref, so EndCaliDateResult stores whatever values this
                // routine leaves in them. strError is overwritten by the out value.
                AutoAdjustOneMultMr_IGBT(ref lowCaliDate, ref highCaliDate, ref bStepWrSign,ref tmpLowCaliDate, out strError);
                //存储校准完成结果到配置文件中
                EndCaliDateResult(lowCaliDate, highCaliDate, strError, false);
                
                return true;
            }
            catch (Exception ex)
            {
                // Only the exception message is reported, and the segment counts as failed.
                _logInfo.SendTip(Leaver.Error, ex.Message);
                return false;
            }
            finally
            {
                // Runs on every exit, including the early false returns that happen before the
                // tool was switched.
                _toolOperation.ToolChlClose_IGBT(caliChl, toolBox);
            }
        }
        /// <summary>
        /// 错误段ABC校准
        /// caliChl为直接或者互感盒连的设备通道
        /// </summary>
        /// <returns></returns>
        bool EquipAdjustErrSegmOne(CaliGridDate lowCaliDate, CaliGridDate highCaliDate, CaliChannel caliChl, CailBox toolBox, CailBox multiBox)
        {
            // There is no try/catch in this variant, so exceptions reach the caller and the
            // channel shutdown at the end is skipped.
            int nRangeIndex = lowCaliDate.nRangeIndex;
            int segIndex = lowCaliDate.segIndex;
            byte byCaliType = lowCaliDate.byCaliType;

            //带NDC校准时的处理,根据设备类型取值，判断直流板是否带有DC分量校准
            if (byCaliType == (byte)NwCaliEnum.CaliParamType.NDC_V)
            {
                if (Oter.GetNoCaliDV(_configCali, toolBox))
                {
                    return false;
                }
            }
            else if (byCaliType == (byte)NwCaliEnum.CaliParamType.NDC_C)
            {
                if (Oter.GetNoCaliDC(_configCali, toolBox))
                {
                    return false;
                }
            }
            
            //判断是否为普通校准或现场校准前级电压PT电流CT，修正工装配置文件
            if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.NormalMode || _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.AdjustMode_IGBT_Stabilimeter)
            {
                // The tool channel ID is set only in these two modes. In multi-tool mode the
                // mapped ID is replaced, but the dictionary lookup still runs first, so the
                // channel must be a key there too.
                toolBox.toolTempChlID = _configCali.dicDevChlAndToolChlMap[caliChl.ToString()];
                if (_configCali.MultiToolMode)
                {
                    toolBox.toolTempChlID = _toolMatchup.GetMultiToolChlID(caliChl);
                }
            }

            _reSetSegKBHighLowPoint.ReSetKBPoint(caliChl, nRangeIndex, segIndex, byCaliType, lowCaliDate.SetValue, highCaliDate.SetValue);
            //不带NDC校准时的处理，不校准DV/DC，则高低点校准系数获取时DV或DC设置为NDV或NDC对应点的值
            if (Oter.GetNoCaliDV(_configCali, toolBox) && byCaliType == (byte)NwCaliEnum.CaliParamType.DV)
            {
                _reSetSegKBHighLowPoint.ReSetKBPoint(caliChl, nRangeIndex, segIndex, (byte)NwCaliEnum.CaliParamType.NDC_V, lowCaliDate.SetValue, highCaliDate.SetValue);
            }
            // Unlike the IGBT variant, IDV is also paired with INDC_V here, gated by GetNoCaliNDV.
            if (Oter.GetNoCaliNDV(_configCali, toolBox) && byCaliType == (byte)NwCaliEnum.CaliParamType.IDV)
            {
                _reSetSegKBHighLowPoint.ReSetKBPoint(caliChl, nRangeIndex, segIndex, (byte)NwCaliEnum.CaliParamType.INDC_V, lowCaliDate.SetValue, highCaliDate.SetValue);
            }
            if (Oter.GetNoCaliDC(_configCali, toolBox) && byCaliType == (byte)NwCaliEnum.CaliParamType.DC)
            {
                _reSetSegKBHighLowPoint.ReSetKBPoint(caliChl, nRangeIndex, segIndex, (byte)NwCaliEnum.CaliParamType.NDC_C, lowCaliDate.SetValue, highCaliDate.SetValue);
            }
            //以便和自动校准方式兼容，开启通道，获取校准系数，写入NVRAM
            bool bStepWrSign = true;
            string strError = "";
            CaliGridDate tmpLowCaliDate = new CaliGridDate();
            if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.NormalMode || _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.AdjustMode_IGBT_Stabilimeter)//普通校准或现场校准前级电压PT电流CT
            {
                //获取仪表档位
                int nMultRange = _toolOperation.GetToolRange(caliChl, toolBox, nRangeIndex, byCaliType);
                if (nMultRange == -1)
                {
                    if (byCaliType == (byte)NwCaliEnum.CaliParamType.NDC_C || byCaliType == (byte)NwCaliEnum.CaliParamType.DC)
                    {
                        strError = Common.Resource.Resource.ToolCCRangeUnsupportedTheXwj;
                    }
                    else
                    {
                        strError = Common.Resource.Resource.ToolVoltRangeTooSmall;
                    }
                    _logInfo.SendTip(Leaver.Error, strError);

                    return true;//返回存在的错误,继续进行
                }
                //在校准仪相应档位加载相应档位——同时会向工装发送指令
                _Multimeter.Config(caliChl, toolBox, multiBox, nRangeIndex, byCaliType, nMultRange);
            }
            else
            {
                _Multimeter.Config(caliChl, nRangeIndex, byCaliType);//自动校准模式:向校准仪发送指令实现根据工装档位切换仪表档位
            }

            // The ammeter is set up for every type in AdjustMode_Stabilimeter, but in
            // AdjustMode_IGBT_Ammeter only for NDC_C and DC. For example, a DV segment in
            // AdjustMode_IGBT_Ammeter skips this block.
            if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.AdjustMode_Stabilimeter || (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.AdjustMode_IGBT_Ammeter && (byCaliType == (byte)NwCaliEnum.CaliParamType.NDC_C || byCaliType == (byte)NwCaliEnum.CaliParamType.DC)))
            {
                //电流校准
                //自动校准模式获取电流档位
                if (_configCali.IsTCPConnect_DLB)
                {
                    // IsTCPConnect_DLB selects the TCP ammeter object over _Ammeter. Both receive
                    // the same channel and range.
                    _Ammeter_TCP.Config(caliChl, nRangeIndex);
                }
                else
                {
                    _Ammeter.Config(caliChl, nRangeIndex);
                }
               
            }

            AutoAdjustOneMultMr(ref lowCaliDate, ref highCaliDate, ref bStepWrSign,ref tmpLowCaliDate, out strError);
            //存储校准完成结果到配置文件中
            EndCaliDateResult(lowCaliDate, highCaliDate, strError, false);


            // Only channels of directly connected boxes are shut here. A failed shutdown is logged
            // and does not change the result.
            if (caliChl.Box.boxType == CailEnum.BoxType.直接连接设备)
            {
                if (!_chlQccupy.ChlShut(caliChl))
                {
                    _logInfo.SendTip(Leaver.Error, string.Format(Common.Resource.Resource1.ChlShutEndAdjust, caliChl.ToString()));
                }
            }
            //考虑从当前页面单个开启第二个页面通道时关闭第二次开启的通道
            if (_currMutualCaliChl != null && !_chlQccupy.ChlShut(_currMutualCaliChl))
            {
                _logInfo.SendTip(Leaver.Error, string.Format(Common.Resource.Resource1.ChlShutEndAdjust, _currMutualCaliChl.ToString()));
            }
            // Returns true even if a channel shutdown failed.
            return true;
        }
        #endregion
        #region 导出设备调整界面的校准点等数据到指定的设备xls表
        /// <summary>
        /// 导出设备调整界面的校准点等数据到指定的设备xls表
        /// 导出前判断内存数组中是否含有数据，有就留下来 emptyData
        ///  
        /// </summary>
        /// <param name="strPath">导出的路径</param>
        /// <param name="etype">="1"：导出工装参数，="2"：导出设备系数</param>
        public bool ExportCaliDate(string strPath, CailEnum.eExportType etype, out string strError)
        {
            strError = "";
            _logInfo.SendTip(Leaver.Debug, Common.Resource.Resource.StartExportingAdjustmentData);
            // Works on a copy, so filtering cannot modify _listCaliGridDate.
            List<CaliGridDate> listExportCaliDate = new List<CaliGridDate>();
            listExportCaliDate.AddRange(_listCaliGridDate);
            // An empty grid list fails the export with an error message and writes no file.
            if (listExportCaliDate.Count < 1)
            {
                strError = Common.Resource.Resource.ExportFailedNoDeviceAdjustmentData;
                _logInfo.SendTip(Leaver.Error, strError);
                return false;
            }
            // Only points whose location is 设备 are exported. If none match, the exporter still
            // receives an empty list.
            List<CaliGridDate> listTmp = listExportCaliDate.Where(f => f.loc == CailEnum.PointLoc.设备).ToList();
            ExpEquipAdjust expEquip = new ExpEquipAdjust(_configCali, _logInfo);
            // The adjustment start and end times are passed along with the points, and the
            // exporter's return value and error become this method's result.
            return expEquip.ExportEquipAdjustData(listTmp, strPath, _startEquipAdjustTime, _endEquipAdjustTime, etype, out strError);
        }
        #endregion
        #region 多线程设置Kb等
        /// <summary>
        /// Groups the channel, type, range, segment and tool box that identify one K/B write, plus
        /// an error text and a flag for writing to all segments.
        /// </summary>
        private class ThredWriteKbClass
        {
            public CaliChannel caliChl { get; set; }
            public byte byCaliType { get; set; }
            public int nRangeIndex { get; set; }
            public int segIndex { get; set; }
            public string strError { get; set; }
            public bool IsWriteKbToAllSeg { get; set; }
            public CailBox toolBox { get; set; }
        }
        #endregion
    }
}
