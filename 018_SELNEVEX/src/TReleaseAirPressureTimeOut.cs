// Written in the style of the protobuf-csharp-port classes beside it (message TReleaseAirPressureTimeOut of StartInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TReleaseAirPressureTimeOut : pb::GeneratedMessage<TReleaseAirPressureTimeOut, TReleaseAirPressureTimeOut.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Frozen empty instance shared by DefaultInstance, Clear and every new Builder. Mutators copy
    /// it rather than write into it.
    /// </summary>
    private static readonly TReleaseAirPressureTimeOut defaultInstance = new TReleaseAirPressureTimeOut().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally ("P1", "P2", "T1", "T2") for the BinarySearch in MergeFrom. The tag array
    /// below is indexed in this same order, not by field number.
    /// </summary>
    private static readonly string[] _tReleaseAirPressureTimeOutFieldNames = new string[] { "P1", "P2", "T1", "T2" };
    /// <summary>
    /// P1 is field 1, a float: 1*8+5=13. P2 is field 3, also a float: 3*8+5=29. T1 and T2 are
    /// varints: 2*8=16 and 4*8=32.
    /// </summary>
    private static readonly uint[] _tReleaseAirPressureTimeOutFieldTags = new uint[] { 13, 29, 16, 32 };
    public static TReleaseAirPressureTimeOut DefaultInstance {
      get { return defaultInstance; }
    }

    public override TReleaseAirPressureTimeOut DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TReleaseAirPressureTimeOut ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TReleaseAirPressureTimeOut__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TReleaseAirPressureTimeOut, TReleaseAirPressureTimeOut.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TReleaseAirPressureTimeOut__FieldAccessorTable; }
    }

    public const int P1FieldNumber = 1;
    /// <summary>
    /// Each value is paired with a has-flag, so a value set to 0 is still sent and can be told
    /// apart from one never set.
    /// </summary>
    private bool hasP1;
    private float p1_;
    public bool HasP1 {
      get { return hasP1; }
    }
    public float P1 {
      get { return p1_; }
    }

    public const int T1FieldNumber = 2;
    private bool hasT1;
    private uint t1_;
    public bool HasT1 {
      get { return hasT1; }
    }
    [global::System.CLSCompliant(false)]
    public uint T1 {
      get { return t1_; }
    }

    public const int P2FieldNumber = 3;
    private bool hasP2;
    private float p2_;
    public bool HasP2 {
      get { return hasP2; }
    }
    public float P2 {
      get { return p2_; }
    }

    public const int T2FieldNumber = 4;
    private bool hasT2;
    private uint t2_;
    public bool HasT2 {
      get { return hasT2; }
    }
    [global::System.CLSCompliant(false)]
    public uint T2 {
      get { return t2_; }
    }

    /// <summary>
    /// The getter inspects no field, so every instance, empty or not, passes the initialization
    /// check on build and parse.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Only fields whose flag is set are written, in field-number order 1 to 4, followed by unknown
    /// fields. The size is computed first so the cache is filled.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tReleaseAirPressureTimeOutFieldNames;
      if (hasP1) {
        output.WriteFloat(1, field_names[0], P1);
      }
      if (hasT1) {
        // Index 2 of the sorted names is "T1", while P2 (field 3) sits at index 1. Each name index
        // must match the sorted array.
        output.WriteUInt32(2, field_names[2], T1);
      }
      if (hasP2) {
        output.WriteFloat(3, field_names[1], P2);
      }
      if (hasT2) {
        output.WriteUInt32(4, field_names[3], T2);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Cache of the computed size; -1 means it has not been computed yet.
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
    /// Example: P1 set and T1=100 give 1+4 bytes for the float and 1+1 for the varint (100 fits in
    /// one byte), so 7 in total with no unknown fields. The cached result stays valid because a
    /// built message is not changed afterward.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasP1) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, P1);
      }
      if (hasT1) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, T1);
      }
      if (hasP2) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, P2);
      }
      if (hasT2) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, T2);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Parsing always goes through a fresh builder and returns its read-only result.
    /// </summary>
    public static TReleaseAirPressureTimeOut ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TReleaseAirPressureTimeOut ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TReleaseAirPressureTimeOut ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TReleaseAirPressureTimeOut ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TReleaseAirPressureTimeOut ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TReleaseAirPressureTimeOut ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TReleaseAirPressureTimeOut ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TReleaseAirPressureTimeOut ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The stream starts with a length prefix giving how many bytes belong to this message.
    /// </summary>
    public static TReleaseAirPressureTimeOut ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TReleaseAirPressureTimeOut ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// There is no repeated field to freeze, so this only returns the instance.
    /// </summary>
    private TReleaseAirPressureTimeOut MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TReleaseAirPressureTimeOut prototype) {
      return new Builder(prototype);
    }

    private TReleaseAirPressureTimeOut() { }
    /// <summary>
    /// Touching StartInfo.Descriptor makes StartInfo initialize its statics before Descriptor or
    /// InternalFieldAccessors read them.
    /// </summary>
    static TReleaseAirPressureTimeOut() {
      object.ReferenceEquals(global::SELNEVEX.StartInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TReleaseAirPressureTimeOut, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Used by ToBuilder and Clone. It shares the given message until the builder first changes.
      /// </summary>
      internal Builder(TReleaseAirPressureTimeOut cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TReleaseAirPressureTimeOut result;

      /// <summary>
      /// Copy-on-write. The flag is cleared before MergeFrom(original), so the nested
      /// PrepareBuilder call inside that merge sees a writable result and returns at once.
      /// </summary>
      private TReleaseAirPressureTimeOut PrepareBuilder() {
        if (resultIsReadOnly) {
          TReleaseAirPressureTimeOut original = result;
          result = new TReleaseAirPressureTimeOut();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TReleaseAirPressureTimeOut MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resetting to the default instance discards all four values at once without allocating.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Sharing is only done while the result is read-only; otherwise a copy is made so the two
      /// builders stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TReleaseAirPressureTimeOut.Descriptor; }
      }

      public override TReleaseAirPressureTimeOut DefaultInstanceForType {
        get { return TReleaseAirPressureTimeOut.DefaultInstance; }
      }

      /// <summary>
      /// The returned message is then shared with callers. Setting the flag makes the next mutation
      /// copy it instead of changing it.
      /// </summary>
      public override TReleaseAirPressureTimeOut BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TReleaseAirPressureTimeOut) {
          return MergeFrom((TReleaseAirPressureTimeOut) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Fields set in other replace the ones here, and fields unset in other leave these
      /// untouched. Returns at once for the default instance, which has no field set.
      /// </summary>
      public override Builder MergeFrom(TReleaseAirPressureTimeOut other) {
        if (other == TReleaseAirPressureTimeOut.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasP1) {
          P1 = other.P1;
        }
        if (other.HasT1) {
          T1 = other.T1;
        }
        if (other.HasP2) {
          P2 = other.P2;
        }
        if (other.HasT2) {
          T2 = other.T2;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads until ReadTag returns false. Unknown data is collected in a builder seeded from the
      /// existing UnknownFields and stored back only if it was created.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Input that gives fields by name arrives with tag 0. The name is mapped to its wire tag
          // through the sorted name array; an unknown name is stored as an unknown field and skips
          // the switch.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tReleaseAirPressureTimeOutFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tReleaseAirPressureTimeOutFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 without a field name cannot occur in valid input.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // End-group tag: parsing of this message stops here, after saving unknown fields
              // collected so far.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Other unrecognized tags are kept in unknown fields and written back out by
              // WriteTo.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 13: {
              // The flag takes the read's return value, so it is set only when a value was
              // actually read.
              result.hasP1 = input.ReadFloat(ref result.p1_);
              break;
            }
            case 16: {
              result.hasT1 = input.ReadUInt32(ref result.t1_);
              break;
            }
            case 29: {
              // P2 arrives with tag 29, not 24, because a float field uses wire type 5.
              result.hasP2 = input.ReadFloat(ref result.p2_);
              break;
            }
            case 32: {
              result.hasT2 = input.ReadUInt32(ref result.t2_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasP1 {
        get { return result.hasP1; }
      }
      public float P1 {
        // Reading through the builder uses result directly and never triggers the copy in
        // PrepareBuilder.
        get { return result.P1; }
        set { SetP1(value); }
      }
      public Builder SetP1(float value) {
        PrepareBuilder();
        result.hasP1 = true;
        result.p1_ = value;
        return this;
      }
      /// <summary>
      /// Clears the flag and zeroes the value, so P1 is omitted from output and reads back as 0.
      /// </summary>
      public Builder ClearP1() {
        PrepareBuilder();
        result.hasP1 = false;
        result.p1_ = 0F;
        return this;
      }

      public bool HasT1 {
        get { return result.hasT1; }
      }
      [global::System.CLSCompliant(false)]
      public uint T1 {
        get { return result.T1; }
        set { SetT1(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetT1(uint value) {
        PrepareBuilder();
        result.hasT1 = true;
        result.t1_ = value;
        return this;
      }
      public Builder ClearT1() {
        PrepareBuilder();
        result.hasT1 = false;
        result.t1_ = 0;
        return this;
      }

      public bool HasP2 {
        get { return result.hasP2; }
      }
      public float P2 {
        get { return result.P2; }
        set { SetP2(value); }
      }
      public Builder SetP2(float value) {
        PrepareBuilder();
        result.hasP2 = true;
        result.p2_ = value;
        return this;
      }
      public Builder ClearP2() {
        PrepareBuilder();
        result.hasP2 = false;
        result.p2_ = 0F;
        return this;
      }

      public bool HasT2 {
        get { return result.hasT2; }
      }
      [global::System.CLSCompliant(false)]
      public uint T2 {
        get { return result.T2; }
        set { SetT2(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetT2(uint value) {
        PrepareBuilder();
        result.hasT2 = true;
        result.t2_ = value;
        return this;
      }
      public Builder ClearT2() {
        PrepareBuilder();
        result.hasT2 = false;
        result.t2_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
