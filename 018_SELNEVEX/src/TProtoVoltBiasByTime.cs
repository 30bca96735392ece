// Written in the style of the protobuf-csharp-port classes beside it (message TProtoVoltBiasByTime of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoVoltBiasByTime : pb::GeneratedMessage<TProtoVoltBiasByTime, TProtoVoltBiasByTime.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message that builders start from. MergeFrom compares against it by reference
    /// and returns early.
    /// </summary>
    private static readonly TProtoVoltBiasByTime defaultInstance = new TProtoVoltBiasByTime().MakeReadOnly();
    /// <summary>
    /// Names are in ordinal order for the BinarySearch in the parser. "Bias" sorts before "Time",
    /// so index order is the reverse of field-number order.
    /// </summary>
    private static readonly string[] _tProtoVoltBiasByTimeFieldNames = new string[] { "Bias", "Time" };
    /// <summary>
    /// Tags match the names by index. Bias is field 2 with wire type 5 (fixed 32-bit, used for
    /// float): (2 &lt;&lt; 3) | 5 = 21. Time is field 1 varint: (1 &lt;&lt; 3) | 0 = 8.
    /// </summary>
    private static readonly uint[] _tProtoVoltBiasByTimeFieldTags = new uint[] { 21, 8 };
    public static TProtoVoltBiasByTime DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoVoltBiasByTime DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoVoltBiasByTime ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoVoltBiasByTime__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoVoltBiasByTime, TProtoVoltBiasByTime.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoVoltBiasByTime__FieldAccessorTable; }
    }

    public const int TimeFieldNumber = 1;
    private bool hasTime;
    private uint time_;
    public bool HasTime {
      get { return hasTime; }
    }
    [global::System.CLSCompliant(false)]
    public uint Time {
      get { return time_; }
    }

    public const int BiasFieldNumber = 2;
    private bool hasBias;
    /// <summary>
    /// The presence flag lets an explicitly set 0F be serialized, while an unset Bias is omitted.
    /// </summary>
    private float bias_;
    public bool HasBias {
      get { return hasBias; }
    }
    public float Bias {
      get { return bias_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // The size is computed here only to fill memoizedSerializedSize before writing. The returned
      // value is discarded.
      CalcSerializedSize();
      string[] field_names = _tProtoVoltBiasByTimeFieldNames;
      if (hasTime) {
        // Names are picked from the sorted array, so Time uses index 1 and Bias index 0, even
        // though Time is written first as field 1.
        output.WriteUInt32(1, field_names[1], Time);
      }
      if (hasBias) {
        output.WriteFloat(2, field_names[0], Bias);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. The cache is never reset in this class, so it
    /// assumes the fields do not change after the first size query.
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
      if (hasTime) {
        // A present uint32 costs a one-byte tag plus a 1 to 5 byte varint. For example, Time =
        // 1000 takes 1 + 2 = 3 bytes.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Time);
      }
      if (hasBias) {
        // A float is fixed width, so a present Bias always adds 1 tag byte + 4 = 5 bytes, whatever
        // its value.
        size += pb::CodedOutputStream.ComputeFloatSize(2, Bias);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload creates a fresh builder, merges the input and returns BuildParsed.
    /// The delimited variants read a length prefix first, so consecutive messages can share one
    /// stream.
    /// </summary>
    public static TProtoVoltBiasByTime ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoVoltBiasByTime ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoVoltBiasByTime ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoVoltBiasByTime ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoVoltBiasByTime ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoVoltBiasByTime ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoVoltBiasByTime ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoVoltBiasByTime ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoVoltBiasByTime ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoVoltBiasByTime ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the instance unchanged. Read-only state is tracked by the builder's resultIsReadOnly
    /// flag.
    /// </summary>
    private TProtoVoltBiasByTime MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoVoltBiasByTime prototype) {
      return new Builder(prototype);
    }

    private TProtoVoltBiasByTime() { }
    /// <summary>
    /// Touching StepInfo.Descriptor runs that class's static initialiser. That way Descriptor and
    /// InternalFieldAccessors have values before first use.
    /// </summary>
    static TProtoVoltBiasByTime() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoVoltBiasByTime, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoVoltBiasByTime cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When true, result may be shared with the default instance, a prototype or a message
      /// already returned, and it must be copied before writing.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoVoltBiasByTime result;

      /// <summary>
      /// Every mutator calls this copy-on-write step first. A shared result is replaced by a new
      /// instance filled through MergeFrom, so messages already handed out stay unchanged.
      /// </summary>
      private TProtoVoltBiasByTime PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoVoltBiasByTime original = result;
          result = new TProtoVoltBiasByTime();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        // Always true, since the message's IsInitialized has no required fields to check.
        get { return result.IsInitialized; }
      }

      protected override TProtoVoltBiasByTime MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be reused by the clone. A private one is copied so that two builders
      /// never modify the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoVoltBiasByTime.Descriptor; }
      }

      public override TProtoVoltBiasByTime DefaultInstanceForType {
        get { return TProtoVoltBiasByTime.DefaultInstance; }
      }

      /// <summary>
      /// After the result is returned it is flagged as shared. A later SetTime or SetBias on this
      /// builder then copies it rather than changing the returned message.
      /// </summary>
      public override TProtoVoltBiasByTime BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // Messages of another type go to the base class's generic merge.
        if (other is TProtoVoltBiasByTime) {
          return MergeFrom((TProtoVoltBiasByTime) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoVoltBiasByTime other) {
        // Merging the empty default changes nothing, so it returns before PrepareBuilder copies
        // anything.
        if (other == TProtoVoltBiasByTime.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields present in other overwrite. For example, merging {Bias=0.5} into {Time=10,
        // Bias=1.0} gives {Time=10, Bias=0.5}.
        if (other.HasTime) {
          Time = other.Time;
        }
        if (other.HasBias) {
          Bias = other.Bias;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Allocated lazily on the first unrecognised field, starting from the unknown fields
        // already held.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a field name comes from a name-keyed reader. It is translated to the
          // numeric tag, so the switch below handles it like wire input.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoVoltBiasByTimeFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoVoltBiasByTimeFieldTags[field_ordinal];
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
              // A zero tag without a name is invalid and aborts parsing.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it was read as a group. The remaining
              // input belongs to the caller.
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
              // The read result doubles as the presence flag. If the tag appears twice, the later
              // value wins.
              result.hasTime = input.ReadUInt32(ref result.time_);
              break;
            }
            case 21: {
              // Case 21 reads a little-endian 32-bit float. A Bias sent under another wire type
              // ends up in the default branch as an unknown field.
              result.hasBias = input.ReadFloat(ref result.bias_);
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
        // The setter goes through SetTime so PrepareBuilder runs before the write.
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
        // Clearing resets both the flag and the value, so the field reads 0 and is not serialized.
        result.time_ = 0;
        return this;
      }

      public bool HasBias {
        get { return result.hasBias; }
      }
      public float Bias {
        get { return result.Bias; }
        set { SetBias(value); }
      }
      public Builder SetBias(float value) {
        PrepareBuilder();
        result.hasBias = true;
        result.bias_ = value;
        return this;
      }
      public Builder ClearBias() {
        PrepareBuilder();
        result.hasBias = false;
        // Bias resets to 0F with its flag cleared, so WriteTo and CalcSerializedSize skip it.
        result.bias_ = 0F;
        return this;
      }

    }
  }

}

#endregion Designer generated code
