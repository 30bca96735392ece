// Written in the style of the protobuf-csharp-port classes beside it (message TProtoRestVolSuddenly of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoRestVolSuddenly : pb::GeneratedMessage<TProtoRestVolSuddenly, TProtoRestVolSuddenly.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message returned by DefaultInstance. Builders start out sharing it, and
    /// MergeFrom compares against it by reference so that it can skip an empty source.
    /// </summary>
    private static readonly TProtoRestVolSuddenly defaultInstance = new TProtoRestVolSuddenly().MakeReadOnly();
    /// <summary>
    /// Field names are kept in ordinal sort order because MergeFrom binary-searches this array when
    /// a stream reports fields by name. Entry i pairs with the tag at index i of the next array, so
    /// both arrays must be edited together.
    /// </summary>
    private static readonly string[] _tProtoRestVolSuddenlyFieldNames = new string[] { "ChangeDown", "ChangeTime", "ChangeUp", "LiveTime" };
    /// <summary>
    /// Each tag is the field number times eight plus wire type 2, which marks a length-delimited
    /// embedded message. ChangeDown is field 2, so 2 × 8 + 2 = 18; ChangeUp is field 1, which gives
    /// 10.
    /// </summary>
    private static readonly uint[] _tProtoRestVolSuddenlyFieldTags = new uint[] { 18, 26, 10, 34 };
    public static TProtoRestVolSuddenly DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoRestVolSuddenly DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoRestVolSuddenly ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // The descriptor is held by the StepInfo class, not by this type. The static constructor
      // below reads StepInfo so that it is initialized first.
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoRestVolSuddenly__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoRestVolSuddenly, TProtoRestVolSuddenly.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoRestVolSuddenly__FieldAccessorTable; }
    }

    public const int ChangeUpFieldNumber = 1;
    private bool hasChangeUp;
    /// <summary>
    /// Null until a value is set; the getter below returns the wrapper's default instance instead
    /// of null. Callers therefore read an empty value and must use HasChangeUp to tell an unset
    /// field from one set to the default.
    /// </summary>
    private global::google.protobuf.FloatValue changeUp_;
    public bool HasChangeUp {
      get { return hasChangeUp; }
    }
    public global::google.protobuf.FloatValue ChangeUp {
      get { return changeUp_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// ChangeDown, ChangeTime and LiveTime repeat the ChangeUp pattern: a presence flag, a field
    /// that may be null, and a getter that falls back to the wrapper type's default instance.
    /// </summary>
    public const int ChangeDownFieldNumber = 2;
    private bool hasChangeDown;
    private global::google.protobuf.FloatValue changeDown_;
    public bool HasChangeDown {
      get { return hasChangeDown; }
    }
    public global::google.protobuf.FloatValue ChangeDown {
      get { return changeDown_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// ChangeTime and LiveTime hold UInt32Value wrappers where the change fields hold FloatValue.
    /// Their wire handling is the same because all four are embedded messages.
    /// </summary>
    public const int ChangeTimeFieldNumber = 3;
    private bool hasChangeTime;
    private global::google.protobuf.UInt32Value changeTime_;
    public bool HasChangeTime {
      get { return hasChangeTime; }
    }
    public global::google.protobuf.UInt32Value ChangeTime {
      get { return changeTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int LiveTimeFieldNumber = 4;
    private bool hasLiveTime;
    private global::google.protobuf.UInt32Value liveTime_;
    public bool HasLiveTime {
      get { return hasLiveTime; }
    }
    public global::google.protobuf.UInt32Value LiveTime {
      get { return liveTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// No field is checked, so nothing here can make this false.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes each present field in field-number order, then the unknown fields kept from parsing.
    /// Data this type does not recognize therefore survives a parse and re-write.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // The result is discarded; the call only fills memoizedSerializedSize so that later
      // SerializedSize reads return the cached value.
      CalcSerializedSize();
      string[] field_names = _tProtoRestVolSuddenlyFieldNames;
      if (hasChangeUp) {
        // field_names indexes follow the sorted name array, not field numbers: index 2 is
        // "ChangeUp" even though it is field 1.
        output.WriteMessage(1, field_names[2], ChangeUp);
      }
      if (hasChangeDown) {
        output.WriteMessage(2, field_names[0], ChangeDown);
      }
      if (hasChangeTime) {
        output.WriteMessage(3, field_names[1], ChangeTime);
      }
      if (hasLiveTime) {
        output.WriteMessage(4, field_names[3], LiveTime);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not computed yet", since any real size is zero or more. Nothing in this type
    /// resets the cache, so it relies on a message not changing after its size is first taken. The
    /// builder's PrepareBuilder copies a message before editing it once it has been handed out.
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
    /// Sums the tag, length and body size of each present field, adds the unknown fields and caches
    /// the total. For example, if only ChangeUp is set and its FloatValue body is 5 bytes,
    /// ComputeMessageSize adds 1 tag byte + 1 length byte + 5 = 7.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasChangeUp) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, ChangeUp);
      }
      if (hasChangeDown) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, ChangeDown);
      }
      if (hasChangeTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, ChangeTime);
      }
      if (hasLiveTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, LiveTime);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload takes the same path: a fresh builder, MergeFrom on the input, then
    /// BuildParsed. The overloads that take a registry pass it on to the nested message reads.
    /// </summary>
    public static TProtoRestVolSuddenly ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoRestVolSuddenly ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoRestVolSuddenly ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoRestVolSuddenly ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoRestVolSuddenly ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoRestVolSuddenly ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoRestVolSuddenly ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoRestVolSuddenly ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited forms first read a varint length prefix and parse only that many bytes, so
    /// several messages can be read one after another from one stream.
    /// </summary>
    public static TProtoRestVolSuddenly ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoRestVolSuddenly ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Nothing needs freezing because this message holds no repeated list; it returns itself so
    /// that BuildPartial can hand it out.
    /// </summary>
    private TProtoRestVolSuddenly MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// No copy is made here. The new builder shares this message read-only and copies it only on
    /// its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoRestVolSuddenly prototype) {
      return new Builder(prototype);
    }

    private TProtoRestVolSuddenly() { }
    /// <summary>
    /// Reading StepInfo.Descriptor runs that class's static initialization, so the descriptor and
    /// accessor table read above exist before they are used. The comparison result itself is
    /// discarded.
    /// </summary>
    static TProtoRestVolSuddenly() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoRestVolSuddenly, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out sharing the default instance. Setting resultIsReadOnly makes the first change
      /// copy it instead of editing the shared object.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoRestVolSuddenly cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with something else (the default instance, a prototype, or a
      /// message already built) and so must not be edited in place.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoRestVolSuddenly result;

      /// <summary>
      /// Copy-on-write step that each field mutator calls first: when result is shared, it swaps in
      /// a fresh message and merges the old contents into it. The nested MergeFrom calls
      /// PrepareBuilder again, but resultIsReadOnly is already false, so it does not recurse.
      /// </summary>
      private TProtoRestVolSuddenly PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoRestVolSuddenly original = result;
          result = new TProtoRestVolSuddenly();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoRestVolSuddenly MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all changes by returning to the shared default instance, with no copying.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. An editable one is copied by merging,
      /// so edits on either builder do not reach the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoRestVolSuddenly.Descriptor; }
      }

      public override TProtoRestVolSuddenly DefaultInstanceForType {
        get { return TProtoRestVolSuddenly.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it read-only. A later Set or Merge on this builder then copies
      /// first and never changes the message already returned.
      /// </summary>
      public override TProtoRestVolSuddenly BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of another type go to the base class's generic merge; messages of this type take
      /// the typed path below.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoRestVolSuddenly) {
          return MergeFrom((TProtoRestVolSuddenly) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields present in other are merged: each embedded value is merged into the existing
      /// one rather than replacing it, and unknown fields are merged too. The reference check
      /// against DefaultInstance skips both the work and the copy step for an empty source.
      /// </summary>
      public override Builder MergeFrom(TProtoRestVolSuddenly other) {
        if (other == TProtoRestVolSuddenly.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasChangeUp) {
          MergeChangeUp(other.ChangeUp);
        }
        if (other.HasChangeDown) {
          MergeChangeDown(other.ChangeDown);
        }
        if (other.HasChangeTime) {
          MergeChangeTime(other.ChangeTime);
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
      /// Reads tags until the stream ends or an end-group tag appears, matching fields by tag.
      /// Anything unrecognized goes into an unknown-field set, which is started lazily from the
      /// current unknown fields and stored back at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from streams that identify fields by name. The name is
          // mapped to its wire tag (for example "LiveTime" at index 3 gives 34), and names not
          // found are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoRestVolSuddenlyFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoRestVolSuddenlyFieldTags[field_ordinal];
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
              // Tag 0 is never valid on the wire, so parsing stops here with an error.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group. The unknown fields
              // gathered so far are stored before returning.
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
            case 10: {
              // The sub-builder is seeded with any ChangeUp already read. If the field appears
              // twice in the input, the second occurrence merges into the first instead of
              // replacing it.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasChangeUp) {
                subBuilder.MergeFrom(ChangeUp);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigned through the Builder's ChangeUp setter, which also marks the field
              // present.
              ChangeUp = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              // Cases 18, 26 and 34 repeat the seed, read and assign steps for ChangeDown,
              // ChangeTime and LiveTime.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasChangeDown) {
                subBuilder.MergeFrom(ChangeDown);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ChangeDown = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasChangeTime) {
                subBuilder.MergeFrom(ChangeTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ChangeTime = subBuilder.BuildPartial();
              break;
            }
            case 34: {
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

        // Reached when the stream ends without an end-group tag; the gathered unknown fields are
        // stored the same way.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasChangeUp {
       get { return result.hasChangeUp; }
      }
      /// <summary>
      /// Reads come straight from result without calling PrepareBuilder, so reading never triggers
      /// a copy.
      /// </summary>
      public global::google.protobuf.FloatValue ChangeUp {
        get { return result.ChangeUp; }
        set { SetChangeUp(value); }
      }
      /// <summary>
      /// Null is rejected before PrepareBuilder runs, so a failed call leaves the builder
      /// untouched.
      /// </summary>
      public Builder SetChangeUp(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasChangeUp = true;
        result.changeUp_ = value;
        return this;
      }
      /// <summary>
      /// The given builder is built at call time, so changes made to it afterwards do not reach
      /// this field.
      /// </summary>
      public Builder SetChangeUp(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasChangeUp = true;
        result.changeUp_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When a non-default ChangeUp is already set, value's fields are merged into a copy of it;
      /// otherwise value simply becomes the field. In both cases the field is then marked present.
      /// </summary>
      public Builder MergeChangeUp(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasChangeUp &&
            result.changeUp_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.changeUp_ = global::google.protobuf.FloatValue.CreateBuilder(result.changeUp_).MergeFrom(value).BuildPartial();
        } else {
          result.changeUp_ = value;
        }
        result.hasChangeUp = true;
        return this;
      }
      /// <summary>
      /// A null field with a false flag restores the unset state. ChangeUp then reads as the
      /// wrapper's default instance, and WriteTo skips it.
      /// </summary>
      public Builder ClearChangeUp() {
        PrepareBuilder();
        result.hasChangeUp = false;
        result.changeUp_ = null;
        return this;
      }

      /// <summary>
      /// ChangeDown, ChangeTime and LiveTime below follow the same Set, Merge and Clear rules as
      /// ChangeUp.
      /// </summary>
      public bool HasChangeDown {
       get { return result.hasChangeDown; }
      }
      public global::google.protobuf.FloatValue ChangeDown {
        get { return result.ChangeDown; }
        set { SetChangeDown(value); }
      }
      public Builder SetChangeDown(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasChangeDown = true;
        result.changeDown_ = value;
        return this;
      }
      public Builder SetChangeDown(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasChangeDown = true;
        result.changeDown_ = builderForValue.Build();
        return this;
      }
      public Builder MergeChangeDown(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasChangeDown &&
            result.changeDown_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.changeDown_ = global::google.protobuf.FloatValue.CreateBuilder(result.changeDown_).MergeFrom(value).BuildPartial();
        } else {
          result.changeDown_ = value;
        }
        result.hasChangeDown = true;
        return this;
      }
      public Builder ClearChangeDown() {
        PrepareBuilder();
        result.hasChangeDown = false;
        result.changeDown_ = null;
        return this;
      }

      public bool HasChangeTime {
       get { return result.hasChangeTime; }
      }
      public global::google.protobuf.UInt32Value ChangeTime {
        get { return result.ChangeTime; }
        set { SetChangeTime(value); }
      }
      public Builder SetChangeTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasChangeTime = true;
        result.changeTime_ = value;
        return this;
      }
      public Builder SetChangeTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasChangeTime = true;
        result.changeTime_ = builderForValue.Build();
        return this;
      }
      public Builder MergeChangeTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasChangeTime &&
            result.changeTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.changeTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.changeTime_).MergeFrom(value).BuildPartial();
        } else {
          result.changeTime_ = value;
        }
        result.hasChangeTime = true;
        return this;
      }
      public Builder ClearChangeTime() {
        PrepareBuilder();
        result.hasChangeTime = false;
        result.changeTime_ = null;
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
        result.liveTime_ = builderForValue.Build();
        return this;
      }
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
