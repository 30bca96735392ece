// Written in the style of the protobuf-csharp-port classes beside it (message TProtoDiskInfo of RtData.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoDiskInfo : pb::GeneratedMessage<TProtoDiskInfo, TProtoDiskInfo.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message; new builders start from it and MergeFrom skips it by reference.
    /// </summary>
    private static readonly TProtoDiskInfo defaultInstance = new TProtoDiskInfo().MakeReadOnly();
    /// <summary>
    /// Ordinal alphabetical order lets MergeFrom BinarySearch a field name; the tag at the same
    /// index in the next array goes with it.
    /// </summary>
    private static readonly string[] _tProtoDiskInfoFieldNames = new string[] { "TotalDisk", "UsedDisk" };
    /// <summary>
    /// Each tag is the field number shifted left three bits plus wire type 0 (varint): TotalDisk,
    /// field 1, gives 8 and UsedDisk, field 2, gives 16.
    /// </summary>
    private static readonly uint[] _tProtoDiskInfoFieldTags = new uint[] { 8, 16 };
    public static TProtoDiskInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoDiskInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoDiskInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.RtData.internal__static_SELNEVEX_TProtoDiskInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoDiskInfo, TProtoDiskInfo.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.RtData.internal__static_SELNEVEX_TProtoDiskInfo__FieldAccessorTable; }
    }

    public const int TotalDiskFieldNumber = 1;
    /// <summary>
    /// The has-flag decides whether the field is written: a UsedDisk explicitly set to 0 is still
    /// sent, costing two bytes (tag 16 and varint 0), while an unset one costs none.
    /// </summary>
    private bool hasTotalDisk;
    private uint totalDisk_;
    public bool HasTotalDisk {
      get { return hasTotalDisk; }
    }
    [global::System.CLSCompliant(false)]
    public uint TotalDisk {
      // Returns 0 when never set; HasTotalDisk tells that apart from a stored 0.
      get { return totalDisk_; }
    }

    public const int UsedDiskFieldNumber = 2;
    private bool hasUsedDisk;
    private uint usedDisk_;
    public bool HasUsedDisk {
      get { return hasUsedDisk; }
    }
    [global::System.CLSCompliant(false)]
    public uint UsedDisk {
      get { return usedDisk_; }
    }

    public override bool IsInitialized {
      get {
        // Returns true whatever the has-flags hold, so a message with neither field set still
        // passes.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the cached size before writing; the returned value is not used.
      CalcSerializedSize();
      string[] field_names = _tProtoDiskInfoFieldNames;
      // Fields go out in field-number order and only when their flags are set; unrecognized fields
      // from an earlier parse follow them.
      if (hasTotalDisk) {
        output.WriteUInt32(1, field_names[0], TotalDisk);
      }
      if (hasUsedDisk) {
        output.WriteUInt32(2, field_names[1], UsedDisk);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not computed yet; the first count is stored and reused from then on.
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
      if (size != -1) return size;

      size = 0;
      if (hasTotalDisk) {
        // One tag byte plus the varint: TotalDisk 200 takes 1 + 2 = 3 bytes, while 100 takes 1 + 1
        // = 2.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, TotalDisk);
      }
      if (hasUsedDisk) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, UsedDisk);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TProtoDiskInfo ParseFrom(pb::ByteString data) {
      // Each ParseFrom makes a fresh builder, merges the input and finishes with BuildParsed; the
      // delimited forms first read a varint length prefix.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoDiskInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoDiskInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoDiskInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoDiskInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoDiskInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoDiskInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoDiskInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoDiskInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoDiskInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private TProtoDiskInfo MakeReadOnly() {
      // No freezing here; the builder's resultIsReadOnly flag makes the next change copy this
      // instance first.
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoDiskInfo prototype) {
      return new Builder(prototype);
    }

    private TProtoDiskInfo() { }
    static TProtoDiskInfo() {
      // Touching RtData.Descriptor forces RtData's static setup to run before this type is used;
      // the comparison result is discarded.
      object.ReferenceEquals(global::SELNEVEX.RtData.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoDiskInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Shares the default instance until the first change.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoDiskInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TProtoDiskInfo result;

      /// <summary>
      /// Copy-on-write: before any change, a possibly shared result is replaced by a new instance
      /// with the old values merged in. The flag is cleared first because MergeFrom and the setters
      /// call back into this method and would otherwise recurse without end.
      /// </summary>
      private TProtoDiskInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoDiskInfo original = result;
          result = new TProtoDiskInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoDiskInfo MessageBeingBuilt {
        // Base-class reflection access also goes through the copy.
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Resets by sharing the default instance again; nothing is allocated until the next
        // change.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result may be shared by both builders; a mutable one is copied so later
        // changes to either stay apart.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoDiskInfo.Descriptor; }
      }

      public override TProtoDiskInfo DefaultInstanceForType {
        get { return TProtoDiskInfo.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only and returns it, so the next setter copies first and the returned
      /// message stays as built; building twice with no change between returns the same instance.
      /// </summary>
      public override TProtoDiskInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // Other message types use the base class's descriptor-driven merge.
        if (other is TProtoDiskInfo) {
          return MergeFrom((TProtoDiskInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoDiskInfo other) {
        if (other == TProtoDiskInfo.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set in other overwrite ours, and a set value replaces rather than adds:
        // merging TotalDisk 50 into TotalDisk 80 gives 50.
        if (other.HasTotalDisk) {
          TotalDisk = other.TotalDisk;
        }
        if (other.HasUsedDisk) {
          UsedDisk = other.UsedDisk;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a field name is resolved by name through the sorted array; an
          // unrecognized name is stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoDiskInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoDiskInfoFieldTags[field_ordinal];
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
              // A zero tag without a name is invalid and aborts the parse.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends a message nested as a group: gathered unknown fields are
              // stored and control returns.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Other tags, such as 10 (field 1 sent length-delimited), are kept as unknown fields
              // in a builder created on first need from the current ones.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The boolean from ReadUInt32 becomes the has-flag; a repeated tag overwrites the
              // earlier value.
              result.hasTotalDisk = input.ReadUInt32(ref result.totalDisk_);
              break;
            }
            case 16: {
              result.hasUsedDisk = input.ReadUInt32(ref result.usedDisk_);
              break;
            }
          }
        }

        // Unknown fields reach the message only here or at an end-group tag.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasTotalDisk {
        get { return result.hasTotalDisk; }
      }
      [global::System.CLSCompliant(false)]
      public uint TotalDisk {
        // Reading goes straight to result and never triggers a copy.
        get { return result.TotalDisk; }
        set { SetTotalDisk(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTotalDisk(uint value) {
        // Copies first so a built or default instance is never changed, and returns this for
        // chaining.
        PrepareBuilder();
        result.hasTotalDisk = true;
        result.totalDisk_ = value;
        return this;
      }
      public Builder ClearTotalDisk() {
        PrepareBuilder();
        // Zeroing the value makes TotalDisk read 0, the same as never set, and WriteTo then skips
        // field 1.
        result.hasTotalDisk = false;
        result.totalDisk_ = 0;
        return this;
      }

      public bool HasUsedDisk {
        get { return result.hasUsedDisk; }
      }
      [global::System.CLSCompliant(false)]
      public uint UsedDisk {
        get { return result.UsedDisk; }
        set { SetUsedDisk(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetUsedDisk(uint value) {
        // UsedDisk's Set and Clear follow the same copy-then-change steps.
        PrepareBuilder();
        result.hasUsedDisk = true;
        result.usedDisk_ = value;
        return this;
      }
      public Builder ClearUsedDisk() {
        PrepareBuilder();
        result.hasUsedDisk = false;
        result.usedDisk_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
