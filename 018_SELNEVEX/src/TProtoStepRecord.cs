// Written in the style of the protobuf-csharp-port classes beside it (message TProtoStepRecord of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoStepRecord : pb::GeneratedMessage<TProtoStepRecord, TProtoStepRecord.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty instance. It is built once, and MakeReadOnly freezes both of its repeated
    /// lists. The Builder starts from it, resets to it, and compares against it by reference, so
    /// this object must never gain any content.
    /// </summary>
    private static readonly TProtoStepRecord defaultInstance = new TProtoStepRecord().MakeReadOnly();
    /// <summary>
    /// The field names are in ordinal sort order, not field-number order.
    /// Builder.MergeFrom(ICodedInputStream) finds a name here with Array.BinarySearch using
    /// StringComparer.Ordinal. A new name must therefore be inserted where ordinal order places it,
    /// or lookups for it and its neighbours can miss. WriteTo picks names by these same positions.
    /// </summary>
    private static readonly string[] _tProtoStepRecordFieldNames = new string[] { "AuxTemp", "AuxVol", "DetalCur", "DetalVol", "FinishInterval", "FinishTime", "Interval", "PauseInterval", "PauseTime", "PlatVol", "ProtectInterval", "ProtectTime", "Seg", "StopInterval", "StopTime" };
    /// <summary>
    /// Wire tags, parallel to the name array entry for entry. Each tag is (field number &lt;&lt; 3)
    /// | wire type. Interval is field 1 with length-delimited type 2, giving 10. PlatVol is field 4
    /// with fixed32 type 5, giving 37. Reordering one array without the other would map a name to
    /// the wrong field.
    /// </summary>
    private static readonly uint[] _tProtoStepRecordFieldTags = new uint[] { 50, 42, 18, 26, 122, 90, 10, 114, 82, 37, 106, 66, 74, 98, 58 };
    public static TProtoStepRecord DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoStepRecord DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoStepRecord ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Served from StepInfo's static state. This descriptor and the accessor table below must
    /// describe the same fifteen fields, under the same numbers as the FieldNumber constants in
    /// this class.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoStepRecord__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoStepRecord, TProtoStepRecord.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoStepRecord__FieldAccessorTable; }
    }

    /// <summary>
    /// Optional sub-message field 1. Here and in every wrapper field below, a null reference means
    /// unset.
    /// </summary>
    public const int IntervalFieldNumber = 1;
    /// <summary>
    /// The presence flag is kept apart from interval_ because the getter never yields null. WriteTo
    /// and CalcSerializedSize test this flag, not the value, so a field set to an empty wrapper is
    /// still written.
    /// </summary>
    private bool hasInterval;
    private global::google.protobuf.UInt32Value interval_;
    public bool HasInterval {
      get { return hasInterval; }
    }
    /// <summary>
    /// Never returns null: an unset field reads as UInt32Value.DefaultInstance. Use HasInterval to
    /// tell unset from set-to-empty.
    /// </summary>
    public global::google.protobuf.UInt32Value Interval {
      get { return interval_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Fields 2, 3, 5 and 6 follow the Interval pattern exactly but hold FloatValue wrappers. Only
    /// their numbers and tags differ.
    /// </summary>
    public const int DetalCurFieldNumber = 2;
    private bool hasDetalCur;
    private global::google.protobuf.FloatValue detalCur_;
    public bool HasDetalCur {
      get { return hasDetalCur; }
    }
    public global::google.protobuf.FloatValue DetalCur {
      get { return detalCur_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int DetalVolFieldNumber = 3;
    private bool hasDetalVol;
    private global::google.protobuf.FloatValue detalVol_;
    public bool HasDetalVol {
      get { return hasDetalVol; }
    }
    public global::google.protobuf.FloatValue DetalVol {
      get { return detalVol_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int PlatVolFieldNumber = 4;
    /// <summary>
    /// Repeated float field 4. It starts empty and writable. MakeReadOnly freezes it when the
    /// message is handed out, and the Builder writes into it only after PrepareBuilder has made a
    /// private copy.
    /// </summary>
    private pbc::PopsicleList<float> platVol_ = new pbc::PopsicleList<float>();
    public scg::IList<float> PlatVolList {
      // Wrapped read-only so holders of a built message cannot alter its values. SegList below
      // returns its list unwrapped and depends on MakeReadOnly having frozen it instead.
      get { return pbc::Lists.AsReadOnly(platVol_); }
    }
    public int PlatVolCount {
      get { return platVol_.Count; }
    }
    /// <summary>
    /// The index goes straight to the list, so it must lie in 0..PlatVolCount-1. With three values
    /// stored, GetPlatVol(3) fails inside the list.
    /// </summary>
    public float GetPlatVol(int index) {
      return platVol_[index];
    }

    public const int AuxVolFieldNumber = 5;
    private bool hasAuxVol;
    private global::google.protobuf.FloatValue auxVol_;
    public bool HasAuxVol {
      get { return hasAuxVol; }
    }
    public global::google.protobuf.FloatValue AuxVol {
      get { return auxVol_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int AuxTempFieldNumber = 6;
    private bool hasAuxTemp;
    private global::google.protobuf.FloatValue auxTemp_;
    public bool HasAuxTemp {
      get { return hasAuxTemp; }
    }
    public global::google.protobuf.FloatValue AuxTemp {
      get { return auxTemp_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Fields 7, 8 and 10 to 15 are UInt32Value wrappers handled exactly like Interval: same
    /// presence flag, same default fallback in the getter.
    /// </summary>
    public const int StopTimeFieldNumber = 7;
    private bool hasStopTime;
    private global::google.protobuf.UInt32Value stopTime_;
    public bool HasStopTime {
      get { return hasStopTime; }
    }
    public global::google.protobuf.UInt32Value StopTime {
      get { return stopTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int ProtectTimeFieldNumber = 8;
    private bool hasProtectTime;
    private global::google.protobuf.UInt32Value protectTime_;
    public bool HasProtectTime {
      get { return hasProtectTime; }
    }
    public global::google.protobuf.UInt32Value ProtectTime {
      get { return protectTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int SegFieldNumber = 9;
    /// <summary>
    /// Repeated sub-message field 9. Each TProtoSegRecord keeps its own position, and the list
    /// order is the order on the wire.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TProtoSegRecord> seg_ = new pbc::PopsicleList<global::SELNEVEX.TProtoSegRecord>();
    public scg::IList<global::SELNEVEX.TProtoSegRecord> SegList {
      // Returned without a read-only wrapper, unlike PlatVolList. On a built message, seg_ has
      // already been frozen by MakeReadOnly.
      get { return seg_; }
    }
    public int SegCount {
      get { return seg_.Count; }
    }
    public global::SELNEVEX.TProtoSegRecord GetSeg(int index) {
      return seg_[index];
    }

    public const int PauseTimeFieldNumber = 10;
    private bool hasPauseTime;
    private global::google.protobuf.UInt32Value pauseTime_;
    public bool HasPauseTime {
      get { return hasPauseTime; }
    }
    public global::google.protobuf.UInt32Value PauseTime {
      get { return pauseTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int FinishTimeFieldNumber = 11;
    private bool hasFinishTime;
    private global::google.protobuf.UInt32Value finishTime_;
    public bool HasFinishTime {
      get { return hasFinishTime; }
    }
    public global::google.protobuf.UInt32Value FinishTime {
      get { return finishTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int StopIntervalFieldNumber = 12;
    private bool hasStopInterval;
    private global::google.protobuf.UInt32Value stopInterval_;
    public bool HasStopInterval {
      get { return hasStopInterval; }
    }
    public global::google.protobuf.UInt32Value StopInterval {
      get { return stopInterval_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int ProtectIntervalFieldNumber = 13;
    private bool hasProtectInterval;
    private global::google.protobuf.UInt32Value protectInterval_;
    public bool HasProtectInterval {
      get { return hasProtectInterval; }
    }
    public global::google.protobuf.UInt32Value ProtectInterval {
      get { return protectInterval_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int PauseIntervalFieldNumber = 14;
    private bool hasPauseInterval;
    private global::google.protobuf.UInt32Value pauseInterval_;
    public bool HasPauseInterval {
      get { return hasPauseInterval; }
    }
    public global::google.protobuf.UInt32Value PauseInterval {
      get { return pauseInterval_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int FinishIntervalFieldNumber = 15;
    private bool hasFinishInterval;
    private global::google.protobuf.UInt32Value finishInterval_;
    public bool HasFinishInterval {
      get { return hasFinishInterval; }
    }
    public global::google.protobuf.UInt32Value FinishInterval {
      get { return finishInterval_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Returns true without inspecting any field, including the Seg elements. Build and BuildParsed
    /// therefore never refuse this message on initialization grounds.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Emits fields in number order 1 to 15. A single field is emitted only when its flag is set,
    /// and a list only when it is non-empty. The unknown fields kept from parsing follow. The
    /// field_names index is the field's sorted position, not its number: field 1, Interval, sits at
    /// position 6.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes go out, so later SerializedSize reads return
      // the cached figure without walking the fields again.
      CalcSerializedSize();
      string[] field_names = _tProtoStepRecordFieldNames;
      if (hasInterval) {
        output.WriteMessage(1, field_names[6], Interval);
      }
      if (hasDetalCur) {
        output.WriteMessage(2, field_names[2], DetalCur);
      }
      if (hasDetalVol) {
        output.WriteMessage(3, field_names[3], DetalVol);
      }
      // An empty list writes nothing. A non-empty one writes tag 37 and four bytes for each value,
      // which matches the five bytes per value counted in CalcSerializedSize.
      if (platVol_.Count > 0) {
        output.WriteFloatArray(4, field_names[9], platVol_);
      }
      if (hasAuxVol) {
        output.WriteMessage(5, field_names[1], AuxVol);
      }
      if (hasAuxTemp) {
        output.WriteMessage(6, field_names[0], AuxTemp);
      }
      if (hasStopTime) {
        output.WriteMessage(7, field_names[14], StopTime);
      }
      if (hasProtectTime) {
        output.WriteMessage(8, field_names[11], ProtectTime);
      }
      // Each Seg element becomes its own length-delimited entry under tag 74, so three elements
      // produce three separate entries.
      if (seg_.Count > 0) {
        output.WriteMessageArray(9, field_names[12], seg_);
      }
      if (hasPauseTime) {
        output.WriteMessage(10, field_names[8], PauseTime);
      }
      if (hasFinishTime) {
        output.WriteMessage(11, field_names[5], FinishTime);
      }
      if (hasStopInterval) {
        output.WriteMessage(12, field_names[13], StopInterval);
      }
      if (hasProtectInterval) {
        output.WriteMessage(13, field_names[10], ProtectInterval);
      }
      if (hasPauseInterval) {
        output.WriteMessage(14, field_names[7], PauseInterval);
      }
      if (hasFinishInterval) {
        output.WriteMessage(15, field_names[4], FinishInterval);
      }
      // Unknown fields go last. Bytes this class does not recognise survive a parse-and-write
      // round trip, placed after the known fields rather than where they first appeared.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. Any real size is 0 or more, so the sentinel cannot be mistaken
    /// for a result.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Returns the cached size when one exists; otherwise it computes the size and stores it
    /// through CalcSerializedSize.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Sums the encoded length of each present field plus the unknown fields, then caches the
    /// total. A sub-message costs its tag byte, a varint length, and its own SerializedSize, so a
    /// 3-byte nested message adds 1 + 1 + 3 = 5. Every tag here is below 128, so each tag takes one
    /// byte.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasInterval) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, Interval);
      }
      if (hasDetalCur) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, DetalCur);
      }
      if (hasDetalVol) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, DetalVol);
      }
      {
        // A float is fixed32: four bytes whatever its value. Each value also gets its own one-byte
        // tag 37. Three values add 12 + 3 = 15 bytes. For an empty list this block runs and adds
        // 0.
        int dataSize = 0;
        dataSize = 4 * platVol_.Count;
        size += dataSize;
        size += 1 * platVol_.Count;
      }
      if (hasAuxVol) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, AuxVol);
      }
      if (hasAuxTemp) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, AuxTemp);
      }
      if (hasStopTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, StopTime);
      }
      if (hasProtectTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, ProtectTime);
      }
      // Each element adds its own tag, length prefix and body. Two Seg elements of 10 bytes each
      // add 2 × (1 + 1 + 10) = 24.
      foreach (global::SELNEVEX.TProtoSegRecord element in SegList) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, element);
      }
      if (hasPauseTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, PauseTime);
      }
      if (hasFinishTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, FinishTime);
      }
      if (hasStopInterval) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, StopInterval);
      }
      if (hasProtectInterval) {
        size += pb::CodedOutputStream.ComputeMessageSize(13, ProtectInterval);
      }
      if (hasPauseInterval) {
        size += pb::CodedOutputStream.ComputeMessageSize(14, PauseInterval);
      }
      if (hasFinishInterval) {
        size += pb::CodedOutputStream.ComputeMessageSize(15, FinishInterval);
      }
      size += UnknownFields.SerializedSize;
      // The total is stored only after the complete sum, so a partial figure is never cached.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload starts a fresh empty Builder, merges all of the input into it, and
    /// ends with BuildParsed. The overloads differ only in input type and in whether an extension
    /// registry is passed.
    /// </summary>
    public static TProtoStepRecord ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoStepRecord ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoStepRecord ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoStepRecord ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoStepRecord ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoStepRecord ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Goes through MergeFrom(ICodedInputStream), which parses with ExtensionRegistry.Empty.
    /// </summary>
    public static TProtoStepRecord ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoStepRecord ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first, then exactly that many bytes. Several records can thus
    /// be read one after another from a single stream.
    /// </summary>
    public static TProtoStepRecord ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoStepRecord ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes both repeated lists and returns this same instance. The single-value fields need no
    /// freezing: they are private, and only the Builder assigns them, on a copy it owns.
    /// </summary>
    private TProtoStepRecord MakeReadOnly() {
      platVol_.MakeReadOnly();
      seg_.MakeReadOnly();
      return this;
    }

    /// <summary>
    /// A new Builder shares DefaultInstance and copies nothing until its first change.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The Builder shares this message rather than copying it. PrepareBuilder copies on the first
    /// change, so this instance itself stays as it is.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// Same sharing as ToBuilder, starting from prototype; prototype is never altered by edits to
    /// the Builder.
    /// </summary>
    public static Builder CreateBuilder(TProtoStepRecord prototype) {
      return new Builder(prototype);
    }

    private TProtoStepRecord() { }
    /// <summary>
    /// The comparison's result is discarded. Its effect is that reading StepInfo.Descriptor runs
    /// StepInfo's static setup before this type's Descriptor and accessor table are used.
    /// </summary>
    static TProtoStepRecord() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoStepRecord, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing the frozen DefaultInstance. resultIsReadOnly stays true until
      /// PrepareBuilder swaps in a private copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom without copying. Because resultIsReadOnly is true, the first edit copies
      /// it, and cloneFrom keeps its values.
      /// </summary>
      internal Builder(TProtoStepRecord cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is an object this Builder must not change: DefaultInstance, a prototype,
      /// or a message already returned by BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoStepRecord result;

      /// <summary>
      /// Copy-on-write. If result is shared, it is replaced by a new empty message and the old one
      /// is merged in. When the old one is DefaultInstance, MergeFrom returns at once and the copy
      /// simply stays empty. Each mutating method calls this before touching result; skipping it
      /// would alter a message held elsewhere.
      /// </summary>
      private TProtoStepRecord PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoStepRecord original = result;
          result = new TProtoStepRecord();
          // Cleared before MergeFrom(original) runs, because MergeFrom calls PrepareBuilder again.
          // With the flag already false, that inner call returns result instead of copying a
          // second time.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Delegates to the message, which always answers true.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base class reaches the message through this property, so its edits also pass through
      /// copy-on-write.
      /// </summary>
      protected override TProtoStepRecord MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops every field, unknown ones included, by pointing back at DefaultInstance. Clearing
      /// the lists in place would instead change a message that may already have been handed out.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both Builders, since each copies before editing. A
      /// writable result must be copied now through MergeFrom, or the two Builders would edit one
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
        get { return TProtoStepRecord.Descriptor; }
      }

      public override TProtoStepRecord DefaultInstanceForType {
        get { return TProtoStepRecord.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result, marks it read-only, and returns it. Calling again without edits returns
      /// the same object. The next edit makes PrepareBuilder copy, so the returned message keeps
      /// its values.
      /// </summary>
      public override TProtoStepRecord BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A TProtoStepRecord takes the typed merge below; any other message type goes to the base
      /// class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoStepRecord) {
          return MergeFrom((TProtoStepRecord) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Merges field by field. Single fields present in other go through the MergeX methods, which
      /// combine sub-messages when both sides are set. Repeated fields are appended after existing
      /// elements, and unknown fields are merged in. Merging PlatVol [1, 2] with other's [3] gives
      /// [1, 2, 3].
      /// </summary>
      public override Builder MergeFrom(TProtoStepRecord other) {
        // This is a reference check only. Merging the shared empty instance changes nothing, and
        // returning before PrepareBuilder leaves a shared result uncopied. An empty message that
        // is a different object still takes the full path.
        if (other == TProtoStepRecord.DefaultInstance) return this;
        // Needed because the list appends below write to result directly, not through a method
        // that would copy first.
        PrepareBuilder();
        if (other.HasInterval) {
          MergeInterval(other.Interval);
        }
        if (other.HasDetalCur) {
          MergeDetalCur(other.DetalCur);
        }
        if (other.HasDetalVol) {
          MergeDetalVol(other.DetalVol);
        }
        if (other.platVol_.Count != 0) {
          result.platVol_.Add(other.platVol_);
        }
        if (other.HasAuxVol) {
          MergeAuxVol(other.AuxVol);
        }
        if (other.HasAuxTemp) {
          MergeAuxTemp(other.AuxTemp);
        }
        if (other.HasStopTime) {
          MergeStopTime(other.StopTime);
        }
        if (other.HasProtectTime) {
          MergeProtectTime(other.ProtectTime);
        }
        if (other.seg_.Count != 0) {
          // Appends other's Seg elements as they are; an element is never merged into an existing
          // one at the same position.
          result.seg_.Add(other.seg_);
        }
        if (other.HasPauseTime) {
          MergePauseTime(other.PauseTime);
        }
        if (other.HasFinishTime) {
          MergeFinishTime(other.FinishTime);
        }
        if (other.HasStopInterval) {
          MergeStopInterval(other.StopInterval);
        }
        if (other.HasProtectInterval) {
          MergeProtectInterval(other.ProtectInterval);
        }
        if (other.HasPauseInterval) {
          MergePauseInterval(other.PauseInterval);
        }
        if (other.HasFinishInterval) {
          MergeFinishInterval(other.FinishInterval);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag appears. Each known tag is read into
      /// its field. A repeated occurrence of a single sub-message field merges into the earlier
      /// value rather than replacing it. Anything unrecognised is kept in an unknown-field set,
      /// which WriteTo writes back out.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field turns up. It is seeded from the unknown fields
        // already held, so earlier ones are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name comes from readers that identify fields by name instead of number.
          // The name is turned into its wire tag through the two sorted arrays: "Seg", at position
          // 12, becomes 74 and then takes the same case as a binary-encoded field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoStepRecordFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoStepRecordFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // An unrecognised name is stored as an unknown field. The continue skips the switch,
              // which would otherwise reject tag 0.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 without a name is not a valid field tag, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group inside
              // another. Unknown fields gathered so far are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag is kept as unknown rather than rejected. This includes a known field
              // number sent with a different wire type: field 1 sent as a varint arrives as tag 8,
              // not 10.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // Seeding the sub-builder from the existing Interval makes two occurrences of field
              // 1 combine; without it, the later occurrence would discard the first. Assigning
              // through the Interval property goes through SetInterval, which also sets
              // hasInterval.
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasInterval) {
                subBuilder.MergeFrom(Interval);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Interval = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              // Same merge-on-repeat handling as Interval, for field 2 with a FloatValue wrapper:
              // tag 18 = (2 << 3) | 2.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasDetalCur) {
                subBuilder.MergeFrom(DetalCur);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DetalCur = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              // Field 3, tag 26 = (3 << 3) | 2, merged with any earlier DetalVol.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasDetalVol) {
                subBuilder.MergeFrom(DetalVol);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DetalVol = subBuilder.BuildPartial();
              break;
            }
            case 37:
            // Accepts both encodings of field 4. Tag 37 carries one unpacked float; tag 34, (4 <<
            // 3) | 2, carries a length-delimited packed run. ReadFloatArray reads either kind into
            // the list, which is why the two cases share one body.
            case 34: {
              input.ReadFloatArray(tag, field_name, result.platVol_);
              break;
            }
            case 42: {
              // Field 5, tag 42 = (5 << 3) | 2, merged with any earlier AuxVol.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxVol) {
                subBuilder.MergeFrom(AuxVol);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxVol = subBuilder.BuildPartial();
              break;
            }
            case 50: {
              // Field 6, tag 50 = (6 << 3) | 2, merged with any earlier AuxTemp.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxTemp) {
                subBuilder.MergeFrom(AuxTemp);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxTemp = subBuilder.BuildPartial();
              break;
            }
            case 58: {
              // Field 7, tag 58 = (7 << 3) | 2, with the same merge-on-repeat rule, for a
              // UInt32Value wrapper.
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasStopTime) {
                subBuilder.MergeFrom(StopTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StopTime = subBuilder.BuildPartial();
              break;
            }
            case 66: {
              // Field 8, tag 66 = (8 << 3) | 2, merged with any earlier ProtectTime.
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasProtectTime) {
                subBuilder.MergeFrom(ProtectTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ProtectTime = subBuilder.BuildPartial();
              break;
            }
            case 74: {
              // Each occurrence of tag 74 adds one TProtoSegRecord, parsed with DefaultInstance as
              // its prototype, at the end of the list. Unlike the single sub-message fields,
              // occurrences never merge with one another.
              input.ReadMessageArray(tag, field_name, result.seg_, global::SELNEVEX.TProtoSegRecord.DefaultInstance, extensionRegistry);
              break;
            }
            case 82: {
              // Fields 10 to 15 use tags 82, 90, 98, 106, 114 and 122. Each is (number << 3) | 2,
              // and each is still below 128, so a tag fits one byte.
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasPauseTime) {
                subBuilder.MergeFrom(PauseTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PauseTime = subBuilder.BuildPartial();
              break;
            }
            case 90: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFinishTime) {
                subBuilder.MergeFrom(FinishTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FinishTime = subBuilder.BuildPartial();
              break;
            }
            case 98: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasStopInterval) {
                subBuilder.MergeFrom(StopInterval);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StopInterval = subBuilder.BuildPartial();
              break;
            }
            case 106: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasProtectInterval) {
                subBuilder.MergeFrom(ProtectInterval);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ProtectInterval = subBuilder.BuildPartial();
              break;
            }
            case 114: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasPauseInterval) {
                subBuilder.MergeFrom(PauseInterval);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PauseInterval = subBuilder.BuildPartial();
              break;
            }
            case 122: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFinishInterval) {
                subBuilder.MergeFrom(FinishInterval);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FinishInterval = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Reached when the stream ends. Unknown fields are stored only if any were met, so a parse
        // that found none leaves UnknownFields as it was.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// The Builder's getters read result without PrepareBuilder, so reading never triggers a
      /// copy.
      /// </summary>
      public bool HasInterval {
       get { return result.hasInterval; }
      }
      public global::google.protobuf.UInt32Value Interval {
        get { return result.Interval; }
        // The setter routes through SetInterval, so assigning null throws there as well.
        set { SetInterval(value); }
      }
      /// <summary>
      /// Replaces any earlier value outright, unlike MergeInterval. Null is refused before anything
      /// changes.
      /// </summary>
      public Builder SetInterval(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasInterval = true;
        result.interval_ = value;
        return this;
      }
      /// <summary>
      /// Builds the given builder now and stores the built message; otherwise it behaves like the
      /// overload above.
      /// </summary>
      public Builder SetInterval(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasInterval = true;
        result.interval_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If an Interval is already set and is not the shared default object, the two are combined
      /// through a UInt32Value builder seeded with the current one. Otherwise value is stored as
      /// is. Either way, hasInterval ends up true.
      /// </summary>
      public Builder MergeInterval(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasInterval &&
            result.interval_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.interval_ = global::google.protobuf.UInt32Value.CreateBuilder(result.interval_).MergeFrom(value).BuildPartial();
        } else {
          result.interval_ = value;
        }
        result.hasInterval = true;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the reference. The getter then falls back to DefaultInstance, and
      /// WriteTo leaves field 1 out.
      /// </summary>
      public Builder ClearInterval() {
        PrepareBuilder();
        result.hasInterval = false;
        result.interval_ = null;
        return this;
      }

      public bool HasDetalCur {
       get { return result.hasDetalCur; }
      }
      public global::google.protobuf.FloatValue DetalCur {
        get { return result.DetalCur; }
        set { SetDetalCur(value); }
      }
      /// <summary>
      /// Set, Merge and Clear for DetalCur mirror those for Interval, acting on detalCur_ and field
      /// 2.
      /// </summary>
      public Builder SetDetalCur(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDetalCur = true;
        result.detalCur_ = value;
        return this;
      }
      public Builder SetDetalCur(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDetalCur = true;
        result.detalCur_ = builderForValue.Build();
        return this;
      }
      public Builder MergeDetalCur(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDetalCur &&
            result.detalCur_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.detalCur_ = global::google.protobuf.FloatValue.CreateBuilder(result.detalCur_).MergeFrom(value).BuildPartial();
        } else {
          result.detalCur_ = value;
        }
        result.hasDetalCur = true;
        return this;
      }
      public Builder ClearDetalCur() {
        PrepareBuilder();
        result.hasDetalCur = false;
        result.detalCur_ = null;
        return this;
      }

      public bool HasDetalVol {
       get { return result.hasDetalVol; }
      }
      public global::google.protobuf.FloatValue DetalVol {
        get { return result.DetalVol; }
        set { SetDetalVol(value); }
      }
      /// <summary>
      /// Set, Merge and Clear for DetalVol mirror the Interval methods, on detalVol_ and field 3.
      /// </summary>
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
      public Builder ClearDetalVol() {
        PrepareBuilder();
        result.hasDetalVol = false;
        result.detalVol_ = null;
        return this;
      }

      /// <summary>
      /// Returns the live list of the Builder's private copy, so Add or Remove through it changes
      /// what Build returns. It forces that copy even when the caller only reads.
      /// </summary>
      public pbc::IPopsicleList<float> PlatVolList {
        get { return PrepareBuilder().platVol_; }
      }
      public int PlatVolCount {
        get { return result.PlatVolCount; }
      }
      public float GetPlatVol(int index) {
        return result.GetPlatVol(index);
      }
      /// <summary>
      /// Overwrites an existing position only and cannot grow the list, so index must be below
      /// PlatVolCount.
      /// </summary>
      public Builder SetPlatVol(int index, float value) {
        PrepareBuilder();
        result.platVol_[index] = value;
        return this;
      }
      public Builder AddPlatVol(float value) {
        PrepareBuilder();
        result.platVol_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends the values, in enumeration order, after those already present.
      /// </summary>
      public Builder AddRangePlatVol(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.platVol_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the Builder's own copy. A message built earlier keeps its values because
      /// PrepareBuilder copied first.
      /// </summary>
      public Builder ClearPlatVol() {
        PrepareBuilder();
        result.platVol_.Clear();
        return this;
      }

      public bool HasAuxVol {
       get { return result.hasAuxVol; }
      }
      public global::google.protobuf.FloatValue AuxVol {
        get { return result.AuxVol; }
        set { SetAuxVol(value); }
      }
      /// <summary>
      /// AuxVol, field 5, follows the Interval pattern with a FloatValue wrapper.
      /// </summary>
      public Builder SetAuxVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxVol = true;
        result.auxVol_ = value;
        return this;
      }
      public Builder SetAuxVol(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxVol = true;
        result.auxVol_ = builderForValue.Build();
        return this;
      }
      public Builder MergeAuxVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxVol &&
            result.auxVol_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxVol_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxVol_).MergeFrom(value).BuildPartial();
        } else {
          result.auxVol_ = value;
        }
        result.hasAuxVol = true;
        return this;
      }
      public Builder ClearAuxVol() {
        PrepareBuilder();
        result.hasAuxVol = false;
        result.auxVol_ = null;
        return this;
      }

      public bool HasAuxTemp {
       get { return result.hasAuxTemp; }
      }
      public global::google.protobuf.FloatValue AuxTemp {
        get { return result.AuxTemp; }
        set { SetAuxTemp(value); }
      }
      /// <summary>
      /// AuxTemp, field 6, follows the same pattern; Merge combines only when a non-default value
      /// is already set.
      /// </summary>
      public Builder SetAuxTemp(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxTemp = true;
        result.auxTemp_ = value;
        return this;
      }
      public Builder SetAuxTemp(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxTemp = true;
        result.auxTemp_ = builderForValue.Build();
        return this;
      }
      public Builder MergeAuxTemp(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxTemp &&
            result.auxTemp_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxTemp_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxTemp_).MergeFrom(value).BuildPartial();
        } else {
          result.auxTemp_ = value;
        }
        result.hasAuxTemp = true;
        return this;
      }
      public Builder ClearAuxTemp() {
        PrepareBuilder();
        result.hasAuxTemp = false;
        result.auxTemp_ = null;
        return this;
      }

      public bool HasStopTime {
       get { return result.hasStopTime; }
      }
      public global::google.protobuf.UInt32Value StopTime {
        get { return result.StopTime; }
        set { SetStopTime(value); }
      }
      /// <summary>
      /// StopTime, field 7: Set replaces, Merge combines, Clear unsets, all after PrepareBuilder.
      /// </summary>
      public Builder SetStopTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStopTime = true;
        result.stopTime_ = value;
        return this;
      }
      public Builder SetStopTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStopTime = true;
        result.stopTime_ = builderForValue.Build();
        return this;
      }
      public Builder MergeStopTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStopTime &&
            result.stopTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.stopTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.stopTime_).MergeFrom(value).BuildPartial();
        } else {
          result.stopTime_ = value;
        }
        result.hasStopTime = true;
        return this;
      }
      public Builder ClearStopTime() {
        PrepareBuilder();
        result.hasStopTime = false;
        result.stopTime_ = null;
        return this;
      }

      public bool HasProtectTime {
       get { return result.hasProtectTime; }
      }
      public global::google.protobuf.UInt32Value ProtectTime {
        get { return result.ProtectTime; }
        set { SetProtectTime(value); }
      }
      /// <summary>
      /// ProtectTime, field 8, behaves like StopTime.
      /// </summary>
      public Builder SetProtectTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasProtectTime = true;
        result.protectTime_ = value;
        return this;
      }
      public Builder SetProtectTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasProtectTime = true;
        result.protectTime_ = builderForValue.Build();
        return this;
      }
      public Builder MergeProtectTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasProtectTime &&
            result.protectTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.protectTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.protectTime_).MergeFrom(value).BuildPartial();
        } else {
          result.protectTime_ = value;
        }
        result.hasProtectTime = true;
        return this;
      }
      public Builder ClearProtectTime() {
        PrepareBuilder();
        result.hasProtectTime = false;
        result.protectTime_ = null;
        return this;
      }

      /// <summary>
      /// Like PlatVolList, this returns the live list of the Builder's private copy and forces that
      /// copy on access.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TProtoSegRecord> SegList {
        get { return PrepareBuilder().seg_; }
      }
      public int SegCount {
        get { return result.SegCount; }
      }
      public global::SELNEVEX.TProtoSegRecord GetSeg(int index) {
        return result.GetSeg(index);
      }
      /// <summary>
      /// Replaces the element at an existing index. Null is refused, and the list does not grow.
      /// </summary>
      public Builder SetSeg(int index, global::SELNEVEX.TProtoSegRecord value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.seg_[index] = value;
        return this;
      }
      /// <summary>
      /// Builds builderForValue now and puts the result at index.
      /// </summary>
      public Builder SetSeg(int index, global::SELNEVEX.TProtoSegRecord.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.seg_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Appends one element after the existing ones; null is refused.
      /// </summary>
      public Builder AddSeg(global::SELNEVEX.TProtoSegRecord value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.seg_.Add(value);
        return this;
      }
      /// <summary>
      /// Builds the given builder at call time and appends the result.
      /// </summary>
      public Builder AddSeg(global::SELNEVEX.TProtoSegRecord.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.seg_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends all given elements in enumeration order after those already present.
      /// </summary>
      public Builder AddRangeSeg(scg::IEnumerable<global::SELNEVEX.TProtoSegRecord> values) {
        PrepareBuilder();
        result.seg_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the Builder's own copy; messages built earlier keep their Seg elements.
      /// </summary>
      public Builder ClearSeg() {
        PrepareBuilder();
        result.seg_.Clear();
        return this;
      }

      public bool HasPauseTime {
       get { return result.hasPauseTime; }
      }
      public global::google.protobuf.UInt32Value PauseTime {
        get { return result.PauseTime; }
        set { SetPauseTime(value); }
      }
      /// <summary>
      /// PauseTime, field 10, follows the Interval pattern with a UInt32Value wrapper.
      /// </summary>
      public Builder SetPauseTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPauseTime = true;
        result.pauseTime_ = value;
        return this;
      }
      public Builder SetPauseTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPauseTime = true;
        result.pauseTime_ = builderForValue.Build();
        return this;
      }
      public Builder MergePauseTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPauseTime &&
            result.pauseTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.pauseTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.pauseTime_).MergeFrom(value).BuildPartial();
        } else {
          result.pauseTime_ = value;
        }
        result.hasPauseTime = true;
        return this;
      }
      public Builder ClearPauseTime() {
        PrepareBuilder();
        result.hasPauseTime = false;
        result.pauseTime_ = null;
        return this;
      }

      public bool HasFinishTime {
       get { return result.hasFinishTime; }
      }
      public global::google.protobuf.UInt32Value FinishTime {
        get { return result.FinishTime; }
        set { SetFinishTime(value); }
      }
      /// <summary>
      /// FinishTime, field 11, follows the same Set, Merge and Clear rules.
      /// </summary>
      public Builder SetFinishTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFinishTime = true;
        result.finishTime_ = value;
        return this;
      }
      public Builder SetFinishTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFinishTime = true;
        result.finishTime_ = builderForValue.Build();
        return this;
      }
      public Builder MergeFinishTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFinishTime &&
            result.finishTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.finishTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.finishTime_).MergeFrom(value).BuildPartial();
        } else {
          result.finishTime_ = value;
        }
        result.hasFinishTime = true;
        return this;
      }
      public Builder ClearFinishTime() {
        PrepareBuilder();
        result.hasFinishTime = false;
        result.finishTime_ = null;
        return this;
      }

      public bool HasStopInterval {
       get { return result.hasStopInterval; }
      }
      public global::google.protobuf.UInt32Value StopInterval {
        get { return result.StopInterval; }
        set { SetStopInterval(value); }
      }
      /// <summary>
      /// StopInterval, field 12: Merge combines only with a set value that is not the shared
      /// default object.
      /// </summary>
      public Builder SetStopInterval(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStopInterval = true;
        result.stopInterval_ = value;
        return this;
      }
      public Builder SetStopInterval(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStopInterval = true;
        result.stopInterval_ = builderForValue.Build();
        return this;
      }
      public Builder MergeStopInterval(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStopInterval &&
            result.stopInterval_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.stopInterval_ = global::google.protobuf.UInt32Value.CreateBuilder(result.stopInterval_).MergeFrom(value).BuildPartial();
        } else {
          result.stopInterval_ = value;
        }
        result.hasStopInterval = true;
        return this;
      }
      public Builder ClearStopInterval() {
        PrepareBuilder();
        result.hasStopInterval = false;
        result.stopInterval_ = null;
        return this;
      }

      public bool HasProtectInterval {
       get { return result.hasProtectInterval; }
      }
      public global::google.protobuf.UInt32Value ProtectInterval {
        get { return result.ProtectInterval; }
        set { SetProtectInterval(value); }
      }
      /// <summary>
      /// ProtectInterval, field 13, behaves like StopInterval.
      /// </summary>
      public Builder SetProtectInterval(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasProtectInterval = true;
        result.protectInterval_ = value;
        return this;
      }
      public Builder SetProtectInterval(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasProtectInterval = true;
        result.protectInterval_ = builderForValue.Build();
        return this;
      }
      public Builder MergeProtectInterval(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasProtectInterval &&
            result.protectInterval_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.protectInterval_ = global::google.protobuf.UInt32Value.CreateBuilder(result.protectInterval_).MergeFrom(value).BuildPartial();
        } else {
          result.protectInterval_ = value;
        }
        result.hasProtectInterval = true;
        return this;
      }
      public Builder ClearProtectInterval() {
        PrepareBuilder();
        result.hasProtectInterval = false;
        result.protectInterval_ = null;
        return this;
      }

      public bool HasPauseInterval {
       get { return result.hasPauseInterval; }
      }
      public global::google.protobuf.UInt32Value PauseInterval {
        get { return result.PauseInterval; }
        set { SetPauseInterval(value); }
      }
      /// <summary>
      /// PauseInterval, field 14, behaves like StopInterval.
      /// </summary>
      public Builder SetPauseInterval(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPauseInterval = true;
        result.pauseInterval_ = value;
        return this;
      }
      public Builder SetPauseInterval(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPauseInterval = true;
        result.pauseInterval_ = builderForValue.Build();
        return this;
      }
      public Builder MergePauseInterval(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPauseInterval &&
            result.pauseInterval_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.pauseInterval_ = global::google.protobuf.UInt32Value.CreateBuilder(result.pauseInterval_).MergeFrom(value).BuildPartial();
        } else {
          result.pauseInterval_ = value;
        }
        result.hasPauseInterval = true;
        return this;
      }
      public Builder ClearPauseInterval() {
        PrepareBuilder();
        result.hasPauseInterval = false;
        result.pauseInterval_ = null;
        return this;
      }

      public bool HasFinishInterval {
       get { return result.hasFinishInterval; }
      }
      public global::google.protobuf.UInt32Value FinishInterval {
        get { return result.FinishInterval; }
        set { SetFinishInterval(value); }
      }
      /// <summary>
      /// FinishInterval, field 15, has the highest field number. Its tag, 122, is still a single
      /// byte.
      /// </summary>
      public Builder SetFinishInterval(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFinishInterval = true;
        result.finishInterval_ = value;
        return this;
      }
      public Builder SetFinishInterval(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFinishInterval = true;
        result.finishInterval_ = builderForValue.Build();
        return this;
      }
      public Builder MergeFinishInterval(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFinishInterval &&
            result.finishInterval_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.finishInterval_ = global::google.protobuf.UInt32Value.CreateBuilder(result.finishInterval_).MergeFrom(value).BuildPartial();
        } else {
          result.finishInterval_ = value;
        }
        result.hasFinishInterval = true;
        return this;
      }
      /// <summary>
      /// After clearing, HasFinishInterval is false, and WriteTo and CalcSerializedSize skip field
      /// 15.
      /// </summary>
      public Builder ClearFinishInterval() {
        PrepareBuilder();
        result.hasFinishInterval = false;
        result.finishInterval_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
