// Written in the style of the protobuf-csharp-port classes beside it (message TProtoIntervalVolDeviate of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoIntervalVolDeviate : pb::GeneratedMessage<TProtoIntervalVolDeviate, TProtoIntervalVolDeviate.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message with every has-flag false. DefaultInstance returns it, and a new
    /// Builder and Clear start from it. MakeReadOnly returns the same object.
    /// </summary>
    private static readonly TProtoIntervalVolDeviate defaultInstance = new TProtoIntervalVolDeviate().MakeReadOnly();
    /// <summary>
    /// The names are in ordinal sort order, which Array.BinarySearch in the builder's parse loop
    /// relies on. That order is why WriteTo takes IntervalTime from index 2 and BusyVol from index
    /// 0.
    /// </summary>
    private static readonly string[] _tProtoIntervalVolDeviateFieldNames = new string[] { "BusyVol", "IdleVol", "IntervalTime", "LiveTime" };
    /// <summary>
    /// Wire tags run parallel to the names above; each is field number times 8 plus wire type.
    /// BusyVol is 3*8+5 = 29 and IdleVol is 2*8+5 = 21, both fixed 32-bit floats. IntervalTime is
    /// 1*8+0 = 8, a varint, and LiveTime is 4*8+2 = 34, a length-delimited message.
    /// </summary>
    private static readonly uint[] _tProtoIntervalVolDeviateFieldTags = new uint[] { 29, 21, 8, 34 };
    public static TProtoIntervalVolDeviate DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoIntervalVolDeviate DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoIntervalVolDeviate ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // Reads a static field of StepInfo that StepInfo's static initialization fills in; the
      // static constructor below forces that initialization to run.
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoIntervalVolDeviate__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoIntervalVolDeviate, TProtoIntervalVolDeviate.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoIntervalVolDeviate__FieldAccessorTable; }
    }

    public const int IntervalTimeFieldNumber = 1;
    /// <summary>
    /// Records whether IntervalTime was set or parsed, so an explicit 0 differs from an absent
    /// field even though both read back as 0.
    /// </summary>
    private bool hasIntervalTime;
    private uint intervalTime_;
    public bool HasIntervalTime {
      get { return hasIntervalTime; }
    }
    [global::System.CLSCompliant(false)]
    public uint IntervalTime {
      get { return intervalTime_; }
    }

    public const int IdleVolFieldNumber = 2;
    private bool hasIdleVol;
    private float idleVol_;
    public bool HasIdleVol {
      get { return hasIdleVol; }
    }
    public float IdleVol {
      get { return idleVol_; }
    }

    public const int BusyVolFieldNumber = 3;
    private bool hasBusyVol;
    private float busyVol_;
    public bool HasBusyVol {
      get { return hasBusyVol; }
    }
    public float BusyVol {
      get { return busyVol_; }
    }

    public const int LiveTimeFieldNumber = 4;
    private bool hasLiveTime;
    /// <summary>
    /// Null until set or parsed. The getter below substitutes UInt32Value.DefaultInstance, so
    /// callers never see null but must check HasLiveTime to tell absent from empty.
    /// </summary>
    private global::google.protobuf.UInt32Value liveTime_;
    public bool HasLiveTime {
      get { return hasLiveTime; }
    }
    public global::google.protobuf.UInt32Value LiveTime {
      get { return liveTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public override bool IsInitialized {
      get {
        // No field is checked here, so a message with any subset of fields set, including none,
        // counts as complete.
        return true;
      }
    }

    /// <summary>
    /// Writes the set fields in field-number order 1 to 4, each under its number and its name from
    /// the sorted array, then any unknown fields kept from parsing. A field whose has-flag is false
    /// is left out entirely.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes go out; the returned size is not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoIntervalVolDeviateFieldNames;
      if (hasIntervalTime) {
        output.WriteUInt32(1, field_names[2], IntervalTime);
      }
      if (hasIdleVol) {
        output.WriteFloat(2, field_names[1], IdleVol);
      }
      if (hasBusyVol) {
        output.WriteFloat(3, field_names[0], BusyVol);
      }
      if (hasLiveTime) {
        output.WriteMessage(4, field_names[3], LiveTime);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed, since a real size is never negative; once set, the
    /// cached value is returned from then on.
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
    /// Adds the encoded size of each set field plus unknown fields. For example, IntervalTime 300
    /// takes 1 tag byte + 2 varint bytes = 3, and each float takes 1 + 4 = 5. A LiveTime whose own
    /// encoding is 2 bytes takes 1 tag + 1 length + 2 = 4, giving 17 in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasIntervalTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, IntervalTime);
      }
      if (hasIdleVol) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, IdleVol);
      }
      if (hasBusyVol) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, BusyVol);
      }
      if (hasLiveTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, LiveTime);
      }
      // Unknown fields count too, because WriteTo emits them after the known ones.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload starts from a fresh builder, merges the input into it and finishes
    /// with BuildParsed; overloads taking an ExtensionRegistry pass it on to the merge.
    /// </summary>
    public static TProtoIntervalVolDeviate ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoIntervalVolDeviate ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoIntervalVolDeviate ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoIntervalVolDeviate ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoIntervalVolDeviate ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoIntervalVolDeviate ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoIntervalVolDeviate ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoIntervalVolDeviate ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Delimited variants read a length prefix first and parse only that many bytes, so several
    /// messages can follow one another on one stream.
    /// </summary>
    public static TProtoIntervalVolDeviate ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoIntervalVolDeviate ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged; read-only status is tracked by the builder's
    /// resultIsReadOnly flag instead.
    /// </summary>
    private TProtoIntervalVolDeviate MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Hands this message to the builder as a shared starting point; nothing is copied until the
    /// builder is first changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoIntervalVolDeviate prototype) {
      return new Builder(prototype);
    }

    private TProtoIntervalVolDeviate() { }
    static TProtoIntervalVolDeviate() {
      // Reading StepInfo.Descriptor triggers StepInfo's static initialization, so the descriptor
      // and accessor-table fields used by Descriptor and InternalFieldAccessors are populated; the
      // comparison result is discarded.
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoIntervalVolDeviate, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts out sharing DefaultInstance and marked read-only, so the first change makes a
        // private copy through PrepareBuilder.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoIntervalVolDeviate cloneFrom) {
        // Shares cloneFrom the same way; it is copied only when a setter, a Clear method or a
        // merge first runs.
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with DefaultInstance, a prototype or a message already handed
      /// out, and so must not be written to.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoIntervalVolDeviate result;

      /// <summary>
      /// Copy-on-write step run by every mutating member. The flag is cleared before
      /// MergeFrom(original) because MergeFrom itself calls PrepareBuilder, which would otherwise
      /// repeat the copy endlessly. Merging DefaultInstance returns at once, leaving the new object
      /// empty.
      /// </summary>
      private TProtoIntervalVolDeviate PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoIntervalVolDeviate original = result;
          result = new TProtoIntervalVolDeviate();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoIntervalVolDeviate MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Only swaps the reference, so a message already returned by BuildPartial stays as it was.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result is shared by the clone, while a writable one is copied by merge, so
        // the two builders never write into the same object.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoIntervalVolDeviate.Descriptor; }
      }

      public override TProtoIntervalVolDeviate DefaultInstanceForType {
        get { return TProtoIntervalVolDeviate.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only before handing it out, so later setter calls on this builder
      /// copy it first instead of changing the returned message. A second call with no edits in
      /// between returns the same object.
      /// </summary>
      public override TProtoIntervalVolDeviate BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // Messages of this exact type use the typed merge below; any other message goes to the
        // base class's merge.
        if (other is TProtoIntervalVolDeviate) {
          return MergeFrom((TProtoIntervalVolDeviate) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields whose has-flag is set in other: scalars are overwritten, and
      /// LiveTime is merged into any existing one. Unknown fields are merged as well. Reference
      /// equality with DefaultInstance skips even the copy-on-write step, since that message has
      /// nothing set.
      /// </summary>
      public override Builder MergeFrom(TProtoIntervalVolDeviate other) {
        if (other == TProtoIntervalVolDeviate.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasIntervalTime) {
          IntervalTime = other.IntervalTime;
        }
        if (other.HasIdleVol) {
          IdleVol = other.IdleVol;
        }
        if (other.HasBusyVol) {
          BusyVol = other.BusyVol;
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
      /// Reads tags until the input ends or an end-group tag appears. Known tags write straight
      /// into result's fields, which is safe because PrepareBuilder has just made result private.
      /// Anything else is collected into unknownFields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily and seeded from the existing UnknownFields, so fields collected by
        // earlier merges are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag together with a name means the input identified the field by name. The name
          // is mapped to its wire tag through the sorted arrays, and unmatched names are stored as
          // unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoIntervalVolDeviateFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoIntervalVolDeviateFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is rejected as invalid input.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message inside an enclosing group. The tag is left for
              // the caller, and unknown fields gathered so far are saved before returning.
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
              // ReadUInt32 stores into the field by reference, and its return value becomes the
              // has-flag; a repeated tag 8 overwrites the earlier value.
              result.hasIntervalTime = input.ReadUInt32(ref result.intervalTime_);
              break;
            }
            case 21: {
              // Float fields 2 and 3 use wire type 5, hence tags 21 and 29.
              result.hasIdleVol = input.ReadFloat(ref result.idleVol_);
              break;
            }
            case 29: {
              result.hasBusyVol = input.ReadFloat(ref result.busyVol_);
              break;
            }
            case 34: {
              // A repeated LiveTime is merged into the one already read rather than replacing it,
              // because the sub-builder is seeded with the current value before the new bytes are
              // read. Assigning through the LiveTime setter also sets hasLiveTime.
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

        // UnknownFields is replaced only when at least one unknown field was seen.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasIntervalTime {
        get { return result.hasIntervalTime; }
      }
      [global::System.CLSCompliant(false)]
      public uint IntervalTime {
        get { return result.IntervalTime; }
        set { SetIntervalTime(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetIntervalTime(uint value) {
        PrepareBuilder();
        result.hasIntervalTime = true;
        result.intervalTime_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to 0 as well as the flag, so the getter returns 0 afterwards.
      /// </summary>
      public Builder ClearIntervalTime() {
        PrepareBuilder();
        result.hasIntervalTime = false;
        result.intervalTime_ = 0;
        return this;
      }

      public bool HasIdleVol {
        get { return result.hasIdleVol; }
      }
      public float IdleVol {
        get { return result.IdleVol; }
        set { SetIdleVol(value); }
      }
      public Builder SetIdleVol(float value) {
        PrepareBuilder();
        result.hasIdleVol = true;
        result.idleVol_ = value;
        return this;
      }
      public Builder ClearIdleVol() {
        PrepareBuilder();
        result.hasIdleVol = false;
        result.idleVol_ = 0F;
        return this;
      }

      public bool HasBusyVol {
        get { return result.hasBusyVol; }
      }
      public float BusyVol {
        get { return result.BusyVol; }
        set { SetBusyVol(value); }
      }
      public Builder SetBusyVol(float value) {
        PrepareBuilder();
        result.hasBusyVol = true;
        result.busyVol_ = value;
        return this;
      }
      public Builder ClearBusyVol() {
        PrepareBuilder();
        result.hasBusyVol = false;
        result.busyVol_ = 0F;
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
        // Null is refused before the copy-on-write step, leaving the builder unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLiveTime = true;
        result.liveTime_ = value;
        return this;
      }
      /// <summary>
      /// Stores the message that builderForValue.Build() returns at the time of the call.
      /// </summary>
      public Builder SetLiveTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLiveTime = true;
        result.liveTime_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When a non-default LiveTime is already set, the two are merged field by field into a new
      /// message; otherwise value is stored as it is. Either way hasLiveTime ends up true.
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
        // Resetting to null makes the getter fall back to UInt32Value.DefaultInstance.
        result.liveTime_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
