// Written in the style of the protobuf-csharp-port classes beside it (message TProtoExtDevConfigInfo of DevInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoExtDevConfigInfo : pb::GeneratedMessage<TProtoExtDevConfigInfo, TProtoExtDevConfigInfo.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message that new builders start from; MakeReadOnly freezes its empty list.
    /// </summary>
    private static readonly TProtoExtDevConfigInfo defaultInstance = new TProtoExtDevConfigInfo().MakeReadOnly();
    /// <summary>
    /// One name, so the parser's binary search either finds index 0 or treats the field as unknown.
    /// </summary>
    private static readonly string[] _tProtoExtDevConfigInfoFieldNames = new string[] { "ExtDevMapInfo" };
    /// <summary>
    /// 10 is field 1 as a length-delimited nested message: (1&lt;&lt;3)|2.
    /// </summary>
    private static readonly uint[] _tProtoExtDevConfigInfoFieldTags = new uint[] { 10 };
    public static TProtoExtDevConfigInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoExtDevConfigInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoExtDevConfigInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // Descriptor and accessor table are held by Proto.DevInfo, whose static setup the static
      // constructor forces to run first.
      get { return global::SELNEVEX.Proto.DevInfo.internal__static_SELNEVEX_TProtoExtDevConfigInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoExtDevConfigInfo, TProtoExtDevConfigInfo.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.Proto.DevInfo.internal__static_SELNEVEX_TProtoExtDevConfigInfo__FieldAccessorTable; }
    }

    public const int ExtDevMapInfoFieldNumber = 1;
    /// <summary>
    /// Stays writable inside a builder's private copy and is frozen by MakeReadOnly when the
    /// builder hands the message out.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TExternalDevMapInfo> extDevMapInfo_ = new pbc::PopsicleList<global::SELNEVEX.TExternalDevMapInfo>();
    public scg::IList<global::SELNEVEX.TExternalDevMapInfo> ExtDevMapInfoList {
      // Returns the list object itself rather than a read-only wrapper. On a built message that
      // list has already been frozen.
      get { return extDevMapInfo_; }
    }
    public int ExtDevMapInfoCount {
      get { return extDevMapInfo_.Count; }
    }
    public global::SELNEVEX.TExternalDevMapInfo GetExtDevMapInfo(int index) {
      // An index outside 0 to ExtDevMapInfoCount-1 fails in the list's indexer.
      return extDevMapInfo_[index];
    }

    public override bool IsInitialized {
      get {
        // No field is required, so every instance counts as initialized.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing.
      CalcSerializedSize();
      string[] field_names = _tProtoExtDevConfigInfoFieldNames;
      if (extDevMapInfo_.Count > 0) {
        // Each entry is written with its own tag 10, a length prefix and its bytes.
        output.WriteMessageArray(1, field_names[0], extDevMapInfo_);
      }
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
      if (size != -1) return size;

      // Each entry costs its tag byte, a varint length and its body. Example: entries of 3 and 5
      // bytes give 1+1+3 + 1+1+5 = 12 bytes, plus the unknown fields.
      size = 0;
      foreach (global::SELNEVEX.TExternalDevMapInfo element in ExtDevMapInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TProtoExtDevConfigInfo ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload merges the input into a new builder and returns the built message.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoExtDevConfigInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevConfigInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoExtDevConfigInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevConfigInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoExtDevConfigInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevConfigInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoExtDevConfigInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoExtDevConfigInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a varint length prefix first, so several messages can be read one after another from
      // one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoExtDevConfigInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private TProtoExtDevConfigInfo MakeReadOnly() {
      // Freezing the list is what keeps a built message from changing.
      extDevMapInfo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoExtDevConfigInfo prototype) {
      return new Builder(prototype);
    }

    private TProtoExtDevConfigInfo() { }
    static TProtoExtDevConfigInfo() {
      // Touches DevInfo.Descriptor only so that DevInfo's static setup runs before this type's
      // descriptors are needed.
      object.ReferenceEquals(global::SELNEVEX.Proto.DevInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoExtDevConfigInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Shares the empty default until the first change.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoExtDevConfigInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared and its list frozen, so any write must first copy.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoExtDevConfigInfo result;

      /// <summary>
      /// Copy-on-write step: MergeFrom(original) appends the original's entries to the fresh list.
      /// The flag is cleared first because MergeFrom re-enters PrepareBuilder.
      /// </summary>
      private TProtoExtDevConfigInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoExtDevConfigInfo original = result;
          result = new TProtoExtDevConfigInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoExtDevConfigInfo MessageBeingBuilt {
        // Gives reflection-based writes a writable copy.
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Replaces the message rather than emptying its list, so messages built earlier keep their
        // entries.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared since either builder copies before writing; a writable
        // one is duplicated.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoExtDevConfigInfo.Descriptor; }
      }

      public override TProtoExtDevConfigInfo DefaultInstanceForType {
        get { return TProtoExtDevConfigInfo.DefaultInstance; }
      }

      public override TProtoExtDevConfigInfo BuildPartial() {
        // Freezes the list and marks the builder read-only, so later edits go to a new copy.
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // A message of another type goes through the base class's descriptor-driven merge.
        if (other is TProtoExtDevConfigInfo) {
          return MergeFrom((TProtoExtDevConfigInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoExtDevConfigInfo other) {
        // Merging the shared default adds nothing, so no copy is made.
        if (other == TProtoExtDevConfigInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.extDevMapInfo_.Count != 0) {
          // Entries from other are appended after the existing ones: merging [C] into [A, B] gives
          // [A, B, C].
          result.extDevMapInfo_.Add(other.extDevMapInfo_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Parsed entries are appended to what the builder already holds.
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from name-based streams, and "ExtDevMapInfo" maps to tag
          // 10.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoExtDevConfigInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoExtDevConfigInfoFieldTags[field_ordinal];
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
              // An end-group tag ends this message when it is read as a group; the gathered
              // unknown fields are kept before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Unmatched tags are stored as unknown fields. This includes field 1 with a
              // non-length-delimited wire type, such as tag 8.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // Each tag-10 occurrence appends the entries read, in stream order. DefaultInstance
              // is passed as the template for the entry type.
              input.ReadMessageArray(tag, field_name, result.extDevMapInfo_, global::SELNEVEX.TExternalDevMapInfo.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public pbc::IPopsicleList<global::SELNEVEX.TExternalDevMapInfo> ExtDevMapInfoList {
        // Goes through PrepareBuilder, so the list returned belongs to this builder's private
        // copy.
        get { return PrepareBuilder().extDevMapInfo_; }
      }
      public int ExtDevMapInfoCount {
        get { return result.ExtDevMapInfoCount; }
      }
      public global::SELNEVEX.TExternalDevMapInfo GetExtDevMapInfo(int index) {
        return result.GetExtDevMapInfo(index);
      }
      public Builder SetExtDevMapInfo(int index, global::SELNEVEX.TExternalDevMapInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Replaces an existing entry; the index must already exist.
        result.extDevMapInfo_[index] = value;
        return this;
      }
      public Builder SetExtDevMapInfo(int index, global::SELNEVEX.TExternalDevMapInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Stores the message built from builderForValue at the moment of this call.
        result.extDevMapInfo_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddExtDevMapInfo(global::SELNEVEX.TExternalDevMapInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Appends after the current last entry.
        result.extDevMapInfo_.Add(value);
        return this;
      }
      public Builder AddExtDevMapInfo(global::SELNEVEX.TExternalDevMapInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Builds the entry at call time and appends it.
        result.extDevMapInfo_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeExtDevMapInfo(scg::IEnumerable<global::SELNEVEX.TExternalDevMapInfo> values) {
        PrepareBuilder();
        // Appends all values in enumeration order.
        result.extDevMapInfo_.Add(values);
        return this;
      }
      public Builder ClearExtDevMapInfo() {
        PrepareBuilder();
        // Empties only the private copy's list; messages built earlier keep their entries.
        result.extDevMapInfo_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
