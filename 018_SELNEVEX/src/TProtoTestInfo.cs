// Written in the style of the protobuf-csharp-port classes beside it (message TProtoTestInfo of DevList.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoTestInfo : pb::GeneratedMessage<TProtoTestInfo, TProtoTestInfo.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// The shared empty message that builders start from and Clear returns to. It stays unchanged
    /// because builders copy before writing.
    /// </summary>
    private static readonly TProtoTestInfo defaultInstance = new TProtoTestInfo().MakeReadOnly();
    /// <summary>
    /// Even with a single entry, the array must stay ordinally sorted for the BinarySearch in
    /// MergeFrom. It pairs index by index with the tag array.
    /// </summary>
    private static readonly string[] _tProtoTestInfoFieldNames = new string[] { "DataSerial" };
    /// <summary>
    /// 8 = 1&lt;&lt;3|0, meaning field 1 with the varint wire type used for uint32.
    /// </summary>
    private static readonly uint[] _tProtoTestInfoFieldTags = new uint[] { 8 };
    public static TProtoTestInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoTestInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoTestInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TProtoTestInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoTestInfo, TProtoTestInfo.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TProtoTestInfo__FieldAccessorTable; }
    }

    public const int DataSerialFieldNumber = 1;
    private bool hasDataSerial;
    /// <summary>
    /// Holds 0 when absent. HasDataSerial is what tells an unset field apart from an explicit 0.
    /// </summary>
    private uint dataSerial_;
    public bool HasDataSerial {
      get { return hasDataSerial; }
    }
    /// <summary>
    /// uint is not CLS-compliant, hence the attribute on every member that exposes it.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint DataSerial {
      get { return dataSerial_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes DataSerial whenever it is present, even if it is 0, and then any unknown fields kept
    /// from parsing. The size is cached first.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoTestInfoFieldNames;
      if (hasDataSerial) {
        output.WriteUInt32(1, field_names[0], DataSerial);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. After the first computation the cached value is returned without
    /// recounting.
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
    /// Example: DataSerial = 300 costs 1 tag byte plus 2 varint bytes (300 needs 9 bits, and a
    /// varint carries 7 per byte), so 3. A value of 127 would cost 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasDataSerial) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, DataSerial);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload merges the input into a fresh empty builder and finishes with
    /// BuildParsed.
    /// </summary>
    public static TProtoTestInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoTestInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoTestInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoTestInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoTestInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoTestInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoTestInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoTestInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix and then one message of that length, so several messages can follow
    /// one another in a stream.
    /// </summary>
    public static TProtoTestInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoTestInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private TProtoTestInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoTestInfo prototype) {
      return new Builder(prototype);
    }

    private TProtoTestInfo() { }
    /// <summary>
    /// Reading DevList.Descriptor runs DevList's static initialization, so the descriptor and
    /// accessor table exist before this type uses them.
    /// </summary>
    static TProtoTestInfo() {
      object.ReferenceEquals(global::SELNEVEX.DevList.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoTestInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoTestInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with the default instance, a prototype, or a message
      /// already built. Writes must copy first.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoTestInfo result;

      /// <summary>
      /// Copy-on-write: the first change replaces a shared result with a new message holding the
      /// same fields. The nested MergeFrom call sees resultIsReadOnly already false, so it does not
      /// recurse.
      /// </summary>
      private TProtoTestInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoTestInfo original = result;
          result = new TProtoTestInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoTestInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared with the clone. A writable one is copied, so the two builders
      /// stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoTestInfo.Descriptor; }
      }

      public override TProtoTestInfo DefaultInstanceForType {
        get { return TProtoTestInfo.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only before returning it, so any later change on this builder works on a
      /// copy.
      /// </summary>
      public override TProtoTestInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoTestInfo) {
          return MergeFrom((TProtoTestInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoTestInfo other) {
        // Reference check against the shared empty instance, which carries nothing to merge.
        if (other == TProtoTestInfo.DefaultInstance) return this;
        PrepareBuilder();
        // Scalar field: a present value in other overwrites this builder's value. An absent one
        // leaves it alone.
        if (other.HasDataSerial) {
          DataSerial = other.DataSerial;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag is met. Unrecognised tags and names
      /// are collected as unknown fields and stored back on either exit.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Input that names fields instead of numbering them arrives with tag 0. The name is
          // mapped to its binary tag, and unknown names are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoTestInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoTestInfoFieldTags[field_ordinal];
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
            // ReadUInt32 writes straight into dataSerial_, and its return value becomes the
            // presence flag. If field 1 appears more than once, the last value wins.
            case 8: {
              result.hasDataSerial = input.ReadUInt32(ref result.dataSerial_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDataSerial {
        get { return result.hasDataSerial; }
      }
      [global::System.CLSCompliant(false)]
      public uint DataSerial {
        get { return result.DataSerial; }
        set { SetDataSerial(value); }
      }
      /// <summary>
      /// Copies a shared result first, then marks the field present, even when value is 0.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetDataSerial(uint value) {
        PrepareBuilder();
        result.hasDataSerial = true;
        result.dataSerial_ = value;
        return this;
      }
      /// <summary>
      /// Marks the field absent and resets the stored value to 0, matching a never-set field.
      /// </summary>
      public Builder ClearDataSerial() {
        PrepareBuilder();
        result.hasDataSerial = false;
        result.dataSerial_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
