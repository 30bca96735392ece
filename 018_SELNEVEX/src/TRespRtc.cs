// Written in the style of the protobuf-csharp-port classes beside it (message TRespRtc of Rtc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespRtc : pb::GeneratedMessage<TRespRtc, TRespRtc.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// The shared empty instance. None of its has-flags is set, so it serializes to nothing.
    /// </summary>
    private static readonly TRespRtc defaultInstance = new TRespRtc().MakeReadOnly();
    /// <summary>
    /// The names are sorted in ordinal order because MergeFrom binary-searches them. Each tag in
    /// the next array sits at its name's index. For example, "TimeStamp" at index 2 maps to 16,
    /// which is field 2 shifted left three bits with wire type 0 for a varint.
    /// </summary>
    private static readonly string[] _tRespRtcFieldNames = new string[] { "ProcessType", "RtcType", "TimeStamp", "TimeZone", "TimsStampMs" };
    /// <summary>
    /// Every tag here is a field number times 8 with wire type 0, for example TimsStampMs field 5
    /// gives 40. That is why the switch in MergeFrom matches 8, 16, 24, 32 and 40.
    /// </summary>
    private static readonly uint[] _tRespRtcFieldTags = new uint[] { 8, 24, 16, 32, 40 };
    public static TRespRtc DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespRtc DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespRtc ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.Rtc.internal__static_SELNEVEX_TRespRtc__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespRtc, TRespRtc.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.Rtc.internal__static_SELNEVEX_TRespRtc__FieldAccessorTable; }
    }

    /// <summary>
    /// Each field pairs a value with a has-flag. An explicit 0 is then told apart from a field that
    /// was never set, and only set fields are written.
    /// </summary>
    public const int ProcessTypeFieldNumber = 1;
    private bool hasProcessType;
    private uint processType_;
    public bool HasProcessType {
      get { return hasProcessType; }
    }
    [global::System.CLSCompliant(false)]
    public uint ProcessType {
      get { return processType_; }
    }

    public const int TimeStampFieldNumber = 2;
    private bool hasTimeStamp;
    private uint timeStamp_;
    public bool HasTimeStamp {
      get { return hasTimeStamp; }
    }
    [global::System.CLSCompliant(false)]
    public uint TimeStamp {
      get { return timeStamp_; }
    }

    public const int RtcTypeFieldNumber = 3;
    private bool hasRtcType;
    private uint rtcType_;
    public bool HasRtcType {
      get { return hasRtcType; }
    }
    [global::System.CLSCompliant(false)]
    public uint RtcType {
      get { return rtcType_; }
    }

    /// <summary>
    /// TimeZone is the one signed field. It is written with WriteInt32 and sized with
    /// ComputeInt32Size, unlike the four unsigned fields.
    /// </summary>
    public const int TimeZoneFieldNumber = 4;
    private bool hasTimeZone;
    private int timeZone_;
    public bool HasTimeZone {
      get { return hasTimeZone; }
    }
    public int TimeZone {
      get { return timeZone_; }
    }

    public const int TimsStampMsFieldNumber = 5;
    private bool hasTimsStampMs;
    private uint timsStampMs_;
    public bool HasTimsStampMs {
      get { return hasTimsStampMs; }
    }
    [global::System.CLSCompliant(false)]
    public uint TimsStampMs {
      get { return timsStampMs_; }
    }

    /// <summary>
    /// No field is checked, so every field may be absent and parsing never fails for lack of one.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields go out in field-number order, but their names come from the sorted table. So
    /// TimeStamp (field 2) uses index 2 and RtcType (field 3) uses index 1. A field is written
    /// whenever its has-flag is set, so SetProcessType(0) still emits tag 8 followed by a 0 byte.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tRespRtcFieldNames;
      if (hasProcessType) {
        output.WriteUInt32(1, field_names[0], ProcessType);
      }
      if (hasTimeStamp) {
        output.WriteUInt32(2, field_names[2], TimeStamp);
      }
      if (hasRtcType) {
        output.WriteUInt32(3, field_names[1], RtcType);
      }
      if (hasTimeZone) {
        output.WriteInt32(4, field_names[3], TimeZone);
      }
      if (hasTimsStampMs) {
        output.WriteUInt32(5, field_names[4], TimsStampMs);
      }
      // Unknown fields kept from parsing are written after the known ones.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// The sentinel -1 marks the size as uncomputed, since an empty message really is 0 bytes long.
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
    /// Each present field adds its one-byte tag plus its varint length. For example, ProcessType
    /// 300 adds 1 + 2 = 3 bytes, and a message holding only that field has size 3.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasProcessType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ProcessType);
      }
      if (hasTimeStamp) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, TimeStamp);
      }
      if (hasRtcType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, RtcType);
      }
      // A negative TimeZone such as -60 costs 11 bytes: one tag byte plus a ten-byte varint.
      // Negative int32 values are sign-extended to 64 bits on the wire.
      if (hasTimeZone) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, TimeZone);
      }
      if (hasTimsStampMs) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, TimsStampMs);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload builds through a fresh builder. Because IsInitialized is always true,
    /// BuildParsed only fails on malformed input, never on missing fields.
    /// </summary>
    public static TRespRtc ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespRtc ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespRtc ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespRtc ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespRtc ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespRtc ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespRtc ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespRtc ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespRtc ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TRespRtc ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Every field is a plain scalar, so freezing has nothing to do and returns the same object.
    /// </summary>
    private TRespRtc MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TRespRtc prototype) {
      return new Builder(prototype);
    }

    private TRespRtc() { }
    /// <summary>
    /// Touching Rtc.Descriptor runs that class's static setup, so the descriptor and accessor table
    /// referenced above are ready first.
    /// </summary>
    static TRespRtc() {
      object.ReferenceEquals(global::SELNEVEX.Rtc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespRtc, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// The builder starts out sharing the read-only empty message. The first setter or merge
      /// copies it through PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TRespRtc cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TRespRtc result;

      /// <summary>
      /// The flag is cleared before MergeFrom, which calls PrepareBuilder itself. Without that
      /// order the call would see a read-only result again and copy without end.
      /// </summary>
      private TRespRtc PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespRtc original = result;
          result = new TRespRtc();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespRtc MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// When the result is still shared, both builders may point at it, because each copies before
      /// writing. Otherwise the edited state is merged into a new builder so the two do not share a
      /// writable message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TRespRtc.Descriptor; }
      }

      public override TRespRtc DefaultInstanceForType {
        get { return TRespRtc.DefaultInstance; }
      }

      /// <summary>
      /// The result is marked read-only as it is returned. Later setter calls on this builder then
      /// copy it first, and the returned message stays unchanged.
      /// </summary>
      public override TRespRtc BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespRtc) {
          return MergeFrom((TRespRtc) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields set in other overwrite this builder's values; fields absent in other keep what
      /// was there. For example, if this builder holds TimeZone 8 and other holds only RtcType 1,
      /// the result holds both.
      /// </summary>
      public override Builder MergeFrom(TRespRtc other) {
        if (other == TRespRtc.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasProcessType) {
          ProcessType = other.ProcessType;
        }
        if (other.HasTimeStamp) {
          TimeStamp = other.TimeStamp;
        }
        if (other.HasRtcType) {
          RtcType = other.RtcType;
        }
        if (other.HasTimeZone) {
          TimeZone = other.TimeZone;
        }
        if (other.HasTimsStampMs) {
          TimsStampMs = other.TimsStampMs;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Values are read straight into the result's fields by reference, which is allowed because
      /// PrepareBuilder has just made the result writable. Each Read call returns whether a value
      /// was read, and that becomes the has-flag. A tag seen twice overwrites, so the last value
      /// wins.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A named field is turned into its tag first. For example, "TimeZone" is found at index
          // 3 and becomes tag 32, then takes the normal case below.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespRtcFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespRtcFieldTags[field_ordinal];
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
              // On an end-group tag the message is finished inside an enclosing group. Unknown
              // fields are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any tag not matched below, such as 48 for a field 6, is kept in the unknown-field
              // set so it survives a rewrite.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              result.hasProcessType = input.ReadUInt32(ref result.processType_);
              break;
            }
            case 16: {
              result.hasTimeStamp = input.ReadUInt32(ref result.timeStamp_);
              break;
            }
            case 24: {
              result.hasRtcType = input.ReadUInt32(ref result.rtcType_);
              break;
            }
            case 32: {
              result.hasTimeZone = input.ReadInt32(ref result.timeZone_);
              break;
            }
            case 40: {
              result.hasTimsStampMs = input.ReadUInt32(ref result.timsStampMs_);
              break;
            }
          }
        }

        // The input ran out, so unknown fields gathered during this pass are saved.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// The builder's getters read the result without PrepareBuilder, so reading never triggers a
      /// copy.
      /// </summary>
      public bool HasProcessType {
        get { return result.hasProcessType; }
      }
      [global::System.CLSCompliant(false)]
      public uint ProcessType {
        get { return result.ProcessType; }
        set { SetProcessType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetProcessType(uint value) {
        PrepareBuilder();
        result.hasProcessType = true;
        result.processType_ = value;
        return this;
      }
      public Builder ClearProcessType() {
        PrepareBuilder();
        result.hasProcessType = false;
        result.processType_ = 0;
        return this;
      }

      public bool HasTimeStamp {
        get { return result.hasTimeStamp; }
      }
      [global::System.CLSCompliant(false)]
      public uint TimeStamp {
        get { return result.TimeStamp; }
        set { SetTimeStamp(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTimeStamp(uint value) {
        PrepareBuilder();
        result.hasTimeStamp = true;
        result.timeStamp_ = value;
        return this;
      }
      public Builder ClearTimeStamp() {
        PrepareBuilder();
        result.hasTimeStamp = false;
        result.timeStamp_ = 0;
        return this;
      }

      public bool HasRtcType {
        get { return result.hasRtcType; }
      }
      [global::System.CLSCompliant(false)]
      public uint RtcType {
        get { return result.RtcType; }
        set { SetRtcType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetRtcType(uint value) {
        PrepareBuilder();
        result.hasRtcType = true;
        result.rtcType_ = value;
        return this;
      }
      public Builder ClearRtcType() {
        PrepareBuilder();
        result.hasRtcType = false;
        result.rtcType_ = 0;
        return this;
      }

      public bool HasTimeZone {
        get { return result.hasTimeZone; }
      }
      public int TimeZone {
        get { return result.TimeZone; }
        set { SetTimeZone(value); }
      }
      /// <summary>
      /// Any int is accepted, negatives included. Those cost the full ten-byte varint when written.
      /// </summary>
      public Builder SetTimeZone(int value) {
        PrepareBuilder();
        result.hasTimeZone = true;
        result.timeZone_ = value;
        return this;
      }
      public Builder ClearTimeZone() {
        PrepareBuilder();
        result.hasTimeZone = false;
        result.timeZone_ = 0;
        return this;
      }

      public bool HasTimsStampMs {
        get { return result.hasTimsStampMs; }
      }
      [global::System.CLSCompliant(false)]
      public uint TimsStampMs {
        get { return result.TimsStampMs; }
        set { SetTimsStampMs(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTimsStampMs(uint value) {
        PrepareBuilder();
        result.hasTimsStampMs = true;
        result.timsStampMs_ = value;
        return this;
      }
      /// <summary>
      /// After this, HasTimsStampMs is false, and a merge from this message no longer overwrites
      /// TimsStampMs in the target.
      /// </summary>
      public Builder ClearTimsStampMs() {
        PrepareBuilder();
        result.hasTimsStampMs = false;
        result.timsStampMs_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
