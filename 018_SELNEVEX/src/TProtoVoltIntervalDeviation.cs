// Written in the style of the protobuf-csharp-port classes beside it (message TProtoVoltIntervalDeviation of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoVoltIntervalDeviation : pb::GeneratedMessage<TProtoVoltIntervalDeviation, TProtoVoltIntervalDeviation.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message that DefaultInstance returns. Every new or cleared builder starts from
    /// it. All three Has flags are false, so it writes no fields.
    /// </summary>
    private static readonly TProtoVoltIntervalDeviation defaultInstance = new TProtoVoltIntervalDeviation().MakeReadOnly();
    /// <summary>
    /// Field names are kept in ordinal sort order because MergeFrom looks them up with
    /// Array.BinarySearch. WriteTo indexes this array in that order, so index 2 is field 1
    /// (RecordTime), index 1 is field 2 and index 0 is field 3.
    /// </summary>
    private static readonly string[] _tProtoVoltIntervalDeviationFieldNames = new string[] { "DiffVolt", "IntervalTime", "RecordTime" };
    /// <summary>
    /// Wire tags run parallel to the names above. 8 is field 1 as a varint (1&lt;&lt;3|0), 16 is
    /// field 2 as a varint and 29 is field 3 as fixed32 (3&lt;&lt;3|5). Reordering one array
    /// without the other would map a name onto the wrong field.
    /// </summary>
    private static readonly uint[] _tProtoVoltIntervalDeviationFieldTags = new uint[] { 29, 16, 8 };
    public static TProtoVoltIntervalDeviation DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoVoltIntervalDeviation DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoVoltIntervalDeviation ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor and the accessor table below come from static fields of StepInfo. The static
    /// constructor of this class touches StepInfo first, so they are set up before use.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoVoltIntervalDeviation__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoVoltIntervalDeviation, TProtoVoltIntervalDeviation.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoVoltIntervalDeviation__FieldAccessorTable; }
    }

    /// <summary>
    /// Each field keeps a Has flag beside its value. An explicit 0 (flag true) can then be told
    /// apart from an unset field (flag false, value 0). Only the flag decides whether WriteTo and
    /// the size count the field.
    /// </summary>
    public const int RecordTimeFieldNumber = 1;
    private bool hasRecordTime;
    private uint recordTime_;
    public bool HasRecordTime {
      get { return hasRecordTime; }
    }
    [global::System.CLSCompliant(false)]
    public uint RecordTime {
      get { return recordTime_; }
    }

    public const int IntervalTimeFieldNumber = 2;
    private bool hasIntervalTime;
    private uint intervalTime_;
    public bool HasIntervalTime {
      get { return hasIntervalTime; }
    }
    [global::System.CLSCompliant(false)]
    public uint IntervalTime {
      get { return intervalTime_; }
    }

    public const int DiffVoltFieldNumber = 3;
    private bool hasDiffVolt;
    private float diffVolt_;
    public bool HasDiffVolt {
      get { return hasDiffVolt; }
    }
    public float DiffVolt {
      get { return diffVolt_; }
    }

    /// <summary>
    /// No field is required, so a message is complete whichever flags are set.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Set fields are written in ascending field number, followed by the preserved unknown fields.
    /// Data parsed with fields this class has no case for is therefore written back out.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; the returned size is not needed in this method.
      CalcSerializedSize();
      string[] field_names = _tProtoVoltIntervalDeviationFieldNames;
      if (hasRecordTime) {
        output.WriteUInt32(1, field_names[2], RecordTime);
      }
      if (hasIntervalTime) {
        output.WriteUInt32(2, field_names[1], IntervalTime);
      }
      if (hasDiffVolt) {
        output.WriteFloat(3, field_names[0], DiffVolt);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed. Once filled, SerializedSize and CalcSerializedSize
    /// return the cached value without summing again.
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
    /// Adds tag plus payload bytes for each present field. For example, RecordTime 300 takes 1 tag
    /// byte and 2 varint bytes, IntervalTime 5 takes 1+1, and DiffVolt takes 1+4 as fixed32. That
    /// gives 10 before the unknown fields are added.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasRecordTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, RecordTime);
      }
      if (hasIntervalTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, IntervalTime);
      }
      if (hasDiffVolt) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, DiffVolt);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload merges the input into a fresh builder and builds a message from it.
    /// </summary>
    public static TProtoVoltIntervalDeviation ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoVoltIntervalDeviation ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoVoltIntervalDeviation ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoVoltIntervalDeviation ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoVoltIntervalDeviation ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoVoltIntervalDeviation ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoVoltIntervalDeviation ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoVoltIntervalDeviation ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Expects a varint length ahead of the message bytes, so several messages can be read one
    /// after another from one stream.
    /// </summary>
    public static TProtoVoltIntervalDeviation ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoVoltIntervalDeviation ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged. Whether a message may still be written to is tracked by
    /// the builder's resultIsReadOnly flag.
    /// </summary>
    private TProtoVoltIntervalDeviation MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoVoltIntervalDeviation prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from the default instance or from a builder.
    /// </summary>
    private TProtoVoltIntervalDeviation() { }
    /// <summary>
    /// Reading StepInfo.Descriptor runs StepInfo's static initialization, so the descriptor fields
    /// read above exist before this type is used. The comparison result itself is discarded.
    /// </summary>
    static TProtoVoltIntervalDeviation() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoVoltIntervalDeviation, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Shares DefaultInstance and marks it read-only, so nothing is allocated until the first
      /// change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the given message instead of copying it. The read-only flag makes the first change
      /// work on a copy, so the prototype keeps its values.
      /// </summary>
      internal Builder(TProtoVoltIntervalDeviation cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with a default or already built message. Every mutating call
      /// goes through PrepareBuilder to honour it.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoVoltIntervalDeviation result;

      /// <summary>
      /// Copy on write: a shared result is replaced with a new instance, and the old fields are
      /// merged into it. The flag must be cleared before MergeFrom, because MergeFrom calls
      /// PrepareBuilder itself and would otherwise recurse. When the old result is the default
      /// instance, MergeFrom returns at once and leaves a fresh empty message.
      /// </summary>
      private TProtoVoltIntervalDeviation PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoVoltIntervalDeviation original = result;
          result = new TProtoVoltIntervalDeviation();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base builder reaches the message through here, so it always receives this builder's
      /// private writable copy.
      /// </summary>
      protected override TProtoVoltIntervalDeviation MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the reference instead of zeroing fields, so a message returned earlier by
      /// BuildPartial keeps its values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A writable one belongs to this builder
      /// alone, so it is copied into a new builder instead.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoVoltIntervalDeviation.Descriptor; }
      }

      public override TProtoVoltIntervalDeviation DefaultInstanceForType {
        get { return TProtoVoltIntervalDeviation.DefaultInstance; }
      }

      /// <summary>
      /// Returns the current result and marks it read-only. The next setter on this builder then
      /// copies, so the returned message does not change.
      /// </summary>
      public override TProtoVoltIntervalDeviation BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go to the base builder's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoVoltIntervalDeviation) {
          return MergeFrom((TProtoVoltIntervalDeviation) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields present in other overwrite this builder's values, and unknown fields are
      /// combined. For example, with RecordTime 5 here and only IntervalTime 7 in other, the result
      /// holds RecordTime 5 and IntervalTime 7. Merging the default instance returns before any
      /// copy is made.
      /// </summary>
      public override Builder MergeFrom(TProtoVoltIntervalDeviation other) {
        if (other == TProtoVoltIntervalDeviation.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasRecordTime) {
          RecordTime = other.RecordTime;
        }
        if (other.HasIntervalTime) {
          IntervalTime = other.IntervalTime;
        }
        if (other.HasDiffVolt) {
          DiffVolt = other.DiffVolt;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears; a field seen twice keeps its
      /// last value. Unknown fields are collected in a builder created only when first needed and
      /// stored on each way out.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Readers that report fields by name return tag 0 with a name. The name is mapped to its
          // wire tag through the sorted tables, and an unmatched name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoVoltIntervalDeviationFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoVoltIntervalDeviationFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 never names a field, so the input is rejected.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group inside another
              // message.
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
            // Reads straight into the result's fields and sets the Has flag from the read call's
            // return value.
            case 8: {
              result.hasRecordTime = input.ReadUInt32(ref result.recordTime_);
              break;
            }
            case 16: {
              result.hasIntervalTime = input.ReadUInt32(ref result.intervalTime_);
              break;
            }
            case 29: {
              result.hasDiffVolt = input.ReadFloat(ref result.diffVolt_);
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
      /// Builder getters read result without PrepareBuilder, so reading never causes a copy.
      /// </summary>
      public bool HasRecordTime {
        get { return result.hasRecordTime; }
      }
      [global::System.CLSCompliant(false)]
      public uint RecordTime {
        get { return result.RecordTime; }
        set { SetRecordTime(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetRecordTime(uint value) {
        PrepareBuilder();
        result.hasRecordTime = true;
        result.recordTime_ = value;
        return this;
      }
      /// <summary>
      /// Resets both flag and value, so the field is left out of WriteTo and the size, and reads
      /// return 0.
      /// </summary>
      public Builder ClearRecordTime() {
        PrepareBuilder();
        result.hasRecordTime = false;
        result.recordTime_ = 0;
        return this;
      }

      public bool HasIntervalTime {
        get { return result.hasIntervalTime; }
      }
      [global::System.CLSCompliant(false)]
      public uint IntervalTime {
        get { return result.IntervalTime; }
        set { SetIntervalTime(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetIntervalTime(uint value) {
        PrepareBuilder();
        result.hasIntervalTime = true;
        result.intervalTime_ = value;
        return this;
      }
      public Builder ClearIntervalTime() {
        PrepareBuilder();
        result.hasIntervalTime = false;
        result.intervalTime_ = 0;
        return this;
      }

      public bool HasDiffVolt {
        get { return result.hasDiffVolt; }
      }
      public float DiffVolt {
        get { return result.DiffVolt; }
        set { SetDiffVolt(value); }
      }
      public Builder SetDiffVolt(float value) {
        PrepareBuilder();
        result.hasDiffVolt = true;
        result.diffVolt_ = value;
        return this;
      }
      public Builder ClearDiffVolt() {
        PrepareBuilder();
        result.hasDiffVolt = false;
        result.diffVolt_ = 0F;
        return this;
      }

    }
  }

}

#endregion Designer generated code
