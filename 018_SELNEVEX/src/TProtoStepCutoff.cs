// Written in the style of the protobuf-csharp-port classes beside it (message TProtoStepCutoff of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoStepCutoff : pb::GeneratedMessage<TProtoStepCutoff, TProtoStepCutoff.Builder>, global::SELNEVEX.ProtoInterface {
    private static readonly TProtoStepCutoff defaultInstance = new TProtoStepCutoff().MakeReadOnly();
    /// <summary>
    /// Field names sorted in ordinal order so the parse loop can search them with
    /// Array.BinarySearch and StringComparer.Ordinal. "DVdt" sorts before "DetalVol" because 'V'
    /// (86) precedes 'e' (101) ordinally. WriteTo also picks names from here by fixed index, so
    /// reordering this array breaks both the search and those indices.
    /// </summary>
    private static readonly string[] _tProtoStepCutoffFieldNames = new string[] { "AbsEndTime", "AuxTempLower", "AuxTempUpper", "AuxVolLower", "AuxVolUpper", "Capacity", "Current", "CutoffCRate", "DVdt", "DetalVol", "Energy", "HasVolBefStart", "PulseVolLower", "SOCCutOff", "Time", "Voltage" };
    /// <summary>
    /// Wire tags kept parallel to the names above: entry i is the tag for name i, computed as
    /// (field number &lt;&lt; 3) | wire type. For AbsEndTime at index 0 that gives (15 &lt;&lt; 3)
    /// | 2 = 122. For HasVolBefStart at index 11 it gives (8 &lt;&lt; 3) | 0 = 64, because a bool
    /// travels as a varint.
    /// </summary>
    private static readonly uint[] _tProtoStepCutoffFieldTags = new uint[] { 122, 82, 74, 98, 90, 34, 10, 114, 130, 50, 42, 64, 58, 106, 26, 18 };
    /// <summary>
    /// The shared empty message. Parsing, building and clearing all start from this instance, and
    /// MergeFrom compares against it by reference to skip work.
    /// </summary>
    public static TProtoStepCutoff DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoStepCutoff DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoStepCutoff ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor lives in the StepInfo tables. The static constructor below touches
    /// StepInfo.Descriptor, so those tables exist before this getter is first read.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoStepCutoff__Descriptor; }
    }

    /// <summary>
    /// Accessors the library base class uses for field access by descriptor rather than by
    /// property. Like the descriptor, they are held by StepInfo.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<TProtoStepCutoff, TProtoStepCutoff.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoStepCutoff__FieldAccessorTable; }
    }

    /// <summary>
    /// Field 1 is a wrapped float. It goes on the wire as tag (1 &lt;&lt; 3) | 2 = 10, the
    /// length-delimited type that every nested message in this class uses.
    /// </summary>
    public const int CurrentFieldNumber = 1;
    /// <summary>
    /// The presence flag is kept apart from the reference. WriteTo, CalcSerializedSize and
    /// MergeFrom test only this flag, while current_ stays null whenever the field is unset.
    /// </summary>
    private bool hasCurrent;
    private global::google.protobuf.FloatValue current_;
    public bool HasCurrent {
      get { return hasCurrent; }
    }
    /// <summary>
    /// Never returns null: an unset field reads as FloatValue.DefaultInstance. Callers must test
    /// HasCurrent to tell an absent field from one that is present but empty.
    /// </summary>
    public global::google.protobuf.FloatValue Current {
      get { return current_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 2 uses tag (2 &lt;&lt; 3) | 2 = 18 and is stored and read the same way as Current.
    /// </summary>
    public const int VoltageFieldNumber = 2;
    private bool hasVoltage;
    private global::google.protobuf.FloatValue voltage_;
    public bool HasVoltage {
      get { return hasVoltage; }
    }
    public global::google.protobuf.FloatValue Voltage {
      get { return voltage_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 3 wraps an unsigned 64-bit value rather than a float; its tag is (3 &lt;&lt; 3) | 2 =
    /// 26.
    /// </summary>
    public const int TimeFieldNumber = 3;
    private bool hasTime;
    private global::google.protobuf.UInt64Value time_;
    public bool HasTime {
      get { return hasTime; }
    }
    public global::google.protobuf.UInt64Value Time {
      get { return time_ ?? global::google.protobuf.UInt64Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 4 wraps a double; its tag is (4 &lt;&lt; 3) | 2 = 34. Field 5 below uses the same
    /// wrapper type.
    /// </summary>
    public const int CapacityFieldNumber = 4;
    private bool hasCapacity;
    private global::google.protobuf.DoubleValue capacity_;
    public bool HasCapacity {
      get { return hasCapacity; }
    }
    public global::google.protobuf.DoubleValue Capacity {
      get { return capacity_ ?? global::google.protobuf.DoubleValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 5 uses tag (5 &lt;&lt; 3) | 2 = 42.
    /// </summary>
    public const int EnergyFieldNumber = 5;
    private bool hasEnergy;
    private global::google.protobuf.DoubleValue energy_;
    public bool HasEnergy {
      get { return hasEnergy; }
    }
    public global::google.protobuf.DoubleValue Energy {
      get { return energy_ ?? global::google.protobuf.DoubleValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 6 uses tag (6 &lt;&lt; 3) | 2 = 50.
    /// </summary>
    public const int DetalVolFieldNumber = 6;
    private bool hasDetalVol;
    private global::google.protobuf.FloatValue detalVol_;
    public bool HasDetalVol {
      get { return hasDetalVol; }
    }
    public global::google.protobuf.FloatValue DetalVol {
      get { return detalVol_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 7 uses tag (7 &lt;&lt; 3) | 2 = 58.
    /// </summary>
    public const int PulseVolLowerFieldNumber = 7;
    private bool hasPulseVolLower;
    private global::google.protobuf.FloatValue pulseVolLower_;
    public bool HasPulseVolLower {
      get { return hasPulseVolLower; }
    }
    public global::google.protobuf.FloatValue PulseVolLower {
      get { return pulseVolLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 8 is the only bare scalar in the message. It is a bool encoded as a varint, so its tag
    /// is (8 &lt;&lt; 3) | 0 = 64, and it has no nested message or DefaultInstance fallback.
    /// </summary>
    public const int HasVolBefStartFieldNumber = 8;
    /// <summary>
    /// Presence flag for field 8. The value itself is in hasVolBefStart_ on the next line, so the
    /// two similarly named members must not be swapped.
    /// </summary>
    private bool hasHasVolBefStart;
    private bool hasVolBefStart_;
    public bool HasHasVolBefStart {
      get { return hasHasVolBefStart; }
    }
    /// <summary>
    /// Returns false when field 8 is absent, the same as an explicit false. Only HasHasVolBefStart
    /// tells the two apart.
    /// </summary>
    public bool HasVolBefStart {
      get { return hasVolBefStart_; }
    }

    /// <summary>
    /// Field 9 uses tag (9 &lt;&lt; 3) | 2 = 74.
    /// </summary>
    public const int AuxTempUpperFieldNumber = 9;
    private bool hasAuxTempUpper;
    private global::google.protobuf.FloatValue auxTempUpper_;
    public bool HasAuxTempUpper {
      get { return hasAuxTempUpper; }
    }
    public global::google.protobuf.FloatValue AuxTempUpper {
      get { return auxTempUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 10 uses tag (10 &lt;&lt; 3) | 2 = 82.
    /// </summary>
    public const int AuxTempLowerFieldNumber = 10;
    private bool hasAuxTempLower;
    private global::google.protobuf.FloatValue auxTempLower_;
    public bool HasAuxTempLower {
      get { return hasAuxTempLower; }
    }
    public global::google.protobuf.FloatValue AuxTempLower {
      get { return auxTempLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 11 uses tag (11 &lt;&lt; 3) | 2 = 90.
    /// </summary>
    public const int AuxVolUpperFieldNumber = 11;
    private bool hasAuxVolUpper;
    private global::google.protobuf.FloatValue auxVolUpper_;
    public bool HasAuxVolUpper {
      get { return hasAuxVolUpper; }
    }
    public global::google.protobuf.FloatValue AuxVolUpper {
      get { return auxVolUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 12 uses tag (12 &lt;&lt; 3) | 2 = 98.
    /// </summary>
    public const int AuxVolLowerFieldNumber = 12;
    private bool hasAuxVolLower;
    private global::google.protobuf.FloatValue auxVolLower_;
    public bool HasAuxVolLower {
      get { return hasAuxVolLower; }
    }
    public global::google.protobuf.FloatValue AuxVolLower {
      get { return auxVolLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 13 uses tag (13 &lt;&lt; 3) | 2 = 106.
    /// </summary>
    public const int SOCCutOffFieldNumber = 13;
    private bool hasSOCCutOff;
    private global::google.protobuf.FloatValue sOCCutOff_;
    public bool HasSOCCutOff {
      get { return hasSOCCutOff; }
    }
    public global::google.protobuf.FloatValue SOCCutOff {
      get { return sOCCutOff_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 14 uses tag (14 &lt;&lt; 3) | 2 = 114.
    /// </summary>
    public const int CutoffCRateFieldNumber = 14;
    private bool hasCutoffCRate;
    private global::google.protobuf.FloatValue cutoffCRate_;
    public bool HasCutoffCRate {
      get { return hasCutoffCRate; }
    }
    public global::google.protobuf.FloatValue CutoffCRate {
      get { return cutoffCRate_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 15 holds a message type from this namespace rather than a library wrapper; its tag is
    /// (15 &lt;&lt; 3) | 2 = 122.
    /// </summary>
    public const int AbsEndTimeFieldNumber = 15;
    private bool hasAbsEndTime;
    private global::SELNEVEX.TProtoAbsEndTime absEndTime_;
    public bool HasAbsEndTime {
      get { return hasAbsEndTime; }
    }
    public global::SELNEVEX.TProtoAbsEndTime AbsEndTime {
      get { return absEndTime_ ?? global::SELNEVEX.TProtoAbsEndTime.DefaultInstance; }
    }

    /// <summary>
    /// Field 16's tag, (16 &lt;&lt; 3) | 2 = 130, is the first one above 127. Its varint tag
    /// therefore takes two bytes on the wire instead of one.
    /// </summary>
    public const int DVdtFieldNumber = 16;
    private bool hasDVdt;
    private global::SELNEVEX.TProtoDTVdtSetting dVdt_;
    public bool HasDVdt {
      get { return hasDVdt; }
    }
    public global::SELNEVEX.TProtoDTVdtSetting DVdt {
      get { return dVdt_ ?? global::SELNEVEX.TProtoDTVdtSetting.DefaultInstance; }
    }

    /// <summary>
    /// Returns true whatever fields are set. The Builder's IsInitialized forwards here, so even a
    /// message with no fields counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes only present fields, in ascending field-number order, then any unknown fields kept
    /// from parsing. CalcSerializedSize runs first so the total is cached before the nested writes
    /// start.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Each Write call takes its name by index into the sorted array, not by field number. For
      // example, field 1 Current is index 6 and field 2 Voltage is index 15.
      string[] field_names = _tProtoStepCutoffFieldNames;
      if (hasCurrent) {
        output.WriteMessage(1, field_names[6], Current);
      }
      if (hasVoltage) {
        output.WriteMessage(2, field_names[15], Voltage);
      }
      if (hasTime) {
        output.WriteMessage(3, field_names[14], Time);
      }
      if (hasCapacity) {
        output.WriteMessage(4, field_names[5], Capacity);
      }
      if (hasEnergy) {
        output.WriteMessage(5, field_names[10], Energy);
      }
      if (hasDetalVol) {
        output.WriteMessage(6, field_names[9], DetalVol);
      }
      if (hasPulseVolLower) {
        output.WriteMessage(7, field_names[12], PulseVolLower);
      }
      if (hasHasVolBefStart) {
        // Field 8 is written with WriteBool rather than WriteMessage, matching its varint tag 64.
        output.WriteBool(8, field_names[11], HasVolBefStart);
      }
      if (hasAuxTempUpper) {
        output.WriteMessage(9, field_names[2], AuxTempUpper);
      }
      if (hasAuxTempLower) {
        output.WriteMessage(10, field_names[1], AuxTempLower);
      }
      if (hasAuxVolUpper) {
        output.WriteMessage(11, field_names[4], AuxVolUpper);
      }
      if (hasAuxVolLower) {
        output.WriteMessage(12, field_names[3], AuxVolLower);
      }
      if (hasSOCCutOff) {
        output.WriteMessage(13, field_names[13], SOCCutOff);
      }
      if (hasCutoffCRate) {
        output.WriteMessage(14, field_names[7], CutoffCRate);
      }
      if (hasAbsEndTime) {
        // Although written second to last, AbsEndTime takes name index 0 because it sorts first
        // alphabetically.
        output.WriteMessage(15, field_names[0], AbsEndTime);
      }
      if (hasDVdt) {
        output.WriteMessage(16, field_names[8], DVdt);
      }
      // Unknown fields gathered while parsing are written after the known ones, so a
      // parse-and-write round trip keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// The value -1 means not yet computed; any real size is zero or more, so the sentinel can't
    /// collide with one. Once set, the value is reused, so it is only meaningful after the fields
    /// have stopped changing.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        // Returns the cached size when present; otherwise it computes and caches the size through
        // CalcSerializedSize.
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Adds up each present field's tag, length prefix and payload, plus the unknown fields, then
    /// stores the total. If only Current is set to an empty FloatValue, the size is 1 tag byte + 1
    /// length byte of 0 = 2. If only DVdt is set to an empty value, it is 2 + 1 = 3, because tag
    /// 130 needs two bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCurrent) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, Current);
      }
      if (hasVoltage) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Voltage);
      }
      if (hasTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, Time);
      }
      if (hasCapacity) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, Capacity);
      }
      if (hasEnergy) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, Energy);
      }
      if (hasDetalVol) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, DetalVol);
      }
      if (hasPulseVolLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, PulseVolLower);
      }
      if (hasHasVolBefStart) {
        // The bool uses ComputeBoolSize: one tag byte plus one byte for the value.
        size += pb::CodedOutputStream.ComputeBoolSize(8, HasVolBefStart);
      }
      if (hasAuxTempUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, AuxTempUpper);
      }
      if (hasAuxTempLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, AuxTempLower);
      }
      if (hasAuxVolUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, AuxVolUpper);
      }
      if (hasAuxVolLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, AuxVolLower);
      }
      if (hasSOCCutOff) {
        size += pb::CodedOutputStream.ComputeMessageSize(13, SOCCutOff);
      }
      if (hasCutoffCRate) {
        size += pb::CodedOutputStream.ComputeMessageSize(14, CutoffCRate);
      }
      if (hasAbsEndTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(15, AbsEndTime);
      }
      if (hasDVdt) {
        size += pb::CodedOutputStream.ComputeMessageSize(16, DVdt);
      }
      // Unknown fields count toward the total because WriteTo writes them too.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload starts from a fresh Builder, merges the input into it and finishes
    /// with BuildParsed. They differ only in the input source and in whether an extension registry
    /// is passed.
    /// </summary>
    public static TProtoStepCutoff ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoStepCutoff ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoStepCutoff ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoStepCutoff ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoStepCutoff ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoStepCutoff ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoStepCutoff ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoStepCutoff ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a varint length prefix first and parse only that many bytes.
    /// Several messages can then be read one after another from one stream.
    /// </summary>
    public static TProtoStepCutoff ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoStepCutoff ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Only returns the instance. Read-only status is tracked by the Builder's resultIsReadOnly
    /// flag, not inside the message.
    /// </summary>
    private TProtoStepCutoff MakeReadOnly() {
      return this;
    }

    /// <summary>
    /// CreateBuilder() starts from the shared default instance. CreateBuilder(prototype) and
    /// ToBuilder start from an existing message and copy it only on the first change.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoStepCutoff prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// The constructor is private, so instances come only from the static default, PrepareBuilder
    /// and the static constructor's class setup.
    /// </summary>
    private TProtoStepCutoff() { }
    /// <summary>
    /// Reading StepInfo.Descriptor runs StepInfo's static initialization before any member of this
    /// class is used. The comparison result is discarded; only the read matters.
    /// </summary>
    static TProtoStepCutoff() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoStepCutoff, Builder> {
      /// <summary>
      /// Lets the library base class return this builder with its concrete type from chained calls.
      /// </summary>
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// A new builder shares DefaultInstance and marks it read-only. No message is allocated until
      /// the first setter or merge calls PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the given message instead of copying it. The read-only flag makes PrepareBuilder
      /// copy it before any change, so the prototype itself is left unmodified.
      /// </summary>
      internal Builder(TProtoStepCutoff cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with something outside this builder: the default instance, a
      /// prototype, or a message already returned by BuildPartial. It must be copied before any
      /// change.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoStepCutoff result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. When result is shared, it allocates a
      /// fresh message and merges the old one in. The fresh message has no fields set, so each
      /// Merge* call takes its else branch and takes over the old nested references. If the old
      /// message was DefaultInstance, MergeFrom returns at once and the fresh message stays empty.
      /// </summary>
      private TProtoStepCutoff PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoStepCutoff original = result;
          result = new TProtoStepCutoff();
          // The flag is cleared before MergeFrom because MergeFrom calls PrepareBuilder again.
          // With the flag still true, that nested call would copy again and recurse without end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        // Forwards to the message being built, so it is always true as well.
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base class reaches the message through this property. Going through PrepareBuilder
      /// means any such access makes result writable first.
      /// </summary>
      protected override TProtoStepCutoff MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets to the shared default instead of clearing fields in place. A message handed out
      /// earlier by BuildPartial therefore keeps its values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders, since either one copies before editing.
      /// A writable result is copied into a new builder by merging, so later top-level edits on
      /// either builder don't reach the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoStepCutoff.Descriptor; }
      }

      public override TProtoStepCutoff DefaultInstanceForType {
        get { return TProtoStepCutoff.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result itself and marks it read-only. The next change through this builder then
      /// starts a new copy instead of altering the returned message. Calling it twice with no
      /// change in between returns the same instance.
      /// </summary>
      public override TProtoStepCutoff BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of this exact type takes the field-by-field path below; any other IMessage goes
      /// to the library base implementation.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoStepCutoff) {
          return MergeFrom((TProtoStepCutoff) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Merges the fields present in other: nested messages combine with existing ones through the
      /// Merge* methods, the bool overwrites, and unknown fields are joined. Fields absent in other
      /// leave this builder's fields alone. The reference check against DefaultInstance skips all
      /// work, including the copy in PrepareBuilder, when other is the shared empty instance.
      /// </summary>
      public override Builder MergeFrom(TProtoStepCutoff other) {
        if (other == TProtoStepCutoff.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCurrent) {
          MergeCurrent(other.Current);
        }
        if (other.HasVoltage) {
          MergeVoltage(other.Voltage);
        }
        if (other.HasTime) {
          MergeTime(other.Time);
        }
        if (other.HasCapacity) {
          MergeCapacity(other.Capacity);
        }
        if (other.HasEnergy) {
          MergeEnergy(other.Energy);
        }
        if (other.HasDetalVol) {
          MergeDetalVol(other.DetalVol);
        }
        if (other.HasPulseVolLower) {
          MergePulseVolLower(other.PulseVolLower);
        }
        if (other.HasHasVolBefStart) {
          // A scalar has nothing to combine with, so the incoming value replaces the current one
          // and marks field 8 present.
          HasVolBefStart = other.HasVolBefStart;
        }
        if (other.HasAuxTempUpper) {
          MergeAuxTempUpper(other.AuxTempUpper);
        }
        if (other.HasAuxTempLower) {
          MergeAuxTempLower(other.AuxTempLower);
        }
        if (other.HasAuxVolUpper) {
          MergeAuxVolUpper(other.AuxVolUpper);
        }
        if (other.HasAuxVolLower) {
          MergeAuxVolLower(other.AuxVolLower);
        }
        if (other.HasSOCCutOff) {
          MergeSOCCutOff(other.SOCCutOff);
        }
        if (other.HasCutoffCRate) {
          MergeCutoffCRate(other.CutoffCRate);
        }
        if (other.HasAbsEndTime) {
          MergeAbsEndTime(other.AbsEndTime);
        }
        if (other.HasDVdt) {
          MergeDVdt(other.DVdt);
        }
        // Unknown fields from other are combined with this builder's own rather than replacing
        // them.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        // Uses the empty registry, so no extensions are recognised on this path.
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Known tags fill fields and
      /// the rest are kept as unknown fields. A nested field seen more than once is merged into its
      /// earlier value, not replaced.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily from the current unknown fields on the first unrecognised field, so input
        // with none allocates nothing. It is stored back only at the two exits.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Handles a ReadTag result of tag 0 with a field name by mapping the name to its tag
          // through the two parallel arrays. For example, "Time" is found at index 14, giving tag
          // 26, which the switch then treats like field 3.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoStepCutoffFieldNames, field_name, global::System.StringComparer.Ordinal);
            // An unmatched name makes BinarySearch return a negative value. The field is then
            // handed to ParseUnknownField with tag still 0, and continue skips the switch.
            if(field_ordinal >= 0)
              tag = _tProtoStepCutoffFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag that wasn't resolved by name above is invalid, so parsing stops with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // The end of an enclosing group also ends this message: the unknown set is saved and
              // control returns without reading further.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Starts from the existing Current value when one is present, so repeated occurrences
            // of field 1 combine. It then reads the length-prefixed payload into the sub-builder
            // and stores the result through the Current setter, which also sets hasCurrent.
            case 10: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCurrent) {
                subBuilder.MergeFrom(Current);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Current = subBuilder.BuildPartial();
              break;
            }
            // Same pattern for field 2 under tag 18.
            case 18: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVoltage) {
                subBuilder.MergeFrom(Voltage);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Voltage = subBuilder.BuildPartial();
              break;
            }
            // Field 3 under tag 26 follows the same pattern, using the UInt64Value builder type.
            case 26: {
              global::google.protobuf.UInt64Value.Builder subBuilder = global::google.protobuf.UInt64Value.CreateBuilder();
              if (result.hasTime) {
                subBuilder.MergeFrom(Time);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Time = subBuilder.BuildPartial();
              break;
            }
            // Tags 34 and 42 use the DoubleValue builder type for fields 4 and 5.
            case 34: {
              global::google.protobuf.DoubleValue.Builder subBuilder = global::google.protobuf.DoubleValue.CreateBuilder();
              if (result.hasCapacity) {
                subBuilder.MergeFrom(Capacity);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Capacity = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              global::google.protobuf.DoubleValue.Builder subBuilder = global::google.protobuf.DoubleValue.CreateBuilder();
              if (result.hasEnergy) {
                subBuilder.MergeFrom(Energy);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Energy = subBuilder.BuildPartial();
              break;
            }
            case 50: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasDetalVol) {
                subBuilder.MergeFrom(DetalVol);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DetalVol = subBuilder.BuildPartial();
              break;
            }
            case 58: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasPulseVolLower) {
                subBuilder.MergeFrom(PulseVolLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PulseVolLower = subBuilder.BuildPartial();
              break;
            }
            // Field 8 is read straight into the message: ReadBool fills hasVolBefStart_ by
            // reference, and its return value becomes the presence flag. This bypasses
            // SetHasVolBefStart, which works only because PrepareBuilder already made result
            // writable at the top of this method.
            case 64: {
              result.hasHasVolBefStart = input.ReadBool(ref result.hasVolBefStart_);
              break;
            }
            case 74: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxTempUpper) {
                subBuilder.MergeFrom(AuxTempUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxTempUpper = subBuilder.BuildPartial();
              break;
            }
            case 82: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxTempLower) {
                subBuilder.MergeFrom(AuxTempLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxTempLower = subBuilder.BuildPartial();
              break;
            }
            case 90: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxVolUpper) {
                subBuilder.MergeFrom(AuxVolUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxVolUpper = subBuilder.BuildPartial();
              break;
            }
            case 98: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxVolLower) {
                subBuilder.MergeFrom(AuxVolLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxVolLower = subBuilder.BuildPartial();
              break;
            }
            case 106: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasSOCCutOff) {
                subBuilder.MergeFrom(SOCCutOff);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SOCCutOff = subBuilder.BuildPartial();
              break;
            }
            case 114: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCutoffCRate) {
                subBuilder.MergeFrom(CutoffCRate);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CutoffCRate = subBuilder.BuildPartial();
              break;
            }
            // Field 15 starts from the existing AbsEndTime value, so a repeated field 15 merges
            // through that type's own builder.
            case 122: {
              global::SELNEVEX.TProtoAbsEndTime.Builder subBuilder = global::SELNEVEX.TProtoAbsEndTime.CreateBuilder();
              if (result.hasAbsEndTime) {
                subBuilder.MergeFrom(AbsEndTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AbsEndTime = subBuilder.BuildPartial();
              break;
            }
            // Tag 130 arrives as two varint bytes, but ReadTag yields the whole value, so the
            // switch matches 130 directly.
            case 130: {
              global::SELNEVEX.TProtoDTVdtSetting.Builder subBuilder = global::SELNEVEX.TProtoDTVdtSetting.CreateBuilder();
              if (result.hasDVdt) {
                subBuilder.MergeFrom(DVdt);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DVdt = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Stores the collected unknown fields only if some were seen. Otherwise the builder's
        // existing set is left untouched.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder accessors read straight from the message being built. They reflect every set and
      /// merge so far without triggering a copy.
      /// </summary>
      public bool HasCurrent {
       get { return result.hasCurrent; }
      }
      public global::google.protobuf.FloatValue Current {
        get { return result.Current; }
        set { SetCurrent(value); }
      }
      /// <summary>
      /// Replaces any earlier value outright, unlike MergeCurrent. Null is rejected before
      /// PrepareBuilder runs, so a failed call leaves the builder unchanged.
      /// </summary>
      public Builder SetCurrent(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurrent = true;
        result.current_ = value;
        return this;
      }
      /// <summary>
      /// Stores the result of builderForValue.Build() at call time; the builder itself is not kept.
      /// </summary>
      public Builder SetCurrent(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurrent = true;
        result.current_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If a non-default value is already present, the two are combined through a new FloatValue
      /// builder, with the incoming set fields taking effect on top. Otherwise value is stored by
      /// reference. With no Current set, MergeCurrent(x) therefore behaves like SetCurrent(x).
      /// </summary>
      public Builder MergeCurrent(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCurrent &&
            result.current_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.current_ = global::google.protobuf.FloatValue.CreateBuilder(result.current_).MergeFrom(value).BuildPartial();
        } else {
          result.current_ = value;
        }
        result.hasCurrent = true;
        return this;
      }
      /// <summary>
      /// Nulls the reference as well as the flag. The getter then falls back to
      /// FloatValue.DefaultInstance, and WriteTo and CalcSerializedSize skip field 1.
      /// </summary>
      public Builder ClearCurrent() {
        PrepareBuilder();
        result.hasCurrent = false;
        result.current_ = null;
        return this;
      }

      /// <summary>
      /// Field 2 follows the same rules as field 1: the setters replace, the merge combines with a
      /// present non-default value, and clearing makes the field absent.
      /// </summary>
      public bool HasVoltage {
       get { return result.hasVoltage; }
      }
      public global::google.protobuf.FloatValue Voltage {
        get { return result.Voltage; }
        set { SetVoltage(value); }
      }
      public Builder SetVoltage(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVoltage = true;
        result.voltage_ = value;
        return this;
      }
      public Builder SetVoltage(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVoltage = true;
        result.voltage_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// A present value that is the shared default by reference is replaced rather than merged.
      /// The stored content then matches value either way.
      /// </summary>
      public Builder MergeVoltage(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVoltage &&
            result.voltage_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.voltage_ = global::google.protobuf.FloatValue.CreateBuilder(result.voltage_).MergeFrom(value).BuildPartial();
        } else {
          result.voltage_ = value;
        }
        result.hasVoltage = true;
        return this;
      }
      public Builder ClearVoltage() {
        PrepareBuilder();
        result.hasVoltage = false;
        result.voltage_ = null;
        return this;
      }

      /// <summary>
      /// Field 3's builder members mirror field 1's, but use the UInt64Value type and its own
      /// builder for merging.
      /// </summary>
      public bool HasTime {
       get { return result.hasTime; }
      }
      public global::google.protobuf.UInt64Value Time {
        get { return result.Time; }
        set { SetTime(value); }
      }
      public Builder SetTime(global::google.protobuf.UInt64Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTime = true;
        result.time_ = value;
        return this;
      }
      public Builder SetTime(global::google.protobuf.UInt64Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTime = true;
        result.time_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combining two present values goes through UInt64Value.CreateBuilder, so how the inner
      /// value is resolved is decided by that library type.
      /// </summary>
      public Builder MergeTime(global::google.protobuf.UInt64Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTime &&
            result.time_ != global::google.protobuf.UInt64Value.DefaultInstance) {
            result.time_ = global::google.protobuf.UInt64Value.CreateBuilder(result.time_).MergeFrom(value).BuildPartial();
        } else {
          result.time_ = value;
        }
        result.hasTime = true;
        return this;
      }
      public Builder ClearTime() {
        PrepareBuilder();
        result.hasTime = false;
        result.time_ = null;
        return this;
      }

      /// <summary>
      /// Field 4's builder members use DoubleValue. Field 5 below follows the identical shape.
      /// </summary>
      public bool HasCapacity {
       get { return result.hasCapacity; }
      }
      public global::google.protobuf.DoubleValue Capacity {
        get { return result.Capacity; }
        set { SetCapacity(value); }
      }
      public Builder SetCapacity(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCapacity = true;
        result.capacity_ = value;
        return this;
      }
      public Builder SetCapacity(global::google.protobuf.DoubleValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCapacity = true;
        result.capacity_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// The DefaultInstance check compares references, so a separately built empty DoubleValue
      /// takes the merge branch instead of being stored directly.
      /// </summary>
      public Builder MergeCapacity(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCapacity &&
            result.capacity_ != global::google.protobuf.DoubleValue.DefaultInstance) {
            result.capacity_ = global::google.protobuf.DoubleValue.CreateBuilder(result.capacity_).MergeFrom(value).BuildPartial();
        } else {
          result.capacity_ = value;
        }
        result.hasCapacity = true;
        return this;
      }
      public Builder ClearCapacity() {
        PrepareBuilder();
        result.hasCapacity = false;
        result.capacity_ = null;
        return this;
      }

      public bool HasEnergy {
       get { return result.hasEnergy; }
      }
      public global::google.protobuf.DoubleValue Energy {
        get { return result.Energy; }
        set { SetEnergy(value); }
      }
      public Builder SetEnergy(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasEnergy = true;
        result.energy_ = value;
        return this;
      }
      public Builder SetEnergy(global::google.protobuf.DoubleValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasEnergy = true;
        result.energy_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merging into a present Energy produces a new DoubleValue; the earlier instance itself is
      /// not modified.
      /// </summary>
      public Builder MergeEnergy(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasEnergy &&
            result.energy_ != global::google.protobuf.DoubleValue.DefaultInstance) {
            result.energy_ = global::google.protobuf.DoubleValue.CreateBuilder(result.energy_).MergeFrom(value).BuildPartial();
        } else {
          result.energy_ = value;
        }
        result.hasEnergy = true;
        return this;
      }
      public Builder ClearEnergy() {
        PrepareBuilder();
        result.hasEnergy = false;
        result.energy_ = null;
        return this;
      }

      /// <summary>
      /// Field 6's builder members repeat the wrapped-float pattern of field 1.
      /// </summary>
      public bool HasDetalVol {
       get { return result.hasDetalVol; }
      }
      public global::google.protobuf.FloatValue DetalVol {
        get { return result.DetalVol; }
        set { SetDetalVol(value); }
      }
      public Builder SetDetalVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDetalVol = true;
        result.detalVol_ = value;
        return this;
      }
      public Builder SetDetalVol(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDetalVol = true;
        result.detalVol_ = builderForValue.Build();
        return this;
      }
      public Builder MergeDetalVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDetalVol &&
            result.detalVol_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.detalVol_ = global::google.protobuf.FloatValue.CreateBuilder(result.detalVol_).MergeFrom(value).BuildPartial();
        } else {
          result.detalVol_ = value;
        }
        result.hasDetalVol = true;
        return this;
      }
      /// <summary>
      /// After clearing, HasDetalVol is false and DetalVol reads as the shared empty FloatValue.
      /// </summary>
      public Builder ClearDetalVol() {
        PrepareBuilder();
        result.hasDetalVol = false;
        result.detalVol_ = null;
        return this;
      }

      /// <summary>
      /// Field 7's builder members repeat the wrapped-float pattern.
      /// </summary>
      public bool HasPulseVolLower {
       get { return result.hasPulseVolLower; }
      }
      public global::google.protobuf.FloatValue PulseVolLower {
        get { return result.PulseVolLower; }
        set { SetPulseVolLower(value); }
      }
      public Builder SetPulseVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPulseVolLower = true;
        result.pulseVolLower_ = value;
        return this;
      }
      public Builder SetPulseVolLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPulseVolLower = true;
        result.pulseVolLower_ = builderForValue.Build();
        return this;
      }
      public Builder MergePulseVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPulseVolLower &&
            result.pulseVolLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.pulseVolLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.pulseVolLower_).MergeFrom(value).BuildPartial();
        } else {
          result.pulseVolLower_ = value;
        }
        result.hasPulseVolLower = true;
        return this;
      }
      public Builder ClearPulseVolLower() {
        PrepareBuilder();
        result.hasPulseVolLower = false;
        result.pulseVolLower_ = null;
        return this;
      }

      /// <summary>
      /// Reports presence only. The HasVolBefStart setter below goes through SetHasVolBefStart, so
      /// assigning false still marks the field present, and WriteTo will emit it.
      /// </summary>
      public bool HasHasVolBefStart {
        get { return result.hasHasVolBefStart; }
      }
      public bool HasVolBefStart {
        get { return result.HasVolBefStart; }
        set { SetHasVolBefStart(value); }
      }
      /// <summary>
      /// A bool can't be null, so there is no null check. Unlike the nested fields, there is no
      /// Merge variant either.
      /// </summary>
      public Builder SetHasVolBefStart(bool value) {
        PrepareBuilder();
        result.hasHasVolBefStart = true;
        result.hasVolBefStart_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to false as well as the flag, so a cleared field reads the same as one
      /// never set.
      /// </summary>
      public Builder ClearHasVolBefStart() {
        PrepareBuilder();
        result.hasHasVolBefStart = false;
        result.hasVolBefStart_ = false;
        return this;
      }

      /// <summary>
      /// Fields 9 through 14 reuse the wrapped-float builder pattern, each with its own tag and
      /// field.
      /// </summary>
      public bool HasAuxTempUpper {
       get { return result.hasAuxTempUpper; }
      }
      public global::google.protobuf.FloatValue AuxTempUpper {
        get { return result.AuxTempUpper; }
        set { SetAuxTempUpper(value); }
      }
      public Builder SetAuxTempUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxTempUpper = true;
        result.auxTempUpper_ = value;
        return this;
      }
      public Builder SetAuxTempUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxTempUpper = true;
        result.auxTempUpper_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same combine-or-store rule as MergeCurrent, applied to field 9.
      /// </summary>
      public Builder MergeAuxTempUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxTempUpper &&
            result.auxTempUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxTempUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxTempUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.auxTempUpper_ = value;
        }
        result.hasAuxTempUpper = true;
        return this;
      }
      public Builder ClearAuxTempUpper() {
        PrepareBuilder();
        result.hasAuxTempUpper = false;
        result.auxTempUpper_ = null;
        return this;
      }

      public bool HasAuxTempLower {
       get { return result.hasAuxTempLower; }
      }
      public global::google.protobuf.FloatValue AuxTempLower {
        get { return result.AuxTempLower; }
        set { SetAuxTempLower(value); }
      }
      public Builder SetAuxTempLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxTempLower = true;
        result.auxTempLower_ = value;
        return this;
      }
      public Builder SetAuxTempLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxTempLower = true;
        result.auxTempLower_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same combine-or-store rule, applied to field 10.
      /// </summary>
      public Builder MergeAuxTempLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxTempLower &&
            result.auxTempLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxTempLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxTempLower_).MergeFrom(value).BuildPartial();
        } else {
          result.auxTempLower_ = value;
        }
        result.hasAuxTempLower = true;
        return this;
      }
      public Builder ClearAuxTempLower() {
        PrepareBuilder();
        result.hasAuxTempLower = false;
        result.auxTempLower_ = null;
        return this;
      }

      public bool HasAuxVolUpper {
       get { return result.hasAuxVolUpper; }
      }
      public global::google.protobuf.FloatValue AuxVolUpper {
        get { return result.AuxVolUpper; }
        set { SetAuxVolUpper(value); }
      }
      public Builder SetAuxVolUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxVolUpper = true;
        result.auxVolUpper_ = value;
        return this;
      }
      public Builder SetAuxVolUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxVolUpper = true;
        result.auxVolUpper_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same combine-or-store rule, applied to field 11.
      /// </summary>
      public Builder MergeAuxVolUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxVolUpper &&
            result.auxVolUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxVolUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxVolUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.auxVolUpper_ = value;
        }
        result.hasAuxVolUpper = true;
        return this;
      }
      public Builder ClearAuxVolUpper() {
        PrepareBuilder();
        result.hasAuxVolUpper = false;
        result.auxVolUpper_ = null;
        return this;
      }

      public bool HasAuxVolLower {
       get { return result.hasAuxVolLower; }
      }
      public global::google.protobuf.FloatValue AuxVolLower {
        get { return result.AuxVolLower; }
        set { SetAuxVolLower(value); }
      }
      public Builder SetAuxVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxVolLower = true;
        result.auxVolLower_ = value;
        return this;
      }
      public Builder SetAuxVolLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxVolLower = true;
        result.auxVolLower_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same combine-or-store rule, applied to field 12.
      /// </summary>
      public Builder MergeAuxVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxVolLower &&
            result.auxVolLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxVolLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxVolLower_).MergeFrom(value).BuildPartial();
        } else {
          result.auxVolLower_ = value;
        }
        result.hasAuxVolLower = true;
        return this;
      }
      public Builder ClearAuxVolLower() {
        PrepareBuilder();
        result.hasAuxVolLower = false;
        result.auxVolLower_ = null;
        return this;
      }

      public bool HasSOCCutOff {
       get { return result.hasSOCCutOff; }
      }
      public global::google.protobuf.FloatValue SOCCutOff {
        get { return result.SOCCutOff; }
        set { SetSOCCutOff(value); }
      }
      public Builder SetSOCCutOff(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSOCCutOff = true;
        result.sOCCutOff_ = value;
        return this;
      }
      public Builder SetSOCCutOff(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSOCCutOff = true;
        result.sOCCutOff_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same combine-or-store rule, applied to field 13.
      /// </summary>
      public Builder MergeSOCCutOff(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSOCCutOff &&
            result.sOCCutOff_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.sOCCutOff_ = global::google.protobuf.FloatValue.CreateBuilder(result.sOCCutOff_).MergeFrom(value).BuildPartial();
        } else {
          result.sOCCutOff_ = value;
        }
        result.hasSOCCutOff = true;
        return this;
      }
      public Builder ClearSOCCutOff() {
        PrepareBuilder();
        result.hasSOCCutOff = false;
        result.sOCCutOff_ = null;
        return this;
      }

      public bool HasCutoffCRate {
       get { return result.hasCutoffCRate; }
      }
      public global::google.protobuf.FloatValue CutoffCRate {
        get { return result.CutoffCRate; }
        set { SetCutoffCRate(value); }
      }
      public Builder SetCutoffCRate(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCutoffCRate = true;
        result.cutoffCRate_ = value;
        return this;
      }
      public Builder SetCutoffCRate(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCutoffCRate = true;
        result.cutoffCRate_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same combine-or-store rule, applied to field 14.
      /// </summary>
      public Builder MergeCutoffCRate(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCutoffCRate &&
            result.cutoffCRate_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.cutoffCRate_ = global::google.protobuf.FloatValue.CreateBuilder(result.cutoffCRate_).MergeFrom(value).BuildPartial();
        } else {
          result.cutoffCRate_ = value;
        }
        result.hasCutoffCRate = true;
        return this;
      }
      public Builder ClearCutoffCRate() {
        PrepareBuilder();
        result.hasCutoffCRate = false;
        result.cutoffCRate_ = null;
        return this;
      }

      /// <summary>
      /// Field 15's builder members work on TProtoAbsEndTime, a message type from this namespace,
      /// instead of a library wrapper.
      /// </summary>
      public bool HasAbsEndTime {
       get { return result.hasAbsEndTime; }
      }
      public global::SELNEVEX.TProtoAbsEndTime AbsEndTime {
        get { return result.AbsEndTime; }
        set { SetAbsEndTime(value); }
      }
      public Builder SetAbsEndTime(global::SELNEVEX.TProtoAbsEndTime value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAbsEndTime = true;
        result.absEndTime_ = value;
        return this;
      }
      public Builder SetAbsEndTime(global::SELNEVEX.TProtoAbsEndTime.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAbsEndTime = true;
        result.absEndTime_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// A present non-default value is merged through TProtoAbsEndTime's builder, so how its own
      /// fields combine is decided by that class.
      /// </summary>
      public Builder MergeAbsEndTime(global::SELNEVEX.TProtoAbsEndTime value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAbsEndTime &&
            result.absEndTime_ != global::SELNEVEX.TProtoAbsEndTime.DefaultInstance) {
            result.absEndTime_ = global::SELNEVEX.TProtoAbsEndTime.CreateBuilder(result.absEndTime_).MergeFrom(value).BuildPartial();
        } else {
          result.absEndTime_ = value;
        }
        result.hasAbsEndTime = true;
        return this;
      }
      /// <summary>
      /// Clearing drops the nested message reference. HasAbsEndTime becomes false, and the getter
      /// falls back to TProtoAbsEndTime.DefaultInstance.
      /// </summary>
      public Builder ClearAbsEndTime() {
        PrepareBuilder();
        result.hasAbsEndTime = false;
        result.absEndTime_ = null;
        return this;
      }

      /// <summary>
      /// Field 16's builder members work on TProtoDTVdtSetting in the same way as field 15.
      /// </summary>
      public bool HasDVdt {
       get { return result.hasDVdt; }
      }
      public global::SELNEVEX.TProtoDTVdtSetting DVdt {
        get { return result.DVdt; }
        set { SetDVdt(value); }
      }
      public Builder SetDVdt(global::SELNEVEX.TProtoDTVdtSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDVdt = true;
        result.dVdt_ = value;
        return this;
      }
      public Builder SetDVdt(global::SELNEVEX.TProtoDTVdtSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDVdt = true;
        result.dVdt_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// A present non-default value is merged through TProtoDTVdtSetting's builder, so that class
      /// decides how their fields combine.
      /// </summary>
      public Builder MergeDVdt(global::SELNEVEX.TProtoDTVdtSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDVdt &&
            result.dVdt_ != global::SELNEVEX.TProtoDTVdtSetting.DefaultInstance) {
            result.dVdt_ = global::SELNEVEX.TProtoDTVdtSetting.CreateBuilder(result.dVdt_).MergeFrom(value).BuildPartial();
        } else {
          result.dVdt_ = value;
        }
        result.hasDVdt = true;
        return this;
      }
      /// <summary>
      /// After clearing, WriteTo and CalcSerializedSize skip field 16, saving its two-byte tag, its
      /// length prefix and its payload.
      /// </summary>
      public Builder ClearDVdt() {
        PrepareBuilder();
        result.hasDVdt = false;
        result.dVdt_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
