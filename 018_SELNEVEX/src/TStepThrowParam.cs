// Written in the style of the protobuf-csharp-port classes beside it (message TStepThrowParam of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TStepThrowParam : pb::GeneratedMessage<TStepThrowParam, TStepThrowParam.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message returned by DefaultInstance. Builders start from it and copy it before
    /// making any change, rather than writing into it.
    /// </summary>
    private static readonly TStepThrowParam defaultInstance = new TStepThrowParam().MakeReadOnly();
    /// <summary>
    /// Field names in ordinal sort order, which the parser's Array.BinarySearch needs. Each entry
    /// lines up with the tag at the same index in the next array, and WriteTo picks names by these
    /// indices (ParamType is index 2).
    /// </summary>
    private static readonly string[] _tStepThrowParamFieldNames = new string[] { "GlobalValueNum", "ParamNumber", "ParamType" };
    /// <summary>
    /// Wire tags are the field number times 8 plus wire type 0 (varint). GlobalValueNum is field 3,
    /// so 3*8+0 = 24; ParamNumber gives 16 and ParamType gives 8.
    /// </summary>
    private static readonly uint[] _tStepThrowParamFieldTags = new uint[] { 24, 16, 8 };
    public static TStepThrowParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override TStepThrowParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TStepThrowParam ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TStepThrowParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TStepThrowParam, TStepThrowParam.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TStepThrowParam__FieldAccessorTable; }
    }

    /// <summary>
    /// Each scalar field pairs a value with a has-flag. The flag, not a nonzero value, decides
    /// whether the field is written and merged, so an explicitly set 0 is still sent.
    /// </summary>
    public const int ParamTypeFieldNumber = 1;
    private bool hasParamType;
    private uint paramType_;
    public bool HasParamType {
      get { return hasParamType; }
    }
    [global::System.CLSCompliant(false)]
    public uint ParamType {
      get { return paramType_; }
    }

    public const int ParamNumberFieldNumber = 2;
    private bool hasParamNumber;
    private uint paramNumber_;
    public bool HasParamNumber {
      get { return hasParamNumber; }
    }
    [global::System.CLSCompliant(false)]
    public uint ParamNumber {
      get { return paramNumber_; }
    }

    public const int GlobalValueNumFieldNumber = 3;
    private bool hasGlobalValueNum;
    private uint globalValueNum_;
    public bool HasGlobalValueNum {
      get { return hasGlobalValueNum; }
    }
    [global::System.CLSCompliant(false)]
    public uint GlobalValueNum {
      get { return globalValueNum_; }
    }

    /// <summary>
    /// Returns true unconditionally, since no field has to be set for the message to count as
    /// complete. The builder's IsInitialized forwards here.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes fields in field-number order, each only when its has-flag is set, then any preserved
    /// unknown fields. The size is computed first so it is already cached in memoizedSerializedSize
    /// before output begins.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tStepThrowParamFieldNames;
      if (hasParamType) {
        output.WriteUInt32(1, field_names[2], ParamType);
      }
      if (hasParamNumber) {
        output.WriteUInt32(2, field_names[1], ParamNumber);
      }
      if (hasGlobalValueNum) {
        output.WriteUInt32(3, field_names[0], GlobalValueNum);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks "not yet computed", since a real size is never negative. The cache stays valid
    /// because builders copy a built message before modifying it, so its values do not change
    /// afterwards.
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
    /// Sums the tag plus varint length of each set field and the unknown fields' size, then caches
    /// the total. Example: with only ParamType = 300 set, the result is 1 tag byte + 2 value bytes
    /// = 3.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasParamType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ParamType);
      }
      if (hasParamNumber) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, ParamNumber);
      }
      if (hasGlobalValueNum) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, GlobalValueNum);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload starts a fresh builder, merges the input into it and returns the
    /// read-only result through BuildParsed.
    /// </summary>
    public static TStepThrowParam ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TStepThrowParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TStepThrowParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TStepThrowParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TStepThrowParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TStepThrowParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TStepThrowParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TStepThrowParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first, then exactly that many bytes as the message, so several
    /// messages can follow one another in one stream.
    /// </summary>
    public static TStepThrowParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TStepThrowParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance and freezes nothing. Immutability comes from the builder marking
    /// its result read-only and copying before any later write.
    /// </summary>
    private TStepThrowParam MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first change, when PrepareBuilder copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TStepThrowParam prototype) {
      return new Builder(prototype);
    }

    private TStepThrowParam() { }
    /// <summary>
    /// Reading StepInfo.Descriptor forces that class's static initialization, so Descriptor and the
    /// field accessor table exist before this type is used. The comparison's result is discarded.
    /// </summary>
    static TStepThrowParam() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TStepThrowParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing DefaultInstance read-only; nothing is allocated until a change is made.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TStepThrowParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared (the default instance, a prototype, or a message already
      /// returned by BuildPartial), so it must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private TStepThrowParam result;

      /// <summary>
      /// Copy-on-write: swaps in a new instance and merges the old one into it. The flag is cleared
      /// before MergeFrom because MergeFrom and the setters call PrepareBuilder again; with the
      /// flag still set they would recurse without end.
      /// </summary>
      private TStepThrowParam PrepareBuilder() {
        if (resultIsReadOnly) {
          TStepThrowParam original = result;
          result = new TStepThrowParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TStepThrowParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the current values by pointing back to the shared default; no copy is made until the
      /// next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders, since either copies before writing. A
      /// writable one is copied into a fresh builder so the two never edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TStepThrowParam.Descriptor; }
      }

      public override TStepThrowParam DefaultInstanceForType {
        get { return TStepThrowParam.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only and hands it out; later changes through this builder first copy
      /// it, so the returned message keeps its values. A second call without changes returns the
      /// same instance.
      /// </summary>
      public override TStepThrowParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go to the base merge, which works through descriptors.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TStepThrowParam) {
          return MergeFrom((TStepThrowParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Merging the default instance is skipped because it has no set fields. Otherwise only
      /// fields set in other overwrite this builder's values; unset ones leave current values
      /// alone, and unknown fields are merged in.
      /// </summary>
      public override Builder MergeFrom(TStepThrowParam other) {
        if (other == TStepThrowParam.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasParamType) {
          ParamType = other.ParamType;
        }
        if (other.HasParamNumber) {
          ParamNumber = other.ParamNumber;
        }
        if (other.HasGlobalValueNum) {
          GlobalValueNum = other.GlobalValueNum;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag appears, storing known fields
      /// straight into result, which PrepareBuilder has made writable. Unknown fields collect in a
      /// builder seeded from the existing unknown fields and are written back once at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Some readers report a field name instead of a numeric tag. The name is looked up in
          // the sorted names to get its tag, and a name not found there is kept as an unknown
          // field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tStepThrowParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tStepThrowParamFieldTags[field_ordinal];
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
              // Tag 0 with no field name is not a valid field number, so parsing stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group, so parsing returns here
              // after saving the unknown fields.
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
              // ReadUInt32 reports whether a value was read, and that result becomes the has-flag.
              result.hasParamType = input.ReadUInt32(ref result.paramType_);
              break;
            }
            case 16: {
              result.hasParamNumber = input.ReadUInt32(ref result.paramNumber_);
              break;
            }
            case 24: {
              result.hasGlobalValueNum = input.ReadUInt32(ref result.globalValueNum_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasParamType {
        get { return result.hasParamType; }
      }
      [global::System.CLSCompliant(false)]
      public uint ParamType {
        get { return result.ParamType; }
        set { SetParamType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetParamType(uint value) {
        PrepareBuilder();
        result.hasParamType = true;
        result.paramType_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so the getter returns 0 and WriteTo skips the field.
      /// </summary>
      public Builder ClearParamType() {
        PrepareBuilder();
        result.hasParamType = false;
        result.paramType_ = 0;
        return this;
      }

      public bool HasParamNumber {
        get { return result.hasParamNumber; }
      }
      [global::System.CLSCompliant(false)]
      public uint ParamNumber {
        get { return result.ParamNumber; }
        set { SetParamNumber(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetParamNumber(uint value) {
        PrepareBuilder();
        result.hasParamNumber = true;
        result.paramNumber_ = value;
        return this;
      }
      public Builder ClearParamNumber() {
        PrepareBuilder();
        result.hasParamNumber = false;
        result.paramNumber_ = 0;
        return this;
      }

      public bool HasGlobalValueNum {
        get { return result.hasGlobalValueNum; }
      }
      [global::System.CLSCompliant(false)]
      public uint GlobalValueNum {
        get { return result.GlobalValueNum; }
        set { SetGlobalValueNum(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetGlobalValueNum(uint value) {
        PrepareBuilder();
        result.hasGlobalValueNum = true;
        result.globalValueNum_ = value;
        return this;
      }
      public Builder ClearGlobalValueNum() {
        PrepareBuilder();
        result.hasGlobalValueNum = false;
        result.globalValueNum_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
