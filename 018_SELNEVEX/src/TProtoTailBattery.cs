// Written in the style of the protobuf-csharp-port classes beside it (message TProtoTailBattery of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoTailBattery : pb::GeneratedMessage<TProtoTailBattery, TProtoTailBattery.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Holds two optional unsigned 32-bit counters and converts them to and from protocol buffer
    /// bytes. A nested Builder produces every instance, sharing a message read-only until the first
    /// edit forces a private copy. Both writing and sizing skip a field unless its has-flag is set,
    /// and unrecognised fields are carried through. Unlike nested-message fields, these scalars are
    /// overwritten on merge, so the last value seen wins.
    /// </summary>
    private static readonly TProtoTailBattery defaultInstance = new TProtoTailBattery().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order for the binary search in MergeFrom; the tag array lines up with
    /// it index for index.
    /// </summary>
    private static readonly string[] _tProtoTailBatteryFieldNames = new string[] { "FinishedChlCount", "TimeOut" };
    /// <summary>
    /// Varint fields use wire type 0, so the tags are field number shifted left three bits: 1 gives
    /// 8 and 2 gives 16.
    /// </summary>
    private static readonly uint[] _tProtoTailBatteryFieldTags = new uint[] { 8, 16 };
    public static TProtoTailBattery DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoTailBattery DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoTailBattery ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoTailBattery__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoTailBattery, TProtoTailBattery.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoTailBattery__FieldAccessorTable; }
    }

    public const int FinishedChlCountFieldNumber = 1;
    private bool hasFinishedChlCount;
    /// <summary>
    /// Defaults to 0; the has-flag is what separates "unset" from an explicit 0.
    /// </summary>
    private uint finishedChlCount_;
    public bool HasFinishedChlCount {
      get { return hasFinishedChlCount; }
    }
    /// <summary>
    /// Marked non-CLS-compliant because it exposes uint.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint FinishedChlCount {
      get { return finishedChlCount_; }
    }

    public const int TimeOutFieldNumber = 2;
    private bool hasTimeOut;
    private uint timeOut_;
    public bool HasTimeOut {
      get { return hasTimeOut; }
    }
    [global::System.CLSCompliant(false)]
    public uint TimeOut {
      get { return timeOut_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// A field whose has-flag is set is written even when its value is 0; unknown fields are
    /// appended after the known ones.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoTailBatteryFieldNames;
      if (hasFinishedChlCount) {
        output.WriteUInt32(1, field_names[0], FinishedChlCount);
      }
      if (hasTimeOut) {
        output.WriteUInt32(2, field_names[1], TimeOut);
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
    /// Each present field costs one tag byte plus its varint: FinishedChlCount = 300 gives 1 + 2 =
    /// 3 bytes, while an explicitly set 0 still costs 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasFinishedChlCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, FinishedChlCount);
      }
      if (hasTimeOut) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, TimeOut);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TProtoTailBattery ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoTailBattery ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoTailBattery ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoTailBattery ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoTailBattery ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoTailBattery ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoTailBattery ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoTailBattery ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoTailBattery ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoTailBattery ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the instance unchanged; immutability depends on the builder copying before any edit.
    /// </summary>
    private TProtoTailBattery MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoTailBattery prototype) {
      return new Builder(prototype);
    }

    private TProtoTailBattery() { }
    /// <summary>
    /// Reading StepInfo.Descriptor forces StepInfo's static initialisation before this type's
    /// descriptor is needed.
    /// </summary>
    static TProtoTailBattery() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoTailBattery, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Shares the default instance read-only until PrepareBuilder makes a writable copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoTailBattery cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TProtoTailBattery result;

      /// <summary>
      /// Copy-on-write guard: the flag is cleared before merging the original, so the nested
      /// PrepareBuilder call inside MergeFrom does nothing.
      /// </summary>
      private TProtoTailBattery PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoTailBattery original = result;
          result = new TProtoTailBattery();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoTailBattery MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared; a writable one is copied so that two builders never edit the
      /// same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoTailBattery.Descriptor; }
      }

      public override TProtoTailBattery DefaultInstanceForType {
        get { return TProtoTailBattery.DefaultInstance; }
      }

      /// <summary>
      /// Hands out the result and marks it read-only, so later edits through this builder go to a
      /// new copy.
      /// </summary>
      public override TProtoTailBattery BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoTailBattery) {
          return MergeFrom((TProtoTailBattery) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Present scalars overwrite the current values: if this holds TimeOut 5 and other holds
      /// TimeOut 9, the result is 9; if other lacks TimeOut, 5 stays.
      /// </summary>
      public override Builder MergeFrom(TProtoTailBattery other) {
        if (other == TProtoTailBattery.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasFinishedChlCount) {
          FinishedChlCount = other.FinishedChlCount;
        }
        if (other.HasTimeOut) {
          TimeOut = other.TimeOut;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Same loop as the other messages: named tags are mapped through the sorted arrays, a bare
      /// zero tag throws, an end-group tag returns early, and unknown tags are collected.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoTailBatteryFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoTailBatteryFieldTags[field_ordinal];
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
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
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
              // ReadUInt32 writes straight into the field and its return value becomes the
              // has-flag; a repeated occurrence simply overwrites, so the last value on the wire
              // wins.
              result.hasFinishedChlCount = input.ReadUInt32(ref result.finishedChlCount_);
              break;
            }
            case 16: {
              result.hasTimeOut = input.ReadUInt32(ref result.timeOut_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasFinishedChlCount {
        get { return result.hasFinishedChlCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint FinishedChlCount {
        get { return result.FinishedChlCount; }
        set { SetFinishedChlCount(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFinishedChlCount(uint value) {
        PrepareBuilder();
        result.hasFinishedChlCount = true;
        result.finishedChlCount_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to 0 and marks the field absent, so it is no longer written.
      /// </summary>
      public Builder ClearFinishedChlCount() {
        PrepareBuilder();
        result.hasFinishedChlCount = false;
        result.finishedChlCount_ = 0;
        return this;
      }

      public bool HasTimeOut {
        get { return result.hasTimeOut; }
      }
      [global::System.CLSCompliant(false)]
      public uint TimeOut {
        get { return result.TimeOut; }
        set { SetTimeOut(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTimeOut(uint value) {
        PrepareBuilder();
        result.hasTimeOut = true;
        result.timeOut_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to 0 and marks the field absent, matching ClearFinishedChlCount.
      /// </summary>
      public Builder ClearTimeOut() {
        PrepareBuilder();
        result.hasTimeOut = false;
        result.timeOut_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
