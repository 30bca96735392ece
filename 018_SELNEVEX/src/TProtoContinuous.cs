// Written in the style of the protobuf-csharp-port classes beside it (message TProtoContinuous of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoContinuous : pb::GeneratedMessage<TProtoContinuous, TProtoContinuous.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// The shared empty message with no field set; LiveTime reads as the wrapper's default
    /// instance.
    /// </summary>
    private static readonly TProtoContinuous defaultInstance = new TProtoContinuous().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal order for the binary search in MergeFrom.
    /// _tProtoContinuousFieldTags runs parallel to this array.
    /// </summary>
    private static readonly string[] _tProtoContinuousFieldNames = new string[] { "AbnormalCnt", "ChangeVal", "LiveTime" };
    /// <summary>
    /// Each tag is the field number &lt;&lt; 3 plus the wire type. ChangeVal is field 1 as a 32-bit
    /// fixed float (type 5), giving 13. AbnormalCnt is field 2 as a varint, giving 16. LiveTime is
    /// field 3 as a length-delimited message (type 2), giving 26.
    /// </summary>
    private static readonly uint[] _tProtoContinuousFieldTags = new uint[] { 16, 13, 26 };
    public static TProtoContinuous DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoContinuous DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoContinuous ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // Comes from the static tables in StepInfo, which are set up by the static constructor's
      // read of StepInfo.Descriptor.
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoContinuous__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoContinuous, TProtoContinuous.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoContinuous__FieldAccessorTable; }
    }

    public const int ChangeValFieldNumber = 1;
    private bool hasChangeVal;
    private float changeVal_;
    public bool HasChangeVal {
      get { return hasChangeVal; }
    }
    public float ChangeVal {
      get { return changeVal_; }
    }

    public const int AbnormalCntFieldNumber = 2;
    private bool hasAbnormalCnt;
    private uint abnormalCnt_;
    public bool HasAbnormalCnt {
      get { return hasAbnormalCnt; }
    }
    [global::System.CLSCompliant(false)]
    public uint AbnormalCnt {
      get { return abnormalCnt_; }
    }

    public const int LiveTimeFieldNumber = 3;
    private bool hasLiveTime;
    /// <summary>
    /// Null until set. The has-flag, not the reference, decides whether LiveTime is present.
    /// </summary>
    private global::google.protobuf.UInt32Value liveTime_;
    public bool HasLiveTime {
      get { return hasLiveTime; }
    }
    public global::google.protobuf.UInt32Value LiveTime {
      // Never returns null: an unset field reads as the wrapper's default instance. Use
      // HasLiveTime to tell an unset field from one set to an empty wrapper.
      get { return liveTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before anything is written.
      CalcSerializedSize();
      string[] field_names = _tProtoContinuousFieldNames;
      if (hasChangeVal) {
        // Fields are written in field-number order, with names taken from the sorted array:
        // ChangeVal is index 1, AbnormalCnt index 0 and LiveTime index 2.
        output.WriteFloat(1, field_names[1], ChangeVal);
      }
      if (hasAbnormalCnt) {
        output.WriteUInt32(2, field_names[0], AbnormalCnt);
      }
      if (hasLiveTime) {
        // Written as a length prefix followed by the wrapper's own bytes.
        output.WriteMessage(3, field_names[2], LiveTime);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. Builders copy an instance before changing it once it has been
    /// handed out, so the cached value stays correct.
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
    /// Adds up the size of each set field. Example: ChangeVal alone takes one tag byte plus four
    /// bytes of float, 5 in total. AbnormalCnt = 1 adds two more bytes. LiveTime adds its tag, a
    /// length and the wrapper's own size.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasChangeVal) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, ChangeVal);
      }
      if (hasAbnormalCnt) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, AbnormalCnt);
      }
      if (hasLiveTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, LiveTime);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TProtoContinuous ParseFrom(pb::ByteString data) {
      // Each overload merges the input into a new builder and returns the result of BuildParsed.
      // Fields absent from the input stay unset.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoContinuous ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoContinuous ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoContinuous ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoContinuous ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoContinuous ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoContinuous ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoContinuous ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoContinuous ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a length prefix, then exactly that many bytes as one message.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoContinuous ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged. Read-only status lives in the builder's
    /// resultIsReadOnly flag.
    /// </summary>
    private TProtoContinuous MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoContinuous prototype) {
      return new Builder(prototype);
    }

    private TProtoContinuous() { }
    static TProtoContinuous() {
      // The result is discarded. Reading StepInfo.Descriptor runs StepInfo's static initialisation
      // before the descriptor and accessor tables are used.
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoContinuous, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts on the shared default, read-only, so nothing is allocated until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom. The first change copies it, leaving cloneFrom as it was.
      /// </summary>
      internal Builder(TProtoContinuous cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be visible outside this builder; every write must then go through
      /// PrepareBuilder first.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoContinuous result;

      /// <summary>
      /// Copy-on-write: replaces result with a fresh instance and merges the old one into it. The
      /// flag is cleared first because MergeFrom calls setters that call PrepareBuilder again; with
      /// the flag still set they would keep copying. The LiveTime wrapper is taken over by
      /// reference, not copied.
      /// </summary>
      private TProtoContinuous PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoContinuous original = result;
          result = new TProtoContinuous();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoContinuous MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default; the next change makes a fresh copy.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared, since either builder copies before writing. A writable
      /// result is copied so the two builders do not edit one instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoContinuous.Descriptor; }
      }

      public override TProtoContinuous DefaultInstanceForType {
        get { return TProtoContinuous.DefaultInstance; }
      }

      /// <summary>
      /// Returns result and marks it read-only. Later changes on this builder then go to a copy and
      /// leave the returned message alone.
      /// </summary>
      public override TProtoContinuous BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types go to the base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoContinuous) {
          return MergeFrom((TProtoContinuous) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars set in other overwrite this builder's values. LiveTime is merged into any wrapper
      /// already held rather than replacing it. Fields unset in other leave this builder's values
      /// alone, and merging the shared default is skipped by a reference check.
      /// </summary>
      public override Builder MergeFrom(TProtoContinuous other) {
        if (other == TProtoContinuous.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasChangeVal) {
          ChangeVal = other.ChangeVal;
        }
        if (other.HasAbnormalCnt) {
          AbnormalCnt = other.AbnormalCnt;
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
      /// Reads until ReadTag returns false. Unknown fields go to a builder created only on first
      /// need, seeded with those already held, and stored before every return.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from readers that identify fields by name. The name is
          // mapped to its tag, and an unmatched name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoContinuousFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoContinuousFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 is invalid in the binary format and stops the parse with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group within another
              // message. Unknown fields collected so far are stored first.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is kept as an unknown field. Example: field 1 sent as a varint has
              // tag 8, not 13, so it never reaches ChangeVal.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 13: {
              // The read's return value becomes the has-flag. A field seen twice keeps its last
              // value.
              result.hasChangeVal = input.ReadFloat(ref result.changeVal_);
              break;
            }
            case 16: {
              result.hasAbnormalCnt = input.ReadUInt32(ref result.abnormalCnt_);
              break;
            }
            case 26: {
              // If LiveTime has already arrived, the new occurrence is merged into it rather than
              // swapped in, so two LiveTime entries in one input combine. The built wrapper goes
              // through the LiveTime setter, which also sets the has-flag.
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

      public bool HasChangeVal {
        get { return result.hasChangeVal; }
      }
      public float ChangeVal {
        get { return result.ChangeVal; }
        set { SetChangeVal(value); }
      }
      /// <summary>
      /// Any value, including 0, marks ChangeVal present, so it is written.
      /// </summary>
      public Builder SetChangeVal(float value) {
        PrepareBuilder();
        result.hasChangeVal = true;
        result.changeVal_ = value;
        return this;
      }
      /// <summary>
      /// Clears the flag and zeroes the value, so the field is no longer written.
      /// </summary>
      public Builder ClearChangeVal() {
        PrepareBuilder();
        result.hasChangeVal = false;
        result.changeVal_ = 0F;
        return this;
      }

      public bool HasAbnormalCnt {
        get { return result.hasAbnormalCnt; }
      }
      [global::System.CLSCompliant(false)]
      public uint AbnormalCnt {
        get { return result.AbnormalCnt; }
        set { SetAbnormalCnt(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetAbnormalCnt(uint value) {
        PrepareBuilder();
        result.hasAbnormalCnt = true;
        result.abnormalCnt_ = value;
        return this;
      }
      public Builder ClearAbnormalCnt() {
        PrepareBuilder();
        result.hasAbnormalCnt = false;
        result.abnormalCnt_ = 0;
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
      /// The null check comes before PrepareBuilder, so if it throws, no copy is made and the
      /// builder is unchanged. The wrapper is stored by reference.
      /// </summary>
      public Builder SetLiveTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLiveTime = true;
        result.liveTime_ = value;
        return this;
      }
      /// <summary>
      /// Stores whatever builderForValue.Build() returns at the moment of this call.
      /// </summary>
      public Builder SetLiveTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLiveTime = true;
        result.liveTime_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges only into a wrapper that is set and is not the shared default. Merging into the
      /// empty default would just yield value's fields, so in that case value is adopted by
      /// reference. Either way the field is marked present afterwards.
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
      /// Drops the wrapper reference, so the getter then returns the default instance and
      /// HasLiveTime is false.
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
