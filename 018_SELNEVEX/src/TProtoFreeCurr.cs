// Written in the style of the protobuf-csharp-port classes beside it (message TProtoFreeCurr of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoFreeCurr : pb::GeneratedMessage<TProtoFreeCurr, TProtoFreeCurr.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty instance that is never written to. Builder starts from it, Clear returns to it,
    /// and MergeFrom(TProtoFreeCurr) returns early when handed it by reference.
    /// </summary>
    private static readonly TProtoFreeCurr defaultInstance = new TProtoFreeCurr().MakeReadOnly();
    /// <summary>
    /// The names stay in ordinal sorted order because MergeFrom(ICodedInputStream) looks them up
    /// with Array.BinarySearch. _tProtoFreeCurrFieldTags runs parallel to this array index for
    /// index, so the two must be changed together.
    /// </summary>
    private static readonly string[] _tProtoFreeCurrFieldNames = new string[] { "FreeCurr", "LiveTime" };
    /// <summary>
    /// Each tag is the field number shifted left three bits plus the wire type. FreeCurr is
    /// 1&lt;&lt;3 | 5 = 13, a 32-bit fixed value for a float. LiveTime is 2&lt;&lt;3 | 2 = 18, a
    /// length-delimited message.
    /// </summary>
    private static readonly uint[] _tProtoFreeCurrFieldTags = new uint[] { 13, 18 };
    public static TProtoFreeCurr DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoFreeCurr DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoFreeCurr ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoFreeCurr__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoFreeCurr, TProtoFreeCurr.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoFreeCurr__FieldAccessorTable; }
    }

    public const int FreeCurrFieldNumber = 1;
    /// <summary>
    /// Presence is kept apart from the value, so an explicit 0 is still written while an unset
    /// FreeCurr is left out of the output.
    /// </summary>
    private bool hasFreeCurr;
    private float freeCurr_;
    public bool HasFreeCurr {
      get { return hasFreeCurr; }
    }
    public float FreeCurr {
      get { return freeCurr_; }
    }

    public const int LiveTimeFieldNumber = 2;
    private bool hasLiveTime;
    private global::google.protobuf.UInt32Value liveTime_;
    public bool HasLiveTime {
      get { return hasLiveTime; }
    }
    public global::google.protobuf.UInt32Value LiveTime {
      // Never returns null: when LiveTime was never set or was cleared, callers get
      // UInt32Value.DefaultInstance. Only HasLiveTime tells an absent value from an empty one.
      get { return liveTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public override bool IsInitialized {
      get {
        // The message has no required fields, so there is nothing to check here.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing. Fields then go out in field-number order,
      // followed by the unknown fields kept from parsing.
      CalcSerializedSize();
      string[] field_names = _tProtoFreeCurrFieldNames;
      if (hasFreeCurr) {
        output.WriteFloat(1, field_names[0], FreeCurr);
      }
      if (hasLiveTime) {
        output.WriteMessage(2, field_names[1], LiveTime);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet, and a real size is never negative. Nothing in
    /// this class resets it, so the cached value holds only while the instance no longer changes,
    /// which Builder's copy-on-write arranges after BuildPartial.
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

      // Worked example: with only FreeCurr set, the size is 1 tag byte plus 4 float bytes, so 5,
      // plus any unknown fields.
      size = 0;
      if (hasFreeCurr) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, FreeCurr);
      }
      if (hasLiveTime) {
        // Counts the tag, the length prefix and the nested UInt32Value's own size.
        size += pb::CodedOutputStream.ComputeMessageSize(2, LiveTime);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload starts a fresh builder, merges the whole input and finishes with
    /// BuildParsed. The extensionRegistry variants pass the registry down to the field loop.
    /// </summary>
    public static TProtoFreeCurr ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoFreeCurr ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoFreeCurr ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoFreeCurr ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoFreeCurr ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoFreeCurr ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoFreeCurr ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoFreeCurr ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a length prefix first, so several messages can follow each other
    /// in one stream.
    /// </summary>
    public static TProtoFreeCurr ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoFreeCurr ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance without changing it. Read-only behaviour comes from Builder's
    /// resultIsReadOnly flag, which makes PrepareBuilder copy before any later write.
    /// </summary>
    private TProtoFreeCurr MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first change, at which point it copies, so
    /// this message itself is left unchanged.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoFreeCurr prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// The constructor is private, so instances come only from defaultInstance and from
    /// Builder.PrepareBuilder.
    /// </summary>
    private TProtoFreeCurr() { }
    static TProtoFreeCurr() {
      // The comparison result is discarded. Reading StepInfo.Descriptor runs StepInfo's static
      // initialization, so the descriptor and accessor table returned above exist before they are
      // used.
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoFreeCurr, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Points at the shared default instance and marks it read-only, so no message is allocated
        // until the first change.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoFreeCurr cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared: the default instance, a prototype passed to the
      /// constructor, or a message already returned by BuildPartial. Every mutating path goes
      /// through PrepareBuilder first.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoFreeCurr result;

      /// <summary>
      /// Copy-on-write: it swaps in a fresh instance, clears the flag, then merges the old values
      /// in. The flag is cleared before MergeFrom because MergeFrom calls PrepareBuilder again and
      /// would otherwise loop. When the original is the default instance, MergeFrom returns at once
      /// and the fresh instance stays empty.
      /// </summary>
      private TProtoFreeCurr PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoFreeCurr original = result;
          result = new TProtoFreeCurr();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoFreeCurr MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Resets by pointing back at the shared default instance rather than clearing fields one
        // by one.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared by both builders. A mutable one is copied through
        // MergeFrom so that edits to the clone do not reach this builder.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoFreeCurr.Descriptor; }
      }

      public override TProtoFreeCurr DefaultInstanceForType {
        get { return TProtoFreeCurr.DefaultInstance; }
      }

      public override TProtoFreeCurr BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // The flag is set before returning, so later setters on this builder copy first and the
        // returned message keeps its values.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // A message of this exact type takes the typed merge below; any other IMessage goes to the
        // base class's MergeFrom.
        if (other is TProtoFreeCurr) {
          return MergeFrom((TProtoFreeCurr) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoFreeCurr other) {
        // A reference check against the shared default: merging it changes nothing, so this skips
        // PrepareBuilder and the copy it may cause.
        if (other == TProtoFreeCurr.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasFreeCurr) {
          // A set FreeCurr in other replaces this one. LiveTime, by contrast, is combined through
          // MergeLiveTime.
          FreeCurr = other.FreeCurr;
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
        // Runs before the loop because the cases below write straight into result's fields, which
        // must be this builder's own copy.
        PrepareBuilder();
        // Created only when the first unrecognized field appears, seeded with the unknown fields
        // already held. It is stored back at the end or at an end-group tag.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name comes from input that identifies fields by name. The name is mapped
          // to its binary tag through the sorted name table, and an unmatched name goes to the
          // unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoFreeCurrFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoFreeCurrFieldTags[field_ordinal];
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
              // A tag of 0 without a name is never valid, so the input is rejected.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it was read as a group inside another
              // message. The unknown fields gathered so far are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag is kept as an unknown field so WriteTo writes it back out. This
              // includes field 1 or 2 arriving with an unexpected wire type.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 13: {
              // ReadFloat's boolean result becomes the presence flag.
              result.hasFreeCurr = input.ReadFloat(ref result.freeCurr_);
              break;
            }
            case 18: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              // A second LiveTime occurrence merges with the one already read instead of replacing
              // it, as protobuf does for embedded messages.
              if (result.hasLiveTime) {
                subBuilder.MergeFrom(LiveTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Goes through the LiveTime setter, which calls SetLiveTime and so also sets
              // hasLiveTime.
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

      public bool HasFreeCurr {
        get { return result.hasFreeCurr; }
      }
      public float FreeCurr {
        get { return result.FreeCurr; }
        set { SetFreeCurr(value); }
      }
      /// <summary>
      /// Sets the value and presence together, so any float, 0 included, counts as present.
      /// </summary>
      public Builder SetFreeCurr(float value) {
        PrepareBuilder();
        result.hasFreeCurr = true;
        result.freeCurr_ = value;
        return this;
      }
      public Builder ClearFreeCurr() {
        PrepareBuilder();
        result.hasFreeCurr = false;
        // Resets the value to 0 as well as clearing presence, so FreeCurr reads 0 after a clear.
        result.freeCurr_ = 0F;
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
      /// The argument check comes before PrepareBuilder, so an argument that fails it causes no
      /// copy.
      /// </summary>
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
        // Stores the message built from builderForValue, not the builder itself.
        result.liveTime_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When a LiveTime other than the default instance is already present, value is merged into
      /// it and the combined message is stored. Otherwise value is stored as it is, which skips
      /// merging into an empty message.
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
      public Builder ClearLiveTime() {
        PrepareBuilder();
        result.hasLiveTime = false;
        // Stores null rather than the default instance. The LiveTime getter turns null back into
        // UInt32Value.DefaultInstance.
        result.liveTime_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
