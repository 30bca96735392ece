// Written in the style of the protobuf-csharp-port classes beside it (message TProtoSpeedSetting of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoSpeedSetting : pb::GeneratedMessage<TProtoSpeedSetting, TProtoSpeedSetting.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message; builders begin on it, and MergeFrom skips it by reference.
    /// </summary>
    private static readonly TProtoSpeedSetting defaultInstance = new TProtoSpeedSetting().MakeReadOnly();
    /// <summary>
    /// Names are sorted ordinally for the BinarySearch in MergeFrom, so their order (DetalValue
    /// first) differs from field-number order; WriteTo therefore picks each name by its position in
    /// this array, not by field number.
    /// </summary>
    private static readonly string[] _tProtoSpeedSettingFieldNames = new string[] { "DetalValue", "Opration", "TimeInterval", "ValueLower", "ValueUpper" };
    /// <summary>
    /// Tags line up with the names above: field number shifted left three bits plus wire type, 5
    /// for the float fields and 0 for the uint fields. DetalValue is field 5 as float, 5*8+5 = 45;
    /// ValueLower is 1*8+5 = 13; Opration is 4*8+0 = 32.
    /// </summary>
    private static readonly uint[] _tProtoSpeedSettingFieldTags = new uint[] { 45, 32, 24, 13, 21 };
    public static TProtoSpeedSetting DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoSpeedSetting DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoSpeedSetting ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor and accessor table come from fields of the StepInfo class, which the static
    /// constructor initialises before these getters run.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoSpeedSetting__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoSpeedSetting, TProtoSpeedSetting.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoSpeedSetting__FieldAccessorTable; }
    }

    /// <summary>
    /// Each field keeps its own has flag, so a value of 0F set on purpose is told apart from an
    /// unset field and is still written.
    /// </summary>
    public const int ValueLowerFieldNumber = 1;
    private bool hasValueLower;
    private float valueLower_;
    public bool HasValueLower {
      get { return hasValueLower; }
    }
    public float ValueLower {
      get { return valueLower_; }
    }

    public const int ValueUpperFieldNumber = 2;
    private bool hasValueUpper;
    private float valueUpper_;
    public bool HasValueUpper {
      get { return hasValueUpper; }
    }
    public float ValueUpper {
      get { return valueUpper_; }
    }

    public const int TimeIntervalFieldNumber = 3;
    private bool hasTimeInterval;
    private uint timeInterval_;
    public bool HasTimeInterval {
      get { return hasTimeInterval; }
    }
    [global::System.CLSCompliant(false)]
    public uint TimeInterval {
      get { return timeInterval_; }
    }

    public const int OprationFieldNumber = 4;
    private bool hasOpration;
    private uint opration_;
    public bool HasOpration {
      get { return hasOpration; }
    }
    [global::System.CLSCompliant(false)]
    public uint Opration {
      get { return opration_; }
    }

    public const int DetalValueFieldNumber = 5;
    private bool hasDetalValue;
    private float detalValue_;
    public bool HasDetalValue {
      get { return hasDetalValue; }
    }
    public float DetalValue {
      get { return detalValue_; }
    }

    /// <summary>
    /// No field is required, so BuildParsed accepts any combination of set fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes fields in field-number order from 1 to 5, skipping unset ones, then appends the
    /// unknown fields kept from parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoSpeedSettingFieldNames;
      if (hasValueLower) {
        // Index 3 is "ValueLower" in the sorted name array; each write below takes its name from
        // that field's sorted position.
        output.WriteFloat(1, field_names[3], ValueLower);
      }
      if (hasValueUpper) {
        output.WriteFloat(2, field_names[4], ValueUpper);
      }
      if (hasTimeInterval) {
        output.WriteUInt32(3, field_names[2], TimeInterval);
      }
      if (hasOpration) {
        output.WriteUInt32(4, field_names[1], Opration);
      }
      if (hasDetalValue) {
        output.WriteFloat(5, field_names[0], DetalValue);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not computed yet; real sizes are never negative.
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
    /// A float field always costs 5 bytes (one tag byte and four fixed bytes) whatever its value,
    /// while a uint field costs one tag byte plus its varint: TimeInterval 1000 takes two varint
    /// bytes, so 3. With ValueLower, ValueUpper and that TimeInterval set, the total is 5 + 5 + 3 =
    /// 13, plus any unknown fields, and it is cached.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasValueLower) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, ValueLower);
      }
      if (hasValueUpper) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, ValueUpper);
      }
      if (hasTimeInterval) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, TimeInterval);
      }
      if (hasOpration) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, Opration);
      }
      if (hasDetalValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(5, DetalValue);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// The ParseFrom overloads differ only in input type and in whether an extension registry is
    /// passed on; each ends in BuildParsed on a new builder.
    /// </summary>
    public static TProtoSpeedSetting ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoSpeedSetting ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoSpeedSetting ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoSpeedSetting ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoSpeedSetting ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoSpeedSetting ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoSpeedSetting ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoSpeedSetting ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix, then that many bytes as one message.
    /// </summary>
    public static TProtoSpeedSetting ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoSpeedSetting ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns this instance unchanged; read-only status is held in the builder's resultIsReadOnly
    /// flag.
    /// </summary>
    private TProtoSpeedSetting MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The builder holds the prototype itself until its first change copies it.
    /// </summary>
    public static Builder CreateBuilder(TProtoSpeedSetting prototype) {
      return new Builder(prototype);
    }

    private TProtoSpeedSetting() { }
    /// <summary>
    /// Touching StepInfo.Descriptor runs StepInfo's static initialisation, so the descriptor and
    /// accessor table fields are assigned; the comparison's result is unused.
    /// </summary>
    static TProtoSpeedSetting() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoSpeedSetting, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Begins on the shared default instance, read-only, and allocates nothing until a setter
      /// runs.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoSpeedSetting cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TProtoSpeedSetting result;

      /// <summary>
      /// The Set and Clear field methods, the merge methods and MessageBeingBuilt call this before
      /// result is written or handed out. If result is shared, a new message replaces it and the
      /// old one's set fields are merged in; resultIsReadOnly is set false first, so that
      /// MergeFrom's inner PrepareBuilder call returns at once rather than recursing.
      /// </summary>
      private TProtoSpeedSetting PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoSpeedSetting original = result;
          result = new TProtoSpeedSetting();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base class is given a writable message here, so asking for it forces the copy-on-write
      /// step.
      /// </summary>
      protected override TProtoSpeedSetting MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets to the shared default without touching messages built earlier.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Shares a read-only result; otherwise copies its set fields into a new builder, so later
      /// edits stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoSpeedSetting.Descriptor; }
      }

      public override TProtoSpeedSetting DefaultInstanceForType {
        get { return TProtoSpeedSetting.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only before returning it, so the next change on this builder works on a
      /// fresh copy and the returned message stays as built.
      /// </summary>
      public override TProtoSpeedSetting BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types are left to the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoSpeedSetting) {
          return MergeFrom((TProtoSpeedSetting) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields set in other overwrite this builder: merging {Opration=2} into
      /// {ValueLower=1.5, Opration=1} leaves ValueLower at 1.5 and sets Opration to 2. Other's
      /// unknown fields are merged into this builder's.
      /// </summary>
      public override Builder MergeFrom(TProtoSpeedSetting other) {
        if (other == TProtoSpeedSetting.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasValueLower) {
          ValueLower = other.ValueLower;
        }
        if (other.HasValueUpper) {
          ValueUpper = other.ValueUpper;
        }
        if (other.HasTimeInterval) {
          TimeInterval = other.TimeInterval;
        }
        if (other.HasOpration) {
          Opration = other.Opration;
        }
        if (other.HasDetalValue) {
          DetalValue = other.DetalValue;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops over tags until the input ends or an end-group tag appears, writing straight into
      /// result; unknown fields go into a builder created on first need and are stored once, at the
      /// end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-keyed input delivers tag 0 together with a field name; a known name is turned
          // into its wire tag, so "Opration" becomes 32, and an unknown name goes to the unknown
          // fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoSpeedSettingFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoSpeedSettingFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 without a name is not valid and ends parsing with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is nested as a group; unknown fields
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
            // Each case matches both field number and wire type: ValueLower sent as a varint (tag
            // 8) would not match 13 and would end up in the unknown fields.
            case 13: {
              // The value goes straight into the field by ref, and the read's return value is
              // stored as the has flag.
              result.hasValueLower = input.ReadFloat(ref result.valueLower_);
              break;
            }
            case 21: {
              result.hasValueUpper = input.ReadFloat(ref result.valueUpper_);
              break;
            }
            case 24: {
              result.hasTimeInterval = input.ReadUInt32(ref result.timeInterval_);
              break;
            }
            case 32: {
              result.hasOpration = input.ReadUInt32(ref result.opration_);
              break;
            }
            case 45: {
              result.hasDetalValue = input.ReadFloat(ref result.detalValue_);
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
      /// Builder getters read result without copying it.
      /// </summary>
      public bool HasValueLower {
        get { return result.hasValueLower; }
      }
      public float ValueLower {
        get { return result.ValueLower; }
        set { SetValueLower(value); }
      }
      public Builder SetValueLower(float value) {
        PrepareBuilder();
        result.hasValueLower = true;
        result.valueLower_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets the flag and sets the value to 0F, so the field is left out on write and
      /// reads as 0.
      /// </summary>
      public Builder ClearValueLower() {
        PrepareBuilder();
        result.hasValueLower = false;
        result.valueLower_ = 0F;
        return this;
      }

      public bool HasValueUpper {
        get { return result.hasValueUpper; }
      }
      public float ValueUpper {
        get { return result.ValueUpper; }
        set { SetValueUpper(value); }
      }
      public Builder SetValueUpper(float value) {
        PrepareBuilder();
        result.hasValueUpper = true;
        result.valueUpper_ = value;
        return this;
      }
      public Builder ClearValueUpper() {
        PrepareBuilder();
        result.hasValueUpper = false;
        result.valueUpper_ = 0F;
        return this;
      }

      public bool HasTimeInterval {
        get { return result.hasTimeInterval; }
      }
      [global::System.CLSCompliant(false)]
      public uint TimeInterval {
        get { return result.TimeInterval; }
        set { SetTimeInterval(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTimeInterval(uint value) {
        PrepareBuilder();
        result.hasTimeInterval = true;
        result.timeInterval_ = value;
        return this;
      }
      public Builder ClearTimeInterval() {
        PrepareBuilder();
        result.hasTimeInterval = false;
        result.timeInterval_ = 0;
        return this;
      }

      public bool HasOpration {
        get { return result.hasOpration; }
      }
      [global::System.CLSCompliant(false)]
      public uint Opration {
        get { return result.Opration; }
        set { SetOpration(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetOpration(uint value) {
        PrepareBuilder();
        result.hasOpration = true;
        result.opration_ = value;
        return this;
      }
      /// <summary>
      /// Same reset for Opration: the flag goes false and the value back to 0, so the field is
      /// omitted on write.
      /// </summary>
      public Builder ClearOpration() {
        PrepareBuilder();
        result.hasOpration = false;
        result.opration_ = 0;
        return this;
      }

      public bool HasDetalValue {
        get { return result.hasDetalValue; }
      }
      public float DetalValue {
        get { return result.DetalValue; }
        set { SetDetalValue(value); }
      }
      public Builder SetDetalValue(float value) {
        PrepareBuilder();
        result.hasDetalValue = true;
        result.detalValue_ = value;
        return this;
      }
      public Builder ClearDetalValue() {
        PrepareBuilder();
        result.hasDetalValue = false;
        result.detalValue_ = 0F;
        return this;
      }

    }
  }

}

#endregion Designer generated code
