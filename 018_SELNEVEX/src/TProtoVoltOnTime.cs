// Written in the style of the protobuf-csharp-port classes beside it (message TProtoVoltOnTime of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoVoltOnTime : pb::GeneratedMessage<TProtoVoltOnTime, TProtoVoltOnTime.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message: no Has flag is set and OperatorCondition holds coNone. New and cleared
    /// builders point at it until their first change.
    /// </summary>
    private static readonly TProtoVoltOnTime defaultInstance = new TProtoVoltOnTime().MakeReadOnly();
    /// <summary>
    /// Names are sorted ordinally (O &lt; T &lt; V) for the BinarySearch in MergeFrom. WriteTo
    /// therefore uses index 2 for field 1 (VoltValue), index 1 for Time and index 0 for
    /// OperatorCondition.
    /// </summary>
    private static readonly string[] _tProtoVoltOnTimeFieldNames = new string[] { "OperatorCondition", "Time", "VoltValue" };
    /// <summary>
    /// Tags parallel to the names: 24 is field 3 as a varint (enums travel as varints), 16 is field
    /// 2 as a varint, and 13 is field 1 as fixed32 (1&lt;&lt;3|5). Both arrays must change
    /// together.
    /// </summary>
    private static readonly uint[] _tProtoVoltOnTimeFieldTags = new uint[] { 24, 16, 13 };
    public static TProtoVoltOnTime DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoVoltOnTime DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoVoltOnTime ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor and accessor table are static fields of StepInfo, initialized through the
    /// static constructor below.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoVoltOnTime__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoVoltOnTime, TProtoVoltOnTime.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoVoltOnTime__FieldAccessorTable; }
    }

    /// <summary>
    /// Value and Has flag are stored separately, so a VoltValue of 0 that was set explicitly is
    /// still written, while an unset one is skipped.
    /// </summary>
    public const int VoltValueFieldNumber = 1;
    private bool hasVoltValue;
    private float voltValue_;
    public bool HasVoltValue {
      get { return hasVoltValue; }
    }
    public float VoltValue {
      get { return voltValue_; }
    }

    public const int TimeFieldNumber = 2;
    private bool hasTime;
    private uint time_;
    public bool HasTime {
      get { return hasTime; }
    }
    [global::System.CLSCompliant(false)]
    public uint Time {
      get { return time_; }
    }

    public const int OperatorConditionFieldNumber = 3;
    private bool hasOperatorCondition;
    /// <summary>
    /// The default is coNone rather than a bare 0. An unset field reads as coNone, and
    /// ClearOperatorCondition restores it.
    /// </summary>
    private global::SELNEVEX.TCndOperator operatorCondition_ = global::SELNEVEX.TCndOperator.coNone;
    public bool HasOperatorCondition {
      get { return hasOperatorCondition; }
    }
    public global::SELNEVEX.TCndOperator OperatorCondition {
      get { return operatorCondition_; }
    }

    /// <summary>
    /// No field is required, so any combination of set fields counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes present fields in field-number order and then the unknown fields. Values kept as
    /// unknown during parsing, including undefined enum numbers, go back out.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache ahead of writing; the returned size is discarded here.
      CalcSerializedSize();
      string[] field_names = _tProtoVoltOnTimeFieldNames;
      if (hasVoltValue) {
        output.WriteFloat(1, field_names[2], VoltValue);
      }
      if (hasTime) {
        output.WriteUInt32(2, field_names[1], Time);
      }
      if (hasOperatorCondition) {
        // The enum is written as its integer value in a varint.
        output.WriteEnum(3, field_names[0], (int) OperatorCondition, OperatorCondition);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not computed yet. After the first calculation the cached number is returned.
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
    /// Each present field adds a tag byte plus its payload. VoltValue is always 1+4 bytes, and Time
    /// 1000 is 1+2 as a varint. An OperatorCondition whose integer value is under 128 is 1+1, so
    /// all three together come to 10 bytes before unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasVoltValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, VoltValue);
      }
      if (hasTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, Time);
      }
      if (hasOperatorCondition) {
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) OperatorCondition);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload merges into a new builder and builds the message.
    /// </summary>
    public static TProtoVoltOnTime ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoVoltOnTime ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoVoltOnTime ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoVoltOnTime ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoVoltOnTime ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoVoltOnTime ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoVoltOnTime ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoVoltOnTime ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first, so consecutive messages in one stream can be separated.
    /// </summary>
    public static TProtoVoltOnTime ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoVoltOnTime ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns itself; the builder's resultIsReadOnly flag is what keeps a built message from being
    /// changed.
    /// </summary>
    private TProtoVoltOnTime MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoVoltOnTime prototype) {
      return new Builder(prototype);
    }

    private TProtoVoltOnTime() { }
    /// <summary>
    /// Touching StepInfo.Descriptor forces StepInfo's static setup, so the descriptor fields used
    /// above are ready; the comparison result is not used.
    /// </summary>
    static TProtoVoltOnTime() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoVoltOnTime, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Begins by sharing the default instance read-only and copies only when a field is first
      /// set.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// The prototype is shared, not copied. The first change copies it, leaving the prototype as
      /// it was.
      /// </summary>
      internal Builder(TProtoVoltOnTime cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Set while result may be seen outside this builder; PrepareBuilder checks it before any
      /// write.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoVoltOnTime result;

      /// <summary>
      /// Swaps a shared result for a new instance and copies the old fields into it. The flag is
      /// cleared before MergeFrom because MergeFrom calls back into PrepareBuilder.
      /// </summary>
      private TProtoVoltOnTime PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoVoltOnTime original = result;
          result = new TProtoVoltOnTime();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Base-class access goes through PrepareBuilder, so it never gets a shared message.
      /// </summary>
      protected override TProtoVoltOnTime MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the default instance instead of zeroing the current result, so previously
      /// built messages stay intact.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is safe to share with the clone. A writable one is merged into a new
      /// builder so the two do not share state.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoVoltOnTime.Descriptor; }
      }

      public override TProtoVoltOnTime DefaultInstanceForType {
        get { return TProtoVoltOnTime.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only before returning it; later setters then copy, and the returned
      /// message keeps its values.
      /// </summary>
      public override TProtoVoltOnTime BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types are merged by the base builder.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoVoltOnTime) {
          return MergeFrom((TProtoVoltOnTime) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Fields absent from other are left as they are here, and unknown fields are combined. For
      /// example, VoltValue 2.5 here and only Time 40 in other give VoltValue 2.5 with Time 40. The
      /// default instance is skipped without copying.
      /// </summary>
      public override Builder MergeFrom(TProtoVoltOnTime other) {
        if (other == TProtoVoltOnTime.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasVoltValue) {
          VoltValue = other.VoltValue;
        }
        if (other.HasTime) {
          Time = other.Time;
        }
        if (other.HasOperatorCondition) {
          OperatorCondition = other.OperatorCondition;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops over tags until the input ends or an end-group tag. A repeated field keeps its last
      /// value, and unknown fields are gathered lazily and stored on every exit.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-based readers give tag 0 and a field name. The name is turned into its wire tag
          // through the sorted tables, and an unknown name is preserved as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoVoltOnTimeFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoVoltOnTimeFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 is not a valid field tag, so parsing fails.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Ends this message when it is nested as a group and its end tag is reached.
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
            // VoltValue is read as fixed32; the Has flag takes the read call's result.
            case 13: {
              result.hasVoltValue = input.ReadFloat(ref result.voltValue_);
              break;
            }
            case 16: {
              result.hasTime = input.ReadUInt32(ref result.time_);
              break;
            }
            // ReadEnum returns true only for a number defined in TCndOperator. Any other number
            // comes back in unknown and is kept as a varint under field 3 among the unknown
            // fields, so it is written out again. OperatorCondition and its flag keep their
            // previous values in that case.
            case 24: {
              object unknown;
              if(input.ReadEnum(ref result.operatorCondition_, out unknown)) {
                result.hasOperatorCondition = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(3, (ulong)(int)unknown);
              }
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
      /// Getters read result directly, so reading never makes a copy.
      /// </summary>
      public bool HasVoltValue {
        get { return result.hasVoltValue; }
      }
      public float VoltValue {
        get { return result.VoltValue; }
        set { SetVoltValue(value); }
      }
      /// <summary>
      /// PrepareBuilder runs first so a shared or built message is never written to.
      /// </summary>
      public Builder SetVoltValue(float value) {
        PrepareBuilder();
        result.hasVoltValue = true;
        result.voltValue_ = value;
        return this;
      }
      public Builder ClearVoltValue() {
        PrepareBuilder();
        result.hasVoltValue = false;
        result.voltValue_ = 0F;
        return this;
      }

      public bool HasTime {
        get { return result.hasTime; }
      }
      [global::System.CLSCompliant(false)]
      public uint Time {
        get { return result.Time; }
        set { SetTime(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTime(uint value) {
        PrepareBuilder();
        result.hasTime = true;
        result.time_ = value;
        return this;
      }
      public Builder ClearTime() {
        PrepareBuilder();
        result.hasTime = false;
        result.time_ = 0;
        return this;
      }

      public bool HasOperatorCondition {
        get { return result.hasOperatorCondition; }
      }
      public global::SELNEVEX.TCndOperator OperatorCondition {
        get { return result.OperatorCondition; }
        set { SetOperatorCondition(value); }
      }
      public Builder SetOperatorCondition(global::SELNEVEX.TCndOperator value) {
        PrepareBuilder();
        result.hasOperatorCondition = true;
        result.operatorCondition_ = value;
        return this;
      }
      /// <summary>
      /// Resets the flag and restores coNone, so the field is dropped from output and reads as
      /// coNone.
      /// </summary>
      public Builder ClearOperatorCondition() {
        PrepareBuilder();
        result.hasOperatorCondition = false;
        result.operatorCondition_ = global::SELNEVEX.TCndOperator.coNone;
        return this;
      }

    }
  }

}

#endregion Designer generated code
