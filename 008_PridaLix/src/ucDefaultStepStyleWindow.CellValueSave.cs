using System;
using System.Drawing;
using System.Windows.Forms;

namespace PridaLix {
	public partial class ucDefaultStepStyleWindow : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Saves the edited text of one cell. Columns 4, 5, 7, 8 and 9 hold the mode argument, stop
		/// condition, stop value, end time and jump step. Each is saved only while its bitMap flag
		/// is set.
		/// </summary>
		private void saveTextTCfgData(int line, int column, ref string value)
		{
			ITEM_VALUE_SINGLE clickedItem = this.m_dataAdv[line];
			StepInfoT refTestCfg = this.m_stepTCfg[line];
			// A column past the row's subitems saves nothing, and the step config is not
			// refreshed.
			bool outOfRange = column >= this.listDftStyleStepCfg.Items[line].SubItems.Count;
			if (!outOfRange) {
				ListViewItem.ListViewSubItem listViewSubItem = this.listDftStyleStepCfg.Items[line].SubItems[column];
				switch (clickedItem.dwStepType) {
				case EnumStepType.stChgCurr:
				case EnumStepType.stDChgCurr:
				case EnumStepType.stChgVolt:
				case EnumStepType.stRest:
				case EnumStepType.stChgCurrVolt:
				case EnumStepType.stDChgPower:
				case EnumStepType.stChgPower:
				case EnumStepType.stDChgRes:
				case EnumStepType.stChgRes:
				case EnumStepType.stMeasureRes:
				case EnumStepType.stPulse:
				case EnumStepType.stSim:
				case EnumStepType.stDChgCurrVolt:
				case EnumStepType.stChgPowerVolt:
				case EnumStepType.stDChgPowerVolt:
				case EnumStepType.stConstom:
					value = value.Trim();
					if (column == 4 && (clickedItem.bitMap & bts_single_new.pos_modePara) != 0) {
						this.strSaveARG_VALUE(line, column, ref clickedItem, ref value);
					} else {
						// Columns 5 and 7 are both gated by pos_endCond, so a stop value is
						// editable only while a stop condition exists.
						if (column == 5 && (clickedItem.bitMap & bts_single_new.pos_endCond) != 0) {
							this.strSaveSTOP_COND(line, column, ref clickedItem, ref value);
						} else {
							if (column == 7 && (clickedItem.bitMap & bts_single_new.pos_endCond) != 0) {
								this.strSaveOP_VALUE(line, column, ref clickedItem, ref value);
							} else {
								if (column == 8 && (clickedItem.bitMap & bts_single_new.pos_endTime) != 0) {
									this.strSaveEndTime_VALUE(line, column, ref clickedItem, ref value);
								} else {
									if (column == 9 && (clickedItem.bitMap & bts_single_new.pos_jumpStepNo) != 0) {
										this.strSaveGO_TO(line, column, ref clickedItem, ref value);
									}
								}
							}
						}
					}
					break;
				case EnumStepType.stCycle:
					// The cycle count is parsed as a float, ignoring the pos_modePara flag.
					// Unparsable text stores 0 and clears pos_modeParaValue.
					if (column == 4) {
						if (this.txtStepParam.Visible) {
							this.txtStepParam.Visible = false;
							ucDefaultStepStyleWindow.m_btCtrlBindRow = -1;
						}
						float argValue;
						bool argParsed = float.TryParse(value, out argValue);
						clickedItem.modeArgValue = argValue;
						bool hasValue = argParsed && value.Length > 0;
						if (hasValue) {
							clickedItem.bitMap |= bts_single_new.pos_modeParaValue;
						} else {
							clickedItem.bitMap &= ~bts_single_new.pos_modeParaValue;
						}
					} else {
						if (column == 5 && (clickedItem.bitMap & bts_single_new.pos_endCond) != 0) {
							this.strSaveSTOP_COND(line, column, ref clickedItem, ref value);
						} else {
							if (column == 7 && (clickedItem.bitMap & bts_single_new.pos_endCond) != 0) {
								this.strSaveOP_VALUE(line, column, ref clickedItem, ref value);
							} else {
								if (column == 8 && (clickedItem.bitMap & bts_single_new.pos_endTime) != 0) {
									this.strSaveEndTime_VALUE(line, column, ref clickedItem, ref value);
								} else {
									if (column == 9 && (clickedItem.bitMap & bts_single_new.pos_jumpStepNo) != 0) {
										this.strSaveGO_TO(line, column, ref clickedItem, ref value);
									}
								}
							}
						}
					}
					break;
				case EnumStepType.stCondition:
					value = value.Trim();
					if (column == 4 && (clickedItem.bitMap & bts_single_new.pos_modePara) != 0) {
						this.strSaveARG_VALUE(line, column, ref clickedItem, ref value);
					} else {
						if (column == 5 && (clickedItem.bitMap & bts_single_new.pos_endCond) != 0) {
							this.strSaveSTOP_COND(line, column, ref clickedItem, ref value);
						} else {
							if (column == 7 && (clickedItem.bitMap & bts_single_new.pos_endCond) != 0) {
								this.strSaveOP_VALUE(line, column, ref clickedItem, ref value);
							} else {
								if (column == 8 && (clickedItem.bitMap & bts_single_new.pos_endTime) != 0) {
									this.strSaveEndTime_VALUE(line, column, ref clickedItem, ref value);
								} else {
									if (column == 9 && (clickedItem.bitMap & bts_single_new.pos_jumpStepNo) != 0) {
										this.strSaveGO_TO(line, column, ref clickedItem, ref value);
									}
								}
							}
						}
					}
					break;
				// These types take no text, but they still pass through the refresh below.
				case EnumStepType.stStop:
					break;
				case EnumStepType.stPause:
					break;
				case EnumStepType.stLCCV:
					break;
				case EnumStepType.stLCCCCV:
					break;
				case EnumStepType.stPCCCV:
					break;
				case EnumStepType.stDChgVolt:
					break;
				}
				// The step config is rebuilt from the edited item before the item is stored back
				// into m_dataAdv. The helpers change only this local clickedItem.
				this.GetStepInfoTFromListItem(ref refTestCfg, clickedItem);
				this.m_dataAdv[line] = clickedItem;
			}
		}
		/// <summary>
		/// A number is converted with the user's display unit for current, voltage, capacity, power
		/// or IR, when that unit is set (&gt; 0), and otherwise with the item's own unit. Other
		/// text is bound as a variable name.
		/// </summary>
		private void strSaveARG_VALUE(int line, int column, ref ITEM_VALUE_SINGLE clickedItem, ref string value)
		{
			ChlParamUnitVal paramUnit = this.mainForm.m_ParamUnit;
			bool isArgColumn = column == 4 && (clickedItem.bitMap & bts_single_new.pos_modePara) != 0;
			if (isArgColumn) {
				bool editorVisible = this.txtStepParam.Visible;
				if (editorVisible) {
					this.txtStepParam.Visible = false;
					ucDefaultStepStyleWindow.m_btCtrlBindRow = -1;
				}
				bool isNumber = Misc.IsMinusNumber(value);
				if (isNumber) {
					double paramValue = 0.0;
					bool isCurr = EnumUnitType.eUnit_Curr == clickedItem.modeArg;
					if (isCurr) {
						bool hasCurUnit = paramUnit.CurUnit > 0;
						if (hasCurUnit) {
							paramValue = Misc.ChangeToValue(value, (EnumUnitType)paramUnit.CurUnit);
						} else {
							paramValue = Misc.ChangeToValue(value, clickedItem.modeArg);
						}
					} else {
						bool isVolt = EnumUnitType.eUnit_Volt == clickedItem.modeArg;
						if (isVolt) {
							bool hasVolUnit = paramUnit.VolUnit > 0;
							if (hasVolUnit) {
								paramValue = Misc.ChangeToValue(value, (EnumUnitType)paramUnit.VolUnit);
							} else {
								paramValue = Misc.ChangeToValue(value, clickedItem.modeArg);
							}
						} else {
							bool isCap = EnumUnitType.eUnit_Cap == clickedItem.modeArg;
							if (isCap) {
								bool hasCapUnit = paramUnit.CapUnit > 0;
								if (hasCapUnit) {
									paramValue = Misc.ChangeToValue(value, (EnumUnitType)paramUnit.CapUnit);
								} else {
									paramValue = Misc.ChangeToValue(value, clickedItem.modeArg);
								}
							} else {
								bool isPower = EnumUnitType.eUnit_Power == clickedItem.modeArg;
								if (isPower) {
									bool hasPowerUnit = paramUnit.PowerUnit > 0;
									if (hasPowerUnit) {
										paramValue = Misc.ChangeToValue(value, (EnumUnitType)paramUnit.PowerUnit);
									} else {
										paramValue = Misc.ChangeToValue(value, clickedItem.modeArg);
									}
								} else {
									bool isIR = EnumUnitType.eUnit_IR == clickedItem.modeArg;
									if (isIR) {
										bool hasIRUnit = paramUnit.IRUnit > 0;
										if (hasIRUnit) {
											paramValue = Misc.ChangeToValue(value, (EnumUnitType)paramUnit.IRUnit);
										} else {
											paramValue = Misc.ChangeToValue(value, clickedItem.modeArg);
										}
									} else {
										paramValue = Misc.ChangeToValue(value, clickedItem.modeArg);
									}
								}
							}
						}
					}
					clickedItem.m_bModeArgValueSetVar = false;
					clickedItem.modeArgValue = paramValue;
					// A numeric argument drops any variable binding in the step config.
					this.m_stepTCfg[line].boCtlParamValType = false;
					this.m_stepTCfg[line].dwCtlParam = 0u;
					value = paramValue.ToString();
				} else {
					// Per-subitem colours take effect only with UseItemStyleForSubItems off.
					this.listDftStyleStepCfg.Items[line].UseItemStyleForSubItems = false;
					int varType = 0;
					bool isKnownVar = this.CheckIsVar(value, ref varType);
					if (isKnownVar) {
						this.listDftStyleStepCfg.Items[line].SubItems[column].ForeColor = Color.Black;
					} else {
						this.listDftStyleStepCfg.Items[line].SubItems[column].ForeColor = Color.Red;
						this.listDftStyleStepCfg.Items[line].SubItems[column].Text = value;
						// Unknown names are still stored, shown in red and looked up as type 1.
						varType = 1;
					}
					clickedItem.modeArgValue = 0.0;
					clickedItem.m_bModeArgValueSetVar = true;
					this.m_stepTCfg[line].dCtlParamValue = 0.0;
					this.m_stepTCfg[line].boCtlParamValType = true;
					this.m_stepTCfg[line].dwCtlParam = this.gGetVarIDByVarNameType(value, varType);
					this.bEditVarNameOk = true;
				}
				bool hasValue = value.Length > 0;
				if (hasValue) {
					clickedItem.bitMap |= bts_single_new.pos_modeParaValue;
				} else {
					clickedItem.bitMap &= ~bts_single_new.pos_modeParaValue;
				}
			}
		}
		/// <summary>
		/// Whatever is typed, the stop condition is stored as a variable (eUnit_OtherVar). Empty
		/// text clears pos_endCond, which then also gates columns 5 and 7 off.
		/// </summary>
		private void strSaveSTOP_COND(int line, int column, ref ITEM_VALUE_SINGLE clickedItem, ref string value)
		{
			bool isStopCondColumn = column == 5 && (clickedItem.bitMap & bts_single_new.pos_endCond) != 0;
			if (isStopCondColumn) {
				bool visible = this.txtStopCond.Visible;
				if (visible) {
					this.txtStopCond.Visible = false;
					ucDefaultStepStyleWindow.m_btCtrlBindRow = -1;
				}
				this.listDftStyleStepCfg.Items[line].UseItemStyleForSubItems = false;
				int varType = 0;
				bool isKnownVar = this.CheckIsVar(value, ref varType);
				if (isKnownVar) {
					this.listDftStyleStepCfg.Items[line].SubItems[column].ForeColor = Color.Black;
				} else {
					this.listDftStyleStepCfg.Items[line].SubItems[column].ForeColor = Color.Red;
					this.listDftStyleStepCfg.Items[line].SubItems[column].Text = value;
					varType = 1;
				}
				clickedItem.endCond = EnumUnitType.eUnit_OtherVar;
				clickedItem.endCondID = this.gGetVarIDByVarNameType(value, varType);
				this.listDftStyleStepCfg.Items[line].SubItems[column].Text = value;
				this.bEditVarNameOk = true;
				bool hasValue = value.Length > 0;
				if (hasValue) {
					clickedItem.bitMap |= bts_single_new.pos_endCond;
				} else {
					clickedItem.bitMap &= ~bts_single_new.pos_endCond;
				}
			}
		}
		private void strSaveOP_VALUE(int line, int column, ref ITEM_VALUE_SINGLE clickedItem, ref string value)
		{
			ChlParamUnitVal paramUnit = this.mainForm.m_ParamUnit;
			bool isOprColumn = column == 7 && (clickedItem.bitMap & bts_single_new.pos_endCond) != 0;
			if (isOprColumn) {
				bool editorVisible = this.txtStopOpr.Visible;
				if (editorVisible) {
					this.txtStopOpr.Visible = false;
					ucDefaultStepStyleWindow.m_btCtrlBindRow = -1;
				}
				// Time text is normalized and then round-tripped through ms, so the cell shows the
				// canonical form.
				bool isTime = clickedItem.endCond == EnumUnitType.eUnit_Time;
				if (isTime) {
					clickedItem.m_bEndCondValueSetVar = false;
					Misc.CheckTimeStyle(ref value);
					clickedItem.endCondValue = Misc.ChangeToValue(value, EnumUnitType.eUnit_Time_HMSMillS);
					value = Misc.ChangeToString(clickedItem.endCondValue, EnumUnitType.eUnit_Time_HMSMillS);
				} else {
					bool isNumber = Misc.IsMinusNumber(value);
					if (isNumber) {
						// A numeric stop value clears any variable binding.
						clickedItem.endCondValVarID = 0u;
						clickedItem.m_bEndCondValueSetVar = false;
						bool isCurr = EnumUnitType.eUnit_Curr == clickedItem.endCond;
						if (isCurr) {
							bool hasCurUnit = paramUnit.CurUnit > 0;
							if (hasCurUnit) {
								clickedItem.endCondValue = Misc.ChangeToValue(value, (EnumUnitType)paramUnit.CurUnit);
							} else {
								clickedItem.endCondValue = Misc.ChangeToValue(value, clickedItem.endCond);
							}
						} else {
							bool isVolt = EnumUnitType.eUnit_Volt == clickedItem.endCond;
							if (isVolt) {
								bool hasVolUnit = paramUnit.VolUnit > 0;
								if (hasVolUnit) {
									clickedItem.endCondValue = Misc.ChangeToValue(value, (EnumUnitType)paramUnit.VolUnit);
								} else {
									clickedItem.endCondValue = Misc.ChangeToValue(value, clickedItem.endCond);
								}
							} else {
								bool isCap = EnumUnitType.eUnit_Cap == clickedItem.endCond;
								if (isCap) {
									bool hasCapUnit = paramUnit.CapUnit > 0;
									if (hasCapUnit) {
										clickedItem.endCondValue = Misc.ChangeToValue(value, (EnumUnitType)paramUnit.CapUnit);
									} else {
										clickedItem.endCondValue = Misc.ChangeToValue(value, clickedItem.endCond);
									}
								} else {
									bool isPower = EnumUnitType.eUnit_Power == clickedItem.endCond;
									if (isPower) {
										bool hasPowerUnit = paramUnit.PowerUnit > 0;
										if (hasPowerUnit) {
											clickedItem.endCondValue = Misc.ChangeToValue(value, (EnumUnitType)paramUnit.PowerUnit);
										} else {
											clickedItem.endCondValue = Misc.ChangeToValue(value, clickedItem.endCond);
										}
									} else {
										bool isIR = EnumUnitType.eUnit_IR == clickedItem.endCond;
										if (isIR) {
											bool hasIRUnit = paramUnit.IRUnit > 0;
											if (hasIRUnit) {
												clickedItem.endCondValue = Misc.ChangeToValue(value, (EnumUnitType)paramUnit.IRUnit);
											} else {
												clickedItem.endCondValue = Misc.ChangeToValue(value, clickedItem.endCond);
											}
										} else {
											// Energy has its own display unit here, but not in the
											// mode argument.
											bool isEng = EnumUnitType.eUnit_Eng == clickedItem.endCond;
											if (isEng) {
												bool hasEngUnit = paramUnit.EngUnit > 0;
												if (hasEngUnit) {
													clickedItem.endCondValue = Misc.ChangeToValue(value, (EnumUnitType)paramUnit.EngUnit);
												} else {
													clickedItem.endCondValue = Misc.ChangeToValue(value, clickedItem.endCond);
												}
											} else {
												clickedItem.endCondValue = Misc.ChangeToValue(value, clickedItem.endCond);
											}
										}
									}
								}
							}
						}
					} else {
						this.listDftStyleStepCfg.Items[line].UseItemStyleForSubItems = false;
						int varType = 0;
						bool isKnownVar = this.CheckIsVar(value, ref varType);
						if (isKnownVar) {
							this.listDftStyleStepCfg.Items[line].SubItems[column].ForeColor = Color.Black;
						} else {
							this.listDftStyleStepCfg.Items[line].SubItems[column].ForeColor = Color.Red;
							this.listDftStyleStepCfg.Items[line].SubItems[column].Text = value;
							varType = 1;
						}
						clickedItem.endCondValue = 0.0;
						clickedItem.m_bEndCondValueSetVar = true;
						clickedItem.endCondValVarID = this.gGetVarIDByVarNameType(value, varType);
						this.bEditVarNameOk = true;
					}
				}
				bool hasValue = value.Length > 0;
				if (hasValue) {
					clickedItem.bitMap |= bts_single_new.pos_endCondValue;
				} else {
					clickedItem.bitMap &= ~bts_single_new.pos_endCondValue;
				}
			}
		}
		/// <summary>
		/// Unparsable or negative text stores 0 and clears pos_endTime. That flag gates column 8,
		/// so the cell cannot be edited again until the flag is set elsewhere.
		/// </summary>
		private void strSaveEndTime_VALUE(int line, int column, ref ITEM_VALUE_SINGLE clickedItem, ref string value)
		{
			bool isEndTimeColumn = column == 8 && (clickedItem.bitMap & bts_single_new.pos_endTime) != 0;
			if (isEndTimeColumn) {
				bool visible = this.txtEndTime.Visible;
				if (visible) {
					this.txtEndTime.Visible = false;
					ucDefaultStepStyleWindow.m_btCtrlBindRow = -1;
				}
				uint delayTime;
				bool timeParsed = uint.TryParse(value, out delayTime);
				clickedItem.nDelayTime = delayTime;
				bool hasValue = timeParsed && value.Length > 0;
				if (hasValue) {
					clickedItem.bitMap |= bts_single_new.pos_endTime;
				} else {
					clickedItem.bitMap &= ~bts_single_new.pos_endTime;
				}
			}
		}
		private void strSaveGO_TO(int line, int column, ref ITEM_VALUE_SINGLE clickedItem, ref string value)
		{
			bool isGotoColumn = column == 9 && (clickedItem.bitMap & bts_single_new.pos_jumpStepNo) != 0;
			if (isGotoColumn) {
				// Only next-step and jump actions take a step number. Other actions ignore the
				// text.
				bool isJumpAction = clickedItem.dwJumpType == TagCondActType.ENUM_COND_ACT_NEXT_STEP || clickedItem.dwJumpType == TagCondActType.ENUM_COND_ACT_JUMP;
				if (isJumpAction) {
					uint jumpNo;
					bool jumpParsed = uint.TryParse(value, out jumpNo);
					// Valid targets parse, do not exceed the last row's step ID and are not this
					// step. With steps 1..10 and step 4 edited, 0..10 except 4 pass.
					bool isInvalidJump = !jumpParsed || (long)jumpNo > this.m_dataAdv[this.m_dataAdv.Count - 1].dwStepID || (long)jumpNo == clickedItem.dwStepID;
					if (isInvalidJump) {
						MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_JumpStepNoErr));
						int nextIndex = line + 1;
						// On an invalid target, the first later row with a higher ID is used. On
						// the last step, nothing qualifies, so dwJumpNo is unchanged and the typed
						// text stays.
						while (nextIndex < this.m_dataAdv.Count) {
							bool isLaterStep = this.m_dataAdv[line].dwStepID < this.m_dataAdv[nextIndex].dwStepID;
							if (isLaterStep) {
								value = Convert.ToString(this.m_dataAdv[nextIndex].dwStepID);
								clickedItem.dwJumpNo = (uint)this.m_dataAdv[nextIndex].dwStepID;
								break;
							}
							nextIndex++;
						}
					} else {
						clickedItem.dwJumpNo = jumpNo;
					}
				}
			}
		}
	}
}
