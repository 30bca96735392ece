// Written in the style of the protobuf-csharp-port classes beside it (message TPacketCali of DevList.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketCali : pb::GeneratedMessage<TPacketCali, TPacketCali.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message used as every new builder's starting point; both byte fields default to
    /// ByteString.Empty and no flag is set.
    /// </summary>
    private static readonly TPacketCali defaultInstance = new TPacketCali().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order for the Array.BinarySearch lookup in MergeFrom; entry i matches
    /// tag i in the next array.
    /// </summary>
    private static readonly string[] _tPacketCaliFieldNames = new string[] { "Buf", "CaliValue", "DevID", "DevType" };
    /// <summary>
    /// Tags are field number &lt;&lt; 3 | wire type. DevType and DevID use type 0 (varint): 1
    /// &lt;&lt; 3 = 8 and 2 &lt;&lt; 3 = 16. Buf and CaliValue use type 2 (length-delimited): 3
    /// &lt;&lt; 3 | 2 = 26 and 4 &lt;&lt; 3 | 2 = 34.
    /// </summary>
    private static readonly uint[] _tPacketCaliFieldTags = new uint[] { 26, 34, 16, 8 };
    public static TPacketCali DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketCali DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketCali ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Comes from DevList, which the static constructor below initializes before first use.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TPacketCali__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketCali, TPacketCali.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TPacketCali__FieldAccessorTable; }
    }

    public const int DevTypeFieldNumber = 1;
    private bool hasDevType;
    private int devType_;
    public bool HasDevType {
      get { return hasDevType; }
    }
    public int DevType {
      get { return devType_; }
    }

    public const int DevIDFieldNumber = 2;
    private bool hasDevID;
    private int devID_;
    public bool HasDevID {
      get { return hasDevID; }
    }
    public int DevID {
      get { return devID_; }
    }

    public const int BufFieldNumber = 3;
    private bool hasBuf;
    /// <summary>
    /// Starts as ByteString.Empty rather than null, so the getter returns an empty value when
    /// unset; HasBuf tells empty-but-set apart from unset.
    /// </summary>
    private pb::ByteString buf_ = pb::ByteString.Empty;
    public bool HasBuf {
      get { return hasBuf; }
    }
    public pb::ByteString Buf {
      get { return buf_; }
    }

    public const int CaliValueFieldNumber = 4;
    private bool hasCaliValue;
    private pb::ByteString caliValue_ = pb::ByteString.Empty;
    public bool HasCaliValue {
      get { return hasCaliValue; }
    }
    public pb::ByteString CaliValue {
      get { return caliValue_; }
    }

    /// <summary>
    /// Returns true without checking fields, so building never fails for an unset value.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before output; the result is not used here.
      CalcSerializedSize();
      string[] field_names = _tPacketCaliFieldNames;
      if (hasDevType) {
        // Names come from the sorted array, so DevType is slot 3 and Buf is slot 0, while writes
        // keep field-number order.
        output.WriteInt32(1, field_names[3], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[2], DevID);
      }
      if (hasBuf) {
        // Written as tag, varint length, then the raw bytes.
        output.WriteBytes(3, field_names[0], Buf);
      }
      if (hasCaliValue) {
        output.WriteBytes(4, field_names[1], CaliValue);
      }
      // Unknown fields from parsing are written back after the known fields.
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
    /// For example, a 5-byte Buf costs 1 tag byte, 1 length byte and 5 data bytes, so 7; DevID =
    /// 300 costs 1 + 2 = 3. The sum, including unknown fields, is cached for later calls.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasDevType) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, DevType);
      }
      if (hasDevID) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, DevID);
      }
      if (hasBuf) {
        size += pb::CodedOutputStream.ComputeBytesSize(3, Buf);
      }
      if (hasCaliValue) {
        size += pb::CodedOutputStream.ComputeBytesSize(4, CaliValue);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every overload builds from an empty builder, merges the whole input and seals the result
    /// with BuildParsed.
    /// </summary>
    public static TPacketCali ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketCali ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketCali ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketCali ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketCali ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketCali ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketCali ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketCali ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Expects a varint length before the message body, so consecutive messages in one stream can
    /// be read one at a time.
    /// </summary>
    public static TPacketCali ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TPacketCali ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// No freezing happens here; the builder's resultIsReadOnly flag alone keeps a built message
    /// from being changed.
    /// </summary>
    private TPacketCali MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketCali prototype) {
      return new Builder(prototype);
    }

    private TPacketCali() { }
    /// <summary>
    /// Touching DevList.Descriptor triggers DevList's static initialization, which supplies the
    /// descriptor and accessor table read above.
    /// </summary>
    static TPacketCali() {
      object.ReferenceEquals(global::SELNEVEX.DevList.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketCali, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// The prototype is shared, not copied, until the first change triggers PrepareBuilder.
      /// </summary>
      internal Builder(TPacketCali cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TPacketCali result;

      /// <summary>
      /// Before any change, replaces a shared result with a new message holding the same values.
      /// The flag is cleared before MergeFrom because that merge calls PrepareBuilder itself.
      /// </summary>
      private TPacketCali PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketCali original = result;
          result = new TPacketCali();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketCali MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to the shared default and marks it shared, so the next setter starts from a copy.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is passed on as is; a mutable one is copied so the clone and this builder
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
        get { return TPacketCali.Descriptor; }
      }

      public override TPacketCali DefaultInstanceForType {
        get { return TPacketCali.DefaultInstance; }
      }

      /// <summary>
      /// After this call the returned message is shared, so further edits on this builder go to a
      /// copy and leave it unchanged.
      /// </summary>
      public override TPacketCali BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketCali) {
          return MergeFrom((TPacketCali) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketCali other) {
        // Nothing is set on the default instance, so the merge is skipped.
        if (other == TPacketCali.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        // The ByteString reference is assigned, not its bytes copied, and it replaces any earlier
        // value.
        if (other.HasBuf) {
          Buf = other.Buf;
        }
        if (other.HasCaliValue) {
          CaliValue = other.CaliValue;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads fields until the end of input or an end-group tag. The two byte fields are read as
      /// length-delimited values; other tags are kept as unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // For name-keyed input the name is mapped to a tag; an unmatched name is saved as an
          // unknown field and the loop moves on.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketCaliFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketCaliFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 without a name cannot occur in valid binary input.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Marks the end of this message when it is nested as a group; unknown fields read so
              // far are kept.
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
              result.hasDevType = input.ReadInt32(ref result.devType_);
              break;
            }
            case 16: {
              result.hasDevID = input.ReadInt32(ref result.devID_);
              break;
            }
            case 26: {
              // ReadBytes fills buf_ by reference and its return sets the flag; a second tag-26
              // field replaces the first rather than appending.
              result.hasBuf = input.ReadBytes(ref result.buf_);
              break;
            }
            case 34: {
              result.hasCaliValue = input.ReadBytes(ref result.caliValue_);
              break;
            }
          }
        }

        // Unknown fields are only reassigned when parsing collected some.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDevType {
        get { return result.hasDevType; }
      }
      public int DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }
      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }
      public Builder ClearDevType() {
        PrepareBuilder();
        result.hasDevType = false;
        result.devType_ = 0;
        return this;
      }

      public bool HasDevID {
        get { return result.hasDevID; }
      }
      public int DevID {
        get { return result.DevID; }
        set { SetDevID(value); }
      }
      public Builder SetDevID(int value) {
        PrepareBuilder();
        result.hasDevID = true;
        result.devID_ = value;
        return this;
      }
      public Builder ClearDevID() {
        PrepareBuilder();
        result.hasDevID = false;
        result.devID_ = 0;
        return this;
      }

      public bool HasBuf {
        get { return result.hasBuf; }
      }
      public pb::ByteString Buf {
        get { return result.Buf; }
        set { SetBuf(value); }
      }
      /// <summary>
      /// Null is rejected before PrepareBuilder, so a failed call leaves the builder untouched; use
      /// ClearBuf to unset the field.
      /// </summary>
      public Builder SetBuf(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBuf = true;
        result.buf_ = value;
        return this;
      }
      /// <summary>
      /// Restores the empty default instead of null and clears the flag, so Buf is no longer
      /// written.
      /// </summary>
      public Builder ClearBuf() {
        PrepareBuilder();
        result.hasBuf = false;
        result.buf_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasCaliValue {
        get { return result.hasCaliValue; }
      }
      public pb::ByteString CaliValue {
        get { return result.CaliValue; }
        set { SetCaliValue(value); }
      }
      /// <summary>
      /// Null is refused here as for Buf; an empty ByteString is accepted and sets the flag.
      /// </summary>
      public Builder SetCaliValue(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCaliValue = true;
        result.caliValue_ = value;
        return this;
      }
      public Builder ClearCaliValue() {
        PrepareBuilder();
        result.hasCaliValue = false;
        result.caliValue_ = pb::ByteString.Empty;
        return this;
      }

    }
  }

}

#endregion Designer generated code
