// Written in the style of the protobuf-csharp-port classes beside it (message TPacketPlcFormatResult of PlcResult.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketPlcFormatResult : pb::GeneratedMessage<TPacketPlcFormatResult, TPacketPlcFormatResult.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Single shared empty message. DefaultInstance, Builder.Clear and the early return in
    /// MergeFrom all compare or assign this exact object by reference.
    /// </summary>
    private static readonly TPacketPlcFormatResult defaultInstance = new TPacketPlcFormatResult().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sorted order ("N112Result" &lt; "PlcType" &lt; "WX200Result") because
    /// MergeFrom looks names up with Array.BinarySearch. Entry i here pairs with entry i of the tag
    /// array below, so the two arrays must be reordered together.
    /// </summary>
    private static readonly string[] _tPacketPlcFormatResultFieldNames = new string[] { "N112Result", "PlcType", "WX200Result" };
    /// <summary>
    /// Each tag is the field number shifted left three bits, plus the wire type. PlcType is
    /// 1&lt;&lt;3|0 = 8 (varint), WX200Result is 2&lt;&lt;3|2 = 18 and N112Result is 3&lt;&lt;3|2 =
    /// 26 (length-delimited). They are listed in name order, not field order.
    /// </summary>
    private static readonly uint[] _tPacketPlcFormatResultFieldTags = new uint[] { 26, 8, 18 };
    public static TPacketPlcFormatResult DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketPlcFormatResult DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketPlcFormatResult ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.PlcResult.internal__static_SELNEVEX_TPacketPlcFormatResult__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketPlcFormatResult, TPacketPlcFormatResult.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.PlcResult.internal__static_SELNEVEX_TPacketPlcFormatResult__FieldAccessorTable; }
    }

    public const int PlcTypeFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value, so an explicit 0 differs from "never set". Only
    /// this flag decides whether WriteTo emits field 1.
    /// </summary>
    private bool hasPlcType;
    private uint plcType_;
    public bool HasPlcType {
      get { return hasPlcType; }
    }
    [global::System.CLSCompliant(false)]
    public uint PlcType {
      get { return plcType_; }
    }

    public const int WX200ResultFieldNumber = 2;
    private bool hasWX200Result;
    private global::SELNEVEX.TProtoPlcResult_WX200 wX200Result_;
    public bool HasWX200Result {
      get { return hasWX200Result; }
    }
    public global::SELNEVEX.TProtoPlcResult_WX200 WX200Result {
      // Never returns null. An unset or cleared field reads as
      // TProtoPlcResult_WX200.DefaultInstance, so callers must use HasWX200Result to tell "absent"
      // from "present but empty".
      get { return wX200Result_ ?? global::SELNEVEX.TProtoPlcResult_WX200.DefaultInstance; }
    }

    public const int N112ResultFieldNumber = 3;
    private bool hasN112Result;
    private global::SELNEVEX.TProtoPlcResult_N112 n112Result_;
    public bool HasN112Result {
      get { return hasN112Result; }
    }
    public global::SELNEVEX.TProtoPlcResult_N112 N112Result {
      get { return n112Result_ ?? global::SELNEVEX.TProtoPlcResult_N112.DefaultInstance; }
    }

    public override bool IsInitialized {
      get {
        // No field is required, so no check is made and the message always counts as initialized.
        return true;
      }
    }

    /// <summary>
    /// Fields are emitted in ascending field number, each only when its has flag is set. Unknown
    /// fields collected while parsing are then written back, so a round trip keeps data this type
    /// does not recognise.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before anything is written. The returned value is not used
      // here.
      CalcSerializedSize();
      string[] field_names = _tPacketPlcFormatResultFieldNames;
      if (hasPlcType) {
        // Index 1 is "PlcType" because the names array is sorted by name. By the same rule, field
        // 3 below uses index 0 ("N112Result") and field 2 uses index 2.
        output.WriteUInt32(1, field_names[1], PlcType);
      }
      if (hasWX200Result) {
        output.WriteMessage(2, field_names[2], WX200Result);
      }
      if (hasN112Result) {
        output.WriteMessage(3, field_names[0], N112Result);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not yet computed". Once set, both SerializedSize and CalcSerializedSize return the
    /// cached number without walking the fields again.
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
    /// Sums the encoded size of each present field: its tag plus its payload, with nested messages
    /// also paying a length prefix. Example: PlcType = 5 alone costs 1 byte for tag 8 plus 1 varint
    /// byte, giving 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasPlcType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, PlcType);
      }
      if (hasWX200Result) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, WX200Result);
      }
      if (hasN112Result) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, N112Result);
      }
      // Unknown fields are counted so the total matches exactly what WriteTo emits.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload follows the same path: a fresh builder, a merge of the input, then
    /// BuildParsed. The overloads differ only in the input source and in whether an extension
    /// registry is passed.
    /// </summary>
    public static TPacketPlcFormatResult ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketPlcFormatResult ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketPlcFormatResult ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketPlcFormatResult ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketPlcFormatResult ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketPlcFormatResult ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketPlcFormatResult ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketPlcFormatResult ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix before the message body, so several messages written one after another
    /// can be read from the same stream.
    /// </summary>
    public static TPacketPlcFormatResult ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TPacketPlcFormatResult ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance. Immutability rests on the Builder switching to a fresh copy
    /// before any later change.
    /// </summary>
    private TPacketPlcFormatResult MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketPlcFormatResult prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from defaultInstance or from Builder.
    /// </summary>
    private TPacketPlcFormatResult() { }
    static TPacketPlcFormatResult() {
      // Reading PlcResult.Descriptor runs that class's static initialisation before this type's
      // Descriptor and accessor table are needed. The comparison itself is discarded.
      object.ReferenceEquals(global::SELNEVEX.PlcResult.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketPlcFormatResult, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing the read-only DefaultInstance. Nothing is allocated until the first
      /// change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the prototype without copying it. PrepareBuilder copies before the first change, so
      /// the prototype is never altered.
      /// </summary>
      internal Builder(TPacketPlcFormatResult cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When true, result may be shared with other code (the default instance, a prototype or an
      /// already built message) and must not be written to directly.
      /// </summary>
      private bool resultIsReadOnly;
      private TPacketPlcFormatResult result;

      /// <summary>
      /// Copy-on-write step that every mutator runs first. If result is shared, it swaps in a new
      /// empty message and merges the old values into it. The flag is cleared before MergeFrom
      /// because MergeFrom calls PrepareBuilder again, which would otherwise recurse.
      /// </summary>
      private TPacketPlcFormatResult PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketPlcFormatResult original = result;
          result = new TPacketPlcFormatResult();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketPlcFormatResult MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default instead of wiping result, which BuildPartial may already
      /// have handed out.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A writable one is copied through
      /// MergeFrom, because otherwise both builders would mutate one object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TPacketPlcFormatResult.Descriptor; }
      }

      public override TPacketPlcFormatResult DefaultInstanceForType {
        get { return TPacketPlcFormatResult.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it read-only, so the next change through this builder copies
      /// first and the returned message stays fixed. Two calls with no change in between return the
      /// same object.
      /// </summary>
      public override TPacketPlcFormatResult BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go to the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketPlcFormatResult) {
          return MergeFrom((TPacketPlcFormatResult) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketPlcFormatResult other) {
        // Reference check only: merging the shared empty message is a no-op and avoids a copy. A
        // distinct empty instance still goes through PrepareBuilder.
        if (other == TPacketPlcFormatResult.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPlcType) {
          // Scalars from other overwrite this builder's value, while the nested messages below are
          // merged field by field.
          PlcType = other.PlcType;
        }
        if (other.HasWX200Result) {
          MergeWX200Result(other.WX200Result);
        }
        if (other.HasN112Result) {
          MergeN112Result(other.N112Result);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag reports no more input or an end-group tag appears. Later
      /// occurrences of field 1 overwrite earlier ones.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name means the input identified the field by name instead of number. The
          // name is mapped to its wire tag, e.g. "PlcType" is found at index 1 and becomes tag 8.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketPlcFormatResultFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketPlcFormatResultFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Names not in the table are kept as unknown fields, and continue skips the switch
              // for them.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 without a name is never valid.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is embedded as a group. Unknown
              // fields gathered so far are stored before returning so they are not lost.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Unrecognised field numbers are preserved, so WriteTo can emit them again.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              result.hasPlcType = input.ReadUInt32(ref result.plcType_);
              break;
            }
            case 18: {
              global::SELNEVEX.TProtoPlcResult_WX200.Builder subBuilder = global::SELNEVEX.TProtoPlcResult_WX200.CreateBuilder();
              // If field 2 was already seen, its earlier value seeds the sub-builder. A second
              // occurrence in the same input is therefore merged into the first instead of
              // replacing it.
              if (result.hasWX200Result) {
                subBuilder.MergeFrom(WX200Result);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the property runs SetWX200Result, which also sets
              // hasWX200Result.
              WX200Result = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::SELNEVEX.TProtoPlcResult_N112.Builder subBuilder = global::SELNEVEX.TProtoPlcResult_N112.CreateBuilder();
              // Same merge-on-repeat handling as field 2, applied to field 3.
              if (result.hasN112Result) {
                subBuilder.MergeFrom(N112Result);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              N112Result = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Unknown fields are stored once at the end of input, not per field.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasPlcType {
        get { return result.hasPlcType; }
      }
      [global::System.CLSCompliant(false)]
      public uint PlcType {
        get { return result.PlcType; }
        set { SetPlcType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetPlcType(uint value) {
        PrepareBuilder();
        result.hasPlcType = true;
        result.plcType_ = value;
        return this;
      }
      public Builder ClearPlcType() {
        PrepareBuilder();
        result.hasPlcType = false;
        // Resets both the flag and the value, so the field is no longer written.
        result.plcType_ = 0;
        return this;
      }

      public bool HasWX200Result {
       get { return result.hasWX200Result; }
      }
      public global::SELNEVEX.TProtoPlcResult_WX200 WX200Result {
        get { return result.WX200Result; }
        set { SetWX200Result(value); }
      }
      public Builder SetWX200Result(global::SELNEVEX.TProtoPlcResult_WX200 value) {
        // Null is rejected. ClearWX200Result is the way to unset the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasWX200Result = true;
        result.wX200Result_ = value;
        return this;
      }
      public Builder SetWX200Result(global::SELNEVEX.TProtoPlcResult_WX200.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasWX200Result = true;
        // The passed builder is built immediately, so later changes to it do not reach this
        // message.
        result.wX200Result_ = builderForValue.Build();
        return this;
      }
      public Builder MergeWX200Result(global::SELNEVEX.TProtoPlcResult_WX200 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // A present, non-default value is combined with value through a new sub-builder. Otherwise
        // value is stored by reference and replaces the old one.
        if (result.hasWX200Result &&
            result.wX200Result_ != global::SELNEVEX.TProtoPlcResult_WX200.DefaultInstance) {
            result.wX200Result_ = global::SELNEVEX.TProtoPlcResult_WX200.CreateBuilder(result.wX200Result_).MergeFrom(value).BuildPartial();
        } else {
          result.wX200Result_ = value;
        }
        result.hasWX200Result = true;
        return this;
      }
      public Builder ClearWX200Result() {
        PrepareBuilder();
        result.hasWX200Result = false;
        // Stores null. The message's getter then reads as TProtoPlcResult_WX200.DefaultInstance.
        result.wX200Result_ = null;
        return this;
      }

      public bool HasN112Result {
       get { return result.hasN112Result; }
      }
      public global::SELNEVEX.TProtoPlcResult_N112 N112Result {
        get { return result.N112Result; }
        set { SetN112Result(value); }
      }
      public Builder SetN112Result(global::SELNEVEX.TProtoPlcResult_N112 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasN112Result = true;
        result.n112Result_ = value;
        return this;
      }
      public Builder SetN112Result(global::SELNEVEX.TProtoPlcResult_N112.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasN112Result = true;
        result.n112Result_ = builderForValue.Build();
        return this;
      }
      public Builder MergeN112Result(global::SELNEVEX.TProtoPlcResult_N112 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Same rule as MergeWX200Result: merge into a present, non-default value, otherwise store
        // value by reference.
        if (result.hasN112Result &&
            result.n112Result_ != global::SELNEVEX.TProtoPlcResult_N112.DefaultInstance) {
            result.n112Result_ = global::SELNEVEX.TProtoPlcResult_N112.CreateBuilder(result.n112Result_).MergeFrom(value).BuildPartial();
        } else {
          result.n112Result_ = value;
        }
        result.hasN112Result = true;
        return this;
      }
      public Builder ClearN112Result() {
        PrepareBuilder();
        result.hasN112Result = false;
        result.n112Result_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
