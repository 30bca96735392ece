// Written in the style of the protobuf-csharp-port classes beside it (message TRespReserveGet of ChlCtrl.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespReserveGet : pb::GeneratedMessage<TRespReserveGet, TRespReserveGet.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message that every new or cleared Builder starts from. MergeFrom skips it by
    /// reference comparison.
    /// </summary>
    private static readonly TRespReserveGet defaultInstance = new TRespReserveGet().MakeReadOnly();
    /// <summary>
    /// Names must stay in ordinal order because MergeFrom looks them up with a binary search. Here
    /// "ChNo" &lt; "StepReserve" &lt; "TimeOut".
    /// </summary>
    private static readonly string[] _tRespReserveGetFieldNames = new string[] { "ChNo", "StepReserve", "TimeOut" };
    /// <summary>
    /// Tags parallel to the names, computed as field number shifted left by 3, plus the wire type.
    /// Field 1 as a varint gives 1&lt;&lt;3|0 = 8. Field 2 as a length-delimited message gives
    /// 2&lt;&lt;3|2 = 18. Field 3 as a varint gives 3&lt;&lt;3|0 = 24.
    /// </summary>
    private static readonly uint[] _tRespReserveGetFieldTags = new uint[] { 8, 18, 24 };
    public static TRespReserveGet DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespReserveGet DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespReserveGet ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.ChlCtrl.internal__static_SELNEVEX_TRespReserveGet__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespReserveGet, TRespReserveGet.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.ChlCtrl.internal__static_SELNEVEX_TRespReserveGet__FieldAccessorTable; }
    }

    /// <summary>
    /// A separate has-flag lets an explicit 0 be told apart from an absent field. Only fields whose
    /// flag is set are written or merged.
    /// </summary>
    public const int ChNoFieldNumber = 1;
    private bool hasChNo;
    private uint chNo_;
    public bool HasChNo {
      get { return hasChNo; }
    }
    [global::System.CLSCompliant(false)]
    public uint ChNo {
      get { return chNo_; }
    }

    public const int StepReserveFieldNumber = 2;
    private bool hasStepReserve;
    private global::SELNEVEX.TProtoStepReserve stepReserve_;
    public bool HasStepReserve {
      get { return hasStepReserve; }
    }
    /// <summary>
    /// Never returns null. When the field is unset or cleared, it returns the shared empty
    /// TProtoStepReserve, so HasStepReserve is the only way to tell whether the field was set.
    /// </summary>
    public global::SELNEVEX.TProtoStepReserve StepReserve {
      get { return stepReserve_ ?? global::SELNEVEX.TProtoStepReserve.DefaultInstance; }
    }

    public const int TimeOutFieldNumber = 3;
    private bool hasTimeOut;
    private uint timeOut_;
    public bool HasTimeOut {
      get { return hasTimeOut; }
    }
    [global::System.CLSCompliant(false)]
    public uint TimeOut {
      get { return timeOut_; }
    }

    /// <summary>
    /// No field is required, so this returns true without checking the nested StepReserve.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes the set fields in field-number order, followed by any unknown fields. Unset fields
    /// produce no bytes at all.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tRespReserveGetFieldNames;
      if (hasChNo) {
        output.WriteUInt32(1, field_names[0], ChNo);
      }
      if (hasStepReserve) {
        output.WriteMessage(2, field_names[1], StepReserve);
      }
      if (hasTimeOut) {
        output.WriteUInt32(3, field_names[2], TimeOut);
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
    /// Each set field adds its tag size plus its value size. For example, ChNo = 5 adds 1 tag byte
    /// plus 1 varint byte, which is 2. TimeOut = 300 adds 1 tag byte plus 2 varint bytes, which is
    /// 3. The message then totals 5 bytes plus any unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasChNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ChNo);
      }
      if (hasStepReserve) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, StepReserve);
      }
      if (hasTimeOut) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, TimeOut);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TRespReserveGet ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespReserveGet ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespReserveGet ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespReserveGet ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespReserveGet ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespReserveGet ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespReserveGet ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespReserveGet ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespReserveGet ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TRespReserveGet ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same object. Immutability depends on the Builder setting resultIsReadOnly and
    /// copying before any write.
    /// </summary>
    private TRespReserveGet MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TRespReserveGet prototype) {
      return new Builder(prototype);
    }

    private TRespReserveGet() { }
    /// <summary>
    /// Forces the ChlCtrl file descriptor to initialize before this type's descriptor or accessor
    /// table is used.
    /// </summary>
    static TRespReserveGet() {
      object.ReferenceEquals(global::SELNEVEX.ChlCtrl.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespReserveGet, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TRespReserveGet cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TRespReserveGet result;

      /// <summary>
      /// Copy-on-write: swaps a shared, read-only result for a private copy before any change. The
      /// flag is cleared before MergeFrom, which calls back into this method, so the call does not
      /// recurse.
      /// </summary>
      private TRespReserveGet PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespReserveGet original = result;
          result = new TRespReserveGet();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base class reaches the result through this property, so it always gets the private,
      /// writable copy.
      /// </summary>
      protected override TRespReserveGet MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared between the two builders. A result still being edited is
      /// merged into a new builder instead, so the two builders stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TRespReserveGet.Descriptor; }
      }

      public override TRespReserveGet DefaultInstanceForType {
        get { return TRespReserveGet.DefaultInstance; }
      }

      /// <summary>
      /// Seals the current result and returns it as is. Later setters on this builder copy it
      /// first, through PrepareBuilder.
      /// </summary>
      public override TRespReserveGet BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespReserveGet) {
          return MergeFrom((TRespReserveGet) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalar fields that are set in other overwrite the values here. StepReserve is merged field
      /// by field through MergeStepReserve. Fields that are unset in other leave the current values
      /// untouched.
      /// </summary>
      public override Builder MergeFrom(TRespReserveGet other) {
        if (other == TRespReserveGet.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasChNo) {
          ChNo = other.ChNo;
        }
        if (other.HasStepReserve) {
          MergeStepReserve(other.StepReserve);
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
      /// PrepareBuilder runs first because the cases below write straight into result's fields. The
      /// default section sits ahead of the numbered cases in the source, but C# still chooses by
      /// value. Tags that match no known field, apart from 0 and end-group, are kept as unknown
      /// fields instead of being dropped.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespReserveGetFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespReserveGetFieldTags[field_ordinal];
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
              // The has-flag takes whatever ReadUInt32 returns, so a failed read leaves the field
              // marked unset.
              result.hasChNo = input.ReadUInt32(ref result.chNo_);
              break;
            }
            case 18: {
              // If StepReserve already holds a value, that value is loaded first and the new bytes
              // are merged onto it. A second occurrence of field 2 therefore combines with the
              // first instead of replacing it.
              global::SELNEVEX.TProtoStepReserve.Builder subBuilder = global::SELNEVEX.TProtoStepReserve.CreateBuilder();
              if (result.hasStepReserve) {
                subBuilder.MergeFrom(StepReserve);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial skips any completeness check on the nested message. Assigning it goes
              // through SetStepReserve, which rejects null and sets the has-flag.
              StepReserve = subBuilder.BuildPartial();
              break;
            }
            case 24: {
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

      /// <summary>
      /// Reads the result directly without PrepareBuilder, because a read needs no private copy.
      /// </summary>
      public bool HasChNo {
        get { return result.hasChNo; }
      }
      [global::System.CLSCompliant(false)]
      public uint ChNo {
        get { return result.ChNo; }
        set { SetChNo(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChNo(uint value) {
        PrepareBuilder();
        result.hasChNo = true;
        result.chNo_ = value;
        return this;
      }
      /// <summary>
      /// Clears the flag and resets the value to 0, so the field is neither written nor merged.
      /// </summary>
      public Builder ClearChNo() {
        PrepareBuilder();
        result.hasChNo = false;
        result.chNo_ = 0;
        return this;
      }

      public bool HasStepReserve {
       get { return result.hasStepReserve; }
      }
      public global::SELNEVEX.TProtoStepReserve StepReserve {
        get { return result.StepReserve; }
        set { SetStepReserve(value); }
      }
      /// <summary>
      /// A null value throws. The message is stored by reference, replacing any earlier value
      /// rather than merging with it.
      /// </summary>
      public Builder SetStepReserve(global::SELNEVEX.TProtoStepReserve value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepReserve = true;
        result.stepReserve_ = value;
        return this;
      }
      /// <summary>
      /// A null builder throws. Build runs at this call, and its result replaces any earlier value.
      /// </summary>
      public Builder SetStepReserve(global::SELNEVEX.TProtoStepReserve.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStepReserve = true;
        result.stepReserve_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If a non-default value is already present, value is merged onto a copy of it. For example,
      /// an existing value with one field set, merged with a value that has another field set, ends
      /// up with both fields set. If no value is present, or the present one is the shared default,
      /// value simply replaces it.
      /// </summary>
      public Builder MergeStepReserve(global::SELNEVEX.TProtoStepReserve value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStepReserve &&
            result.stepReserve_ != global::SELNEVEX.TProtoStepReserve.DefaultInstance) {
            result.stepReserve_ = global::SELNEVEX.TProtoStepReserve.CreateBuilder(result.stepReserve_).MergeFrom(value).BuildPartial();
        } else {
          result.stepReserve_ = value;
        }
        result.hasStepReserve = true;
        return this;
      }
      /// <summary>
      /// The stored reference becomes null, so the StepReserve getter returns the shared empty
      /// instance again.
      /// </summary>
      public Builder ClearStepReserve() {
        PrepareBuilder();
        result.hasStepReserve = false;
        result.stepReserve_ = null;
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
      /// Clears the flag and resets the value to 0. TimeOut is then left out of WriteTo and
      /// CalcSerializedSize, and MergeFrom does not copy it.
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
