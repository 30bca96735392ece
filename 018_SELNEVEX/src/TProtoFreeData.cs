// Written in the style of the protobuf-csharp-port classes beside it (message TProtoFreeData of DevList.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoFreeData : pb::GeneratedMessage<TProtoFreeData, TProtoFreeData.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty instance used by new builders and by Clear. MergeFrom(TProtoFreeData) skips it
    /// by reference.
    /// </summary>
    private static readonly TProtoFreeData defaultInstance = new TProtoFreeData().MakeReadOnly();
    /// <summary>
    /// Only one name, but it is still looked up with Array.BinarySearch. Any added name must keep
    /// ordinal order and have its tag at the same index in _tProtoFreeDataFieldTags.
    /// </summary>
    private static readonly string[] _tProtoFreeDataFieldNames = new string[] { "DataSerial" };
    /// <summary>
    /// 8 is field 1 shifted left three bits with wire type 0, the varint encoding used for uint32.
    /// </summary>
    private static readonly uint[] _tProtoFreeDataFieldTags = new uint[] { 8 };
    public static TProtoFreeData DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoFreeData DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoFreeData ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TProtoFreeData__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoFreeData, TProtoFreeData.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TProtoFreeData__FieldAccessorTable; }
    }

    public const int DataSerialFieldNumber = 1;
    /// <summary>
    /// Presence flag kept apart from the value, so DataSerial = 0 can be sent explicitly or left
    /// out.
    /// </summary>
    private bool hasDataSerial;
    private uint dataSerial_;
    public bool HasDataSerial {
      get { return hasDataSerial; }
    }
    /// <summary>
    /// uint is not CLS-compliant, hence the attribute on each public member that exposes it.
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

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Caches the size before writing. At most one field is written, followed by any unknown
      // fields.
      CalcSerializedSize();
      string[] field_names = _tProtoFreeDataFieldNames;
      if (hasDataSerial) {
        output.WriteUInt32(1, field_names[0], DataSerial);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks a size not yet computed. Once set, CalcSerializedSize returns the cached number
    /// without recounting.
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
      if (hasDataSerial) {
        // The varint size grows with the value. DataSerial = 300 takes 1 tag byte plus 2 value
        // bytes, 3 in all. Values 0 to 127 take 1 value byte, and values from 2^28 up take 5.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, DataSerial);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload merges the full input into a fresh builder and ends with BuildParsed. The
    /// registry variants pass the registry down.
    /// </summary>
    public static TProtoFreeData ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoFreeData ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoFreeData ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoFreeData ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoFreeData ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoFreeData ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoFreeData ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoFreeData ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix before the message, so consecutive messages can share one stream.
    /// </summary>
    public static TProtoFreeData ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoFreeData ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Does not freeze anything. Builder's resultIsReadOnly flag is what keeps a returned message
    /// from being changed.
    /// </summary>
    private TProtoFreeData MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Shares this instance with the new builder, which copies on its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoFreeData prototype) {
      return new Builder(prototype);
    }

    private TProtoFreeData() { }
    static TProtoFreeData() {
      // The result is discarded. The read runs DevList's static initialization, which holds this
      // message's descriptor and accessor table, before Descriptor or InternalFieldAccessors are
      // used.
      object.ReferenceEquals(global::SELNEVEX.DevList.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoFreeData, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts on the shared default instance, marked read-only, so nothing is allocated until a
        // value is set.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoFreeData cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// While true, result may be shared with callers or the default instance, and PrepareBuilder
      /// must copy before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoFreeData result;

      /// <summary>
      /// Clears the flag before MergeFrom so the nested PrepareBuilder call inside MergeFrom does
      /// not copy again. When the original is the default instance, the merge returns at once.
      /// </summary>
      private TProtoFreeData PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoFreeData original = result;
          result = new TProtoFreeData();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoFreeData MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Drops any edits by pointing back at the shared default instance.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // Shares a read-only result between both builders, but copies a mutable one so the two
        // builders do not edit the same message.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoFreeData.Descriptor; }
      }

      public override TProtoFreeData DefaultInstanceForType {
        get { return TProtoFreeData.DefaultInstance; }
      }

      public override TProtoFreeData BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // After this, setters on the builder copy first, so the message handed out keeps its
        // value.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoFreeData) {
          return MergeFrom((TProtoFreeData) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoFreeData other) {
        // Merging the default instance would change nothing, so this skips PrepareBuilder
        // entirely.
        if (other == TProtoFreeData.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDataSerial) {
          // Overwrites through the DataSerial setter, which also sets the presence flag.
          DataSerial = other.DataSerial;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Makes result a private copy before the loop writes into its fields directly.
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Named input maps the name to tag 8 through the sorted name table. Any other name is
          // stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoFreeDataFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoFreeDataFieldTags[field_ordinal];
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
              // A tag of 0 without a name cannot appear in valid input.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Reaching the end of an enclosing group stops this message; unknown fields
              // collected so far are saved first.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Unrecognized tags are kept rather than dropped, so WriteTo writes them back out.
              // This includes field 1 sent with a wire type other than varint.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The value is read straight into the field, and ReadUInt32's boolean result becomes
              // the presence flag.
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
      [global::System.CLSCompliant(false)]
      public Builder SetDataSerial(uint value) {
        PrepareBuilder();
        result.hasDataSerial = true;
        result.dataSerial_ = value;
        return this;
      }
      public Builder ClearDataSerial() {
        PrepareBuilder();
        result.hasDataSerial = false;
        // Clears presence and resets the value, so DataSerial reads 0 afterwards.
        result.dataSerial_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
