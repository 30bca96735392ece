/*
 * Shared drawing and bookkeeping for one channel cell of the channel view. Subclasses implement
 * OnPaint and call the protected helpers here to paint the battery-shaped background and 3D edges,
 * the selection border, the ID and cycle-step text, and a row of small status icons. The icon
 * helpers share a ref nPos slot counter, so each icon actually drawn takes the next square from
 * GetStatusFlashRect. The pause and lock helpers also record where they drew, so click handling
 * can hit-test RtReservePause, RtReservePausePreTime and Rtlock. The AuxRows, DBCAuxRows and
 * SmbusAuxRows methods count how many visible parameter rows a cell needs once names in a hide
 * list are removed. Some results are cached per cell: the channel ID text until ClearTempInfo
 * runs, and the battery mass and rate type used by GetCapRate until the test ID changes or
 * ResetRateType runs.
 */
using BTSDALib;
using Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace BTS.ChlView
{
    /// <summary>
    /// Base for a painted channel cell. The drawing helpers take layout sizes (BlankWidth,
    /// BlackHeight, BulgeHeight, CellValueHeight), colours, fonts, string formats and images from
    /// _panelChlView, and live state from _channel. Both are dereferenced without null checks, so a
    /// cell needs a non-null panel, config and channel before any helper runs.
    /// </summary>
    public abstract class BatteryCellBase
    {
        /// <summary>
        /// cell rect
        /// </summary>
        protected Rectangle _rect = new Rectangle(0, 0, 0, 0);

        /// <summary>
        /// cell主显示区域 rect
        /// </summary>
        protected Rectangle _rectMain = new Rectangle(0, 0, 0, 0);

        /// <summary>
        /// Owning panel. It supplies layout metrics, brushes, the image lookup LookForImg, the
        /// animation counter _runningImageIndex, the auto-line configuration and
        /// GetCellClientRectangle, which the helpers use to convert cell rectangles before drawing.
        /// </summary>
        protected PanelChlView _panelChlView;
        /// <summary>
        /// Stored show-aux choice. IsShowAux returns it only in the middle view type; in other view
        /// types the answer comes from MaxDisplayAuxCount and this flag is ignored.
        /// </summary>
        protected bool _isShowAux = false;
        /// <summary>
        /// 辅助通道是否锁定显示，如果锁定，则电池大小不会改变
        /// </summary>
        protected bool _isLockAux = true;
        /// <summary>
        /// Channel whose live state (work type, locks, voltage, IDs, aux lists, reserve-pause data)
        /// the drawing helpers read. Only the constructor sets it, and ChlItem exposes it
        /// read-only.
        /// </summary>
        protected Common.Channel _channel;
        /// <summary>
        /// Tooltip data held for the panel. Nothing in this class reads it beyond the
        /// SuspendedTipInfo property.
        /// </summary>
        private Common.SuspendedTip _suspendedTipInfo;

        /// <summary>
        /// The constructor always overwrites this default instance with its systemConfig argument.
        /// </summary>
        protected Common.SysConfigParam _systemConfig = new Common.SysConfigParam();
        private int _index = 0;
        /// <summary>
        /// Chooses the branch DrawChlID uses to build the ID text: device, fixture, or any other
        /// node type.
        /// </summary>
        private NodeEx.type _nodeType = NodeEx.type.device;
        
        /// <summary>
        /// Hit-test rectangle of the reserve-pause marker, taken from GetCellClientRectangle while
        /// drawing. DrawReservePauseFlash resets it to Rectangle.Empty when no pause marker
        /// applies.
        /// </summary>
        private Rectangle _rtReservePause = Rectangle.Empty;
        /// <summary>
        /// Hit-test rectangle of the "T" pre-time marker. It is only assigned when
        /// HaveReservePausePreTime is set, so otherwise it keeps its previous value.
        /// </summary>
        private Rectangle _rtReservePausePreTime = Rectangle.Empty;
        /// <summary>
        /// Hit-test rectangle of the lock icon, assigned only when DrawChlLockFlash draws a lock
        /// image; otherwise it keeps its previous value.
        /// </summary>
        private Rectangle _Rtlock = Rectangle.Empty;

        /// <summary>
        /// Cached ID text. While it is non-blank, DrawChlID redraws it without rebuilding.
        /// ClearTempInfo empties it so the next draw recomputes it from the channel.
        /// </summary>
        private string _chlIDStr = string.Empty;
        /// <summary>
        /// Battery mass text from the current test's step. GetCapRate parses it as a number; blank
        /// text makes GetCapRate return 0.
        /// </summary>
        private string _batteryMass = string.Empty;
        /// <summary>
        /// Rate type from the same step lookup. It chooses the unit pair in the private GetCapRate;
        /// the 9S path always sets it to CAP.
        /// </summary>
        private Common.Step.RateType _rateType = Common.Step.RateType.CAP; 
        /// <summary>
        /// Client used for connection checks, step lookup and the device language lookup. If it is
        /// null or not connected, GetCapRate returns 0, and if it is null, IsLanguageValid reports
        /// true.
        /// </summary>
        private Network.IClient _currentClient = null;
        /// <summary>
        /// Marks _batteryMass and _rateType as loaded. It stays false after a lookup that returns
        /// null, so the next GetCapRate call queries again even if the test ID has not changed.
        /// </summary>
        private bool _haveRateType = false;

        /// <summary>
        /// Test ID of the last step lookup in GetCapRate. A different current test ID, or a false
        /// _haveRateType, triggers a new lookup.
        /// </summary>
        private uint _lastTestID = 0;
        

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="demo">驱动通道界面</param>
        /// <param name="systemConfig"></param>
        /// <param name="channelItem">通道</param>
        public BatteryCellBase(PanelChlView demo,Common.SysConfigParam systemConfig, Common.Channel channelItem, Network.IClient client)
        {
            // The constructor stores the collaborators first, because the IsShowAux assignment
            // below and every later helper read _systemConfig and _channel.
            _panelChlView = demo;
            _systemConfig = systemConfig;
            _channel = channelItem;
            _currentClient = client;

            // This goes through the setter, which only stores _isShowAux. Whether the value takes
            // effect depends on the view type when IsShowAux is read.
            IsShowAux = !_systemConfig.HideAuxDefaultInLarge;
        }

        /// <summary>
        /// 绘制
        /// </summary>
        /// <param name="g">绘制图形support</param>
        public abstract void OnPaint(Graphics g);

        /// <summary>
        /// 获取本cell绘制的客户区矩形
        /// </summary>
        public Rectangle Rect
        {
            get
            {
                return _rect;
            }
            set
            {
                _rect = value;
            }
        }

        /// <summary>
        /// 获取本cell 主显示区域 绘制的客户区矩形
        /// </summary>
        public Rectangle RectMain
        {
            get
            {
                return _rectMain;
            }
            set
            {
                _rectMain = value;
            }
        }


        /// <summary>
        /// 通道显示辅助通道的最大个数
        /// </summary>
        public int MaxDisplayAuxCount
        {
            // Upper bound on aux rows shown in a cell, chosen by device family. Plus uses the real
            // aux list capped by MaxAuxCountInSmallPlus. 9S uses the shorter of its temperature
            // and voltage parameter lists capped by MaxAuxCountInSmall, or 0 when ChlRtParam9 is
            // null. Other families add real and virtual aux counts. Example: 5 real plus 2 virtual
            // with a cap of 6 gives min(7, 6) = 6.
            get
            {
                int nCount = 0;
                if (Common.DevType.IsPlus(_channel.DevType))
                {
                    nCount = Math.Min(_channel.ListAuxChl.Count, _systemConfig.MaxAuxCountInSmallPlus);
                }
                else if (Common.DevType.Is9S(_channel.DevType))
                {
                    if (_channel.ChlRtParam9 != null)
                    {
                        nCount = Math.Min(Math.Min(_channel.ChlRtParam9.ListAuxParamTemp.Count, _channel.ChlRtParam9.ListAuxParamVolt.Count), _systemConfig.MaxAuxCountInSmall);
                    }
                    else
                    {
                        nCount = 0;
                    }
                }
                else
                {
                    nCount = Math.Min((_channel.ListAuxChl.Count + _channel.ListVirtualAuxChl.Count), _systemConfig.MaxAuxCountInSmall);
                }

                // Counts cannot be negative, but a negative configured cap would pass through
                // Math.Min, so the result is clamped to 0 here.
                if (nCount >= 0)
                {
                    return nCount;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// 是否显示辅助通道, 会强制显示，除非辅助通道个数为0
        /// 普通设备原先需要自动当前通道辅助个数自动扩展辅助通道显示区域，这样无需强制扩展！
        /// </summary>
        public bool IsShowAux
        {
            get
            {
                // In the middle view the stored flag decides. In every other view type, aux
                // display is forced on whenever MaxDisplayAuxCount is positive and off when it is
                // 0, whatever was assigned.
                if (_systemConfig.ViewType == Common.SysConfigParam.View_Type.middle)//大图的的时候
                {
                    return _isShowAux;
                }
                else
                {
                    if (MaxDisplayAuxCount <= 0)//显示小图的时候
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            set
            {
                // The setter always stores the value, even in views where the getter ignores it,
                // so the choice comes back into effect if the view type later becomes middle.
                _isShowAux = value;
            }
        }

        /// <summary>
        /// 辅助通道是否锁定显示，如果锁定，则电池大小不会改变
        /// </summary>
        public bool IsLockAux
        {
            get
            {
                return _isLockAux;
            }
            set
            {
                _isLockAux = value;
            }
        }


        /// <summary>
        /// 获取cell驱动通道信息
        /// </summary>
        public Common.Channel ChlItem
        {
            get
            {
                return _channel;
            }
        }

        /// <summary>
        /// 悬浮框信息
        /// </summary>
        public Common.SuspendedTip SuspendedTipInfo
        {
            get
            {
                return _suspendedTipInfo;
            }
            set
            {
                _suspendedTipInfo = value;
            }
        }

        /// <summary>
        /// cell index
        /// </summary>
        public int Index
        {
            get
            {
                return _index;
            }
            set
            {
                _index = value;
            }
        }

        /// <summary>
        /// cell关联节点类型， Device设备
        /// </summary>
        public NodeEx.type NodeType
        {
            get
            {
                return _nodeType;
            }
            set
            {
                _nodeType = value;
            }
        }

        public Network.IClient CurrentClient
        {
            get
            {
                return _currentClient;
            }
            set
            {
                _currentClient = value;
            }
        }

        /// <summary>
        /// 绘制的暂停Flash区域（在界面中可能绘制也有可能未绘制，此值为临时记录在界面中的绘制区域，主要是区分点击时是点击的暂停控件）
        /// </summary>
        public Rectangle RtReservePause
        {
            get
            {
                return _rtReservePause;
            }
        }

        /// <summary>
        /// 绘制预暂停Flash区域（在界面中可能绘制也有可能未绘制，此值为临时记录在界面中的绘制区域，主要是区分点击时是点击的暂停控件）
        /// </summary>
        public Rectangle RtReservePausePreTime
        {
            get
            {
                return _rtReservePausePreTime;
            }
        }

        /// <summary>
        /// 绘制通道锁定标志区域（在界面中可能绘制也有可能未绘制，此值为临时记录在界面中的绘制区域，主要是区分点击时是点击的指示控件）
        /// </summary>
        public Rectangle Rtlock
        {
            get
            {
                return _Rtlock;
            }
        }

        /// <summary>
        /// 辅助通道需要多少排
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="aux"></param>
        /// <returns></returns>
        protected int AuxRows(Channel chl, AuxChl aux, List<string> listHideParam)
        {
            // Aux types at or above PlusTempAux each take exactly one row, or none. The row is
            // dropped when its name (type text plus PlusAuxMap) is in the hide list. For types
            // above OtaMcuVoltAux it is also dropped when the aux record is stale.
            if (aux.ChlType >= Common.ChlType.type.PlusTempAux)
            {
                //PLUS OTA 或 MCU的自定义
                if (aux.ChlType > Common.ChlType.type.OtaMcuVoltAux)
                {
                    // Stale check: if the aux record time lags the channel record time by 2
                    // seconds or more, the aux row is not counted. A lag of 1.5 s still counts. An
                    // aux time later than the channel time gives a negative difference and also
                    // still counts.
                    if ((chl.DtRecTime - aux.DtRecTime).TotalSeconds >= 2)
                    {
                        return 0;
                    }
                }

                // The hide-list key is the type's display text followed by PlusAuxMap; the string
                // must match exactly for the row to be hidden.
                string strParam = string.Format("{0}{1}", Common.ChlType.Text(aux.ChlType), aux.PlusAuxMap); // 参数名

                if (listHideParam.Contains(strParam)) //要隐藏此参数
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }


            // Older aux types may count several rows. Each category the type belongs to adds one
            // row per parameter name not present in the hide list, and the categories are checked
            // independently, so a type in several sets adds several rows.
            int nCount = 0;

            if (Common.ChlType.VoltAuxType.Contains(aux.ChlType))
            {
                // Example: an aux with AuxID 3 whose type is in both VoltAuxType and TempAuxType,
                // with a hide list of {"T3"}, counts "V3" but not "T3", giving 1.
                string strParam = string.Format("V{0}", aux.AuxID);//电压参数名
                if (!listHideParam.Contains(strParam))
                {
                    nCount++;
                }
            }

            if (Common.ChlType.CurrAuxType.Contains(aux.ChlType))
            {
                string strParam = string.Format("I{0}", aux.AuxID);//电流参数名
                if (!listHideParam.Contains(strParam))
                {
                    nCount++;
                }
            }

            if (Common.ChlType.TempAuxType.Contains(aux.ChlType))
            {
                string strParam = string.Format("T{0}", aux.AuxID);//温度参数名
                if (!listHideParam.Contains(strParam))
                {
                    nCount++;
                }
            }

            if (Common.ChlType.AirPressureAuxType.Contains(aux.ChlType))
            {
                string strParam = string.Format("P{0}", aux.AuxID);//气压参数名
                if (!listHideParam.Contains(strParam))
                {
                    nCount++;
                }
            }

            // FT1 and FT2 are fixed names, not tied to AuxID. A type found in both FixTempAuxType
            // and FireTemAuxType would count each of them twice.
            if (Common.ChlType.FixTempAuxType.Contains(aux.ChlType))
            {
                string strParam = string.Format("FT1");//罩体温度1
                if (!listHideParam.Contains(strParam))
                {
                    nCount++;
                }

                strParam = string.Format("FT2");//罩体温度2
                if (!listHideParam.Contains(strParam))
                {
                    nCount++;
                }
            }

            if (Common.ChlType.PressureAuxType.Contains(aux.ChlType))
            {
                string strParam = string.Format("FP{0}", aux.AuxID);//气压参数名
                if (!listHideParam.Contains(strParam))
                {
                    nCount++;
                }
            }

            if (Common.ChlType.FireTemAuxType.Contains(aux.ChlType))
            {
                string strParam = string.Format("FT1");//罩体温度1
                if (!listHideParam.Contains(strParam))
                {
                    nCount++;
                }

                strParam = string.Format("FT2");//罩体温度2
                if (!listHideParam.Contains(strParam))
                {
                    nCount++;
                }
            }

            // Temperature-sampling aux adds up to 6 rows: the four channel temperatures T11, T12,
            // T21, T22 and the two ambient readings TP1 and TP2, less any hidden names.
            if (aux.ChlType == ChlType.type.TemperatureSampling)
            {
                string strParam = string.Format("T11");// 温度通道1-通道1
                if (!listHideParam.Contains(strParam))
                {
                    nCount++;
                }
                strParam = string.Format("T12");// 温度通道1-通道2
                if (!listHideParam.Contains(strParam))
                {
                    nCount++;
                }
                strParam = string.Format("T21");// 温度通道2-通道1
                if (!listHideParam.Contains(strParam))
                {
                    nCount++;
                }
                strParam = string.Format("T22");// 温度通道2-通道2
                if (!listHideParam.Contains(strParam))
                {
                    nCount++;
                }

                strParam = string.Format("TP1");// 温度通道1-环境温度
                if (!listHideParam.Contains(strParam))
                {
                    nCount++;
                }
                strParam = string.Format("TP2");// 温度通道2-环境温度
                if (!listHideParam.Contains(strParam))
                {
                    nCount++;
                }
            }

            if (aux.ChlType == ChlType.type.RecylerControl)
            {
                // The recycler-control row set depends on the start mode. 10PPM logistics modes
                // use TL and TU (up to 2 rows). M2-style modes, including Chamber_MG and
                // RecylerControlM2, use T1, T2 and P (up to 3). Every other mode uses eight
                // temperature names plus P1 and P2 (up to 10).
                if (SystemSet.Is10PPMLogistics(_systemConfig.sysSet.StartModee))
                {
                    string strParam = string.Format("TL");
                    if (!listHideParam.Contains(strParam))
                    {
                        nCount++;
                    }
                    strParam = string.Format("TU");
                    if (!listHideParam.Contains(strParam))
                    {
                        nCount++;
                    }
                }
                else if(SystemSet.IsM2(_systemConfig.sysSet.StartModee) || _systemConfig.sysSet.StartModee == SystemSet.StartMode.Chamber_MG || _systemConfig.sysSet.StartModee == SystemSet.StartMode.RecylerControlM2)
                {
                    string strParam = string.Format("T1");
                    if (!listHideParam.Contains(strParam))
                    {
                        nCount++;
                    }
                    strParam = string.Format("T2");
                    if (!listHideParam.Contains(strParam))
                    {
                        nCount++;
                    }
                    strParam = string.Format("P");
                    if (!listHideParam.Contains(strParam))
                    {
                        nCount++;
                    }
                }
                else
                {
                    string strParam = string.Format("TL1");
                    if (!listHideParam.Contains(strParam))
                    {
                        nCount++;
                    }
                    strParam = string.Format("TR1");
                    if (!listHideParam.Contains(strParam))
                    {
                        nCount++;
                    }
                    strParam = string.Format("TU1");
                    if (!listHideParam.Contains(strParam))
                    {
                        nCount++;
                    }
                    strParam = string.Format("TD1");
                    if (!listHideParam.Contains(strParam))
                    {
                        nCount++;
                    }
                    strParam = string.Format("TL2");
                    if (!listHideParam.Contains(strParam))
                    {
                        nCount++;
                    }
                    strParam = string.Format("TR2");
                    if (!listHideParam.Contains(strParam))
                    {
                        nCount++;
                    }
                    strParam = string.Format("TU2");
                    if (!listHideParam.Contains(strParam))
                    {
                        nCount++;
                    }
                    strParam = string.Format("TD2");
                    if (!listHideParam.Contains(strParam))
                    {
                        nCount++;
                    }
                    strParam = string.Format("P1");
                    if (!listHideParam.Contains(strParam))
                    {
                        nCount++;
                    }
                    strParam = string.Format("P2");
                    if (!listHideParam.Contains(strParam))
                    {
                        nCount++;
                    }
                }
            }

            if (aux.ChlType == ChlType.type.TemperatureAll)
            {
                string strParam = string.Empty;
                // TemperatureAll adds T1 through T12 plus P1 and P2, at most 14 rows before
                // hiding.
                for (int i=1;i<= 12;i++)//温度通道1-通道1到温度通道2-通道6
                {
                    strParam = string.Format("T{0}",i);
                    if (!listHideParam.Contains(strParam))
                    {
                        nCount++;
                    }
                }
                strParam = string.Format("P1");//温度通道1-气压
                if (!listHideParam.Contains(strParam))
                {
                    nCount++;
                }
                strParam = string.Format("P2");//温度通道2-气压
                if (!listHideParam.Contains(strParam))
                {
                    nCount++;
                }
            }

            if (aux.ChlType == ChlType.type.CustomSubChl)
            {
                string strParam = string.Empty;
                // Custom sub-channel entries are read in order, and the first zero type ends the
                // scan, so entries after a zero are never counted. Each entry index i maps to NDC
                // data type i+1 when its name is built.
                for (int i = 0; i < aux.ListCustomDataType.Count; i++)
                {
                    if (aux.ListCustomDataType[i] == 0)//不显示
                    {
                        break;
                    }
                    else
                    {
                        strParam = DataFlag.Text((Common.DataFlag.Custom)aux.ListCustomDataType[i], aux.AuxID, (Common.Ndc.NdcDefine.NDC_DATA_TYPE)(i+1));
                        // Entries whose generated name is blank are not counted, even when they
                        // are not hidden.
                        if (!string.IsNullOrWhiteSpace(strParam))
                        {
                            if (!listHideParam.Contains(strParam))
                            {
                                nCount++;
                            }
                        }
                    }
                }

                for (int i = 0; i < aux.ListCustomDDataType.Count; i++)
                {
                    // The CustomD entries follow the custom entries with data type IDs starting at
                    // 13. Example: index 0 uses 13 and index 2 uses 15.
                    AddAuxCustomDRows((Common.DataFlag.CustomDUnit)aux.ListCustomDDataType[i], aux, 13 + i, listHideParam,ref nCount);
                }
            }
            return nCount;
        }

        private void AddAuxCustomDRows(Common.DataFlag.CustomDUnit t, Common.AuxChl aux, int nCustomID, List<string> listHideParam, ref int nCount)
        {
            // Only unit values 1 through 11 produce a row. Zero, negative, or 12 and above are
            // ignored without touching nCount.
            if ((int)t > 0 && (int)t < 12)
            {
                string strParam = Common.DataFlag.Text(t, aux.AuxID, (Common.Ndc.NdcDefine.NDC_DATA_TYPE)nCustomID);
                if (!listHideParam.Contains(strParam))
                {
                    nCount++;
                }
            }
        }

        protected int DBCAuxRows(List<Common.DBC> listDbc,Common.Grouping cusVarGroup, List<string> listHideParam)
        {
            int nCount = 0;

            // DBC signals count one row each by name. Write-only signals and save-type control
            // signals are skipped, since they have no reading to display. Names are not
            // de-duplicated, so the same signal name in two messages counts twice.
            foreach (Common.DBC cDBC in listDbc)
            {
                for (int i = 0; i < cDBC.messages.Count; i++)
                {
                    for (int j = 0; j < cDBC.messages[i].vSignals.Count; j++)
                    {
                        if (cDBC.messages[i].vSignals[j].ReadWrite == Common.DBC.ReadWrite.WRITE)
                        {
                            continue;
                        }
                        if(cDBC.messages[i].vSignals[j].CtrlType == Common.DBC.CtrlSignalType.Save)
                        {
                            continue;
                        }

                        string strParam = cDBC.messages[i].vSignals[j].strName;//参数名
                        if (!listHideParam.Contains(strParam))
                        {
                            nCount++;
                        }
                    }
                }
            }

            // Custom variable groups add one row per group name not in the hide list. cusVarGroup
            // must be non-null even when it has no groups.
            for (int i = 0; i < cusVarGroup.ListCusGroup.Count; i++)
            {
                string strParam = cusVarGroup.ListCusGroup[i].Name;
                if (!listHideParam.Contains(strParam))
                {
                    nCount++;
                }
            }
            return nCount;
        }

        protected int SmbusAuxRows(Common.SMBUS smbus, List<string> listHideParam)
        {
            int nCount = 0;

            // Every bit register in every register of every chip is visited. Registers whose
            // format is DISABLE are never counted, and hidden names are skipped.
            try
            {
                foreach (Chip cT in smbus.listChip)
                {
                    foreach (Register cRegister in cT.listReg)
                    {
                        foreach (BitRegister cBitRegister in cRegister.listBit)
                        {
                            string strParam = cBitRegister.Name;//参数名
                            if (cBitRegister.nFormat == (int)RegFormat.DISABLE)
                            {
                                continue;
                            }
                            if (!listHideParam.Contains(strParam))
                            {
                                nCount++;
                            }
                        }
                    }
                }


                return nCount;
            }
            catch (Exception ex)
            {
                // On any exception the error is logged and the count reached so far is returned,
                // so a failure midway gives a partial row count rather than an error.
                Common.LogFile.LogErr(ex.ToString());
                return nCount;
            }
        }

        /// <summary>
        /// 获取状态Flash区域
        /// </summary>
        /// <param name="nPos">绘制图片区域矩形中心的位置</param>
        /// <returns></returns>
        public Rectangle GetStatusFlashRect(int nPos)
        {
            // Status icons are squares with side CellValueHeight, laid left to right inside the
            // frame and just below the terminal nub. Example: with BlankWidth 3, CellValueHeight
            // 16 and nPos 2, X is rect.X + 3 + 2 + 32 and the square is 16 by 16.
            Rectangle rect = new Rectangle(_rect.X + _panelChlView.BlankWidth + 2 + (_panelChlView.CellValueHeight * nPos), _rect.Y + _panelChlView.BlackHeight + _panelChlView.BulgeHeight + 2, _panelChlView.CellValueHeight, _panelChlView.CellValueHeight);
            return rect;
        }

        /// <summary>
        /// 绘制背景
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        protected void DrawBatteryBackground(Graphics g, Rectangle rect, int iBulge)
        {
            // A per-channel colour from the colour settings wins. An empty colour falls back to
            // the panel's default cell background.
            Color color = _systemConfig.sysSet.ChlColorInfo.GetBlackColor(_channel);
            if (color.IsEmpty)
            {
                color = _panelChlView._colorCellBackground;
            }

            // The whole cell is first filled with the frame colour. The body and nub are then
            // painted over it, leaving a border of BlankWidth at the sides and BlackHeight at top
            // and bottom.
            using (Brush brush = new SolidBrush(_panelChlView._colorCellFrameBackground))//boder1
            {
                g.FillRectangle(brush, rect);
            }

            using (Brush brush = new SolidBrush(color))
            {
                // Body: inset BlankWidth on left and right, starting below BlackHeight plus
                // BulgeHeight. Example: a 100x80 rect with BlankWidth 4, BlackHeight 3 and
                // BulgeHeight 6 gives a body at (4, 9) of 92x68, whose bottom is 3 pixels above
                // the rect's bottom.
                g.FillRectangle(brush, rect.Left + _panelChlView.BlankWidth, rect.Top + _panelChlView.BlackHeight + _panelChlView.BulgeHeight, rect.Width - (_panelChlView.BlankWidth) * 2, rect.Height - (_panelChlView.BlackHeight) * 2 - _panelChlView.BulgeHeight);
                // Terminal nub: indented rect.Width / iBulge on each side, BulgeHeight tall,
                // directly above the body. With width 100 and iBulge 4 it spans x 25 to 75. iBulge
                // must be nonzero or the integer division throws.
                g.FillRectangle(brush, rect.Left + (rect.Width / iBulge), rect.Top + _panelChlView.BlackHeight, rect.Width - (rect.Width / iBulge) * 2, (_panelChlView.BulgeHeight));
            }
        }

        protected void KBDrawBatteryBackground(Graphics g, Rectangle rect, int iBulge)
        {
            Color color;
            color = new Color();
            // Result colouring applies only while the panel's KB test is started and the panel is
            // showing fixtures. Otherwise this behaves like DrawBatteryBackground.
            if (_panelChlView.AutoLineConfig.KbTeststart && _panelChlView.NodeType == NodeEx.type.fixture)
            {
                SysSet.UploadData cResult = new SysSet.UploadData();
                if (Getchlresult(ref cResult))
                {
                    // With DCR selection in use, the capacity and resistance flags pick one of
                    // four start colours: both 1 gives index 0, both 0 gives index 1, cap 0 with
                    // res 1 gives index 2, and cap 1 with res 0 gives index 3. Flag values other
                    // than 0 or 1 match no branch and leave the empty colour, which falls back to
                    // the default background.
                    if (_panelChlView.AutoLineConfig.SupCapInput.DcrSelecUseing)
                    {
                        if (cResult.captype == 1 && cResult.restype == 1)
                        {
                            color = _panelChlView.AutoLineConfig.SetStartColor[0];
                        }
                        else if (cResult.captype == 1 && cResult.restype == 0)
                        {
                            color = _panelChlView.AutoLineConfig.SetStartColor[3];
                        }
                        else if (cResult.captype == 0 && cResult.restype == 1)
                        {
                            color = _panelChlView.AutoLineConfig.SetStartColor[2];
                        }
                        else if (cResult.captype == 0 && cResult.restype == 0)
                        {
                            color = _panelChlView.AutoLineConfig.SetStartColor[1];
                        }
                    }
                    else
                    {
                        // Without DCR selection only the capacity flag matters: 1 gives colour
                        // index 0 and any other value gives index 1.
                        if (cResult.captype == 1)
                        {
                            color = _panelChlView.AutoLineConfig.SetStartColor[0];
                        }
                        else
                        {
                            color = _panelChlView.AutoLineConfig.SetStartColor[1];
                        }
                    }
                }
                else
                {
                    // No uploaded result for this channel yet, so the ordinary per-channel colour
                    // is used.
                    color = _systemConfig.sysSet.ChlColorInfo.GetBlackColor(_channel);
                }
            }
            else
            {
                color = _systemConfig.sysSet.ChlColorInfo.GetBlackColor(_channel);
            }

            if (color.IsEmpty)
            {
                color = _panelChlView._colorCellBackground;
            }

            using (Brush brush = new SolidBrush(_panelChlView._colorCellFrameBackground))//boder1
            {
                g.FillRectangle(brush, rect);
            }

            using (Brush brush = new SolidBrush(color))
            {
                g.FillRectangle(brush, rect.Left + _panelChlView.BlankWidth, rect.Top + _panelChlView.BlackHeight + _panelChlView.BulgeHeight, rect.Width - (_panelChlView.BlankWidth) * 2, rect.Height - (_panelChlView.BlackHeight) * 2 - _panelChlView.BulgeHeight);
                g.FillRectangle(brush, rect.Left + (rect.Width / iBulge), rect.Top + _panelChlView.BlackHeight, rect.Width - (rect.Width / iBulge) * 2, (_panelChlView.BulgeHeight));
            }
        }

        /// <summary>
        /// 绘制背景边线
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        protected void DrawBattery3DLine(Graphics g, Rectangle rect, int iBulge)
        {
            // Points 1 to 4 are the body corners (top-left, top-right, bottom-right, bottom-left),
            // and points 5 to 8 are the nub corners (top-left, top-right, bottom-right,
            // bottom-left). The right and bottom edges use Right - 1 and Bottom - BlackHeight so
            // the lines fall on the last pixel of the filled body.
            Point point1 = new Point(rect.Left + _panelChlView.BlankWidth, rect.Top + _panelChlView.BlackHeight + _panelChlView.BulgeHeight);
            Point point2 = new Point(rect.Right - _panelChlView.BlankWidth - 1, rect.Top + _panelChlView.BlackHeight + _panelChlView.BulgeHeight);

            Point point3 = new Point(rect.Right - _panelChlView.BlankWidth - 1, rect.Bottom - _panelChlView.BlackHeight);
            Point point4 = new Point(rect.Left + +_panelChlView.BlankWidth, rect.Bottom - _panelChlView.BlackHeight);

            Point point5 = new Point(rect.Left + (rect.Width / iBulge), rect.Top + _panelChlView.BlackHeight);
            Point point6 = new Point(rect.Right - (rect.Width / iBulge), rect.Top + _panelChlView.BlackHeight);

            Point point7 = new Point(rect.Right - (rect.Width / iBulge), rect.Top + _panelChlView.BlackHeight + _panelChlView.BulgeHeight);
            Point point8 = new Point(rect.Left + (rect.Width / iBulge), rect.Top + _panelChlView.BlackHeight + _panelChlView.BulgeHeight);

            Color colorHilight = _panelChlView._color3DHilight;
            Color colorShadow = _panelChlView._color3DHilight;

            // A running channel gets highlight on the top-left and shadow on the bottom-right, so
            // it looks raised. Otherwise the two colours swap and the cell looks sunken.
            if (_channel.IsRunning)
            {
                colorHilight = _panelChlView._color3DHilight;
                colorShadow = _panelChlView._color3DShadow;
            }
            else
            {
                colorHilight = _panelChlView._color3DShadow;
                colorShadow = _panelChlView._color3DHilight;
            }

            // The highlight pen draws the body's left edge, the body's top on both sides of the
            // nub, and the nub's left and top edges. The shadow pen draws the nub's right edge and
            // the body's right and bottom edges.
            using (Pen penHilight = new Pen(colorHilight, 1))//左，上
            {
                g.DrawLine(penHilight, point1, point4);
                g.DrawLine(penHilight, point1, point8);
                g.DrawLine(penHilight, point8, point5);
                g.DrawLine(penHilight, point5, point6);
                g.DrawLine(penHilight, point7, point2);
            }

            using (Pen penShadow = new Pen(colorShadow, 1))//，右下
            {
                g.DrawLine(penShadow, point6, point7);
                g.DrawLine(penShadow, point2, point3);
                g.DrawLine(penShadow, point3, point4);
            }
        }

        /// <summary>
        /// 绘制选中时的矩形框
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        protected void DrawSelectedBolder(Graphics g, Rectangle rect)
        {
            if (!_channel.IsSelect)
            {
                return;
            }

            // Rectangle is a value type, so shrinking it by 2 on every side changes only this
            // local copy. The 3-pixel pen, centred on the outline, then stays inside the cell.
            rect.Inflate(-2, -2);

            using (Pen penY = new Pen(Color.Yellow, 3))
            {
                g.DrawRectangle(penY, rect);
            }
        }


        protected void DrawLockBackgroundPattern(Graphics g, Rectangle rect, bool isSmall = false)
        {
            // The lock glyph comes from the first family of the loaded custom font collection.
            // With no family loaded there is nothing to draw it with, so the method returns.
            if (FontImages.FontCollection.Families.Length < 1)
            {
                return;
            }
            if (!_channel.Locked && !_channel.mesLocked)
            {
                return;
            }
            // Grey for a plain lock and blue for an MES lock, both at alpha 220. When both locks
            // are set, the MES colour wins.
            Color color = Color.FromArgb(220, 131, 139, 139);
            if (_channel.mesLocked)
            {
                color = Color.FromArgb(220, 0, 191, 255);
            }

            // The glyph size is half the smaller side of the target rectangle. Example: 120x80
            // gives 40.
            int emSize = Math.Min(rect.Height, rect.Width) / 2;

            using (Brush brush = new SolidBrush(color))
            {
                using (Font font = new Font(FontImages.FontCollection.Families[0], emSize))
                {
                    // Draws the glyph at code point 34 of that font, centred in rect with the
                    // panel's centred string format.
                    g.DrawString(char.ConvertFromUtf32(34), font, brush, rect, _panelChlView._stringFormatCenter);
                }
            }
        }


        private void OddNumberMinusOne(ref int v)
        {
            if (v % 2 != 0)
            {
                v = v - 1;
            }
        }
        private void DrawinglockHead(Graphics g, Pen pen, int x, int y, int nOuterArc, int RadianSpacing)
        {
            g.DrawArc(pen,
           new Rectangle(x + nOuterArc / 2, y + nOuterArc / 2, nOuterArc, nOuterArc)
           , 180, 180);
            g.DrawArc(pen,
            new Rectangle(x + (nOuterArc + RadianSpacing) / 2, y + (nOuterArc + RadianSpacing) / 2, nOuterArc - RadianSpacing, nOuterArc - RadianSpacing)
            , 180, 180);

            int y2, y1 = 0;
            int x2 = 0;
            y1 = y + nOuterArc - 1;
            y2 = y + nOuterArc + RadianSpacing / 2;
            x2 = x + nOuterArc / 2;
            g.DrawLine(pen, new Point(x2, y1), new Point(x2, y2));
            x2 = x + (nOuterArc + RadianSpacing) / 2;
            g.DrawLine(pen, new Point(x2, y1), new Point(x2, y2));

            x2 = x + nOuterArc / 2 + nOuterArc - RadianSpacing / 2;
            g.DrawLine(pen, new Point(x2, y1), new Point(x2, y2));

            x2 = x + nOuterArc / 2 + nOuterArc;
            g.DrawLine(pen, new Point(x2, y1), new Point(x2, y2));



        }

        private void drawRoundedRect(Graphics g, Pen pen, int x, int y, int width, int height, int radius)
        {
            g.DrawLine(pen, new PointF(x + radius - 1, y), new PointF(x + width - radius+1, y));//上横线
            g.DrawLine(pen, new PointF(x + radius - 1, y + height), new PointF(x + width - radius+1, y + height));//下横线
            g.DrawLine(pen, new PointF(x, y + radius - 1), new PointF(x, y + height - radius+1));//左竖线    
            g.DrawLine(pen, new PointF(x + width, y + radius - 1), new PointF(x + width, y + height - radius+1));//右竖线

            g.DrawArc(pen,new Rectangle(x, y, radius * 2, radius * 2), 180, 90);//左上角
            g.DrawArc(pen, new Rectangle(x + width - radius * 2, y, radius * 2, radius * 2), 270, 90);//右上角
            g.DrawArc(pen, new Rectangle(x, y + height - radius * 2, radius * 2, radius * 2), 90, 90);//左下角
            g.DrawArc(pen, new Rectangle(x + width - radius * 2, y + height - radius * 2, radius * 2, radius * 2), 0, 90);//右下角


        }

        /// <summary>
        /// 绘制禁止恢复标志
        /// </summary>
        /// <param name="g">绘制图形support</param>
        /// <param name="nPos">绘制的顺序位置(一般递增)</param>
        protected void DrawForbit(Graphics g, ref int nPos)
        {
            // The no-resume icon appears only in halted states (protect, pause, stop, force stop,
            // OCV rest, cap delta-V) and only when ForbidResume is set.
            if (_channel.WorkTypee == Common.WorkType.type.Protect
                || _channel.WorkTypee == Common.WorkType.type.Pause || _channel.WorkTypee == Common.WorkType.type.Stop
                ||  _channel.WorkTypee == Common.WorkType.type.ForceStop 
                || _channel.WorkTypee == Common.WorkType.type.OCVRest 
                || _channel.WorkTypee == Common.WorkType.type.CapDeltaV)
            {
                if (_channel.ForbidResume)
                {
                    // If the image is missing the method returns before nPos++, so a skipped icon
                    // takes no slot and the next icon moves left into its place.
                    Image imgNo = _panelChlView.LookForImg("no");
                    if (imgNo == null)
                    {
                        return;
                    }

                    Rectangle rtNo = _panelChlView.GetCellClientRectangle(GetStatusFlashRect(nPos++));

                    g.DrawImage(imgNo, rtNo, 0, 0, imgNo.Width, imgNo.Height, GraphicsUnit.Pixel);
                }
            }
        }

        /// <summary>
        /// 绘制语言标志
        /// </summary>
        /// <param name="g">绘制图形support</param>
        /// <param name="nPos">绘制的顺序位置(一般递增)</param>
        protected void DrawLanguageFlash(Graphics g, ref int nPos)
        {
            // The language icon is shown when IsLanguageValid reports a mismatch. The slot is
            // consumed only after the image is found.
            if (!IsLanguageValid())
            {
                Image imgZhong = _panelChlView.LookForImg("zhong");
                if (imgZhong == null)
                {
                    return;
                }
                Rectangle rtLanaguage = _panelChlView.GetCellClientRectangle(GetStatusFlashRect(nPos++));

                g.DrawImage(imgZhong, rtLanaguage, 0, 0, imgZhong.Width, imgZhong.Height, GraphicsUnit.Pixel);
            }
        }


        /// <summary>
        /// 绘制锁定标志
        /// </summary>
        protected void DrawChlLockFlash(Graphics g, ref int nPos)
        {
            // An MES lock takes precedence over a plain lock, so at most one lock icon is drawn.
            // The drawn square is kept in _Rtlock for hit-testing clicks.
            if (_channel.mesLocked)
            {
                Image imgHighLock = _panelChlView.LookForImg("mesLock");
                if (imgHighLock == null)
                {
                    return;
                }

                _Rtlock = _panelChlView.GetCellClientRectangle(GetStatusFlashRect(nPos++));
                g.DrawImage(imgHighLock, _Rtlock, 0, 0, imgHighLock.Width, imgHighLock.Height, GraphicsUnit.Pixel);

            }
            else if (_channel.Locked)
            {
                Image imgHighLock = _panelChlView.LookForImg("chlLock");
                if (imgHighLock == null)
                {
                    return;
                }

                _Rtlock = _panelChlView.GetCellClientRectangle(GetStatusFlashRect(nPos++));
                g.DrawImage(imgHighLock, _Rtlock, 0, 0, imgHighLock.Width, imgHighLock.Height, GraphicsUnit.Pixel);
            }

        }

        /// <summary>
        /// 绘制通道NG标志
        /// </summary>
        /// <param name="g"></param>
        protected void DrawChlNGFlash(System.Drawing.Graphics g, bool IsLarge = false)
        {
            // The text is placed relative to RectMain converted by GetCellClientRectangle, not
            // Rect, so it overlays the main value area. Nothing is drawn unless chlNG is set.
            Rectangle rect = this._panelChlView.GetCellClientRectangle(this._rectMain);

            if (this._channel.chlNG)
            {
                // In RouderInRes start mode the label reads "DCIR NG" in a red-to-yellow gradient.
                // Every other mode shows "NG" in a hot-pink-to-yellow gradient; the layout rules
                // are the same in both branches.
                if (this._systemConfig.sysSet.StartModee == SystemSet.StartMode.RouderInRes)
                {
                    System.Drawing.StringFormat stringFormat = new System.Drawing.StringFormat();

                    float fontSize = 0f;
                    // Large mode trims 40 pixels off the bottom, centres the text both ways and
                    // uses 3 times the cell font size. Small mode moves the text down 12 pixels,
                    // narrows it by 4, right-aligns it and uses 1.2 times the size.
                    if (IsLarge)//大图模式
                    {
                        rect = new Rectangle(rect.X, rect.Y, rect.Width, rect.Height - 40);
                        stringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                        stringFormat.Alignment = System.Drawing.StringAlignment.Center;

                        fontSize = this._panelChlView.CellFont.Size * 3;
                    }
                    else//小图模式
                    {
                        rect = new Rectangle(rect.X, rect.Y + 12, rect.Width - 4, rect.Height);
                        stringFormat.Alignment = System.Drawing.StringAlignment.Far;

                        fontSize = this._panelChlView.CellFont.Size * (1.2f);
                    }

                    System.Drawing.Color startColor = System.Drawing.Color.Red;
                    System.Drawing.Color endColor = System.Drawing.Color.Yellow;
                    using (System.Drawing.Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, startColor, endColor, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal))
                    {
                        using (System.Drawing.Font font = new System.Drawing.Font("Adobe Gothic Std", fontSize, System.Drawing.FontStyle.Bold))
                        {
                            // A shadow copy in 80-alpha black is drawn first, offset by one pixel
                            // right and down. The gradient text drawn over it then appears with a
                            // faint drop shadow.
                            using (System.Drawing.Brush brush1 = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(80, 0, 0, 0)))
                            {
                                System.Drawing.Rectangle rtBackGround = new System.Drawing.Rectangle(rect.X + 1, rect.Y + 1, rect.Width, rect.Height);
                                g.DrawString("DCIR NG", font, brush1, rtBackGround, stringFormat);
                            }
                            g.DrawString("DCIR NG", font, brush, rect, stringFormat);
                        }
                    }
                }
                else
                {
                    System.Drawing.StringFormat stringFormat = new System.Drawing.StringFormat();

                    float fontSize = 0f;
                    if (IsLarge)//大图模式
                    {
                        rect = new Rectangle(rect.X, rect.Y, rect.Width, rect.Height - 40);
                        stringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                        stringFormat.Alignment = System.Drawing.StringAlignment.Center;

                        fontSize = this._panelChlView.CellFont.Size * 3;
                    }
                    else//小图模式
                    {
                        rect = new Rectangle(rect.X, rect.Y + 12, rect.Width - 4, rect.Height);
                        stringFormat.Alignment = System.Drawing.StringAlignment.Far;

                        fontSize = this._panelChlView.CellFont.Size * (1.2f); 
                    }

                    System.Drawing.Color startColor = System.Drawing.Color.HotPink;
                    System.Drawing.Color endColor = System.Drawing.Color.Yellow;
                    using (System.Drawing.Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, startColor, endColor, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal))
                    {
                        using (System.Drawing.Font font = new System.Drawing.Font("Adobe Gothic Std", fontSize, System.Drawing.FontStyle.Bold))
                        {
                            using (System.Drawing.Brush brush1 = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(80, 0, 0, 0)))
                            {
                                System.Drawing.Rectangle rtBackGround = new System.Drawing.Rectangle(rect.X + 1, rect.Y + 1, rect.Width, rect.Height);
                                g.DrawString("NG", font, brush1, rtBackGround, stringFormat);
                            }
                            g.DrawString("NG", font, brush, rect, stringFormat);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 绘制暂停挡板标志
        /// </summary>
        protected void DrawReservePauseFlash(Graphics g, ref int nPos)
        {
            // Pause and OCV rest are handled together. A running countdown shows a blinking image,
            // an expired countdown with a pending reserve-pause shows the "P" marker, and
            // otherwise the hit-test rectangle is cleared.
            if (_channel.WorkTypee == Common.WorkType.type.Pause || _channel.WorkTypee == Common.WorkType.type.OCVRest)//暂停时，如果有预暂停要求
            {
                if (_channel.ReservePauseTimeOut > 0)//暂停定时时间未到，闪动的定时资源Flash
                {
                    Image imgReserve = _panelChlView.LookForImg("reserve");
                    if (imgReserve == null)
                    {
                        return;
                    }

                    // The slot and the hit-test rectangle are recorded every frame, even in frames
                    // where the image is not drawn, so a click on the marker is still recognised
                    // while it blinks off.
                    _rtReservePause = _panelChlView.GetCellClientRectangle(GetStatusFlashRect(nPos++));
                    // The image is drawn only on even animation frames, which makes it flash as
                    // the panel advances _runningImageIndex.
                    if (_panelChlView._runningImageIndex % 2 == 0)
                    {
                        g.DrawImage(imgReserve, _rtReservePause, 0, 0, imgReserve.Width, imgReserve.Height, GraphicsUnit.Pixel);
                    }
                }
                else if (_channel.HaveReservePause)//ReservePauseTimeOut =0 时，说明暂停时间已过，不能进行暂停了。
                {
                    _rtReservePause = _panelChlView.GetCellClientRectangle(GetStatusFlashRect(nPos++));
                    // Shrinking by one pixel top and bottom keeps the ellipse outline inside the
                    // slot.
                    _rtReservePause.Inflate(0, -1);
                    string strShowText = "P";
                    // The marker text shows the reserved step, or failing that the reserved cycle,
                    // after "P". Zero and the invalid sentinels (INVALID_16BIT_VALUE,
                    // uint.MaxValue) fall back to a plain "P". Example: step 0 and cycle 5 give
                    // "P5".
                    if (_channel.ReservePauseStep != 0 && _channel.ReservePauseStep != CtrlDefine.INVALID_16BIT_VALUE)
                    {
                        strShowText = string.Format("P{0}", _channel.ReservePauseStep);
                    }
                    else if (_channel.ReservePauseCycle != 0 && _channel.ReservePauseCycle != uint.MaxValue)
                    {
                        strShowText = string.Format("P{0}", _channel.ReservePauseCycle);
                    }

                    // The marker width follows the text length plus 4, so "P12" gets a wider
                    // ellipse than "P". It may extend past the square slot, while the next slot
                    // still starts CellValueHeight further right.
                    _rtReservePause.Width = Common.ValueValidate.GetLength(strShowText, _panelChlView.CellValueHeight) + 4;

                    using (Pen pen = new Pen(Color.LimeGreen, 1))
                    {
                        g.DrawEllipse(pen, _rtReservePause);
                    }
                    g.DrawString(strShowText, _panelChlView.CellFont, _panelChlView._brushChlID, _rtReservePause, _panelChlView._stringFormatCenter);
                }
                else
                {
                    // No marker applies, so the hit-test area is cleared and a click in the old
                    // area no longer counts as a pause click.
                    _rtReservePause = Rectangle.Empty;
                }
            }
            else//非暂停时 画暂停标志
            {
                // Outside pause the "P" marker is drawn with the same text and width rules
                // whenever a reserve-pause is pending.
                if (_channel.HaveReservePause)
                {
                    _rtReservePause = _panelChlView.GetCellClientRectangle(GetStatusFlashRect(nPos++));
                    _rtReservePause.Inflate(0, -1);
                    string strShowText = "P";
                    if (_channel.ReservePauseStep != 0 && _channel.ReservePauseStep != CtrlDefine.INVALID_16BIT_VALUE)
                    {
                        strShowText = string.Format("P{0}", _channel.ReservePauseStep);
                    }
                    else if (_channel.ReservePauseCycle != 0 && _channel.ReservePauseCycle != uint.MaxValue)
                    {
                        strShowText = string.Format("P{0}", _channel.ReservePauseCycle);
                    }

                    _rtReservePause.Width = Common.ValueValidate.GetLength(strShowText, _panelChlView.CellValueHeight) + 4;

                    using (Pen pen = new Pen(Color.LimeGreen, 1))
                    {
                        g.DrawEllipse(pen, _rtReservePause);
                    }
                    g.DrawString(strShowText, _panelChlView.CellFont, _panelChlView._brushChlID, _rtReservePause, _panelChlView._stringFormatCenter);
                }
                else
                {
                    _rtReservePause = Rectangle.Empty;
                }
            }

            // The "T" pre-time marker is independent of the pause state and takes its own next
            // slot after any "P" marker.
            if (_channel.HaveReservePausePreTime)
            {
                Rectangle rtPreTime = _panelChlView.GetCellClientRectangle(GetStatusFlashRect(nPos++));
                rtPreTime.Inflate(0, -1);
                string strShowText = "T";

                rtPreTime.Width = Common.ValueValidate.GetLength(strShowText, _panelChlView.CellValueHeight) + 4;

                using (Pen pen = new Pen(Color.LimeGreen, 1))
                {
                    g.DrawEllipse(pen, rtPreTime);
                }
                g.DrawString(strShowText, _panelChlView.CellFont, _panelChlView._brushChlID, rtPreTime, _panelChlView._stringFormatCenter);

                _rtReservePausePreTime = rtPreTime;
            }

        }

        /// <summary>
        /// 绘制状态Flash(运行、完成、暂停、保护、暂停)
        /// </summary>
        protected void DrawStatusFlash(Graphics g)
        {
            try
            {
                // The main status icon always uses slot 0. It does not go through the nPos
                // counter, so callers using the other icon helpers must keep them clear of this
                // square themselves.
                Rectangle rtStatus = _panelChlView.GetCellClientRectangle(GetStatusFlashRect(0));
                string strName = string.Empty;
                // An offline channel or offline aux clears the name, so no status icon is drawn.
                if (!_channel.IsOnline || !_channel.IsAuxOnline)
                {
                    strName = string.Empty;
                }
                else if (_channel.WorkTypee == Common.WorkType.type.Finish)//完成
                {
                    strName = "Finish";
                }
                else if (_channel.WorkTypee == Common.WorkType.type.DeltaV) // 正常工步执行中
                {
                    // During normal running, OCV-rest and cap delta-V steps return at once and
                    // show no running animation.
                    if (_channel.StepType == Common.StepType.type.OCVRest || _channel.StepType == Common.StepType.type.CapDeltaV)
                    {
                        return;
                    }

                    bool bCharge = true;
                    if (Common.StepType.IsCharge(_channel.StepType))
                    {
                        bCharge = true;
                    }
                    else if (Common.StepType.IsDisCharge(_channel.StepType))
                    {
                        bCharge = false;
                    }
                    else
                    {
                        // When the step type is neither charge nor discharge, the current's sign
                        // decides. Zero current counts as charging.
                        if (_channel.Curr >= 0)
                        {
                            bCharge = true;
                        }
                        else
                        {
                            bCharge = false;
                        }
                    }

                    if (bCharge)
                    {
                        // Running icons are animated by suffixing the frame index. Example: frame
                        // 3 while charging looks up "Chg3", and while discharging "DChg3".
                        strName = string.Format("Chg{0}", _panelChlView._runningImageIndex);
                    }
                    else
                    {
                        strName = string.Format("DChg{0}", _panelChlView._runningImageIndex);
                    }
                }
                else if (_channel.WorkTypee == Common.WorkType.type.Stop)//停止
                {
                    strName = "Stop";
                    // In BT_RES start mode a stopped channel shows the pause image instead of the
                    // stop image.
                    if (_systemConfig.sysSet.StartModee == SystemSet.StartMode.BT_RES)
                    {
                        strName = "Pause";
                    }
                }
                else if (_channel.WorkTypee == Common.WorkType.type.Protect
                    || _channel.WorkTypee == Common.WorkType.type.ForceStop)//保护
                {
                    // Protect and force stop blink on even frames while VoiceLightState is
                    // nonzero, and show steadily otherwise. Cap delta-V always blinks with the
                    // same protect image.
                    if (_channel.VoiceLightState != 0)
                    {
                        if (_panelChlView._runningImageIndex % 2 == 0)
                        {
                            strName = "Protect";
                        }
                    }
                    else
                    {
                        strName = "Protect";
                    }
                }
                else if (_channel.WorkTypee == Common.WorkType.type.CapDeltaV)
                {
                    if (_panelChlView._runningImageIndex % 2 == 0)
                    {
                        strName = "Protect";
                    }
                }
                else if (_channel.WorkTypee == Common.WorkType.type.Pause || _channel.WorkTypee == Common.WorkType.type.OCVRest)//暂停
                {
                    strName = "Pause";
                }
                // Work types not handled above, as well as odd blink frames, leave the name blank
                // and draw nothing.
                if (string.IsNullOrWhiteSpace(strName))
                {
                    return;
                }

                Image img = _panelChlView.LookForImg(strName);
                if (img == null)
                {
                    return;
                }

                g.DrawImage(img, rtStatus, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel);
            }
            catch (Exception ex)
            {
                // Errors while drawing the status icon are logged and swallowed, so the rest of
                // the cell keeps painting.
                Common.LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// 下一个主显示区域矩形
        /// </summary>
        /// <param name="rect"></param>
        protected void NextMainRect(ref Rectangle rect)
        {
            // Moves the rectangle down one value row. Callers lay out successive main-area lines
            // by calling this between draws.
            rect.Y += _panelChlView.CellValueHeight;
        }

        /// <summary>
        /// 清除临时存储信息，Cycle循环变化Flash就需要重置变化！
        /// </summary>
        public void ClearTempInfo()
        {
            // Only the ID text cache is reset. The GetCapRate cache is cleared separately by
            // ResetRateType.
            _chlIDStr = string.Empty;
        }

        /// <summary>
        /// 绘制chl id信息
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        protected void DrawChlID(Graphics g, Rectangle rect)
        {
            // A cached non-blank ID is drawn directly. An empty or whitespace-only result is never
            // reused, so that case is recomputed on every call.
            if (!string.IsNullOrWhiteSpace(_chlIDStr))
            {
                g.DrawString(_chlIDStr, _panelChlView.CellFont, _panelChlView._brushChlID, rect, _panelChlView._stringFormatCenter);
                return;
            }

            string strText = string.Empty;

            if (_nodeType == NodeEx.type.device)
            {
                // For MIX panels the combined IDs are used, with the unit part dropped when
                // HideUnitID is set.
                if (_panelChlView.DevType == Common.DevType.type.MIX)
                {
                    if (_systemConfig.sysSet.HideUnitID)
                    {
                        strText = string.Format("{0}", _channel.CombChlID); ;
                    }
                    else
                    {
                        strText = string.Format("{0}-{1}", _channel.CombUnitID, _channel.CombChlID); ;
                    }
                }
                else
                {
                    if (_systemConfig.sysSet.StartModee == SystemSet.StartMode.RouderIn)
                    {
                        // In RouderIn mode the letter counts five units per device from 'A'.
                        // Example: DevID 1 and UnitID 2 give 'A' - 1 + 0 + 2 = 'B', so "B-3" for
                        // ChlID 3; DevID 2 and UnitID 1 give 'F'.
                        strText = (((char)('A' - 1 + (_channel.DevID - 1) * 5 + _channel.UnitID)).ToString() + "-" + _channel.ChlID.ToString());
                    }
                    else if(_systemConfig.sysSet.StartModee == SystemSet.StartMode.GeLindUpper)
                    {
                        // GeLindUpper numbering gives each device two sides of 48 channels.
                        // Example: DevCountEachPlc 2, DevID 3 and Index 50 give 50 / 48 = 1, so
                        // side ((2 % 2) + 1) * 2 = 2 and text "2#3". Index 10 would give "1#11".
                        if(_channel.Index / 48 == 0)
                        {
                            strText = ((_channel.DevID - 1) % _panelChlView.AutoLineConfig.DevCountEachPlc + 1) * 2 - 1 + "#" + (_channel.Index % 48 + 1).ToString();
                        }
                        else
                        {
                            strText = (((_channel.DevID - 1) % _panelChlView.AutoLineConfig.DevCountEachPlc + 1 ) * 2).ToString()+ "#" + (_channel.Index % 48 + 1).ToString();
                        }
                    }
                    else if (_systemConfig.sysSet.HideUnitID)
                    {
                        strText = string.Format("{0}", _channel.ChlIDDisplay);
                        // Each parallel channel's ID is appended after a space, so a paralleled
                        // channel shows all its members' IDs.
                        for (int i = 0; i < _channel.ParallChls.Count; i++)
                        {
                            strText += string.Format(" {0}", _channel.ParallChls[i].ChlIDDisplay);
                        }
                    }
                    else
                    {
                        if (Common.DevType.Is9S(_channel.DevType))
                        {
                            // 9S devices fold the unit into the number. Example: UnitIDDisplay 3
                            // and ChlIDDisplay 5 give "305", while other families would show
                            // "3-5".
                            strText = string.Format("{0}", _channel.UnitIDDisplay * 100 + _channel.ChlIDDisplay);
                        }
                        else
                        {
                            strText = string.Format("{0}-{1}", _channel.UnitIDDisplay, _channel.ChlIDDisplay);
                        }

                        for (int i = 0; i < _channel.ParallChls.Count; i++)
                        {
                            if (Common.DevType.Is9S(_channel.DevType))
                            {
                                strText += string.Format(" {0}", _channel.ParallChls[i].UnitIDDisplay * 100 + _channel.ParallChls[i].ChlIDDisplay);
                            }
                            else
                            {
                                strText += string.Format(" {0}-{1}", _channel.ParallChls[i].UnitIDDisplay, _channel.ParallChls[i].ChlIDDisplay);
                            }
                        }
                    }
                }
            }
            else if (_nodeType == NodeEx.type.fixture)
            {
                if (_systemConfig.sysSet.StartModee == SystemSet.StartMode.RouderIn)
                {
                    int i = 0;
                    int j = 0;
                    // Remark must hold a positive number, since int.Parse throws on non-numeric
                    // text. The letter steps every 16 channels from 'A' and the number wraps to 1
                    // to 16. Example: "17" gives t = 65 + 1 = 'B' and i = 1, so "B-1"; "16" gives
                    // 'A' and i = 0, which becomes 16, so "A-16".
                    j = int.Parse(_channel.Remark);
                    int t = 65 + (j - 1) / 16; 
                        i = j % 16;
                        if (i == 0)
                        {
                        i = 16;
                        }
                    strText = ((char)t).ToString() + "-" + i.ToString();
                
                }
                else if (_systemConfig.sysSet.StartModee == SystemSet.StartMode.GeLindUpper)
                {
                    if (_channel.Index / 48 == 0)
                    {
                        strText = ((_channel.DevID - 1) % _panelChlView.AutoLineConfig.DevCountEachPlc + 1) * 2 - 1 + "#" + (_channel.Index % 48 + 1).ToString();
                    }
                    else
                    {
                        strText = ((_channel.DevID - 1) % _panelChlView.AutoLineConfig.DevCountEachPlc + 1 ) * 2 + "#" + (_channel.Index % 48 + 1).ToString();
                    }
                }
                else
                {
                    // Other fixture modes display the channel's Remark text as is.
                    strText = _channel.Remark;
                }
            }
            else
            {
                // Node types other than device and fixture prefix each ID with the device ID.
                // Example: DevID 2, UnitIDDisplay 1 and ChlIDDisplay 4 give "2-1-4", or "2-104" on
                // 9S.
                if (_systemConfig.sysSet.HideUnitID)
                {
                    strText = string.Format("{0}-{1}", _channel.DevID, _channel.ChlIDDisplay);
                    for (int i = 0; i < _channel.ParallChls.Count; i++)
                    {
                        strText += string.Format(" {0}-{1}", _channel.ParallChls[i].DevID, _channel.ParallChls[i].ChlIDDisplay);
                    }
                }
                else
                {
                    if (Common.DevType.Is9S(_channel.DevType))
                    {
                        strText = string.Format("{0}-{1}", _channel.DevID, _channel.UnitIDDisplay * 100 + _channel.ChlIDDisplay);
                    }
                    else
                    {
                        strText = string.Format("{0}-{1}-{2}", _channel.DevID, _channel.UnitIDDisplay, _channel.ChlIDDisplay);
                    }

                    for (int i = 0; i < _channel.ParallChls.Count; i++)
                    {
                        if (Common.DevType.Is9S(_channel.DevType))
                        {
                            strText += string.Format(" {0}-{1}", _channel.ParallChls[i].DevID, _channel.ParallChls[i].UnitIDDisplay * 100 + _channel.ParallChls[i].ChlIDDisplay);
                        }
                        else
                        {
                            strText += string.Format(" {0}-{1}-{2}", _channel.ParallChls[i].DevID, _channel.ParallChls[i].UnitIDDisplay, _channel.ParallChls[i].ChlIDDisplay);
                        }
                    }
                }
            }

            // The built text is cached until ClearTempInfo, so later changes to the channel's IDs
            // or to HideUnitID do not show until the cache is cleared.
            _chlIDStr = strText;
            g.DrawString(strText, _panelChlView.CellFont, _panelChlView._brushChlID, rect, _panelChlView._stringFormatCenter);
        }

        /// <summary>
        /// 绘制cycleid信息
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        protected void DrawCycleStepID(Graphics g, Rectangle rect, SolidBrush brush)
        {
            // Idle channels show no cycle-step text. The cycle is shown one-based, so Cycle 0 and
            // StepID 4 display "1-4". A zero StepID on 9S and other non-Plus devices shows
            // nothing.
            if (_channel.WorkTypee == Common.WorkType.type.Idle)
            {
                return;
            }

            string strText;

            if (Common.DevType.Is9S(_channel.DevType))
            {
                if (_channel.StepID == 0)
                {
                    return;
                }
                strText = string.Format("{0}-{1}", _channel.Cycle + 1, _channel.StepID);
            }
            else if (Common.DevType.IsPlus(_channel.DevType))
            {
                // Plus devices chain every sub-step ID after the cycle. Example: Cycle 0 with
                // SubStepID {3, 1} gives "1-3-1". A null or empty list shows nothing.
                if (_channel.SubStepID == null || _channel.SubStepID.Count() <= 0)
                {
                    return;
                }
                strText = (_channel.Cycle + 1).ToString();
                foreach (uint item in _channel.SubStepID)
                {
                    strText += ("-" + item.ToString());
                }
            }
            else
            {
                if (_channel.StepID == 0)
                {
                    return;
                }
                strText = string.Format("{0}-{1}", _channel.Cycle + 1, _channel.StepID);
            }

            g.DrawString(strText, _panelChlView.CellFont, brush, rect, _panelChlView._stringFormatFar);
        }

        /// <summary>
        /// 获取当前电流工步的量程
        /// </summary>
        /// <returns></returns>
        protected float GetCurrRange()
        {
            // A nonzero current range for the step wins. Zero means it is not set, so the charge
            // current range is used instead.
            if (_channel.CurrStepRange != 0)
            {
                return _channel.CurrStepRange;
            }
            else
            {
                return _channel.ChgCurrRange;
            }
        }

        #region cap stuff

        /// <summary>
        /// 获取比容量，仅限 新Plus
        /// </summary>
        /// <returns></returns>
        public double GetCapRate()
        {
            // Returns specific capacity only when the client is connected. The step's battery mass
            // and rate type are fetched once per test ID and cached, with a debug log line each
            // time a lookup runs. Any exception is logged and 0 is returned.
            try
            {
                if (_currentClient == null || !_currentClient.Connected)
                {
                    return 0;
                }

                if (Common.DevType.Is9S(_channel.DevType))
                {
                    // 9S channels compare the runtime test ID and query step data by server, node
                    // and real channel ID. Their rate type is always set to CAP.
                    if (_channel.RtTestID != _lastTestID || !_haveRateType)
                    {
                        Common.Step9 step9 = Common.MySqlHelper9.GetStepInfo(_channel.SvrIP, _channel.Zwj.Nuid, _channel.RealChlID, _channel.RtTestID);
                        if (step9 != null)
                        {
                            _batteryMass = step9.BatteryMass;
                            _rateType = Common.Step.RateType.CAP;
                            _haveRateType = true;
                        }
                        // The test ID is recorded even when the lookup returned null. Retries then
                        // rely on _haveRateType staying false, which forces a query on every call
                        // until a step is found.
                        _lastTestID = _channel.RtTestID;
                        Common.LogFile.LogDebug(string.Format("通道{0}获取比容量值时查询工步", _channel));
                    }
                }
                else
                {
                    if (_channel.TestID != _lastTestID || !_haveRateType)
                    {
                        // Other device families get the step through StepHelper using the client's
                        // server address and the HideCtrlStepID setting, and take both the mass
                        // and the rate type from it.
                        Common.Step step = BTSDALib.StepHelper.GetStep(_channel, _currentClient.SvrIP, _systemConfig.sysSet.HideCtrlStepID, null, 0, -1, 0, false, true);
                        if (step != null)
                        {
                            _batteryMass = step.BatteryMass;
                            _rateType = step.RateTypee;
                            _haveRateType = true;
                        }
                        _lastTestID = _channel.TestID;
                        Common.LogFile.LogDebug(string.Format("通道{0}获取比容量值时查询工步", _channel));
                    }
                }

                // The capacity is converted to mAh display units before being divided by the mass.
                // Without a loaded rate type or with blank mass the result is 0.
                if (_haveRateType && !string.IsNullOrWhiteSpace(_batteryMass))
                {
                    return GetCapRate(SystemUnit.ToDisplayValue(_channel.Cap, Unit.UnitIndex.mAh), _batteryMass, _rateType);
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
            return 0;

        }

        private double GetCapRate(double dValue, string batteryMass, Common.Step.RateType rateType)
        {
            double v = 0;
            double dResult = 0;
            // Mass text that does not parse as a double gives 0. Rate types are grouped by their
            // enum order: up to Value_5mAh_Per_g is capacity per mass, up to Value_5W_Per_kg is
            // power per mass, up to Value_5mAh_Per_cm3 is capacity per volume, up to
            // Value_5W_Per_L is power per volume, and any later value gives 0.
            if (double.TryParse(batteryMass, out v))
            {
                string rateStr = string.Empty;
                if (rateType <= Common.Step.RateType.Value_5mAh_Per_g)
                {
                    // The parsed mass is converted to the group's display unit, the capacity is
                    // divided by it, and the quotient is converted back through the matching base
                    // unit. A mass of zero makes the division give infinity or NaN rather than
                    // throw.
                    v = SystemUnit.ToDisplayValue(v, Unit.UnitIndex.g);
                    dResult = SystemUnit.ToBaseValue(dValue / v, Unit.UnitIndex.mAh_Per_mg);
                }
                else if (rateType <= Common.Step.RateType.Value_5W_Per_kg)
                {
                    v = SystemUnit.ToDisplayValue(v, Unit.UnitIndex.kg);
                    dResult = SystemUnit.ToBaseValue(dValue / v, Unit.UnitIndex.W_Per_g);
                }
                else if (rateType <= Common.Step.RateType.Value_5mAh_Per_cm3)
                {
                    v = SystemUnit.ToDisplayValue(v, Unit.UnitIndex.cm3);
                    dResult = SystemUnit.ToBaseValue(dValue / v, Unit.UnitIndex.mAh_Per_mm3);
                }
                else if (rateType <= Common.Step.RateType.Value_5W_Per_L)
                {
                    v = SystemUnit.ToDisplayValue(v, Unit.UnitIndex.L);
                    dResult = SystemUnit.ToBaseValue(dValue / v, Unit.UnitIndex.W_Per_mm3);
                }
                else
                {
                    dResult = 0;
                }
            }
            else
            {
                dResult = 0;
            }
            return dResult;

        }

        #endregion  end cap stuff

        /// <summary>
        /// 重置rate type
        /// </summary>
        public void ResetRateType()
        {
            // Clearing _haveRateType makes the next GetCapRate call query the step again, even if
            // the test ID is unchanged.
            _batteryMass = string.Empty;
            _rateType = Common.Step.RateType.CAP;
            _haveRateType = false;
        }

        public bool Getchlresult(ref SysSet.UploadData temp)
        {
            // Linear search of the uploaded KB results for the first entry matching this channel's
            // DevID, DevType, UnitID and ChlID. When nothing matches, temp is left unchanged and
            // false is returned.
            foreach (SysSet.UploadData item in this._panelChlView.AutoLineConfig.KbTestReslut)
            {
                if (item._devID == this._channel.DevID && item._devType == this._channel.DevType && item._unitID == this._channel.UnitID && item._chlID == this._channel.ChlID)
                {
                    temp = item;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 是否显示语言正常
        /// </summary>
        /// <returns>true : 正常</returns>
        protected bool IsLanguageValid()
        {
            // Reports true (no mismatch) in every uncertain case: no client or channel, offline
            // channel or aux, a Chinese or Chinese-English UI, an unknown device, or no language
            // entry for the channel's group.
            if (_currentClient == null ||_channel == null)
            {
                return true;
            }

            if (!_channel.IsOnline || !_channel.IsAuxOnline)
            {
                return true;
            }

            if (_systemConfig.Language == SysConfigParam.Language_Tpye.Chinese || _systemConfig.Language == SysConfigParam.Language_Tpye.Chinese_En_Mix)
            {
                return true;
            }

            Common.Device dev = _currentClient.LookForDev(_channel.DevType, _channel.DevID);
            if (dev == null)
            {
                return true;
            }

            // Channels share a language entry in groups of 8 by real channel ID. Example:
            // RealChlID 17 uses entry 2.
            int index = _channel.RealChlID / 8;
            if (!dev.XwjLanguage.ContainsKey(index))
            {
                return true;
            }

            // False is returned only when that group's device language is Chinese while the UI
            // language is neither Chinese nor mixed. DrawLanguageFlash then shows the language
            // icon.
            if (dev.XwjLanguage[index] == SysConfigParam.Language_Tpye.Chinese)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取电压百分比
        /// </summary>
        /// <returns></returns>
        protected double VoltagePercentage()
        {
            double percentage = 0;
            // Volt is scaled by 1/10000 before being compared with VoltRange. Negative volts give
            // 0 and values above the range give 1. Example: Volt 36000 with VoltRange 5 gives
            // round(3.6 / 5, 2) = 0.72, and Volt 60000 gives 1.
            if (_channel.Volt < 0)
            {
                percentage = 0;
            }
            else if ((_channel.Volt / 10000.0) > _channel.VoltRange)
            {
                percentage = 1;
            }
            else
            {
                percentage = Math.Round(_channel.Volt / 10000.0 / _channel.VoltRange, 2);
            }

            return percentage;
        }

        /// <summary>
        /// 绘制背景
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        protected void Pief112DrawBatteryBackground(Graphics g, Rectangle rect, int iBulge)
        {
            Color color;
            color = new Color();
            // Threshold colouring applies only when the auto-line config exists, colouring is
            // enabled and the channel is in the normal running state. Every other case uses the
            // per-channel colour.
            if (_panelChlView.AutoLineConfig != null)
            {
                if (_panelChlView.AutoLineConfig.IsSetColor && _channel.WorkTypee == Common.WorkType.type.DeltaV)
                {
                    // The VoltLess check runs after VoltMore and overwrites its colour only on an
                    // under-voltage match. Thresholds are multiplied by 10
                    // before comparing with Volt; for example, "4200" becomes 42000. A non-numeric
                    // threshold makes double.Parse throw.
                    if (_panelChlView.AutoLineConfig.bVoltMore)
                    {
                        if (!string.IsNullOrWhiteSpace(_panelChlView.AutoLineConfig.VoltMore) && _channel.Volt > (double.Parse(_panelChlView.AutoLineConfig.VoltMore) * 10))
                        {
                            color = _panelChlView.AutoLineConfig.SetBeginColor[0];
                        }
                        else
                        {
                            color = _systemConfig.sysSet.ChlColorInfo.GetBlackColor(_channel);
                        }
                    }
                    else
                    {
                        color = _systemConfig.sysSet.ChlColorInfo.GetBlackColor(_channel);
                    }
                    if (_panelChlView.AutoLineConfig.bVoltLess)
                    {
                        if (!string.IsNullOrWhiteSpace(_panelChlView.AutoLineConfig.VoltLess) && _channel.Volt < (double.Parse(_panelChlView.AutoLineConfig.VoltLess) * 10))
                        {
                            color = _panelChlView.AutoLineConfig.SetBeginColor[0];
                        }
                    }
                }
                else
                {
                    color = _systemConfig.sysSet.ChlColorInfo.GetBlackColor(_channel);
                }
            }
            else
            {
                color = _systemConfig.sysSet.ChlColorInfo.GetBlackColor(_channel);
            }


            // An empty colour from any branch falls back to the default cell background. The
            // frame, body and nub are then painted with the same geometry as
            // DrawBatteryBackground.
            if (color.IsEmpty)
            {
                color = _panelChlView._colorCellBackground;
            }

            using (Brush brush = new SolidBrush(_panelChlView._colorCellFrameBackground))//boder1
            {
                g.FillRectangle(brush, rect);
            }

            using (Brush brush = new SolidBrush(color))
            {
                g.FillRectangle(brush, rect.Left + _panelChlView.BlankWidth, rect.Top + _panelChlView.BlackHeight + _panelChlView.BulgeHeight, rect.Width - (_panelChlView.BlankWidth) * 2, rect.Height - (_panelChlView.BlackHeight) * 2 - _panelChlView.BulgeHeight);
                g.FillRectangle(brush, rect.Left + (rect.Width / iBulge), rect.Top + _panelChlView.BlackHeight, rect.Width - (rect.Width / iBulge) * 2, (_panelChlView.BulgeHeight));
            }
        }
        /// <summary>
        /// Hook called when a test starts; the base does nothing, and subclasses override it to
        /// reset their own state.
        /// </summary>
        public virtual void OnStartTest()
        {
        }

        public List<Common.ChlViewDisplay.type> RemoveInvalidType(List<Common.ChlViewDisplay.type> display)
        {
            List<Common.ChlViewDisplay.type> list = new List<ChlViewDisplay.type>();
            // For device types ordered before CellPefile9Node, a copy of the list is returned with
            // Chip_Version and Sofe_Version taken out. List.Remove drops only the first occurrence
            // of each. In all other cases, including a null or empty list, the same list instance
            // is returned unchanged.
            if (display != null && display.Count > 0 && _channel.DevType < DevType.type.CellPefile9Node)
            {
                list.AddRange(display);

                if (list.Contains(ChlViewDisplay.type.Chip_Version))
                {
                    list.Remove(ChlViewDisplay.type.Chip_Version);
                }
                if (list.Contains(ChlViewDisplay.type.Sofe_Version))
                {
                    list.Remove(ChlViewDisplay.type.Sofe_Version);
                }

                return list;
            }

            return display;
        }

        /// <summary>
        /// 更新9S 的ChlRtParam 信息
        /// </summary>
        public void GetChlRtParam9()
        {
            // Only 9S channels are handled. A refresh runs when bRequery is set and either the
            // test ID changed or no runtime parameters are loaded.
            if (!Common.DevType.Is9S(_channel.DevType))
            {
                return;
            }
            if (_channel.bRequery)
            {
                if (_channel.bTestIDChange || _channel.ChlRtParam9 == null || _channel.ChlRtParam9.Count() <= 0)
                {
                    Common.Step9 cStep = Common.MySqlHelper9.GetStepInfo(_channel.SvrIP, _channel.Zwj.Nuid, _channel.RealChlID, _channel.TestID);
                    if (cStep != null)
                    {
                        // bRequery is cleared only after a successful lookup, so a failed query is
                        // retried on the next call. bTestIDChange is not reset here.
                        _channel.ChlRtParam9 = cStep.GetChlRtCustom();
                        _channel.bRequery = false;
                    }
                }
            }
        }

        /// <summary>
        /// The 9S total time is computed from ChlRtParam9 over ListRtValue9. It returns 0 for other
        /// device types, for missing or empty data, and on any exception, which is logged at debug
        /// level.
        /// </summary>
        public UInt64 GetChlTotalTime9()
        {
            try
            {
                if (!Common.DevType.Is9S(_channel.DevType))
                {
                    return 0;
                }

                if (_channel.ChlRtParam9 == null || _channel.ListRtValue9 == null || _channel.ListRtValue9.Count <= 0)
                {
                    return 0;
                }

                return _channel.ChlRtParam9.GetChlTotalTime(_channel.ListRtValue9);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogDebug(ex.ToString());
                return 0;
            }
        }

        /// <summary>
        /// The 9S capacity uses the same guards as GetChlTotalTime9: 0 for other families, missing
        /// data or an exception.
        /// </summary>
        public double GetChlCap9()
        {
            try
            {
                if (!Common.DevType.Is9S(_channel.DevType))
                {
                    return 0;
                }

                if (_channel.ChlRtParam9 == null || _channel.ListRtValue9 == null || _channel.ListRtValue9.Count <= 0)
                {
                    return 0;
                }

                return _channel.ChlRtParam9.GetCap(_channel.ListRtValue9);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogDebug(ex.ToString());
                return 0;
            }
        }

        /// <summary>
        /// The 9S energy uses the same guards and fallback of 0 as the total-time and capacity
        /// helpers above.
        /// </summary>
        public double GetChlEng9()
        {
            try
            {
                if (!Common.DevType.Is9S(_channel.DevType))
                {
                    return 0;
                }

                if (_channel.ChlRtParam9 == null || _channel.ListRtValue9 == null || _channel.ListRtValue9.Count <= 0)
                {
                    return 0;
                }

                return _channel.ChlRtParam9.GetEng(_channel.ListRtValue9);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogDebug(ex.ToString());
                return 0;
            }
        }
    }

}
