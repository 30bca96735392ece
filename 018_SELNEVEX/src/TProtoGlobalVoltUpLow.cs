// Written in the style of the protobuf-csharp-port classes beside it (message TProtoGlobalVoltUpLow of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoGlobalVoltUpLow : pb::GeneratedMessage<TProtoGlobalVoltUpLow, TProtoGlobalVoltUpLow.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// An immutable protocol-buffer message holding two TCndOperator values (OperatorConditionH and
    /// OperatorConditionL), two optional FloatValue wrappers (VoltH and VoltL) and an optional
    /// UInt32Value wrapper (LiveTime), with a nested Builder that is the only way to set them. Each
    /// field has a has-flag, and serialization writes only the fields whose flag is set, in
    /// field-number order 1 to 5, then any unknown fields kept from parsing. Parsing always goes
    /// through the Builder: the static ParseFrom methods create a Builder, merge the input into it
    /// and call BuildParsed. The Builder shares one instance with its source until the first
    /// change, when PrepareBuilder copies it. BuildPartial hands that instance out and marks it
    /// read-only again, so later Builder calls copy first and do not change a message already
    /// built.
    /// </summary>
    private static readonly TProtoGlobalVoltUpLow defaultInstance = new TProtoGlobalVoltUpLow().MakeReadOnly();
    /// <summary>
    /// Names are in ordinal sort order, not field-number order, because the parse loop finds them
    /// with Array.BinarySearch; adding a field means inserting its name in sorted position and its
    /// tag at the same index in the array below.
    /// </summary>
    private static readonly string[] _tProtoGlobalVoltUpLowFieldNames = new string[] { "LiveTime", "OperatorConditionH", "OperatorConditionL", "VoltH", "VoltL" };
    /// <summary>
    /// Each tag is the field number shifted left three bits plus the wire type, paired by index
    /// with the name above: LiveTime is field 5, length-delimited (type 2), so 5*8+2 = 42;
    /// OperatorConditionH is field 1, varint (type 0), so 8.
    /// </summary>
    private static readonly uint[] _tProtoGlobalVoltUpLowFieldTags = new uint[] { 42, 8, 24, 18, 34 };
    public static TProtoGlobalVoltUpLow DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoGlobalVoltUpLow DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoGlobalVoltUpLow ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoGlobalVoltUpLow__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoGlobalVoltUpLow, TProtoGlobalVoltUpLow.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoGlobalVoltUpLow__FieldAccessorTable; }
    }

    public const int OperatorConditionHFieldNumber = 1;
    private bool hasOperatorConditionH;
    /// <summary>
    /// Holds coNone whenever the field is unset, so reading OperatorConditionH cannot tell an
    /// explicit coNone from absence; HasOperatorConditionH is the only presence test.
    /// </summary>
    private global::SELNEVEX.TCndOperator operatorConditionH_ = global::SELNEVEX.TCndOperator.coNone;
    public bool HasOperatorConditionH {
      get { return hasOperatorConditionH; }
    }
    public global::SELNEVEX.TCndOperator OperatorConditionH {
      get { return operatorConditionH_; }
    }

    public const int VoltHFieldNumber = 2;
    private bool hasVoltH;
    /// <summary>
    /// Stays null until set or parsed; the getter below substitutes the shared FloatValue default
    /// instance, so callers never get null and must use HasVoltH to detect presence.
    /// </summary>
    private global::google.protobuf.FloatValue voltH_;
    public bool HasVoltH {
      get { return hasVoltH; }
    }
    public global::google.protobuf.FloatValue VoltH {
      get { return voltH_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int OperatorConditionLFieldNumber = 3;
    private bool hasOperatorConditionL;
    private global::SELNEVEX.TCndOperator operatorConditionL_ = global::SELNEVEX.TCndOperator.coNone;
    public bool HasOperatorConditionL {
      get { return hasOperatorConditionL; }
    }
    public global::SELNEVEX.TCndOperator OperatorConditionL {
      get { return operatorConditionL_; }
    }

    public const int VoltLFieldNumber = 4;
    private bool hasVoltL;
    private global::google.protobuf.FloatValue voltL_;
    public bool HasVoltL {
      get { return hasVoltL; }
    }
    public global::google.protobuf.FloatValue VoltL {
      get { return voltL_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int LiveTimeFieldNumber = 5;
    private bool hasLiveTime;
    /// <summary>
    /// Null until set, like the two float wrappers; the getter falls back to
    /// UInt32Value.DefaultInstance.
    /// </summary>
    private global::google.protobuf.UInt32Value liveTime_;
    public bool HasLiveTime {
      get { return hasLiveTime; }
    }
    public global::google.protobuf.UInt32Value LiveTime {
      get { return liveTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// No field is checked, so a message with none of the five fields set still counts as complete
    /// and BuildParsed accepts it.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// The size is computed and cached before any byte is written. Names are looked up by their
    /// alphabetical index rather than field number, so field 2 (VoltH) uses field_names[3] and
    /// field 5 (LiveTime) uses field_names[0].
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoGlobalVoltUpLowFieldNames;
      if (hasOperatorConditionH) {
        output.WriteEnum(1, field_names[1], (int) OperatorConditionH, OperatorConditionH);
      }
      if (hasVoltH) {
        output.WriteMessage(2, field_names[3], VoltH);
      }
      if (hasOperatorConditionL) {
        output.WriteEnum(3, field_names[2], (int) OperatorConditionL, OperatorConditionL);
      }
      if (hasVoltL) {
        output.WriteMessage(4, field_names[4], VoltL);
      }
      if (hasLiveTime) {
        output.WriteMessage(5, field_names[0], LiveTime);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks "not yet computed"; after the first calculation the stored total is returned
    /// without walking the fields again.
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
    /// Adds tag plus payload size for each present field, then the unknown fields. For example,
    /// with only OperatorConditionH set to an enum value below 128, the total is 2 bytes: one tag
    /// byte (8) and one varint byte. Message fields add their tag, a length prefix and the nested
    /// size.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasOperatorConditionH) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) OperatorConditionH);
      }
      if (hasVoltH) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, VoltH);
      }
      if (hasOperatorConditionL) {
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) OperatorConditionL);
      }
      if (hasVoltL) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, VoltL);
      }
      if (hasLiveTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, LiveTime);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload differs only in input source and extension registry; all build a
    /// fresh Builder, merge the whole input into it and return the built message.
    /// </summary>
    public static TProtoGlobalVoltUpLow ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoGlobalVoltUpLow ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoGlobalVoltUpLow ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoGlobalVoltUpLow ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoGlobalVoltUpLow ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoGlobalVoltUpLow ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoGlobalVoltUpLow ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoGlobalVoltUpLow ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited form reads a length prefix before the message body, so a stream can carry
    /// several messages back to back.
    /// </summary>
    public static TProtoGlobalVoltUpLow ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoGlobalVoltUpLow ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance without copying; read-only status is tracked by the Builder's
    /// resultIsReadOnly flag, not by the message.
    /// </summary>
    private TProtoGlobalVoltUpLow MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoGlobalVoltUpLow prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so new instances come only from the static default and from Builder.PrepareBuilder.
    /// </summary>
    private TProtoGlobalVoltUpLow() { }
    /// <summary>
    /// Reading StepInfo.Descriptor forces that class's static initialization before this type is
    /// used, since Descriptor and InternalFieldAccessors read static fields of StepInfo.
    /// </summary>
    static TProtoGlobalVoltUpLow() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoGlobalVoltUpLow, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing the read-only default instance; nothing is allocated until the first
      /// change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the prototype without copying; PrepareBuilder copies it only if the builder is then
      /// modified.
      /// </summary>
      internal Builder(TProtoGlobalVoltUpLow cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TProtoGlobalVoltUpLow result;

      /// <summary>
      /// Copy-on-write step that every mutating method calls first. The flag is cleared before
      /// MergeFrom(original) because MergeFrom itself calls PrepareBuilder and would otherwise copy
      /// again in an endless loop. If original is the default instance, MergeFrom returns at once
      /// and the new instance stays empty.
      /// </summary>
      private TProtoGlobalVoltUpLow PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoGlobalVoltUpLow original = result;
          result = new TProtoGlobalVoltUpLow();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoGlobalVoltUpLow MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops back to the shared default rather than clearing fields one by one, so the instance
      /// already handed out by BuildPartial is left untouched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders; a writable one is copied through
      /// MergeFrom so the two builders never modify the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoGlobalVoltUpLow.Descriptor; }
      }

      public override TProtoGlobalVoltUpLow DefaultInstanceForType {
        get { return TProtoGlobalVoltUpLow.DefaultInstance; }
      }

      /// <summary>
      /// Performs no initialization check. Marking the result read-only means the next setter on
      /// this builder copies first; calling it twice with no change in between returns the same
      /// instance.
      /// </summary>
      public override TProtoGlobalVoltUpLow BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type fall back to the base class's descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoGlobalVoltUpLow) {
          return MergeFrom((TProtoGlobalVoltUpLow) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// The default instance is compared by reference and skipped because it contributes nothing.
      /// Enum fields set in other overwrite this builder's values; wrapper fields are merged
      /// through MergeVoltH, MergeVoltL and MergeLiveTime, so nested fields set in other win and
      /// the rest are kept. Unknown fields from other are appended.
      /// </summary>
      public override Builder MergeFrom(TProtoGlobalVoltUpLow other) {
        if (other == TProtoGlobalVoltUpLow.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasOperatorConditionH) {
          OperatorConditionH = other.OperatorConditionH;
        }
        if (other.HasVoltH) {
          MergeVoltH(other.VoltH);
        }
        if (other.HasOperatorConditionL) {
          OperatorConditionL = other.OperatorConditionL;
        }
        if (other.HasVoltL) {
          MergeVoltL(other.VoltL);
        }
        if (other.HasLiveTime) {
          MergeLiveTime(other.LiveTime);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag reports end of input. A named field arrives with tag 0 and a
      /// name, which is mapped to its numeric tag through the sorted name array. The unknown-field
      /// builder is created lazily, seeded from the fields already held, and is written back only
      /// at exit.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoGlobalVoltUpLowFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoGlobalVoltUpLowFieldTags[field_ordinal];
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
              // A zero tag with no usable name means the input is malformed, so parsing stops with
              // an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as an embedded group, so control
              // returns to the enclosing parser without consuming further input.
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
              object unknown;
              // ReadEnum fails for a number not defined in TCndOperator; that raw number is then
              // kept as an unknown varint under field 1 so it survives a later write, and
              // HasOperatorConditionH is left unchanged.
              if(input.ReadEnum(ref result.operatorConditionH_, out unknown)) {
                result.hasOperatorConditionH = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 18: {
              // When VoltH was already present, the earlier value is merged with the new
              // occurrence instead of replaced, so a field repeated in the input combines its
              // parts; assigning through the property goes through SetVoltH.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVoltH) {
                subBuilder.MergeFrom(VoltH);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VoltH = subBuilder.BuildPartial();
              break;
            }
            case 24: {
              object unknown;
              // Same handling as field 1: an undefined number is kept as unknown field 3 instead
              // of being stored in operatorConditionL_.
              if(input.ReadEnum(ref result.operatorConditionL_, out unknown)) {
                result.hasOperatorConditionL = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(3, (ulong)(int)unknown);
              }
              break;
            }
            case 34: {
              // Repeated VoltL occurrences are merged in the same way as VoltH.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVoltL) {
                subBuilder.MergeFrom(VoltL);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VoltL = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              // LiveTime follows the same merge-on-repeat rule, using a UInt32Value builder.
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasLiveTime) {
                subBuilder.MergeFrom(LiveTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LiveTime = subBuilder.BuildPartial();
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasOperatorConditionH {
        get { return result.hasOperatorConditionH; }
      }
      public global::SELNEVEX.TCndOperator OperatorConditionH {
        get { return result.OperatorConditionH; }
        set { SetOperatorConditionH(value); }
      }
      /// <summary>
      /// Any enum value is accepted, including coNone; the has-flag is set either way, so coNone
      /// set here is still written out.
      /// </summary>
      public Builder SetOperatorConditionH(global::SELNEVEX.TCndOperator value) {
        PrepareBuilder();
        result.hasOperatorConditionH = true;
        result.operatorConditionH_ = value;
        return this;
      }
      /// <summary>
      /// Restores coNone and clears the flag, so the field is omitted from the next serialization.
      /// </summary>
      public Builder ClearOperatorConditionH() {
        PrepareBuilder();
        result.hasOperatorConditionH = false;
        result.operatorConditionH_ = global::SELNEVEX.TCndOperator.coNone;
        return this;
      }

      public bool HasVoltH {
       get { return result.hasVoltH; }
      }
      public global::google.protobuf.FloatValue VoltH {
        get { return result.VoltH; }
        set { SetVoltH(value); }
      }
      public Builder SetVoltH(global::google.protobuf.FloatValue value) {
        // Null is rejected here; to unset the field call ClearVoltH instead.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVoltH = true;
        result.voltH_ = value;
        return this;
      }
      /// <summary>
      /// The builder is built at this moment, so later changes to builderForValue do not reach this
      /// message.
      /// </summary>
      public Builder SetVoltH(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVoltH = true;
        result.voltH_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If VoltH is unset or holds the shared default instance, value is stored as it is;
      /// otherwise the current value and value are combined into a new FloatValue, with fields set
      /// in value taking precedence.
      /// </summary>
      public Builder MergeVoltH(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVoltH &&
            result.voltH_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.voltH_ = global::google.protobuf.FloatValue.CreateBuilder(result.voltH_).MergeFrom(value).BuildPartial();
        } else {
          result.voltH_ = value;
        }
        result.hasVoltH = true;
        return this;
      }
      /// <summary>
      /// Setting the field to null makes the getter return FloatValue.DefaultInstance again.
      /// </summary>
      public Builder ClearVoltH() {
        PrepareBuilder();
        result.hasVoltH = false;
        result.voltH_ = null;
        return this;
      }

      public bool HasOperatorConditionL {
        get { return result.hasOperatorConditionL; }
      }
      public global::SELNEVEX.TCndOperator OperatorConditionL {
        get { return result.OperatorConditionL; }
        set { SetOperatorConditionL(value); }
      }
      public Builder SetOperatorConditionL(global::SELNEVEX.TCndOperator value) {
        PrepareBuilder();
        result.hasOperatorConditionL = true;
        result.operatorConditionL_ = value;
        return this;
      }
      public Builder ClearOperatorConditionL() {
        PrepareBuilder();
        result.hasOperatorConditionL = false;
        result.operatorConditionL_ = global::SELNEVEX.TCndOperator.coNone;
        return this;
      }

      public bool HasVoltL {
       get { return result.hasVoltL; }
      }
      public global::google.protobuf.FloatValue VoltL {
        get { return result.VoltL; }
        set { SetVoltL(value); }
      }
      /// <summary>
      /// Same contract as SetVoltH: null is rejected and the has-flag is set.
      /// </summary>
      public Builder SetVoltL(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVoltL = true;
        result.voltL_ = value;
        return this;
      }
      public Builder SetVoltL(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVoltL = true;
        result.voltL_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same rule as MergeVoltH: plain store when unset or default, otherwise a field-wise merge
      /// into a new FloatValue.
      /// </summary>
      public Builder MergeVoltL(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVoltL &&
            result.voltL_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.voltL_ = global::google.protobuf.FloatValue.CreateBuilder(result.voltL_).MergeFrom(value).BuildPartial();
        } else {
          result.voltL_ = value;
        }
        result.hasVoltL = true;
        return this;
      }
      public Builder ClearVoltL() {
        PrepareBuilder();
        result.hasVoltL = false;
        result.voltL_ = null;
        return this;
      }

      public bool HasLiveTime {
       get { return result.hasLiveTime; }
      }
      public global::google.protobuf.UInt32Value LiveTime {
        get { return result.LiveTime; }
        set { SetLiveTime(value); }
      }
      /// <summary>
      /// Null is rejected; use ClearLiveTime to remove the value.
      /// </summary>
      public Builder SetLiveTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLiveTime = true;
        result.liveTime_ = value;
        return this;
      }
      public Builder SetLiveTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLiveTime = true;
        result.liveTime_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Plain store when LiveTime is unset or the shared default; otherwise merges into a new
      /// UInt32Value with value's fields winning.
      /// </summary>
      public Builder MergeLiveTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLiveTime &&
            result.liveTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.liveTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.liveTime_).MergeFrom(value).BuildPartial();
        } else {
          result.liveTime_ = value;
        }
        result.hasLiveTime = true;
        return this;
      }
      /// <summary>
      /// Clears the flag and nulls the field, so the getter falls back to
      /// UInt32Value.DefaultInstance and LiveTime is not written.
      /// </summary>
      public Builder ClearLiveTime() {
        PrepareBuilder();
        result.hasLiveTime = false;
        result.liveTime_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
