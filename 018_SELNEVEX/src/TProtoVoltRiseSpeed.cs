// Written in the style of the protobuf-csharp-port classes beside it (message TProtoVoltRiseSpeed of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoVoltRiseSpeed : pb::GeneratedMessage<TProtoVoltRiseSpeed, TProtoVoltRiseSpeed.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message with no Has flag set, used as the starting point of new and cleared
    /// builders.
    /// </summary>
    private static readonly TProtoVoltRiseSpeed defaultInstance = new TProtoVoltRiseSpeed().MakeReadOnly();
    /// <summary>
    /// Names are in ordinal order (E &lt; R &lt; S) for the BinarySearch in MergeFrom. WriteTo uses
    /// index 2 for StartCap (field 1), 0 for EndCap and 1 for RiseValue.
    /// </summary>
    private static readonly string[] _tProtoVoltRiseSpeedFieldNames = new string[] { "EndCap", "RiseValue", "StartCap" };
    /// <summary>
    /// Tags parallel to the names, all fixed32 (wire type 5): 21 is field 2, 29 is field 3 and 13
    /// is field 1. Reordering one array alone would attach a name to the wrong field.
    /// </summary>
    private static readonly uint[] _tProtoVoltRiseSpeedFieldTags = new uint[] { 21, 29, 13 };
    public static TProtoVoltRiseSpeed DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoVoltRiseSpeed DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoVoltRiseSpeed ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor and accessor table are static fields of StepInfo, set up through the static
    /// constructor below.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoVoltRiseSpeed__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoVoltRiseSpeed, TProtoVoltRiseSpeed.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoVoltRiseSpeed__FieldAccessorTable; }
    }

    /// <summary>
    /// Each float has its own Has flag, so an explicit 0 is written while an unset field is not.
    /// The three values are stored independently; nothing here relates RiseValue to StartCap or
    /// EndCap.
    /// </summary>
    public const int StartCapFieldNumber = 1;
    private bool hasStartCap;
    private float startCap_;
    public bool HasStartCap {
      get { return hasStartCap; }
    }
    public float StartCap {
      get { return startCap_; }
    }

    public const int EndCapFieldNumber = 2;
    private bool hasEndCap;
    private float endCap_;
    public bool HasEndCap {
      get { return hasEndCap; }
    }
    public float EndCap {
      get { return endCap_; }
    }

    public const int RiseValueFieldNumber = 3;
    private bool hasRiseValue;
    private float riseValue_;
    public bool HasRiseValue {
      get { return hasRiseValue; }
    }
    public float RiseValue {
      get { return riseValue_; }
    }

    /// <summary>
    /// No field is required, so the message is complete with any fields set.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Present fields are written in field-number order, followed by the unknown fields kept from
    /// parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size before writing; the return value is not used in this method.
      CalcSerializedSize();
      string[] field_names = _tProtoVoltRiseSpeedFieldNames;
      if (hasStartCap) {
        output.WriteFloat(1, field_names[2], StartCap);
      }
      if (hasEndCap) {
        output.WriteFloat(2, field_names[0], EndCap);
      }
      if (hasRiseValue) {
        output.WriteFloat(3, field_names[1], RiseValue);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 stands for "not computed". The first calculation stores the size for later calls.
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
    /// Every present float costs a fixed 1 tag byte plus 4 bytes, whatever its value. All three set
    /// gives 15 bytes, and only StartCap gives 5, before unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasStartCap) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, StartCap);
      }
      if (hasEndCap) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, EndCap);
      }
      if (hasRiseValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, RiseValue);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload merges the input into a fresh builder and builds from it.
    /// </summary>
    public static TProtoVoltRiseSpeed ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoVoltRiseSpeed ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoVoltRiseSpeed ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoVoltRiseSpeed ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoVoltRiseSpeed ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoVoltRiseSpeed ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoVoltRiseSpeed ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoVoltRiseSpeed ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Expects a varint length before the message, so several messages can be read from one stream
    /// in turn.
    /// </summary>
    public static TProtoVoltRiseSpeed ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoVoltRiseSpeed ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same object; read-only state lives in the builder's resultIsReadOnly flag.
    /// </summary>
    private TProtoVoltRiseSpeed MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoVoltRiseSpeed prototype) {
      return new Builder(prototype);
    }

    private TProtoVoltRiseSpeed() { }
    /// <summary>
    /// Reading StepInfo.Descriptor triggers StepInfo's static initialization before the descriptor
    /// fields are read; the comparison result is ignored.
    /// </summary>
    static TProtoVoltRiseSpeed() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoVoltRiseSpeed, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Shares DefaultInstance read-only until a field is first set.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Keeps a reference to the prototype; the first change copies it, so the prototype is not
      /// modified.
      /// </summary>
      internal Builder(TProtoVoltRiseSpeed cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may also be referenced outside this builder, such as the default
      /// instance or a built message.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoVoltRiseSpeed result;

      /// <summary>
      /// Replaces a shared result with a new instance holding the same fields. Clearing the flag
      /// before MergeFrom matters, because MergeFrom calls PrepareBuilder again.
      /// </summary>
      private TProtoVoltRiseSpeed PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoVoltRiseSpeed original = result;
          result = new TProtoVoltRiseSpeed();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base builder gets the message through here, so it always works on this builder's own
      /// copy.
      /// </summary>
      protected override TProtoVoltRiseSpeed MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets by pointing at the default instance, leaving earlier built messages untouched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Shares a read-only result with the clone, but copies a writable one so the builders stay
      /// independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoVoltRiseSpeed.Descriptor; }
      }

      public override TProtoVoltRiseSpeed DefaultInstanceForType {
        get { return TProtoVoltRiseSpeed.DefaultInstance; }
      }

      /// <summary>
      /// Returns result and marks it read-only, so later setters copy instead of changing the
      /// returned message.
      /// </summary>
      public override TProtoVoltRiseSpeed BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Any other message type is merged by the base builder.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoVoltRiseSpeed) {
          return MergeFrom((TProtoVoltRiseSpeed) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Overwrites only fields that other has set and combines unknown fields. For example,
      /// StartCap 1 here and only EndCap 3 in other give StartCap 1 and EndCap 3. Merging the
      /// default instance returns without copying.
      /// </summary>
      public override Builder MergeFrom(TProtoVoltRiseSpeed other) {
        if (other == TProtoVoltRiseSpeed.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasStartCap) {
          StartCap = other.StartCap;
        }
        if (other.HasEndCap) {
          EndCap = other.EndCap;
        }
        if (other.HasRiseValue) {
          RiseValue = other.RiseValue;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads until the input ends or an end-group tag, last value winning for a repeated field.
      /// Unknown fields go to a lazily created builder that is stored on each exit.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // For readers that report names with tag 0, the name is translated to its wire tag via
          // the sorted tables. A name that is not found is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoVoltRiseSpeedFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoVoltRiseSpeedFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 names no field and is rejected.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Finishes this message when it is read as a group inside an outer message.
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
            // Each float is read as fixed32 straight into result, with the flag set from the read
            // call's return value.
            case 13: {
              result.hasStartCap = input.ReadFloat(ref result.startCap_);
              break;
            }
            case 21: {
              result.hasEndCap = input.ReadFloat(ref result.endCap_);
              break;
            }
            case 29: {
              result.hasRiseValue = input.ReadFloat(ref result.riseValue_);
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
      /// Getters read result without copying.
      /// </summary>
      public bool HasStartCap {
        get { return result.hasStartCap; }
      }
      public float StartCap {
        get { return result.StartCap; }
        set { SetStartCap(value); }
      }
      /// <summary>
      /// Calls PrepareBuilder first so a shared or built message is never changed.
      /// </summary>
      public Builder SetStartCap(float value) {
        PrepareBuilder();
        result.hasStartCap = true;
        result.startCap_ = value;
        return this;
      }
      /// <summary>
      /// Clears the flag and zeroes the value, so StartCap is omitted from output and the size.
      /// </summary>
      public Builder ClearStartCap() {
        PrepareBuilder();
        result.hasStartCap = false;
        result.startCap_ = 0F;
        return this;
      }

      public bool HasEndCap {
        get { return result.hasEndCap; }
      }
      public float EndCap {
        get { return result.EndCap; }
        set { SetEndCap(value); }
      }
      public Builder SetEndCap(float value) {
        PrepareBuilder();
        result.hasEndCap = true;
        result.endCap_ = value;
        return this;
      }
      public Builder ClearEndCap() {
        PrepareBuilder();
        result.hasEndCap = false;
        result.endCap_ = 0F;
        return this;
      }

      public bool HasRiseValue {
        get { return result.hasRiseValue; }
      }
      public float RiseValue {
        get { return result.RiseValue; }
        set { SetRiseValue(value); }
      }
      public Builder SetRiseValue(float value) {
        PrepareBuilder();
        result.hasRiseValue = true;
        result.riseValue_ = value;
        return this;
      }
      /// <summary>
      /// Clears the flag and zeroes the value, so RiseValue is omitted from output and the size.
      /// </summary>
      public Builder ClearRiseValue() {
        PrepareBuilder();
        result.hasRiseValue = false;
        result.riseValue_ = 0F;
        return this;
      }

    }
  }

}

#endregion Designer generated code
