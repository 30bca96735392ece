/*
 * Puts a list of device channels and a list of paired channels into calibration mode together,
 * runs the selected calibration steps through AdiustCaliType_MutualCali, and then tears everything
 * down. A channel joins its occupied list only after its occupy call succeeds. The shared Teardown
 * label walks only those lists, so a channel that was never occupied is never shut or released.
 * Main boxes run voltage steps and then current steps for each range, while Aux boxes run one
 * step. The fixture is moved only for the main list, and the paired list only enters and leaves
 * calibration mode.
 */
using Common;
using Common.Cail;
using static Common.Log;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.Linq;
using Oter = DorveMex.Methods.CaliMethodsEx.Oter;

namespace DorveMex.BLL
{
    public partial class EquipAdjust
    {
        /// <summary>
        /// Calibrates each channel together with its paired channel, then writes results and tears
        /// down. Any failed setup or calibration step skips EndWriteKb and goes straight to the
        /// teardown of the channels occupied so far.
        /// </summary>
        private void EquipAdjustAllChl_Mutual(List<CaliChannel> listCaliChl, List<CaliChannel> listMutualCaliChl, CailBox toolBox, CailBox multiBox)
        {
            // These lists are the only record teardown uses, so they must hold exactly the
            // channels whose Qccupy returned true.
            List<CaliChannel> occupiedCaliChl = new List<CaliChannel>();
            List<CaliChannel> occupiedMutualChl = new List<CaliChannel>();
            foreach (CaliChannel caliChl in listCaliChl)
            {
                // toolBox.toolTempChlID is shared state on the fixture box, and ToolChlStartCali
                // acts on whatever mapping was last written here. It therefore has to be set for
                // this channel before the fixture is entered.
                toolBox.toolTempChlID = this._configCali.dicDevChlAndToolChlMap[caliChl.ToString()];
                // The mark is set before occupation, so a channel whose occupy then fails still
                // has its entry set to 1.
                this.dicRepeatChl[caliChl.ToString()] = 1;
                //先占用通道
                if (!this._chlQccupy.Qccupy(caliChl))
                {
                    this._logInfo.SendTip(Leaver.Main, string.Format(Resource1.ChlFailedOccupyEndAdjustment, caliChl.ToString()));
                    // Stops before later channels are occupied. Channels already handled in this
                    // loop are torn down below.
                    goto Teardown;
                }
                // The channel is recorded right after occupation, so a failure later in this same
                // iteration still sends it through teardown.
                occupiedCaliChl.Add(caliChl);

                //工装进入（到指定工位，进入电压电流校准模式）
                if (this._configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.Normal || this._configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.NoSway)
                {
                    // The fixture is entered only in Normal or NoSway mode, and teardown checks
                    // the same condition before moving it out.
                    if (!this._toolOperation.ToolChlStartCali(toolBox))
                    {
                        this._logInfo.SendTip(Leaver.Main, string.Format(Resource1.ToolEnterAdjustFailEndAdjust, toolBox.ToString()));
                        goto Teardown;
                    }
                }

                //待测试品进入校准模式
                if (!this._caliFunction.ChlStartCali(caliChl.Box, caliChl.ChlID))//模块进入校准模式
                {
                    this._logInfo.SendTip(Leaver.Main, string.Format(Resource1.ChlFailedEnterEndAdjustment, caliChl.ToString()));
                    goto Teardown;
                }

                //关闭通道
                if (!this._chlQccupy.ChlShut(caliChl))
                {
                    // A failed shut is only logged and setup carries on, unlike failed occupy or
                    // start calls, which abort.
                    this._logInfo.SendTip(Leaver.Main, string.Format(Resource1.ChlShutEndAdjust, caliChl.ToString()));
                }
            }




            // If the first loop jumped to Teardown, this loop never runs and occupiedMutualChl
            // stays empty. Paired channels get no fixture entry.
            foreach (CaliChannel caliChl in listMutualCaliChl)
            {
                //先占用通道
                if (!this._chlQccupy.Qccupy(caliChl))
                {
                    this._logInfo.SendTip(Leaver.Main, string.Format(Resource1.ChlFailedOccupyEndAdjustment, caliChl.ToString()));
                    goto Teardown;
                }
                occupiedMutualChl.Add(caliChl);

                //待测试品进入校准模式
                if (!this._caliFunction.ChlStartCali(caliChl.Box, caliChl.ChlID))//模块进入校准模式
                {
                    this._logInfo.SendTip(Leaver.Main, string.Format(Resource1.ChlFailedEnterEndAdjustment, caliChl.ToString()));
                    goto Teardown;
                }

                //关闭通道
                if (!this._chlQccupy.ChlShut(caliChl))
                {
                    this._logInfo.SendTip(Leaver.Main, string.Format(Resource1.ChlShutEndAdjust, caliChl.ToString()));
                }
            }

            // The box type comes from the first channel only, so an empty listCaliChl throws here.
            // A type that is neither Main nor Aux runs no step but still reaches EndWriteKb.
            if (listCaliChl[0].Box.boxType == CailEnum.BoxType.Main)
            {
                //判断两种模式
                if (this._configCali.CalTypeDefault || this._configCali.CaliTypeSel.bCV)
                {
                    //电压校正
                    if (!this.AdiustCaliType_MutualCali(listCaliChl, listMutualCaliChl, toolBox, multiBox, 0, 17))
                    {
                        goto Teardown;
                    }
                }

                if (this._configCali.CalTypeDefault || this._configCali.CaliTypeSel.bDV)
                {
                    //电压回读

                    if (Oter.GetNoCaliDV(this._configCali,toolBox))
                    {
                        // When GetNoCaliDV returns true, the readback step is skipped with only an
                        // operator tip, and the sequence continues rather than failing.
                        this._logInfo.SendTip(Leaver.Operate, string.Format(Resource1.DoNotDoDVDvCopeCV, listCaliChl[0].ToString()));
                    }
                    else
                    {
                        if (!this.AdiustCaliType_MutualCali(listCaliChl, listMutualCaliChl, toolBox, multiBox, 0, 19))
                        {
                            goto Teardown;
                        }
                    }
                }

                // Keys of CCRangeHigh are zero-based, but listEquipAdjustNeedCaliRange holds
                // one-based numbers, hence the +1. For example, key 0 is calibrated only if the
                // list contains 1.
                foreach (var kvp in listCaliChl[0].Box.CCRangeHigh)
                {
                    int caliRangeindex = kvp.Key;

                    if (this._configCali.listEquipAdjustNeedCaliRange.Contains(caliRangeindex + 1))
                    {
                        //电流校正
                        if (this._configCali.CalTypeDefault || this._configCali.CaliTypeSel.bCC)
                        {
                            // Current steps pass the range key where the voltage steps passed 0,
                            // so each selected range is calibrated separately, range by range in
                            // the order CCRangeHigh yields them.
                            if (!this.AdiustCaliType_MutualCali(listCaliChl, listMutualCaliChl, toolBox, multiBox, caliRangeindex, 18))
                            {
                                goto Teardown;
                            }
                        }


                        //电流回读
                        if (this._configCali.CalTypeDefault || this._configCali.CaliTypeSel.bDC)
                        {
                            if (Oter.GetNoCaliDC(this._configCali,toolBox))
                            {
                                // As with voltage readback, a true result from GetNoCaliDC skips
                                // only this range's readback, and the loop moves on to the next
                                // range.
                                this._logInfo.SendTip(Leaver.Operate, string.Format(Resource1.DoNotDoDCDCIsCopemCC, listCaliChl[0].ToString()));
                            }
                            else 
                            {
                                if (!this.AdiustCaliType_MutualCali(listCaliChl, listMutualCaliChl, toolBox, multiBox, caliRangeindex, 20))
                                {
                                    goto Teardown;
                                }
                            }
                        }
                    }
                }
            }
            else if (listCaliChl[0].Box.boxType == CailEnum.BoxType.Aux)
            {
                //判断两种模式
                if (this._configCali.CalTypeDefault || this._configCali.CaliTypeSel.bAuxDV)
                {
                    // Aux boxes have no range loop, and only this one step with range 0 is run.
                    if (!this.AdiustCaliType_MutualCali(listCaliChl, listMutualCaliChl, toolBox, multiBox, 0, 33))
                    {
                        goto Teardown;
                    }
                }
            }

            // This is reached only when every selected step succeeded, because each failure jumps
            // past it to Teardown.
            this.EndWriteKb();



            // Teardown order per channel is shut, exit calibration mode, move the fixture out,
            // release. Failures are only logged so that every occupied channel still gets released.
            Teardown:
            foreach (CaliChannel caliChl in occupiedCaliChl)
            {
                //关闭通道
                if (!this._chlQccupy.ChlShut(caliChl))
                {
                    // Each teardown call only logs on failure, so the remaining steps and channels
                    // are still processed.
                    this._logInfo.SendTip(Leaver.Main, string.Format(Resource1.ChlShutEndAdjust, caliChl.ToString()));
                }

                //待测试品退出校准模式
                if (!this._caliFunction.ChlEndCali(caliChl.Box, caliChl.ChlID))
                {
                    this._logInfo.SendTip(Leaver.Main, string.Format(Resource1.ChlEndCaliEndAdjus, caliChl.ToString()));
                }

                // Setup left toolTempChlID at the last channel's mapping, so it is set again for
                // each channel before ToolChlEndCali moves that channel's fixture out.
                toolBox.toolTempChlID = this._configCali.dicDevChlAndToolChlMap[caliChl.ToString()];
                //工装退出（到待定位）
                if (this._configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.Normal || this._configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.NoSway)
                {
                    // The mode is read again here rather than remembered from setup, so the
                    // fixture exit follows the current autoCaliMode value.
                    if (!this._toolOperation.ToolChlEndCali(toolBox))
                    {
                        this._logInfo.SendTip(Leaver.Main, string.Format(Resource1.ToolExitAdjusFailEndAdjust, toolBox.ToString()));
                    }
                }


                //释放通道
                if (!this._chlQccupy.Release(caliChl))
                {
                    // A failed release is logged and the loop goes on to the next occupied
                    // channel.
                    this._logInfo.SendTip(Leaver.Main, string.Format(Resource1.QccupyReleaseFailedEndAdjus, caliChl.ToString()));
                }
            }


            // Paired channels are torn down only after all main channels, and they skip the
            // fixture exit because they never entered the fixture.
            foreach (CaliChannel caliChl in occupiedMutualChl)
            {
                //关闭通道
                if (!this._chlQccupy.ChlShut(caliChl))
                {
                    this._logInfo.SendTip(Leaver.Main, string.Format(Resource1.ChlShutEndAdjust, caliChl.ToString()));
                }

                //待测试品退出校准模式
                if (!this._caliFunction.ChlEndCali(caliChl.Box, caliChl.ChlID))
                {
                    this._logInfo.SendTip(Leaver.Main, string.Format(Resource1.ChlEndCaliEndAdjus, caliChl.ToString()));
                }


                //释放通道
                if (!this._chlQccupy.Release(caliChl))
                {
                    // This is the last step for a paired channel, and as with the main list a
                    // failure is only logged before the next channel.
                    this._logInfo.SendTip(Leaver.Main, string.Format(Resource1.QccupyReleaseFailedEndAdjus, caliChl.ToString()));
                }
            }



        }



    }
}
