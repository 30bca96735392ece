// Written in the style of the protobuf-csharp-port classes beside it (message TPacketGlobalPrt of StartInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketGlobalPrt : pb::GeneratedMessage<TPacketGlobalPrt, TPacketGlobalPrt.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message that every new builder starts from and Clear returns to. The Merge
    /// methods and MergeFrom compare against this exact reference, so it must stay unchanged.
    /// </summary>
    private static readonly TPacketGlobalPrt defaultInstance = new TPacketGlobalPrt().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order for the BinarySearch in the stream parser. For example
    /// "RecordZeroTime" comes before "ReleaseAirPressureTimeOut" because 'c' &lt; 'l', and
    /// "CCDelaySampling" comes before "CommAbnormalTimeout" because 'C' &lt; 'o'.
    /// </summary>
    private static readonly string[] _tPacketGlobalPrtFieldNames = new string[] { "CCDelaySampling", "CommAbnormalTimeout", "FanCtrl", "FireTempLower", "FireTempUpper", "FixErrAuxVoltLower", "FixErrAuxVoltUpper", "FixErrVoltLower", "FixErrVoltUpper", "IdleVoltPress", "ProcessType", "RecordZeroTime", "ReleaseAirPressureTimeOut", "StepSwitchCountTimeWhenRecvXwjData", "StepSwitchProtWhenFanAbor" };
    /// <summary>
    /// Parallel to the names: every field here is an embedded message with wire type 2, so each tag
    /// is (field &lt;&lt; 3) | 2. CCDelaySampling is field 15, giving 122, and ProcessType is field
    /// 1, giving 10. All fifteen tags are below 128 and fit in one varint byte.
    /// </summary>
    private static readonly uint[] _tPacketGlobalPrtFieldTags = new uint[] { 122, 90, 98, 26, 18, 58, 50, 42, 34, 74, 10, 82, 66, 114, 106 };
    public static TPacketGlobalPrt DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketGlobalPrt DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketGlobalPrt ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor and accessor table come from StartInfo; the static constructor below forces
    /// StartInfo to be initialized first.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TPacketGlobalPrt__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketGlobalPrt, TPacketGlobalPrt.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TPacketGlobalPrt__FieldAccessorTable; }
    }

    /// <summary>
    /// Field 1, read under tag 10 and written with field_names[10]. The getter falls back to
    /// UInt32Value.DefaultInstance when unset or cleared, so it never returns null; HasProcessType
    /// is the only way to tell a missing value from a sent empty one.
    /// </summary>
    public const int ProcessTypeFieldNumber = 1;
    private bool hasProcessType;
    private global::google.protobuf.UInt32Value processType_;
    public bool HasProcessType {
      get { return hasProcessType; }
    }
    public global::google.protobuf.UInt32Value ProcessType {
      get { return processType_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 2, tag 18 = (2 &lt;&lt; 3) | 2, name at index 4. Unset, it reads as
    /// FloatValue.DefaultInstance rather than null.
    /// </summary>
    public const int FireTempUpperFieldNumber = 2;
    private bool hasFireTempUpper;
    private global::google.protobuf.FloatValue fireTempUpper_;
    public bool HasFireTempUpper {
      get { return hasFireTempUpper; }
    }
    public global::google.protobuf.FloatValue FireTempUpper {
      get { return fireTempUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 3, tag 26, name at index 3. Like the other wrapper fields, presence is tracked apart
    /// from the value.
    /// </summary>
    public const int FireTempLowerFieldNumber = 3;
    private bool hasFireTempLower;
    private global::google.protobuf.FloatValue fireTempLower_;
    public bool HasFireTempLower {
      get { return hasFireTempLower; }
    }
    public global::google.protobuf.FloatValue FireTempLower {
      get { return fireTempLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 4, tag 34, name at index 8. The getter never yields null; check HasFixErrVoltUpper for
    /// presence.
    /// </summary>
    public const int FixErrVoltUpperFieldNumber = 4;
    private bool hasFixErrVoltUpper;
    private global::google.protobuf.FloatValue fixErrVoltUpper_;
    public bool HasFixErrVoltUpper {
      get { return hasFixErrVoltUpper; }
    }
    public global::google.protobuf.FloatValue FixErrVoltUpper {
      get { return fixErrVoltUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 5, tag 42, name at index 7. The stored reference is null only after a clear, and the
    /// getter hides that with the default instance.
    /// </summary>
    public const int FixErrVoltLowerFieldNumber = 5;
    private bool hasFixErrVoltLower;
    private global::google.protobuf.FloatValue fixErrVoltLower_;
    public bool HasFixErrVoltLower {
      get { return hasFixErrVoltLower; }
    }
    public global::google.protobuf.FloatValue FixErrVoltLower {
      get { return fixErrVoltLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 6, tag 50, name at index 6.
    /// </summary>
    public const int FixErrAuxVoltUpperFieldNumber = 6;
    private bool hasFixErrAuxVoltUpper;
    private global::google.protobuf.FloatValue fixErrAuxVoltUpper_;
    public bool HasFixErrAuxVoltUpper {
      get { return hasFixErrAuxVoltUpper; }
    }
    public global::google.protobuf.FloatValue FixErrAuxVoltUpper {
      get { return fixErrAuxVoltUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 7, tag 58, name at index 5.
    /// </summary>
    public const int FixErrAuxVoltLowerFieldNumber = 7;
    private bool hasFixErrAuxVoltLower;
    private global::google.protobuf.FloatValue fixErrAuxVoltLower_;
    public bool HasFixErrAuxVoltLower {
      get { return hasFixErrAuxVoltLower; }
    }
    public global::google.protobuf.FloatValue FixErrAuxVoltLower {
      get { return fixErrAuxVoltLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 8, tag 66, name at index 12. It holds a TReleaseAirPressureTimeOut message and falls
    /// back to that type's DefaultInstance when unset.
    /// </summary>
    public const int ReleaseAirPressureTimeOutFieldNumber = 8;
    private bool hasReleaseAirPressureTimeOut;
    private global::SELNEVEX.TReleaseAirPressureTimeOut releaseAirPressureTimeOut_;
    public bool HasReleaseAirPressureTimeOut {
      get { return hasReleaseAirPressureTimeOut; }
    }
    public global::SELNEVEX.TReleaseAirPressureTimeOut ReleaseAirPressureTimeOut {
      get { return releaseAirPressureTimeOut_ ?? global::SELNEVEX.TReleaseAirPressureTimeOut.DefaultInstance; }
    }

    /// <summary>
    /// Field 9, tag 74, name at index 9. It holds a TIdleVoltPress message and falls back to its
    /// DefaultInstance when unset.
    /// </summary>
    public const int IdleVoltPressFieldNumber = 9;
    private bool hasIdleVoltPress;
    private global::SELNEVEX.TIdleVoltPress idleVoltPress_;
    public bool HasIdleVoltPress {
      get { return hasIdleVoltPress; }
    }
    public global::SELNEVEX.TIdleVoltPress IdleVoltPress {
      get { return idleVoltPress_ ?? global::SELNEVEX.TIdleVoltPress.DefaultInstance; }
    }

    /// <summary>
    /// Field 10, tag 82, name at index 11.
    /// </summary>
    public const int RecordZeroTimeFieldNumber = 10;
    private bool hasRecordZeroTime;
    private global::google.protobuf.UInt32Value recordZeroTime_;
    public bool HasRecordZeroTime {
      get { return hasRecordZeroTime; }
    }
    public global::google.protobuf.UInt32Value RecordZeroTime {
      get { return recordZeroTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 11, tag 90, name at index 1.
    /// </summary>
    public const int CommAbnormalTimeoutFieldNumber = 11;
    private bool hasCommAbnormalTimeout;
    private global::google.protobuf.UInt32Value commAbnormalTimeout_;
    public bool HasCommAbnormalTimeout {
      get { return hasCommAbnormalTimeout; }
    }
    public global::google.protobuf.UInt32Value CommAbnormalTimeout {
      get { return commAbnormalTimeout_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 12, tag 98, name at index 2. It holds a TProtoFanCtrl message and falls back to that
    /// type's DefaultInstance when unset.
    /// </summary>
    public const int FanCtrlFieldNumber = 12;
    private bool hasFanCtrl;
    private global::SELNEVEX.TProtoFanCtrl fanCtrl_;
    public bool HasFanCtrl {
      get { return hasFanCtrl; }
    }
    public global::SELNEVEX.TProtoFanCtrl FanCtrl {
      get { return fanCtrl_ ?? global::SELNEVEX.TProtoFanCtrl.DefaultInstance; }
    }

    /// <summary>
    /// Field 13, tag 106, name at index 14.
    /// </summary>
    public const int StepSwitchProtWhenFanAborFieldNumber = 13;
    private bool hasStepSwitchProtWhenFanAbor;
    private global::google.protobuf.UInt32Value stepSwitchProtWhenFanAbor_;
    public bool HasStepSwitchProtWhenFanAbor {
      get { return hasStepSwitchProtWhenFanAbor; }
    }
    public global::google.protobuf.UInt32Value StepSwitchProtWhenFanAbor {
      get { return stepSwitchProtWhenFanAbor_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 14, tag 114, name at index 13.
    /// </summary>
    public const int StepSwitchCountTimeWhenRecvXwjDataFieldNumber = 14;
    private bool hasStepSwitchCountTimeWhenRecvXwjData;
    private global::google.protobuf.UInt32Value stepSwitchCountTimeWhenRecvXwjData_;
    public bool HasStepSwitchCountTimeWhenRecvXwjData {
      get { return hasStepSwitchCountTimeWhenRecvXwjData; }
    }
    public global::google.protobuf.UInt32Value StepSwitchCountTimeWhenRecvXwjData {
      get { return stepSwitchCountTimeWhenRecvXwjData_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 15, tag 122, name at index 0, the last entry in field-number order.
    /// </summary>
    public const int CCDelaySamplingFieldNumber = 15;
    private bool hasCCDelaySampling;
    private global::google.protobuf.UInt32Value cCDelaySampling_;
    public bool HasCCDelaySampling {
      get { return hasCCDelaySampling; }
    }
    public global::google.protobuf.UInt32Value CCDelaySampling {
      get { return cCDelaySampling_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// This type has no required fields, so this is always true; the nested messages' own checks
    /// are not consulted here.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// The size is computed first, so the cache is filled before writing. Present fields are
    /// written in field-number order, 1 to 15, each as an embedded message, then unknown fields
    /// kept from parsing. The name index for each field is its place in the sorted names array, not
    /// its number.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketGlobalPrtFieldNames;
      if (hasProcessType) {
        // Field 1's name is field_names[10], "ProcessType", because the array is sorted by name.
        output.WriteMessage(1, field_names[10], ProcessType);
      }
      if (hasFireTempUpper) {
        output.WriteMessage(2, field_names[4], FireTempUpper);
      }
      if (hasFireTempLower) {
        output.WriteMessage(3, field_names[3], FireTempLower);
      }
      if (hasFixErrVoltUpper) {
        output.WriteMessage(4, field_names[8], FixErrVoltUpper);
      }
      if (hasFixErrVoltLower) {
        output.WriteMessage(5, field_names[7], FixErrVoltLower);
      }
      if (hasFixErrAuxVoltUpper) {
        output.WriteMessage(6, field_names[6], FixErrAuxVoltUpper);
      }
      if (hasFixErrAuxVoltLower) {
        output.WriteMessage(7, field_names[5], FixErrAuxVoltLower);
      }
      if (hasReleaseAirPressureTimeOut) {
        // Field 8 uses index 12, "ReleaseAirPressureTimeOut", in the sorted names.
        output.WriteMessage(8, field_names[12], ReleaseAirPressureTimeOut);
      }
      if (hasIdleVoltPress) {
        output.WriteMessage(9, field_names[9], IdleVoltPress);
      }
      if (hasRecordZeroTime) {
        output.WriteMessage(10, field_names[11], RecordZeroTime);
      }
      if (hasCommAbnormalTimeout) {
        // Field 11 uses index 1, "CommAbnormalTimeout".
        output.WriteMessage(11, field_names[1], CommAbnormalTimeout);
      }
      if (hasFanCtrl) {
        output.WriteMessage(12, field_names[2], FanCtrl);
      }
      if (hasStepSwitchProtWhenFanAbor) {
        output.WriteMessage(13, field_names[14], StepSwitchProtWhenFanAbor);
      }
      if (hasStepSwitchCountTimeWhenRecvXwjData) {
        output.WriteMessage(14, field_names[13], StepSwitchCountTimeWhenRecvXwjData);
      }
      if (hasCCDelaySampling) {
        // The last field, number 15, uses index 0, "CCDelaySampling".
        output.WriteMessage(15, field_names[0], CCDelaySampling);
      }
      // Unknown fields always come after the known ones, whatever order they had in the input.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 stands for "not computed yet"; any real size is 0 or more.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Each present field adds 1 tag byte, a varint length prefix and the nested message's own
    /// size, and the total is cached. Example: a ProcessType whose own encoding is 2 bytes adds 1 +
    /// 1 + 2 = 4; with no other fields and no unknown data, the message size is 4.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasProcessType) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, ProcessType);
      }
      if (hasFireTempUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, FireTempUpper);
      }
      if (hasFireTempLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, FireTempLower);
      }
      if (hasFixErrVoltUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, FixErrVoltUpper);
      }
      if (hasFixErrVoltLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, FixErrVoltLower);
      }
      if (hasFixErrAuxVoltUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, FixErrAuxVoltUpper);
      }
      if (hasFixErrAuxVoltLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, FixErrAuxVoltLower);
      }
      if (hasReleaseAirPressureTimeOut) {
        // The nested TReleaseAirPressureTimeOut's size is folded in the same way as the wrapper
        // fields.
        size += pb::CodedOutputStream.ComputeMessageSize(8, ReleaseAirPressureTimeOut);
      }
      if (hasIdleVoltPress) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, IdleVoltPress);
      }
      if (hasRecordZeroTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, RecordZeroTime);
      }
      if (hasCommAbnormalTimeout) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, CommAbnormalTimeout);
      }
      if (hasFanCtrl) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, FanCtrl);
      }
      if (hasStepSwitchProtWhenFanAbor) {
        size += pb::CodedOutputStream.ComputeMessageSize(13, StepSwitchProtWhenFanAbor);
      }
      if (hasStepSwitchCountTimeWhenRecvXwjData) {
        size += pb::CodedOutputStream.ComputeMessageSize(14, StepSwitchCountTimeWhenRecvXwjData);
      }
      if (hasCCDelaySampling) {
        size += pb::CodedOutputStream.ComputeMessageSize(15, CCDelaySampling);
      }
      // Unknown fields kept from parsing count toward the total, matching what WriteTo emits.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload creates a builder sharing the default instance, merges the input into it and
    /// returns BuildParsed's result. The registry overloads hand extensionRegistry on to nested and
    /// unknown-field parsing.
    /// </summary>
    public static TPacketGlobalPrt ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketGlobalPrt ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketGlobalPrt ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketGlobalPrt ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketGlobalPrt ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketGlobalPrt ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketGlobalPrt ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketGlobalPrt ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes, so several messages can be
    /// read back to back from one stream.
    /// </summary>
    public static TPacketGlobalPrt ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TPacketGlobalPrt ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the instance as is. The Builder's resultIsReadOnly flag is what keeps a built
    /// message from being changed.
    /// </summary>
    private TPacketGlobalPrt MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// ToBuilder shares this instance; the builder copies it only on its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketGlobalPrt prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// With the constructor private, instances come only from the static default or from a Builder.
    /// </summary>
    private TPacketGlobalPrt() { }
    /// <summary>
    /// Reading StartInfo.Descriptor forces StartInfo's static initialization before this type
    /// returns the internal__static descriptor and accessor table from it. The comparison result is
    /// discarded.
    /// </summary>
    static TPacketGlobalPrt() {
      object.ReferenceEquals(global::SELNEVEX.StartInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketGlobalPrt, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out sharing the default read-only; nothing is allocated until a setter, merge or
      /// parse.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Wraps an existing message read-only; the first edit copies it, leaving the original
      /// unchanged.
      /// </summary>
      internal Builder(TPacketGlobalPrt cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared (default, prototype, or already returned by BuildPartial) and
      /// must be copied before writing.
      /// </summary>
      private bool resultIsReadOnly;
      private TPacketGlobalPrt result;

      /// <summary>
      /// Copy-on-write guard for every mutator. The flag is cleared before MergeFrom(original)
      /// because that merge calls back into PrepareBuilder and the Merge helpers, and would recurse
      /// without end if the flag were still set. The copy keeps the nested message references from
      /// original.
      /// </summary>
      private TPacketGlobalPrt PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketGlobalPrt original = result;
          result = new TPacketGlobalPrt();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Base-class writers reach the message through PrepareBuilder and so never touch a shared
      /// instance.
      /// </summary>
      protected override TPacketGlobalPrt MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default without allocating. Messages built earlier keep their
      /// fields.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result may be shared, since both builders copy before writing. A writable one
      /// is merged into a new builder so later edits on either stay apart.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TPacketGlobalPrt.Descriptor; }
      }

      public override TPacketGlobalPrt DefaultInstanceForType {
        get { return TPacketGlobalPrt.DefaultInstance; }
      }

      /// <summary>
      /// Marks result as handed out, so the next setter copies instead of changing the returned
      /// message. Nested messages are stored as already-built instances, so nothing else needs
      /// freezing here.
      /// </summary>
      public override TPacketGlobalPrt BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// An exact TPacketGlobalPrt takes the typed merge; any other message goes to the base class
      /// merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketGlobalPrt) {
          return MergeFrom((TPacketGlobalPrt) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Each field set in other is merged through its Merge helper rather than replaced. A nested
      /// message already present here is combined with other's through the nested type's builder,
      /// while an absent one simply takes other's reference. Fields unset in other are left alone.
      /// Merging DefaultInstance returns before any copy.
      /// </summary>
      public override Builder MergeFrom(TPacketGlobalPrt other) {
        if (other == TPacketGlobalPrt.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasProcessType) {
          MergeProcessType(other.ProcessType);
        }
        if (other.HasFireTempUpper) {
          MergeFireTempUpper(other.FireTempUpper);
        }
        if (other.HasFireTempLower) {
          MergeFireTempLower(other.FireTempLower);
        }
        if (other.HasFixErrVoltUpper) {
          MergeFixErrVoltUpper(other.FixErrVoltUpper);
        }
        if (other.HasFixErrVoltLower) {
          MergeFixErrVoltLower(other.FixErrVoltLower);
        }
        if (other.HasFixErrAuxVoltUpper) {
          MergeFixErrAuxVoltUpper(other.FixErrAuxVoltUpper);
        }
        if (other.HasFixErrAuxVoltLower) {
          MergeFixErrAuxVoltLower(other.FixErrAuxVoltLower);
        }
        if (other.HasReleaseAirPressureTimeOut) {
          MergeReleaseAirPressureTimeOut(other.ReleaseAirPressureTimeOut);
        }
        if (other.HasIdleVoltPress) {
          MergeIdleVoltPress(other.IdleVoltPress);
        }
        if (other.HasRecordZeroTime) {
          MergeRecordZeroTime(other.RecordZeroTime);
        }
        if (other.HasCommAbnormalTimeout) {
          MergeCommAbnormalTimeout(other.CommAbnormalTimeout);
        }
        if (other.HasFanCtrl) {
          MergeFanCtrl(other.FanCtrl);
        }
        if (other.HasStepSwitchProtWhenFanAbor) {
          MergeStepSwitchProtWhenFanAbor(other.StepSwitchProtWhenFanAbor);
        }
        if (other.HasStepSwitchCountTimeWhenRecvXwjData) {
          MergeStepSwitchCountTimeWhenRecvXwjData(other.StepSwitchCountTimeWhenRecvXwjData);
        }
        if (other.HasCCDelaySampling) {
          MergeCCDelaySampling(other.CCDelaySampling);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// Uses the empty registry when none is given.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Made writable first, because the cases below read result's presence flags and replace
        // its fields.
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A named field comes in as tag 0 plus its name, and the name is mapped to a tag.
          // Example: "FanCtrl" is at index 2 and becomes tag 98. Names not found are kept as
          // unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketGlobalPrtFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketGlobalPrtFieldTags[field_ordinal];
            else {
              // Built only when first needed and seeded with the existing UnknownFields, so
              // earlier unknown data is kept and merged.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A bare tag 0 is invalid; parsing stops with an exception, and fields already read
              // stay in the builder.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group. Unknown fields
              // gathered so far are stored before the early return.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any tag not listed, such as field 16 as a message (tag 130), is kept as an unknown
              // field and written back out by WriteTo.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Tag 10 = (1 << 3) | 2. The sub-builder is seeded with the value already held, so a
            // field 1 that appears twice in the input is merged rather than overwritten. Assigning
            // through the ProcessType property goes via SetProcessType, which sets the presence
            // flag.
            case 10: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasProcessType) {
                subBuilder.MergeFrom(ProcessType);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ProcessType = subBuilder.BuildPartial();
              break;
            }
            // Tag 18 is field 2. Any FireTempUpper already held is merged with the one read.
            case 18: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasFireTempUpper) {
                subBuilder.MergeFrom(FireTempUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FireTempUpper = subBuilder.BuildPartial();
              break;
            }
            // Tag 26 is field 3, merged with any FireTempLower already present.
            case 26: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasFireTempLower) {
                subBuilder.MergeFrom(FireTempLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FireTempLower = subBuilder.BuildPartial();
              break;
            }
            // Tag 34 is field 4, merged with any FixErrVoltUpper already present.
            case 34: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasFixErrVoltUpper) {
                subBuilder.MergeFrom(FixErrVoltUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixErrVoltUpper = subBuilder.BuildPartial();
              break;
            }
            // Tag 42 is field 5, merged with any FixErrVoltLower already present.
            case 42: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasFixErrVoltLower) {
                subBuilder.MergeFrom(FixErrVoltLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixErrVoltLower = subBuilder.BuildPartial();
              break;
            }
            // Tag 50 is field 6, merged with any FixErrAuxVoltUpper already present.
            case 50: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasFixErrAuxVoltUpper) {
                subBuilder.MergeFrom(FixErrAuxVoltUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixErrAuxVoltUpper = subBuilder.BuildPartial();
              break;
            }
            // Tag 58 is field 7, merged with any FixErrAuxVoltLower already present.
            case 58: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasFixErrAuxVoltLower) {
                subBuilder.MergeFrom(FixErrAuxVoltLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixErrAuxVoltLower = subBuilder.BuildPartial();
              break;
            }
            // Tag 66 is field 8. The nested TReleaseAirPressureTimeOut is read with the same
            // registry, on top of any value already held.
            case 66: {
              global::SELNEVEX.TReleaseAirPressureTimeOut.Builder subBuilder = global::SELNEVEX.TReleaseAirPressureTimeOut.CreateBuilder();
              if (result.hasReleaseAirPressureTimeOut) {
                subBuilder.MergeFrom(ReleaseAirPressureTimeOut);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ReleaseAirPressureTimeOut = subBuilder.BuildPartial();
              break;
            }
            // Tag 74 is field 9, read into a TIdleVoltPress builder seeded from any current value.
            case 74: {
              global::SELNEVEX.TIdleVoltPress.Builder subBuilder = global::SELNEVEX.TIdleVoltPress.CreateBuilder();
              if (result.hasIdleVoltPress) {
                subBuilder.MergeFrom(IdleVoltPress);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              IdleVoltPress = subBuilder.BuildPartial();
              break;
            }
            // Tag 82 is field 10, merged with any RecordZeroTime already present.
            case 82: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasRecordZeroTime) {
                subBuilder.MergeFrom(RecordZeroTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              RecordZeroTime = subBuilder.BuildPartial();
              break;
            }
            // Tag 90 is field 11, merged with any CommAbnormalTimeout already present.
            case 90: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasCommAbnormalTimeout) {
                subBuilder.MergeFrom(CommAbnormalTimeout);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CommAbnormalTimeout = subBuilder.BuildPartial();
              break;
            }
            // Tag 98 is field 12, read into a TProtoFanCtrl builder seeded from any current value.
            case 98: {
              global::SELNEVEX.TProtoFanCtrl.Builder subBuilder = global::SELNEVEX.TProtoFanCtrl.CreateBuilder();
              if (result.hasFanCtrl) {
                subBuilder.MergeFrom(FanCtrl);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FanCtrl = subBuilder.BuildPartial();
              break;
            }
            // Tag 106 is field 13, merged with any StepSwitchProtWhenFanAbor already present.
            case 106: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasStepSwitchProtWhenFanAbor) {
                subBuilder.MergeFrom(StepSwitchProtWhenFanAbor);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StepSwitchProtWhenFanAbor = subBuilder.BuildPartial();
              break;
            }
            // Tag 114 is field 14, merged with any StepSwitchCountTimeWhenRecvXwjData already
            // present.
            case 114: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasStepSwitchCountTimeWhenRecvXwjData) {
                subBuilder.MergeFrom(StepSwitchCountTimeWhenRecvXwjData);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StepSwitchCountTimeWhenRecvXwjData = subBuilder.BuildPartial();
              break;
            }
            // Tag 122 is field 15, the highest, merged with any CCDelaySampling already present.
            case 122: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasCCDelaySampling) {
                subBuilder.MergeFrom(CCDelaySampling);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CCDelaySampling = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // UnknownFields is replaced only when unknown data was actually met during this parse.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads result's flag directly, so checking presence never copies.
      /// </summary>
      public bool HasProcessType {
       get { return result.hasProcessType; }
      }
      /// <summary>
      /// The getter returns the default instance instead of null when unset. The setter goes
      /// through SetProcessType and so throws on null.
      /// </summary>
      public global::google.protobuf.UInt32Value ProcessType {
        get { return result.ProcessType; }
        set { SetProcessType(value); }
      }
      /// <summary>
      /// A null value is rejected before PrepareBuilder, so a failed call leaves the builder
      /// untouched. The message reference is stored as given, without copying.
      /// </summary>
      public Builder SetProcessType(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasProcessType = true;
        result.processType_ = value;
        return this;
      }
      /// <summary>
      /// Stores the message built from builderForValue at call time. Because Build is used rather
      /// than BuildPartial, the nested builder's initialization check applies here.
      /// </summary>
      public Builder SetProcessType(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasProcessType = true;
        result.processType_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines value with the current ProcessType instead of replacing it. Null throws before
      /// anything changes. Either way the field ends up marked present.
      /// </summary>
      public Builder MergeProcessType(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // If the field is unset or holds the shared default, value is stored directly, since
        // combining with an empty message would only cost a builder. Otherwise a builder seeded
        // with the current value merges value onto it.
        if (result.hasProcessType &&
            result.processType_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.processType_ = global::google.protobuf.UInt32Value.CreateBuilder(result.processType_).MergeFrom(value).BuildPartial();
        } else {
          result.processType_ = value;
        }
        result.hasProcessType = true;
        return this;
      }
      /// <summary>
      /// Sets the reference to null and the flag to false. Getters then return
      /// UInt32Value.DefaultInstance and WriteTo skips field 1.
      /// </summary>
      public Builder ClearProcessType() {
        PrepareBuilder();
        result.hasProcessType = false;
        result.processType_ = null;
        return this;
      }

      public bool HasFireTempUpper {
       get { return result.hasFireTempUpper; }
      }
      /// <summary>
      /// Reads never return null; writes go through SetFireTempUpper with its null check.
      /// </summary>
      public global::google.protobuf.FloatValue FireTempUpper {
        get { return result.FireTempUpper; }
        set { SetFireTempUpper(value); }
      }
      /// <summary>
      /// Null throws before any copy is made; otherwise field 2 takes this exact reference and is
      /// marked present.
      /// </summary>
      public Builder SetFireTempUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFireTempUpper = true;
        result.fireTempUpper_ = value;
        return this;
      }
      /// <summary>
      /// Takes a built snapshot of builderForValue; later edits to that builder are not seen
      /// through this field.
      /// </summary>
      public Builder SetFireTempUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFireTempUpper = true;
        result.fireTempUpper_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines the incoming FloatValue with the held one through FloatValue's builder. An unset
      /// field or the shared default is simply replaced.
      /// </summary>
      public Builder MergeFireTempUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFireTempUpper &&
            result.fireTempUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.fireTempUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.fireTempUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.fireTempUpper_ = value;
        }
        result.hasFireTempUpper = true;
        return this;
      }
      /// <summary>
      /// The reference becomes null; the getter then shows FloatValue.DefaultInstance and field 2
      /// is not written.
      /// </summary>
      public Builder ClearFireTempUpper() {
        PrepareBuilder();
        result.hasFireTempUpper = false;
        result.fireTempUpper_ = null;
        return this;
      }

      public bool HasFireTempLower {
       get { return result.hasFireTempLower; }
      }
      public global::google.protobuf.FloatValue FireTempLower {
        get { return result.FireTempLower; }
        set { SetFireTempLower(value); }
      }
      /// <summary>
      /// Same contract as the other setters: null is rejected first, and then field 3 holds value
      /// and is marked present.
      /// </summary>
      public Builder SetFireTempLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFireTempLower = true;
        result.fireTempLower_ = value;
        return this;
      }
      /// <summary>
      /// Snapshot of the builder's current state, taken with Build and stored as field 3.
      /// </summary>
      public Builder SetFireTempLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFireTempLower = true;
        result.fireTempLower_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Field 3 is merged, not overwritten, when a non-default value is already held.
      /// </summary>
      public Builder MergeFireTempLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFireTempLower &&
            result.fireTempLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.fireTempLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.fireTempLower_).MergeFrom(value).BuildPartial();
        } else {
          result.fireTempLower_ = value;
        }
        result.hasFireTempLower = true;
        return this;
      }
      /// <summary>
      /// Clears field 3 back to absent; reads fall back to the default FloatValue.
      /// </summary>
      public Builder ClearFireTempLower() {
        PrepareBuilder();
        result.hasFireTempLower = false;
        result.fireTempLower_ = null;
        return this;
      }

      public bool HasFixErrVoltUpper {
       get { return result.hasFixErrVoltUpper; }
      }
      public global::google.protobuf.FloatValue FixErrVoltUpper {
        get { return result.FixErrVoltUpper; }
        set { SetFixErrVoltUpper(value); }
      }
      /// <summary>
      /// Null is rejected; otherwise field 4 stores value and is marked present.
      /// </summary>
      public Builder SetFixErrVoltUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixErrVoltUpper = true;
        result.fixErrVoltUpper_ = value;
        return this;
      }
      /// <summary>
      /// Field 4 takes the message built from builderForValue at this moment.
      /// </summary>
      public Builder SetFixErrVoltUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixErrVoltUpper = true;
        result.fixErrVoltUpper_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines field 4 with value when a non-default FloatValue is already held; otherwise
      /// stores value as is.
      /// </summary>
      public Builder MergeFixErrVoltUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixErrVoltUpper &&
            result.fixErrVoltUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.fixErrVoltUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.fixErrVoltUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.fixErrVoltUpper_ = value;
        }
        result.hasFixErrVoltUpper = true;
        return this;
      }
      /// <summary>
      /// Field 4 becomes absent and is left out of WriteTo and CalcSerializedSize.
      /// </summary>
      public Builder ClearFixErrVoltUpper() {
        PrepareBuilder();
        result.hasFixErrVoltUpper = false;
        result.fixErrVoltUpper_ = null;
        return this;
      }

      public bool HasFixErrVoltLower {
       get { return result.hasFixErrVoltLower; }
      }
      public global::google.protobuf.FloatValue FixErrVoltLower {
        get { return result.FixErrVoltLower; }
        set { SetFixErrVoltLower(value); }
      }
      /// <summary>
      /// Null is rejected before copying; field 5 then holds value and is marked present.
      /// </summary>
      public Builder SetFixErrVoltLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixErrVoltLower = true;
        result.fixErrVoltLower_ = value;
        return this;
      }
      /// <summary>
      /// Field 5 takes a built snapshot of builderForValue.
      /// </summary>
      public Builder SetFixErrVoltLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixErrVoltLower = true;
        result.fixErrVoltLower_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into field 5 when a non-default value is held; otherwise value replaces it.
      /// </summary>
      public Builder MergeFixErrVoltLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixErrVoltLower &&
            result.fixErrVoltLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.fixErrVoltLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.fixErrVoltLower_).MergeFrom(value).BuildPartial();
        } else {
          result.fixErrVoltLower_ = value;
        }
        result.hasFixErrVoltLower = true;
        return this;
      }
      /// <summary>
      /// Field 5 becomes absent; the getter returns the default FloatValue.
      /// </summary>
      public Builder ClearFixErrVoltLower() {
        PrepareBuilder();
        result.hasFixErrVoltLower = false;
        result.fixErrVoltLower_ = null;
        return this;
      }

      public bool HasFixErrAuxVoltUpper {
       get { return result.hasFixErrAuxVoltUpper; }
      }
      public global::google.protobuf.FloatValue FixErrAuxVoltUpper {
        get { return result.FixErrAuxVoltUpper; }
        set { SetFixErrAuxVoltUpper(value); }
      }
      /// <summary>
      /// Null check first, then copy-on-write, then field 6 is set and marked present.
      /// </summary>
      public Builder SetFixErrAuxVoltUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixErrAuxVoltUpper = true;
        result.fixErrAuxVoltUpper_ = value;
        return this;
      }
      /// <summary>
      /// Field 6 takes the message built from builderForValue now; later builder edits are not
      /// seen.
      /// </summary>
      public Builder SetFixErrAuxVoltUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixErrAuxVoltUpper = true;
        result.fixErrAuxVoltUpper_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Field 6 is combined with value through FloatValue's builder unless it is unset or the
      /// shared default.
      /// </summary>
      public Builder MergeFixErrAuxVoltUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixErrAuxVoltUpper &&
            result.fixErrAuxVoltUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.fixErrAuxVoltUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.fixErrAuxVoltUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.fixErrAuxVoltUpper_ = value;
        }
        result.hasFixErrAuxVoltUpper = true;
        return this;
      }
      /// <summary>
      /// Drops field 6; the size and output no longer include tag 50.
      /// </summary>
      public Builder ClearFixErrAuxVoltUpper() {
        PrepareBuilder();
        result.hasFixErrAuxVoltUpper = false;
        result.fixErrAuxVoltUpper_ = null;
        return this;
      }

      public bool HasFixErrAuxVoltLower {
       get { return result.hasFixErrAuxVoltLower; }
      }
      public global::google.protobuf.FloatValue FixErrAuxVoltLower {
        get { return result.FixErrAuxVoltLower; }
        set { SetFixErrAuxVoltLower(value); }
      }
      /// <summary>
      /// Null is rejected; field 7 then stores this reference and is marked present.
      /// </summary>
      public Builder SetFixErrAuxVoltLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixErrAuxVoltLower = true;
        result.fixErrAuxVoltLower_ = value;
        return this;
      }
      /// <summary>
      /// Field 7 takes a built snapshot from builderForValue.
      /// </summary>
      public Builder SetFixErrAuxVoltLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixErrAuxVoltLower = true;
        result.fixErrAuxVoltLower_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into field 7 unless it is unset or the shared default, in which case value is
      /// stored directly.
      /// </summary>
      public Builder MergeFixErrAuxVoltLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixErrAuxVoltLower &&
            result.fixErrAuxVoltLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.fixErrAuxVoltLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.fixErrAuxVoltLower_).MergeFrom(value).BuildPartial();
        } else {
          result.fixErrAuxVoltLower_ = value;
        }
        result.hasFixErrAuxVoltLower = true;
        return this;
      }
      /// <summary>
      /// Drops field 7; its getter falls back to FloatValue.DefaultInstance.
      /// </summary>
      public Builder ClearFixErrAuxVoltLower() {
        PrepareBuilder();
        result.hasFixErrAuxVoltLower = false;
        result.fixErrAuxVoltLower_ = null;
        return this;
      }

      public bool HasReleaseAirPressureTimeOut {
       get { return result.hasReleaseAirPressureTimeOut; }
      }
      /// <summary>
      /// Returns TReleaseAirPressureTimeOut.DefaultInstance while unset, never null.
      /// </summary>
      public global::SELNEVEX.TReleaseAirPressureTimeOut ReleaseAirPressureTimeOut {
        get { return result.ReleaseAirPressureTimeOut; }
        set { SetReleaseAirPressureTimeOut(value); }
      }
      /// <summary>
      /// Null is rejected; field 8 then stores the nested message reference and is marked present.
      /// </summary>
      public Builder SetReleaseAirPressureTimeOut(global::SELNEVEX.TReleaseAirPressureTimeOut value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasReleaseAirPressureTimeOut = true;
        result.releaseAirPressureTimeOut_ = value;
        return this;
      }
      /// <summary>
      /// Field 8 takes the message built from the nested builder at call time.
      /// </summary>
      public Builder SetReleaseAirPressureTimeOut(global::SELNEVEX.TReleaseAirPressureTimeOut.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasReleaseAirPressureTimeOut = true;
        result.releaseAirPressureTimeOut_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// The nested TReleaseAirPressureTimeOut is merged through its own builder when one is
      /// already held, so fields it sets are combined with the current ones instead of replacing
      /// the whole message.
      /// </summary>
      public Builder MergeReleaseAirPressureTimeOut(global::SELNEVEX.TReleaseAirPressureTimeOut value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasReleaseAirPressureTimeOut &&
            result.releaseAirPressureTimeOut_ != global::SELNEVEX.TReleaseAirPressureTimeOut.DefaultInstance) {
            result.releaseAirPressureTimeOut_ = global::SELNEVEX.TReleaseAirPressureTimeOut.CreateBuilder(result.releaseAirPressureTimeOut_).MergeFrom(value).BuildPartial();
        } else {
          result.releaseAirPressureTimeOut_ = value;
        }
        result.hasReleaseAirPressureTimeOut = true;
        return this;
      }
      /// <summary>
      /// Field 8 becomes absent; tag 66 is no longer written.
      /// </summary>
      public Builder ClearReleaseAirPressureTimeOut() {
        PrepareBuilder();
        result.hasReleaseAirPressureTimeOut = false;
        result.releaseAirPressureTimeOut_ = null;
        return this;
      }

      public bool HasIdleVoltPress {
       get { return result.hasIdleVoltPress; }
      }
      /// <summary>
      /// Returns TIdleVoltPress.DefaultInstance while unset, never null.
      /// </summary>
      public global::SELNEVEX.TIdleVoltPress IdleVoltPress {
        get { return result.IdleVoltPress; }
        set { SetIdleVoltPress(value); }
      }
      /// <summary>
      /// Null is rejected; field 9 then holds value and is marked present.
      /// </summary>
      public Builder SetIdleVoltPress(global::SELNEVEX.TIdleVoltPress value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasIdleVoltPress = true;
        result.idleVoltPress_ = value;
        return this;
      }
      /// <summary>
      /// Field 9 takes a built snapshot of the TIdleVoltPress builder.
      /// </summary>
      public Builder SetIdleVoltPress(global::SELNEVEX.TIdleVoltPress.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasIdleVoltPress = true;
        result.idleVoltPress_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges value into the held TIdleVoltPress through its builder, or stores it directly when
      /// the field is unset or holds the shared default.
      /// </summary>
      public Builder MergeIdleVoltPress(global::SELNEVEX.TIdleVoltPress value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasIdleVoltPress &&
            result.idleVoltPress_ != global::SELNEVEX.TIdleVoltPress.DefaultInstance) {
            result.idleVoltPress_ = global::SELNEVEX.TIdleVoltPress.CreateBuilder(result.idleVoltPress_).MergeFrom(value).BuildPartial();
        } else {
          result.idleVoltPress_ = value;
        }
        result.hasIdleVoltPress = true;
        return this;
      }
      /// <summary>
      /// Field 9 becomes absent and its getter falls back to the default.
      /// </summary>
      public Builder ClearIdleVoltPress() {
        PrepareBuilder();
        result.hasIdleVoltPress = false;
        result.idleVoltPress_ = null;
        return this;
      }

      public bool HasRecordZeroTime {
       get { return result.hasRecordZeroTime; }
      }
      public global::google.protobuf.UInt32Value RecordZeroTime {
        get { return result.RecordZeroTime; }
        set { SetRecordZeroTime(value); }
      }
      /// <summary>
      /// Null is rejected before copying; field 10 then stores value and is marked present.
      /// </summary>
      public Builder SetRecordZeroTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRecordZeroTime = true;
        result.recordZeroTime_ = value;
        return this;
      }
      /// <summary>
      /// Field 10 takes the message built from builderForValue now.
      /// </summary>
      public Builder SetRecordZeroTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRecordZeroTime = true;
        result.recordZeroTime_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Field 10 is merged through UInt32Value's builder when a non-default value is held;
      /// otherwise value replaces it.
      /// </summary>
      public Builder MergeRecordZeroTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRecordZeroTime &&
            result.recordZeroTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.recordZeroTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.recordZeroTime_).MergeFrom(value).BuildPartial();
        } else {
          result.recordZeroTime_ = value;
        }
        result.hasRecordZeroTime = true;
        return this;
      }
      /// <summary>
      /// Field 10 becomes absent; tag 82 drops out of the output.
      /// </summary>
      public Builder ClearRecordZeroTime() {
        PrepareBuilder();
        result.hasRecordZeroTime = false;
        result.recordZeroTime_ = null;
        return this;
      }

      public bool HasCommAbnormalTimeout {
       get { return result.hasCommAbnormalTimeout; }
      }
      public global::google.protobuf.UInt32Value CommAbnormalTimeout {
        get { return result.CommAbnormalTimeout; }
        set { SetCommAbnormalTimeout(value); }
      }
      /// <summary>
      /// Null check first, then field 11 is set and marked present.
      /// </summary>
      public Builder SetCommAbnormalTimeout(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCommAbnormalTimeout = true;
        result.commAbnormalTimeout_ = value;
        return this;
      }
      /// <summary>
      /// Field 11 takes a built snapshot of builderForValue.
      /// </summary>
      public Builder SetCommAbnormalTimeout(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCommAbnormalTimeout = true;
        result.commAbnormalTimeout_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges value into field 11 unless the field is unset or holds the shared default.
      /// </summary>
      public Builder MergeCommAbnormalTimeout(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCommAbnormalTimeout &&
            result.commAbnormalTimeout_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.commAbnormalTimeout_ = global::google.protobuf.UInt32Value.CreateBuilder(result.commAbnormalTimeout_).MergeFrom(value).BuildPartial();
        } else {
          result.commAbnormalTimeout_ = value;
        }
        result.hasCommAbnormalTimeout = true;
        return this;
      }
      /// <summary>
      /// Field 11 becomes absent; its getter returns UInt32Value.DefaultInstance.
      /// </summary>
      public Builder ClearCommAbnormalTimeout() {
        PrepareBuilder();
        result.hasCommAbnormalTimeout = false;
        result.commAbnormalTimeout_ = null;
        return this;
      }

      public bool HasFanCtrl {
       get { return result.hasFanCtrl; }
      }
      /// <summary>
      /// Returns TProtoFanCtrl.DefaultInstance while unset, never null.
      /// </summary>
      public global::SELNEVEX.TProtoFanCtrl FanCtrl {
        get { return result.FanCtrl; }
        set { SetFanCtrl(value); }
      }
      /// <summary>
      /// Null is rejected; field 12 then holds this reference and is marked present.
      /// </summary>
      public Builder SetFanCtrl(global::SELNEVEX.TProtoFanCtrl value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFanCtrl = true;
        result.fanCtrl_ = value;
        return this;
      }
      /// <summary>
      /// Field 12 takes the message built from the TProtoFanCtrl builder at call time.
      /// </summary>
      public Builder SetFanCtrl(global::SELNEVEX.TProtoFanCtrl.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFanCtrl = true;
        result.fanCtrl_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// A held non-default TProtoFanCtrl is combined with value through its builder; otherwise
      /// value is stored as is.
      /// </summary>
      public Builder MergeFanCtrl(global::SELNEVEX.TProtoFanCtrl value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFanCtrl &&
            result.fanCtrl_ != global::SELNEVEX.TProtoFanCtrl.DefaultInstance) {
            result.fanCtrl_ = global::SELNEVEX.TProtoFanCtrl.CreateBuilder(result.fanCtrl_).MergeFrom(value).BuildPartial();
        } else {
          result.fanCtrl_ = value;
        }
        result.hasFanCtrl = true;
        return this;
      }
      /// <summary>
      /// Field 12 becomes absent; tag 98 is no longer written.
      /// </summary>
      public Builder ClearFanCtrl() {
        PrepareBuilder();
        result.hasFanCtrl = false;
        result.fanCtrl_ = null;
        return this;
      }

      public bool HasStepSwitchProtWhenFanAbor {
       get { return result.hasStepSwitchProtWhenFanAbor; }
      }
      public global::google.protobuf.UInt32Value StepSwitchProtWhenFanAbor {
        get { return result.StepSwitchProtWhenFanAbor; }
        set { SetStepSwitchProtWhenFanAbor(value); }
      }
      /// <summary>
      /// Null is rejected; field 13 then stores value and is marked present.
      /// </summary>
      public Builder SetStepSwitchProtWhenFanAbor(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepSwitchProtWhenFanAbor = true;
        result.stepSwitchProtWhenFanAbor_ = value;
        return this;
      }
      /// <summary>
      /// Field 13 takes a built snapshot of builderForValue.
      /// </summary>
      public Builder SetStepSwitchProtWhenFanAbor(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStepSwitchProtWhenFanAbor = true;
        result.stepSwitchProtWhenFanAbor_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into field 13 when a non-default value is held, otherwise replaces it.
      /// </summary>
      public Builder MergeStepSwitchProtWhenFanAbor(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStepSwitchProtWhenFanAbor &&
            result.stepSwitchProtWhenFanAbor_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.stepSwitchProtWhenFanAbor_ = global::google.protobuf.UInt32Value.CreateBuilder(result.stepSwitchProtWhenFanAbor_).MergeFrom(value).BuildPartial();
        } else {
          result.stepSwitchProtWhenFanAbor_ = value;
        }
        result.hasStepSwitchProtWhenFanAbor = true;
        return this;
      }
      /// <summary>
      /// Field 13 becomes absent and its getter returns the default wrapper.
      /// </summary>
      public Builder ClearStepSwitchProtWhenFanAbor() {
        PrepareBuilder();
        result.hasStepSwitchProtWhenFanAbor = false;
        result.stepSwitchProtWhenFanAbor_ = null;
        return this;
      }

      public bool HasStepSwitchCountTimeWhenRecvXwjData {
       get { return result.hasStepSwitchCountTimeWhenRecvXwjData; }
      }
      public global::google.protobuf.UInt32Value StepSwitchCountTimeWhenRecvXwjData {
        get { return result.StepSwitchCountTimeWhenRecvXwjData; }
        set { SetStepSwitchCountTimeWhenRecvXwjData(value); }
      }
      /// <summary>
      /// Null check, then field 14 is set and marked present.
      /// </summary>
      public Builder SetStepSwitchCountTimeWhenRecvXwjData(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepSwitchCountTimeWhenRecvXwjData = true;
        result.stepSwitchCountTimeWhenRecvXwjData_ = value;
        return this;
      }
      /// <summary>
      /// Field 14 takes the message built from builderForValue now.
      /// </summary>
      public Builder SetStepSwitchCountTimeWhenRecvXwjData(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStepSwitchCountTimeWhenRecvXwjData = true;
        result.stepSwitchCountTimeWhenRecvXwjData_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Field 14 is combined with value unless it is unset or holds the shared default.
      /// </summary>
      public Builder MergeStepSwitchCountTimeWhenRecvXwjData(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStepSwitchCountTimeWhenRecvXwjData &&
            result.stepSwitchCountTimeWhenRecvXwjData_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.stepSwitchCountTimeWhenRecvXwjData_ = global::google.protobuf.UInt32Value.CreateBuilder(result.stepSwitchCountTimeWhenRecvXwjData_).MergeFrom(value).BuildPartial();
        } else {
          result.stepSwitchCountTimeWhenRecvXwjData_ = value;
        }
        result.hasStepSwitchCountTimeWhenRecvXwjData = true;
        return this;
      }
      /// <summary>
      /// Field 14 becomes absent; tag 114 drops out of the output.
      /// </summary>
      public Builder ClearStepSwitchCountTimeWhenRecvXwjData() {
        PrepareBuilder();
        result.hasStepSwitchCountTimeWhenRecvXwjData = false;
        result.stepSwitchCountTimeWhenRecvXwjData_ = null;
        return this;
      }

      public bool HasCCDelaySampling {
       get { return result.hasCCDelaySampling; }
      }
      public global::google.protobuf.UInt32Value CCDelaySampling {
        get { return result.CCDelaySampling; }
        set { SetCCDelaySampling(value); }
      }
      /// <summary>
      /// Null is rejected before any copy; field 15 then holds value and is marked present.
      /// </summary>
      public Builder SetCCDelaySampling(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCCDelaySampling = true;
        result.cCDelaySampling_ = value;
        return this;
      }
      /// <summary>
      /// Field 15 takes a built snapshot of builderForValue; later builder edits are not seen.
      /// </summary>
      public Builder SetCCDelaySampling(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCCDelaySampling = true;
        result.cCDelaySampling_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Field 15 is merged through UInt32Value's builder when a non-default value is held;
      /// otherwise value is stored directly.
      /// </summary>
      public Builder MergeCCDelaySampling(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCCDelaySampling &&
            result.cCDelaySampling_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.cCDelaySampling_ = global::google.protobuf.UInt32Value.CreateBuilder(result.cCDelaySampling_).MergeFrom(value).BuildPartial();
        } else {
          result.cCDelaySampling_ = value;
        }
        result.hasCCDelaySampling = true;
        return this;
      }
      /// <summary>
      /// Field 15 becomes absent, so WriteTo skips tag 122 and the getter returns
      /// UInt32Value.DefaultInstance.
      /// </summary>
      public Builder ClearCCDelaySampling() {
        PrepareBuilder();
        result.hasCCDelaySampling = false;
        result.cCDelaySampling_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
