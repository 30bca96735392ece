// Written in the style of the protobuf-csharp-port classes beside it (message UnitChl64Info of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class UnitChl64Info : pb::GeneratedMessage<UnitChl64Info, UnitChl64Info.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared instance with both presence flags false. Builder starts from it and Clear returns to
    /// it, and MergeFrom skips it as a source, so merging it costs nothing.
    /// </summary>
    private static readonly UnitChl64Info defaultInstance = new UnitChl64Info().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sort order because MergeFrom looks them up with
    /// Array.BinarySearch. _unitChl64InfoFieldTags is parallel by index, so "ChlID" maps to 16 and
    /// "UnitID" to 8. A new field needs its name inserted at its sorted position and its tag at the
    /// same index.
    /// </summary>
    private static readonly string[] _unitChl64InfoFieldNames = new string[] { "ChlID", "UnitID" };
    /// <summary>
    /// Each tag is the field number shifted left three bits with varint wire type 0: field 1 gives
    /// 8 and field 2 gives 16.
    /// </summary>
    private static readonly uint[] _unitChl64InfoFieldTags = new uint[] { 16, 8 };
    public static UnitChl64Info DefaultInstance {
      get { return defaultInstance; }
    }

    public override UnitChl64Info DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override UnitChl64Info ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_UnitChl64Info__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<UnitChl64Info, UnitChl64Info.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_UnitChl64Info__FieldAccessorTable; }
    }

    public const int UnitIDFieldNumber = 1;
    /// <summary>
    /// The presence flag is kept apart from the value so that an explicit 0 can be told from an
    /// unset field. WriteTo and CalcSerializedSize emit only fields whose flag is true.
    /// </summary>
    private bool hasUnitID;
    private int unitID_;
    public bool HasUnitID {
      get { return hasUnitID; }
    }
    public int UnitID {
      get { return unitID_; }
    }

    public const int ChlIDFieldNumber = 2;
    private bool hasChlID;
    /// <summary>
    /// Held as ulong and read with ReadUInt64, whereas UnitChlStartInfo carries ChlID at the same
    /// field number as an int.
    /// </summary>
    private ulong chlID_;
    public bool HasChlID {
      get { return hasChlID; }
    }
    [global::System.CLSCompliant(false)]
    public ulong ChlID {
      get { return chlID_; }
    }

    /// <summary>
    /// Returns true without checking anything, so every mix of set and unset fields counts as
    /// complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Called first so that memoizedSerializedSize is filled before writing; its return value is
      // not used here.
      CalcSerializedSize();
      // Indexes follow the sorted names array rather than field numbers, so field 1 uses index 1
      // ("UnitID") and field 2 uses index 0 ("ChlID").
      string[] field_names = _unitChl64InfoFieldNames;
      if (hasUnitID) {
        output.WriteInt32(1, field_names[1], UnitID);
      }
      if (hasChlID) {
        output.WriteUInt64(2, field_names[0], ChlID);
      }
      // Unknown fields kept from parsing are written after the known ones, so they survive a
      // parse-then-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; a real size is never negative, so the sentinel cannot clash with
    /// a result.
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
    /// For example, UnitID 5 and ChlID 300 give 2 bytes for field 1 (tag plus one varint byte) and
    /// 3 for field 2 (tag plus two varint bytes), totalling 5 plus any unknown fields. A negative
    /// UnitID takes 10 varint bytes because int32 is sign-extended to 64 bits.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasUnitID) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, UnitID);
      }
      if (hasChlID) {
        size += pb::CodedOutputStream.ComputeUInt64Size(2, ChlID);
      }
      size += UnknownFields.SerializedSize;
      // Nothing in this class clears the cache. Builder edits made after BuildPartial go to a
      // fresh copy made by PrepareBuilder, not to this instance.
      memoizedSerializedSize = size;
      return size;
    }
    public static UnitChl64Info ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static UnitChl64Info ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static UnitChl64Info ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static UnitChl64Info ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static UnitChl64Info ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static UnitChl64Info ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static UnitChl64Info ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static UnitChl64Info ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix and then exactly that many bytes, so several messages can be
    /// read back-to-back from one stream.
    /// </summary>
    public static UnitChl64Info ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static UnitChl64Info ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance without freezing it. Whether the instance may be shared is tracked
    /// by the Builder's resultIsReadOnly flag.
    /// </summary>
    private UnitChl64Info MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(UnitChl64Info prototype) {
      return new Builder(prototype);
    }

    private UnitChl64Info() { }
    /// <summary>
    /// Reading Protoc.Descriptor runs Protoc's static initialization before this type's Descriptor
    /// and accessor table, both taken from Protoc, are needed.
    /// </summary>
    static UnitChl64Info() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<UnitChl64Info, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Shares DefaultInstance marked read-only, so nothing is allocated until the first setter or
      /// merge.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(UnitChl64Info cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared (the default instance, a prototype, or a message already
      /// handed out by BuildPartial). Any edit must first copy it through PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;
      private UnitChl64Info result;

      /// <summary>
      /// Copy-on-write: the first mutating call swaps in a new instance and copies the old fields
      /// into it via MergeFrom. The flag is cleared before MergeFrom because that method calls
      /// PrepareBuilder itself and would otherwise copy again.
      /// </summary>
      private UnitChl64Info PrepareBuilder() {
        if (resultIsReadOnly) {
          UnitChl64Info original = result;
          result = new UnitChl64Info();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override UnitChl64Info MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can simply be shared by the clone. A writable one is copied field by
      /// field, so later edits on either builder do not show in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return UnitChl64Info.Descriptor; }
      }

      public override UnitChl64Info DefaultInstanceForType {
        get { return UnitChl64Info.DefaultInstance; }
      }

      /// <summary>
      /// Marking result read-only hands it to the caller; the next setter copies it, so the
      /// returned message is not changed by later builder calls.
      /// </summary>
      public override UnitChl64Info BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of other types fall through to the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is UnitChl64Info) {
          return MergeFrom((UnitChl64Info) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(UnitChl64Info other) {
        if (other == UnitChl64Info.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set in other overwrite ours; unset ones leave our values alone. For example,
        // merging {ChlID 7} into {UnitID 3} yields UnitID 3 and ChlID 7.
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasChlID) {
          ChlID = other.ChlID;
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
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from name-keyed input. The name is turned into its wire
          // tag via the sorted names array, and names not found there are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_unitChl64InfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _unitChl64InfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is never a valid field, so parsing stops with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message while it is embedded as a group. The reader
              // returns here and leaves the rest of the input to the enclosing parser.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unrecognised tags are collected lazily into one set seeded from the existing
              // unknown fields, which is stored back once the loop or group ends.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The read result sets the presence flag, so a field read as 0 still counts as set.
              result.hasUnitID = input.ReadInt32(ref result.unitID_);
              break;
            }
            case 16: {
              result.hasChlID = input.ReadUInt64(ref result.chlID_);
              break;
            }
          }
        }

        // The end of the input is reached without an end-group tag, so the collected unknown
        // fields are stored here instead.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasUnitID {
        get { return result.hasUnitID; }
      }
      public int UnitID {
        get { return result.UnitID; }
        set { SetUnitID(value); }
      }
      public Builder SetUnitID(int value) {
        PrepareBuilder();
        result.hasUnitID = true;
        result.unitID_ = value;
        return this;
      }
      /// <summary>
      /// Resets both flag and value so the field is left out of output and size again.
      /// </summary>
      public Builder ClearUnitID() {
        PrepareBuilder();
        result.hasUnitID = false;
        result.unitID_ = 0;
        return this;
      }

      public bool HasChlID {
        get { return result.hasChlID; }
      }
      [global::System.CLSCompliant(false)]
      public ulong ChlID {
        get { return result.ChlID; }
        set { SetChlID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChlID(ulong value) {
        PrepareBuilder();
        result.hasChlID = true;
        result.chlID_ = value;
        return this;
      }
      public Builder ClearChlID() {
        PrepareBuilder();
        result.hasChlID = false;
        result.chlID_ = 0UL;
        return this;
      }

    }
  }

}

#endregion Designer generated code
