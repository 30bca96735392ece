/*
 * Derives protection limits for an ATL-style step program and handles several fixture-level tasks
 * for the AutoLine class. SetStepLimit collects voltage and current limits from the sub-steps,
 * widens or narrows them with configured deviations through CombPrt, writes the results into the
 * StepAtlPrtItem it is given, and then calls SetPrtVoltUpperFree. PrtIsNull fills blank protection
 * fields from default sets chosen by fixture type and retest state. SendOnOffTest starts a step
 * file on a fixture's unlocked channels and polls them until they settle or about 60 s pass. The
 * remaining members map fixture IDs to TSC numbering, tray codes and backup file names, log PLC
 * status changes, add environment-temperature conditions, and export temperature data to a DBF
 * table.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using Common;
using Network;
using System.Net.NetworkInformation;
using Common.Resource;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Text;
using BTSDALib;
using CATL.MES.CellTest;
using System.Net.Http;
using BatMes.Service.Model;
using AutoLine;
using System.Runtime.Remoting.Messaging;
using System.Net.Sockets;
using Bramedor.BTS.Service;
using System.Security.Cryptography;

using StepType = Common.StepType;
using DBF = Common.DBF;
namespace AutoLine
{
	public partial class AutoLine
	{
		#region 公有函数

		/// <summary>
		/// 调试工步符合电压/电流范围值
		/// </summary>
		/// <param name="fix"></param>
		/// <param name="step"></param>
		/// <param name="wholePrt"></param>
		public void SetStepLimit(FixtureStatus fix, Step step, StepAtlPrtItem wholePrt)
        {
            // Only these three start modes get derived limits; in any other mode wholePrt is left
            // untouched.
            if(StartModee != SystemSet.StartMode.ATLPrt && StartModee != SystemSet.StartMode.CapATL && StartModee != SystemSet.StartMode.ATLWX)
            {
                return;
            }

            // Limit and cutoff voltages from every sub-step go into one list, so the extremes
            // found later cover both kinds.
            List<double> listVolt = new List<double>();
            List<double> listChgCurr = new List<double>();
            List<double> listDisChgCurr = new List<double>();
            // This flag is set for any discharge sub-step, even one with no current limit. It
            // decides whether the low voltage comes from the pooled list or from the fixed 2000
            // base.
            bool bHaveDisChgStep = false;

            foreach (var subStep in step.ListStep)
            {
                //获取最大电压和最小电压
                if (!string.IsNullOrWhiteSpace(subStep.Limit.limitVolt))
                {
                    // double.Parse throws on a non-blank, non-numeric string, and nothing here
                    // catches it. Such input aborts the method before any protection field is
                    // written.
                    listVolt.Add(double.Parse(subStep.Limit.limitVolt));
                }
                if(!string.IsNullOrWhiteSpace(subStep.Limit.cutoffVolt))
                {
                    listVolt.Add(double.Parse(subStep.Limit.cutoffVolt));
                }

                // Current limits are split by step type. Sub-steps that are neither charge nor
                // discharge contribute only voltages.
                if(StepType.IsCharge(subStep.StepTypee))
                {
                    //获取最大充电电流
                    if (!string.IsNullOrWhiteSpace(subStep.Limit.limitCurr))
                    {
                        listChgCurr.Add(double.Parse(subStep.Limit.limitCurr));
                    }
                }
                else if(StepType.IsDisCharge(subStep.StepTypee))
                {
                    //获取最小放电电流
                    bHaveDisChgStep = true;
                    if (!string.IsNullOrWhiteSpace(subStep.Limit.limitCurr))
                    {
                        listDisChgCurr.Add(double.Parse(subStep.Limit.limitCurr));
                    }

                }
            }

            // The high voltage is the largest pooled voltage plus the upper deviation, so a
            // maximum of 4200 with deviation "50" gives "4250". A blank deviation skips this and
            // keeps the existing prtVoltH.
            if(listVolt != null && listVolt.Count > 0 && ! string.IsNullOrWhiteSpace(wholePrt.Whole.prtDeviationVoltH))
            {
                //计算最大电压
                wholePrt.Whole.prtVoltH = CombPrt(listVolt.Max(), wholePrt.Whole.prtDeviationVoltH, true);
            }

            if (listVolt != null && listVolt.Count > 0 && !string.IsNullOrWhiteSpace(wholePrt.Whole.PrtDeviationVoltL))
            {
                //计算最小电压
                if(bHaveDisChgStep)
                {
                    // With a discharge sub-step, the low voltage is the smallest pooled voltage
                    // minus the lower deviation, so 2800 with "100" gives "2700".
                    wholePrt.Whole.prtVoltL = CombPrt(listVolt.Min(), wholePrt.Whole.PrtDeviationVoltL, false);
                }
                else
                {
                    // Without a discharge sub-step, the low voltage is based on 2000. The low
                    // current becomes zero plus the low current deviation with a leading minus, so
                    // "500" gives "-500", and a blank deviation gives "-0".
                    wholePrt.Whole.prtVoltL = CombPrt(2000, wholePrt.Whole.PrtDeviationVoltL, false);

                    //脉冲极低值
                    wholePrt.Whole.prtCurrL = "-" + CombPrt(0, wholePrt.Whole.PrtDeviationCurrL, true);
                }

                // For a formation fixture this overwrites the value set just above, so formation
                // always gets the 2000-based low voltage whenever this block runs.
                if(fix.FormOrCap == (byte)FORM_TYPE.FORM)
                {
                    wholePrt.Whole.prtVoltL = CombPrt(2000, wholePrt.Whole.PrtDeviationVoltL, false);
                }
            }

            // The high current is the largest charge current limit plus the upper current
            // deviation.
            if(listChgCurr != null && listChgCurr.Count > 0 && !string.IsNullOrWhiteSpace(wholePrt.Whole.prtDeviationCurrH))
            {
                //计算最大电流
                wholePrt.Whole.prtCurrH = CombPrt(listChgCurr.Max(), wholePrt.Whole.prtDeviationCurrH, true);
            }

            // Discharge limits are held as positive numbers, so the largest one plus the deviation
            // gets a minus sign, for example 3000 with "200" gives "-3200". When this runs, it
            // replaces any value written in the no-discharge branch.
            if(listDisChgCurr != null && listDisChgCurr.Count > 0 && ! string.IsNullOrWhiteSpace(wholePrt.Whole.PrtDeviationCurrL))
            {
                //计算最小电流
                wholePrt.Whole.prtCurrL = "-" + CombPrt(listDisChgCurr.Max(), wholePrt.Whole.PrtDeviationCurrL, true);
            }

            //卡片电压的高值和高值安全限值，特殊设置，这里节省时间直接取电压值得最大值计算
            if (listVolt.Count > 0)
            {
                // This needs only one collected voltage, not the voltage deviations, so it runs
                // even when both deviation fields were blank.
                SetPrtVoltUpperFree(listVolt.Max(), wholePrt);
            }
        }

        /// <summary>
        /// 设置电压上限安全项多次判定得值
        /// </summary>
        /// <param name="dValue"></param>
        /// <param name="wholePrt"></param>
        private void SetPrtVoltUpperFree(double dValue, StepAtlPrtItem wholePrt)
        {
            // The base-unit maximum is converted to display units before it is compared with the
            // band thresholds. Each chosen result is converted back to a base-unit string.
            double dEnergy = SystemUnit.ToDisplayValue(dValue, Unit.UnitIndex.SwVolt);
            // There are three bands. Below 4800 the value is a fixed 4850. From 4800 up to, but
            // not including, 4930 it is the value plus 50, so 4900 becomes 4950. At 4930 or above
            // it is a fixed 4980.
            if (dEnergy < 4800)
            {
                wholePrt.Safe.auxPrtVoltUpperFree = SystemUnit.ToBaseValueStr("4850", Unit.UnitIndex.SwVolt);

                // The aux safety value is written in every band, but the main safety value only
                // when IsSetPrt is off or IsSetSect is on.
                if (!_config.IsSetPrt || _config.IsSetSect)
                {
                    wholePrt.Safe.prtVoltUpperFree = SystemUnit.ToBaseValueStr("4850", Unit.UnitIndex.SwVolt);
                }
            }
            else if (4800 <= dEnergy && dEnergy < 4930)
            {
                // At the top of this band, 4929.9 yields 4979.9, just under the fixed 4980 used
                // from 4930 upward.
                wholePrt.Safe.auxPrtVoltUpperFree = SystemUnit.ToBaseValueStr((dEnergy + 50).ToString(), Unit.UnitIndex.SwVolt);

                if (!_config.IsSetPrt || _config.IsSetSect)
                {
                    wholePrt.Safe.prtVoltUpperFree = SystemUnit.ToBaseValueStr((dEnergy + 50).ToString(), Unit.UnitIndex.SwVolt);
                }
            }
            else
            {
                wholePrt.Safe.auxPrtVoltUpperFree = SystemUnit.ToBaseValueStr("4980", Unit.UnitIndex.SwVolt);

                if (!_config.IsSetPrt || _config.IsSetSect)
                {
                    wholePrt.Safe.prtVoltUpperFree = SystemUnit.ToBaseValueStr("4980", Unit.UnitIndex.SwVolt);
                }
            }
        }

        /// <summary>
        /// 计算组合工步
        /// </summary>
        /// <param name="dStep"></param>
        /// <param name="strWhole"></param>
        /// <param name="bAdd"></param>
        /// <returns></returns>
        private string CombPrt(double dStep, string strWhole, bool bAdd)
        {
            // Adds or subtracts the deviation text from the step value and returns the result as
            // text. For example, (4200, "50", true) gives "4250" and (2800, "100", false) gives
            // "2700".
            string strResult = string.Empty;
            
            try
            {
                double dWhole = 0;
                // TryParse leaves dWhole at 0 for blank or non-numeric text, so the step value
                // passes through unchanged instead of failing.
                double.TryParse(strWhole, out dWhole);

                if (bAdd)
                {
                    strResult = (dStep + dWhole).ToString();
                }
                else
                {
                    strResult = (dStep - dWhole).ToString();
                }

                return strResult;
            }
            catch(Exception ex)
            {
                //错误日志
                LogFile.LogErr("CombPrt" + ex.ToString());

                // After logging, the empty string is returned, and callers store it as the limit.
                return strResult;
            }
        }

		/// <summary>
		/// 如果化成柜子没有设置保护检查项默认参数，则默认赋值
		/// </summary>
		/// <param name="fix"></param>
		/// <param name="prtForm"></param>
		/// <param name="prtCap"></param>
		/// <returns></returns>
		private bool PrtIsNull(FixtureStatus fix, StepAtlPrt prtForm, StepAtlPrt prtCap)
        {
            // Returns true only if at least one blank field was filled. Returns false when nothing
            // was blank, when FormOrCap is neither FORM nor CAP, or after a tip when the matching
            // default set is missing.
            SetDefaultValuePrt data = new SetDefaultValuePrt();
            bool bResult = false;
            // DicPrt keys select the defaults: 0 for formation, 2 for formation retest, 1 for
            // capacity and 3 for capacity retest.
            if (fix.FormOrCap == (byte)FORM_TYPE.FORM)
            {
                if (fix.Retest)
                {
                    if (_config.DicPrt.ContainsKey(2))
                    {
                        data = _config.DicPrt[2];
                    }
                    else
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Cfg, Resource.NoSetFromResetPrtDefVlue);

                        return false;
                    }
                }
                else
                {
                    if (_config.DicPrt.ContainsKey(0))
                    {
                        data = _config.DicPrt[0];
                    }
                    else
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Cfg, Resource.NoSetFromPrtDefVlue);

                        return false;
                    }
                }

                // Each field is filled only when blank, so values already present in the step's
                // protection are kept.
                if (string.IsNullOrWhiteSpace(prtForm.Atl.CCChg.chg_time))
                {
                    prtForm.Atl.CCChg.chg_time = data.Strchg_time;
                    bResult = true;
                }
                if (string.IsNullOrWhiteSpace(prtForm.Atl.CCChg.prtAtlVoltH))
                {
                    prtForm.Atl.CCChg.prtAtlVoltH = data.PrtAtlVoltH;
                    bResult = true;
                }
                if (string.IsNullOrWhiteSpace(prtForm.Atl.CCChg.prtAtlVoltL))
                {
                    prtForm.Atl.CCChg.prtAtlVoltL = data.PrtAtlVoltL;
                    bResult = true;
                }
                if (string.IsNullOrWhiteSpace(prtForm.Atl.CCChg.prtVoltDrop))
                {
                    prtForm.Atl.CCChg.prtVoltDrop = data.PrtVoltDrop;
                    bResult = true;
                }
                if (string.IsNullOrWhiteSpace(prtForm.Atl.CVChg.prtCurrRise))
                {
                    prtForm.Atl.CVChg.prtCurrRise = data.PrtCurrRise;
                    bResult = true;
                }
                // The two voltage deviation fields take the Range defaults, and the upper safety
                // field below takes the Safety default.
                if (string.IsNullOrWhiteSpace(prtForm.Atl.Whole.prtDeviationVoltH))
                {
                    prtForm.Atl.Whole.prtDeviationVoltH = data.PrtAtlVoltHRange;
                    bResult = true;
                }
                if(string.IsNullOrWhiteSpace(prtForm.Atl.Whole.PrtDeviationVoltL))
                {
                    prtForm.Atl.Whole.PrtDeviationVoltL = data.PrtAtlVoltLRange;
                    bResult = true;
                }
                if (string.IsNullOrWhiteSpace(prtForm.Atl.Safe.prtVoltUpperFree))
                {
                    prtForm.Atl.Safe.prtVoltUpperFree = data.PrtAtlVoltHSafety;
                    bResult = true;
                }

                if (string.IsNullOrWhiteSpace(prtForm.Atl.Rest.firstRestVoltL))
                {
                    prtForm.Atl.Rest.firstRestVoltL = data.FirstRestVoltL;
                    bResult = true;
                }
            }
            else if (fix.FormOrCap == (byte)FORM_TYPE.CAP)
            {
                if (fix.Retest)
                {
                    if (_config.DicPrt.ContainsKey(3))
                    {
                        data = _config.DicPrt[3];
                    }
                    else
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Cfg, Resource.NoSetCapResetPrtDefVlue);

                        return false;
                    }
                }
                else
                {
                    if (_config.DicPrt.ContainsKey(1))
                    {
                        data = _config.DicPrt[1];
                    }
                    else
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Cfg, Resource.NoSetCapPrtDefVlue);

                        return false;
                    }
                }

                // This mirrors the formation branch field for field, but writes into prtCap.
                if (string.IsNullOrWhiteSpace(prtCap.Atl.CCChg.chg_time))
                {
                    prtCap.Atl.CCChg.chg_time = data.Strchg_time;
                    bResult = true;
                }
                if (string.IsNullOrWhiteSpace(prtCap.Atl.CCChg.prtAtlVoltH))
                {
                    prtCap.Atl.CCChg.prtAtlVoltH = data.PrtAtlVoltH;
                    bResult = true;
                }
                if (string.IsNullOrWhiteSpace(prtCap.Atl.CCChg.prtAtlVoltL))
                {
                    prtCap.Atl.CCChg.prtAtlVoltL = data.PrtAtlVoltL;
                    bResult = true;
                }
                if (string.IsNullOrWhiteSpace(prtCap.Atl.CCChg.prtVoltDrop))
                {
                    prtCap.Atl.CCChg.prtVoltDrop = data.PrtVoltDrop;
                    bResult = true;
                }
                if (string.IsNullOrWhiteSpace(prtCap.Atl.CVChg.prtCurrRise))
                {
                    prtCap.Atl.CVChg.prtCurrRise = data.PrtCurrRise;
                    bResult = true;
                }
                if (string.IsNullOrWhiteSpace(prtCap.Atl.Whole.prtDeviationVoltH))
                {
                    prtCap.Atl.Whole.prtDeviationVoltH = data.PrtAtlVoltHRange;
                    bResult = true;
                }
                if (string.IsNullOrWhiteSpace(prtCap.Atl.Whole.PrtDeviationVoltL))
                {
                    prtCap.Atl.Whole.PrtDeviationVoltL = data.PrtAtlVoltLRange;
                    bResult = true;
                }
                if (string.IsNullOrWhiteSpace(prtCap.Atl.Safe.prtVoltUpperFree))
                {
                    prtCap.Atl.Safe.prtVoltUpperFree = data.PrtAtlVoltHSafety;
                    bResult = true;
                }

                if(string.IsNullOrWhiteSpace(prtCap.Atl.Rest.firstRestVoltL))
                {
                    prtCap.Atl.Rest.firstRestVoltL = data.FirstRestVoltL;
                    bResult = true;
                }
            }

            return bResult;
        }

        /// <summary>
        /// Runs the on/off test step file on a fixture's unlocked channels and waits for them to
        /// settle. On failure or timeout it sends a control command to the fixture. A missing step
        /// file ends the method with a tip before any flag is set.
        /// </summary>
        public void SendOnOffTest(FixtureStatus fix)
		{
			SendTip(fix.FixtureID, Log.Leaver.Executor, Resource.OnOffTestStart);

            if (!File.Exists(_config.OnOffPath))
            {
                SendTip(fix.FixtureID, Log.Leaver.Cfg, string.Format(Resource1.OnOffTestNotExist, _config.OnOffPath));

                return;
            }
            string strStepFilePath = _config.OnOffPath;

            XmlStep cXmlStep = new XmlStep();

            bool bResult = true;
            List<Channel> listChl = new List<Channel>();

            // Channel configurations are indexed from zero, hence FixtureID - 1.
            List<FixtureConfig> listChlCfg = _config.GetChlConfig(fix.FixtureID - 1);

            // OnOffRuning is cleared once the test finishes or times out.
            fix.OnOffRuning = true;
            // IsOnOffTest is set here and not reset anywhere in this method.
            fix.IsOnOffTest = true;

            Step stepOnOff = cXmlStep.LoadFile(
                        strStepFilePath,
                        _sysConfig.sysSet.ByteCodePath,
                        null);

            // Locked channels are left out of the start command. The size of this list is the
            // count the poll loop waits for.
            foreach (FixtureConfig item in listChlCfg)
            {
                Channel chl = LookForChl(fix.FixtureID, item);
                if (!chl.Locked)
                {
                    listChl.Add(chl);
                }
            }

            // The clock starts before the send, so the 60 s window includes sending the start
            // command.
            DateTime dtStart = DateTime.Now;
            _client.SendStartStep(listChl, stepOnOff, _sysConfig);
			TimeSpan span = TimeSpan.Zero;
			int nWorkStepCount;
			bool bTemperature = false;

			do
			{
				// Each pass re-reads the fixture's channels from the client to get their current
				// work types.
				List<Channel> listTmpchl = _client.LookForChls(DeviceType, (ushort)fix.FixtureID);
				nWorkStepCount = 0;

				foreach (Channel tmpchl in listTmpchl)
				{
					if (!tmpchl.Locked)
					{
						// An Error or Stop channel marks the test failed but still counts as
						// finished, so one failed channel does not end polling on its own.
						if ((WorkType.ToType(tmpchl.WorkType) == WorkType.type.Error) ||
							(WorkType.ToType(tmpchl.WorkType) == WorkType.type.Stop))
						{
							bResult = false;
							++nWorkStepCount;
							continue;
						}

                        if ((WorkType.ToType(tmpchl.WorkType) == WorkType.type.IdleChl))
						{
							++nWorkStepCount;
						}
					}
					// Temperature is checked on every channel, locked or not. Once seen, the flag
					// stays true for the rest of the polling.
					if (WorkType.ToType(tmpchl.WorkType) == WorkType.type.Temperature)
					{
						bTemperature = true;
					}
				}

				// Polling stops early only when at least as many unlocked channels are finished as
				// were started and some channel has reported the Temperature type. Otherwise it
				// runs to the deadline.
				if ((nWorkStepCount >= listChl.Count()) && bTemperature)
				{
					break;
				}

				Thread.Sleep(100);
				span = DateTime.Now - dtStart;

			} while (span.TotalSeconds <= 60);

			// Polls every 100 ms for at most about 60 s. On timeout the test is treated as
			// failed, so the failure handling below runs.
			if(span.TotalSeconds > 60)
			{
				SendTip(fix.FixtureID, Log.Leaver.Cfg, Resource.OnOffTestTimeOut);

				bResult = false;
			}

			// Cleared on both success and timeout, before the result is reported.
			fix.OnOffRuning = false;
			SendTip(fix.FixtureID, Log.Leaver.Executor, Resource.OnOffTestEnd);

			if (!bResult)
			{
				SendTip(fix.FixtureID, Log.Leaver.Cfg, Resource.OnOffTestErr);

                List<int> data = new List<int> {1};
				// Sends a single value of 1 with command byte 0xF7. The fixture ID is passed both
				// as the address and as a byte argument.
				_client.SendControlPressValue(DeviceType, (ushort)fix.FixtureID, (byte)fix.FixtureID, 0xF7, data, 1 + 8);
            }
		}

		/// <summary>
		/// 设置环境温度保护条件
		/// </summary>
		private void SetTempPrt(FixtureStatus fix, Step step)
		{
			try
			{
				// Runs only in ATL modes with temperature protection enabled. An exception inside
				// is logged by the catch and stops processing, leaving earlier sub-steps already
				// changed.
				if (SystemSet.IsAtl(StartModee) && Config.IsSetTempPrt)
				{
					// A FormOrCap of 0 gets no conditions; any other value selects the DicTempPrtH
					// entry used below.
					if (fix.FormOrCap == 0)
					{
						return;
					}

					FORM_TYPE formOrCap = (FORM_TYPE)fix.FormOrCap;

					for (int i = 0; i < step.ListStep.Count; i++)
					{
                        ConditionStep c = new ConditionStep();
                        // A GreaterEqual environment-temperature condition is added only when the
                        // sub-step has none. It is paired with an EndTime condition that goes to
                        // the next step, and both are added together.
                        if (step.ListStep[i].Limit.ListCondition.Find(p => p.ConditionType == ConditionStep.type.EnvTemp && p.CompareType == CompareBase.compareType.GreaterEqual) == null)
                        {
                            c.ConditionType = ConditionStep.type.EnvTemp;
                            c.CompareType = CompareBase.compareType.GreaterEqual;
                            c.JumpLine = ConditionStep.jumpType.Next;
                            // Temperature limits are multiplied by 10 and times by 1000, so a high
                            // limit of 45 becomes 450 and a time of 30 becomes 30000.
                            c.Value = Config.DicTempPrtH[formOrCap].nTempPrtH * 10;
                            step.ListStep[i].Limit.ListCondition.Add(c);

                            c = new ConditionStep();
                            c.ConditionType = ConditionStep.type.EndTime;
                            c.CompareType = CompareBase.compareType.Greater;
                            c.JumpLine = ConditionStep.jumpType.GotoNextStep;
                            c.Value = Config.DicTempPrtH[formOrCap].nTempPrtTimeH * 1000;
                            step.ListStep[i].Limit.ListCondition.Add(c);
                        }

                        // The LessEqual low bound is handled the same way. The aux temperature
                        // protections are cleared only in this branch, when the low condition is
                        // added.
                        if (step.ListStep[i].Limit.ListCondition.Find(p => p.ConditionType == ConditionStep.type.EnvTemp && p.CompareType == CompareBase.compareType.LessEqual) == null)
                        {
                            c = new ConditionStep();
                            c.ConditionType = ConditionStep.type.EnvTemp;
                            c.CompareType = CompareBase.compareType.LessEqual;
                            c.JumpLine = ConditionStep.jumpType.Next;
                            c.Value = Config.DicTempPrtH[formOrCap].nTempPrtL * 10;

                            step.ListStep[i].Limit.ListCondition.Add(c);

                            c = new ConditionStep();
                            c.ConditionType = ConditionStep.type.EndTime;
                            c.CompareType = CompareBase.compareType.Greater;
                            c.JumpLine = ConditionStep.jumpType.GotoNextStep;
                            c.Value = Config.DicTempPrtH[formOrCap].nTempPrtTimeL * 1000;
                            step.ListStep[i].Limit.ListCondition.Add(c);

                            step.ListStep[i].Prt.auxPrtTempH = null;
                            step.ListStep[i].Prt.auxPrtTempL = null;
                        }
					}
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr("SetTempPrt()" + ex.ToString());
			}
		}

		/// <summary>
		/// 温度压力资源文本
		/// </summary>
		private string TempPressResourceText
		{
			// Returns a resource key for the three TSC and ACT start-mode groups, and an empty
			// string for any other mode.
			get
			{
				if (this.StartModee == SystemSet.StartMode.ATL_TSC)
				{
					return "device.env.m6";
				}
				else if (this.StartModee == SystemSet.StartMode.PTSC120)
				{
					return "device.env.m8";
				}
				else if (this.StartModee == SystemSet.StartMode.ATL_ACT || this.StartModee == SystemSet.StartMode.UFP_ACT)
				{
					return "device.env.act";
				}

				return "";
			}
		}

        /// <summary>
        /// 判断是否是有效TSC夹具
        /// </summary>
        /// <param name="nFixID"></param>
        /// <returns></returns>
        public bool IsValidTscFixID(int nFixID)
        {
            // Rejects IDs above the total, then rejects the last LastZwjFixCountInPlc positions of
            // each PLC group. With 40 per PLC and 4 excluded, ID 37 has position 37, which is
            // greater than 36 and rejected, while 41 has position 1 and is accepted. IDs of zero
            // or below pass both checks.
            if (nFixID > _config.TotalFixCount)
            {
                return false;
            }

            if ((nFixID - 1) % _config.FixCountEachPlc + 1 > _config.FixCountEachPlc - _config.LastZwjFixCountInPlc)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 判断是否是有效夹具
        /// </summary>
        /// <param name="nFixID"></param>
        /// <returns></returns>
        public bool IsValidFixID(int nFixID)
        {
            // Dispatches by start mode. Any mode not listed, and any ID not rejected by its
            // branch, counts as valid.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.ATL_TSC ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.PTSC120 ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.PTSC432)
            {
                return IsValidTscFixID(nFixID);
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.ATL3PT ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.UFP3T)
            {
                return IsValid3PTFixID(nFixID);
            }
			else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.ATL ||
				_sysConfig.sysSet.StartModee == SystemSet.StartMode.ATLMultiSeviceMode ||
				_sysConfig.sysSet.StartModee == SystemSet.StartMode.ATLHigh ||
				_sysConfig.sysSet.StartModee == SystemSet.StartMode.Formation ||
				_sysConfig.sysSet.StartModee == SystemSet.StartMode.CapFormation)
			{
				// IDs above TotalFixCount are not caught here and fall through to true.
				if (nFixID > ListFixStatus.Count && nFixID <= Config.TotalFixCount)
				{
					return false;
				}
			}
			else if (SystemSet.IsWX(_sysConfig.sysSet.StartModee) && Config.IsFixDisable && Config.OneZwjSomeFix)
			{
                int nDevID = -1;
                foreach(KeyValuePair<int, bool> kvp in Config.DicFixDisable)
                {
                    // Each key is mapped to a fixture ID as (key/255 - 1) * FixCountEachDev +
                    // key%255. With 40 per device, key 512 gives (2 - 1) * 40 + 2 = 42.
                    if ((kvp.Key / 255 - 1) * Config.FixCountEachDev + kvp.Key % 255 == nFixID)
                    {
                        nDevID = kvp.Key;
                        break;
                    }
                }

                // An ID with no matching key keeps -1 and stays valid. A matching key whose flag
                // is true makes the fixture invalid.
                if(nDevID >= 0 && Config.DicFixDisable[nDevID])
                {
                    return false;
                }
			}

            return true;
        }

		/// <summary>
		/// 解析接收到的tcs432数据
		/// </summary>
		/// <param name="dev"></param>
		private void OnPlcTsc432(Device dev)
		{
			// Keeps the last PLC status seen for each device in _dicPlcStatus432 and logs only the
			// fixtures whose status differs from it.
			if (!_config.OneZwjSomeFix)
			{
				return;
			}

			if (dev.PlcTSC432.PlcStatuss == null)
			{
				return;
			}

			if (!_dicPlcStatus432.ContainsKey(dev.DevID))
			{
				// A device seen for the first time gets an empty snapshot, so all of its fixtures
				// are logged on that first pass.
				_dicPlcStatus432[dev.DevID] = new Device.PlcTSC42Status(null);
			}

			bool bChanged = false;
			for (int i = 0; i < dev.PlcTSC432.PlcStatuss.Count(); i++)
			{
				// Status entries beyond FixCountEachDev are ignored.
				if (i >= _config.FixCountEachDev)
				{
					break;
				}

				// This is a zero-based global index. Device 2, entry 3, with 40 per device gives
				// 43, which is reported as fixture 44.
				int nFixIndex = i + (dev.DevID - 1) * _config.FixCountEachDev;

				// When there is no snapshot or the new data is longer, each fixture is logged
				// without comparing.
				if (_dicPlcStatus432[dev.DevID].PlcStatuss == null ||
					dev.PlcTSC432.PlcStatuss.Count() > _dicPlcStatus432[dev.DevID].PlcStatuss.Count())
				{
					bChanged = true;
					this.OutPutPlcStatus432(dev.PlcTSC432, dev.DevID, nFixIndex, i);
				}
				else
				{
					if (_dicPlcStatus432[dev.DevID].PlcStatuss[i] != dev.PlcTSC432.PlcStatuss[i])
					{
						bChanged = true;
						this.OutPutPlcStatus432(dev.PlcTSC432, dev.DevID, nFixIndex, i);
					}
				}
			}

			if (bChanged)
			{
				// The snapshot is updated once, after the loop, so every comparison in one call
				// uses the previous snapshot.
				_dicPlcStatus432[dev.DevID].Clone(dev.PlcTSC432);
			}
		}

		/// <summary>
		/// 输出PLC状态位到日志面板
		/// </summary>
		/// <param name="plc"></param>
		/// <param name="nDevID"></param>
		/// <param name="nFixIndex"></param>
		/// <param name="nFixIndexInDev"></param>
		private void OutPutPlcStatus432(Device.PlcTSC42Status plc, int nDevID, int nFixIndex, int nFixIndexInDev)
		{
			// Builds one space-separated line of resource texts, one text per PLC status bit at
			// the fixture's position within the device.
			string strInfo = string.Empty;

			strInfo += plc.GetPlcStatus(Device.PlcTSC42Status.type.bClip, nFixIndexInDev) ? Resource.Clamp : Resource.FRelease;
			strInfo += " ";
			strInfo += plc.GetPlcStatus(Device.PlcTSC42Status.type.bMaterial, nFixIndexInDev) ? Resource.Materials : Resource.NoMaterial;
			strInfo += " ";
			strInfo += plc.GetPlcStatus(Device.PlcTSC42Status.type.bCommCtr, nFixIndexInDev) ? Resource.NetWorkMsg0Send2 : Resource.NetWorkMsg0Send3;
			strInfo += " ";
			strInfo += plc.GetPlcStatus(Device.PlcTSC42Status.type.bTracLoadingPosition, nFixIndexInDev) ? Resource.HaveTransplan : Resource.NoTransplan;
			strInfo += " ";
			strInfo += plc.GetPlcStatus(Device.PlcTSC42Status.type.bPowerOn, nFixIndexInDev) ? Resource.Testing : Resource.NotTest;
			strInfo += " ";
			strInfo += plc.GetPlcStatus(Device.PlcTSC42Status.type.bCoverPlate, nFixIndexInDev) ? Resource.Shield : Resource.Unshielded;
			strInfo += " ";

			// IsTempOutofRangeSet1 swaps the two texts, so the configuration inverts how this bit
			// is read.
			if (_config.IsTempOutofRangeSet1)
			{
				strInfo += plc.GetPlcStatus(Device.PlcTSC42Status.type.bTempOutofRange, nFixIndexInDev) ? Resource.NetWorkMsg0Send100 : Resource.NetWorkMsg0Send101;
			}
			else
			{
				strInfo += plc.GetPlcStatus(Device.PlcTSC42Status.type.bTempOutofRange, nFixIndexInDev) ? Resource.NetWorkMsg0Send101 : Resource.NetWorkMsg0Send100;
			}

			strInfo += " ";
			strInfo += plc.GetPlcStatus(Device.PlcTSC42Status.type.bTempStatus, nFixIndexInDev) ? Resource.AutoLineTSC0Send1 : Resource.AutoLineTSC0Send2;
			strInfo += " ";
			strInfo += plc.GetPlcStatus(Device.PlcTSC42Status.type.bHandSwitch, nFixIndexInDev) ? Resource.AutoLineTSC0Send3 : Resource.AutoLineTSC0Send4;
			strInfo += " ";
			strInfo += plc.GetPlcStatus(Device.PlcTSC42Status.type.bModelStatus, nFixIndexInDev) ? Resource.Automatic : Resource.Manual;

			SendTip(nFixIndex + 1, Log.Leaver.Executor, Resource.device + nDevID.ToString() + " " + strInfo);
		}

		/// <summary>
		/// 备份TSC432温度数据文件
		/// </summary>
		/// <returns></returns>
		private bool BackUpTSC432Tem(FixtureStatus fix, List<FixtureConfig> ListFixtureConfig)
        {
            // Exports temperature and time for a fixture to HotTrayTempPressureTable.DBF in the
            // formation folder, using a DataGridView as an in-memory table between the NDC data
            // and the DBF file.
            DBF.DbfFile dbf = new DBF.DbfFile(Encoding.Default);
            Common.Ndc.NdcFile ndc = new Common.Ndc.NdcFile();
            try
            {
                string strHotTrayTempPressTable = DefaultFormPath + fix.FormationName + "\\HotTrayTempPressureTable.DBF";

                // FileMode.Create replaces any existing table.
                dbf.Open(strHotTrayTempPressTable, FileMode.Create);
                dbf.Header.AddColumn(new DBF.DbfColumn("LOCA_TEMP1", DBF.DbfColumn.DbfColumnType.Number, 11, 2));
                dbf.Header.AddColumn(new DBF.DbfColumn("STIME", DBF.DbfColumn.DbfColumnType.Character, 30, 0));

                DBF.DbfRecord DBF_Record = new DBF.DbfRecord(dbf.Header);
                DBF_Record.AllowDecimalTruncate = true;

                DataGridView dataGridView1 = new DataGridView();
                // The grid has six columns, but only the first two are filled; null cells are
                // skipped when records are written.
                dataGridView1.ColumnCount = 6;
                dataGridView1.AllowUserToAddRows = false;

                int i = 0;
                LogFile.LogHit(string.Format("导出夹具{0}通道{1}的温度测试数据", fix.FixtureID, i));

                int nChlCount = 0;
                // Walks every channel position of the fixture, reopening the same ndc object for
                // each. The scan stops at the first channel whose last record is not OK and whose
                // work type is neither Stop nor Error.
                for (int n1 = i; n1 <= _config.FloorCountEachFix * _config.FloorChlCount - 1; n1++)
                {
                    if (fix.DicMainNdcPath.ContainsKey(n1))
                    {
                        ndc.FilePathMain = fix.DicMainNdcPath[n1];

                        BTSData.AddMoveNdcFile(LookForChl(fix.FixtureID, ListFixtureConfig[n1]), ndc);
                        // Channels whose file fails to open or holds no data are counted.
                        // Positions missing from DicMainNdcPath are not counted.
                        if (ndc.OpenFile() && ndc.DataCount() > 0)
                        {
                            ndc.Seek(0, ndc.DataCount());

                            if (!(ndc.IsOK()))
                            {
                                if (ndc.WorkTypee() != WorkType.type.Stop && ndc.WorkTypee() != WorkType.type.Error)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            //空值计数
                            ++nChlCount;
                        }
                    }
                }

                // Fails only when every channel position had a path but none had data.
                if (nChlCount == _config.FloorCountEachFix * _config.FloorChlCount)
                {
                    SendTip(fix.FixtureID, Log.Leaver.Cfg, string.Format(Resource.Export10PPM0Send2));

                    return false;
                }

                // The exported rows come from whichever NDC file ndc holds when the scan ended.
                int nNdcDataCount = (int)ndc.DataCount();

                if (nNdcDataCount > dataGridView1.RowCount)
                {
                    dataGridView1.RowCount = nNdcDataCount;
                }

                for (uint n1 = 0; n1 < ndc.DataCount(); n1++)
                {
                    // Each row reads the temperature after Seek with 1 and the time after Seek
                    // with 0, both at the 1-based record n1 + 1. A record that is not OK aborts
                    // the export.
                    ndc.Seek(1, n1 + 1);
                    if (!ndc.IsOK())
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Cfg, Resource.Export0Send25);
                        return false;
                    }

                    dataGridView1.Rows[(int)n1].Cells[0].Value = SysUnit.ToDisplayTempStr(ndc.Temp().ToString(), false);

                    ndc.Seek(0, n1 + 1);
                    dataGridView1.Rows[(int)n1].Cells[1].Value = ndc.ATimeStr();
                }

                for (int n1 = 0; n1 < dataGridView1.RowCount; n1++)
                {
                    for (int n2 = 0; n2 < dataGridView1.ColumnCount; n2++)
                    {
                        if (dataGridView1.Rows[n1].Cells[n2].Value != null)
                        {
                            DBF_Record[n2] = dataGridView1.Rows[n1].Cells[n2].Value.ToString();
                        }
                    }
                    // The same record object is reused for every row, and only non-null cells
                    // overwrite its columns.
                    dbf.Write(DBF_Record, true);
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Log.Leaver.Cfg, string.Format(Resource1.Export1Send16, ex.Message));
                return false;
            }
            finally
            {
                // Both files are closed on every path, including the early false returns.
                dbf.Close();
                ndc.CloseFile();
            }

            return true;
        }

		/// <summary>
		/// TSC132文件压力显示
		/// </summary>
		/// <param name="nFixID"></param>
		/// <returns></returns>
		public double GetTsc132TestPress(int nFixID)
		{
			// Reads a value from the first aux channel of the fixture's first configured channel.
			// Returns 0 when that channel is missing, offline, aux-offline or has no aux channels.
			List<FixtureConfig> lscFixCfg = this.Config.GetChlConfig(nFixID - 1);
			// The device ID is 1-based, so with 40 fixtures per device, fixture 41 maps to device
			// 2.
			UInt16 nTscDevID = (UInt16)((nFixID - 1) / this.Config.FixCountEachDev + 1);

			Channel chl = this.Client.LookForChl(this.DeviceType, nTscDevID, lscFixCfg[0].UnitID, lscFixCfg[0].ChlID);

			if (chl == null ||
				!chl.IsOnline ||
				!chl.IsAuxOnline)
			{
				return 0;
			}

			if (chl.ListAuxChl.Count <= 0)
			{
				return 0;
			}

			// Only the low 32 bits of CEng are kept. The cast to int turns values of 2^31 and
			// above negative before widening to double.
			return (int)(chl.ListAuxChl[0].CEng & (UInt64)UInt32.MaxValue);
		}

		/// <summary>
		/// 转换成TSC132的夹具ID
		/// </summary>
		/// <param name="nFixID"></param>
		/// <returns></returns>
		public int GetTSC132FixID(int nFixID)
		{
			int nTSCFixID = 0;

			// For each complete PLC group before the fixture, LastZwjFixCountInPlc is subtracted.
			// With 40 per PLC and 4 removed, fixture 41 becomes 41 - 1 * 4 = 37.
			if (this.Config.LastZwjFixCountInPlc == 0)
			{
				nTSCFixID = nFixID;
			}
			else
			{
				nTSCFixID = nFixID - (nFixID - 1) / this.Config.FixCountEachPlc * this.Config.LastZwjFixCountInPlc;
			}

			return nTSCFixID;
		}

		/// <summary>
		/// 获取TSC432夹具ID
		/// </summary>
		/// <param name="nFixID"></param>
		/// <returns></returns>
		public int GetTSC432FixID(int nFixID)
		{
			// Same compaction with fixed group sizes, so fixture 81 becomes 81 - 2 * 4 = 73.
			return nFixID - ((nFixID - 1) / 40 * 4);
		}

		/// <summary>
		/// TSC132获取TrayCode
		/// </summary>
		/// <param name="nFixID"></param>
		/// <returns></returns>
		public string GetTsc132TrayCode(int nFixID)
		{
			string strResult = string.Empty;
			if (this.StartModee == SystemSet.StartMode.ATL_TSC)
			{
                // The equipment number is the 1-based PLC group, and the tray index is the 1-based
                // position within it. With 40 per PLC, fixture 45 gives "2-5".
                int nEquipmentID = (nFixID - 1) / this.Config.FixCountEachPlc + 1;
                int nTrayIndex = this.GetTSC132FixIndexInUnit(nFixID) + 1;
                strResult = string.Format("{0}-{1}", nEquipmentID, nTrayIndex);
			}
			else if (this.StartModee == SystemSet.StartMode.PTSC120)
			{
				// The compacted zero-based index is split into three 1-based parts of 72 and 12.
				// Fixture 100 gives 100 - 2 * 4 - 1 = 91, so 91 / 72 + 1 = 2, 19 / 12 + 1 = 2 and
				// 7 + 1 = 8, giving "2-2-8".
				int nIndex = nFixID - ((nFixID - 1) / 40) * 4 - 1;
				strResult = string.Format("{0}-{1}-{2}", nIndex / 72 + 1, (nIndex % 72) / 12 + 1, nIndex % 12 + 1);
			}
			
			// Other start modes get an empty string.
			return strResult;
		}

        /// <summary>
        /// Zero-based position of a fixture within its PLC group.
        /// </summary>
        private int GetTSC132FixIndexInUnit(int nFixID)
        {
            return (nFixID - 1) % this.Config.FixCountEachPlc;
        }

		/// <summary>
		/// 获取电芯码TSC文件名
		/// </summary>
		/// <param name="fix"></param>
		/// <param name="item"></param>
		/// <param name="strStartTime"></param>
		/// <param name="strTestName"></param>
		/// <param name="strFileName"></param>
		/// <param name="strPath"></param>
		private void SetFileNameTSC(FixtureStatus fix, FixtureConfig item,
			string strStartTime, string strTestName, ref string strFileName, ref string strPath)
		{
			// Builds the file name from the computer-based prefix, fixture number, cell group and
			// start time, and builds the backup folder. Both are returned through the ref
			// parameters.
			strFileName = ComputerName.GetTSCComName();

			int nFixID = 0;

			if (this.StartModee == SystemSet.StartMode.ATL_TSC)
			{
				nFixID = GetTSC132FixID(fix.FixtureID);
				// ATL_TSC writes the fixture number as two decimal digits and other modes as two
				// hex digits, so 37 gives "37" here and "25" below.
				strFileName = strFileName + string.Format("{0:00}", nFixID);
			}
			else
			{
				//前两位机器码: 该机器上的第几个夹具，十六进制
				nFixID = GetTSC432FixID(fix.FixtureID);
				strFileName = strFileName + string.Format("{0:X2}", nFixID);
			}

			//第三位夹具内通道序号
			strFileName = strFileName + string.Format("{0}", 
                ((item.ChlID - 1) / this.BaseDataFileCellCount) + 1);

			//第四位起为试验日期和时间: 年月日时分，年10取余(2011->1)，月十六进制(10-12=A-C)，日时分两位
			string[] time = strStartTime.Split(new string[] { "-", " ", ":" }, StringSplitOptions.None);

			// The first five split fields must be numeric year, month, day, hour and minute. Fewer
			// fields or a non-numeric part makes this throw.
			int nYear = int.Parse(time[0]);
			int nMonth = int.Parse(time[1]);
			int nDay = int.Parse(time[2]);
			int nHour = int.Parse(time[3]);
			int nMinute = int.Parse(time[4]);

			// A year ending in 3, month 11, day 5 and time 09:07 give "3B050907".
			strFileName = strFileName + string.Format("{0}{1:X}{2:00}{3:00}{4:00}",
				nYear % 10, nMonth, nDay, nHour, nMinute);

			//备份文件路径: <备份路径>\\<测试名称>\\日期，未设置时默认D:\\backupdata
			if (string.IsNullOrWhiteSpace(this._config.BackUpPath))
			{
				// The default is assigned to _config itself, so later calls see it as the
				// configured path.
				this._config.BackUpPath = "D:\\backupdata";
			}
			
			strPath = this._config.BackUpPath + "\\" + strTestName + "\\";
			// The folder is the test name followed by a four-digit year and two-digit month and
			// day, with no trailing separator.
			strPath = strPath + string.Format("{0}{1:00}{2:00}",
				nYear, nMonth, nDay);
		}
		#endregion
    }
}
