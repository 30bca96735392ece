// Written in the style of the protobuf-csharp-port classes beside it (message TPacketSetDevID of DevList.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketSetDevID : pb::GeneratedMessage<TPacketSetDevID, TPacketSetDevID.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message; new builders and Clear start from it and copy only on the first
    /// change. With no list fields, MakeReadOnly has nothing to freeze here.
    /// </summary>
    private static readonly TPacketSetDevID defaultInstance = new TPacketSetDevID().MakeReadOnly();
    private static readonly string[] _tPacketSetDevIDFieldNames = new string[] { "NewDevID" };
    /// <summary>
    /// The one name sits at index 0 with its tag beside it: NewDevID is field 1, varint (wire type
    /// 0), so 1*8+0 = 8.
    /// </summary>
    private static readonly uint[] _tPacketSetDevIDFieldTags = new uint[] { 8 };
    public static TPacketSetDevID DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketSetDevID DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketSetDevID ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TPacketSetDevID__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketSetDevID, TPacketSetDevID.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TPacketSetDevID__FieldAccessorTable; }
    }

    public const int NewDevIDFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value, so NewDevID set to 0 is still written, while an
    /// unset one is left out.
    /// </summary>
    private bool hasNewDevID;
    private uint newDevID_;
    public bool HasNewDevID {
      get { return hasNewDevID; }
    }
    [global::System.CLSCompliant(false)]
    public uint NewDevID {
      get { return newDevID_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// The size is cached first; field 1 is written only when set, followed by any unknown fields
    /// kept from parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketSetDevIDFieldNames;
      if (hasNewDevID) {
        output.WriteUInt32(1, field_names[0], NewDevID);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not computed yet; the cached value is never reset in this class, so the message
    /// must not change after its size is first taken.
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
    /// Example: NewDevID = 5 costs 1 tag byte + 1 varint byte = 2; 300 needs a second varint byte,
    /// giving 3; the largest uint, 4294967295, takes 5 varint bytes, giving 6. An unset field adds
    /// nothing.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasNewDevID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, NewDevID);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload merges the whole input into a fresh Builder and returns the built
    /// message.
    /// </summary>
    public static TPacketSetDevID ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketSetDevID ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketSetDevID ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketSetDevID ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketSetDevID ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketSetDevID ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketSetDevID ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketSetDevID ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first, then only that many bytes of the stream.
    /// </summary>
    public static TPacketSetDevID ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TPacketSetDevID ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private TPacketSetDevID MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketSetDevID prototype) {
      return new Builder(prototype);
    }

    private TPacketSetDevID() { }
    /// <summary>
    /// Touching DevList.Descriptor forces DevList's static setup to run before this type is used;
    /// the comparison result is ignored.
    /// </summary>
    static TPacketSetDevID() {
      object.ReferenceEquals(global::SELNEVEX.DevList.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketSetDevID, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TPacketSetDevID cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared (default instance, prototype or built message) and must be
      /// copied by PrepareBuilder before a write.
      /// </summary>
      private bool resultIsReadOnly;
      private TPacketSetDevID result;

      /// <summary>
      /// On the first change, swaps the shared result for a new instance and merges the old one in.
      /// The flag is cleared before MergeFrom, which itself calls PrepareBuilder; in the other
      /// order the copy would repeat without end.
      /// </summary>
      private TPacketSetDevID PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketSetDevID original = result;
          result = new TPacketSetDevID();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketSetDevID MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets to the shared default instance without allocating.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Shares a read-only result; copies a writable one so the two builders do not edit the same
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
        get { return TPacketSetDevID.Descriptor; }
      }

      public override TPacketSetDevID DefaultInstanceForType {
        get { return TPacketSetDevID.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result and marks it read-only, so later changes in this builder copy first and
      /// never alter the message already returned.
      /// </summary>
      public override TPacketSetDevID BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketSetDevID) {
          return MergeFrom((TPacketSetDevID) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Merging the default instance is skipped by a reference check. Otherwise NewDevID is taken
      /// from other only when set there, replacing any value here, and unknown fields are merged.
      /// </summary>
      public override Builder MergeFrom(TPacketSetDevID other) {
        if (other == TPacketSetDevID.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasNewDevID) {
          NewDevID = other.NewDevID;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until none remain; if NewDevID appears twice, the last value wins. Tags not
      /// known here are kept in an unknown-field set made on first need from the unknown fields
      /// already held.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A field given by name is mapped to its tag through the two tables, so "NewDevID"
          // becomes 8.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketSetDevIDFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketSetDevIDFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name names no field and is rejected.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group; the remaining input
              // is left to the caller.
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
              result.hasNewDevID = input.ReadUInt32(ref result.newDevID_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasNewDevID {
        get { return result.hasNewDevID; }
      }
      [global::System.CLSCompliant(false)]
      public uint NewDevID {
        get { return result.NewDevID; }
        set { SetNewDevID(value); }
      }
      /// <summary>
      /// Any uint is accepted; setting the presence flag makes even 0 be written.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetNewDevID(uint value) {
        PrepareBuilder();
        result.hasNewDevID = true;
        result.newDevID_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets the flag, so WriteTo leaves field 1 out afterwards.
      /// </summary>
      public Builder ClearNewDevID() {
        PrepareBuilder();
        result.hasNewDevID = false;
        result.newDevID_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
