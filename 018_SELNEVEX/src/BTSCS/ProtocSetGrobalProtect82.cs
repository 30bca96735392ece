// Written in the style of the protobuf-csharp-port classes beside it (message ProtocSetGrobalProtect82 of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocSetGrobalProtect82 : pb::GeneratedMessage<ProtocSetGrobalProtect82, ProtocSetGrobalProtect82.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// The one shared instance with no fields set: all three has-flags are false, DevType and DevID
    /// read 0 and DataBuf reads ByteString.Empty. Every new or cleared Builder starts from it.
    /// </summary>
    private static readonly ProtocSetGrobalProtect82 defaultInstance = new ProtocSetGrobalProtect82().MakeReadOnly();
    /// <summary>
    /// The names are in ordinal sort order, which the binary search in Builder.MergeFrom needs, and
    /// each tag sits at its name's index. DataBuf is field 3 with the length-delimited wire type,
    /// so 3*8+2 = 26. DevID is field 2 as a varint, so 2*8+0 = 16. DevType is field 1, so its tag
    /// is 8.
    /// </summary>
    private static readonly string[] _protocSetGrobalProtect82FieldNames = new string[] { "DataBuf", "DevID", "DevType" };
    private static readonly uint[] _protocSetGrobalProtect82FieldTags = new uint[] { 26, 16, 8 };
    public static ProtocSetGrobalProtect82 DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocSetGrobalProtect82 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocSetGrobalProtect82 ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocSetGrobalProtect82__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocSetGrobalProtect82, ProtocSetGrobalProtect82.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocSetGrobalProtect82__FieldAccessorTable; }
    }

    /// <summary>
    /// Each field keeps a has-flag beside its value, and the flag alone decides whether the field
    /// is written or counted in the size. So a DevType set explicitly to 0 is still sent, while one
    /// never set is left out.
    /// </summary>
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

    public const int DataBufFieldNumber = 3;
    private bool hasDataBuf;
    /// <summary>
    /// DataBuf starts as the empty ByteString, not null, so the getter never returns null even
    /// while HasDataBuf is false.
    /// </summary>
    private pb::ByteString dataBuf_ = pb::ByteString.Empty;
    public bool HasDataBuf {
      get { return hasDataBuf; }
    }
    public pb::ByteString DataBuf {
      get { return dataBuf_; }
    }

    /// <summary>
    /// Always true, because no field is required; an instance with none of the three fields set
    /// still counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Each set field is written in field-number order, and the kept unknown fields follow.
    /// field_names is in sorted order, not field order, which is why DevType (field 1) takes index
    /// 2 and DataBuf (field 3) takes index 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _protocSetGrobalProtect82FieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[2], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[1], DevID);
      }
      if (hasDataBuf) {
        output.WriteBytes(3, field_names[0], DataBuf);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. The memo is never cleared, which holds only
    /// because the Builder copies before changing a message it has already handed out.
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
    /// Adds the tag plus the encoded value of each set field. Example: DevType 1 costs 1 tag byte +
    /// 1 value byte = 2, DevID 300 costs 1 + 2 = 3, and a 4-byte DataBuf costs 1 tag + 1 length + 4
    /// = 6, for 11 in all. A negative int32 is encoded as a ten-byte varint, so DevType -1 alone
    /// costs 11.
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
      if (hasDataBuf) {
        size += pb::CodedOutputStream.ComputeBytesSize(3, DataBuf);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload takes the same path: a fresh Builder merges the whole input, then
    /// BuildParsed returns the finished message. The overloads differ only in the input type and in
    /// whether an extension registry is passed.
    /// </summary>
    public static ProtocSetGrobalProtect82 ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocSetGrobalProtect82 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocSetGrobalProtect82 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocSetGrobalProtect82 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocSetGrobalProtect82 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocSetGrobalProtect82 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocSetGrobalProtect82 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocSetGrobalProtect82 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Delimited parsing first reads a varint length and then only that many bytes, so several
    /// messages can be read one after another from one stream.
    /// </summary>
    public static ProtocSetGrobalProtect82 ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocSetGrobalProtect82 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the instance as it is; whether it may still change is tracked by the Builder's
    /// resultIsReadOnly flag, not by the message.
    /// </summary>
    private ProtocSetGrobalProtect82 MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocSetGrobalProtect82 prototype) {
      return new Builder(prototype);
    }

    private ProtocSetGrobalProtect82() { }
    /// <summary>
    /// Reading Protoc.Descriptor forces the descriptor holder to run its static initialization, so
    /// Descriptor and the accessor table are ready before this type is used. The comparison result
    /// itself is discarded.
    /// </summary>
    static ProtocSetGrobalProtect82() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocSetGrobalProtect82, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Copy-on-write start: the shared default is used, flagged read-only, and no new message is
      /// allocated until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ProtocSetGrobalProtect82 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private ProtocSetGrobalProtect82 result;

      /// <summary>
      /// Makes result private and changeable. The flag is cleared before MergeFrom(original)
      /// because that merge calls PrepareBuilder again and would otherwise recurse without end. The
      /// merge then copies each set field of original into the new instance.
      /// </summary>
      private ProtocSetGrobalProtect82 PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocSetGrobalProtect82 original = result;
          result = new ProtocSetGrobalProtect82();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocSetGrobalProtect82 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Goes back to the shared default without touching the old result, so messages built earlier
      /// keep their field values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders, since each copies before changing it. A
      /// changeable result must be copied through MergeFrom so the two builders do not edit one
      /// instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocSetGrobalProtect82.Descriptor; }
      }

      public override ProtocSetGrobalProtect82 DefaultInstanceForType {
        get { return ProtocSetGrobalProtect82.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and flags it read-only, so a later setter on this builder works on a new
      /// copy instead of the returned message. A builder that was never changed returns the
      /// instance it started with.
      /// </summary>
      public override ProtocSetGrobalProtect82 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Another instance of this type takes the typed, field-by-field path; any other message goes
      /// to the library's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocSetGrobalProtect82) {
          return MergeFrom((ProtocSetGrobalProtect82) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields set in other overwrite this builder; unset ones keep their current values.
      /// Example: with DevType 1 and DevID 2 here, merging an other that has only DevID 5 leaves
      /// DevType 1 and DevID 5. The shared default has nothing set, so it is skipped without a
      /// copy.
      /// </summary>
      public override Builder MergeFrom(ProtocSetGrobalProtect82 other) {
        if (other == ProtocSetGrobalProtect82.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.HasDataBuf) {
          DataBuf = other.DataBuf;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream reports none left. Unknown fields are gathered in a builder
      /// created only when first needed and seeded from those already kept, then stored back into
      /// UnknownFields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that has a name comes from input that names its fields. The name is mapped
          // to its wire tag, so "DevID" is found at index 1, becomes tag 16 and is handled by case
          // 16 below. A name not in the table is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocSetGrobalProtect82FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocSetGrobalProtect82FieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is not a valid tag, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group and has ended here; kept
              // unknown fields are stored before returning so they are not lost.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Tags of undeclared fields are stored as unknown fields, so WriteTo writes them out
              // again.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // ReadInt32 writes straight into result's field and returns whether a value was read,
            // and that result becomes the has-flag. If a field appears more than once on the wire,
            // the last value read wins.
            case 8: {
              result.hasDevType = input.ReadInt32(ref result.devType_);
              break;
            }
            case 16: {
              result.hasDevID = input.ReadInt32(ref result.devID_);
              break;
            }
            // The bytes value is stored the same way: ReadBytes fills dataBuf_, and its result
            // becomes hasDataBuf.
            case 26: {
              result.hasDataBuf = input.ReadBytes(ref result.dataBuf_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// The Builder's getters read result directly without PrepareBuilder, so reading a field
      /// never triggers a copy.
      /// </summary>
      public bool HasDevType {
        get { return result.hasDevType; }
      }
      public int DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }
      /// <summary>
      /// PrepareBuilder runs before the write, so the shared default or a message already returned
      /// by BuildPartial is never changed in place.
      /// </summary>
      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets both the flag and the value to 0, so the field drops out of WriteTo and
      /// CalcSerializedSize and reads 0 again.
      /// </summary>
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

      public bool HasDataBuf {
        get { return result.hasDataBuf; }
      }
      public pb::ByteString DataBuf {
        get { return result.DataBuf; }
        set { SetDataBuf(value); }
      }
      /// <summary>
      /// A null value is rejected before PrepareBuilder runs, so a failed call makes no copy and
      /// leaves the builder as it was.
      /// </summary>
      public Builder SetDataBuf(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDataBuf = true;
        result.dataBuf_ = value;
        return this;
      }
      /// <summary>
      /// Clearing restores ByteString.Empty rather than null, keeping the rule that DataBuf is
      /// never null.
      /// </summary>
      public Builder ClearDataBuf() {
        PrepareBuilder();
        result.hasDataBuf = false;
        result.dataBuf_ = pb::ByteString.Empty;
        return this;
      }

    }
  }

}

#endregion Designer generated code
