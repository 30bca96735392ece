/*
 * Parses TProtoMTWStatus protocol-buffer messages from byte arrays, streams and coded input, and
 * provides a copy-on-write Builder that merges another message's fields into the one being built.
 * Each parse overload makes a fresh Builder, merges the input into it and returns BuildParsed. A
 * Builder first shares a read-only message, either the default instance or a prototype.
 * PrepareBuilder copies it into a new mutable message only on the first write. BuildPartial
 * freezes that message with MakeReadOnly and marks it shared again, so later edits start another
 * copy and leave the returned message unchanged.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {
  
  public sealed partial class TProtoMTWStatus : pb::GeneratedMessage<TProtoMTWStatus, TProtoMTWStatus.Builder>, ProtoInterface  {

	/// <summary>
	/// Every parse overload follows the same path: a new empty Builder, a merge of the raw input,
	/// then BuildParsed to produce the finished message.
	/// </summary>
	public static TProtoMTWStatus ParseFrom(byte[] data) {
		return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
	}
	/// <summary>
	/// The registry is passed through to the merge so extension fields in the input can be
	/// recognised while reading.
	/// </summary>
	public static TProtoMTWStatus ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
		return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
	}
	public static TProtoMTWStatus ParseFrom(global::System.IO.Stream input) {
		return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
	}
	public static TProtoMTWStatus ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
		return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
	}
	/// <summary>
	/// The delimited form reads a length prefix before the message body, so several messages
	/// written one after another on one stream can be read back one at a time.
	/// </summary>
	public static TProtoMTWStatus ParseDelimitedFrom(global::System.IO.Stream input) {
		return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
	}
	public static TProtoMTWStatus ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
		return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
	}
	public static TProtoMTWStatus ParseFrom(pb::ICodedInputStream input) {
		return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
	}
	public static TProtoMTWStatus ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
		return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
	}
	/// <summary>
	/// Freezes the twelve repeated-field lists, the same twelve that MergeFrom appends to, so a
	/// built or default message cannot be changed through them; it returns this so callers can
	/// chain it, as the static constructor and BuildPartial do.
	/// </summary>
	private TProtoMTWStatus MakeReadOnly() {
    setPress_.MakeReadOnly();
	realPress_.MakeReadOnly();
	pressChange_.MakeReadOnly();
	workFinish_.MakeReadOnly();
	heart_.MakeReadOnly();
	runStatus_.MakeReadOnly();
	move2_.MakeReadOnly();
	fanStatus_.MakeReadOnly();
	envTemp_.MakeReadOnly();
	needleBedEvent_.MakeReadOnly();
	lamTemp_.MakeReadOnly();
	inspectionTemp_.MakeReadOnly();
      return this;
    }
	public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The builder holds the prototype itself rather than a copy; nothing is copied until the first
    /// write goes through PrepareBuilder.
    /// </summary>
    public static Builder CreateBuilder(TProtoMTWStatus prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Runs once per type, so every user sees the same frozen default instance, which MergeFrom and
    /// Clear compare and assign by reference.
    /// </summary>
    static TProtoMTWStatus() {
      defaultInstance = new TProtoMTWStatus().MakeReadOnly();
      // The names are in ordinal order, which puts uppercase before lowercase, so "COSmokeAlarm"
      // comes before "CaliFinish"; the tag table below is parallel, entry for entry.
      _tProtoMTWStatusFieldNames = new string[] { "AccessDoor", "AirPressure", "AllowFeed", "AutoStatus", "COSmokeAlarm", "CaliFinish", "CaliResult", "CaliStatus", "CaliTrigger", "Chl5VError", "ChlError", "ComStatus", "EnvTemp", "FanStatus", "Fire1230", "FireLevel", "FireSpary", "FireSparyFault", "FireSprayStart", "FixAbnorStop", "FixAbnormalAlarm", "FixLevel", "FixPolarity", "FixShield", "FixStatus", "FixTempRange", "Forecast", "GlobalVolUp", "Heart", "InspectionTemp", "LamTemp", "LightActivatStatus", "Material", "Move1", "Move2", "MultiCellTempAlarm", "NeedleBedClose", "NeedleBedEvent", "NeedleBedStatus", "ParticleSmokeAlarm", "PressChange", "PressChangeOK", "PressErrStop", "PushPollInPlace", "PushPollReset", "RealPress", "Request", "RunStatus", "SetPress", "SingleCellEarlyTempAlarm", "SingleCellTempAlarm", "SmokeAlarm", "SmokeExhaustFanStatus", "SpotCheckDoing", "SpotCheckResult", "SpotCheckStart", "SysAirPressStatus", "TempChangeOK", "TempHeartStop", "TrayShield", "TrayStatus", "TurnCap", "UrgentPoweroff", "VacuumCtrlInfo", "VolCurCheck", "VolSuddenly", "WorkFinish" };
      // Each tag is the protobuf field number shifted left three bits plus the wire type; for
      // example, FixLevel's 8 is field 1 with wire type 0, a varint.
      _tProtoMTWStatusFieldTags = new uint[] { 434, 514, 234, 34, 226, 130, 538, 530, 122, 506, 490, 346, 269, 152, 250, 362, 330, 338, 258, 402, 210, 8, 202, 42, 58, 74, 162, 426, 104, 485, 477, 290, 66, 410, 144, 386, 354, 312, 306, 218, 88, 450, 138, 458, 466, 29, 82, 112, 21, 394, 378, 50, 282, 186, 178, 170, 274, 442, 194, 498, 322, 418, 298, 522, 242, 370, 96 };
      // Reading the Descriptor property forces PlcStatusInfo's static initialisation to run; the
      // comparison result itself is discarded.
      object.ReferenceEquals(global::SELNEVEX.PlcStatusInfo.Descriptor, null);
    }
	
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public sealed partial class Builder : pb::GeneratedBuilder<TProtoMTWStatus, Builder> {
	  /// <summary>
	  /// True while result may be shared (default instance, prototype or an already built message)
	  /// and so must not be written to.
	  /// </summary>
	  private bool resultIsReadOnly;
      private TProtoMTWStatus result;

	  protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = TProtoMTWStatus.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoMTWStatus cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Copy-on-write step. The flag is cleared before MergeFrom(original) because MergeFrom
      /// itself calls PrepareBuilder; with the flag still set, that call would copy again and
      /// recurse without end.
      /// </summary>
      private TProtoMTWStatus PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoMTWStatus original = result;
          result = new TProtoMTWStatus();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

	  /// <summary>
	  /// Reads the current result without forcing a copy.
	  /// </summary>
	  public override bool IsInitialized {
		get { return result.IsInitialized; }
	  }

	  
	  /// <summary>
	  /// Going through PrepareBuilder means anything the base class writes lands in this builder's
	  /// private copy, never in a shared message.
	  /// </summary>
	  protected override TProtoMTWStatus MessageBeingBuilt {
		get { return PrepareBuilder(); }
	  }

      /// <summary>
      /// Nothing is wiped in place; the builder just points back at the shared default, so a
      /// message it built earlier stays intact.
      /// </summary>
      public override Builder Clear() {
        result = TProtoMTWStatus.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders, since each copies it before writing; a
      /// mutable one is copied through a merge so the two builders never write into the same
      /// object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoMTWStatus.Descriptor; }
      }

      public override TProtoMTWStatus DefaultInstanceForType {
        get { return TProtoMTWStatus.DefaultInstance; }
      }
      
      /// <summary>
      /// No initialisation check is done here. The same object is returned each time until the
      /// builder is modified again, and marking it read-only makes that next modification work on a
      /// new copy.
      /// </summary>
      public override TProtoMTWStatus BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A TProtoMTWStatus takes the typed, field-by-field path below; any other message type is
      /// left to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoMTWStatus) {
          return MergeFrom((TProtoMTWStatus) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoMTWStatus other) {
        // Comparing by reference against the default instance skips the work, and avoids making a
        // private copy, when there is nothing to merge.
        if (other == global::SELNEVEX.TProtoMTWStatus.DefaultInstance) return this;
        PrepareBuilder();
		// A scalar field that is set in other overwrites the value here.
		if (other.HasFixLevel) {
			FixLevel = other.FixLevel;
		}
		// Repeated fields are appended, not replaced: merging SetPress [3] into a result holding
		// [1, 2] gives [1, 2, 3], and merging the same message twice duplicates its entries.
		if (other.setPress_.Count != 0) {
			result.setPress_.Add(other.setPress_);
		}
		if (other.realPress_.Count != 0) {
			result.realPress_.Add(other.realPress_);
		}
		// Sub-message fields go through their Merge helpers, so a field that is already set here
		// is combined with other's value rather than simply assigned.
		if (other.HasAutoStatus) {
			MergeAutoStatus(other.AutoStatus);
		}
		if (other.HasFixShield) {
			MergeFixShield(other.FixShield);
		}
		if (other.HasSmokeAlarm) {
			MergeSmokeAlarm(other.SmokeAlarm);
		}
		if (other.HasFixStatus) {
			MergeFixStatus(other.FixStatus);
		}
		if (other.HasMaterial) {
			MergeMaterial(other.Material);
		}
		if (other.HasFixTempRange) {
			MergeFixTempRange(other.FixTempRange);
		}
		if (other.HasRequest) {
			MergeRequest(other.Request);
		}
		if (other.pressChange_.Count != 0) {
			result.pressChange_.Add(other.pressChange_);
		}
		if (other.workFinish_.Count != 0) {
			result.workFinish_.Add(other.workFinish_);
		}
		if (other.heart_.Count != 0) {
			result.heart_.Add(other.heart_);
		}
		if (other.runStatus_.Count != 0) {
			result.runStatus_.Add(other.runStatus_);
		}
		if (other.HasCaliTrigger) {
			MergeCaliTrigger(other.CaliTrigger);
		}
		if (other.HasCaliFinish) {
			MergeCaliFinish(other.CaliFinish);
		}
		if (other.HasPressErrStop) {
			MergePressErrStop(other.PressErrStop);
		}
		if (other.move2_.Count != 0) {
			result.move2_.Add(other.move2_);
		}
		if (other.fanStatus_.Count != 0) {
			result.fanStatus_.Add(other.fanStatus_);
		}
		if (other.HasForecast) {
			MergeForecast(other.Forecast);
		}
		if (other.HasSpotCheckStart) {
			MergeSpotCheckStart(other.SpotCheckStart);
		}
		if (other.HasSpotCheckResult) {
			MergeSpotCheckResult(other.SpotCheckResult);
		}
		if (other.HasSpotCheckDoing) {
			MergeSpotCheckDoing(other.SpotCheckDoing);
		}
		if (other.HasTempHeartStop) {
			MergeTempHeartStop(other.TempHeartStop);
		}
		if (other.HasFixPolarity) {
			MergeFixPolarity(other.FixPolarity);
		}
		if (other.HasFixAbnormalAlarm) {
			MergeFixAbnormalAlarm(other.FixAbnormalAlarm);
		}
		if (other.HasParticleSmokeAlarm) {
			MergeParticleSmokeAlarm(other.ParticleSmokeAlarm);
		}
		if (other.HasCOSmokeAlarm) {
			MergeCOSmokeAlarm(other.COSmokeAlarm);
		}
		if (other.HasAllowFeed) {
			MergeAllowFeed(other.AllowFeed);
		}
		if (other.HasVolCurCheck) {
			MergeVolCurCheck(other.VolCurCheck);
		}
		if (other.HasFire1230) {
			MergeFire1230(other.Fire1230);
		}
		if (other.HasFireSprayStart) {
			MergeFireSprayStart(other.FireSprayStart);
		}
		if (other.envTemp_.Count != 0) {
			result.envTemp_.Add(other.envTemp_);
		}
		if (other.HasSysAirPressStatus) {
			MergeSysAirPressStatus(other.SysAirPressStatus);
		}
		if (other.HasSmokeExhaustFanStatus) {
			MergeSmokeExhaustFanStatus(other.SmokeExhaustFanStatus);
		}
		if (other.HasLightActivatStatus) {
			MergeLightActivatStatus(other.LightActivatStatus);
		}
		if (other.HasUrgentPoweroff) {
			MergeUrgentPoweroff(other.UrgentPoweroff);
		}
		if (other.HasNeedleBedStatus) {
			MergeNeedleBedStatus(other.NeedleBedStatus);
		}
		if (other.needleBedEvent_.Count != 0) {
			result.needleBedEvent_.Add(other.needleBedEvent_);
		}
		if (other.HasTrayStatus) {
			MergeTrayStatus(other.TrayStatus);
		}
		if (other.HasFireSpary) {
			MergeFireSpary(other.FireSpary);
		}
		if (other.HasFireSparyFault) {
			MergeFireSparyFault(other.FireSparyFault);
		}
		if (other.HasComStatus) {
			MergeComStatus(other.ComStatus);
		}
		if (other.HasNeedleBedClose) {
			MergeNeedleBedClose(other.NeedleBedClose);
		}
		if (other.HasFireLevel) {
			MergeFireLevel(other.FireLevel);
		}
		if (other.HasVolSuddenly) {
			MergeVolSuddenly(other.VolSuddenly);
		}
		if (other.HasSingleCellTempAlarm) {
			MergeSingleCellTempAlarm(other.SingleCellTempAlarm);
		}
		if (other.HasMultiCellTempAlarm) {
			MergeMultiCellTempAlarm(other.MultiCellTempAlarm);
		}
		if (other.HasSingleCellEarlyTempAlarm) {
			MergeSingleCellEarlyTempAlarm(other.SingleCellEarlyTempAlarm);
		}
		if (other.HasFixAbnorStop) {
			MergeFixAbnorStop(other.FixAbnorStop);
		}
		if (other.HasMove1) {
			MergeMove1(other.Move1);
		}
		if (other.HasTurnCap) {
			MergeTurnCap(other.TurnCap);
		}
		if (other.HasGlobalVolUp) {
			MergeGlobalVolUp(other.GlobalVolUp);
		}
		if (other.HasAccessDoor) {
			MergeAccessDoor(other.AccessDoor);
		}
		if (other.HasTempChangeOK) {
			MergeTempChangeOK(other.TempChangeOK);
		}
		if (other.HasPressChangeOK) {
			MergePressChangeOK(other.PressChangeOK);
		}
		if (other.HasPushPollInPlace) {
			MergePushPollInPlace(other.PushPollInPlace);
		}
		if (other.HasPushPollReset) {
			MergePushPollReset(other.PushPollReset);
		}
		if (other.lamTemp_.Count != 0) {
			result.lamTemp_.Add(other.lamTemp_);
		}
		if (other.inspectionTemp_.Count != 0) {
			result.inspectionTemp_.Add(other.inspectionTemp_);
		}
		if (other.HasChlError) {
			MergeChlError(other.ChlError);
		}
		if (other.HasTrayShield) {
			MergeTrayShield(other.TrayShield);
		}
		if (other.HasChl5VError) {
			MergeChl5VError(other.Chl5VError);
		}
		if (other.HasAirPressure) {
			MergeAirPressure(other.AirPressure);
		}
		if (other.HasVacuumCtrlInfo) {
			MergeVacuumCtrlInfo(other.VacuumCtrlInfo);
		}
		if (other.HasCaliStatus) {
			MergeCaliStatus(other.CaliStatus);
		}
		if (other.HasCaliResult) {
			MergeCaliResult(other.CaliResult);
		}
        // Fields this message type does not define are carried over as well, so they survive a
        // rebuild and reserialisation.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// With no registry given, the empty one is used, so extension fields are not recognised as
      /// extensions while merging.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
		return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
		  
	}
  }
  
}
