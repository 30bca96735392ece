// Written in the style of the protobuf-csharp-port classes beside it (message TProtoSimData of StartInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoSimData : pb::GeneratedMessage<TProtoSimData, TProtoSimData.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Single shared empty instance with every field unset. New builders and Clear point at it, and
    /// MergeFrom treats a reference to it as nothing to copy.
    /// </summary>
    private static readonly TProtoSimData defaultInstance = new TProtoSimData().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal order because MergeFrom binary-searches this array by name. Each
    /// entry lines up by index with _tProtoSimDataFieldTags.
    /// </summary>
    private static readonly string[] _tProtoSimDataFieldNames = new string[] { "Serial", "TimePoint", "Value" };
    /// <summary>
    /// Each tag is the field number shifted left three bits plus the wire type: Serial 1&lt;&lt;3|0
    /// = 8 (varint), TimePoint 2&lt;&lt;3|0 = 16 (varint), Value 3&lt;&lt;3|5 = 29 (fixed 32-bit).
    /// </summary>
    private static readonly uint[] _tProtoSimDataFieldTags = new uint[] { 8, 16, 29 };
    public static TProtoSimData DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoSimData DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoSimData ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TProtoSimData__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoSimData, TProtoSimData.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TProtoSimData__FieldAccessorTable; }
    }

    public const int SerialFieldNumber = 1;
    /// <summary>
    /// Only builder setters and parsing set this flag, and it alone decides whether Serial is
    /// written, sized or merged. serial_ stays 0 while it is false.
    /// </summary>
    private bool hasSerial;
    private uint serial_;
    public bool HasSerial {
      get { return hasSerial; }
    }
    [global::System.CLSCompliant(false)]
    public uint Serial {
      get { return serial_; }
    }

    public const int TimePointFieldNumber = 2;
    /// <summary>
    /// Same presence rule as hasSerial. An unset TimePoint reads as 0 and is left out of the
    /// output.
    /// </summary>
    private bool hasTimePoint;
    private ulong timePoint_;
    public bool HasTimePoint {
      get { return hasTimePoint; }
    }
    [global::System.CLSCompliant(false)]
    public ulong TimePoint {
      get { return timePoint_; }
    }

    public const int ValueFieldNumber = 3;
    /// <summary>
    /// Same presence rule. A float of 0 that was set explicitly is still written, because the flag,
    /// not the value, decides.
    /// </summary>
    private bool hasValue;
    private float value_;
    public bool HasValue {
      get { return hasValue; }
    }
    public float Value {
      get { return value_; }
    }

    /// <summary>
    /// Returns true unconditionally, so building or parsing never rejects a message because fields
    /// are unset.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes each set field in field-number order, then any preserved unknown fields.
    /// CalcSerializedSize runs first so the size is computed and cached before writing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoSimDataFieldNames;
      if (hasSerial) {
        output.WriteUInt32(1, field_names[0], Serial);
      }
      if (hasTimePoint) {
        output.WriteUInt64(2, field_names[1], TimePoint);
      }
      if (hasValue) {
        output.WriteFloat(3, field_names[2], Value);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed, since any real size is 0 or more. The cache is never reset, so it
    /// depends on the instance not changing once its size has been taken; builders copy a read-only
    /// instance before editing it.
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
    /// Adds tag plus payload for each set field, plus the unknown fields. Example: Serial = 300
    /// alone costs 1 tag byte + 2 varint bytes = 3, and setting Value adds 1 + 4 = 5, for a total
    /// of 8.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasSerial) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Serial);
      }
      if (hasTimePoint) {
        size += pb::CodedOutputStream.ComputeUInt64Size(2, TimePoint);
      }
      if (hasValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, Value);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload fills a fresh builder from its input and returns BuildParsed's
    /// result. The overloads differ only in input type and in whether an extension registry is
    /// passed.
    /// </summary>
    public static TProtoSimData ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoSimData ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoSimData ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoSimData ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoSimData ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoSimData ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoSimData ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoSimData ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a length prefix first, so several messages can be read one after
    /// another from one stream.
    /// </summary>
    public static TProtoSimData ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoSimData ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged. Edits to a built message are blocked by the builder's
    /// resultIsReadOnly flag, not by anything done here.
    /// </summary>
    private TProtoSimData MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Wraps this instance without copying it. The copy happens on the builder's first edit.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoSimData prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// The constructor is private, so instances come only from the default instance and from
    /// builders.
    /// </summary>
    private TProtoSimData() { }
    /// <summary>
    /// Reads StartInfo.Descriptor only for the side effect of running StartInfo's static
    /// initialization. The comparison result is discarded.
    /// </summary>
    static TProtoSimData() {
      object.ReferenceEquals(global::SELNEVEX.StartInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoSimData, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts on the shared default instance, marked read-only, so nothing is allocated until a
      /// field is set or merged.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom instead of copying it. PrepareBuilder copies it before any edit, so the
      /// original is never changed through this builder.
      /// </summary>
      internal Builder(TProtoSimData cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with callers or other builders. Every mutating method must
      /// go through PrepareBuilder while it is true.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoSimData result;

      /// <summary>
      /// Copy-on-write: swaps the shared instance for a new private one and copies the set fields
      /// and unknown fields into it with MergeFrom. The flag is cleared before MergeFrom because
      /// MergeFrom and the setters call PrepareBuilder again, which would otherwise recurse without
      /// end.
      /// </summary>
      private TProtoSimData PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoSimData original = result;
          result = new TProtoSimData();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoSimData MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the current result without copying or modifying it. A message already handed out by
      /// BuildPartial stays as it was.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A writable one is copied through
      /// MergeFrom so that edits through either builder stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoSimData.Descriptor; }
      }

      public override TProtoSimData DefaultInstanceForType {
        get { return TProtoSimData.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only and hands it out. A later setter on this builder then works on a
      /// fresh copy, so the returned message does not change.
      /// </summary>
      public override TProtoSimData BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this type take the field-by-field path below. Any other IMessage goes to the
      /// base implementation.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoSimData) {
          return MergeFrom((TProtoSimData) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields that other has set, so its unset fields never overwrite values
      /// here. Unknown fields are combined rather than replaced.
      /// </summary>
      public override Builder MergeFrom(TProtoSimData other) {
        if (other == TProtoSimData.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasSerial) {
          Serial = other.Serial;
        }
        if (other.HasTimePoint) {
          TimePoint = other.TimePoint;
        }
        if (other.HasValue) {
          Value = other.Value;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag/value pairs until the input ends or an end-group tag appears. A zero tag with a
      /// name comes from name-keyed input: the name is mapped to its tag through the sorted arrays,
      /// or kept as an unknown field if it is not found. A repeated scalar field overwrites the
      /// earlier value. Unknown tags go into a set that is created lazily from the existing one and
      /// saved on exit.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoSimDataFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoSimDataFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // The default label is listed first, but C# matches cases regardless of order. The known
          // field tags are the cases below it.
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside an outer
              // message. Unknown fields gathered so far are saved before returning.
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
              // The read result becomes the presence flag. Writing straight into result's fields
              // is allowed because PrepareBuilder at the top made result private.
              result.hasSerial = input.ReadUInt32(ref result.serial_);
              break;
            }
            case 16: {
              result.hasTimePoint = input.ReadUInt64(ref result.timePoint_);
              break;
            }
            case 29: {
              // Tag 29 expects four little-endian float bytes. A value 3 sent with another wire
              // type has a different tag, falls to default and is kept as an unknown field.
              result.hasValue = input.ReadFloat(ref result.value_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads result directly without PrepareBuilder, because reading needs no private copy.
      /// </summary>
      public bool HasSerial {
        get { return result.hasSerial; }
      }
      [global::System.CLSCompliant(false)]
      public uint Serial {
        get { return result.Serial; }
        set { SetSerial(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSerial(uint value) {
        PrepareBuilder();
        result.hasSerial = true;
        result.serial_ = value;
        return this;
      }
      /// <summary>
      /// Resets both flag and value, so a cleared field reads as 0, just like on a fresh message.
      /// </summary>
      public Builder ClearSerial() {
        PrepareBuilder();
        result.hasSerial = false;
        result.serial_ = 0;
        return this;
      }

      public bool HasTimePoint {
        get { return result.hasTimePoint; }
      }
      [global::System.CLSCompliant(false)]
      public ulong TimePoint {
        get { return result.TimePoint; }
        set { SetTimePoint(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTimePoint(ulong value) {
        PrepareBuilder();
        result.hasTimePoint = true;
        result.timePoint_ = value;
        return this;
      }
      /// <summary>
      /// Clears the flag and zeroes the value, so HasTimePoint becomes false and TimePoint reads 0.
      /// </summary>
      public Builder ClearTimePoint() {
        PrepareBuilder();
        result.hasTimePoint = false;
        result.timePoint_ = 0UL;
        return this;
      }

      public bool HasValue {
        get { return result.hasValue; }
      }
      public float Value {
        get { return result.Value; }
        set { SetValue(value); }
      }
      /// <summary>
      /// Stores the float as given, including NaN or negative zero, and marks it present.
      /// </summary>
      public Builder SetValue(float value) {
        PrepareBuilder();
        result.hasValue = true;
        result.value_ = value;
        return this;
      }
      /// <summary>
      /// Clears the flag and zeroes the value, so HasValue becomes false and Value reads 0.
      /// </summary>
      public Builder ClearValue() {
        PrepareBuilder();
        result.hasValue = false;
        result.value_ = 0F;
        return this;
      }

    }
  }

}

#endregion Designer generated code
