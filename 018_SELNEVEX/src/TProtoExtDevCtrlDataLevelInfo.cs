// Written in the style of the protobuf-csharp-port classes beside it (message TProtoExtDevCtrlDataLevelInfo of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoExtDevCtrlDataLevelInfo : pb::GeneratedMessage<TProtoExtDevCtrlDataLevelInfo, TProtoExtDevCtrlDataLevelInfo.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Describes one level of device control data as an immutable protobuf message: three optional
    /// uint values (Plc, Level, ProtoType) and two repeated lists of nested
    /// TProtoExtDevCtrlDataCustomPackInfo and TProtoExtDevCtrlDataSpecialPackInfo messages. The
    /// nested Builder copies on write from a shared frozen message, and MakeReadOnly freezes both
    /// lists once BuildPartial finishes. CalcSerializedSize memoizes the encoded length, which
    /// WriteTo computes before writing. Every static ParseFrom goes through a fresh builder's
    /// MergeFrom and BuildParsed. Merging appends list elements, while parsing reads each nested
    /// element as one length-delimited entry.
    /// </summary>
    private static readonly TProtoExtDevCtrlDataLevelInfo defaultInstance = new TProtoExtDevCtrlDataLevelInfo().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally for the parser's binary search. WriteTo uses this index order (CustomPack
    /// 0, Level 1, Plc 2, ProtoType 3, SpecialPack 4), not the field numbers.
    /// </summary>
    private static readonly string[] _tProtoExtDevCtrlDataLevelInfoFieldNames = new string[] { "CustomPack", "Level", "Plc", "ProtoType", "SpecialPack" };
    /// <summary>
    /// Tags parallel to the sorted names, each being the field number times 8 plus the wire type.
    /// Plc is field 1, varint, so 1*8+0 = 8. CustomPack is field 4, length-delimited, so 4*8+2 =
    /// 34. SpecialPack is 5*8+2 = 42.
    /// </summary>
    private static readonly uint[] _tProtoExtDevCtrlDataLevelInfoFieldTags = new uint[] { 34, 16, 8, 24, 42 };
    /// <summary>
    /// Shared, frozen empty message that builders start from and that MergeFrom skips by reference.
    /// </summary>
    public static TProtoExtDevCtrlDataLevelInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoExtDevCtrlDataLevelInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoExtDevCtrlDataLevelInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoExtDevCtrlDataLevelInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoExtDevCtrlDataLevelInfo, TProtoExtDevCtrlDataLevelInfo.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoExtDevCtrlDataLevelInfo__FieldAccessorTable; }
    }

    public const int PlcFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value, so a Plc of 0 that was set is still written while
    /// an unset Plc is not.
    /// </summary>
    private bool hasPlc;
    private uint plc_;
    public bool HasPlc {
      get { return hasPlc; }
    }
    [global::System.CLSCompliant(false)]
    public uint Plc {
      get { return plc_; }
    }

    public const int LevelFieldNumber = 2;
    private bool hasLevel;
    private uint level_;
    public bool HasLevel {
      get { return hasLevel; }
    }
    [global::System.CLSCompliant(false)]
    public uint Level {
      get { return level_; }
    }

    public const int ProtoTypeFieldNumber = 3;
    private bool hasProtoType;
    private uint protoType_;
    public bool HasProtoType {
      get { return hasProtoType; }
    }
    [global::System.CLSCompliant(false)]
    public uint ProtoType {
      get { return protoType_; }
    }

    public const int CustomPackFieldNumber = 4;
    private pbc::PopsicleList<global::SELNEVEX.TProtoExtDevCtrlDataCustomPackInfo> customPack_ = new pbc::PopsicleList<global::SELNEVEX.TProtoExtDevCtrlDataCustomPackInfo>();
    public scg::IList<global::SELNEVEX.TProtoExtDevCtrlDataCustomPackInfo> CustomPackList {
      // Returns the list itself rather than a read-only wrapper. On a built message it is the list
      // frozen by MakeReadOnly.
      get { return customPack_; }
    }
    public int CustomPackCount {
      get { return customPack_.Count; }
    }
    public global::SELNEVEX.TProtoExtDevCtrlDataCustomPackInfo GetCustomPack(int index) {
      return customPack_[index];
    }

    public const int SpecialPackFieldNumber = 5;
    private pbc::PopsicleList<global::SELNEVEX.TProtoExtDevCtrlDataSpecialPackInfo> specialPack_ = new pbc::PopsicleList<global::SELNEVEX.TProtoExtDevCtrlDataSpecialPackInfo>();
    public scg::IList<global::SELNEVEX.TProtoExtDevCtrlDataSpecialPackInfo> SpecialPackList {
      get { return specialPack_; }
    }
    public int SpecialPackCount {
      get { return specialPack_.Count; }
    }
    public global::SELNEVEX.TProtoExtDevCtrlDataSpecialPackInfo GetSpecialPack(int index) {
      return specialPack_[index];
    }

    public override bool IsInitialized {
      get {
        // No required fields, so every instance counts as initialized.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing; the returned value is not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoExtDevCtrlDataLevelInfoFieldNames;
      if (hasPlc) {
        output.WriteUInt32(1, field_names[2], Plc);
      }
      if (hasLevel) {
        output.WriteUInt32(2, field_names[1], Level);
      }
      if (hasProtoType) {
        output.WriteUInt32(3, field_names[3], ProtoType);
      }
      if (customPack_.Count > 0) {
        // Each element is written as its own length-delimited entry with tag 34, in list order.
        output.WriteMessageArray(4, field_names[0], customPack_);
      }
      if (specialPack_.Count > 0) {
        output.WriteMessageArray(5, field_names[4], specialPack_);
      }
      // Unknown fields from parsing are written after the known ones.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      // A cached size is returned as is, without looking at the fields again.
      if (size != -1) return size;

      size = 0;
      if (hasPlc) {
        // One tag byte plus a varint: a Level of 5 costs 1 + 1 = 2, and a Level of 128 costs 1 + 2
        // = 3.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Plc);
      }
      if (hasLevel) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, Level);
      }
      if (hasProtoType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, ProtoType);
      }
      foreach (global::SELNEVEX.TProtoExtDevCtrlDataCustomPackInfo element in CustomPackList) {
        // Each element adds its tag byte, its length varint and its own size. An element of 5
        // bytes adds 1 + 1 + 5 = 7, and an empty element still adds 2.
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      foreach (global::SELNEVEX.TProtoExtDevCtrlDataSpecialPackInfo element in SpecialPackList) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TProtoExtDevCtrlDataLevelInfo ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload merges the whole input into a fresh builder and finishes with
      // BuildParsed.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoExtDevCtrlDataLevelInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCtrlDataLevelInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoExtDevCtrlDataLevelInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCtrlDataLevelInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoExtDevCtrlDataLevelInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCtrlDataLevelInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoExtDevCtrlDataLevelInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCtrlDataLevelInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a varint length prefix first, so several messages can be read one after another from
      // one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoExtDevCtrlDataLevelInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private TProtoExtDevCtrlDataLevelInfo MakeReadOnly() {
      // Freezes both lists. The message has no setters, so after this it does not change through
      // its own members. Returns this for use in the static field initializer.
      customPack_.MakeReadOnly();
      specialPack_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The builder shares this instance; its first change makes a private copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoExtDevCtrlDataLevelInfo prototype) {
      return new Builder(prototype);
    }

    private TProtoExtDevCtrlDataLevelInfo() { }
    static TProtoExtDevCtrlDataLevelInfo() {
      // Forces the StepInfo class's static initialization before this type's descriptor is used;
      // the comparison result is discarded.
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoExtDevCtrlDataLevelInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts at the shared default instance and is marked read-only, so nothing is copied
        // until the first change.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoExtDevCtrlDataLevelInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared and so must be copied before it is changed.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoExtDevCtrlDataLevelInfo result;

      /// <summary>
      /// Copy on write: a shared result is replaced with a new message holding the same fields
      /// before any mutation.
      /// </summary>
      private TProtoExtDevCtrlDataLevelInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoExtDevCtrlDataLevelInfo original = result;
          result = new TProtoExtDevCtrlDataLevelInfo();
          // Cleared before MergeFrom, which calls PrepareBuilder itself and would otherwise start
          // another copy without end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoExtDevCtrlDataLevelInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Resets without allocating by pointing back at the shared default instance.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A frozen result is shared with the clone; a mutable one is copied so the two builders
        // stay independent.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoExtDevCtrlDataLevelInfo.Descriptor; }
      }

      public override TProtoExtDevCtrlDataLevelInfo DefaultInstanceForType {
        get { return TProtoExtDevCtrlDataLevelInfo.DefaultInstance; }
      }

      public override TProtoExtDevCtrlDataLevelInfo BuildPartial() {
        // Returns the frozen result unchanged when nothing was modified since the last build.
        if (resultIsReadOnly) {
          return result;
        }
        // The builder is marked shared first, so a later change copies instead of altering the
        // message just returned.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // A message of this type takes the typed path; other IMessage types use the base class's
        // merge.
        if (other is TProtoExtDevCtrlDataLevelInfo) {
          return MergeFrom((TProtoExtDevCtrlDataLevelInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoExtDevCtrlDataLevelInfo other) {
        // Merging the default instance is a no-op and avoids the copy.
        if (other == TProtoExtDevCtrlDataLevelInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPlc) {
          // Scalars present in other overwrite this builder's values through the setters, which
          // also set the presence flags.
          Plc = other.Plc;
        }
        if (other.HasLevel) {
          Level = other.Level;
        }
        if (other.HasProtoType) {
          ProtoType = other.ProtoType;
        }
        if (other.customPack_.Count != 0) {
          // Elements are appended, not merged pairwise: merging a message with two custom packs
          // into a builder holding one gives three, in that order.
          result.customPack_.Add(other.customPack_);
        }
        if (other.specialPack_.Count != 0) {
          result.specialPack_.Add(other.specialPack_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown tag appears, and seeded with the unknown fields
        // already held.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name is mapped to its real tag through the sorted name table;
          // unknown names are stored as unknown fields and skipped.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoExtDevCtrlDataLevelInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoExtDevCtrlDataLevelInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag without a name is rejected as invalid.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is embedded as a group, after saving
              // any unknown fields gathered so far.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Unrecognized tags are kept so that WriteTo can write them out again.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The read's return value becomes the presence flag, and the value itself arrives
              // through ref.
              result.hasPlc = input.ReadUInt32(ref result.plc_);
              break;
            }
            case 16: {
              result.hasLevel = input.ReadUInt32(ref result.level_);
              break;
            }
            case 24: {
              result.hasProtoType = input.ReadUInt32(ref result.protoType_);
              break;
            }
            case 34: {
              // Each occurrence of tag 34 adds one parsed element to the list, with the default
              // instance naming the element type.
              input.ReadMessageArray(tag, field_name, result.customPack_, global::SELNEVEX.TProtoExtDevCtrlDataCustomPackInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 42: {
              // Each occurrence of tag 42 adds one parsed special pack element.
              input.ReadMessageArray(tag, field_name, result.specialPack_, global::SELNEVEX.TProtoExtDevCtrlDataSpecialPackInfo.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        if (unknownFields != null) {
          // Unknown fields are committed once, when the input is exhausted.
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasPlc {
        get { return result.hasPlc; }
      }
      [global::System.CLSCompliant(false)]
      public uint Plc {
        get { return result.Plc; }
        set { SetPlc(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetPlc(uint value) {
        // Every mutator calls PrepareBuilder first, so a shared result is never changed in place.
        PrepareBuilder();
        result.hasPlc = true;
        result.plc_ = value;
        return this;
      }
      public Builder ClearPlc() {
        PrepareBuilder();
        result.hasPlc = false;
        // Resets the value to 0 along with the flag, matching a new message.
        result.plc_ = 0;
        return this;
      }

      public bool HasLevel {
        get { return result.hasLevel; }
      }
      [global::System.CLSCompliant(false)]
      public uint Level {
        get { return result.Level; }
        set { SetLevel(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetLevel(uint value) {
        PrepareBuilder();
        result.hasLevel = true;
        result.level_ = value;
        return this;
      }
      public Builder ClearLevel() {
        PrepareBuilder();
        result.hasLevel = false;
        result.level_ = 0;
        return this;
      }

      public bool HasProtoType {
        get { return result.hasProtoType; }
      }
      [global::System.CLSCompliant(false)]
      public uint ProtoType {
        get { return result.ProtoType; }
        set { SetProtoType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetProtoType(uint value) {
        PrepareBuilder();
        result.hasProtoType = true;
        result.protoType_ = value;
        return this;
      }
      public Builder ClearProtoType() {
        PrepareBuilder();
        result.hasProtoType = false;
        result.protoType_ = 0;
        return this;
      }

      public pbc::IPopsicleList<global::SELNEVEX.TProtoExtDevCtrlDataCustomPackInfo> CustomPackList {
        // Returns the builder's live list after copy-on-write; edits through it change the message
        // being built.
        get { return PrepareBuilder().customPack_; }
      }
      public int CustomPackCount {
        get { return result.CustomPackCount; }
      }
      public global::SELNEVEX.TProtoExtDevCtrlDataCustomPackInfo GetCustomPack(int index) {
        return result.GetCustomPack(index);
      }
      public Builder SetCustomPack(int index, global::SELNEVEX.TProtoExtDevCtrlDataCustomPackInfo value) {
        // Null elements are rejected.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Replaces the element at index; it does not insert.
        result.customPack_[index] = value;
        return this;
      }
      public Builder SetCustomPack(int index, global::SELNEVEX.TProtoExtDevCtrlDataCustomPackInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // The given builder is built at call time, and only that result is stored.
        result.customPack_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddCustomPack(global::SELNEVEX.TProtoExtDevCtrlDataCustomPackInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Appends at the end of the list.
        result.customPack_.Add(value);
        return this;
      }
      public Builder AddCustomPack(global::SELNEVEX.TProtoExtDevCtrlDataCustomPackInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Builds the given builder now and appends the result.
        result.customPack_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeCustomPack(scg::IEnumerable<global::SELNEVEX.TProtoExtDevCtrlDataCustomPackInfo> values) {
        PrepareBuilder();
        // Appends every element of the sequence, in order.
        result.customPack_.Add(values);
        return this;
      }
      public Builder ClearCustomPack() {
        PrepareBuilder();
        // Empties only the builder's own copy. A message already returned by a build keeps its
        // elements, because PrepareBuilder moved them into a new list first.
        result.customPack_.Clear();
        return this;
      }

      public pbc::IPopsicleList<global::SELNEVEX.TProtoExtDevCtrlDataSpecialPackInfo> SpecialPackList {
        get { return PrepareBuilder().specialPack_; }
      }
      public int SpecialPackCount {
        get { return result.SpecialPackCount; }
      }
      public global::SELNEVEX.TProtoExtDevCtrlDataSpecialPackInfo GetSpecialPack(int index) {
        return result.GetSpecialPack(index);
      }
      public Builder SetSpecialPack(int index, global::SELNEVEX.TProtoExtDevCtrlDataSpecialPackInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Replaces the special pack element at index.
        result.specialPack_[index] = value;
        return this;
      }
      public Builder SetSpecialPack(int index, global::SELNEVEX.TProtoExtDevCtrlDataSpecialPackInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Stores the result of building the given builder at call time.
        result.specialPack_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddSpecialPack(global::SELNEVEX.TProtoExtDevCtrlDataSpecialPackInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Appends a special pack element at the end of the list.
        result.specialPack_.Add(value);
        return this;
      }
      public Builder AddSpecialPack(global::SELNEVEX.TProtoExtDevCtrlDataSpecialPackInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Builds the given builder now and appends the result.
        result.specialPack_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeSpecialPack(scg::IEnumerable<global::SELNEVEX.TProtoExtDevCtrlDataSpecialPackInfo> values) {
        PrepareBuilder();
        // Appends every special pack element of the sequence, in order.
        result.specialPack_.Add(values);
        return this;
      }
      public Builder ClearSpecialPack() {
        PrepareBuilder();
        // Empties the builder's special pack list; messages already built are unaffected.
        result.specialPack_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
