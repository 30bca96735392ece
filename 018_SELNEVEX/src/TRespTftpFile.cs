// Written in the style of the protobuf-csharp-port classes beside it (message TRespTftpFile of DevList.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespTftpFile : pb::GeneratedMessage<TRespTftpFile, TRespTftpFile.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty instance with FileType unset. Builders start from it and copy it before any
    /// change.
    /// </summary>
    private static readonly TRespTftpFile defaultInstance = new TRespTftpFile().MakeReadOnly();
    /// <summary>
    /// Names known to the by-name parse path, ordinally sorted for BinarySearch. "FileType" sits at
    /// index 0.
    /// </summary>
    private static readonly string[] _tRespTftpFileFieldNames = new string[] { "FileType" };
    /// <summary>
    /// Tag for each name at the same index. 8 is (field 1 &lt;&lt; 3) | wire type 0 (varint).
    /// </summary>
    private static readonly uint[] _tRespTftpFileFieldTags = new uint[] { 8 };
    public static TRespTftpFile DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespTftpFile DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespTftpFile ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TRespTftpFile__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespTftpFile, TRespTftpFile.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TRespTftpFile__FieldAccessorTable; }
    }

    /// <summary>
    /// Presence is tracked separately from the value, so an explicitly set 0 can be told apart from
    /// an unset field.
    /// </summary>
    public const int FileTypeFieldNumber = 1;
    private bool hasFileType;
    private uint fileType_;
    public bool HasFileType {
      get { return hasFileType; }
    }
    /// <summary>
    /// Returns 0 when the field is unset. Use HasFileType to tell the two cases apart.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint FileType {
      get { return fileType_; }
    }

    /// <summary>
    /// FileType is optional, so there is nothing whose absence makes the message incomplete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Sizes are cached first, then fields are written in field-number order. FileType is written
    /// only when hasFileType is set, even if its value is 0; the unknown fields follow.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tRespTftpFileFieldNames;
      if (hasFileType) {
        output.WriteUInt32(1, field_names[0], FileType);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed. Other values are cached results.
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
    /// Adds the key plus varint length for FileType when present, then the unknown fields, and
    /// stores the total. Example: FileType = 300 takes 1 tag byte and 2 varint bytes, so 3.
    /// FileType set to 0 still counts 2 bytes, and an unset FileType counts nothing.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasFileType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, FileType);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload creates a fresh builder, merges all of the input and calls
    /// BuildParsed. The registry forms pass the registry down for extension lookup.
    /// </summary>
    public static TRespTftpFile ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespTftpFile ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespTftpFile ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespTftpFile ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespTftpFile ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespTftpFile ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespTftpFile ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespTftpFile ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix and parses only that many bytes, so consecutive messages can
    /// share a stream.
    /// </summary>
    public static TRespTftpFile ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TRespTftpFile ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The only field is a scalar, so freezing has nothing to lock and returns the same object.
    /// </summary>
    private TRespTftpFile MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TRespTftpFile prototype) {
      return new Builder(prototype);
    }

    private TRespTftpFile() { }
    /// <summary>
    /// Reading DevList.Descriptor forces DevList's static initialization, so the descriptor and
    /// accessor table above exist before this type uses them.
    /// </summary>
    static TRespTftpFile() {
      object.ReferenceEquals(global::SELNEVEX.DevList.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespTftpFile, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Shares the default instance read-only, so nothing is allocated until a setter calls
      /// PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Used by ToBuilder and Clone. It shares the given message read-only, and the first change
      /// copies it.
      /// </summary>
      internal Builder(TRespTftpFile cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TRespTftpFile result;

      /// <summary>
      /// Copy-on-write. A shared result is swapped for a new instance and the old values are merged
      /// in. The flag is cleared first so MergeFrom's own PrepareBuilder call returns at once.
      /// </summary>
      private TRespTftpFile PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespTftpFile original = result;
          result = new TRespTftpFile();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespTftpFile MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Goes back to the shared default without touching the current result, which may already be
      /// in use as a built message.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared with the clone. A writable one is merged into a new builder
      /// so the two never share a mutable object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TRespTftpFile.Descriptor; }
      }

      public override TRespTftpFile DefaultInstanceForType {
        get { return TRespTftpFile.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only and returns it. A later setter copies first, so the returned
      /// message keeps the values it had at this call.
      /// </summary>
      public override TRespTftpFile BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Only an exact TRespTftpFile takes the typed merge. Other messages go to the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespTftpFile) {
          return MergeFrom((TRespTftpFile) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// FileType is copied only when the other message has it, so an unset field there does not
      /// clear a value here. Unknown fields are merged afterwards.
      /// </summary>
      public override Builder MergeFrom(TRespTftpFile other) {
        if (other == TRespTftpFile.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasFileType) {
          FileType = other.FileType;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Parses until input ends. A named field, signalled by tag 0 and a non-null name, is mapped
      /// to its tag: "FileType" gives index 0, so tag 8, and the switch then handles it like binary
      /// input. Names not in the array go to the unknown fields. The unknown-field builder is
      /// created only when needed and starts from the existing unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespTftpFileFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespTftpFileFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A bare zero tag cannot be a valid field key, so parsing throws.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read inside a group that is now closed.
              // Unknown fields are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any unrecognized tag is kept as an unknown field rather than dropped, so WriteTo
              // can reproduce it.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32 stores into the field through ref, and its return value becomes the
              // presence flag. If the field appears more than once, the last value wins.
              result.hasFileType = input.ReadUInt32(ref result.fileType_);
              break;
            }
          }
        }

        // End of input: gathered unknown fields are committed once.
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
      /// <summary>
      /// Every setter calls PrepareBuilder first, so a message already returned by BuildPartial is
      /// never changed through this builder.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetFileType(uint value) {
        PrepareBuilder();
        result.hasFileType = true;
        result.fileType_ = value;
        return this;
      }
      /// <summary>
      /// Clears the flag and resets the value to 0, so the field is neither written nor merged.
      /// </summary>
      public Builder ClearFileType() {
        PrepareBuilder();
        result.hasFileType = false;
        result.fileType_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
