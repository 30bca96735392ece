/*
 * Controls a 34461A-type digital multimeter over a VISA TCP/IP session, using the IVI
 * FormattedIO488 COM object to send SCPI strings and read replies. Connect opens the session for
 * the box's IP, clears and resets the meter, and stores its identification reply. The two Config
 * overloads then choose DC-voltage or DC-current mode from the calibration type and configuration
 * flags, and set the integration time through CaliDVConfig or CaliDCConfig. GetMultValueThread
 * keeps issuing READ? through GetMultValue and stores each good reading in _dActualMultValue. Stop
 * and failed connects release both COM objects and null them, so Connect must run again before any
 * further I/O.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;

using System.Runtime.InteropServices;

using static Common.Log;
using Common;
using Common.Cail;
using Common.Cail.Calculate;

namespace DorveMex.BLL
{
    /// <summary>
    /// KeySight万用表型号 34461A
    /// 详细命令集参考《Keysight 34461A User's Guide》
    /// </summary>
    public class MultKeySight_34461A_New : MultimeterImp
    {
        //------安装的VISA库版本 IVI-COM 3.6.0两种方式
        //tlbimp IviDmm_64Comp.dll /out:IviDmm.dll
        //TlbImp.exe IviDMM.dll /out:InteropIviDMM.dll
        private Ivi.Visa.Interop.ResourceManager _ResourceManager = null;
        /// <summary>
        /// The IO session of this object is only assigned in Connect, so every write and read in
        /// this class depends on a successful Connect first.
        /// </summary>
        private Ivi.Visa.Interop.FormattedIO488 _MultimeterImp = null;
        
        /// <summary>
        /// Holds the raw *IDN? reply read in Connect, unparsed; per IEEE 488.2 that reply carries
        /// manufacturer, model, serial and firmware fields, not the serial number alone.
        /// </summary>
        public string SerialNumber
        {
            set { _serialNumber = value; }
            get { return _serialNumber; }
        }
        /// <summary>
        /// Serializes the write/read pair in SendRecv so that concurrent callers cannot read a
        /// reply meant for another caller's query.
        /// </summary>
        private readonly object _GetMeterValueLock = new object();
        private string _serialNumber = string.Empty;

        /// <summary>
        /// Both COM objects are created here, and Connect creates them again only after
        /// ResourceRelease has set them to null.
        /// </summary>
        public MultKeySight_34461A_New(Common.Cail.CaliSystemConfig configCali
            , CaliFunction caliFunction, Common.ITipLog logInfo)
            : base(configCali, caliFunction, logInfo)
        {
            _ResourceManager = new Ivi.Visa.Interop.ResourceManager();
            _MultimeterImp = new Ivi.Visa.Interop.FormattedIO488();
        }

        #region ConfigForCali
        /// <summary>
        /// 根据已建立的校准盒通道配置万用表
        /// 修改为仅配置基本量程，精度
        /// </summary>
        /// <param name="caliChl"></param>
        /// <param name="toolBox"></param>
        /// <param name="multiBox"></param>
        /// <param name="nRangeIndex">盒子的索引号</param>
        /// <param name="byCaliType"></param>
        /// <param name="nToolRangeIndex">当前盒子的档位，获取分流电阻</param>
        public override void Config(Common.Cail.CaliChannel caliChl, Common.Cail.CailBox toolBox, Common.Cail.CailBox multiBox, int nRangeIndex, byte byCaliType, int nToolRangeIndex)
        {
            // The calibration type picks the meter mode: voltage types measure DC volts on a range
            // sized to the box's largest voltage range, and every other type takes the current
            // branch.
            if (CaliType.GetMultType(byCaliType) == CailEnum.MultType.MULT_VOLT)
            {
                // 配置为电压，量程默认按着最大
                CailEnum.MeterVolRange bestMeterVolRange = GetAppropMeterVoltRange(BoxCalc.GetBoxMaxVoltRangeVal(caliChl.Box));
                this.CaliDVConfig(bestMeterVolRange, _configCali.DVPrecision);
            }
            else // MULT_CURR
            {
                // With IsGetDCI the meter measures current directly, on a range sized to the
                // channel's current range at nRangeIndex. Otherwise it reads the voltage across
                // the shunt resistance that GetSplitFlow returns for the tool range and channel,
                // with the voltage range chosen from that resistance and the maximum current.
                if (_configCali.IsGetDCI)
                {
                    // 配置电流量程挡位为当前万用表的通道选择作为依据，及当前操作针对的通道分流范围,通过万用表直接测量电流
                    CailEnum.MeterCurrRange bestMeterCurrRange = GetAppropMeterCurRange(BoxCalc.GetBoxCurrRangeVal(caliChl.Box, nRangeIndex));
                    this.CaliDCConfig(bestMeterCurrRange, _configCali.DVPrecision);
                }
                else  // 根据分流获取分压
                {

                    double boxCurrMaxVal = BoxCalc.GetBoxCurrRangeVal(caliChl.Box, nRangeIndex);
                    // 获取分流值
                    double dSplitFlow = this.GetSplitFlow(toolBox, multiBox, nToolRangeIndex, caliChl.ChlID);

                    CailEnum.MeterVolRange bestMeterVolRange = GetAppropMeterVoltRange(boxCurrMaxVal, dSplitFlow);
                    this.CaliDVConfig(bestMeterVolRange, _configCali.DVPrecision);

                }
            }
        }
        #endregion

        #region 运行时配置
        /// <summary>
        /// 运行时万用表根据操作进行的校准时配置当万用表
        /// </summary>
        /// <param name="caliChl"></param>
        /// <param name="nRangeIndex"></param>
        /// <param name="byCaliType"></param>
        public override void Config(Common.Cail.CaliChannel caliChl, int nRangeIndex, byte byCaliType, bool IsSplitflow = false, double dSplitFlow =0.0)
        {
            // The runtime overload uses the same voltage rule as the calibration overload above,
            // so both paths leave the meter in the same DC-voltage setup.
            if (CaliType.GetMultType(byCaliType) == CailEnum.MultType.MULT_VOLT)
            {
                // 配置为电压，量程默认按着最大，根据万用表档位写死
                CailEnum.MeterVolRange bestMeterVolRange = GetAppropMeterVoltRange(BoxCalc.GetBoxMaxVoltRangeVal(caliChl.Box));
                // 万用表差值电压
                this.CaliDVConfig(bestMeterVolRange, _configCali.DVPrecision);
            }
            else // MULT_CURR
            {
                
                    // 万用表区分自动化或手动，   手动用分压方式获取电流测量效果提升
                    if (_configCali.autoCaliMode == Common.Cail.NwCaliEnum.AutoCaliMode.Auto && _configCali.MultReadShuntVolt)
                    {
                        //根据箱体的的最大值进行配置，根据不同的分流电阻配置不同的最大值，
                        double boxCurrMaxVal = BoxCalc.GetBoxCurrRangeVal(caliChl.Box, nRangeIndex);

                        // In auto mode with MultReadShuntVolt, the shunt resistance comes from
                        // DicNoToolImpedance, keyed by the same range index, so that table needs
                        // an entry for every range index used in this mode.
                        double tmpRs = _configCali.DicNoToolImpedance[nRangeIndex];
                        CailEnum.MeterVolRange bestMeterVolRange = GetAppropMeterVoltRange(boxCurrMaxVal, tmpRs);
                        // 万用表差值电压
                        this.CaliDVConfig(bestMeterVolRange, _configCali.DVPrecision);
                    }
                    else
                    {
                        // 手动根据镜像对象的分流电阻，获取万用表的分压档位
                        if (IsSplitflow == true)
                        {
                            // In the manual path, dSplitFlow is read only when IsSplitflow is
                            // true, so its default of 0.0 has no effect on the direct-current
                            // branch below.
                            double boxCurrMaxVal = BoxCalc.GetBoxCurrRangeVal(caliChl.Box, nRangeIndex);
                            CailEnum.MeterVolRange bestMeterVolRange = GetAppropMeterVoltRange(boxCurrMaxVal, dSplitFlow);
                            // 万用表差值电压
                            this.CaliDVConfig(bestMeterVolRange, _configCali.DVPrecision);

                        }
                        else   // 万用表直流电流档位
                        {
                            // 配置电流量程挡位为当前万用表的通道选择作为依据，及当前操作针对的通道分流范围
                            // GetAppropMeterCurRange获取最合适的电流时根据最大值来计算出来的，不需要根据电阻来换算分压。
                            CailEnum.MeterCurrRange bestMeterCurrRange = GetAppropMeterCurRange(BoxCalc.GetBoxCurrRangeVal(caliChl.Box, nRangeIndex));
                            // The current range comes from the channel's maximum current alone,
                            // and the precision setting reuses DVPrecision, the same value the
                            // voltage paths use.
                            this.CaliDCConfig(bestMeterCurrRange, _configCali.DVPrecision);
                        }
                    }
            }
        }
        #endregion

        #region 直流电压校准时，配置万用表
        /// <summary>
        /// 万用表校准，直流电压时配置
        /// </summary>
        /// <param name="mvr"></param>
        /// <param name="mp"></param>
        public void CaliDVConfig(CailEnum.MeterVolRange mvr, CailEnum.MeterPrecision mp)
        {
			#region 配置直流电压校准
            // CONFigure is sent before NPLC because on SCPI meters it resets the function's
            // settings to defaults, which would discard an integration time written earlier.
            string setDVConfCmd;
                setDVConfCmd = string.Format("CONF:VOLT:DC \n");
            _MultimeterImp.WriteString(setDVConfCmd, true);

            // NPLC sets the integration time in power-line cycles to the number CailEnum.GetValue
            // gives for the precision; more cycles make each READ? slower but less noisy.
            string setDVPrecCmd = string.Format(
                "VOLT:DC:NPLC {0}\n",
                CailEnum.GetValue(mp)
                );
            _MultimeterImp.WriteString(setDVPrecCmd, true);
			#endregion 配置直流电压校准
        }
        #endregion 校准流程，命令配置

        #region 直流电流测试
        /// <summary>
        /// The current-mode counterpart of CaliDVConfig, reached only through the Config overloads;
        /// the same order, CONFigure and then NPLC, applies.
        /// </summary>
        private void CaliDCConfig(CailEnum.MeterCurrRange mcr, CailEnum.MeterPrecision mp)
        {
			#region 配置直流电流校准
			#region 切换为电流电表
			string setDCICmd = "CONF:CURR:DC \n";
			_MultimeterImp.WriteString(setDCICmd, true);
			#endregion 切换为电流电表

			string setDCIPrecCmd = string.Format(
				"CURR:DC:NPLC {0}\n",
				CailEnum.GetValue(mp)
				);
			_MultimeterImp.WriteString(setDCIPrecCmd, true);
			#endregion 校准流程，命令配置
		}
        #endregion 直流电流测试
		#region 打开连接

		/// <summary>
		/// 通过ip中网电寄存器设置
		/// </summary>
		/// <param name="multiBox"></param>
		/// <returns></returns>
		public override bool Connect(CailBox multiBox)
        {
            try
            {
                // ResourceRelease sets both fields to null after Stop or a failed connect, so
                // recreating them here is what lets the same instance connect again.
                if (_ResourceManager == null)
                {
                    _ResourceManager = new Ivi.Visa.Interop.ResourceManager();
                }

                if (_MultimeterImp == null)
                {
                    _MultimeterImp = new Ivi.Visa.Interop.FormattedIO488();
                }

                // 使用网电形式连接万用表
                string resourceStr = "TCPIP0::" + multiBox.conMultIP;
                // Builds a VISA TCP/IP resource from the box's IP, opens it with no lock and a
                // 2000 ms open timeout, and casts it to IMessage for message-based string I/O.
                _MultimeterImp.IO = (Ivi.Visa.Interop.IMessage)
                    _ResourceManager.Open(resourceStr, Ivi.Visa.Interop.AccessMode.NO_LOCK, 2000, "");
                // Allows 10 s per I/O operation because READ? replies only after a full
                // measurement; a reply slower than this makes the read throw.
                _MultimeterImp.IO.Timeout = 10000; //不能超过系统定义的最大值，因此不用全局变量    延长超时时间以适应万用表的测量更新操作
                //此指令清除接口的输入和输出缓冲区，并使仪器处于空闲状态。
                //在许多仪器上，sta clust 寄存器也被清除。
                _MultimeterImp.IO.Clear();

                 // *RST returns the meter to its default state, so any Config call has to follow
                 // Connect; a configuration sent earlier would be lost.
                 string setCmdV = "*RST";
                 _MultimeterImp.WriteString(setCmdV, true);

                 //读取序列号
                 string strSerialNumber = "*IDN?";
                 // The *IDN? query is written and its reply read straight away; another command in
                 // between would leave this reply in the buffer for the next read.
                 _MultimeterImp.WriteString(strSerialNumber, true);
                 _serialNumber = _MultimeterImp.ReadString();
                return true;
            }
            catch (System.Exception ex)
            {
                // On any failure the error is logged, both COM objects are released and set to
                // null, and false is returned; a later Connect builds them anew.
                this._logInfo.SendTip(Leaver.Error, "MultKeySight_34461A_New::Connect Exception:" + ex.Message);
                ResourceRelease();
                return false;
            }
        }
        /// <summary>
        /// Writes one command. A null or whitespace command returns false without writing, other
        /// exceptions are logged and return false, and a ThreadAbortException is reported as true.
        /// </summary>
        protected bool Send(string strCmd)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(strCmd))
                {
                    return false;
                }

                _MultimeterImp.WriteString(strCmd, true);
                return true;
            }
            catch (System.Threading.ThreadAbortException)
            {
                return true;
            }
            catch (Exception exc)
            {
                LogNC.LogErr(string.Format("向万用表发送数据异常:{0}", exc.ToString()));
                return false;
            }
        }

        protected byte[] Receive(bool bNumber = false)
        {
            try
            {
                if (bNumber)
                {
                    /// BitConverter.GetBytes 支持转换的数据类型  bool, char, double, float, int, long,short, uint, ulong, ushort,Int16Int32Int64UInt16UInt32UInt64
                    /// 采用数字接口 ReadString的方式获取表的数据会带结束字符，导致后续的数据处理不能正常进行
                    return BitConverter.GetBytes((double)_MultimeterImp.ReadNumber(Ivi.Visa.Interop.IEEEASCIIType.ASCIIType_R8, true));
                }

                byte[] retBuf = null;
                /// ReadSting自身转换问题，不自身转换字节数组方式会长度比数返回的长度大1，导致截取数据失误
                string value = _MultimeterImp.ReadString();
                if (!string.IsNullOrWhiteSpace(value))
                {
                    retBuf = System.Text.Encoding.Default.GetBytes(value);
                }
                return retBuf;
            }
            catch (System.Threading.ThreadAbortException)
            {
                return null;
            }
            catch (Exception exc)
            {
                LogNC.LogErr(string.Format("从万用表接收数据异常:{0}", exc.ToString()));
                return null;
            }
        }
        /// <summary>
        /// Sends a query and reads a numeric reply while holding _GetMeterValueLock. It returns the
        /// 8-byte double, or null when the send fails, the read gives nothing, or an exception
        /// occurs.
        /// </summary>
        protected byte[] SendRecv(string strData, int nReceiveTime)
        {
            try
            {
                lock (_GetMeterValueLock)
                {
                    if (this.Send(strData))
                    {
                        byte[] recvBytes = this.Receive(true);
                        if (recvBytes != null && recvBytes.Length > 0)
                        {
                            return recvBytes;
                        }
                    }
                    return null;
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                return null;
            }
            catch (Exception exc)
            {
                LogNC.LogErr(string.Format("向万用表发送数据异常:{0}", exc.ToString()));
                return null;
            }
        }
        #endregion 打开连接

        #region 读取测量万用表值
        protected override void GetMultValueThread()
        {
            try
            {
                // The loop has no exit condition: it ends only when an exception leaves it, a
                // ThreadAbortException silently and any other one after logging, after which
                // _dActualMultValue keeps the last good reading.
                while (true)
                {
                    double dMeterValue;
                    // Only a successful read updates the current meter value; after a failed
                    // read the loop waits briefly before trying again.
                    if (GetMultValue(out dMeterValue))
                    {
                        _dActualMultValue = dMeterValue;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                }
            }
            catch (System.Threading.ThreadAbortException)
            {

            }
            catch (System.Exception ex)
            {
                LogNC.LogErr("MultKeySight_34461A_New::GetMultValueThread Exception:" + ex.ToString());
            }
        }
        /// <summary>
        /// 读取万用表当前值
        /// </summary>
        /// <param name="dValue"></param>
        /// <returns></returns>
        public bool GetMultValue(out double dValue)
        {
            // dValue is zeroed first so that every failure path hands back 0. READ? starts a new
            // measurement and returns its result as an ASCII number, which ReadNumber parses as a
            // double.
            dValue = 0;

            try
            {
                //这种方式读取需要长的时间
                string cmd = "READ?";
                _MultimeterImp.WriteString(cmd, true);
                dValue = _MultimeterImp.ReadNumber(Ivi.Visa.Interop.IEEEASCIIType.ASCIIType_R8, true);

                return true;
            }
            catch (System.Threading.ThreadAbortException)
            {
                // An aborted thread returns true with dValue still 0 unless the read had already
                // finished.
                return true;
            }
            catch (System.Exception ex)
            {
                LogNC.LogErr(ex.ToString());
                return false;
            }
        }
        #endregion 读取测量万用表值
        #region 停止&释放资源
        /// <summary>
        /// StopMeasurement from the base class runs before the session is closed and the COM
        /// objects are released.
        /// </summary>
        public override void Stop()
        {
            this.StopMeasurement();

            ResourceRelease();
        }
        private void ResourceRelease()
        {
            try
            {
                // The session is closed and the COM objects released only when an IO session
                // exists. The finally block sets both fields to null in every case, so nothing
                // here can be used again until Connect succeeds.
                if (_MultimeterImp != null && _MultimeterImp.IO != null)
                {
                    _MultimeterImp.IO.Close();

                    Marshal.ReleaseComObject(_MultimeterImp);
                    Marshal.ReleaseComObject(_ResourceManager);
                }
            }
            catch (System.Exception ex)
            {
                _logInfo.SendTip(Leaver.Error, "MultKeySight_34461A_New::ResourceRelease Exception:" + ex.Message);
            }
            finally
            {
                _ResourceManager = null;
                _MultimeterImp = null;
            }
        }
        #endregion

        /// <summary>
        /// Reads the instrument error queue through the given session: if the first SYST:ERR? reply
        /// contains "No error" it returns at once.
        /// </summary>
        public void CheckDMMError(Ivi.Visa.Interop.FormattedIO488 myDmm)
        {
            string strErr = "";
            string strErrName = "";
            myDmm.WriteString("SYST:ERR?", true);
            strErr = myDmm.ReadString();

            if (strErr.Contains("No error"))
            {
                //一直持续 进行下一次测试
                return;
            }
            ///如果有错误，那么需要循环取出所有的错误信息
            do
            {
                myDmm.WriteString("SYST:ERR?", true);
                strErrName = myDmm.ReadString();

                if (!strErrName.Contains("No error"))
                {
                    strErr = strErr + "\n" + strErrName;
                }
            } while (!strErrName.Contains("No error"));

            throw new Exception("Exception: Encountered system error(s)\n" + strErr);
        }
    }
}
