// Written in the style of the protobuf-csharp-port classes beside it (message TProtoPulseCont of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoPulseCont : pb::GeneratedMessage<TProtoPulseCont, TProtoPulseCont.Builder>, global::SELNEVEX.ProtoInterface {
    private static readonly TProtoPulseCont defaultInstance = new TProtoPulseCont().MakeReadOnly();
    /// <summary>
    /// Field names in ordinal sort order, because MergeFrom looks a name up with
    /// Array.BinarySearch. The tags array below runs parallel to it, so entry i of each belongs to
    /// the same field: "PulseTime" at index 1 pairs with tag 16. A new field must go into both
    /// arrays at the same sorted position.
    /// </summary>
    private static readonly string[] _tProtoPulseContFieldNames = new string[] { "EndValue", "PulseTime", "PulseValue", "RecordValue", "SlopeValue" };
    /// <summary>
    /// Each tag is the field number shifted left three bits plus the protobuf wire type. For
    /// example, 37 = (4 &lt;&lt; 3) | 5 is field 4 as a 32-bit value, and 16 = (2 &lt;&lt; 3) | 0
    /// is field 2 as a varint.
    /// </summary>
    private static readonly uint[] _tProtoPulseContFieldTags = new uint[] { 37, 16, 13, 29, 45 };
    public static TProtoPulseCont DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoPulseCont DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoPulseCont ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoPulseCont__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoPulseCont, TProtoPulseCont.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoPulseCont__FieldAccessorTable; }
    }

    public const int PulseValueFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value, so a PulseValue explicitly set to 0 is still
    /// written, while an unset one is skipped.
    /// </summary>
    private bool hasPulseValue;
    private float pulseValue_;
    public bool HasPulseValue {
      get { return hasPulseValue; }
    }
    /// <summary>
    /// Returns 0 when the field was never set; only HasPulseValue tells unset from zero.
    /// </summary>
    public float PulseValue {
      get { return pulseValue_; }
    }

    public const int PulseTimeFieldNumber = 2;
    private bool hasPulseTime;
    private uint pulseTime_;
    public bool HasPulseTime {
      get { return hasPulseTime; }
    }
    /// <summary>
    /// uint is not a CLS-compliant type, so the property is marked to keep the assembly's CLS
    /// checks quiet.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint PulseTime {
      get { return pulseTime_; }
    }

    public const int RecordValueFieldNumber = 3;
    /// <summary>
    /// A repeated field has no has-flag: an empty list means absent, and WriteTo skips it.
    /// </summary>
    private pbc::PopsicleList<float> recordValue_ = new pbc::PopsicleList<float>();
    /// <summary>
    /// Callers of a built message get a read-only view; changes go through Builder.RecordValueList
    /// or the Add and Set methods instead.
    /// </summary>
    public scg::IList<float> RecordValueList {
      get { return pbc::Lists.AsReadOnly(recordValue_); }
    }
    public int RecordValueCount {
      get { return recordValue_.Count; }
    }
    public float GetRecordValue(int index) {
      return recordValue_[index];
    }

    public const int EndValueFieldNumber = 4;
    private bool hasEndValue;
    private float endValue_;
    public bool HasEndValue {
      get { return hasEndValue; }
    }
    public float EndValue {
      get { return endValue_; }
    }

    public const int SlopeValueFieldNumber = 5;
    private bool hasSlopeValue;
    private float slopeValue_;
    public bool HasSlopeValue {
      get { return hasSlopeValue; }
    }
    public float SlopeValue {
      get { return slopeValue_; }
    }

    /// <summary>
    /// Returns true in every case, so Build and BuildParsed never reject this message for a field
    /// left unset.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fills the memoized size before any bytes go out, then writes present fields in field-number
    /// order and unknown fields last. The field_names indices follow the sorted names array, not
    /// field numbers: field 1, PulseValue, is entry 2.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoPulseContFieldNames;
      if (hasPulseValue) {
        output.WriteFloat(1, field_names[2], PulseValue);
      }
      if (hasPulseTime) {
        output.WriteUInt32(2, field_names[1], PulseTime);
      }
      if (recordValue_.Count > 0) {
        output.WriteFloatArray(3, field_names[3], recordValue_);
      }
      if (hasEndValue) {
        output.WriteFloat(4, field_names[0], EndValue);
      }
      if (hasSlopeValue) {
        output.WriteFloat(5, field_names[4], SlopeValue);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed, since any real size is zero or more.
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
    /// Sums tag-plus-value sizes of present fields and the unknown fields, then caches the total.
    /// The cache is not recomputed, so the figure reflects the content at the first call.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasPulseValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, PulseValue);
      }
      if (hasPulseTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, PulseTime);
      }
      {
        // Each float is a fixed 4 bytes, and each element carries its own one-byte tag. So three
        // values add 4 * 3 + 3 = 15 bytes, and an empty list adds 0.
        int dataSize = 0;
        dataSize = 4 * recordValue_.Count;
        size += dataSize;
        size += 1 * recordValue_.Count;
      }
      if (hasEndValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(4, EndValue);
      }
      if (hasSlopeValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(5, SlopeValue);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload starts a fresh builder over the default instance, merges the whole
    /// input and finishes with BuildParsed.
    /// </summary>
    public static TProtoPulseCont ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoPulseCont ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoPulseCont ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoPulseCont ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoPulseCont ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoPulseCont ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoPulseCont ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoPulseCont ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited forms read a length prefix first, so several messages can be read one after
    /// another from the same stream.
    /// </summary>
    public static TProtoPulseCont ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoPulseCont ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the repeated list in place and returns the same instance. BuildPartial calls it when
    /// handing out the builder's result.
    /// </summary>
    private TProtoPulseCont MakeReadOnly() {
      recordValue_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoPulseCont prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Instances come only from DefaultInstance or a Builder.
    /// </summary>
    private TProtoPulseCont() { }
    /// <summary>
    /// Reading StepInfo.Descriptor forces StepInfo's static initialization, so the descriptor and
    /// accessor table this class returns are set before first use.
    /// </summary>
    static TProtoPulseCont() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoPulseCont, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out sharing the default instance; the read-only flag makes the first change copy it
      /// instead of altering the shared object.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the given message rather than copying it. ToBuilder, CreateBuilder(prototype) and
      /// Clone rely on this to stay cheap until a setter runs.
      /// </summary>
      internal Builder(TProtoPulseCont cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared (the default, a prototype or an already built message), so it
      /// must not be written to.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoPulseCont result;

      /// <summary>
      /// Copy-on-write: a shared result is swapped for a new instance and the old content is merged
      /// into it. The flag is cleared before MergeFrom, because MergeFrom calls PrepareBuilder
      /// itself and would otherwise loop. Every mutator calls this first.
      /// </summary>
      private TProtoPulseCont PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoPulseCont original = result;
          result = new TProtoPulseCont();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoPulseCont MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Goes back to the shared default without allocating. A list taken earlier from
      /// RecordValueList stays tied to the old result.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared by the clone as well; a private one is copied, so the two
      /// builders cannot change each other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoPulseCont.Descriptor; }
      }

      public override TProtoPulseCont DefaultInstanceForType {
        get { return TProtoPulseCont.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns result, and sets the flag so later changes copy rather than alter the
      /// returned message. Calling it again with no changes in between returns the same instance.
      /// </summary>
      public override TProtoPulseCont BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoPulseCont) {
          return MergeFrom((TProtoPulseCont) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// The reference check skips the empty default cheaply. Scalars are overwritten only where
      /// other has them set, and repeated values are appended: merging [1, 2] into [3] gives [3, 1,
      /// 2].
      /// </summary>
      public override Builder MergeFrom(TProtoPulseCont other) {
        if (other == TProtoPulseCont.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPulseValue) {
          PulseValue = other.PulseValue;
        }
        if (other.HasPulseTime) {
          PulseTime = other.PulseTime;
        }
        if (other.recordValue_.Count != 0) {
          result.recordValue_.Add(other.recordValue_);
        }
        if (other.HasEndValue) {
          EndValue = other.EndValue;
        }
        if (other.HasSlopeValue) {
          SlopeValue = other.SlopeValue;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Fields it does not recognise
      /// go into unknownFields, which is created lazily from the existing unknown fields so earlier
      /// ones are kept.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the input named the field instead of numbering it. The
          // name is mapped to its tag through the parallel arrays, and an unmatched name is kept
          // as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoPulseContFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoPulseContFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 with no name is not a valid protobuf tag.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it was read as a group; control returns
              // without reading further.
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
            case 13: {
              result.hasPulseValue = input.ReadFloat(ref result.pulseValue_);
              break;
            }
            case 16: {
              result.hasPulseTime = input.ReadUInt32(ref result.pulseTime_);
              break;
            }
            // Field 3 is accepted both as a single 32-bit value (29) and as a length-delimited
            // packed block (26). ReadFloatArray is handed the tag so it can read either form.
            case 29:
            case 26: {
              input.ReadFloatArray(tag, field_name, result.recordValue_);
              break;
            }
            case 37: {
              result.hasEndValue = input.ReadFloat(ref result.endValue_);
              break;
            }
            case 45: {
              result.hasSlopeValue = input.ReadFloat(ref result.slopeValue_);
              break;
            }
          }
        }

        // Publishes the unknown fields gathered during the read, if any.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder getters read result directly without PrepareBuilder, since reading never needs a
      /// private copy.
      /// </summary>
      public bool HasPulseValue {
        get { return result.hasPulseValue; }
      }
      public float PulseValue {
        get { return result.PulseValue; }
        set { SetPulseValue(value); }
      }
      /// <summary>
      /// Prepares a private result first, then stores the value and marks it present.
      /// </summary>
      public Builder SetPulseValue(float value) {
        PrepareBuilder();
        result.hasPulseValue = true;
        result.pulseValue_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so the getter returns 0 and WriteTo skips the field.
      /// </summary>
      public Builder ClearPulseValue() {
        PrepareBuilder();
        result.hasPulseValue = false;
        result.pulseValue_ = 0F;
        return this;
      }

      public bool HasPulseTime {
        get { return result.hasPulseTime; }
      }
      [global::System.CLSCompliant(false)]
      public uint PulseTime {
        get { return result.PulseTime; }
        set { SetPulseTime(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetPulseTime(uint value) {
        PrepareBuilder();
        result.hasPulseTime = true;
        result.pulseTime_ = value;
        return this;
      }
      public Builder ClearPulseTime() {
        PrepareBuilder();
        result.hasPulseTime = false;
        result.pulseTime_ = 0;
        return this;
      }

      /// <summary>
      /// Calls PrepareBuilder so the list returned is this builder's own and can be changed
      /// directly. After BuildPartial it is frozen along with the message.
      /// </summary>
      public pbc::IPopsicleList<float> RecordValueList {
        get { return PrepareBuilder().recordValue_; }
      }
      public int RecordValueCount {
        get { return result.RecordValueCount; }
      }
      public float GetRecordValue(int index) {
        return result.GetRecordValue(index);
      }
      /// <summary>
      /// Replaces an existing entry; index must lie within the current count.
      /// </summary>
      public Builder SetRecordValue(int index, float value) {
        PrepareBuilder();
        result.recordValue_[index] = value;
        return this;
      }
      public Builder AddRecordValue(float value) {
        PrepareBuilder();
        result.recordValue_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends the given values after the existing ones, in enumeration order.
      /// </summary>
      public Builder AddRangeRecordValue(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.recordValue_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's private list; a message built earlier keeps its values.
      /// </summary>
      public Builder ClearRecordValue() {
        PrepareBuilder();
        result.recordValue_.Clear();
        return this;
      }

      public bool HasEndValue {
        get { return result.hasEndValue; }
      }
      public float EndValue {
        get { return result.EndValue; }
        set { SetEndValue(value); }
      }
      public Builder SetEndValue(float value) {
        PrepareBuilder();
        result.hasEndValue = true;
        result.endValue_ = value;
        return this;
      }
      public Builder ClearEndValue() {
        PrepareBuilder();
        result.hasEndValue = false;
        result.endValue_ = 0F;
        return this;
      }

      public bool HasSlopeValue {
        get { return result.hasSlopeValue; }
      }
      public float SlopeValue {
        get { return result.SlopeValue; }
        set { SetSlopeValue(value); }
      }
      public Builder SetSlopeValue(float value) {
        PrepareBuilder();
        result.hasSlopeValue = true;
        result.slopeValue_ = value;
        return this;
      }
      public Builder ClearSlopeValue() {
        PrepareBuilder();
        result.hasSlopeValue = false;
        result.slopeValue_ = 0F;
        return this;
      }

    }
  }

}

#endregion Designer generated code
