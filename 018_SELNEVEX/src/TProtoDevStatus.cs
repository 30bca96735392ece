// Written in the style of the protobuf-csharp-port classes beside it (message TProtoDevStatus of DevList.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoDevStatus : pb::GeneratedMessage<TProtoDevStatus, TProtoDevStatus.Builder>, global::SELNEVEX.ProtoInterface {
    private static readonly TProtoDevStatus defaultInstance = new TProtoDevStatus().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal alphabetical order so MergeFrom can BinarySearch it by name; each entry
    /// pairs with the tag at the same index in the next array, and WriteTo picks names by these
    /// positions, e.g. DevType is index 1.
    /// </summary>
    private static readonly string[] _tProtoDevStatusFieldNames = new string[] { "DevID", "DevType", "OnLineStatus", "Version" };
    /// <summary>
    /// Parallel to the name array: each tag is the field number shifted left three bits plus wire
    /// type 0 (varint), so DevID, field 2, maps to 16 and Version, field 3, maps to 24.
    /// </summary>
    private static readonly uint[] _tProtoDevStatusFieldTags = new uint[] { 16, 8, 32, 24 };
    public static TProtoDevStatus DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoDevStatus DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoDevStatus ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TProtoDevStatus__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoDevStatus, TProtoDevStatus.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TProtoDevStatus__FieldAccessorTable; }
    }

    public const int DevTypeFieldNumber = 1;
    /// <summary>
    /// Each field keeps a has-flag beside its value; the flag, not a nonzero value, decides whether
    /// the field is written, so a DevType explicitly set to 0 still goes out while an unset one is
    /// skipped.
    /// </summary>
    private bool hasDevType;
    private uint devType_;
    public bool HasDevType {
      get { return hasDevType; }
    }
    [global::System.CLSCompliant(false)]
    public uint DevType {
      // Returns 0 when the field was never set; HasDevType tells that apart from a stored 0.
      get { return devType_; }
    }

    public const int DevIDFieldNumber = 2;
    private bool hasDevID;
    private uint devID_;
    public bool HasDevID {
      get { return hasDevID; }
    }
    [global::System.CLSCompliant(false)]
    public uint DevID {
      get { return devID_; }
    }

    public const int VersionFieldNumber = 3;
    private bool hasVersion;
    private uint version_;
    public bool HasVersion {
      get { return hasVersion; }
    }
    [global::System.CLSCompliant(false)]
    public uint Version {
      get { return version_; }
    }

    public const int OnLineStatusFieldNumber = 4;
    private bool hasOnLineStatus;
    private uint onLineStatus_;
    public bool HasOnLineStatus {
      get { return hasOnLineStatus; }
    }
    [global::System.CLSCompliant(false)]
    public uint OnLineStatus {
      get { return onLineStatus_; }
    }

    public override bool IsInitialized {
      get {
        // Returns true whatever the has-flags hold, so a message with no field set still passes
        // initialization checks.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the cached size before writing; the returned value is not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoDevStatusFieldNames;
      // Fields go out in field-number order, 1 to 4, each only if its flag is set; field_names
      // follows the alphabetical array, hence index 1 for field 1 and index 0 for field 2.
      if (hasDevType) {
        output.WriteUInt32(1, field_names[1], DevType);
      }
      if (hasDevID) {
        output.WriteUInt32(2, field_names[0], DevID);
      }
      if (hasVersion) {
        output.WriteUInt32(3, field_names[3], Version);
      }
      if (hasOnLineStatus) {
        output.WriteUInt32(4, field_names[2], OnLineStatus);
      }
      // Fields this message did not recognize when it was parsed are written after the known ones,
      // so they survive a parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks a size not computed yet; once CalcSerializedSize stores a value, it is returned
    /// from then on without recounting.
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
      if (hasDevType) {
        // Each set field costs one tag byte plus its varint: DevType 300 needs two varint bytes
        // (values 128 to 16383 do), so 3 bytes in all.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, DevType);
      }
      if (hasDevID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, DevID);
      }
      if (hasVersion) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, Version);
      }
      if (hasOnLineStatus) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, OnLineStatus);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TProtoDevStatus ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload takes the same path: a fresh builder, a merge of the input, then
      // BuildParsed to return the message.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoDevStatus ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoDevStatus ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoDevStatus ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoDevStatus ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoDevStatus ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoDevStatus ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoDevStatus ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoDevStatus ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited forms first read a varint length prefix and stop after that many bytes, so
      // several messages can follow one another in one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoDevStatus ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private TProtoDevStatus MakeReadOnly() {
      // No freezing happens here; immutability comes from the builder's resultIsReadOnly flag,
      // which makes the next change copy this instance first.
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first change, so nothing is copied up front.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoDevStatus prototype) {
      return new Builder(prototype);
    }

    private TProtoDevStatus() { }
    static TProtoDevStatus() {
      // Reading DevList.Descriptor forces DevList's static setup to run before this type is used;
      // the comparison result is thrown away.
      object.ReferenceEquals(global::SELNEVEX.DevList.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoDevStatus, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts by sharing the default instance; PrepareBuilder swaps in a private copy on the
        // first change.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoDevStatus cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TProtoDevStatus result;

      /// <summary>
      /// Copy-on-write step run before every change: if result may be shared, a new instance
      /// replaces it and the old values are merged in. The flag is cleared before MergeFrom because
      /// MergeFrom and the setters call PrepareBuilder again, and with the flag still true that
      /// would recurse without end.
      /// </summary>
      private TProtoDevStatus PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoDevStatus original = result;
          result = new TProtoDevStatus();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoDevStatus MessageBeingBuilt {
        // Base-class reflection access reaches the message through this property, so it also
        // copies before handing out result.
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Drops all values by going back to the shared default instance; nothing is allocated
        // until the next change.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared by both builders; a mutable one is copied through
        // MergeFrom so later changes to either builder do not show in the other.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoDevStatus.Descriptor; }
      }

      public override TProtoDevStatus DefaultInstanceForType {
        get { return TProtoDevStatus.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only and returns it, so the next setter on this builder copies first and
      /// the returned message is not changed later; building again with no change in between
      /// returns the same instance.
      /// </summary>
      public override TProtoDevStatus BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // Messages of any other type go to the base class's descriptor-driven merge.
        if (other is TProtoDevStatus) {
          return MergeFrom((TProtoDevStatus) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoDevStatus other) {
        // Reference check: merging the default instance changes nothing and skips the copy
        // PrepareBuilder would make.
        if (other == TProtoDevStatus.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set in other overwrite ours; fields unset in other keep their values, and a
        // set value replaces the current one rather than adding to it.
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.HasVersion) {
          Version = other.Version;
        }
        if (other.HasOnLineStatus) {
          OnLineStatus = other.OnLineStatus;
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
        // ReadTag returns false at the end of input, which ends the loop normally.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the field came by name instead of number; the name is
          // looked up in the sorted array and turned into its tag, and an unknown name is kept as
          // an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoDevStatusFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoDevStatusFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                // The unknown-field builder is made only when first needed, seeded with the
                // unknown fields already held.
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag that carries no name is invalid and aborts the parse with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group: gathered unknown
              // fields are stored and control returns without reading further.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag, including a known field number with another wire type such as 10
              // (field 1, length-delimited), is kept as unknown rather than read into a field.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32 fills the field through ref and its boolean result becomes the
              // has-flag; a repeated tag overwrites the earlier value.
              result.hasDevType = input.ReadUInt32(ref result.devType_);
              break;
            }
            case 16: {
              result.hasDevID = input.ReadUInt32(ref result.devID_);
              break;
            }
            case 24: {
              result.hasVersion = input.ReadUInt32(ref result.version_);
              break;
            }
            case 32: {
              result.hasOnLineStatus = input.ReadUInt32(ref result.onLineStatus_);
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

      public bool HasDevType {
        get { return result.hasDevType; }
      }
      [global::System.CLSCompliant(false)]
      public uint DevType {
        // Getters read result directly without PrepareBuilder, so reading never triggers a copy.
        get { return result.DevType; }
        set { SetDevType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetDevType(uint value) {
        // Copies first, so a message already returned by BuildPartial, or the shared default
        // instance, is never changed.
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }
      public Builder ClearDevType() {
        PrepareBuilder();
        result.hasDevType = false;
        // Zeroing the value makes DevType read 0 afterwards, the same as a never-set field.
        result.devType_ = 0;
        return this;
      }

      /// <summary>
      /// DevID, Version and OnLineStatus repeat the DevType pattern: Set and Clear copy first
      /// through PrepareBuilder and return this so calls can be chained.
      /// </summary>
      public bool HasDevID {
        get { return result.hasDevID; }
      }
      [global::System.CLSCompliant(false)]
      public uint DevID {
        get { return result.DevID; }
        set { SetDevID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetDevID(uint value) {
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

      public bool HasVersion {
        get { return result.hasVersion; }
      }
      [global::System.CLSCompliant(false)]
      public uint Version {
        get { return result.Version; }
        set { SetVersion(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetVersion(uint value) {
        PrepareBuilder();
        result.hasVersion = true;
        result.version_ = value;
        return this;
      }
      public Builder ClearVersion() {
        PrepareBuilder();
        result.hasVersion = false;
        result.version_ = 0;
        return this;
      }

      public bool HasOnLineStatus {
        get { return result.hasOnLineStatus; }
      }
      [global::System.CLSCompliant(false)]
      public uint OnLineStatus {
        get { return result.OnLineStatus; }
        set { SetOnLineStatus(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetOnLineStatus(uint value) {
        PrepareBuilder();
        result.hasOnLineStatus = true;
        result.onLineStatus_ = value;
        return this;
      }
      public Builder ClearOnLineStatus() {
        PrepareBuilder();
        result.hasOnLineStatus = false;
        // After clearing, WriteTo skips field 4 and the size of a later build leaves it out.
        result.onLineStatus_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
