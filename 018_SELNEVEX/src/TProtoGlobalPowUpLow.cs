// Written in the style of the protobuf-csharp-port classes beside it (message TProtoGlobalPowUpLow of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoGlobalPowUpLow : pb::GeneratedMessage<TProtoGlobalPowUpLow, TProtoGlobalPowUpLow.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty instance used as the starting point of every builder and skipped by reference
    /// in MergeFrom(TProtoGlobalPowUpLow).
    /// </summary>
    private static readonly TProtoGlobalPowUpLow defaultInstance = new TProtoGlobalPowUpLow().MakeReadOnly();
    /// <summary>
    /// The names are in ordinal order for Array.BinarySearch, which is not field-number order.
    /// OperatorConditionL (field 3) sits at index 1 and PowH (field 2) at index 2.
    /// </summary>
    private static readonly string[] _tProtoGlobalPowUpLowFieldNames = new string[] { "OperatorConditionH", "OperatorConditionL", "PowH", "PowL" };
    /// <summary>
    /// The tags are parallel to the sorted names. 8 = 1&lt;&lt;3 and 24 = 3&lt;&lt;3 are the varint
    /// enum fields; 18 = 2&lt;&lt;3 | 2 and 34 = 4&lt;&lt;3 | 2 are the length-delimited FloatValue
    /// messages.
    /// </summary>
    private static readonly uint[] _tProtoGlobalPowUpLowFieldTags = new uint[] { 8, 24, 18, 34 };
    public static TProtoGlobalPowUpLow DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoGlobalPowUpLow DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoGlobalPowUpLow ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoGlobalPowUpLow__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoGlobalPowUpLow, TProtoGlobalPowUpLow.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoGlobalPowUpLow__FieldAccessorTable; }
    }

    public const int OperatorConditionHFieldNumber = 1;
    private bool hasOperatorConditionH;
    /// <summary>
    /// Starts at coNone, so an unset condition reads coNone. hasOperatorConditionH tells that apart
    /// from an explicit coNone.
    /// </summary>
    private global::SELNEVEX.TCndOperator operatorConditionH_ = global::SELNEVEX.TCndOperator.coNone;
    public bool HasOperatorConditionH {
      get { return hasOperatorConditionH; }
    }
    public global::SELNEVEX.TCndOperator OperatorConditionH {
      get { return operatorConditionH_; }
    }

    public const int PowHFieldNumber = 2;
    private bool hasPowH;
    private global::google.protobuf.FloatValue powH_;
    public bool HasPowH {
      get { return hasPowH; }
    }
    public global::google.protobuf.FloatValue PowH {
      // Never null: an absent PowH reads as FloatValue.DefaultInstance, so use HasPowH to test
      // presence.
      get { return powH_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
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

    public const int PowLFieldNumber = 4;
    private bool hasPowL;
    private global::google.protobuf.FloatValue powL_;
    public bool HasPowL {
      get { return hasPowL; }
    }
    public global::google.protobuf.FloatValue PowL {
      get { return powL_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public override bool IsInitialized {
      get {
        // No field is required, so there is nothing to check.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoGlobalPowUpLowFieldNames;
      if (hasOperatorConditionH) {
        // field_names is indexed by sorted position, not by field number: OperatorConditionL uses
        // field_names[1] and PowH uses field_names[2]. Fields are written in field-number order 1,
        // 2, 3, 4, then the unknown fields.
        output.WriteEnum(1, field_names[0], (int) OperatorConditionH, OperatorConditionH);
      }
      if (hasPowH) {
        output.WriteMessage(2, field_names[2], PowH);
      }
      if (hasOperatorConditionL) {
        output.WriteEnum(3, field_names[1], (int) OperatorConditionL, OperatorConditionL);
      }
      if (hasPowL) {
        output.WriteMessage(4, field_names[3], PowL);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks a size not yet computed. CalcSerializedSize fills it on first use and later reads
    /// reuse it.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasOperatorConditionH) {
        // The enum is sized as the varint of its int value. For a value from 0 to 127 that is 1
        // tag byte plus 1 value byte, so 2.
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) OperatorConditionH);
      }
      if (hasPowH) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, PowH);
      }
      if (hasOperatorConditionL) {
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) OperatorConditionL);
      }
      if (hasPowL) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, PowL);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload merges the full input into a new builder and finishes with BuildParsed; the
    /// registry variants pass the registry along.
    /// </summary>
    public static TProtoGlobalPowUpLow ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoGlobalPowUpLow ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoGlobalPowUpLow ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoGlobalPowUpLow ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoGlobalPowUpLow ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoGlobalPowUpLow ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoGlobalPowUpLow ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoGlobalPowUpLow ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first, so messages can be stored back to back in one stream.
    /// </summary>
    public static TProtoGlobalPowUpLow ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoGlobalPowUpLow ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the instance unchanged. Protection against later writes comes from Builder copying
    /// whenever resultIsReadOnly is set.
    /// </summary>
    private TProtoGlobalPowUpLow MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoGlobalPowUpLow prototype) {
      return new Builder(prototype);
    }

    private TProtoGlobalPowUpLow() { }
    static TProtoGlobalPowUpLow() {
      // Discards the comparison. Reading StepInfo.Descriptor triggers StepInfo's static setup, so
      // the descriptor and accessor table are ready before this type uses them.
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoGlobalPowUpLow, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Begins on the shared default instance and allocates a message only when a value is first
        // changed.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoGlobalPowUpLow cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True whenever result may also be seen elsewhere; every setter, clear and merge checks it
      /// through PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoGlobalPowUpLow result;

      /// <summary>
      /// The flag is cleared before MergeFrom(original) so that MergeFrom's own PrepareBuilder call
      /// finds a private instance and does not recurse.
      /// </summary>
      private TProtoGlobalPowUpLow PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoGlobalPowUpLow original = result;
          result = new TProtoGlobalPowUpLow();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoGlobalPowUpLow MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Discards pending edits by returning to the shared default instance.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared by both builders. A mutable one is merged into a new
        // builder so the two do not write into the same message.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoGlobalPowUpLow.Descriptor; }
      }

      public override TProtoGlobalPowUpLow DefaultInstanceForType {
        get { return TProtoGlobalPowUpLow.DefaultInstance; }
      }

      public override TProtoGlobalPowUpLow BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // Marks result shared, so any later setter copies it first and the returned message stays
        // as built.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoGlobalPowUpLow) {
          return MergeFrom((TProtoGlobalPowUpLow) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoGlobalPowUpLow other) {
        // Merging the default instance changes nothing, so the copy in PrepareBuilder is avoided.
        if (other == TProtoGlobalPowUpLow.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasOperatorConditionH) {
          // A set enum in other overwrites this one. PowH and PowL, in contrast, are merged into
          // existing values through MergePowH and MergePowL.
          OperatorConditionH = other.OperatorConditionH;
        }
        if (other.HasPowH) {
          MergePowH(other.PowH);
        }
        if (other.HasOperatorConditionL) {
          OperatorConditionL = other.OperatorConditionL;
        }
        if (other.HasPowL) {
          MergePowL(other.PowL);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Makes result private before the loop, because the cases write into its fields by
        // reference.
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // For input that names fields, the name is found in the sorted table and swapped for its
          // tag. An unknown name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoGlobalPowUpLowFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoGlobalPowUpLowFieldTags[field_ordinal];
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
              // A tag of 0 without a name is invalid input.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it was read as a group of an outer
              // message, so gathered unknown fields are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag, including a known field number with an unexpected wire type, is
              // kept and written back out later by WriteTo.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // On success the presence flag is set. When ReadEnum fails and hands back the raw
              // number as an int, that number is kept as a varint unknown field under field number
              // 1, so WriteTo still emits it; hasOperatorConditionH is not set by that read.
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
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              // A repeated PowH occurrence is merged with the value already read rather than
              // replacing it.
              if (result.hasPowH) {
                subBuilder.MergeFrom(PowH);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigns through the PowH setter, which calls SetPowH and sets hasPowH.
              PowH = subBuilder.BuildPartial();
              break;
            }
            case 24: {
              object unknown;
              // Same handling as field 1: an unrecognized number is kept as a varint unknown
              // field, here under field number 3.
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
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              // A second PowL occurrence merges into the first instead of replacing it.
              if (result.hasPowL) {
                subBuilder.MergeFrom(PowL);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // The PowL setter routes to SetPowL, which also marks the field present.
              PowL = subBuilder.BuildPartial();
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
      /// Any TCndOperator value, coNone included, marks the field present.
      /// </summary>
      public Builder SetOperatorConditionH(global::SELNEVEX.TCndOperator value) {
        PrepareBuilder();
        result.hasOperatorConditionH = true;
        result.operatorConditionH_ = value;
        return this;
      }
      public Builder ClearOperatorConditionH() {
        PrepareBuilder();
        result.hasOperatorConditionH = false;
        // Restores coNone as well as clearing presence, matching the initial field value.
        result.operatorConditionH_ = global::SELNEVEX.TCndOperator.coNone;
        return this;
      }

      public bool HasPowH {
       get { return result.hasPowH; }
      }
      public global::google.protobuf.FloatValue PowH {
        get { return result.PowH; }
        set { SetPowH(value); }
      }
      public Builder SetPowH(global::google.protobuf.FloatValue value) {
        // The argument check runs before PrepareBuilder, so an argument that fails it does not
        // cause a copy.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPowH = true;
        result.powH_ = value;
        return this;
      }
      public Builder SetPowH(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPowH = true;
        // Stores the message built from builderForValue, not the builder.
        result.powH_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When a PowH other than the default instance is already present, value is merged into it
      /// and the combined message replaces it. Otherwise value is stored directly. MergeFrom and
      /// the repeated-field parse path both rely on this.
      /// </summary>
      public Builder MergePowH(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPowH &&
            result.powH_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.powH_ = global::google.protobuf.FloatValue.CreateBuilder(result.powH_).MergeFrom(value).BuildPartial();
        } else {
          result.powH_ = value;
        }
        result.hasPowH = true;
        return this;
      }
      public Builder ClearPowH() {
        PrepareBuilder();
        result.hasPowH = false;
        // Stores null; the PowH getter then returns FloatValue.DefaultInstance.
        result.powH_ = null;
        return this;
      }

      public bool HasOperatorConditionL {
        get { return result.hasOperatorConditionL; }
      }
      public global::SELNEVEX.TCndOperator OperatorConditionL {
        get { return result.OperatorConditionL; }
        set { SetOperatorConditionL(value); }
      }
      /// <summary>
      /// Sets the low condition and its presence flag together; coNone set here still counts as
      /// present.
      /// </summary>
      public Builder SetOperatorConditionL(global::SELNEVEX.TCndOperator value) {
        PrepareBuilder();
        result.hasOperatorConditionL = true;
        result.operatorConditionL_ = value;
        return this;
      }
      public Builder ClearOperatorConditionL() {
        PrepareBuilder();
        result.hasOperatorConditionL = false;
        // Returns the field to coNone and marks it absent, so WriteTo leaves field 3 out.
        result.operatorConditionL_ = global::SELNEVEX.TCndOperator.coNone;
        return this;
      }

      public bool HasPowL {
       get { return result.hasPowL; }
      }
      public global::google.protobuf.FloatValue PowL {
        get { return result.PowL; }
        set { SetPowL(value); }
      }
      /// <summary>
      /// The argument is checked before PrepareBuilder, so a failing argument leaves the builder's
      /// state untouched.
      /// </summary>
      public Builder SetPowL(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPowL = true;
        result.powL_ = value;
        return this;
      }
      public Builder SetPowL(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPowL = true;
        result.powL_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Mirrors MergePowH for field 4. An existing non-default PowL is combined with value into a
      /// new message; otherwise value is taken as it is.
      /// </summary>
      public Builder MergePowL(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPowL &&
            result.powL_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.powL_ = global::google.protobuf.FloatValue.CreateBuilder(result.powL_).MergeFrom(value).BuildPartial();
        } else {
          result.powL_ = value;
        }
        result.hasPowL = true;
        return this;
      }
      public Builder ClearPowL() {
        PrepareBuilder();
        result.hasPowL = false;
        // Null here makes the PowL getter fall back to FloatValue.DefaultInstance and keeps field
        // 4 out of WriteTo.
        result.powL_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
