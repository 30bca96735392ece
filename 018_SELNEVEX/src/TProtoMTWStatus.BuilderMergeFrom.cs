/*
 * Decodes a protocol buffer stream into the TProtoMTWStatus builder, one field per loop pass.
 * MergeFrom reads each tag and turns a name-only tag into its numeric tag using the sorted name
 * table and the parallel tag table. It then dispatches on the tag. Plain uint32 varints are read
 * straight into result, and repeated float and uint32 fields are appended to the lists held by
 * result. Each wrapped UInt32Value field goes through ReadUInt32Value, which merges the incoming
 * message onto any value already present. Fields with no case are kept in an unknown-field set
 * that is created only when first needed and is written back to UnknownFields before either
 * return.
 */
using System;
using Google.ProtocolBuffers;

namespace SELNEVEX {
    public sealed partial class TProtoMTWStatus : GeneratedMessage<TProtoMTWStatus, TProtoMTWStatus.Builder>, ProtoInterface {
        public sealed partial class Builder : GeneratedBuilder<TProtoMTWStatus, TProtoMTWStatus.Builder> {
            /// <summary>
            /// Builds the new value for one UInt32Value field. When the field is already set, the
            /// existing message is copied into a fresh builder first. A second occurrence on the
            /// wire is therefore merged field by field into the first instead of replacing it, as
            /// protocol buffer merge rules require. When hasValue is false, current is not used.
            /// </summary>
            private static global::google.protobuf.UInt32Value ReadUInt32Value(ICodedInputStream input, ExtensionRegistry extensionRegistry, bool hasValue, global::google.protobuf.UInt32Value current) {
                global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
                if (hasValue) {
                    subBuilder.MergeFrom(current);
                }
                // Reads one length-delimited message into the sub-builder, overwriting any fields
                // copied from current that also appear in the stream.
                input.ReadMessage(subBuilder, extensionRegistry);
                // BuildPartial returns the message without checking for uninitialized required
                // fields.
                return subBuilder.BuildPartial();
            }

            /// <summary>
            /// Merges into the current builder rather than clearing it: plain fields seen in the
            /// stream overwrite, repeated fields append, and message fields merge. Returns this.
            /// The loop ends when ReadTag returns false at the end of input, or early on an
            /// end-group tag.
            /// </summary>
            public override Builder MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
                PrepareBuilder();
                // Stays null until the first unrecognized field, so a stream of only known fields
                // never allocates an unknown-field builder.
                UnknownFieldSet.Builder unknownFields = null;
                uint tag;
                string fieldName;
                // For input that names its fields instead of numbering them, fieldName carries the
                // name and tag can be zero.
                while (input.ReadTag(out tag, out fieldName)) {
                    // A zero tag with a name comes from input that identifies fields by name
                    // rather than by number. The name is turned into the field's binary tag so
                    // that the switch below handles both forms the same way.
                    if (tag == 0 && fieldName != null) {
                        // The binary search needs _tProtoMTWStatusFieldNames sorted in ordinal
                        // string order, and the tag at the same index in _tProtoMTWStatusFieldTags
                        // must belong to that name. A negative result means no field has this
                        // name.
                        int fieldOrdinal = Array.BinarySearch(_tProtoMTWStatusFieldNames, fieldName, StringComparer.Ordinal);
                        if (fieldOrdinal >= 0) {
                            tag = _tProtoMTWStatusFieldTags[fieldOrdinal];
                        } else {
                            if (unknownFields == null) {
                                // Seeded from the unknown fields already held, so those collected
                                // by earlier merges are kept.
                                unknownFields = UnknownFieldSet.CreateBuilder(this.UnknownFields);
                            }
                            ParseUnknownField(input, unknownFields, extensionRegistry, tag, fieldName);
                            // Skips the switch, because tag is still zero here and would otherwise
                            // reach the invalid-tag case.
                            continue;
                        }
                    }
                    switch (tag) {
                        // Reached only for a zero tag with no field name, which is not a valid
                        // field in the binary format.
                        case 0:
                            throw InvalidProtocolBufferException.InvalidTag();
                        // Each tag is the field number shifted left by three, or-ed with the wire
                        // type. For example, 8 is 1 times 8 plus 0, meaning field 1 sent as a
                        // varint.
                        case 8:
                            // ReadUInt32 writes the value through the ref argument, and its return
                            // value becomes the has flag.
                            result.hasFixLevel = input.ReadUInt32(ref result.fixLevel_);
                            break;
                        // Field 2 comes in two encodings. Tag 18 (2 times 8 plus 2) is a packed,
                        // length-delimited run of floats, and tag 21 (2 times 8 plus 5) is a
                        // single 32-bit float. Passing tag lets ReadFloatArray tell which one it
                        // has, and either way the values are appended to setPress_.
                        case 18:
                        case 21:
                            input.ReadFloatArray(tag, fieldName, result.setPress_);
                            break;
                        case 26:
                        case 29:
                            input.ReadFloatArray(tag, fieldName, result.realPress_);
                            break;
                        // Tag 34 is field 4 with wire type 2, an embedded UInt32Value message. It
                        // goes through ReadUInt32Value with the current has flag, and the merged
                        // message is assigned through the builder property.
                        case 34:
                            AutoStatus = ReadUInt32Value(input, extensionRegistry, result.hasAutoStatus, AutoStatus);
                            break;
                        case 42:
                            FixShield = ReadUInt32Value(input, extensionRegistry, result.hasFixShield, FixShield);
                            break;
                        case 50:
                            SmokeAlarm = ReadUInt32Value(input, extensionRegistry, result.hasSmokeAlarm, SmokeAlarm);
                            break;
                        case 58:
                            FixStatus = ReadUInt32Value(input, extensionRegistry, result.hasFixStatus, FixStatus);
                            break;
                        case 66:
                            Material = ReadUInt32Value(input, extensionRegistry, result.hasMaterial, Material);
                            break;
                        case 74:
                            FixTempRange = ReadUInt32Value(input, extensionRegistry, result.hasFixTempRange, FixTempRange);
                            break;
                        case 82:
                            Request = ReadUInt32Value(input, extensionRegistry, result.hasRequest, Request);
                            break;
                        // Field 11 arrives either as one unpacked varint (88) or as a packed run
                        // (90); both append to pressChange_.
                        case 88:
                        case 90:
                            input.ReadUInt32Array(tag, fieldName, result.pressChange_);
                            break;
                        case 96:
                        case 98:
                            input.ReadUInt32Array(tag, fieldName, result.workFinish_);
                            break;
                        case 104:
                        case 106:
                            input.ReadUInt32Array(tag, fieldName, result.heart_);
                            break;
                        case 112:
                        case 114:
                            input.ReadUInt32Array(tag, fieldName, result.runStatus_);
                            break;
                        // Tag 122 is field 15 times 8 plus 2. Every wrapped field from here on
                        // follows the same pattern, with the tag rising by 8 per field number.
                        case 122:
                            CaliTrigger = ReadUInt32Value(input, extensionRegistry, result.hasCaliTrigger, CaliTrigger);
                            break;
                        case 130:
                            CaliFinish = ReadUInt32Value(input, extensionRegistry, result.hasCaliFinish, CaliFinish);
                            break;
                        case 138:
                            PressErrStop = ReadUInt32Value(input, extensionRegistry, result.hasPressErrStop, PressErrStop);
                            break;
                        case 144:
                        case 146:
                            input.ReadUInt32Array(tag, fieldName, result.move2_);
                            break;
                        case 152:
                        case 154:
                            input.ReadUInt32Array(tag, fieldName, result.fanStatus_);
                            break;
                        case 162:
                            Forecast = ReadUInt32Value(input, extensionRegistry, result.hasForecast, Forecast);
                            break;
                        case 170:
                            SpotCheckStart = ReadUInt32Value(input, extensionRegistry, result.hasSpotCheckStart, SpotCheckStart);
                            break;
                        case 178:
                            SpotCheckResult = ReadUInt32Value(input, extensionRegistry, result.hasSpotCheckResult, SpotCheckResult);
                            break;
                        case 186:
                            SpotCheckDoing = ReadUInt32Value(input, extensionRegistry, result.hasSpotCheckDoing, SpotCheckDoing);
                            break;
                        case 194:
                            TempHeartStop = ReadUInt32Value(input, extensionRegistry, result.hasTempHeartStop, TempHeartStop);
                            break;
                        case 202:
                            FixPolarity = ReadUInt32Value(input, extensionRegistry, result.hasFixPolarity, FixPolarity);
                            break;
                        case 210:
                            FixAbnormalAlarm = ReadUInt32Value(input, extensionRegistry, result.hasFixAbnormalAlarm, FixAbnormalAlarm);
                            break;
                        case 218:
                            ParticleSmokeAlarm = ReadUInt32Value(input, extensionRegistry, result.hasParticleSmokeAlarm, ParticleSmokeAlarm);
                            break;
                        case 226:
                            COSmokeAlarm = ReadUInt32Value(input, extensionRegistry, result.hasCOSmokeAlarm, COSmokeAlarm);
                            break;
                        case 234:
                            AllowFeed = ReadUInt32Value(input, extensionRegistry, result.hasAllowFeed, AllowFeed);
                            break;
                        case 242:
                            VolCurCheck = ReadUInt32Value(input, extensionRegistry, result.hasVolCurCheck, VolCurCheck);
                            break;
                        case 250:
                            Fire1230 = ReadUInt32Value(input, extensionRegistry, result.hasFire1230, Fire1230);
                            break;
                        case 258:
                            FireSprayStart = ReadUInt32Value(input, extensionRegistry, result.hasFireSprayStart, FireSprayStart);
                            break;
                        // Field 33: tag 266 is 33 times 8 plus 2 for a packed run, and tag 269 is
                        // 33 times 8 plus 5 for one 32-bit float.
                        case 266:
                        case 269:
                            input.ReadFloatArray(tag, fieldName, result.envTemp_);
                            break;
                        case 274:
                            SysAirPressStatus = ReadUInt32Value(input, extensionRegistry, result.hasSysAirPressStatus, SysAirPressStatus);
                            break;
                        case 282:
                            SmokeExhaustFanStatus = ReadUInt32Value(input, extensionRegistry, result.hasSmokeExhaustFanStatus, SmokeExhaustFanStatus);
                            break;
                        case 290:
                            LightActivatStatus = ReadUInt32Value(input, extensionRegistry, result.hasLightActivatStatus, LightActivatStatus);
                            break;
                        case 298:
                            UrgentPoweroff = ReadUInt32Value(input, extensionRegistry, result.hasUrgentPoweroff, UrgentPoweroff);
                            break;
                        case 306:
                            NeedleBedStatus = ReadUInt32Value(input, extensionRegistry, result.hasNeedleBedStatus, NeedleBedStatus);
                            break;
                        // Field 39 arrives as a single varint (312) or a packed run (314); both
                        // are appended to needleBedEvent_.
                        case 312:
                        case 314:
                            input.ReadUInt32Array(tag, fieldName, result.needleBedEvent_);
                            break;
                        case 322:
                            TrayStatus = ReadUInt32Value(input, extensionRegistry, result.hasTrayStatus, TrayStatus);
                            break;
                        case 330:
                            FireSpary = ReadUInt32Value(input, extensionRegistry, result.hasFireSpary, FireSpary);
                            break;
                        case 338:
                            FireSparyFault = ReadUInt32Value(input, extensionRegistry, result.hasFireSparyFault, FireSparyFault);
                            break;
                        case 346:
                            ComStatus = ReadUInt32Value(input, extensionRegistry, result.hasComStatus, ComStatus);
                            break;
                        case 354:
                            NeedleBedClose = ReadUInt32Value(input, extensionRegistry, result.hasNeedleBedClose, NeedleBedClose);
                            break;
                        case 362:
                            FireLevel = ReadUInt32Value(input, extensionRegistry, result.hasFireLevel, FireLevel);
                            break;
                        case 370:
                            VolSuddenly = ReadUInt32Value(input, extensionRegistry, result.hasVolSuddenly, VolSuddenly);
                            break;
                        case 378:
                            SingleCellTempAlarm = ReadUInt32Value(input, extensionRegistry, result.hasSingleCellTempAlarm, SingleCellTempAlarm);
                            break;
                        case 386:
                            MultiCellTempAlarm = ReadUInt32Value(input, extensionRegistry, result.hasMultiCellTempAlarm, MultiCellTempAlarm);
                            break;
                        case 394:
                            SingleCellEarlyTempAlarm = ReadUInt32Value(input, extensionRegistry, result.hasSingleCellEarlyTempAlarm, SingleCellEarlyTempAlarm);
                            break;
                        case 402:
                            FixAbnorStop = ReadUInt32Value(input, extensionRegistry, result.hasFixAbnorStop, FixAbnorStop);
                            break;
                        case 410:
                            Move1 = ReadUInt32Value(input, extensionRegistry, result.hasMove1, Move1);
                            break;
                        case 418:
                            TurnCap = ReadUInt32Value(input, extensionRegistry, result.hasTurnCap, TurnCap);
                            break;
                        case 426:
                            GlobalVolUp = ReadUInt32Value(input, extensionRegistry, result.hasGlobalVolUp, GlobalVolUp);
                            break;
                        case 434:
                            AccessDoor = ReadUInt32Value(input, extensionRegistry, result.hasAccessDoor, AccessDoor);
                            break;
                        case 442:
                            TempChangeOK = ReadUInt32Value(input, extensionRegistry, result.hasTempChangeOK, TempChangeOK);
                            break;
                        case 450:
                            PressChangeOK = ReadUInt32Value(input, extensionRegistry, result.hasPressChangeOK, PressChangeOK);
                            break;
                        case 458:
                            PushPollInPlace = ReadUInt32Value(input, extensionRegistry, result.hasPushPollInPlace, PushPollInPlace);
                            break;
                        case 466:
                            PushPollReset = ReadUInt32Value(input, extensionRegistry, result.hasPushPollReset, PushPollReset);
                            break;
                        case 474:
                        case 477:
                            input.ReadFloatArray(tag, fieldName, result.lamTemp_);
                            break;
                        case 482:
                        case 485:
                            input.ReadFloatArray(tag, fieldName, result.inspectionTemp_);
                            break;
                        case 490:
                            ChlError = ReadUInt32Value(input, extensionRegistry, result.hasChlError, ChlError);
                            break;
                        case 498:
                            TrayShield = ReadUInt32Value(input, extensionRegistry, result.hasTrayShield, TrayShield);
                            break;
                        case 506:
                            Chl5VError = ReadUInt32Value(input, extensionRegistry, result.hasChl5VError, Chl5VError);
                            break;
                        case 514:
                            AirPressure = ReadUInt32Value(input, extensionRegistry, result.hasAirPressure, AirPressure);
                            break;
                        case 522:
                            VacuumCtrlInfo = ReadUInt32Value(input, extensionRegistry, result.hasVacuumCtrlInfo, VacuumCtrlInfo);
                            break;
                        case 530:
                            CaliStatus = ReadUInt32Value(input, extensionRegistry, result.hasCaliStatus, CaliStatus);
                            break;
                        // Tag 538 is field 67, the highest field number with a case here. Any
                        // other number goes to the default branch.
                        case 538:
                            CaliResult = ReadUInt32Value(input, extensionRegistry, result.hasCaliResult, CaliResult);
                            break;
                        // A known field number sent with a wire type not listed also lands here,
                        // so it is handed to ParseUnknownField instead of a field reader.
                        default:
                            // An end-group tag means this message was being read as a group inside
                            // an outer message. Returning here leaves the rest of the stream to
                            // the outer reader. The unknown fields gathered so far must be saved
                            // first, or they would be lost.
                            if (WireFormat.IsEndGroupTag(tag)) {
                                if (unknownFields != null) {
                                    this.UnknownFields = unknownFields.Build();
                                }
                                return this;
                            }
                            if (unknownFields == null) {
                                unknownFields = UnknownFieldSet.CreateBuilder(this.UnknownFields);
                            }
                            // tag and fieldName are passed on so the unknown field can be read by
                            // its wire type; the loop then continues with the next tag.
                            ParseUnknownField(input, unknownFields, extensionRegistry, tag, fieldName);
                            break;
                    }
                }
                // Same write-back as in the end-group branch; without it, unknown fields read
                // during this call would be dropped when the loop ends at the end of input.
                if (unknownFields != null) {
                    this.UnknownFields = unknownFields.Build();
                }
                return this;
            }
        }
    }
}
