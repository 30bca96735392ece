// Written in the style of the protobuf-csharp-port classes beside it (message TPacketTftpFile of DevList.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketTftpFile : pb::GeneratedMessage<TPacketTftpFile, TPacketTftpFile.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Holds a three-field message (an unsigned file type, a byte-string file name and an unsigned
    /// port) and converts it to and from the protocol buffer wire format. A built instance is never
    /// changed. Values are set only through the nested Builder, which copies the shared message on
    /// its first change and marks it shared again in BuildPartial. Parsing goes from a static
    /// ParseFrom overload into Builder.MergeFrom, which maps each wire tag to a field and keeps
    /// anything it does not recognise in UnknownFields. WriteTo and SerializedSize share one cached
    /// byte count, so the fields must not change once that size has been computed.
    /// </summary>
    private static readonly TPacketTftpFile defaultInstance = new TPacketTftpFile().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sorted order because MergeFrom finds them with BinarySearch. The
    /// tags array beside it is parallel, so a new field must be inserted into both arrays at the
    /// same index. This ordering is why WriteTo passes field_names[1] for FileType rather than
    /// field_names[0].
    /// </summary>
    private static readonly string[] _tPacketTftpFileFieldNames = new string[] { "FileName", "FileType", "TftpPort" };
    /// <summary>
    /// Each tag is the field number shifted left three bits plus the wire type. FileType is
    /// 1&lt;&lt;3|0 = 8 (varint), FileName is 2&lt;&lt;3|2 = 18 (length-delimited) and TftpPort is
    /// 3&lt;&lt;3|0 = 24.
    /// </summary>
    private static readonly uint[] _tPacketTftpFileFieldTags = new uint[] { 18, 8, 24 };
    public static TPacketTftpFile DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketTftpFile DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketTftpFile ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TPacketTftpFile__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketTftpFile, TPacketTftpFile.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TPacketTftpFile__FieldAccessorTable; }
    }

    public const int FileTypeFieldNumber = 1;
    /// <summary>
    /// The Has flag is tracked apart from the value. An explicitly set 0 is still written, while a
    /// field that was never set is skipped.
    /// </summary>
    private bool hasFileType;
    private uint fileType_;
    public bool HasFileType {
      get { return hasFileType; }
    }
    [global::System.CLSCompliant(false)]
    public uint FileType {
      get { return fileType_; }
    }

    public const int FileNameFieldNumber = 2;
    private bool hasFileName;
    /// <summary>
    /// Starts as the empty byte string rather than null, so FileName can be read without a check
    /// even when HasFileName is false.
    /// </summary>
    private pb::ByteString fileName_ = pb::ByteString.Empty;
    public bool HasFileName {
      get { return hasFileName; }
    }
    public pb::ByteString FileName {
      get { return fileName_; }
    }

    public const int TftpPortFieldNumber = 3;
    private bool hasTftpPort;
    private uint tftpPort_;
    public bool HasTftpPort {
      get { return hasTftpPort; }
    }
    [global::System.CLSCompliant(false)]
    public uint TftpPort {
      get { return tftpPort_; }
    }

    /// <summary>
    /// No field is required, so this is true whichever Has flags are set.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing, so a later SerializedSize read returns the
      // cached value without recomputing.
      CalcSerializedSize();
      string[] field_names = _tPacketTftpFileFieldNames;
      // Fields go out in field-number order and only when their Has flag is set. The name is
      // passed alongside the number for output streams that use it.
      if (hasFileType) {
        output.WriteUInt32(1, field_names[1], FileType);
      }
      if (hasFileName) {
        output.WriteBytes(2, field_names[0], FileName);
      }
      if (hasTftpPort) {
        output.WriteUInt32(3, field_names[2], TftpPort);
      }
      // Fields that were not recognised when this message was parsed are written back after the
      // known ones, so a parse-and-write round trip keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet, since any real size is zero or more.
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
    /// Example: with FileType 5 and TftpPort 69 set and no name, each field costs one tag byte plus
    /// one varint byte. The total is 4 plus the size of the unknown fields, and it is stored for
    /// later calls.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasFileType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, FileType);
      }
      if (hasFileName) {
        size += pb::CodedOutputStream.ComputeBytesSize(2, FileName);
      }
      if (hasTftpPort) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, TftpPort);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload starts from an empty Builder, merges the whole input and returns the
    /// finished message. The registry variants pass the registry on to unknown-field parsing.
    /// </summary>
    public static TPacketTftpFile ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketTftpFile ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketTftpFile ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketTftpFile ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketTftpFile ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketTftpFile ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketTftpFile ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketTftpFile ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix before the message, so several messages can be read one after another
    /// from a single stream.
    /// </summary>
    public static TPacketTftpFile ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TPacketTftpFile ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// This message has no lists, so there is nothing to freeze. Its getters already give no way to
    /// change it.
    /// </summary>
    private TPacketTftpFile MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketTftpFile prototype) {
      return new Builder(prototype);
    }

    private TPacketTftpFile() { }
    /// <summary>
    /// Reading DevList.Descriptor forces that class's static setup to run before this type is used.
    /// The comparison result itself is discarded.
    /// </summary>
    static TPacketTftpFile() {
      object.ReferenceEquals(global::SELNEVEX.DevList.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketTftpFile, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing the default instance. Because resultIsReadOnly is true, the first change
      /// copies it instead of altering the shared object.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom in the same way. This is used by ToBuilder and Clone, so building with no
      /// changes returns cloneFrom itself.
      /// </summary>
      internal Builder(TPacketTftpFile cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TPacketTftpFile result;

      /// <summary>
      /// Every mutator calls this copy-on-write step first. It swaps in a fresh message and merges
      /// the shared one into it. MergeFrom calls PrepareBuilder again, but by then resultIsReadOnly
      /// is false so the call does nothing, and when original is the default instance MergeFrom
      /// returns at once.
      /// </summary>
      private TPacketTftpFile PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketTftpFile original = result;
          result = new TPacketTftpFile();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Access from the base class also triggers the copy, since the caller may write to the
      /// returned message.
      /// </summary>
      protected override TPacketTftpFile MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Goes back to sharing the default instance instead of clearing each field.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared again. A result still being changed is copied, so the
      /// two builders stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TPacketTftpFile.Descriptor; }
      }

      public override TPacketTftpFile DefaultInstanceForType {
        get { return TPacketTftpFile.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result shared before returning it, so the returned message is never altered by
      /// later builder calls; the next setter copies it first. Two calls with no change in between
      /// return the same object.
      /// </summary>
      public override TPacketTftpFile BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketTftpFile) {
          return MergeFrom((TPacketTftpFile) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketTftpFile other) {
        // This is a reference check. Merging the empty default changes nothing, and returning
        // early avoids copying a shared result.
        if (other == TPacketTftpFile.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set on other overwrite this builder's values, and unset ones leave them
        // alone. Example: if this builder has TftpPort 69 and other has only FileType 1, the
        // result has both.
        if (other.HasFileType) {
          FileType = other.FileType;
        }
        if (other.HasFileName) {
          FileName = other.FileName;
        }
        if (other.HasTftpPort) {
          TftpPort = other.TftpPort;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag appears. Each known tag fills its
      /// field on result directly and sets its Has flag.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name is an input that identifies fields by name. The name
          // is mapped to its tag through the sorted array, or sent to unknown fields if it is not
          // found.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketTftpFileFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketTftpFileFieldTags[field_ordinal];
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
              // A zero tag with no name is not a valid field, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was being read as a group inside another one.
              // Parsing stops here after saving any unknown fields collected so far.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // The unknown-field set is created lazily from the existing one, so earlier unknown
              // fields are kept and nothing is allocated when every tag is known.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // Example: the bytes 08 05 give tag 8 and then FileType 5. If the field occurs
              // again, the later value overwrites the earlier one.
              result.hasFileType = input.ReadUInt32(ref result.fileType_);
              break;
            }
            case 18: {
              result.hasFileName = input.ReadBytes(ref result.fileName_);
              break;
            }
            case 24: {
              result.hasTftpPort = input.ReadUInt32(ref result.tftpPort_);
              break;
            }
          }
        }

        // The collected unknown fields are stored once, at the end, replacing UnknownFields.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasFileType {
        get { return result.hasFileType; }
      }
      [global::System.CLSCompliant(false)]
      public uint FileType {
        get { return result.FileType; }
        set { SetFileType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFileType(uint value) {
        PrepareBuilder();
        result.hasFileType = true;
        result.fileType_ = value;
        return this;
      }
      public Builder ClearFileType() {
        PrepareBuilder();
        result.hasFileType = false;
        // The value returns to 0 along with the flag, matching a freshly made message.
        result.fileType_ = 0;
        return this;
      }

      public bool HasFileName {
        get { return result.hasFileName; }
      }
      public pb::ByteString FileName {
        get { return result.FileName; }
        set { SetFileName(value); }
      }
      public Builder SetFileName(pb::ByteString value) {
        // Null is rejected before the copy is made, so a failed call leaves the builder unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFileName = true;
        result.fileName_ = value;
        return this;
      }
      public Builder ClearFileName() {
        PrepareBuilder();
        result.hasFileName = false;
        // Resets to the empty byte string so that FileName is never null.
        result.fileName_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasTftpPort {
        get { return result.hasTftpPort; }
      }
      [global::System.CLSCompliant(false)]
      public uint TftpPort {
        get { return result.TftpPort; }
        set { SetTftpPort(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTftpPort(uint value) {
        PrepareBuilder();
        result.hasTftpPort = true;
        result.tftpPort_ = value;
        return this;
      }
      public Builder ClearTftpPort() {
        PrepareBuilder();
        result.hasTftpPort = false;
        result.tftpPort_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
