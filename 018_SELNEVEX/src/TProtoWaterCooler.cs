// Written in the style of the protobuf-csharp-port classes beside it (message TProtoWaterCooler of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoWaterCooler : pb::GeneratedMessage<TProtoWaterCooler, TProtoWaterCooler.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message with neither field set; every new or cleared Builder points at it until
    /// the first change, so each ParseFrom also starts from it.
    /// </summary>
    private static readonly TProtoWaterCooler defaultInstance = new TProtoWaterCooler().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sorted order for the binary search in the stream-reading MergeFrom, and
    /// paired by position with the tag array below, so a new field goes into both arrays at the
    /// same sorted position.
    /// </summary>
    private static readonly string[] _tProtoWaterCoolerFieldNames = new string[] { "Flow", "Temp" };
    /// <summary>
    /// Each tag is the field number shifted left three bits plus wire type 5 (fixed 32-bit float):
    /// Flow is 2*8+5 = 21 and Temp is 1*8+5 = 13.
    /// </summary>
    private static readonly uint[] _tProtoWaterCoolerFieldTags = new uint[] { 21, 13 };
    public static TProtoWaterCooler DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoWaterCooler DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoWaterCooler ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoWaterCooler__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoWaterCooler, TProtoWaterCooler.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoWaterCooler__FieldAccessorTable; }
    }

    public const int TempFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value, so a Temp explicitly set to 0 is still written,
    /// while an unset Temp reads as 0 and is skipped.
    /// </summary>
    private bool hasTemp;
    private float temp_;
    public bool HasTemp {
      get { return hasTemp; }
    }
    public float Temp {
      get { return temp_; }
    }

    public const int FlowFieldNumber = 2;
    private bool hasFlow;
    private float flow_;
    public bool HasFlow {
      get { return hasFlow; }
    }
    public float Flow {
      get { return flow_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes Temp before Flow in field-number order. Because field_names is sorted, index 1 is
    /// "Temp" and index 0 is "Flow". Unset fields emit nothing, and unknown fields read earlier are
    /// written back after them.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing so later SerializedSize reads return at once; the
      // returned value is not needed here.
      CalcSerializedSize();
      string[] field_names = _tProtoWaterCoolerFieldNames;
      if (hasTemp) {
        output.WriteFloat(1, field_names[1], Temp);
      }
      if (hasFlow) {
        output.WriteFloat(2, field_names[0], Flow);
      }
      UnknownFields.WriteTo(output);
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Adds tag plus payload for each set field, then the unknown fields, and caches the sum. With
    /// both fields set each float costs one tag byte plus four data bytes, so the total is 5 + 5 =
    /// 10 plus any unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasTemp) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, Temp);
      }
      if (hasFlow) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, Flow);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TProtoWaterCooler ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoWaterCooler ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoWaterCooler ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoWaterCooler ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoWaterCooler ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoWaterCooler ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoWaterCooler ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoWaterCooler ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first and then only that many bytes, so several messages can follow
    /// one another on one stream.
    /// </summary>
    public static TProtoWaterCooler ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoWaterCooler ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Nothing needs freezing here because the message has only scalar fields.
    /// </summary>
    private TProtoWaterCooler MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoWaterCooler prototype) {
      return new Builder(prototype);
    }

    private TProtoWaterCooler() { }
    /// <summary>
    /// Reading StepInfo.Descriptor makes StepInfo's static setup run before this type is used, so
    /// Descriptor and the accessor table exist; the comparison result is discarded.
    /// </summary>
    static TProtoWaterCooler() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoWaterCooler, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Shares the default instance; nothing is copied until a setter or merge calls
      /// PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoWaterCooler cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with other code (the default instance, a prototype or an
      /// already built message) and so must not be written to.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoWaterCooler result;

      /// <summary>
      /// Copy-on-write: the first change after construction, Clear or a build swaps in a fresh
      /// private message and merges the old contents into it.
      /// </summary>
      private TProtoWaterCooler PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoWaterCooler original = result;
          result = new TProtoWaterCooler();
          // The flag must drop before MergeFrom, because MergeFrom calls PrepareBuilder again and
          // would otherwise copy endlessly.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoWaterCooler MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the clone as well; a private one is copied by merging,
      /// so the two builders never write to the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoWaterCooler.Descriptor; }
      }

      public override TProtoWaterCooler DefaultInstanceForType {
        get { return TProtoWaterCooler.DefaultInstance; }
      }

      /// <summary>
      /// After handing out result, the builder treats it as read-only again, so any later change
      /// copies first and the returned message stays as it was.
      /// </summary>
      public override TProtoWaterCooler BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoWaterCooler) {
          return MergeFrom((TProtoWaterCooler) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoWaterCooler other) {
        if (other == TProtoWaterCooler.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields that other has set overwrite this builder's values; fields unset in other
        // leave the current values in place.
        if (other.HasTemp) {
          Temp = other.Temp;
        }
        if (other.HasFlow) {
          Flow = other.Flow;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends and fills result in place. Unrecognised fields go into an
      /// unknown-field set that is created only when the first one appears.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // When ReadTag reports tag 0 with a field name, the name is mapped to its tag by binary
          // search; a name that matches nothing is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoWaterCoolerFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoWaterCoolerFieldTags[field_ordinal];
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
              // A zero tag with no name is not a valid field, so reading stops with an error.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside a larger one,
              // leaving the rest of the input to the caller.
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
              // ReadFloat fills temp_ through ref, and its result becomes the presence flag; a
              // repeated tag overwrites, so the last value read wins.
              result.hasTemp = input.ReadFloat(ref result.temp_);
              break;
            }
            case 21: {
              result.hasFlow = input.ReadFloat(ref result.flow_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasTemp {
        get { return result.hasTemp; }
      }
      public float Temp {
        get { return result.Temp; }
        set { SetTemp(value); }
      }
      public Builder SetTemp(float value) {
        PrepareBuilder();
        result.hasTemp = true;
        result.temp_ = value;
        return this;
      }
      /// <summary>
      /// Clears both the flag and the value, so HasTemp is false and Temp reads 0 again.
      /// </summary>
      public Builder ClearTemp() {
        PrepareBuilder();
        result.hasTemp = false;
        result.temp_ = 0F;
        return this;
      }

      public bool HasFlow {
        get { return result.hasFlow; }
      }
      public float Flow {
        get { return result.Flow; }
        set { SetFlow(value); }
      }
      public Builder SetFlow(float value) {
        PrepareBuilder();
        result.hasFlow = true;
        result.flow_ = value;
        return this;
      }
      public Builder ClearFlow() {
        PrepareBuilder();
        result.hasFlow = false;
        result.flow_ = 0F;
        return this;
      }

    }
  }

}

#endregion Designer generated code
