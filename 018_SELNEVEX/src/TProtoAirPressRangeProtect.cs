// Written in the style of the protobuf-csharp-port classes beside it (message TProtoAirPressRangeProtect of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoAirPressRangeProtect : pb::GeneratedMessage<TProtoAirPressRangeProtect, TProtoAirPressRangeProtect.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Holds a message of four optional nested-message fields, numbered 1 to 4, and reads, writes,
    /// sizes and merges them in the protocol buffers wire format. Each field is stored as a
    /// reference plus a has-flag. Only the nested Builder sets fields; it shares a read-only
    /// instance until the first change and then works on a private copy. Parsing runs through the
    /// Builder's stream MergeFrom and then BuildParsed. Writing emits only flagged fields in
    /// field-number order, then any unknown fields, using a size computed once and cached.
    /// </summary>
    private static readonly TProtoAirPressRangeProtect defaultInstance = new TProtoAirPressRangeProtect().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order because the stream MergeFrom looks names up with
    /// Array.BinarySearch. A name's index is its place in the alphabet, not its field number, so
    /// field 1, RejudgeCond, is entry 3, and WriteTo indexes it that way.
    /// </summary>
    private static readonly string[] _tProtoAirPressRangeProtectFieldNames = new string[] { "AirPFullUpper", "AirPLower", "AirPUpper", "RejudgeCond" };
    /// <summary>
    /// Each entry is the wire tag for the name at the same index: field number times 8 plus wire
    /// type 2, the length-delimited type used for nested messages. For example, AirPLower is field
    /// 3, so its tag is 3*8+2 = 26.
    /// </summary>
    private static readonly uint[] _tProtoAirPressRangeProtectFieldTags = new uint[] { 34, 26, 18, 10 };
    public static TProtoAirPressRangeProtect DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoAirPressRangeProtect DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoAirPressRangeProtect ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoAirPressRangeProtect__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoAirPressRangeProtect, TProtoAirPressRangeProtect.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoAirPressRangeProtect__FieldAccessorTable; }
    }

    public const int RejudgeCondFieldNumber = 1;
    private bool hasRejudgeCond;
    private global::SELNEVEX.TProtoRejudgmentConditions rejudgeCond_;
    public bool HasRejudgeCond {
      get { return hasRejudgeCond; }
    }
    /// <summary>
    /// Never returns null. An unset or cleared field reads as the nested type's DefaultInstance, so
    /// only HasRejudgeCond tells an unset field from one set to a default value.
    /// </summary>
    public global::SELNEVEX.TProtoRejudgmentConditions RejudgeCond {
      get { return rejudgeCond_ ?? global::SELNEVEX.TProtoRejudgmentConditions.DefaultInstance; }
    }

    public const int AirPUpperFieldNumber = 2;
    private bool hasAirPUpper;
    private global::google.protobuf.FloatValue airPUpper_;
    public bool HasAirPUpper {
      get { return hasAirPUpper; }
    }
    /// <summary>
    /// As with RejudgeCond, an unset value reads as FloatValue.DefaultInstance; only HasAirPUpper
    /// decides whether field 2 is written.
    /// </summary>
    public global::google.protobuf.FloatValue AirPUpper {
      get { return airPUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int AirPLowerFieldNumber = 3;
    private bool hasAirPLower;
    private global::google.protobuf.FloatValue airPLower_;
    public bool HasAirPLower {
      get { return hasAirPLower; }
    }
    public global::google.protobuf.FloatValue AirPLower {
      get { return airPLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int AirPFullUpperFieldNumber = 4;
    private bool hasAirPFullUpper;
    private global::SELNEVEX.TProtoSuddenChange airPFullUpper_;
    public bool HasAirPFullUpper {
      get { return hasAirPFullUpper; }
    }
    /// <summary>
    /// Field 4 has its own nested type, distinct from fields 1 to 3, but keeps the same fallback to
    /// that type's default instance when unset.
    /// </summary>
    public global::SELNEVEX.TProtoSuddenChange AirPFullUpper {
      get { return airPFullUpper_ ?? global::SELNEVEX.TProtoSuddenChange.DefaultInstance; }
    }

    /// <summary>
    /// No field is required, so Build and BuildParsed accept any mix of set and unset fields,
    /// including none at all.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches this message's total size before any bytes are written; the returned
      // number is not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoAirPressRangeProtectFieldNames;
      // Fields go out in ascending field number, 1 to 4, and only when their has-flag is set, so
      // an unset field costs no bytes.
      if (hasRejudgeCond) {
        output.WriteMessage(1, field_names[3], RejudgeCond);
      }
      if (hasAirPUpper) {
        output.WriteMessage(2, field_names[2], AirPUpper);
      }
      if (hasAirPLower) {
        output.WriteMessage(3, field_names[1], AirPLower);
      }
      if (hasAirPFullUpper) {
        output.WriteMessage(4, field_names[0], AirPFullUpper);
      }
      // Unknown fields gathered while parsing are written after the known ones, so a message that
      // is read and written again keeps data this type does not recognise.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size has not been computed yet. Nothing here resets it, so the
    /// cached value is only right while the message stays unchanged after the first size request.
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
    /// Adds the tag, length prefix and body size of each flagged nested message, then the unknown
    /// fields, and stores the sum. For example, with only AirPUpper set and a nested body of 5
    /// bytes, field 2 costs 1 tag byte + 1 length byte + 5 = 7 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasRejudgeCond) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, RejudgeCond);
      }
      if (hasAirPUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, AirPUpper);
      }
      if (hasAirPLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, AirPLower);
      }
      if (hasAirPFullUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, AirPFullUpper);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload starts from a fresh Builder, merges the whole input into it and
    /// returns BuildParsed. The overloads differ only in input type and in whether an extension
    /// registry is passed.
    /// </summary>
    public static TProtoAirPressRangeProtect ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoAirPressRangeProtect ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoAirPressRangeProtect ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoAirPressRangeProtect ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoAirPressRangeProtect ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoAirPressRangeProtect ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoAirPressRangeProtect ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoAirPressRangeProtect ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads one length-prefixed message instead of consuming the stream to its end, so messages
    /// written back to back can be read one at a time.
    /// </summary>
    public static TProtoAirPressRangeProtect ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoAirPressRangeProtect ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns this unchanged because there are no repeated fields to lock. BuildPartial and the
    /// default instance's initializer still call it.
    /// </summary>
    private TProtoAirPressRangeProtect MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The new Builder shares prototype until its first change, so creating it copies nothing.
    /// </summary>
    public static Builder CreateBuilder(TProtoAirPressRangeProtect prototype) {
      return new Builder(prototype);
    }

    private TProtoAirPressRangeProtect() { }
    /// <summary>
    /// Reading StepInfo.Descriptor runs that class's static initialization before this type is
    /// used; the comparison result is discarded.
    /// </summary>
    static TProtoAirPressRangeProtect() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoAirPressRangeProtect, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// A new Builder points at the shared default instance and marks it read-only, so the first
      /// change copies it instead of altering DefaultInstance.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoAirPressRangeProtect cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with other code: the default instance, a prototype, or a
      /// message already returned by BuildPartial. Every mutating member calls PrepareBuilder
      /// first, which copies result while this is true.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoAirPressRangeProtect result;

      /// <summary>
      /// Copy-on-write step: a shared result is replaced by a fresh message with the old contents
      /// merged in. For a Builder made from a prototype with only AirPUpper set, the first
      /// SetRejudgeCond yields a private message holding both fields, and the prototype is left as
      /// it was. The flag is cleared before MergeFrom because MergeFrom calls PrepareBuilder again
      /// and would otherwise recurse.
      /// </summary>
      private TProtoAirPressRangeProtect PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoAirPressRangeProtect original = result;
          result = new TProtoAirPressRangeProtect();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Handing the message to the base class goes through PrepareBuilder, so base-class changes
      /// can only reach a private copy.
      /// </summary>
      protected override TProtoAirPressRangeProtect MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops any private copy and points back at the shared default instance; nothing is copied
      /// until the next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A private one is merged into a new
      /// builder, so later changes on either builder do not reach the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoAirPressRangeProtect.Descriptor; }
      }

      public override TProtoAirPressRangeProtect DefaultInstanceForType {
        get { return TProtoAirPressRangeProtect.DefaultInstance; }
      }

      /// <summary>
      /// Returns result itself, without copying. When result was private, it is marked read-only so
      /// that the next change on this Builder copies it first. Calling this twice with no change in
      /// between returns the same instance.
      /// </summary>
      public override TProtoAirPressRangeProtect BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Only messages of this exact type take the field-by-field merge; any other message goes to
      /// the base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoAirPressRangeProtect) {
          return MergeFrom((TProtoAirPressRangeProtect) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoAirPressRangeProtect other) {
        // Merging the shared empty instance changes nothing, so the method returns before
        // PrepareBuilder can make a needless copy.
        if (other == TProtoAirPressRangeProtect.DefaultInstance) return this;
        PrepareBuilder();
        // Each flagged field of other is merged into the existing value rather than replacing it,
        // and other's unknown fields are added to ours.
        if (other.HasRejudgeCond) {
          MergeRejudgeCond(other.RejudgeCond);
        }
        if (other.HasAirPUpper) {
          MergeAirPUpper(other.AirPUpper);
        }
        if (other.HasAirPLower) {
          MergeAirPLower(other.AirPLower);
        }
        if (other.HasAirPFullUpper) {
          MergeAirPFullUpper(other.AirPFullUpper);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, and hands each tag to its
      /// field. The unknown-field builder is made only when the first unrecognised tag shows up,
      /// seeded with the fields already held. It is stored back at either exit.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name means the input named the field instead of numbering
          // it. The name is looked up in the sorted names array and replaced by its wire tag, so
          // "AirPUpper" becomes 18. Names that are not found are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoAirPressRangeProtectFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoAirPressRangeProtectFieldTags[field_ordinal];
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
              // A real tag of zero is never valid in the wire format, so parsing stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is read as part of an enclosing
              // group. Unknown fields gathered so far are saved before returning early.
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
            // Field 1, wire type 2. The sub-builder is seeded with the current value when the
            // field is already set, so a field that appears twice in the input is merged rather
            // than overwritten.
            case 10: {
              global::SELNEVEX.TProtoRejudgmentConditions.Builder subBuilder = global::SELNEVEX.TProtoRejudgmentConditions.CreateBuilder();
              if (result.hasRejudgeCond) {
                subBuilder.MergeFrom(RejudgeCond);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Goes through the Builder property to SetRejudgeCond, which also sets the has-flag;
              // BuildPartial never returns null, so that null check does not fire here.
              RejudgeCond = subBuilder.BuildPartial();
              break;
            }
            // Field 2 follows the same seeded-merge rule as field 1, and case 26 applies it to
            // field 3.
            case 18: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAirPUpper) {
                subBuilder.MergeFrom(AirPUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AirPUpper = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAirPLower) {
                subBuilder.MergeFrom(AirPLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AirPLower = subBuilder.BuildPartial();
              break;
            }
            // Field 4 differs from fields 1 to 3 only in the nested type whose builder is used.
            case 34: {
              global::SELNEVEX.TProtoSuddenChange.Builder subBuilder = global::SELNEVEX.TProtoSuddenChange.CreateBuilder();
              if (result.hasAirPFullUpper) {
                subBuilder.MergeFrom(AirPFullUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AirPFullUpper = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Reached when the input runs out; the collected unknown fields replace the message's set,
        // which already held the earlier ones.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasRejudgeCond {
       // Reads the flag straight from result without PrepareBuilder, so checking a field never
       // triggers a copy.
       get { return result.hasRejudgeCond; }
      }
      public global::SELNEVEX.TProtoRejudgmentConditions RejudgeCond {
        get { return result.RejudgeCond; }
        set { SetRejudgeCond(value); }
      }
      /// <summary>
      /// Replaces any current value outright, unlike MergeRejudgeCond; a null value throws before
      /// the builder is touched.
      /// </summary>
      public Builder SetRejudgeCond(global::SELNEVEX.TProtoRejudgmentConditions value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRejudgeCond = true;
        result.rejudgeCond_ = value;
        return this;
      }
      /// <summary>
      /// Calls Build on the given builder at the time of the call, so later changes to that builder
      /// do not reach this field.
      /// </summary>
      public Builder SetRejudgeCond(global::SELNEVEX.TProtoRejudgmentConditions.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRejudgeCond = true;
        result.rejudgeCond_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When a non-default value is already set, old and new are merged into a new message.
      /// Otherwise value is stored as given. Either way the has-flag ends up true, even if value is
      /// the default instance.
      /// </summary>
      public Builder MergeRejudgeCond(global::SELNEVEX.TProtoRejudgmentConditions value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRejudgeCond &&
            result.rejudgeCond_ != global::SELNEVEX.TProtoRejudgmentConditions.DefaultInstance) {
            result.rejudgeCond_ = global::SELNEVEX.TProtoRejudgmentConditions.CreateBuilder(result.rejudgeCond_).MergeFrom(value).BuildPartial();
        } else {
          result.rejudgeCond_ = value;
        }
        result.hasRejudgeCond = true;
        return this;
      }
      /// <summary>
      /// Resets the reference to null so the getter falls back to DefaultInstance, and the cleared
      /// flag keeps field 1 off the wire.
      /// </summary>
      public Builder ClearRejudgeCond() {
        PrepareBuilder();
        result.hasRejudgeCond = false;
        result.rejudgeCond_ = null;
        return this;
      }

      public bool HasAirPUpper {
       get { return result.hasAirPUpper; }
      }
      public global::google.protobuf.FloatValue AirPUpper {
        get { return result.AirPUpper; }
        set { SetAirPUpper(value); }
      }
      public Builder SetAirPUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAirPUpper = true;
        result.airPUpper_ = value;
        return this;
      }
      public Builder SetAirPUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAirPUpper = true;
        result.airPUpper_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as MergeRejudgeCond, applied to field 2's FloatValue: a stored default
      /// instance counts as unset, so value is stored directly.
      /// </summary>
      public Builder MergeAirPUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAirPUpper &&
            result.airPUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.airPUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.airPUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.airPUpper_ = value;
        }
        result.hasAirPUpper = true;
        return this;
      }
      public Builder ClearAirPUpper() {
        PrepareBuilder();
        result.hasAirPUpper = false;
        result.airPUpper_ = null;
        return this;
      }

      public bool HasAirPLower {
       get { return result.hasAirPLower; }
      }
      public global::google.protobuf.FloatValue AirPLower {
        get { return result.AirPLower; }
        set { SetAirPLower(value); }
      }
      public Builder SetAirPLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAirPLower = true;
        result.airPLower_ = value;
        return this;
      }
      public Builder SetAirPLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAirPLower = true;
        result.airPLower_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Field 3 merge; MergeFrom reaches it only when the other message has HasAirPLower set.
      /// </summary>
      public Builder MergeAirPLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAirPLower &&
            result.airPLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.airPLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.airPLower_).MergeFrom(value).BuildPartial();
        } else {
          result.airPLower_ = value;
        }
        result.hasAirPLower = true;
        return this;
      }
      public Builder ClearAirPLower() {
        PrepareBuilder();
        result.hasAirPLower = false;
        result.airPLower_ = null;
        return this;
      }

      public bool HasAirPFullUpper {
       get { return result.hasAirPFullUpper; }
      }
      public global::SELNEVEX.TProtoSuddenChange AirPFullUpper {
        get { return result.AirPFullUpper; }
        set { SetAirPFullUpper(value); }
      }
      public Builder SetAirPFullUpper(global::SELNEVEX.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAirPFullUpper = true;
        result.airPFullUpper_ = value;
        return this;
      }
      public Builder SetAirPFullUpper(global::SELNEVEX.TProtoSuddenChange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAirPFullUpper = true;
        result.airPFullUpper_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Field 4 merge, built through TProtoSuddenChange's own builder when a non-default value is
      /// already present.
      /// </summary>
      public Builder MergeAirPFullUpper(global::SELNEVEX.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAirPFullUpper &&
            result.airPFullUpper_ != global::SELNEVEX.TProtoSuddenChange.DefaultInstance) {
            result.airPFullUpper_ = global::SELNEVEX.TProtoSuddenChange.CreateBuilder(result.airPFullUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.airPFullUpper_ = value;
        }
        result.hasAirPFullUpper = true;
        return this;
      }
      /// <summary>
      /// Clearing field 4 leaves fields 1 to 3 and the unknown fields untouched.
      /// </summary>
      public Builder ClearAirPFullUpper() {
        PrepareBuilder();
        result.hasAirPFullUpper = false;
        result.airPFullUpper_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
