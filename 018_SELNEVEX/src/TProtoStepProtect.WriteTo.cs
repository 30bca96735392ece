/*
 * Serializes a TProtoStepProtect message into a Google.ProtocolBuffers output stream. The single
 * WriteTo override calls CalcSerializedSize first, then visits each known field in ascending tag
 * order. A singular field is written when its has-flag is set, and a repeated field when its list
 * holds at least one element. Each tag is paired with a name taken from the shared
 * _tProtoStepProtectFieldNames array by index. The unknown-field set is written last, so the
 * method's result depends on that array's ordering and on each has-flag and list being in step
 * with the stored values.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {
  #region Messages

  public sealed partial class TProtoStepProtect : pb::GeneratedMessage<TProtoStepProtect, TProtoStepProtect.Builder>, ProtoInterface {
    /// <summary>
    /// Writes every present field of the step's protection settings in ascending tag order (1 to
    /// 141), then the unknown fields, so the output has the same field order as any other writer of
    /// this message. A field whose has-flag is false produces no bytes at all, so a reader sees it
    /// as unset rather than as a zero or empty value.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // This runs before any field is written, and nothing it returns is kept here. It is the only
      // step ahead of the field writes, so code that has to see the message before output starts
      // belongs next to it, not among the field blocks.
      CalcSerializedSize();
      // The name array is ordered by field name, not by tag number, so each index below is the
      // name's position in that list (AddVolt is at 0 and WXTempUpper at 138). Tag 1 uses index
      // 44, for example. When a field is added or renamed, the indices after it shift and every
      // affected index here has to be updated to match.
      string[] field_names = _tProtoStepProtectFieldNames;
      // The test looks only at the flag, not at the value. A field that was explicitly set to a
      // value equal to its default still produces bytes, while an unset field produces none.
      if (hasCurUpper) {
        // Message fields are length-delimited (wire type 2), so tag 1 gets the key (1 << 3) | 2 =
        // 10, which is one byte, followed by CurUpper's byte length and then its bytes. The name
        // from the array is what a name-keyed writer uses, while a binary writer goes by the tag
        // number alone.
        output.WriteMessage(1, field_names[44], CurUpper);
      }
      if (hasCurLower) {
        output.WriteMessage(2, field_names[38], CurLower);
      }
      if (hasVolUpper) {
        output.WriteMessage(3, field_names[129], VolUpper);
      }
      if (hasVolLower) {
        output.WriteMessage(4, field_names[124], VolLower);
      }
      if (hasDelayTime) {
        output.WriteMessage(5, field_names[52], DelayTime);
      }
      if (hasDetalVolTime) {
        output.WriteMessage(6, field_names[59], DetalVolTime);
      }
      if (hasDetalVol) {
        output.WriteMessage(7, field_names[58], DetalVol);
      }
      if (hasCapUpper) {
        output.WriteMessage(8, field_names[32], CapUpper);
      }
      if (hasWXTempUpper) {
        output.WriteMessage(9, field_names[138], WXTempUpper);
      }
      if (hasWXTempLower) {
        output.WriteMessage(10, field_names[137], WXTempLower);
      }
      if (hasPressUpper) {
        output.WriteMessage(11, field_names[82], PressUpper);
      }
      if (hasPressLower) {
        output.WriteMessage(12, field_names[81], PressLower);
      }
      if (hasCCCTime) {
        output.WriteMessage(13, field_names[21], CCCTime);
      }
      if (hasCCCVolUpper) {
        output.WriteMessage(14, field_names[23], CCCVolUpper);
      }
      if (hasCCCVolLower) {
        output.WriteMessage(15, field_names[22], CCCVolLower);
      }
      // Repeated fields have no has-flag, so an empty list is skipped entirely and reads back the
      // same as a list that was never filled. Each element of a message list is written as its own
      // key-and-length entry, in list order, all under tag 16. From tag 16 upward the key needs
      // two bytes, for example (16 << 3) | 2 = 130, encoded as 82 01.
      if (cCVolRiseRate_.Count > 0) {
        output.WriteMessageArray(16, field_names[25], cCVolRiseRate_);
      }
      if (dCVolDescendRate_.Count > 0) {
        output.WriteMessageArray(17, field_names[51], dCVolDescendRate_);
      }
      if (hasCurAbsSuperDiff) {
        output.WriteMessage(18, field_names[36], CurAbsSuperDiff);
      }
      if (hasCurPerSuperDiff) {
        output.WriteMessage(19, field_names[39], CurPerSuperDiff);
      }
      if (volViasDeviate_.Count > 0) {
        output.WriteMessageArray(20, field_names[130], volViasDeviate_);
      }
      if (volDescendErrorCount_.Count > 0) {
        // The library's uint32 array writer puts out one varint entry per element, each with its
        // own key, rather than a single packed block. For the list {3, 200} under tag 21, the key
        // (21 << 3) | 0 = 168 is written as A8 01, then 03, then A8 01 again, then 200 as C8 01.
        output.WriteUInt32Array(21, field_names[119], volDescendErrorCount_);
      }
      if (hasVolAbsSupperDiff) {
        output.WriteMessage(22, field_names[116], VolAbsSupperDiff);
      }
      if (hasVolPerSuperDiff) {
        output.WriteMessage(23, field_names[125], VolPerSuperDiff);
      }
      if (curBiasDeviate_.Count > 0) {
        output.WriteMessageArray(24, field_names[37], curBiasDeviate_);
      }
      if (curRiseErrorCount_.Count > 0) {
        output.WriteUInt32Array(25, field_names[41], curRiseErrorCount_);
      }
      if (volRiseErrorCount_.Count > 0) {
        output.WriteUInt32Array(26, field_names[127], volRiseErrorCount_);
      }
      if (hasVolJumpValue) {
        output.WriteMessage(27, field_names[122], VolJumpValue);
      }
      if (hasPowerVolUpper) {
        output.WriteMessage(28, field_names[80], PowerVolUpper);
      }
      if (hasPowerVolLower) {
        output.WriteMessage(29, field_names[79], PowerVolLower);
      }
      if (hasCapMult) {
        output.WriteMessage(30, field_names[28], CapMult);
      }
      if (hasVolInspect) {
        output.WriteMessage(31, field_names[120], VolInspect);
      }
      if (hasCapMultUpper) {
        output.WriteMessage(32, field_names[30], CapMultUpper);
      }
      if (hasCapMultLower) {
        output.WriteMessage(33, field_names[29], CapMultLower);
      }
      if (hasCurSuperDiffCCCVC) {
        output.WriteMessage(34, field_names[42], CurSuperDiffCCCVC);
      }
      if (hasVolSuperDiffCCCVC) {
        output.WriteMessage(35, field_names[128], VolSuperDiffCCCVC);
      }
      if (hasVolChangeSud) {
        output.WriteMessage(36, field_names[117], VolChangeSud);
      }
      // The field's own name begins with Has, so hasHasVolChangeOpen is the presence flag for the
      // HasVolChangeOpen field, the same as for every other singular field here.
      if (hasHasVolChangeOpen) {
        output.WriteMessage(37, field_names[64], HasVolChangeOpen);
      }
      if (hasMultTemp) {
        output.WriteMessage(38, field_names[75], MultTemp);
      }
      if (hasStepDelayTime) {
        output.WriteMessage(39, field_names[97], StepDelayTime);
      }
      if (hasResumeDelayTime) {
        output.WriteMessage(40, field_names[91], ResumeDelayTime);
      }
      if (hasAuxTempUpper) {
        output.WriteMessage(41, field_names[17], AuxTempUpper);
      }
      if (hasAuxTempLower) {
        output.WriteMessage(42, field_names[15], AuxTempLower);
      }
      if (hasAuxVolUpper) {
        output.WriteMessage(43, field_names[19], AuxVolUpper);
      }
      if (hasAuxVolLower) {
        output.WriteMessage(44, field_names[18], AuxVolLower);
      }
      if (hasAuxPressUpper) {
        output.WriteMessage(45, field_names[10], AuxPressUpper);
      }
      if (hasAuxPressLower) {
        output.WriteMessage(46, field_names[9], AuxPressLower);
      }
      if (hasAuxMaxMinVol) {
        output.WriteMessage(47, field_names[8], AuxMaxMinVol);
      }
      if (hasMainAuxDelayTime) {
        output.WriteMessage(48, field_names[74], MainAuxDelayTime);
      }
      if (hasAuxTempRiseSud) {
        output.WriteMessage(49, field_names[16], AuxTempRiseSud);
      }
      if (hasVacuumLeakRate) {
        output.WriteMessage(50, field_names[112], VacuumLeakRate);
      }
      if (hasVacuumLeakRateTime) {
        output.WriteMessage(51, field_names[113], VacuumLeakRateTime);
      }
      if (hasVacuumValue) {
        output.WriteMessage(52, field_names[115], VacuumValue);
      }
      if (hasVacuumTime) {
        output.WriteMessage(53, field_names[114], VacuumTime);
      }
      if (hasReleaseValue) {
        output.WriteMessage(54, field_names[86], ReleaseValue);
      }
      if (hasReleaseTime) {
        output.WriteMessage(55, field_names[85], ReleaseTime);
      }
      if (hasHoldAirDelayTime) {
        output.WriteMessage(56, field_names[67], HoldAirDelayTime);
      }
      if (hasSteadyPressTime) {
        output.WriteMessage(57, field_names[96], SteadyPressTime);
      }
      // Float lists use fixed 32-bit entries (wire type 5), one per element, each with its own
      // key. Tag 58 gives the key (58 << 3) | 5 = 469, which takes two bytes. Each element
      // therefore costs 6 bytes, and a three-element LeadTempUpper list adds 18 bytes to the
      // output.
      if (leadTempUpper_.Count > 0) {
        output.WriteFloatArray(58, field_names[72], leadTempUpper_);
      }
      if (leadTempLower_.Count > 0) {
        output.WriteFloatArray(59, field_names[71], leadTempLower_);
      }
      // No field is written under tag 60, so the ascending sequence jumps from 59 to 61 at this
      // point. A field carrying a tag between these two would have to be placed between these
      // blocks to keep the order.
      if (hasAirPressDelayTime) {
        output.WriteMessage(61, field_names[2], AirPressDelayTime);
      }
      if (hasAirPressHoldTime) {
        output.WriteMessage(62, field_names[3], AirPressHoldTime);
      }
      if (hasHasVolUpperBefStart) {
        output.WriteMessage(63, field_names[66], HasVolUpperBefStart);
      }
      if (hasHasVolLowerBefStart) {
        output.WriteMessage(64, field_names[65], HasVolLowerBefStart);
      }
      if (hasSecondVoltUpper) {
        output.WriteMessage(65, field_names[95], SecondVoltUpper);
      }
      if (hasSecondVoltLower) {
        output.WriteMessage(66, field_names[94], SecondVoltLower);
      }
      if (hasAuxSecondVoltUpper) {
        output.WriteMessage(67, field_names[14], AuxSecondVoltUpper);
      }
      if (hasAuxSecondVoltLower) {
        output.WriteMessage(68, field_names[13], AuxSecondVoltLower);
      }
      if (hasAuxSecondTempUpper) {
        output.WriteMessage(69, field_names[12], AuxSecondTempUpper);
      }
      if (hasAuxSecondTempLower) {
        output.WriteMessage(70, field_names[11], AuxSecondTempLower);
      }
      if (hasSecTempUnion) {
        output.WriteMessage(71, field_names[93], SecTempUnion);
      }
      if (hasIdleVolRiseSud) {
        output.WriteMessage(72, field_names[69], IdleVolRiseSud);
      }
      if (hasIdleVolDesendSud) {
        output.WriteMessage(73, field_names[68], IdleVolDesendSud);
      }
      if (hasRestVolRiseSud) {
        output.WriteMessage(74, field_names[89], RestVolRiseSud);
      }
      if (hasRestVolDesendSud) {
        output.WriteMessage(75, field_names[88], RestVolDesendSud);
      }
      if (hasRestVolSudTime) {
        output.WriteMessage(76, field_names[90], RestVolSudTime);
      }
      if (hasAuxIdleTempRiseSud) {
        output.WriteMessage(77, field_names[7], AuxIdleTempRiseSud);
      }
      if (hasAuxIdleTempDesendSud) {
        output.WriteMessage(78, field_names[6], AuxIdleTempDesendSud);
      }
      if (hasEndCapLower) {
        output.WriteMessage(79, field_names[61], EndCapLower);
      }
      if (hasThridPartyVolUpper) {
        output.WriteMessage(80, field_names[108], ThridPartyVolUpper);
      }
      if (hasThridPartyVolLower) {
        output.WriteMessage(81, field_names[107], ThridPartyVolLower);
      }
      // This message list is the only repeated field between tag 21 and tag 101 that is not a
      // uint32 or float list. It follows the same rule: an empty list writes nothing, and each
      // element gets its own tag-82 entry.
      if (secParaType_.Count > 0) {
        output.WriteMessageArray(82, field_names[92], secParaType_);
      }
      if (hasLoopResi) {
        output.WriteMessage(83, field_names[73], LoopResi);
      }
      if (hasN2User) {
        output.WriteMessage(84, field_names[76], N2User);
      }
      if (hasTResumAuto) {
        output.WriteMessage(85, field_names[105], TResumAuto);
      }
      if (hasPPMUser) {
        output.WriteMessage(86, field_names[77], PPMUser);
      }
      if (hasDtdt) {
        output.WriteMessage(87, field_names[60], Dtdt);
      }
      if (hasUseBedTempRange) {
        output.WriteMessage(88, field_names[109], UseBedTempRange);
      }
      if (hasVLowerResumeDelayTime) {
        output.WriteMessage(89, field_names[111], VLowerResumeDelayTime);
      }
      if (hasVBBT) {
        output.WriteMessage(90, field_names[110], VBBT);
      }
      if (hasDeltaVUp) {
        output.WriteMessage(91, field_names[57], DeltaVUp);
      }
      if (hasDeltaVDown) {
        output.WriteMessage(92, field_names[56], DeltaVDown);
      }
      if (hasDeltaIUp) {
        output.WriteMessage(93, field_names[55], DeltaIUp);
      }
      if (hasDeltaIDown) {
        output.WriteMessage(94, field_names[54], DeltaIDown);
      }
      if (hasDeltaIDelayTime) {
        output.WriteMessage(95, field_names[53], DeltaIDelayTime);
      }
      if (hasVolInspectCond) {
        output.WriteMessage(96, field_names[121], VolInspectCond);
      }
      if (hasTP1Up) {
        output.WriteMessage(97, field_names[102], TP1Up);
      }
      if (hasTP1Down) {
        output.WriteMessage(98, field_names[101], TP1Down);
      }
      if (hasTP2Up) {
        output.WriteMessage(99, field_names[104], TP2Up);
      }
      if (hasTP2Down) {
        output.WriteMessage(100, field_names[103], TP2Down);
      }
      // All tags from 16 through 141 fall in the two-byte key range, which covers keys up to (2047
      // << 3) | 7 = 16383, so the three-digit tags here cost no more key bytes than tag 16. The
      // elements of cVCurRiseRate_ are written in list order under tag 101.
      if (cVCurRiseRate_.Count > 0) {
        output.WriteMessageArray(101, field_names[26], cVCurRiseRate_);
      }
      if (hasCurAbnormalProtect) {
        output.WriteMessage(102, field_names[35], CurAbnormalProtect);
      }
      // No field is written under tag 103; the sequence goes from 102 to 104. The three uint32
      // lists that follow are each written unpacked, like the error-count lists under tags 21, 25
      // and 26.
      if (volDescendAbnormal_.Count > 0) {
        output.WriteUInt32Array(104, field_names[118], volDescendAbnormal_);
      }
      if (volRiseAbnormal_.Count > 0) {
        output.WriteUInt32Array(105, field_names[126], volRiseAbnormal_);
      }
      if (curRiseAbnormal_.Count > 0) {
        output.WriteUInt32Array(106, field_names[40], curRiseAbnormal_);
      }
      if (hasPrtVoltDrop) {
        output.WriteMessage(107, field_names[83], PrtVoltDrop);
      }
      if (hasVoltIntervalDeviation) {
        output.WriteMessage(108, field_names[133], VoltIntervalDeviation);
      }
      if (hasStepStartVoltDelay) {
        output.WriteMessage(109, field_names[100], StepStartVoltDelay);
      }
      if (hasStepStartCurrDelay) {
        output.WriteMessage(110, field_names[98], StepStartCurrDelay);
      }
      if (hasChgDchgTimePrt) {
        output.WriteMessage(111, field_names[34], ChgDchgTimePrt);
      }
      if (hasChgDchgStartVoltRate) {
        output.WriteMessage(112, field_names[33], ChgDchgStartVoltRate);
      }
      if (hasCycleCCapChange) {
        output.WriteMessage(113, field_names[47], CycleCCapChange);
      }
      if (hasCycleDCapChange) {
        output.WriteMessage(114, field_names[49], CycleDCapChange);
      }
      if (hasCycleEndCCap) {
        output.WriteMessage(115, field_names[50], CycleEndCCap);
      }
      if (hasCycleCapStatisticsEnable) {
        output.WriteMessage(116, field_names[48], CycleCapStatisticsEnable);
      }
      if (hasCapStatisticsEnable) {
        output.WriteMessage(117, field_names[31], CapStatisticsEnable);
      }
      if (hasRemark) {
        output.WriteMessage(118, field_names[87], Remark);
      }
      if (hasTailBattery) {
        output.WriteMessage(119, field_names[106], TailBattery);
      }
      if (hasBMSCommunicationErr) {
        output.WriteMessage(120, field_names[20], BMSCommunicationErr);
      }
      if (adjacentVoltDrop_.Count > 0) {
        output.WriteMessageArray(121, field_names[1], adjacentVoltDrop_);
      }
      if (hasCurSuperDiffPer) {
        output.WriteMessage(122, field_names[43], CurSuperDiffPer);
      }
      if (hasAllStopWhenFree) {
        output.WriteMessage(123, field_names[5], AllStopWhenFree);
      }
      if (hasCurrErrCountPrt) {
        output.WriteMessage(124, field_names[45], CurrErrCountPrt);
      }
      if (hasIntervalVolDeviate) {
        output.WriteMessage(125, field_names[70], IntervalVolDeviate);
      }
      if (hasFreeCurr) {
        output.WriteMessage(126, field_names[62], FreeCurr);
      }
      // AddVolt has tag 127 but name index 0, because name indices follow name order and tag
      // numbers do not. Its key (127 << 3) | 2 = 1018 is written as FA 07.
      if (hasAddVolt) {
        output.WriteMessage(127, field_names[0], AddVolt);
      }
      if (hasGlobalVoltUpLow) {
        output.WriteMessage(128, field_names[63], GlobalVoltUpLow);
      }
      if (hasVoltLessOnTime) {
        output.WriteMessage(129, field_names[134], VoltLessOnTime);
      }
      if (voltRiseSpeed_.Count > 0) {
        output.WriteMessageArray(130, field_names[135], voltRiseSpeed_);
      }
      if (hasVoltDrop) {
        output.WriteMessage(131, field_names[131], VoltDrop);
      }
      if (hasCurrSurge) {
        output.WriteMessage(132, field_names[46], CurrSurge);
      }
      if (hasPowUpLow) {
        output.WriteMessage(133, field_names[78], PowUpLow);
      }
      if (hasStepStartCurrLowerDelay) {
        output.WriteMessage(134, field_names[99], StepStartCurrLowerDelay);
      }
      if (hasCapEngBaseValue) {
        output.WriteMessage(135, field_names[27], CapEngBaseValue);
      }
      if (hasVolJumpValue2) {
        output.WriteMessage(136, field_names[123], VolJumpValue2);
      }
      if (hasRateValueOnTime) {
        output.WriteMessage(137, field_names[84], RateValueOnTime);
      }
      if (hasVoltGreaterOnTime) {
        output.WriteMessage(138, field_names[132], VoltGreaterOnTime);
      }
      if (hasVoltWiringPrt) {
        output.WriteMessage(139, field_names[136], VoltWiringPrt);
      }
      if (hasCCDCPortDiffVolt) {
        output.WriteMessage(140, field_names[24], CCDCPortDiffVolt);
      }
      // This is the highest tag written, and its key (141 << 3) | 2 = 1130 is written as EA 08. A
      // field added with a larger tag goes after this block and before the unknown fields, so that
      // known fields stay in ascending order.
      if (hasAirPressRP) {
        output.WriteMessage(141, field_names[4], AirPressRP);
      }
      // Fields that were read into this message but are not among the ones above are re-emitted
      // here, so a parse-then-write round trip keeps them. They are written after every known
      // field, whatever their tag numbers.
      UnknownFields.WriteTo(output);
    }
  }

  #endregion
}
