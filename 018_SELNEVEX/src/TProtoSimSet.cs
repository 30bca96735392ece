// Written in the style of the protobuf-csharp-port classes beside it (message TProtoSimSet of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoSimSet : pb::GeneratedMessage<TProtoSimSet, TProtoSimSet.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty instance with every field unset. Builders start from it, and MergeFrom skips a
    /// reference to it as having nothing to copy.
    /// </summary>
    private static readonly TProtoSimSet defaultInstance = new TProtoSimSet().MakeReadOnly();
    /// <summary>
    /// Names are sorted ordinally for the binary search in MergeFrom, so their order differs from
    /// field-number order. WriteTo therefore picks names by index, for example field 2 SimMode at
    /// index 3.
    /// </summary>
    private static readonly string[] _tProtoSimSetFieldNames = new string[] { "SimGuid", "SimMaxVolt", "SimMinVolt", "SimMode", "SimMult" };
    /// <summary>
    /// Tags line up by index with the names: SimGuid 1&lt;&lt;3|2 = 10, SimMaxVolt 4&lt;&lt;3|2 =
    /// 34 and SimMinVolt 5&lt;&lt;3|2 = 42 are length-delimited; SimMode 2&lt;&lt;3|0 = 16 and
    /// SimMult 3&lt;&lt;3|0 = 24 are varints.
    /// </summary>
    private static readonly uint[] _tProtoSimSetFieldTags = new uint[] { 10, 34, 42, 16, 24 };
    public static TProtoSimSet DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoSimSet DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoSimSet ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoSimSet__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoSimSet, TProtoSimSet.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoSimSet__FieldAccessorTable; }
    }

    public const int SimGuidFieldNumber = 1;
    private bool hasSimGuid;
    /// <summary>
    /// Starts as the empty ByteString rather than null, so SimGuid can be read before it is set.
    /// </summary>
    private pb::ByteString simGuid_ = pb::ByteString.Empty;
    public bool HasSimGuid {
      get { return hasSimGuid; }
    }
    public pb::ByteString SimGuid {
      get { return simGuid_; }
    }

    public const int SimModeFieldNumber = 2;
    private bool hasSimMode;
    private uint simMode_;
    public bool HasSimMode {
      get { return hasSimMode; }
    }
    [global::System.CLSCompliant(false)]
    public uint SimMode {
      get { return simMode_; }
    }

    public const int SimMultFieldNumber = 3;
    private bool hasSimMult;
    private uint simMult_;
    public bool HasSimMult {
      get { return hasSimMult; }
    }
    [global::System.CLSCompliant(false)]
    public uint SimMult {
      get { return simMult_; }
    }

    public const int SimMaxVoltFieldNumber = 4;
    private bool hasSimMaxVolt;
    /// <summary>
    /// Null while unset or after ClearSimMaxVolt. The public getter substitutes
    /// FloatValue.DefaultInstance.
    /// </summary>
    private global::google.protobuf.FloatValue simMaxVolt_;
    public bool HasSimMaxVolt {
      get { return hasSimMaxVolt; }
    }
    public global::google.protobuf.FloatValue SimMaxVolt {
      // Never returns null. Only HasSimMaxVolt tells an unset field apart from one set to a
      // FloatValue that holds its defaults.
      get { return simMaxVolt_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int SimMinVoltFieldNumber = 5;
    private bool hasSimMinVolt;
    private global::google.protobuf.FloatValue simMinVolt_;
    public bool HasSimMinVolt {
      get { return hasSimMinVolt; }
    }
    public global::google.protobuf.FloatValue SimMinVolt {
      // Same null fallback as SimMaxVolt. HasSimMinVolt is the only presence test.
      get { return simMinVolt_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Returns true unconditionally. The nested FloatValue fields are not consulted.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes in field-number order, taking names by their index in the sorted array. The two
    /// FloatValue fields are written as length-prefixed nested messages.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoSimSetFieldNames;
      if (hasSimGuid) {
        output.WriteBytes(1, field_names[0], SimGuid);
      }
      if (hasSimMode) {
        output.WriteUInt32(2, field_names[3], SimMode);
      }
      if (hasSimMult) {
        output.WriteUInt32(3, field_names[4], SimMult);
      }
      if (hasSimMaxVolt) {
        output.WriteMessage(4, field_names[1], SimMaxVolt);
      }
      if (hasSimMinVolt) {
        output.WriteMessage(5, field_names[2], SimMinVolt);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks an uncomputed size. The cache is never reset, which holds because a builder copies
    /// a read-only instance before changing it.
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
    /// Example: a 16-byte SimGuid costs 1 tag + 1 length + 16 = 18, and SimMode 2 costs 1 + 1 = 2.
    /// A FloatValue with its float set costs 1 tag + 1 length + 5 body = 7.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasSimGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, SimGuid);
      }
      if (hasSimMode) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, SimMode);
      }
      if (hasSimMult) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, SimMult);
      }
      if (hasSimMaxVolt) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, SimMaxVolt);
      }
      if (hasSimMinVolt) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, SimMinVolt);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload fills a fresh builder from the input and returns BuildParsed's result. They
    /// differ only in input type and in whether an extension registry is passed.
    /// </summary>
    public static TProtoSimSet ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoSimSet ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoSimSet ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoSimSet ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoSimSet ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoSimSet ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoSimSet ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoSimSet ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix before the message body, so consecutive messages on one stream can be
    /// separated.
    /// </summary>
    public static TProtoSimSet ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoSimSet ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged. The builder's resultIsReadOnly flag is what prevents
    /// later edits.
    /// </summary>
    private TProtoSimSet MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Wraps this instance without copying it. The builder copies it on its first edit.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoSimSet prototype) {
      return new Builder(prototype);
    }

    private TProtoSimSet() { }
    /// <summary>
    /// Reads StepInfo.Descriptor only to run StepInfo's static initialization. The comparison
    /// result is discarded.
    /// </summary>
    static TProtoSimSet() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoSimSet, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts on the shared default instance, marked read-only, so nothing is allocated until a
      /// field changes.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom. PrepareBuilder copies it before any edit, so the source message stays
      /// unchanged.
      /// </summary>
      internal Builder(TProtoSimSet cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TProtoSimSet result;

      /// <summary>
      /// Copy-on-write: replaces a shared result with a new instance and copies the set fields into
      /// it. The ByteString and FloatValue references are carried over, not cloned. The flag is
      /// cleared before MergeFrom because MergeFrom and the setters call PrepareBuilder again.
      /// </summary>
      private TProtoSimSet PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoSimSet original = result;
          result = new TProtoSimSet();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoSimSet MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the default instance without touching the old result. Messages already
      /// built stay valid.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A writable one is copied through
      /// MergeFrom so edits stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoSimSet.Descriptor; }
      }

      public override TProtoSimSet DefaultInstanceForType {
        get { return TProtoSimSet.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only and returns it. Any later setter on this builder copies it first,
      /// so the returned message is not changed.
      /// </summary>
      public override TProtoSimSet BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this type use the field-wise merge below. Other message types are handed to
      /// the base implementation.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoSimSet) {
          return MergeFrom((TProtoSimSet) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars and SimGuid from other replace values here. The FloatValue fields go through
      /// MergeSimMaxVolt and MergeSimMinVolt, so they combine with an existing value instead of
      /// replacing it. Fields that other leaves unset are skipped.
      /// </summary>
      public override Builder MergeFrom(TProtoSimSet other) {
        if (other == TProtoSimSet.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasSimGuid) {
          SimGuid = other.SimGuid;
        }
        if (other.HasSimMode) {
          SimMode = other.SimMode;
        }
        if (other.HasSimMult) {
          SimMult = other.SimMult;
        }
        if (other.HasSimMaxVolt) {
          MergeSimMaxVolt(other.SimMaxVolt);
        }
        if (other.HasSimMinVolt) {
          MergeSimMinVolt(other.SimMinVolt);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Same loop as the other generated messages: a name-keyed zero tag is mapped through the
      /// sorted arrays, a bare zero tag is rejected, and an end-group tag ends the message. Unknown
      /// tags are collected lazily and saved back on exit.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoSimSetFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoSimSetFieldTags[field_ordinal];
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
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Returning here lets an enclosing parser continue after a group. The unknown fields
              // collected so far are stored first.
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
            case 10: {
              // A repeated SimGuid on the wire replaces the earlier bytes. The read result sets
              // the presence flag.
              result.hasSimGuid = input.ReadBytes(ref result.simGuid_);
              break;
            }
            case 16: {
              result.hasSimMode = input.ReadUInt32(ref result.simMode_);
              break;
            }
            case 24: {
              result.hasSimMult = input.ReadUInt32(ref result.simMult_);
              break;
            }
            case 34: {
              // Seeds a fresh FloatValue builder with any value already held, so a second
              // occurrence of field 4 merges into the first. ReadMessage then reads the
              // length-prefixed body, and the setter marks the field present.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasSimMaxVolt) {
                subBuilder.MergeFrom(SimMaxVolt);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SimMaxVolt = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              // Same merge-on-repeat handling as SimMaxVolt, for field 5.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasSimMinVolt) {
                subBuilder.MergeFrom(SimMinVolt);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SimMinVolt = subBuilder.BuildPartial();
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasSimGuid {
        get { return result.hasSimGuid; }
      }
      public pb::ByteString SimGuid {
        get { return result.SimGuid; }
        set { SetSimGuid(value); }
      }
      public Builder SetSimGuid(pb::ByteString value) {
        // Rejects null before copying the shared instance. An empty ByteString is accepted and
        // still counts as set.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSimGuid = true;
        result.simGuid_ = value;
        return this;
      }
      /// <summary>
      /// Restores the empty ByteString rather than null, so the getter stays non-null after
      /// clearing.
      /// </summary>
      public Builder ClearSimGuid() {
        PrepareBuilder();
        result.hasSimGuid = false;
        result.simGuid_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasSimMode {
        get { return result.hasSimMode; }
      }
      [global::System.CLSCompliant(false)]
      public uint SimMode {
        get { return result.SimMode; }
        set { SetSimMode(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSimMode(uint value) {
        PrepareBuilder();
        result.hasSimMode = true;
        result.simMode_ = value;
        return this;
      }
      /// <summary>
      /// Clears the flag and zeroes the value, so SimMode reads 0 and is not written.
      /// </summary>
      public Builder ClearSimMode() {
        PrepareBuilder();
        result.hasSimMode = false;
        result.simMode_ = 0;
        return this;
      }

      public bool HasSimMult {
        get { return result.hasSimMult; }
      }
      [global::System.CLSCompliant(false)]
      public uint SimMult {
        get { return result.SimMult; }
        set { SetSimMult(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSimMult(uint value) {
        PrepareBuilder();
        result.hasSimMult = true;
        result.simMult_ = value;
        return this;
      }
      /// <summary>
      /// Clears the flag and zeroes the value, matching a fresh message.
      /// </summary>
      public Builder ClearSimMult() {
        PrepareBuilder();
        result.hasSimMult = false;
        result.simMult_ = 0;
        return this;
      }

      public bool HasSimMaxVolt {
       get { return result.hasSimMaxVolt; }
      }
      public global::google.protobuf.FloatValue SimMaxVolt {
        get { return result.SimMaxVolt; }
        set { SetSimMaxVolt(value); }
      }
      /// <summary>
      /// Replaces any existing value outright, unlike MergeSimMaxVolt. Null is rejected.
      /// </summary>
      public Builder SetSimMaxVolt(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSimMaxVolt = true;
        result.simMaxVolt_ = value;
        return this;
      }
      /// <summary>
      /// Stores the message built from builderForValue at this call, not the builder itself.
      /// </summary>
      public Builder SetSimMaxVolt(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSimMaxVolt = true;
        result.simMaxVolt_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If a non-default value is already present, builds a new FloatValue from the existing one
      /// merged with value. Otherwise value is stored as is. The reference check against
      /// DefaultInstance skips a merge that would have nothing to combine.
      /// </summary>
      public Builder MergeSimMaxVolt(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSimMaxVolt &&
            result.simMaxVolt_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.simMaxVolt_ = global::google.protobuf.FloatValue.CreateBuilder(result.simMaxVolt_).MergeFrom(value).BuildPartial();
        } else {
          result.simMaxVolt_ = value;
        }
        result.hasSimMaxVolt = true;
        return this;
      }
      /// <summary>
      /// Setting the field to null makes the getter fall back to FloatValue.DefaultInstance.
      /// </summary>
      public Builder ClearSimMaxVolt() {
        PrepareBuilder();
        result.hasSimMaxVolt = false;
        result.simMaxVolt_ = null;
        return this;
      }

      public bool HasSimMinVolt {
       get { return result.hasSimMinVolt; }
      }
      public global::google.protobuf.FloatValue SimMinVolt {
        get { return result.SimMinVolt; }
        set { SetSimMinVolt(value); }
      }
      /// <summary>
      /// Replaces any existing SimMinVolt outright. Null is rejected.
      /// </summary>
      public Builder SetSimMinVolt(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSimMinVolt = true;
        result.simMinVolt_ = value;
        return this;
      }
      /// <summary>
      /// Stores the result of building builderForValue at this call.
      /// </summary>
      public Builder SetSimMinVolt(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSimMinVolt = true;
        result.simMinVolt_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same rule as MergeSimMaxVolt: an existing non-default value is merged with value, and
      /// otherwise value is stored directly.
      /// </summary>
      public Builder MergeSimMinVolt(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSimMinVolt &&
            result.simMinVolt_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.simMinVolt_ = global::google.protobuf.FloatValue.CreateBuilder(result.simMinVolt_).MergeFrom(value).BuildPartial();
        } else {
          result.simMinVolt_ = value;
        }
        result.hasSimMinVolt = true;
        return this;
      }
      /// <summary>
      /// Nulls the field, so the getter again returns the default instance and nothing is written.
      /// </summary>
      public Builder ClearSimMinVolt() {
        PrepareBuilder();
        result.hasSimMinVolt = false;
        result.simMinVolt_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
