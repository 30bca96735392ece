// Written in the style of the protobuf-csharp-port classes beside it (message ProtocTFTPFile of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocTFTPFile : pb::GeneratedMessage<ProtocTFTPFile, ProtocTFTPFile.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message with every field unset, zero or empty. New builders start from it, and
    /// MergeFrom treats a reference to it as having nothing to copy.
    /// </summary>
    private static readonly ProtocTFTPFile defaultInstance = new ProtocTFTPFile().MakeReadOnly();
    /// <summary>
    /// Names are sorted in ordinal order, not by field number, because the parser looks them up
    /// with Array.BinarySearch. A new name must keep this order, and the tag array below must stay
    /// aligned with it by position.
    /// </summary>
    private static readonly string[] _protocTFTPFileFieldNames = new string[] { "DevID", "DevType", "FileName", "Port", "Type" };
    /// <summary>
    /// Each tag is the field number times 8 plus the wire type, in the same order as the names.
    /// DevID is field 2 as a varint, so 2*8+0 = 16. FileName is field 4 as length-delimited bytes,
    /// so 4*8+2 = 34.
    /// </summary>
    private static readonly uint[] _protocTFTPFileFieldTags = new uint[] { 16, 8, 34, 40, 24 };
    public static ProtocTFTPFile DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocTFTPFile DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocTFTPFile ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Descriptor and accessor table are static members of the Protoc class, which the base class
    /// uses for access by field descriptor.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocTFTPFile__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocTFTPFile, ProtocTFTPFile.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocTFTPFile__FieldAccessorTable; }
    }

    /// <summary>
    /// Each field keeps a value and a has-flag. The getter returns the stored value even when the
    /// flag is false, so an explicit 0 can only be told from an unset field through the Has
    /// property.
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

    public const int TypeFieldNumber = 3;
    private bool hasType;
    private int type_;
    public bool HasType {
      get { return hasType; }
    }
    public int Type {
      get { return type_; }
    }

    public const int FileNameFieldNumber = 4;
    private bool hasFileName;
    /// <summary>
    /// Starts as the empty ByteString rather than null, so FileName never returns null, even when
    /// unset.
    /// </summary>
    private pb::ByteString fileName_ = pb::ByteString.Empty;
    public bool HasFileName {
      get { return hasFileName; }
    }
    public pb::ByteString FileName {
      get { return fileName_; }
    }

    public const int PortFieldNumber = 5;
    private bool hasPort;
    private int port_;
    public bool HasPort {
      get { return hasPort; }
    }
    public int Port {
      get { return port_; }
    }

    /// <summary>
    /// No field is required, so any combination of set fields, including none, counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order, while field_names is indexed by sorted position:
    /// DevType is index 1 and DevID is index 0. Only fields with their has-flag set are written,
    /// and unknown fields kept from parsing follow them.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before any bytes are written; the returned size is not used here.
      CalcSerializedSize();
      string[] field_names = _protocTFTPFileFieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[1], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[0], DevID);
      }
      if (hasType) {
        output.WriteInt32(3, field_names[4], Type);
      }
      if (hasFileName) {
        output.WriteBytes(4, field_names[2], FileName);
      }
      if (hasPort) {
        output.WriteInt32(5, field_names[3], Port);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet, because a real size is never negative. An empty
    /// message caches 0.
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
    /// Adds tag and value sizes for each set field, plus the unknown fields, then caches the total.
    /// The cache is never reset, so it holds the size from the first call. For example, DevType =
    /// 300 alone takes 1 tag byte plus a 2-byte varint, 3 bytes. A negative int32 takes a 10-byte
    /// varint, 11 with its tag. A 5-byte FileName takes tag, length and data, 7 bytes.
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
      if (hasType) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, Type);
      }
      if (hasFileName) {
        size += pb::CodedOutputStream.ComputeBytesSize(4, FileName);
      }
      if (hasPort) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, Port);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload fills a new builder from the input and finishes it with BuildParsed.
    /// Because IsInitialized is always true, input missing some or all fields still parses. Empty
    /// input gives a message with every has-flag false.
    /// </summary>
    public static ProtocTFTPFile ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocTFTPFile ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocTFTPFile ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocTFTPFile ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocTFTPFile ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocTFTPFile ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocTFTPFile ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocTFTPFile ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix and then only that many bytes, so several messages can follow
    /// one another on one stream.
    /// </summary>
    public static ProtocTFTPFile ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocTFTPFile ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged. Whether a message may still change is tracked by the
    /// builder's resultIsReadOnly flag, not by the message.
    /// </summary>
    private ProtocTFTPFile MakeReadOnly() {
      return this;
    }

    /// <summary>
    /// ToBuilder and CreateBuilder(prototype) share the given message until the first change
    /// instead of copying it up front.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocTFTPFile prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from the default instance or from a builder.
    /// </summary>
    private ProtocTFTPFile() { }
    /// <summary>
    /// Reading Protoc.Descriptor makes the Protoc class's static initialization run when this type
    /// is initialized. The comparison result is discarded.
    /// </summary>
    static ProtocTFTPFile() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocTFTPFile, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Points at the shared default instance and marks it read-only, so nothing is allocated
      /// until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ProtocTFTPFile cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with the default instance, a prototype or a message already
      /// handed out. Any change must first pass through PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;
      private ProtocTFTPFile result;

      /// <summary>
      /// Copy-on-write: on the first change after sharing, this swaps in a new message and copies
      /// the old one's set fields into it. The flag is cleared before MergeFrom because MergeFrom
      /// calls PrepareBuilder itself, which would otherwise start the copy again without end.
      /// </summary>
      private ProtocTFTPFile PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocTFTPFile original = result;
          result = new ProtocTFTPFile();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocTFTPFile MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to the shared default instance instead of resetting fields one by one; the next
      /// change allocates a new message.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result stays shared by the clone. A result still being changed is copied, so
      /// later changes to either builder do not reach the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocTFTPFile.Descriptor; }
      }

      public override ProtocTFTPFile DefaultInstanceForType {
        get { return ProtocTFTPFile.DefaultInstance; }
      }

      /// <summary>
      /// Hands out the current result and marks it shared. A later setter on this builder then
      /// copies first and leaves the returned message unchanged. Two calls with no change between
      /// them return the same instance.
      /// </summary>
      public override ProtocTFTPFile BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of any other type goes to the base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocTFTPFile) {
          return MergeFrom((ProtocTFTPFile) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// A reference to the default instance returns at once. Only fields set in other are copied,
      /// and each replaces the value here rather than adding to it. Fields unset in other leave
      /// this builder's values as they are, and other's unknown fields are merged in.
      /// </summary>
      public override Builder MergeFrom(ProtocTFTPFile other) {
        if (other == ProtocTFTPFile.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasFileName) {
          FileName = other.FileName;
        }
        if (other.HasPort) {
          Port = other.Port;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. It merges into the current
      /// contents, so fields absent from the input keep their values.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when an unknown field appears, starting from the unknown fields already
        // held so they are not lost.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input that identifies fields by name. The name is
          // mapped to its binary tag, so "Port" becomes 40. A name not in the list is kept as an
          // unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocTFTPFileFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocTFTPFileFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name is not a valid field, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is nested as a group. Unknown fields
              // gathered so far are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is kept as an unknown field and written back by WriteTo. This
              // includes a known field number arriving with a different wire type, such as 9
              // instead of 8.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // ReadInt32's return sets the has-flag. When a field appears twice, the later value
            // overwrites the earlier one.
            case 8: {
              result.hasDevType = input.ReadInt32(ref result.devType_);
              break;
            }
            case 16: {
              result.hasDevID = input.ReadInt32(ref result.devID_);
              break;
            }
            case 24: {
              result.hasType = input.ReadInt32(ref result.type_);
              break;
            }
            // The name is stored as raw length-prefixed bytes, with no text decoding.
            case 34: {
              result.hasFileName = input.ReadBytes(ref result.fileName_);
              break;
            }
            case 40: {
              result.hasPort = input.ReadInt32(ref result.port_);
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
      /// Has getters read result directly, so reading never triggers the copy in PrepareBuilder.
      /// </summary>
      public bool HasDevType {
        get { return result.hasDevType; }
      }
      public int DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }
      /// <summary>
      /// PrepareBuilder runs first so a shared message is never changed in place; the builder is
      /// returned for chaining.
      /// </summary>
      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value to 0, so WriteTo skips the field.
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

      public bool HasType {
        get { return result.hasType; }
      }
      public int Type {
        get { return result.Type; }
        set { SetType(value); }
      }
      public Builder SetType(int value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        result.type_ = 0;
        return this;
      }

      public bool HasFileName {
        get { return result.hasFileName; }
      }
      public pb::ByteString FileName {
        get { return result.FileName; }
        set { SetFileName(value); }
      }
      /// <summary>
      /// A null value throws before PrepareBuilder runs, so the failed call leaves the builder
      /// unchanged.
      /// </summary>
      public Builder SetFileName(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFileName = true;
        result.fileName_ = value;
        return this;
      }
      /// <summary>
      /// Resets to the empty ByteString, not null, matching the field's starting value.
      /// </summary>
      public Builder ClearFileName() {
        PrepareBuilder();
        result.hasFileName = false;
        result.fileName_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasPort {
        get { return result.hasPort; }
      }
      public int Port {
        get { return result.Port; }
        set { SetPort(value); }
      }
      /// <summary>
      /// Any int is stored as given; no port range is checked.
      /// </summary>
      public Builder SetPort(int value) {
        PrepareBuilder();
        result.hasPort = true;
        result.port_ = value;
        return this;
      }
      public Builder ClearPort() {
        PrepareBuilder();
        result.hasPort = false;
        result.port_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
