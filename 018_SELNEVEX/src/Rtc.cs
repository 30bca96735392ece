/*
 * Defines the RTC packet message TPacketRtc, which has five optional scalar fields, and the static
 * class Rtc, which builds the descriptor and field accessor tables for TPacketRtc and TRespRtc. A
 * message is an immutable snapshot. Its nested Builder shares an existing instance until the first
 * change, then copies it (copy-on-write), takes values from setters, other messages or tagged
 * input, and freezes the result when built. Serialization writes only fields whose has-flag is
 * set, in field-number order, followed by any preserved unknown fields; the byte size is cached on
 * first use. TPacketRtc's static constructor reads Rtc.Descriptor so that Rtc's static initializer
 * runs before any descriptor or accessor table is needed.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace SELNEVEX {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Rtc {
    #region Static variables
    /// <summary>
    /// These descriptor and accessor-table fields stay null until the assigner in Rtc's static
    /// constructor fills them in.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketRtc__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketRtc, global::SELNEVEX.TPacketRtc.Builder> internal__static_SELNEVEX_TPacketRtc__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespRtc__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespRtc, global::SELNEVEX.TRespRtc.Builder> internal__static_SELNEVEX_TRespRtc__FieldAccessorTable;
    #endregion
    #region Extensions
    /// <summary>
    /// The body is empty, so the registry built in the assigner never holds any extensions.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion Extensions
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Decodes the embedded serialized file descriptor from Base64 and passes it to
    /// InternalBuildGeneratedFileFrom, which builds the root descriptor and then calls the assigner
    /// below with it.
    /// </summary>
    static Rtc() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CglSdGMucHJvdG8SB0JUU1BMVVMipAEKClRQYWNrZXRSdGMSIAoLUHJvY2Vz",
            "c1R5cGUYASABKA1SC1Byb2Nlc3NUeXBlEhwKCVRpbWVTdGFtcBgCIAEoDVIJ",
            "VGltZVN0YW1wEhgKB1J0Y1R5cGUYAyABKA1SB1J0Y1R5cGUSGgoIVGltZVpv",
            "bmUYBCABKAVSCFRpbWVab25lEiAKC1RpbXNTdGFtcE1zGAUgASgNUgtUaW1z",
            "U3RhbXBNcyKiAQoIVFJlc3BSdGMSIAoLUHJvY2Vzc1R5cGUYASABKA1SC1By",
            "b2Nlc3NUeXBlEhwKCVRpbWVTdGFtcBgCIAEoDVIJVGltZVN0YW1wEhgKB1J0",
            "Y1R5cGUYAyABKA1SB1J0Y1R5cGUSGgoIVGltZVpvbmUYBCABKAVSCFRpbWVa",
            "b25lEiAKC1RpbXNTdGFtcE1zGAUgASgNUgtUaW1zU3RhbXBNc2IGcHJvdG8z"));
      // descriptor has to be assigned first, because the following lines read
      // Descriptor.MessageTypes by index: index 0 is TPacketRtc and index 1 is TRespRtc, in the
      // order the descriptor data lists them.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_SELNEVEX_TPacketRtc__Descriptor = Descriptor.MessageTypes[0];
        // The names are given in field-number order, 1 through 5, and must match the property
        // names on the message and its Builder so the accessor table can bind to them.
        internal__static_SELNEVEX_TPacketRtc__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketRtc, global::SELNEVEX.TPacketRtc.Builder>(internal__static_SELNEVEX_TPacketRtc__Descriptor,
                new string[] { "ProcessType", "TimeStamp", "RtcType", "TimeZone", "TimsStampMs", });
        internal__static_SELNEVEX_TRespRtc__Descriptor = Descriptor.MessageTypes[1];
        internal__static_SELNEVEX_TRespRtc__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespRtc, global::SELNEVEX.TRespRtc.Builder>(internal__static_SELNEVEX_TRespRtc__Descriptor,
                new string[] { "ProcessType", "TimeStamp", "RtcType", "TimeZone", "TimsStampMs", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty array means this file descriptor depends on no other file.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
  }
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TPacketRtc : pb::GeneratedMessage<TPacketRtc, TPacketRtc.Builder>, ProtoInterface {
    /// <summary>
    /// The constructor is private, so instances come only from the Builder or from the default
    /// instance.
    /// </summary>
    private TPacketRtc() {}
    /// <summary>
    /// Set once in the static constructor; every has-flag on it is false, so it serializes to no
    /// field bytes.
    /// </summary>
    private static readonly TPacketRtc defaultInstance;
    public static TPacketRtc DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TPacketRtc DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TPacketRtc ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.Rtc.internal__static_SELNEVEX_TPacketRtc__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TPacketRtc, TPacketRtc.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.Rtc.internal__static_SELNEVEX_TPacketRtc__FieldAccessorTable; }
    }

    /// <summary>
    /// The names are sorted ordinally so that MergeFrom can BinarySearch them. The tags array runs
    /// parallel to the names, not to the field numbers. Each tag is the field number shifted left
    /// by three, ORed with varint wire type 0. For example, RtcType sits at index 1 with tag
    /// (3&lt;&lt;3)|0 = 24, and TimeStamp sits at index 2 with tag (2&lt;&lt;3)|0 = 16.
    /// </summary>
    static readonly string[] _tPacketRtcFieldNames = new string[] { "ProcessType", "RtcType", "TimeStamp", "TimeZone", "TimsStampMs" };
    static readonly uint[] _tPacketRtcFieldTags = new uint[] { 8, 24, 16, 32, 40 };

    public const int ProcessTypeFieldNumber = 1;
    /// <summary>
    /// The has-flag separates "unset" from "set to 0"; only fields with the flag set are written or
    /// merged.
    /// </summary>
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

    public const int TimeZoneFieldNumber = 4;
    private bool hasTimeZone;
    /// <summary>
    /// TimeZone is the only signed field. As a protobuf int32, a negative value takes ten bytes on
    /// the wire.
    /// </summary>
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
    /// No field is required, so every instance counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// CalcSerializedSize runs first so the size is memoized before writing. field_names is indexed
    /// by sorted position, not by field number: TimeStamp uses field_names[2] and RtcType uses
    /// field_names[1].
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketRtcFieldNames;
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
      // Unknown fields kept from parsing are written back after the known fields, so they survive
      // a round trip.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means "not yet computed". The cache is never reset, which relies on an instance not
    /// changing after it is exposed; the Builder mutates only instances it has just created in
    /// PrepareBuilder.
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
    /// Adds tag size plus varint value size for each set field. For example, ProcessType = 1 costs
    /// 1 tag byte + 1 value byte = 2, and TimsStampMs = 300 costs 1 + 2 = 3, since 300 needs two
    /// 7-bit varint groups.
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
    /// Each ParseFrom overload merges the input into a fresh builder and then calls BuildParsed.
    /// The cast restores the concrete Builder type so the call returns TPacketRtc.
    /// </summary>
    public static TPacketRtc ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TPacketRtc ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TPacketRtc ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TPacketRtc ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TPacketRtc ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TPacketRtc ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a length prefix first, so several messages can be read one after
    /// another from the same stream.
    /// </summary>
    public static TPacketRtc ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TPacketRtc ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketRtc ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TPacketRtc ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance. Immutability is enforced by the Builder's resultIsReadOnly flag,
    /// not by the message itself.
    /// </summary>
    private TPacketRtc MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketRtc prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TPacketRtc, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// A new builder shares the default instance and marks it read-only, so nothing is allocated
      /// until the first change.
      /// </summary>
      public Builder() { 
        result = TPacketRtc.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TPacketRtc cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private bool resultIsReadOnly;
      private TPacketRtc result;
      
      /// <summary>
      /// Copy-on-write: when result is shared, a fresh message is created and the old values are
      /// merged into it. Every mutator calls this first, so the default instance, prototypes and
      /// already-built messages are never changed.
      /// </summary>
      private TPacketRtc PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketRtc original = result;
          result = new TPacketRtc();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TPacketRtc MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TPacketRtc.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      /// <summary>
      /// A shared result can be shared again; a private, mutable result is copied so the two
      /// builders do not alias it.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::SELNEVEX.TPacketRtc.Descriptor; }
      }
      
      public override global::SELNEVEX.TPacketRtc DefaultInstanceForType {
        get { return global::SELNEVEX.TPacketRtc.DefaultInstance; }
      }
      
      /// <summary>
      /// Marks result as shared and returns it, so any later edit through this builder copies first
      /// and leaves the returned message unchanged.
      /// </summary>
      public override TPacketRtc BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketRtc) {
          return MergeFrom((TPacketRtc) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TPacketRtc other) {
        // Reference equality with the default instance short-circuits: it has no set fields, so
        // merging it would change nothing.
        if (other == global::SELNEVEX.TPacketRtc.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set on other overwrite this builder. For example, if this has TimeStamp 5
        // and other has TimeStamp 9 but no RtcType, the result has TimeStamp 9 and keeps its own
        // RtcType.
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
      /// Reads tags until ReadTag reports the end of input, or until an end-group tag returns
      /// early.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a field name is looked up by name in the sorted name table
          // to recover its numeric tag. A name not in the table is stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketRtcFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketRtcFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no field name is not a valid field and stops parsing with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message inside an enclosing group; unknown fields
              // collected so far are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // The unknown-field builder is created only once the first unknown tag appears,
              // seeded with the unknown fields already present.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // Writing result's fields directly works because PrepareBuilder ran at the top of
              // this method. ReadUInt32's return value becomes the has-flag.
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
              // Field 4 is read as signed int32, matching WriteInt32 in WriteTo.
              result.hasTimeZone = input.ReadInt32(ref result.timeZone_);
              break;
            }
            case 40: {
              result.hasTimsStampMs = input.ReadUInt32(ref result.timsStampMs_);
              break;
            }
          }
        }
        
        // UnknownFields is replaced only if at least one unknown field was read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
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
      /// <summary>
      /// Clearing zeroes the value and drops the flag, so the getter returns 0 and the field is
      /// left out of serialization.
      /// </summary>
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
      public Builder ClearTimsStampMs() {
        PrepareBuilder();
        result.hasTimsStampMs = false;
        result.timsStampMs_ = 0;
        return this;
      }
    }
    /// <summary>
    /// Creates the frozen default instance. Reading Rtc.Descriptor forces Rtc's static constructor
    /// to run, so Descriptor and InternalFieldAccessors are filled before use; obj itself is not
    /// used.
    /// </summary>
    static TPacketRtc() {
      defaultInstance = new TPacketRtc().MakeReadOnly();
      object obj = global::SELNEVEX.Rtc.Descriptor;
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
