// Written in the style of the protobuf-csharp-port classes beside it (message TProtoExtDevCtrlData of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoExtDevCtrlData : pb::GeneratedMessage<TProtoExtDevCtrlData, TProtoExtDevCtrlData.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared frozen empty message that new builders start from and that MergeFrom skips.
    /// </summary>
    private static readonly TProtoExtDevCtrlData defaultInstance = new TProtoExtDevCtrlData().MakeReadOnly();
    /// <summary>
    /// Names are sorted ordinally for the binary search in MergeFrom. WriteTo reaches them by
    /// index: 2 for Version, 0 for Chl and 1 for LevelInfo.
    /// </summary>
    private static readonly string[] _tProtoExtDevCtrlDataFieldNames = new string[] { "Chl", "LevelInfo", "Version" };
    /// <summary>
    /// Tags parallel to the names. Chl is field 2 as a varint (16), LevelInfo is field 3 with wire
    /// type 2 for a length-prefixed message (26), and Version is field 1 (8).
    /// </summary>
    private static readonly uint[] _tProtoExtDevCtrlDataFieldTags = new uint[] { 16, 26, 8 };
    public static TProtoExtDevCtrlData DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoExtDevCtrlData DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoExtDevCtrlData ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoExtDevCtrlData__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoExtDevCtrlData, TProtoExtDevCtrlData.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoExtDevCtrlData__FieldAccessorTable; }
    }

    public const int VersionFieldNumber = 1;
    /// <summary>
    /// Presence flag kept apart from version_, so an explicit 0 is still written while an unset
    /// value is skipped.
    /// </summary>
    private bool hasVersion;
    private uint version_;
    public bool HasVersion {
      get { return hasVersion; }
    }
    [global::System.CLSCompliant(false)]
    public uint Version {
      get { return version_; }
    }

    public const int ChlFieldNumber = 2;
    private bool hasChl;
    private uint chl_;
    public bool HasChl {
      get { return hasChl; }
    }
    [global::System.CLSCompliant(false)]
    public uint Chl {
      get { return chl_; }
    }

    public const int LevelInfoFieldNumber = 3;
    /// <summary>
    /// Repeated nested messages, frozen together with this message in MakeReadOnly.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TProtoExtDevCtrlDataLevelInfo> levelInfo_ = new pbc::PopsicleList<global::SELNEVEX.TProtoExtDevCtrlDataLevelInfo>();
    public scg::IList<global::SELNEVEX.TProtoExtDevCtrlDataLevelInfo> LevelInfoList {
      // Returns the list itself rather than a wrapper. Once the message has been built, the frozen
      // list rejects changes.
      get { return levelInfo_; }
    }
    public int LevelInfoCount {
      get { return levelInfo_.Count; }
    }
    public global::SELNEVEX.TProtoExtDevCtrlDataLevelInfo GetLevelInfo(int index) {
      return levelInfo_[index];
    }

    /// <summary>
    /// Returns true without looking at the LevelInfo elements.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes the size first so the memoized value exists. Fields are written in field-number
      // order, followed by the unknown fields.
      CalcSerializedSize();
      string[] field_names = _tProtoExtDevCtrlDataFieldNames;
      if (hasVersion) {
        output.WriteUInt32(1, field_names[2], Version);
      }
      if (hasChl) {
        output.WriteUInt32(2, field_names[0], Chl);
      }
      if (levelInfo_.Count > 0) {
        // Each element becomes its own tag-3 record, prefixed with that element's length.
        output.WriteMessageArray(3, field_names[1], levelInfo_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet.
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
    /// Adds the sizes of the present scalars, then for each LevelInfo element its tag byte, length
    /// prefix and own size. For example, Version 1 plus one element of SerializedSize 4 gives 2 +
    /// (1 + 1 + 4) = 8.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasVersion) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Version);
      }
      if (hasChl) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, Chl);
      }
      foreach (global::SELNEVEX.TProtoExtDevCtrlDataLevelInfo element in LevelInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      size += UnknownFields.SerializedSize;
      // Caches the total, so later calls return it without walking the list again.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload runs a fresh Builder over the input and finishes with BuildParsed.
    /// The Delimited variants read a length prefix first and stop after that many bytes.
    /// </summary>
    public static TProtoExtDevCtrlData ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoExtDevCtrlData ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCtrlData ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoExtDevCtrlData ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCtrlData ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoExtDevCtrlData ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCtrlData ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoExtDevCtrlData ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevCtrlData ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoExtDevCtrlData ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Only the list needs freezing, because the message exposes no setters for its scalar fields.
    /// </summary>
    private TProtoExtDevCtrlData MakeReadOnly() {
      levelInfo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The returned Builder shares prototype until its first change.
    /// </summary>
    public static Builder CreateBuilder(TProtoExtDevCtrlData prototype) {
      return new Builder(prototype);
    }

    private TProtoExtDevCtrlData() { }
    /// <summary>
    /// Reads StepInfo.Descriptor so that StepInfo's static setup runs first; the comparison result
    /// is discarded.
    /// </summary>
    static TProtoExtDevCtrlData() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoExtDevCtrlData, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts on the shared default instance without allocating anything.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// No copy is made here; PrepareBuilder copies before the first change.
      /// </summary>
      internal Builder(TProtoExtDevCtrlData cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TProtoExtDevCtrlData result;

      /// <summary>
      /// If result is shared or built, swaps in a fresh message and merges the old one into it. The
      /// flag is cleared first because MergeFrom calls back into PrepareBuilder.
      /// </summary>
      private TProtoExtDevCtrlData PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoExtDevCtrlData original = result;
          result = new TProtoExtDevCtrlData();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoExtDevCtrlData MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets by pointing at the default instance; the next change allocates a new message.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Shares a read-only result but copies a mutable one, so two builders never change the same
      /// message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoExtDevCtrlData.Descriptor; }
      }

      public override TProtoExtDevCtrlData DefaultInstanceForType {
        get { return TProtoExtDevCtrlData.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result and returns it. Any later change to this builder works on a copy, so the
      /// returned message stays as it is.
      /// </summary>
      public override TProtoExtDevCtrlData BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoExtDevCtrlData) {
          return MergeFrom((TProtoExtDevCtrlData) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars set in other overwrite this builder's values. LevelInfo elements are appended
      /// after the existing ones as the same object references, not copies.
      /// </summary>
      public override Builder MergeFrom(TProtoExtDevCtrlData other) {
        if (other == TProtoExtDevCtrlData.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasVersion) {
          Version = other.Version;
        }
        if (other.HasChl) {
          Chl = other.Chl;
        }
        if (other.levelInfo_.Count != 0) {
          result.levelInfo_.Add(other.levelInfo_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops until the stream ends or an end-group tag ends this message as a nested group.
      /// Unknown tags and names are collected in a lazily created builder, which replaces
      /// UnknownFields on exit.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 with a name comes from a name-based reader; the name is looked up to find
          // the real tag.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoExtDevCtrlDataFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoExtDevCtrlDataFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 without a name is rejected as an invalid tag.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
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
            case 8: {
              result.hasVersion = input.ReadUInt32(ref result.version_);
              break;
            }
            case 16: {
              result.hasChl = input.ReadUInt32(ref result.chl_);
              break;
            }
            // Parses LevelInfo messages using its DefaultInstance as the prototype and appends
            // them to the list.
            case 26: {
              input.ReadMessageArray(tag, field_name, result.levelInfo_, global::SELNEVEX.TProtoExtDevCtrlDataLevelInfo.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasVersion {
        get { return result.hasVersion; }
      }
      [global::System.CLSCompliant(false)]
      public uint Version {
        get { return result.Version; }
        set { SetVersion(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetVersion(uint value) {
        PrepareBuilder();
        result.hasVersion = true;
        result.version_ = value;
        return this;
      }
      public Builder ClearVersion() {
        PrepareBuilder();
        result.hasVersion = false;
        result.version_ = 0;
        return this;
      }

      public bool HasChl {
        get { return result.hasChl; }
      }
      [global::System.CLSCompliant(false)]
      public uint Chl {
        get { return result.Chl; }
        set { SetChl(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChl(uint value) {
        PrepareBuilder();
        result.hasChl = true;
        result.chl_ = value;
        return this;
      }
      public Builder ClearChl() {
        PrepareBuilder();
        result.hasChl = false;
        result.chl_ = 0;
        return this;
      }

      /// <summary>
      /// Returns the builder's own list after copy-on-write; changes through it go straight into
      /// the message being built.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TProtoExtDevCtrlDataLevelInfo> LevelInfoList {
        get { return PrepareBuilder().levelInfo_; }
      }
      public int LevelInfoCount {
        get { return result.LevelInfoCount; }
      }
      public global::SELNEVEX.TProtoExtDevCtrlDataLevelInfo GetLevelInfo(int index) {
        return result.GetLevelInfo(index);
      }
      public Builder SetLevelInfo(int index, global::SELNEVEX.TProtoExtDevCtrlDataLevelInfo value) {
        // Null is rejected before PrepareBuilder, so a failed call leaves the builder untouched.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.levelInfo_[index] = value;
        return this;
      }
      /// <summary>
      /// The given builder is built immediately, so later changes to it do not reach the stored
      /// element.
      /// </summary>
      public Builder SetLevelInfo(int index, global::SELNEVEX.TProtoExtDevCtrlDataLevelInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.levelInfo_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddLevelInfo(global::SELNEVEX.TProtoExtDevCtrlDataLevelInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.levelInfo_.Add(value);
        return this;
      }
      /// <summary>
      /// Builds the element now and appends it; null builders are rejected first.
      /// </summary>
      public Builder AddLevelInfo(global::SELNEVEX.TProtoExtDevCtrlDataLevelInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.levelInfo_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the values in order after the existing elements.
      /// </summary>
      public Builder AddRangeLevelInfo(scg::IEnumerable<global::SELNEVEX.TProtoExtDevCtrlDataLevelInfo> values) {
        PrepareBuilder();
        result.levelInfo_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only the LevelInfo list; Version and Chl keep their values.
      /// </summary>
      public Builder ClearLevelInfo() {
        PrepareBuilder();
        result.levelInfo_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
