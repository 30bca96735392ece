/*
 * Serializes a TProtoMTWStatus message to protobuf wire format and parses one back from a
 * ByteString. WriteTo emits each set optional field and each non-empty repeated field in ascending
 * field-number order, 1 through 67, and then any unknown fields. CalcSerializedSize adds up the
 * encoded lengths of those same fields and caches the total in memoizedSerializedSize.
 * SerializedSize reads that cache before recomputing. WriteTo reads SerializedSize first, so the
 * cache is filled before any bytes are written. Both ParseFrom overloads run a fresh Builder over
 * the input bytes and build the message from it.
 */
#pragma warning disable 1591

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {
  #region Messages
  public sealed partial class TProtoMTWStatus : pb::GeneratedMessage<TProtoMTWStatus, TProtoMTWStatus.Builder>, ProtoInterface {
    /// <summary>
    /// Each field is written behind the same presence test that CalcSerializedSize uses: a has flag
    /// for single fields, Count &gt; 0 for lists. If a field is added, or its test changes, in only
    /// one of the two methods, the cached size stops matching the bytes. Any enclosing message that
    /// length-prefixes this one is then read wrongly.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize runs CalcSerializedSize and stores the total when
      // memoizedSerializedSize is still -1.
      int size = SerializedSize;
      // Indexes into this name array do not follow field numbers: field 1 uses entry 21 and field
      // 54 uses entry 0. Each index must stay paired with its field exactly as written.
      string[] field_names = _tProtoMTWStatusFieldNames;
      if (hasFixLevel) {
        // The scalar uint32 is written with its own tag only when hasFixLevel is set; an unset
        // field produces no bytes at all.
        output.WriteUInt32(1, field_names[21], FixLevel);
      }
      if (setPress_.Count > 0) {
        // Repeated float fields are written unpacked, one tag per element, which matches the
        // per-element tag bytes counted in CalcSerializedSize. An empty list writes nothing.
        output.WriteFloatArray(2, field_names[48], setPress_);
      }
      if (realPress_.Count > 0) {
        output.WriteFloatArray(3, field_names[45], realPress_);
      }
      if (hasAutoStatus) {
        // Nested messages are written length-prefixed, and the prefix comes from the nested
        // message's SerializedSize. The size cache of each nested type therefore affects these
        // bytes too.
        output.WriteMessage(4, field_names[3], AutoStatus);
      }
      if (hasFixShield) {
        output.WriteMessage(5, field_names[23], FixShield);
      }
      if (hasSmokeAlarm) {
        output.WriteMessage(6, field_names[51], SmokeAlarm);
      }
      if (hasFixStatus) {
        output.WriteMessage(7, field_names[24], FixStatus);
      }
      if (hasMaterial) {
        output.WriteMessage(8, field_names[32], Material);
      }
      if (hasFixTempRange) {
        output.WriteMessage(9, field_names[25], FixTempRange);
      }
      if (hasRequest) {
        output.WriteMessage(10, field_names[46], Request);
      }
      if (pressChange_.Count > 0) {
        // Repeated uint32 fields are also unpacked: each element is a tag followed by a varint.
        output.WriteUInt32Array(11, field_names[40], pressChange_);
      }
      if (workFinish_.Count > 0) {
        output.WriteUInt32Array(12, field_names[66], workFinish_);
      }
      if (heart_.Count > 0) {
        output.WriteUInt32Array(13, field_names[28], heart_);
      }
      if (runStatus_.Count > 0) {
        output.WriteUInt32Array(14, field_names[47], runStatus_);
      }
      if (hasCaliTrigger) {
        // From field 16 onward, each tag written here takes two bytes, as CalcSerializedSize
        // assumes.
        output.WriteMessage(15, field_names[8], CaliTrigger);
      }
      if (hasCaliFinish) {
        output.WriteMessage(16, field_names[5], CaliFinish);
      }
      if (hasPressErrStop) {
        output.WriteMessage(17, field_names[42], PressErrStop);
      }
      if (move2_.Count > 0) {
        output.WriteUInt32Array(18, field_names[34], move2_);
      }
      if (fanStatus_.Count > 0) {
        output.WriteUInt32Array(19, field_names[13], fanStatus_);
      }
      if (hasForecast) {
        output.WriteMessage(20, field_names[26], Forecast);
      }
      if (hasSpotCheckStart) {
        output.WriteMessage(21, field_names[55], SpotCheckStart);
      }
      if (hasSpotCheckResult) {
        output.WriteMessage(22, field_names[54], SpotCheckResult);
      }
      if (hasSpotCheckDoing) {
        output.WriteMessage(23, field_names[53], SpotCheckDoing);
      }
      if (hasTempHeartStop) {
        output.WriteMessage(24, field_names[58], TempHeartStop);
      }
      if (hasFixPolarity) {
        output.WriteMessage(25, field_names[22], FixPolarity);
      }
      if (hasFixAbnormalAlarm) {
        output.WriteMessage(26, field_names[20], FixAbnormalAlarm);
      }
      if (hasParticleSmokeAlarm) {
        output.WriteMessage(27, field_names[39], ParticleSmokeAlarm);
      }
      if (hasCOSmokeAlarm) {
        output.WriteMessage(28, field_names[4], COSmokeAlarm);
      }
      if (hasAllowFeed) {
        output.WriteMessage(29, field_names[2], AllowFeed);
      }
      if (hasVolCurCheck) {
        output.WriteMessage(30, field_names[64], VolCurCheck);
      }
      if (hasFire1230) {
        output.WriteMessage(31, field_names[14], Fire1230);
      }
      if (hasFireSprayStart) {
        output.WriteMessage(32, field_names[18], FireSprayStart);
      }
      if (envTemp_.Count > 0) {
        output.WriteFloatArray(33, field_names[12], envTemp_);
      }
      if (hasSysAirPressStatus) {
        output.WriteMessage(34, field_names[56], SysAirPressStatus);
      }
      if (hasSmokeExhaustFanStatus) {
        output.WriteMessage(35, field_names[52], SmokeExhaustFanStatus);
      }
      if (hasLightActivatStatus) {
        output.WriteMessage(36, field_names[31], LightActivatStatus);
      }
      if (hasUrgentPoweroff) {
        output.WriteMessage(37, field_names[62], UrgentPoweroff);
      }
      if (hasNeedleBedStatus) {
        output.WriteMessage(38, field_names[38], NeedleBedStatus);
      }
      if (needleBedEvent_.Count > 0) {
        output.WriteUInt32Array(39, field_names[37], needleBedEvent_);
      }
      if (hasTrayStatus) {
        output.WriteMessage(40, field_names[60], TrayStatus);
      }
      if (hasFireSpary) {
        output.WriteMessage(41, field_names[16], FireSpary);
      }
      if (hasFireSparyFault) {
        output.WriteMessage(42, field_names[17], FireSparyFault);
      }
      if (hasComStatus) {
        output.WriteMessage(43, field_names[11], ComStatus);
      }
      if (hasNeedleBedClose) {
        output.WriteMessage(44, field_names[36], NeedleBedClose);
      }
      if (hasFireLevel) {
        output.WriteMessage(45, field_names[15], FireLevel);
      }
      if (hasVolSuddenly) {
        output.WriteMessage(46, field_names[65], VolSuddenly);
      }
      if (hasSingleCellTempAlarm) {
        output.WriteMessage(47, field_names[50], SingleCellTempAlarm);
      }
      if (hasMultiCellTempAlarm) {
        output.WriteMessage(48, field_names[35], MultiCellTempAlarm);
      }
      if (hasSingleCellEarlyTempAlarm) {
        output.WriteMessage(49, field_names[49], SingleCellEarlyTempAlarm);
      }
      if (hasFixAbnorStop) {
        output.WriteMessage(50, field_names[19], FixAbnorStop);
      }
      if (hasMove1) {
        output.WriteMessage(51, field_names[33], Move1);
      }
      if (hasTurnCap) {
        output.WriteMessage(52, field_names[61], TurnCap);
      }
      if (hasGlobalVolUp) {
        output.WriteMessage(53, field_names[27], GlobalVolUp);
      }
      if (hasAccessDoor) {
        output.WriteMessage(54, field_names[0], AccessDoor);
      }
      if (hasTempChangeOK) {
        output.WriteMessage(55, field_names[57], TempChangeOK);
      }
      if (hasPressChangeOK) {
        output.WriteMessage(56, field_names[41], PressChangeOK);
      }
      if (hasPushPollInPlace) {
        output.WriteMessage(57, field_names[43], PushPollInPlace);
      }
      if (hasPushPollReset) {
        output.WriteMessage(58, field_names[44], PushPollReset);
      }
      if (lamTemp_.Count > 0) {
        output.WriteFloatArray(59, field_names[30], lamTemp_);
      }
      if (inspectionTemp_.Count > 0) {
        output.WriteFloatArray(60, field_names[29], inspectionTemp_);
      }
      if (hasChlError) {
        output.WriteMessage(61, field_names[10], ChlError);
      }
      if (hasTrayShield) {
        output.WriteMessage(62, field_names[59], TrayShield);
      }
      if (hasChl5VError) {
        output.WriteMessage(63, field_names[9], Chl5VError);
      }
      if (hasAirPressure) {
        output.WriteMessage(64, field_names[1], AirPressure);
      }
      if (hasVacuumCtrlInfo) {
        output.WriteMessage(65, field_names[63], VacuumCtrlInfo);
      }
      if (hasCaliStatus) {
        output.WriteMessage(66, field_names[7], CaliStatus);
      }
      if (hasCaliResult) {
        output.WriteMessage(67, field_names[6], CaliResult);
      }
      // Fields kept from parsing that this schema does not know go last, after every known field.
      // CalcSerializedSize counts them through UnknownFields.SerializedSize.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// Returns the cached size when memoizedSerializedSize is not -1; otherwise it delegates to
    /// CalcSerializedSize, which stores the result. Nothing shown resets the cache, so the value
    /// stays fixed once computed.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// For each present field, sums the tag bytes plus the encoded value, in the same order and
    /// under the same presence tests as WriteTo. A tag is the varint of the field number times 8
    /// plus the wire type. Fields 1 to 15 need one tag byte and fields 16 to 2047 need two: field
    /// 15 as a message gives 15*8+2=122, under 128, while field 16 gives 130.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      // This second -1 check lets the method be called directly without redoing a size that is
      // already cached.
      if (size != -1) return size;
      
      // Starting from zero, an instance with no set fields and no unknown fields reports 0, and
      // WriteTo then writes no bytes.
      size = 0;
      if (hasFixLevel) {
        // ComputeUInt32Size includes the one-byte tag for field 1 plus the varint of FixLevel, so
        // a value of 5 counts 2 bytes and 300 counts 3.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, FixLevel);
      }
      {
        int dataSize = 0;
        // Floats are fixed 4-byte values, so no per-element computation is needed: three entries
        // give 12 data bytes plus 3 one-byte tags, 15 in all. An empty list adds 0, which is why
        // these blocks need no Count check.
        dataSize = 4 * setPress_.Count;
        size += dataSize;
        size += 1 * setPress_.Count;
      }
      {
        int dataSize = 0;
        dataSize = 4 * realPress_.Count;
        size += dataSize;
        size += 1 * realPress_.Count;
      }
      if (hasAutoStatus) {
        // ComputeMessageSize counts the tag, the length varint and the nested message's own
        // serialized size.
        size += pb::CodedOutputStream.ComputeMessageSize(4, AutoStatus);
      }
      if (hasFixShield) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, FixShield);
      }
      if (hasSmokeAlarm) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, SmokeAlarm);
      }
      if (hasFixStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, FixStatus);
      }
      if (hasMaterial) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, Material);
      }
      if (hasFixTempRange) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, FixTempRange);
      }
      if (hasRequest) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, Request);
      }
      {
        int dataSize = 0;
        foreach (uint element in PressChangeList) {
          // Varint length depends on the value: under 128 takes 1 byte, under 16384 takes 2, and a
          // full uint32 can take 5. For elements {1, 300}, dataSize is 1 + 2 = 3, and with one tag
          // byte each the block adds 5.
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // The multiplier is the tag width for field 11, which is below 16 and so fits in one byte.
        size += 1 * pressChange_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in WorkFinishList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * workFinish_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in HeartList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * heart_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in RunStatusList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * runStatus_.Count;
      }
      if (hasCaliTrigger) {
        size += pb::CodedOutputStream.ComputeMessageSize(15, CaliTrigger);
      }
      if (hasCaliFinish) {
        size += pb::CodedOutputStream.ComputeMessageSize(16, CaliFinish);
      }
      if (hasPressErrStop) {
        size += pb::CodedOutputStream.ComputeMessageSize(17, PressErrStop);
      }
      {
        int dataSize = 0;
        foreach (uint element in Move2List) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Field 18 is above 15, so each element's tag takes 2 bytes; elements {1, 300} here add 3
        // + 4 = 7.
        size += 2 * move2_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in FanStatusList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 2 * fanStatus_.Count;
      }
      if (hasForecast) {
        size += pb::CodedOutputStream.ComputeMessageSize(20, Forecast);
      }
      if (hasSpotCheckStart) {
        size += pb::CodedOutputStream.ComputeMessageSize(21, SpotCheckStart);
      }
      if (hasSpotCheckResult) {
        size += pb::CodedOutputStream.ComputeMessageSize(22, SpotCheckResult);
      }
      if (hasSpotCheckDoing) {
        size += pb::CodedOutputStream.ComputeMessageSize(23, SpotCheckDoing);
      }
      if (hasTempHeartStop) {
        size += pb::CodedOutputStream.ComputeMessageSize(24, TempHeartStop);
      }
      if (hasFixPolarity) {
        size += pb::CodedOutputStream.ComputeMessageSize(25, FixPolarity);
      }
      if (hasFixAbnormalAlarm) {
        size += pb::CodedOutputStream.ComputeMessageSize(26, FixAbnormalAlarm);
      }
      if (hasParticleSmokeAlarm) {
        size += pb::CodedOutputStream.ComputeMessageSize(27, ParticleSmokeAlarm);
      }
      if (hasCOSmokeAlarm) {
        size += pb::CodedOutputStream.ComputeMessageSize(28, COSmokeAlarm);
      }
      if (hasAllowFeed) {
        size += pb::CodedOutputStream.ComputeMessageSize(29, AllowFeed);
      }
      if (hasVolCurCheck) {
        size += pb::CodedOutputStream.ComputeMessageSize(30, VolCurCheck);
      }
      if (hasFire1230) {
        size += pb::CodedOutputStream.ComputeMessageSize(31, Fire1230);
      }
      if (hasFireSprayStart) {
        size += pb::CodedOutputStream.ComputeMessageSize(32, FireSprayStart);
      }
      {
        int dataSize = 0;
        dataSize = 4 * envTemp_.Count;
        size += dataSize;
        // Field 33 needs a two-byte tag, so three temperatures count 12 data bytes plus 6 tag
        // bytes, 18 in all.
        size += 2 * envTemp_.Count;
      }
      if (hasSysAirPressStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(34, SysAirPressStatus);
      }
      if (hasSmokeExhaustFanStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(35, SmokeExhaustFanStatus);
      }
      if (hasLightActivatStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(36, LightActivatStatus);
      }
      if (hasUrgentPoweroff) {
        size += pb::CodedOutputStream.ComputeMessageSize(37, UrgentPoweroff);
      }
      if (hasNeedleBedStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(38, NeedleBedStatus);
      }
      {
        int dataSize = 0;
        foreach (uint element in NeedleBedEventList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Field 39 also takes two tag bytes per element.
        size += 2 * needleBedEvent_.Count;
      }
      if (hasTrayStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(40, TrayStatus);
      }
      if (hasFireSpary) {
        size += pb::CodedOutputStream.ComputeMessageSize(41, FireSpary);
      }
      if (hasFireSparyFault) {
        size += pb::CodedOutputStream.ComputeMessageSize(42, FireSparyFault);
      }
      if (hasComStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(43, ComStatus);
      }
      if (hasNeedleBedClose) {
        size += pb::CodedOutputStream.ComputeMessageSize(44, NeedleBedClose);
      }
      if (hasFireLevel) {
        size += pb::CodedOutputStream.ComputeMessageSize(45, FireLevel);
      }
      if (hasVolSuddenly) {
        size += pb::CodedOutputStream.ComputeMessageSize(46, VolSuddenly);
      }
      if (hasSingleCellTempAlarm) {
        size += pb::CodedOutputStream.ComputeMessageSize(47, SingleCellTempAlarm);
      }
      if (hasMultiCellTempAlarm) {
        size += pb::CodedOutputStream.ComputeMessageSize(48, MultiCellTempAlarm);
      }
      if (hasSingleCellEarlyTempAlarm) {
        size += pb::CodedOutputStream.ComputeMessageSize(49, SingleCellEarlyTempAlarm);
      }
      if (hasFixAbnorStop) {
        size += pb::CodedOutputStream.ComputeMessageSize(50, FixAbnorStop);
      }
      if (hasMove1) {
        size += pb::CodedOutputStream.ComputeMessageSize(51, Move1);
      }
      if (hasTurnCap) {
        size += pb::CodedOutputStream.ComputeMessageSize(52, TurnCap);
      }
      if (hasGlobalVolUp) {
        size += pb::CodedOutputStream.ComputeMessageSize(53, GlobalVolUp);
      }
      if (hasAccessDoor) {
        size += pb::CodedOutputStream.ComputeMessageSize(54, AccessDoor);
      }
      if (hasTempChangeOK) {
        size += pb::CodedOutputStream.ComputeMessageSize(55, TempChangeOK);
      }
      if (hasPressChangeOK) {
        size += pb::CodedOutputStream.ComputeMessageSize(56, PressChangeOK);
      }
      if (hasPushPollInPlace) {
        size += pb::CodedOutputStream.ComputeMessageSize(57, PushPollInPlace);
      }
      if (hasPushPollReset) {
        size += pb::CodedOutputStream.ComputeMessageSize(58, PushPollReset);
      }
      {
        int dataSize = 0;
        dataSize = 4 * lamTemp_.Count;
        size += dataSize;
        // Fields 59 and 60 use two-byte tags as well. The multiplier would need to grow to 3 only
        // for field numbers above 2047.
        size += 2 * lamTemp_.Count;
      }
      {
        int dataSize = 0;
        dataSize = 4 * inspectionTemp_.Count;
        size += dataSize;
        size += 2 * inspectionTemp_.Count;
      }
      if (hasChlError) {
        size += pb::CodedOutputStream.ComputeMessageSize(61, ChlError);
      }
      if (hasTrayShield) {
        size += pb::CodedOutputStream.ComputeMessageSize(62, TrayShield);
      }
      if (hasChl5VError) {
        size += pb::CodedOutputStream.ComputeMessageSize(63, Chl5VError);
      }
      if (hasAirPressure) {
        size += pb::CodedOutputStream.ComputeMessageSize(64, AirPressure);
      }
      if (hasVacuumCtrlInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(65, VacuumCtrlInfo);
      }
      if (hasCaliStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(66, CaliStatus);
      }
      if (hasCaliResult) {
        size += pb::CodedOutputStream.ComputeMessageSize(67, CaliResult);
      }
      // Unknown fields are added last so that the total covers everything WriteTo emits.
      size += UnknownFields.SerializedSize;
      // Caching the total lets later SerializedSize reads, including the length prefix written
      // when this message is nested, skip this walk.
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoMTWStatus ParseFrom(pb::ByteString data) {
      // Creates a fresh Builder, merges the bytes into it and finishes with BuildParsed. Fields
      // this schema does not know end up in UnknownFields, and malformed input surfaces as an
      // exception from the library rather than as a returned message.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoMTWStatus ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      // Takes the same path, but the registry lets MergeFrom recognise registered extension fields
      // instead of keeping them as unknown fields.
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
  }
  #endregion
}
#endregion

#pragma warning restore 1591
