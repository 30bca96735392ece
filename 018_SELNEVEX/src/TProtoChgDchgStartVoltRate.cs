// Written in the style of the protobuf-csharp-port classes beside it (message TProtoChgDchgStartVoltRate of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoChgDchgStartVoltRate : pb::GeneratedMessage<TProtoChgDchgStartVoltRate, TProtoChgDchgStartVoltRate.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Empty shared instance that new and cleared builders point at until their first edit.
    /// </summary>
    private static readonly TProtoChgDchgStartVoltRate defaultInstance = new TProtoChgDchgStartVoltRate().MakeReadOnly();
    /// <summary>
    /// The binary search in MergeFrom needs ordinal sort order. "Time" precedes "Volt", so index 0
    /// is Time and index 1 is Volt, matching the indexes WriteTo uses.
    /// </summary>
    private static readonly string[] _tProtoChgDchgStartVoltRateFieldNames = new string[] { "Time", "Volt" };
    /// <summary>
    /// Same order as the names: Time is field 1 as a varint, 1&lt;&lt;3|0 = 8, and Volt is field 2
    /// as a 32-bit float, 2&lt;&lt;3|5 = 21.
    /// </summary>
    private static readonly uint[] _tProtoChgDchgStartVoltRateFieldTags = new uint[] { 8, 21 };
    public static TProtoChgDchgStartVoltRate DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoChgDchgStartVoltRate DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoChgDchgStartVoltRate ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoChgDchgStartVoltRate__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoChgDchgStartVoltRate, TProtoChgDchgStartVoltRate.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoChgDchgStartVoltRate__FieldAccessorTable; }
    }

    public const int TimeFieldNumber = 1;
    /// <summary>
    /// Records whether Time was given at all, since a Time of 0 is otherwise indistinguishable from
    /// an absent one.
    /// </summary>
    private bool hasTime;
    private uint time_;
    public bool HasTime {
      get { return hasTime; }
    }
    [global::System.CLSCompliant(false)]
    public uint Time {
      get { return time_; }
    }

    public const int VoltFieldNumber = 2;
    private bool hasVolt;
    private float volt_;
    public bool HasVolt {
      get { return hasVolt; }
    }
    public float Volt {
      get { return volt_; }
    }

    /// <summary>
    /// Nothing is required, so any instance reports itself complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Primes the size cache; the return value is ignored.
      CalcSerializedSize();
      string[] field_names = _tProtoChgDchgStartVoltRateFieldNames;
      // Writes Time then Volt, each only when present, followed by the preserved unknown fields.
      if (hasTime) {
        output.WriteUInt32(1, field_names[0], Time);
      }
      if (hasVolt) {
        output.WriteFloat(2, field_names[1], Volt);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// The sentinel -1 marks the cache empty. Once filled it is never recomputed in this class, so
    /// it assumes the fields stay fixed from then on.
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
    /// Example: Time 100 costs 1 tag byte plus 1 varint byte, and Volt costs 1 tag byte plus 4
    /// bytes, giving 7 with both set. Time 200 needs two varint bytes and gives 8, and an empty
    /// message gives 0 plus its unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Time);
      }
      if (hasVolt) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, Volt);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// All ParseFrom forms funnel into a new Builder, a full MergeFrom and BuildParsed. The
    /// registry variants only add extension lookup for unknown fields.
    /// </summary>
    public static TProtoChgDchgStartVoltRate ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoChgDchgStartVoltRate ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoChgDchgStartVoltRate ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoChgDchgStartVoltRate ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoChgDchgStartVoltRate ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoChgDchgStartVoltRate ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoChgDchgStartVoltRate ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoChgDchgStartVoltRate ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Expects a varint byte count before the message and stops after that many bytes, so it can be
    /// called repeatedly on a stream of messages.
    /// </summary>
    public static TProtoChgDchgStartVoltRate ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoChgDchgStartVoltRate ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns this unchanged; the Builder's resultIsReadOnly flag is what protects a built
    /// message.
    /// </summary>
    private TProtoChgDchgStartVoltRate MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoChgDchgStartVoltRate prototype) {
      return new Builder(prototype);
    }

    private TProtoChgDchgStartVoltRate() { }
    /// <summary>
    /// Touching StepInfo.Descriptor runs StepInfo's static setup, which the descriptor and
    /// accessor-table properties above rely on.
    /// </summary>
    static TProtoChgDchgStartVoltRate() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoChgDchgStartVoltRate, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// No copy yet: the shared default stands in until PrepareBuilder replaces it.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoChgDchgStartVoltRate cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// While true, result must not be written. It may be the default, a prototype passed in, or a
      /// message already built.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoChgDchgStartVoltRate result;

      /// <summary>
      /// Makes result private to this builder on the first write. resultIsReadOnly is set false
      /// before MergeFrom, so MergeFrom's own PrepareBuilder call passes straight through instead
      /// of recursing.
      /// </summary>
      private TProtoChgDchgStartVoltRate PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoChgDchgStartVoltRate original = result;
          result = new TProtoChgDchgStartVoltRate();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoChgDchgStartVoltRate MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default instead of clearing fields, so a message already built
      /// from this builder keeps its values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Sharing is fine while the result is read-only. A writable result is merged into a new
      /// builder so the clone and this builder change independently.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoChgDchgStartVoltRate.Descriptor; }
      }

      public override TProtoChgDchgStartVoltRate DefaultInstanceForType {
        get { return TProtoChgDchgStartVoltRate.DefaultInstance; }
      }

      /// <summary>
      /// After this call the builder treats result as shared, so further edits copy it and the
      /// message returned here stays as it is.
      /// </summary>
      public override TProtoChgDchgStartVoltRate BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoChgDchgStartVoltRate) {
          return MergeFrom((TProtoChgDchgStartVoltRate) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoChgDchgStartVoltRate other) {
        // There is nothing to merge from the default, and returning early avoids a needless copy.
        if (other == TProtoChgDchgStartVoltRate.DefaultInstance) return this;
        PrepareBuilder();
        // Set fields in other win, and fields other lacks are left alone. Merging Volt 3.2 into a
        // builder holding Time 10 gives Time 10 and Volt 3.2.
        if (other.HasTime) {
          Time = other.Time;
        }
        if (other.HasVolt) {
          Volt = other.Volt;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Each loop reads one tag. Known tags fill result directly and everything else is kept as
      /// unknown fields; the loop ends at the end of input or at an end-group tag.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-based readers report tag 0 plus a field name. A match in the sorted name array
          // supplies the real tag; otherwise the named value is stored as unknown.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoChgDchgStartVoltRateFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoChgDchgStartVoltRateFieldTags[field_ordinal];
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
              // Zero is never a valid tag, so this input is rejected.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Reaching an end-group tag means this message was nested as a group, so parsing
              // stops and the enclosing reader continues.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Created on first need from the current unknown fields, so earlier ones are not
              // lost. Volt sent as a varint (tag 16) would end up here rather than in Volt.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The flag takes the reader's result, so Time is marked set only when a value was
              // read.
              result.hasTime = input.ReadUInt32(ref result.time_);
              break;
            }
            case 21: {
              result.hasVolt = input.ReadFloat(ref result.volt_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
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
        // Ensures a private copy exists before the write.
        PrepareBuilder();
        result.hasTime = true;
        result.time_ = value;
        return this;
      }
      /// <summary>
      /// Zeroes the value along with the flag, so Time reads 0 and is not serialized.
      /// </summary>
      public Builder ClearTime() {
        PrepareBuilder();
        result.hasTime = false;
        result.time_ = 0;
        return this;
      }

      public bool HasVolt {
        get { return result.hasVolt; }
      }
      public float Volt {
        get { return result.Volt; }
        set { SetVolt(value); }
      }
      public Builder SetVolt(float value) {
        PrepareBuilder();
        result.hasVolt = true;
        result.volt_ = value;
        return this;
      }
      public Builder ClearVolt() {
        PrepareBuilder();
        result.hasVolt = false;
        result.volt_ = 0F;
        return this;
      }

    }
  }

}

#endregion Designer generated code
