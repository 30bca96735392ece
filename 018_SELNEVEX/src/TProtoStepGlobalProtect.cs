// Written in the style of the protobuf-csharp-port classes beside it (message TProtoStepGlobalProtect of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoStepGlobalProtect : pb::GeneratedMessage<TProtoStepGlobalProtect, TProtoStepGlobalProtect.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty instance that every "nothing set" check compares against by reference. It is
    /// made with the private constructor and frozen by MakeReadOnly, so its ThrowParam list cannot
    /// be added to. The Builder starts from it, and MergeFrom returns at once when handed it.
    /// </summary>
    private static readonly TProtoStepGlobalProtect defaultInstance = new TProtoStepGlobalProtect().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sort order because the stream MergeFrom looks them up with
    /// Array.BinarySearch. Index i here pairs with tag i in the next array, and WriteTo picks names
    /// by the same indexes, for example index 14 for ValidAuxChlCount. A new field needs its name
    /// inserted in sorted position and its tag at that same index.
    /// </summary>
    private static readonly string[] _tProtoStepGlobalProtectFieldNames = new string[] { "CCDisProtWhenCurZero", "CapRetentionRateCycle", "CycleStatics", "ExternalDevMapInfo", "FreeCurrH", "FreeCurrL", "ScramVoltLower", "ScramVoltUpper", "TempEarlyWarning", "TempLower", "TempUpper", "TempWarning", "ThrowParam", "VCdelayCurCutoffResume", "ValidAuxChlCount" };
    /// <summary>
    /// Each tag is the field number shifted left three bits, ORed with the wire type.
    /// ValidAuxChlCount is field 1 as a varint: 1*8+0 = 8. TempUpper is field 2, length-delimited:
    /// 2*8+2 = 18. ThrowParam is field 10: 10*8+2 = 82. These values must match the case labels in
    /// the Builder's stream MergeFrom.
    /// </summary>
    private static readonly uint[] _tProtoStepGlobalProtectFieldTags = new uint[] { 114, 122, 98, 90, 66, 74, 42, 34, 50, 26, 18, 58, 82, 106, 8 };
    public static TProtoStepGlobalProtect DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoStepGlobalProtect DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoStepGlobalProtect ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor and the accessor table below both live in StepInfo; the base class uses them
    /// for reflection-style access to fields by descriptor.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoStepGlobalProtect__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoStepGlobalProtect, TProtoStepGlobalProtect.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoStepGlobalProtect__FieldAccessorTable; }
    }

    /// <summary>
    /// Field 1 is the only plain scalar here. It keeps a separate has-flag because 0 is a valid
    /// value, so HasValidAuxChlCount, not the value, tells whether it was set or read from input.
    /// </summary>
    public const int ValidAuxChlCountFieldNumber = 1;
    private bool hasValidAuxChlCount;
    private uint validAuxChlCount_;
    public bool HasValidAuxChlCount {
      get { return hasValidAuxChlCount; }
    }
    [global::System.CLSCompliant(false)]
    public uint ValidAuxChlCount {
      get { return validAuxChlCount_; }
    }

    public const int TempUpperFieldNumber = 2;
    private bool hasTempUpper;
    /// <summary>
    /// Wrapper fields are held as references that stay null until set. The has-flag, not the null
    /// test, decides whether WriteTo and CalcSerializedSize include the field.
    /// </summary>
    private global::google.protobuf.FloatValue tempUpper_;
    public bool HasTempUpper {
      get { return hasTempUpper; }
    }
    public global::google.protobuf.FloatValue TempUpper {
      // Never returns null: an unset field reads as the shared FloatValue.DefaultInstance. Callers
      // must test HasTempUpper to tell "unset" apart from "set to an empty wrapper".
      get { return tempUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int TempLowerFieldNumber = 3;
    private bool hasTempLower;
    private global::google.protobuf.FloatValue tempLower_;
    public bool HasTempLower {
      get { return hasTempLower; }
    }
    public global::google.protobuf.FloatValue TempLower {
      get { return tempLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Fields 3 through 9 repeat the TempUpper pattern exactly: a has-flag, a nullable FloatValue
    /// reference, and a getter that falls back to FloatValue.DefaultInstance.
    /// </summary>
    public const int ScramVoltUpperFieldNumber = 4;
    private bool hasScramVoltUpper;
    private global::google.protobuf.FloatValue scramVoltUpper_;
    public bool HasScramVoltUpper {
      get { return hasScramVoltUpper; }
    }
    public global::google.protobuf.FloatValue ScramVoltUpper {
      get { return scramVoltUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int ScramVoltLowerFieldNumber = 5;
    private bool hasScramVoltLower;
    private global::google.protobuf.FloatValue scramVoltLower_;
    public bool HasScramVoltLower {
      get { return hasScramVoltLower; }
    }
    public global::google.protobuf.FloatValue ScramVoltLower {
      get { return scramVoltLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int TempEarlyWarningFieldNumber = 6;
    private bool hasTempEarlyWarning;
    private global::google.protobuf.FloatValue tempEarlyWarning_;
    public bool HasTempEarlyWarning {
      get { return hasTempEarlyWarning; }
    }
    public global::google.protobuf.FloatValue TempEarlyWarning {
      get { return tempEarlyWarning_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int TempWarningFieldNumber = 7;
    private bool hasTempWarning;
    private global::google.protobuf.FloatValue tempWarning_;
    public bool HasTempWarning {
      get { return hasTempWarning; }
    }
    public global::google.protobuf.FloatValue TempWarning {
      get { return tempWarning_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int FreeCurrHFieldNumber = 8;
    private bool hasFreeCurrH;
    private global::google.protobuf.FloatValue freeCurrH_;
    public bool HasFreeCurrH {
      get { return hasFreeCurrH; }
    }
    public global::google.protobuf.FloatValue FreeCurrH {
      get { return freeCurrH_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int FreeCurrLFieldNumber = 9;
    private bool hasFreeCurrL;
    private global::google.protobuf.FloatValue freeCurrL_;
    public bool HasFreeCurrL {
      get { return hasFreeCurrL; }
    }
    public global::google.protobuf.FloatValue FreeCurrL {
      get { return freeCurrL_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int ThrowParamFieldNumber = 10;
    /// <summary>
    /// The repeated field has no has-flag; an empty list means absent. The list starts mutable and
    /// is frozen by MakeReadOnly when the message is built. After that, changes through
    /// ThrowParamList are rejected by the list itself.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TStepThrowParam> throwParam_ = new pbc::PopsicleList<global::SELNEVEX.TStepThrowParam>();
    public scg::IList<global::SELNEVEX.TStepThrowParam> ThrowParamList {
      get { return throwParam_; }
    }
    public int ThrowParamCount {
      get { return throwParam_.Count; }
    }
    public global::SELNEVEX.TStepThrowParam GetThrowParam(int index) {
      // The index goes straight to the list. A value outside 0..ThrowParamCount-1 fails in the
      // list's indexer rather than returning a default element.
      return throwParam_[index];
    }

    public const int ExternalDevMapInfoFieldNumber = 11;
    private bool hasExternalDevMapInfo;
    private global::SELNEVEX.TExternalDevMapInfo externalDevMapInfo_;
    public bool HasExternalDevMapInfo {
      get { return hasExternalDevMapInfo; }
    }
    /// <summary>
    /// An unset field 11 reads as TExternalDevMapInfo.DefaultInstance, in the same way as the
    /// wrapper fields above.
    /// </summary>
    public global::SELNEVEX.TExternalDevMapInfo ExternalDevMapInfo {
      get { return externalDevMapInfo_ ?? global::SELNEVEX.TExternalDevMapInfo.DefaultInstance; }
    }

    public const int CycleStaticsFieldNumber = 12;
    private bool hasCycleStatics;
    private global::SELNEVEX.TCycleStatistics cycleStatics_;
    public bool HasCycleStatics {
      get { return hasCycleStatics; }
    }
    public global::SELNEVEX.TCycleStatistics CycleStatics {
      get { return cycleStatics_ ?? global::SELNEVEX.TCycleStatistics.DefaultInstance; }
    }

    public const int VCdelayCurCutoffResumeFieldNumber = 13;
    private bool hasVCdelayCurCutoffResume;
    /// <summary>
    /// Fields 13 and 15 hold UInt32Value wrappers and field 14 a BoolValue wrapper. Each is written
    /// as a nested length-delimited message with wire type 2, not as a raw varint like field 1.
    /// </summary>
    private global::google.protobuf.UInt32Value vCdelayCurCutoffResume_;
    public bool HasVCdelayCurCutoffResume {
      get { return hasVCdelayCurCutoffResume; }
    }
    public global::google.protobuf.UInt32Value VCdelayCurCutoffResume {
      get { return vCdelayCurCutoffResume_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int CCDisProtWhenCurZeroFieldNumber = 14;
    private bool hasCCDisProtWhenCurZero;
    private global::google.protobuf.BoolValue cCDisProtWhenCurZero_;
    public bool HasCCDisProtWhenCurZero {
      get { return hasCCDisProtWhenCurZero; }
    }
    public global::google.protobuf.BoolValue CCDisProtWhenCurZero {
      get { return cCDisProtWhenCurZero_ ?? global::google.protobuf.BoolValue.DefaultInstance; }
    }

    public const int CapRetentionRateCycleFieldNumber = 15;
    private bool hasCapRetentionRateCycle;
    private global::google.protobuf.UInt32Value capRetentionRateCycle_;
    public bool HasCapRetentionRateCycle {
      get { return hasCapRetentionRateCycle; }
    }
    public global::google.protobuf.UInt32Value CapRetentionRateCycle {
      get { return capRetentionRateCycle_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Always true: this type has no required fields, and the check does not look into the nested
    /// messages or the ThrowParam elements.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before anything is written, so the cached total is ready for
      // any later SerializedSize read.
      CalcSerializedSize();
      string[] field_names = _tProtoStepGlobalProtectFieldNames;
      // Fields are written in ascending field number, 1 through 15, whatever their place in the
      // alphabetical name table. Only fields whose has-flag is set are emitted, and the list only
      // when it is non-empty.
      if (hasValidAuxChlCount) {
        output.WriteUInt32(1, field_names[14], ValidAuxChlCount);
      }
      if (hasTempUpper) {
        output.WriteMessage(2, field_names[10], TempUpper);
      }
      if (hasTempLower) {
        output.WriteMessage(3, field_names[9], TempLower);
      }
      if (hasScramVoltUpper) {
        output.WriteMessage(4, field_names[7], ScramVoltUpper);
      }
      if (hasScramVoltLower) {
        output.WriteMessage(5, field_names[6], ScramVoltLower);
      }
      if (hasTempEarlyWarning) {
        output.WriteMessage(6, field_names[8], TempEarlyWarning);
      }
      if (hasTempWarning) {
        output.WriteMessage(7, field_names[11], TempWarning);
      }
      if (hasFreeCurrH) {
        output.WriteMessage(8, field_names[4], FreeCurrH);
      }
      if (hasFreeCurrL) {
        output.WriteMessage(9, field_names[5], FreeCurrL);
      }
      if (throwParam_.Count > 0) {
        // Each ThrowParam element goes out as its own length-delimited record with tag 82, in list
        // order. An empty list writes nothing, so parsing the output gives back an empty list.
        output.WriteMessageArray(10, field_names[12], throwParam_);
      }
      if (hasExternalDevMapInfo) {
        output.WriteMessage(11, field_names[3], ExternalDevMapInfo);
      }
      if (hasCycleStatics) {
        output.WriteMessage(12, field_names[2], CycleStatics);
      }
      if (hasVCdelayCurCutoffResume) {
        output.WriteMessage(13, field_names[13], VCdelayCurCutoffResume);
      }
      if (hasCCDisProtWhenCurZero) {
        output.WriteMessage(14, field_names[0], CCDisProtWhenCurZero);
      }
      if (hasCapRetentionRateCycle) {
        output.WriteMessage(15, field_names[1], CapRetentionRateCycle);
      }
      // Unknown fields kept from an earlier parse are written after the known ones. Data from
      // fields this type does not know therefore survives a parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not computed yet". Any real size is zero or more; a message with no fields and no
    /// unknown fields has size 0.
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
    /// Adds, for each field that is set, the tag length plus the payload. For example,
    /// ComputeUInt32Size(1, 300) counts one tag byte and a two-byte varint for 300, giving 3.
    /// Message fields also count their length prefix. The total is cached and never recomputed, so
    /// it only matches while the fields stay unchanged.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasValidAuxChlCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ValidAuxChlCount);
      }
      if (hasTempUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, TempUpper);
      }
      if (hasTempLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, TempLower);
      }
      if (hasScramVoltUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, ScramVoltUpper);
      }
      if (hasScramVoltLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, ScramVoltLower);
      }
      if (hasTempEarlyWarning) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, TempEarlyWarning);
      }
      if (hasTempWarning) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, TempWarning);
      }
      if (hasFreeCurrH) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, FreeCurrH);
      }
      if (hasFreeCurrL) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, FreeCurrL);
      }
      // Every element adds its own tag and length prefix, so three elements cost three tags. The
      // list is counted even when empty, adding 0.
      foreach (global::SELNEVEX.TStepThrowParam element in ThrowParamList) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, element);
      }
      if (hasExternalDevMapInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, ExternalDevMapInfo);
      }
      if (hasCycleStatics) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, CycleStatics);
      }
      if (hasVCdelayCurCutoffResume) {
        size += pb::CodedOutputStream.ComputeMessageSize(13, VCdelayCurCutoffResume);
      }
      if (hasCCDisProtWhenCurZero) {
        size += pb::CodedOutputStream.ComputeMessageSize(14, CCDisProtWhenCurZero);
      }
      if (hasCapRetentionRateCycle) {
        size += pb::CodedOutputStream.ComputeMessageSize(15, CapRetentionRateCycle);
      }
      // Unknown fields count toward the size too, matching the last step of WriteTo.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload uses a fresh Builder, merges the input and calls BuildParsed, which
    /// freezes the result. The registry overloads only pass the registry down to nested reads.
    /// </summary>
    public static TProtoStepGlobalProtect ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoStepGlobalProtect ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoStepGlobalProtect ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoStepGlobalProtect ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoStepGlobalProtect ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoStepGlobalProtect ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoStepGlobalProtect ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoStepGlobalProtect ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Expects a length prefix before the message bytes, so it reads exactly one message from a
    /// stream that holds several in sequence.
    /// </summary>
    public static TProtoStepGlobalProtect ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoStepGlobalProtect ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Only the list needs freezing: the other fields are private and changed only by Builder,
    /// which copies the instance before changing a frozen one.
    /// </summary>
    private TProtoStepGlobalProtect MakeReadOnly() {
      throwParam_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// ToBuilder does not copy at once; the new builder shares this instance until its first
    /// change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoStepGlobalProtect prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from the default-instance initializer or from a Builder.
    /// </summary>
    private TProtoStepGlobalProtect() { }
    static TProtoStepGlobalProtect() {
      // The comparison result is discarded; its only effect is reading StepInfo.Descriptor. That
      // runs StepInfo's static initializer, which supplies the descriptor and accessor table
      // returned by Descriptor and InternalFieldAccessors.
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoStepGlobalProtect, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// A new builder points at the shared default instance and marks it read-only, so nothing is
      /// allocated until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the prototype instead of copying it. Because the result is marked read-only, the
      /// first change copies it first and the prototype message is left unaltered.
      /// </summary>
      internal Builder(TProtoStepGlobalProtect cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with a built or default message. Every member that changes the
      /// message calls PrepareBuilder, which clears this flag by copying.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoStepGlobalProtect result;

      /// <summary>
      /// Copy-on-write step: when result is shared, a new empty instance replaces it and the old
      /// contents are merged in. For example, CreateBuilder(m).SetValidAuxChlCount(5) leaves m
      /// untouched and yields an instance holding m's fields plus the value 5. The flag is cleared
      /// before MergeFrom, so that MergeFrom's own PrepareBuilder call does not copy again.
      /// </summary>
      private TProtoStepGlobalProtect PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoStepGlobalProtect original = result;
          result = new TProtoStepGlobalProtect();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Base-class operations that change the message reach it through this property, so they
      /// trigger the same copy-on-write step.
      /// </summary>
      protected override TProtoStepGlobalProtect MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops every field by pointing back at the default instance instead of clearing each one.
      /// This also detaches the builder from any message it built earlier.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared with the clone as well. A private result that is still
      /// changing is copied through MergeFrom, so the two builders never change the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoStepGlobalProtect.Descriptor; }
      }

      public override TProtoStepGlobalProtect DefaultInstanceForType {
        get { return TProtoStepGlobalProtect.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result and hands it out. The builder keeps the reference but marks it read-only,
      /// so any later change copies first and the returned message stays fixed. A second call
      /// without changes returns the same instance.
      /// </summary>
      public override TProtoStepGlobalProtect BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this exact type take the field-by-field path below; any other IMessage is
      /// passed to the base class's merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoStepGlobalProtect) {
          return MergeFrom((TProtoStepGlobalProtect) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoStepGlobalProtect other) {
        // This is a reference test only: merging the shared default instance does nothing. A
        // separate empty instance still runs the steps below, which then change nothing but
        // unknown fields.
        if (other == TProtoStepGlobalProtect.DefaultInstance) return this;
        PrepareBuilder();
        // Scalars are overwritten, sub-messages merged and lists appended. For example, with
        // ValidAuxChlCount 7 and ThrowParam [a] here, and 3 and [b, c] in other, the result holds
        // 3 and [a, b, c].
        if (other.HasValidAuxChlCount) {
          ValidAuxChlCount = other.ValidAuxChlCount;
        }
        if (other.HasTempUpper) {
          MergeTempUpper(other.TempUpper);
        }
        if (other.HasTempLower) {
          MergeTempLower(other.TempLower);
        }
        if (other.HasScramVoltUpper) {
          MergeScramVoltUpper(other.ScramVoltUpper);
        }
        if (other.HasScramVoltLower) {
          MergeScramVoltLower(other.ScramVoltLower);
        }
        if (other.HasTempEarlyWarning) {
          MergeTempEarlyWarning(other.TempEarlyWarning);
        }
        if (other.HasTempWarning) {
          MergeTempWarning(other.TempWarning);
        }
        if (other.HasFreeCurrH) {
          MergeFreeCurrH(other.FreeCurrH);
        }
        if (other.HasFreeCurrL) {
          MergeFreeCurrL(other.FreeCurrL);
        }
        if (other.throwParam_.Count != 0) {
          // Other's elements go after the existing ones, and duplicates are kept.
          result.throwParam_.Add(other.throwParam_);
        }
        if (other.HasExternalDevMapInfo) {
          MergeExternalDevMapInfo(other.ExternalDevMapInfo);
        }
        if (other.HasCycleStatics) {
          MergeCycleStatics(other.CycleStatics);
        }
        if (other.HasVCdelayCurCutoffResume) {
          MergeVCdelayCurCutoffResume(other.VCdelayCurCutoffResume);
        }
        if (other.HasCCDisProtWhenCurZero) {
          MergeCCDisProtWhenCurZero(other.CCDisProtWhenCurZero);
        }
        if (other.HasCapRetentionRateCycle) {
          MergeCapRetentionRateCycle(other.CapRetentionRateCycle);
        }
        // Unknown fields of other are merged into this builder's set as well, so they are written
        // out again later.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        // Parsing without a registry uses ExtensionRegistry.Empty.
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag arrives. Each known tag fills its
      /// field, and everything else is kept as an unknown field.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // The unknown-field builder is created lazily from the current UnknownFields. Data already
        // held survives, and input with no unknown tags allocates nothing.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from inputs that name fields instead of numbering them.
          // The name is mapped to its tag by binary search over the sorted names. For example,
          // "TempLower" is at index 9, giving tag 26, which the switch reads as field 3.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoStepGlobalProtectFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoStepGlobalProtectFieldTags[field_ordinal];
            else {
              // A name not found in the table is kept as an unknown field, and the loop continues
              // without reaching the switch.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag that reaches here has no usable name, which is not valid input, so
            // parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it was read as a group inside another.
              // Unknown fields gathered so far are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any tag not listed is stored rather than dropped. This includes a known field
              // number with an unexpected wire type, such as field 1 arriving as tag 10.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32 writes straight into the field, and its return value becomes the
              // has-flag.
              result.hasValidAuxChlCount = input.ReadUInt32(ref result.validAuxChlCount_);
              break;
            }
            case 18: {
              // If field 2 was already read earlier in the same input, the new occurrence is
              // merged into the existing value rather than replacing it, as the protobuf wire
              // format specifies for repeated occurrences of a message field.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasTempUpper) {
                subBuilder.MergeFrom(TempUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the Builder property calls SetTempUpper, which sets
              // hasTempUpper. BuildPartial does not check the nested value's initialization.
              TempUpper = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasTempLower) {
                subBuilder.MergeFrom(TempLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TempLower = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              // Same read-and-merge steps for field 4, tag 34; the pattern continues unchanged
              // through field 9, tag 74.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasScramVoltUpper) {
                subBuilder.MergeFrom(ScramVoltUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ScramVoltUpper = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasScramVoltLower) {
                subBuilder.MergeFrom(ScramVoltLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ScramVoltLower = subBuilder.BuildPartial();
              break;
            }
            case 50: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasTempEarlyWarning) {
                subBuilder.MergeFrom(TempEarlyWarning);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TempEarlyWarning = subBuilder.BuildPartial();
              break;
            }
            case 58: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasTempWarning) {
                subBuilder.MergeFrom(TempWarning);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TempWarning = subBuilder.BuildPartial();
              break;
            }
            case 66: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasFreeCurrH) {
                subBuilder.MergeFrom(FreeCurrH);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FreeCurrH = subBuilder.BuildPartial();
              break;
            }
            case 74: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasFreeCurrL) {
                subBuilder.MergeFrom(FreeCurrL);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FreeCurrL = subBuilder.BuildPartial();
              break;
            }
            case 82: {
              // Each occurrence of tag 82 appends to the list; new elements are never merged into
              // existing ones.
              input.ReadMessageArray(tag, field_name, result.throwParam_, global::SELNEVEX.TStepThrowParam.DefaultInstance, extensionRegistry);
              break;
            }
            case 90: {
              // Field 11 follows the same merge-on-repeat rule, using TExternalDevMapInfo's own
              // builder.
              global::SELNEVEX.TExternalDevMapInfo.Builder subBuilder = global::SELNEVEX.TExternalDevMapInfo.CreateBuilder();
              if (result.hasExternalDevMapInfo) {
                subBuilder.MergeFrom(ExternalDevMapInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ExternalDevMapInfo = subBuilder.BuildPartial();
              break;
            }
            case 98: {
              // Field 12, tag 98, merges through TCycleStatistics's builder when an earlier
              // occurrence was already read.
              global::SELNEVEX.TCycleStatistics.Builder subBuilder = global::SELNEVEX.TCycleStatistics.CreateBuilder();
              if (result.hasCycleStatics) {
                subBuilder.MergeFrom(CycleStatics);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CycleStatics = subBuilder.BuildPartial();
              break;
            }
            case 106: {
              // Field 13 is a UInt32Value wrapper read as a nested message, not as a bare varint
              // like case 8.
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasVCdelayCurCutoffResume) {
                subBuilder.MergeFrom(VCdelayCurCutoffResume);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VCdelayCurCutoffResume = subBuilder.BuildPartial();
              break;
            }
            case 114: {
              // Field 14, tag 114, is a BoolValue wrapper with the same merge-on-repeat rule.
              global::google.protobuf.BoolValue.Builder subBuilder = global::google.protobuf.BoolValue.CreateBuilder();
              if (result.hasCCDisProtWhenCurZero) {
                subBuilder.MergeFrom(CCDisProtWhenCurZero);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CCDisProtWhenCurZero = subBuilder.BuildPartial();
              break;
            }
            case 122: {
              // Last known case: field 15, tag 122. A new field needs a case here as well as
              // entries in both static tables.
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasCapRetentionRateCycle) {
                subBuilder.MergeFrom(CapRetentionRateCycle);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CapRetentionRateCycle = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Stores unknown fields when the input simply ends without an end-group tag.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder getters read result directly. Only setters, merges and clears call PrepareBuilder,
      /// so reading never forces a copy.
      /// </summary>
      public bool HasValidAuxChlCount {
        get { return result.hasValidAuxChlCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint ValidAuxChlCount {
        get { return result.ValidAuxChlCount; }
        set { SetValidAuxChlCount(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetValidAuxChlCount(uint value) {
        PrepareBuilder();
        result.hasValidAuxChlCount = true;
        result.validAuxChlCount_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to 0 and clears the flag, so field 1 is left out of the output.
      /// </summary>
      public Builder ClearValidAuxChlCount() {
        PrepareBuilder();
        result.hasValidAuxChlCount = false;
        result.validAuxChlCount_ = 0;
        return this;
      }

      public bool HasTempUpper {
       get { return result.hasTempUpper; }
      }
      public global::google.protobuf.FloatValue TempUpper {
        get { return result.TempUpper; }
        set { SetTempUpper(value); }
      }
      public Builder SetTempUpper(global::google.protobuf.FloatValue value) {
        // Null is rejected before PrepareBuilder runs, so a failing call leaves the builder and
        // any shared instance as they were.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTempUpper = true;
        result.tempUpper_ = value;
        return this;
      }
      /// <summary>
      /// Stores the message that builderForValue.Build() returns at this moment; the builder passed
      /// in is not kept.
      /// </summary>
      public Builder SetTempUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTempUpper = true;
        result.tempUpper_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into the existing value only when one is set and is not the shared default
      /// instance; otherwise value is stored as given. The existing value is not changed in place:
      /// a merged copy replaces it.
      /// </summary>
      public Builder MergeTempUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTempUpper &&
            result.tempUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.tempUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.tempUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.tempUpper_ = value;
        }
        result.hasTempUpper = true;
        return this;
      }
      /// <summary>
      /// Sets the reference back to null, so the getter falls back to FloatValue.DefaultInstance
      /// and WriteTo skips field 2.
      /// </summary>
      public Builder ClearTempUpper() {
        PrepareBuilder();
        result.hasTempUpper = false;
        result.tempUpper_ = null;
        return this;
      }

      public bool HasTempLower {
       get { return result.hasTempLower; }
      }
      public global::google.protobuf.FloatValue TempLower {
        get { return result.TempLower; }
        set { SetTempLower(value); }
      }
      public Builder SetTempLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTempLower = true;
        result.tempLower_ = value;
        return this;
      }
      public Builder SetTempLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTempLower = true;
        result.tempLower_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same rule as MergeTempUpper, applied to field 3. MergeFrom(TProtoStepGlobalProtect) calls
      /// it whenever the other message has TempLower set.
      /// </summary>
      public Builder MergeTempLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTempLower &&
            result.tempLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.tempLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.tempLower_).MergeFrom(value).BuildPartial();
        } else {
          result.tempLower_ = value;
        }
        result.hasTempLower = true;
        return this;
      }
      /// <summary>
      /// After this, HasTempLower is false and TempLower reads as the default wrapper.
      /// </summary>
      public Builder ClearTempLower() {
        PrepareBuilder();
        result.hasTempLower = false;
        result.tempLower_ = null;
        return this;
      }

      public bool HasScramVoltUpper {
       get { return result.hasScramVoltUpper; }
      }
      public global::google.protobuf.FloatValue ScramVoltUpper {
        get { return result.ScramVoltUpper; }
        set { SetScramVoltUpper(value); }
      }
      public Builder SetScramVoltUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasScramVoltUpper = true;
        result.scramVoltUpper_ = value;
        return this;
      }
      public Builder SetScramVoltUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasScramVoltUpper = true;
        result.scramVoltUpper_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merge for field 4. A value that is the shared default instance is replaced outright
      /// instead of merged into.
      /// </summary>
      public Builder MergeScramVoltUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasScramVoltUpper &&
            result.scramVoltUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.scramVoltUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.scramVoltUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.scramVoltUpper_ = value;
        }
        result.hasScramVoltUpper = true;
        return this;
      }
      public Builder ClearScramVoltUpper() {
        PrepareBuilder();
        result.hasScramVoltUpper = false;
        result.scramVoltUpper_ = null;
        return this;
      }

      public bool HasScramVoltLower {
       get { return result.hasScramVoltLower; }
      }
      public global::google.protobuf.FloatValue ScramVoltLower {
        get { return result.ScramVoltLower; }
        set { SetScramVoltLower(value); }
      }
      public Builder SetScramVoltLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasScramVoltLower = true;
        result.scramVoltLower_ = value;
        return this;
      }
      public Builder SetScramVoltLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasScramVoltLower = true;
        result.scramVoltLower_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merge for field 5, with the same has-flag and default-instance test as the other wrapper
      /// fields.
      /// </summary>
      public Builder MergeScramVoltLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasScramVoltLower &&
            result.scramVoltLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.scramVoltLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.scramVoltLower_).MergeFrom(value).BuildPartial();
        } else {
          result.scramVoltLower_ = value;
        }
        result.hasScramVoltLower = true;
        return this;
      }
      public Builder ClearScramVoltLower() {
        PrepareBuilder();
        result.hasScramVoltLower = false;
        result.scramVoltLower_ = null;
        return this;
      }

      public bool HasTempEarlyWarning {
       get { return result.hasTempEarlyWarning; }
      }
      public global::google.protobuf.FloatValue TempEarlyWarning {
        get { return result.TempEarlyWarning; }
        set { SetTempEarlyWarning(value); }
      }
      public Builder SetTempEarlyWarning(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTempEarlyWarning = true;
        result.tempEarlyWarning_ = value;
        return this;
      }
      public Builder SetTempEarlyWarning(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTempEarlyWarning = true;
        result.tempEarlyWarning_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merge for field 6. The has-flag ends up true even when value is itself an empty wrapper.
      /// </summary>
      public Builder MergeTempEarlyWarning(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTempEarlyWarning &&
            result.tempEarlyWarning_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.tempEarlyWarning_ = global::google.protobuf.FloatValue.CreateBuilder(result.tempEarlyWarning_).MergeFrom(value).BuildPartial();
        } else {
          result.tempEarlyWarning_ = value;
        }
        result.hasTempEarlyWarning = true;
        return this;
      }
      public Builder ClearTempEarlyWarning() {
        PrepareBuilder();
        result.hasTempEarlyWarning = false;
        result.tempEarlyWarning_ = null;
        return this;
      }

      public bool HasTempWarning {
       get { return result.hasTempWarning; }
      }
      public global::google.protobuf.FloatValue TempWarning {
        get { return result.TempWarning; }
        set { SetTempWarning(value); }
      }
      public Builder SetTempWarning(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTempWarning = true;
        result.tempWarning_ = value;
        return this;
      }
      public Builder SetTempWarning(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTempWarning = true;
        result.tempWarning_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merge for field 7; this is also the path MergeFrom takes for other.TempWarning.
      /// </summary>
      public Builder MergeTempWarning(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTempWarning &&
            result.tempWarning_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.tempWarning_ = global::google.protobuf.FloatValue.CreateBuilder(result.tempWarning_).MergeFrom(value).BuildPartial();
        } else {
          result.tempWarning_ = value;
        }
        result.hasTempWarning = true;
        return this;
      }
      public Builder ClearTempWarning() {
        PrepareBuilder();
        result.hasTempWarning = false;
        result.tempWarning_ = null;
        return this;
      }

      public bool HasFreeCurrH {
       get { return result.hasFreeCurrH; }
      }
      public global::google.protobuf.FloatValue FreeCurrH {
        get { return result.FreeCurrH; }
        set { SetFreeCurrH(value); }
      }
      public Builder SetFreeCurrH(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFreeCurrH = true;
        result.freeCurrH_ = value;
        return this;
      }
      public Builder SetFreeCurrH(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFreeCurrH = true;
        result.freeCurrH_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merge for field 8, combining an existing FreeCurrH with value through a FloatValue
      /// builder.
      /// </summary>
      public Builder MergeFreeCurrH(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFreeCurrH &&
            result.freeCurrH_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.freeCurrH_ = global::google.protobuf.FloatValue.CreateBuilder(result.freeCurrH_).MergeFrom(value).BuildPartial();
        } else {
          result.freeCurrH_ = value;
        }
        result.hasFreeCurrH = true;
        return this;
      }
      public Builder ClearFreeCurrH() {
        PrepareBuilder();
        result.hasFreeCurrH = false;
        result.freeCurrH_ = null;
        return this;
      }

      public bool HasFreeCurrL {
       get { return result.hasFreeCurrL; }
      }
      public global::google.protobuf.FloatValue FreeCurrL {
        get { return result.FreeCurrL; }
        set { SetFreeCurrL(value); }
      }
      public Builder SetFreeCurrL(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFreeCurrL = true;
        result.freeCurrL_ = value;
        return this;
      }
      public Builder SetFreeCurrL(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFreeCurrL = true;
        result.freeCurrL_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merge for field 9, the last FloatValue field.
      /// </summary>
      public Builder MergeFreeCurrL(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFreeCurrL &&
            result.freeCurrL_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.freeCurrL_ = global::google.protobuf.FloatValue.CreateBuilder(result.freeCurrL_).MergeFrom(value).BuildPartial();
        } else {
          result.freeCurrL_ = value;
        }
        result.hasFreeCurrL = true;
        return this;
      }
      public Builder ClearFreeCurrL() {
        PrepareBuilder();
        result.hasFreeCurrL = false;
        result.freeCurrL_ = null;
        return this;
      }

      /// <summary>
      /// Returns the builder's own list after copy-on-write, so changes made through it change this
      /// builder's result. This is the list that BuildPartial later freezes, so writes through a
      /// reference kept past building are rejected.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TStepThrowParam> ThrowParamList {
        get { return PrepareBuilder().throwParam_; }
      }
      /// <summary>
      /// Reads result without copying, so on a fresh builder it counts the shared instance's list.
      /// </summary>
      public int ThrowParamCount {
        get { return result.ThrowParamCount; }
      }
      public global::SELNEVEX.TStepThrowParam GetThrowParam(int index) {
        return result.GetThrowParam(index);
      }
      /// <summary>
      /// Replaces an element in place; index must lie within 0..ThrowParamCount-1.
      /// </summary>
      public Builder SetThrowParam(int index, global::SELNEVEX.TStepThrowParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.throwParam_[index] = value;
        return this;
      }
      public Builder SetThrowParam(int index, global::SELNEVEX.TStepThrowParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // The element stored is the message Build() returns now; later changes to builderForValue
        // do not reach the list.
        result.throwParam_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddThrowParam(global::SELNEVEX.TStepThrowParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.throwParam_.Add(value);
        return this;
      }
      public Builder AddThrowParam(global::SELNEVEX.TStepThrowParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.throwParam_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends all values in their enumeration order after the existing elements.
      /// </summary>
      public Builder AddRangeThrowParam(scg::IEnumerable<global::SELNEVEX.TStepThrowParam> values) {
        PrepareBuilder();
        result.throwParam_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only the builder's own list. A message built earlier keeps its elements because
      /// PrepareBuilder copied first.
      /// </summary>
      public Builder ClearThrowParam() {
        PrepareBuilder();
        result.throwParam_.Clear();
        return this;
      }

      public bool HasExternalDevMapInfo {
       get { return result.hasExternalDevMapInfo; }
      }
      public global::SELNEVEX.TExternalDevMapInfo ExternalDevMapInfo {
        get { return result.ExternalDevMapInfo; }
        set { SetExternalDevMapInfo(value); }
      }
      public Builder SetExternalDevMapInfo(global::SELNEVEX.TExternalDevMapInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExternalDevMapInfo = true;
        result.externalDevMapInfo_ = value;
        return this;
      }
      public Builder SetExternalDevMapInfo(global::SELNEVEX.TExternalDevMapInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasExternalDevMapInfo = true;
        result.externalDevMapInfo_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merge for field 11 goes through TExternalDevMapInfo's builder when a non-default value is
      /// already present.
      /// </summary>
      public Builder MergeExternalDevMapInfo(global::SELNEVEX.TExternalDevMapInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasExternalDevMapInfo &&
            result.externalDevMapInfo_ != global::SELNEVEX.TExternalDevMapInfo.DefaultInstance) {
            result.externalDevMapInfo_ = global::SELNEVEX.TExternalDevMapInfo.CreateBuilder(result.externalDevMapInfo_).MergeFrom(value).BuildPartial();
        } else {
          result.externalDevMapInfo_ = value;
        }
        result.hasExternalDevMapInfo = true;
        return this;
      }
      public Builder ClearExternalDevMapInfo() {
        PrepareBuilder();
        result.hasExternalDevMapInfo = false;
        result.externalDevMapInfo_ = null;
        return this;
      }

      public bool HasCycleStatics {
       get { return result.hasCycleStatics; }
      }
      public global::SELNEVEX.TCycleStatistics CycleStatics {
        get { return result.CycleStatics; }
        set { SetCycleStatics(value); }
      }
      public Builder SetCycleStatics(global::SELNEVEX.TCycleStatistics value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCycleStatics = true;
        result.cycleStatics_ = value;
        return this;
      }
      public Builder SetCycleStatics(global::SELNEVEX.TCycleStatistics.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCycleStatics = true;
        result.cycleStatics_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merge for field 12; an unset or default CycleStatics is simply replaced by value.
      /// </summary>
      public Builder MergeCycleStatics(global::SELNEVEX.TCycleStatistics value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCycleStatics &&
            result.cycleStatics_ != global::SELNEVEX.TCycleStatistics.DefaultInstance) {
            result.cycleStatics_ = global::SELNEVEX.TCycleStatistics.CreateBuilder(result.cycleStatics_).MergeFrom(value).BuildPartial();
        } else {
          result.cycleStatics_ = value;
        }
        result.hasCycleStatics = true;
        return this;
      }
      public Builder ClearCycleStatics() {
        PrepareBuilder();
        result.hasCycleStatics = false;
        result.cycleStatics_ = null;
        return this;
      }

      public bool HasVCdelayCurCutoffResume {
       get { return result.hasVCdelayCurCutoffResume; }
      }
      public global::google.protobuf.UInt32Value VCdelayCurCutoffResume {
        get { return result.VCdelayCurCutoffResume; }
        set { SetVCdelayCurCutoffResume(value); }
      }
      public Builder SetVCdelayCurCutoffResume(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVCdelayCurCutoffResume = true;
        result.vCdelayCurCutoffResume_ = value;
        return this;
      }
      public Builder SetVCdelayCurCutoffResume(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVCdelayCurCutoffResume = true;
        result.vCdelayCurCutoffResume_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merge for field 13. UInt32Value's own merge decides how the two wrappers combine.
      /// </summary>
      public Builder MergeVCdelayCurCutoffResume(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVCdelayCurCutoffResume &&
            result.vCdelayCurCutoffResume_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.vCdelayCurCutoffResume_ = global::google.protobuf.UInt32Value.CreateBuilder(result.vCdelayCurCutoffResume_).MergeFrom(value).BuildPartial();
        } else {
          result.vCdelayCurCutoffResume_ = value;
        }
        result.hasVCdelayCurCutoffResume = true;
        return this;
      }
      public Builder ClearVCdelayCurCutoffResume() {
        PrepareBuilder();
        result.hasVCdelayCurCutoffResume = false;
        result.vCdelayCurCutoffResume_ = null;
        return this;
      }

      public bool HasCCDisProtWhenCurZero {
       get { return result.hasCCDisProtWhenCurZero; }
      }
      public global::google.protobuf.BoolValue CCDisProtWhenCurZero {
        get { return result.CCDisProtWhenCurZero; }
        set { SetCCDisProtWhenCurZero(value); }
      }
      public Builder SetCCDisProtWhenCurZero(global::google.protobuf.BoolValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCCDisProtWhenCurZero = true;
        result.cCDisProtWhenCurZero_ = value;
        return this;
      }
      public Builder SetCCDisProtWhenCurZero(global::google.protobuf.BoolValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCCDisProtWhenCurZero = true;
        result.cCDisProtWhenCurZero_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merge for field 14. BoolValue's own merge decides how the two wrappers combine.
      /// </summary>
      public Builder MergeCCDisProtWhenCurZero(global::google.protobuf.BoolValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCCDisProtWhenCurZero &&
            result.cCDisProtWhenCurZero_ != global::google.protobuf.BoolValue.DefaultInstance) {
            result.cCDisProtWhenCurZero_ = global::google.protobuf.BoolValue.CreateBuilder(result.cCDisProtWhenCurZero_).MergeFrom(value).BuildPartial();
        } else {
          result.cCDisProtWhenCurZero_ = value;
        }
        result.hasCCDisProtWhenCurZero = true;
        return this;
      }
      public Builder ClearCCDisProtWhenCurZero() {
        PrepareBuilder();
        result.hasCCDisProtWhenCurZero = false;
        result.cCDisProtWhenCurZero_ = null;
        return this;
      }

      public bool HasCapRetentionRateCycle {
       get { return result.hasCapRetentionRateCycle; }
      }
      public global::google.protobuf.UInt32Value CapRetentionRateCycle {
        get { return result.CapRetentionRateCycle; }
        set { SetCapRetentionRateCycle(value); }
      }
      public Builder SetCapRetentionRateCycle(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCapRetentionRateCycle = true;
        result.capRetentionRateCycle_ = value;
        return this;
      }
      public Builder SetCapRetentionRateCycle(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCapRetentionRateCycle = true;
        result.capRetentionRateCycle_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merge for field 15, the last field that MergeFrom(TProtoStepGlobalProtect) visits before
      /// unknown fields.
      /// </summary>
      public Builder MergeCapRetentionRateCycle(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCapRetentionRateCycle &&
            result.capRetentionRateCycle_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.capRetentionRateCycle_ = global::google.protobuf.UInt32Value.CreateBuilder(result.capRetentionRateCycle_).MergeFrom(value).BuildPartial();
        } else {
          result.capRetentionRateCycle_ = value;
        }
        result.hasCapRetentionRateCycle = true;
        return this;
      }
      /// <summary>
      /// Clears field 15. HasCapRetentionRateCycle becomes false and the getter returns
      /// UInt32Value.DefaultInstance.
      /// </summary>
      public Builder ClearCapRetentionRateCycle() {
        PrepareBuilder();
        result.hasCapRetentionRateCycle = false;
        result.capRetentionRateCycle_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
