// Written in the style of the protobuf-csharp-port classes beside it (message TProtoSuperDiff of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoSuperDiff : pb::GeneratedMessage<TProtoSuperDiff, TProtoSuperDiff.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Holds up to three optional wrapped values (two FloatValue fields and one UInt32Value field)
    /// and converts them to and from protocol buffer bytes. Instances are immutable once handed
    /// out; all edits go through the nested Builder, which shares an existing message read-only and
    /// copies it only on the first change. Parsing runs through Builder.MergeFrom, which merges
    /// repeated occurrences of a field into the value already held. Writing and size calculation
    /// each test the per-field has-flags, so unset fields cost no bytes. Unrecognised fields are
    /// kept and written back out after the known ones.
    /// </summary>
    private static readonly TProtoSuperDiff defaultInstance = new TProtoSuperDiff().MakeReadOnly();
    /// <summary>
    /// Must stay in ordinal sort order because MergeFrom looks names up with Array.BinarySearch;
    /// the tag array is parallel to it, index for index.
    /// </summary>
    private static readonly string[] _tProtoSuperDiffFieldNames = new string[] { "LiveTime", "VolAbs", "VolPer" };
    /// <summary>
    /// Each tag is field number shifted left three bits plus wire type 2 (length-delimited), so
    /// LiveTime (3) gives 26, VolAbs (1) gives 10, VolPer (2) gives 18, in the order of the name
    /// array.
    /// </summary>
    private static readonly uint[] _tProtoSuperDiffFieldTags = new uint[] { 26, 10, 18 };
    public static TProtoSuperDiff DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoSuperDiff DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoSuperDiff ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoSuperDiff__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoSuperDiff, TProtoSuperDiff.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoSuperDiff__FieldAccessorTable; }
    }

    public const int VolAbsFieldNumber = 1;
    private bool hasVolAbs;
    /// <summary>
    /// Stays null until a builder sets it; hasVolAbs, not nullness, records whether the field is
    /// present.
    /// </summary>
    private global::google.protobuf.FloatValue volAbs_;
    public bool HasVolAbs {
      get { return hasVolAbs; }
    }
    /// <summary>
    /// Never returns null: when unset it yields the shared FloatValue default, so callers must use
    /// HasVolAbs to tell "absent" from "present but default".
    /// </summary>
    public global::google.protobuf.FloatValue VolAbs {
      get { return volAbs_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int VolPerFieldNumber = 2;
    private bool hasVolPer;
    private global::google.protobuf.FloatValue volPer_;
    public bool HasVolPer {
      get { return hasVolPer; }
    }
    public global::google.protobuf.FloatValue VolPer {
      get { return volPer_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int LiveTimeFieldNumber = 3;
    private bool hasLiveTime;
    /// <summary>
    /// Unlike the two float fields this one wraps an unsigned 32-bit value; it follows the same
    /// null-until-set and has-flag rules.
    /// </summary>
    private global::google.protobuf.UInt32Value liveTime_;
    public bool HasLiveTime {
      get { return hasLiveTime; }
    }
    public global::google.protobuf.UInt32Value LiveTime {
      get { return liveTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// There are no required fields to check, so every instance counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields go out in field-number order; the name passed with each comes from the sorted array,
    /// so field 1 uses index 1, field 2 index 2 and field 3 index 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // The returned size is discarded; the call only makes sure the memoized size is filled
      // before writing starts.
      CalcSerializedSize();
      string[] field_names = _tProtoSuperDiffFieldNames;
      if (hasVolAbs) {
        output.WriteMessage(1, field_names[1], VolAbs);
      }
      if (hasVolPer) {
        output.WriteMessage(2, field_names[2], VolPer);
      }
      if (hasLiveTime) {
        output.WriteMessage(3, field_names[0], LiveTime);
      }
      // Unknown fields are appended last, so bytes this class did not recognise survive a
      // parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not computed yet". It is set once and never reset, which holds only because the
    /// builder copies a message before changing it after BuildPartial.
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
    /// Adds tag, length prefix and nested size for each present field; for example, a nested value
    /// that serializes to 5 bytes costs 1 + 1 + 5 = 7 bytes here.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasVolAbs) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, VolAbs);
      }
      if (hasVolPer) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, VolPer);
      }
      if (hasLiveTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, LiveTime);
      }
      // Counts preserved unknown fields so the total matches what WriteTo actually emits.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload differs only in its source and extension registry: it starts a fresh
    /// builder, merges the input, and returns the result of BuildParsed.
    /// </summary>
    public static TProtoSuperDiff ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoSuperDiff ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoSuperDiff ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoSuperDiff ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoSuperDiff ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoSuperDiff ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoSuperDiff ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoSuperDiff ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a length prefix first, so several messages can follow one
    /// another in a single stream.
    /// </summary>
    public static TProtoSuperDiff ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoSuperDiff ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged; read-only status is tracked by the builder's
    /// resultIsReadOnly flag, not by the message.
    /// </summary>
    private TProtoSuperDiff MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first edit, so creating one is cheap and
    /// leaves this message untouched.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoSuperDiff prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so new instances come only from this class and its Builder.
    /// </summary>
    private TProtoSuperDiff() { }
    /// <summary>
    /// Reading StepInfo.Descriptor forces StepInfo's static initialisation before this type's
    /// descriptor or accessor table is used; the comparison result itself is ignored.
    /// </summary>
    static TProtoSuperDiff() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoSuperDiff, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out sharing the default instance read-only; nothing is allocated until a change is
      /// made.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoSuperDiff cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with a caller or with the default instance, and so must
      /// not be modified in place.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoSuperDiff result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. The flag is cleared before
      /// MergeFrom(original) runs, so its own PrepareBuilder call finds the copy writable and does
      /// not recurse; merging from the default instance returns at once, leaving an empty copy.
      /// </summary>
      private TProtoSuperDiff PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoSuperDiff original = result;
          result = new TProtoSuperDiff();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoSuperDiff MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the working copy and goes back to sharing the default instance; no fields are
      /// cleared one by one.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders; a writable one must be copied, or edits
      /// through one builder would show in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoSuperDiff.Descriptor; }
      }

      public override TProtoSuperDiff DefaultInstanceForType {
        get { return TProtoSuperDiff.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only and hands it out, so the next edit through this builder makes a
      /// fresh copy instead of changing the returned message.
      /// </summary>
      public override TProtoSuperDiff BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Only messages of another type go through the base class's general merge; messages of this
      /// type use the field-by-field overload.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoSuperDiff) {
          return MergeFrom((TProtoSuperDiff) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Merging from the default instance is a no-op and returns without copying. Present
      /// sub-messages are merged into existing values through the Merge methods rather than
      /// replacing them.
      /// </summary>
      public override Builder MergeFrom(TProtoSuperDiff other) {
        if (other == TProtoSuperDiff.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasVolAbs) {
          MergeVolAbs(other.VolAbs);
        }
        if (other.HasVolPer) {
          MergeVolPer(other.VolPer);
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
      /// Reads tags until the input ends or an end-group tag appears. Unknown fields go into a
      /// lazily created builder seeded with the existing unknown fields, which is written back only
      /// if it was created.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name means the input identifies fields by name; the name
          // is mapped to its binary tag, and unmatched names are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoSuperDiffFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoSuperDiffFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is not a valid field, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside an outer
              // message; pending unknown fields are stored before returning.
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
            // If VolAbs is already set, the sub-builder is seeded with it so that a second
            // occurrence on the wire merges into the first instead of replacing it.
            case 10: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVolAbs) {
                subBuilder.MergeFrom(VolAbs);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the property calls SetVolAbs, which also sets the has-flag.
              VolAbs = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVolPer) {
                subBuilder.MergeFrom(VolPer);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolPer = subBuilder.BuildPartial();
              break;
            }
            case 26: {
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

      public bool HasVolAbs {
       get { return result.hasVolAbs; }
      }
      public global::google.protobuf.FloatValue VolAbs {
        get { return result.VolAbs; }
        set { SetVolAbs(value); }
      }
      /// <summary>
      /// Rejects null and stores the given instance as it is.
      /// </summary>
      public Builder SetVolAbs(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolAbs = true;
        result.volAbs_ = value;
        return this;
      }
      /// <summary>
      /// Calls Build on the given builder and stores the message it returns.
      /// </summary>
      public Builder SetVolAbs(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolAbs = true;
        result.volAbs_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into the current value only when one is present and is not the shared default
      /// instance; otherwise it just adopts the argument. The field ends up present either way.
      /// </summary>
      public Builder MergeVolAbs(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolAbs &&
            result.volAbs_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.volAbs_ = global::google.protobuf.FloatValue.CreateBuilder(result.volAbs_).MergeFrom(value).BuildPartial();
        } else {
          result.volAbs_ = value;
        }
        result.hasVolAbs = true;
        return this;
      }
      /// <summary>
      /// Resets the field to null so the getter falls back to the default instance again.
      /// </summary>
      public Builder ClearVolAbs() {
        PrepareBuilder();
        result.hasVolAbs = false;
        result.volAbs_ = null;
        return this;
      }

      public bool HasVolPer {
       get { return result.hasVolPer; }
      }
      public global::google.protobuf.FloatValue VolPer {
        get { return result.VolPer; }
        set { SetVolPer(value); }
      }
      public Builder SetVolPer(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolPer = true;
        result.volPer_ = value;
        return this;
      }
      public Builder SetVolPer(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolPer = true;
        result.volPer_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Follows the same merge-or-adopt rule as MergeVolAbs, applied to VolPer.
      /// </summary>
      public Builder MergeVolPer(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolPer &&
            result.volPer_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.volPer_ = global::google.protobuf.FloatValue.CreateBuilder(result.volPer_).MergeFrom(value).BuildPartial();
        } else {
          result.volPer_ = value;
        }
        result.hasVolPer = true;
        return this;
      }
      public Builder ClearVolPer() {
        PrepareBuilder();
        result.hasVolPer = false;
        result.volPer_ = null;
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
      /// <summary>
      /// Follows the same merge-or-adopt rule as MergeVolAbs, applied to the UInt32Value field.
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
      /// Clearing resets both the has-flag and the stored reference; the field then reads as the
      /// UInt32Value default.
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
