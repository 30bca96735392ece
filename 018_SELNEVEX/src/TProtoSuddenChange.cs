// Written in the style of the protobuf-csharp-port classes beside it (message TProtoSuddenChange of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoSuddenChange : pb::GeneratedMessage<TProtoSuddenChange, TProtoSuddenChange.Builder>, global::SELNEVEX.ProtoInterface {
    private static readonly TProtoSuddenChange defaultInstance = new TProtoSuddenChange().MakeReadOnly();
    /// <summary>
    /// The shared default instance has no field set. New builders start from it, Clear returns to
    /// it, and MergeFrom skips it as a source, so it must never be changed in place.
    /// </summary>
    private static readonly string[] _tProtoSuddenChangeFieldNames = new string[] { "ChangeVal", "LiveTime" };
    /// <summary>
    /// A wire tag is the field number shifted left three bits plus the wire type: 13 = 1&lt;&lt;3 |
    /// 5 (32-bit fixed, the float) and 18 = 2&lt;&lt;3 | 2 (length-delimited, the embedded
    /// UInt32Value). Both must match the case labels in the parse switch.
    /// </summary>
    private static readonly uint[] _tProtoSuddenChangeFieldTags = new uint[] { 13, 18 };
    public static TProtoSuddenChange DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoSuddenChange DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoSuddenChange ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoSuddenChange__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoSuddenChange, TProtoSuddenChange.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoSuddenChange__FieldAccessorTable; }
    }

    public const int ChangeValFieldNumber = 1;
    /// <summary>
    /// The presence flag is kept apart from the value, so an explicit 0 is told apart from an unset
    /// field and is still serialized.
    /// </summary>
    private bool hasChangeVal;
    private float changeVal_;
    public bool HasChangeVal {
      get { return hasChangeVal; }
    }
    public float ChangeVal {
      get { return changeVal_; }
    }

    public const int LiveTimeFieldNumber = 2;
    private bool hasLiveTime;
    /// <summary>
    /// This stays null while unset or after ClearLiveTime, and the public getter substitutes the
    /// default UInt32Value, so readers never see null.
    /// </summary>
    private global::google.protobuf.UInt32Value liveTime_;
    public bool HasLiveTime {
      get { return hasLiveTime; }
    }
    public global::google.protobuf.UInt32Value LiveTime {
      get { return liveTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// No field is required, so the message is complete in every state and building never fails on
    /// missing fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // This is called first so the size cache is filled before bytes are written; its result is
      // not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoSuddenChangeFieldNames;
      // Only fields marked present are written, in ascending field number, followed by unknown
      // fields carried over from parsing. An empty message writes only those unknown bytes.
      if (hasChangeVal) {
        output.WriteFloat(1, field_names[0], ChangeVal);
      }
      if (hasLiveTime) {
        output.WriteMessage(2, field_names[1], LiveTime);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// The value -1 marks a size not yet computed, since any real size is zero or more.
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
    /// The method sums the tag-plus-payload size of each present field and of the unknown fields,
    /// then caches the total. For example, with only ChangeVal set, the float costs one tag byte
    /// plus four fixed bytes, 5 in all; setting LiveTime adds its tag byte, its length prefix and
    /// its encoded body.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasChangeVal) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, ChangeVal);
      }
      if (hasLiveTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, LiveTime);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload starts from an empty builder, merges the whole input and finishes
    /// with BuildParsed; the registry overloads pass extensions on to the merge.
    /// </summary>
    public static TProtoSuddenChange ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoSuddenChange ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoSuddenChange ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoSuddenChange ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoSuddenChange ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoSuddenChange ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoSuddenChange ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoSuddenChange ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// This reads a length prefix first and then only that many bytes, so several messages can
    /// follow one another in one stream.
    /// </summary>
    public static TProtoSuddenChange ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoSuddenChange ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Nothing is frozen here. The instance stays unchanged because builders stop touching it once
    /// it is marked read-only and copy it before any later change.
    /// </summary>
    private TProtoSuddenChange MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoSuddenChange prototype) {
      return new Builder(prototype);
    }

    private TProtoSuddenChange() { }
    /// <summary>
    /// Reading the file-level descriptor forces StepInfo's static setup to run before Descriptor or
    /// the accessor table are used; the comparison result is discarded.
    /// </summary>
    static TProtoSuddenChange() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoSuddenChange, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // A new builder shares the default instance and marks it read-only, so nothing is
        // allocated until the first change.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoSuddenChange cloneFrom) {
        // The prototype is shared rather than copied, and copy-on-write in PrepareBuilder shields
        // it from later edits.
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// This is true while result may be held elsewhere: the default instance, a prototype, or an
      /// instance already returned by BuildPartial. Any change must then go through PrepareBuilder
      /// first.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoSuddenChange result;

      /// <summary>
      /// Copy-on-write replaces a shared result with a fresh instance and merges the old contents
      /// into it. The flag is cleared before MergeFrom because MergeFrom and the setters it calls
      /// invoke PrepareBuilder again. With the flag still set they would copy again and recurse
      /// without end.
      /// </summary>
      private TProtoSuddenChange PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoSuddenChange original = result;
          result = new TProtoSuddenChange();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoSuddenChange MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders because either one copies before
      /// editing. A mutable result is copied through MergeFrom so the clone does not see this
      /// builder's later edits.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoSuddenChange.Descriptor; }
      }

      public override TProtoSuddenChange DefaultInstanceForType {
        get { return TProtoSuddenChange.DefaultInstance; }
      }

      /// <summary>
      /// After this call result counts as shared, so a later setter on this builder copies first
      /// and the returned message keeps its values.
      /// </summary>
      public override TProtoSuddenChange BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoSuddenChange) {
          return MergeFrom((TProtoSuddenChange) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoSuddenChange other) {
        // The default instance holds no fields and no unknown fields, so merging it changes
        // nothing; returning early also avoids a needless copy.
        if (other == TProtoSuddenChange.DefaultInstance) return this;
        PrepareBuilder();
        // A present ChangeVal overwrites ours because it is a scalar. LiveTime is a message, so it
        // is merged field by field instead of replaced.
        if (other.HasChangeVal) {
          ChangeVal = other.ChangeVal;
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

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // This builder is created lazily, seeded with the unknown fields already held, so parsing
        // keeps earlier unknown data and adds to it.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag returns false at the end of input, which ends the loop normally.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from inputs that identify fields by name. The name is
          // looked up to recover the numeric tag, and unmatched names are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoSuddenChangeFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoSuddenChangeFieldTags[field_ordinal];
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
              // An end-group tag ends this message when it is read as a group inside an enclosing
              // one. Parsing stops here and leaves the rest of the input to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag, including a known field number with an unexpected wire type, is
              // stored as an unknown field so WriteTo can write it back.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 13: {
              // ReadFloat fills the value in place, and its return value becomes the presence
              // flag.
              result.hasChangeVal = input.ReadFloat(ref result.changeVal_);
              break;
            }
            case 18: {
              // If LiveTime is already present, the new bytes are merged onto it. A field repeated
              // in the input therefore combines both occurrences, with later values overriding
              // earlier ones field by field.
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasLiveTime) {
                subBuilder.MergeFrom(LiveTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the property calls SetLiveTime, which also sets the presence
              // flag.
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
      public Builder SetChangeVal(float value) {
        PrepareBuilder();
        result.hasChangeVal = true;
        result.changeVal_ = value;
        return this;
      }
      public Builder ClearChangeVal() {
        PrepareBuilder();
        result.hasChangeVal = false;
        // The value is reset to 0 as well, so the getter of an unset field reads 0.
        result.changeVal_ = 0F;
        return this;
      }

      public bool HasLiveTime {
       get { return result.hasLiveTime; }
      }
      public global::google.protobuf.UInt32Value LiveTime {
        get { return result.LiveTime; }
        set { SetLiveTime(value); }
      }
      public Builder SetLiveTime(global::google.protobuf.UInt32Value value) {
        // Null is rejected here; ClearLiveTime is the way to unset the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLiveTime = true;
        result.liveTime_ = value;
        return this;
      }
      public Builder SetLiveTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLiveTime = true;
        // The passed builder is built once, at call time, so later changes to it do not reach this
        // message.
        result.liveTime_ = builderForValue.Build();
        return this;
      }
      public Builder MergeLiveTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // A real merge happens only when a present, non-default value exists. Otherwise the
        // incoming message is stored as is: an empty current value plus an incoming message
        // carrying 5 stores that incoming instance directly, with no copy.
        if (result.hasLiveTime &&
            result.liveTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.liveTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.liveTime_).MergeFrom(value).BuildPartial();
        } else {
          result.liveTime_ = value;
        }
        result.hasLiveTime = true;
        return this;
      }
      public Builder ClearLiveTime() {
        PrepareBuilder();
        result.hasLiveTime = false;
        // The field becomes null with its flag cleared, and the getter then reports the default
        // UInt32Value.
        result.liveTime_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
