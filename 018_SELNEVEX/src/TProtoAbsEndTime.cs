// Written in the style of the protobuf-csharp-port classes beside it (message TProtoAbsEndTime of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoAbsEndTime : pb::GeneratedMessage<TProtoAbsEndTime, TProtoAbsEndTime.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message that every new Builder and each Clear() starts from, and that MergeFrom
    /// treats as having nothing to copy.
    /// </summary>
    private static readonly TProtoAbsEndTime defaultInstance = new TProtoAbsEndTime().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sorted order ("DTime" &lt; "Hour" &lt; "Minutes" &lt; "Sec") so that
    /// Array.BinarySearch in the builder's MergeFrom can look names up, which is why DTime sits at
    /// index 0 and not at the end.
    /// </summary>
    private static readonly string[] _tProtoAbsEndTimeFieldNames = new string[] { "DTime", "Hour", "Minutes", "Sec" };
    /// <summary>
    /// Tags line up index for index with the names above; each is the field number shifted left
    /// three bits with varint wire type 0, so Hour (field 1) is 8 and DTime (field 4) is 32.
    /// </summary>
    private static readonly uint[] _tProtoAbsEndTimeFieldTags = new uint[] { 32, 8, 16, 24 };
    public static TProtoAbsEndTime DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoAbsEndTime DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoAbsEndTime ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoAbsEndTime__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoAbsEndTime, TProtoAbsEndTime.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoAbsEndTime__FieldAccessorTable; }
    }

    /// <summary>
    /// Each of the four fields pairs a value with a has-flag, so an explicit 0 set through the
    /// builder is told apart from a field that was never set and is still written out.
    /// </summary>
    public const int HourFieldNumber = 1;
    private bool hasHour;
    private uint hour_;
    public bool HasHour {
      get { return hasHour; }
    }
    [global::System.CLSCompliant(false)]
    public uint Hour {
      get { return hour_; }
    }

    public const int MinutesFieldNumber = 2;
    private bool hasMinutes;
    private uint minutes_;
    public bool HasMinutes {
      get { return hasMinutes; }
    }
    [global::System.CLSCompliant(false)]
    public uint Minutes {
      get { return minutes_; }
    }

    public const int SecFieldNumber = 3;
    private bool hasSec;
    private uint sec_;
    public bool HasSec {
      get { return hasSec; }
    }
    [global::System.CLSCompliant(false)]
    public uint Sec {
      get { return sec_; }
    }

    public const int DTimeFieldNumber = 4;
    private bool hasDTime;
    private uint dTime_;
    public bool HasDTime {
      get { return hasDTime; }
    }
    [global::System.CLSCompliant(false)]
    public uint DTime {
      get { return dTime_; }
    }

    /// <summary>
    /// No field is required, so this is true whatever combination of fields is set, and building
    /// never fails for a missing value.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields go out in field-number order (Hour, Minutes, Sec, DTime), and only those whose
    /// has-flag is true are written.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes are written, so later SerializedSize reads
      // return the cached total.
      CalcSerializedSize();
      string[] field_names = _tProtoAbsEndTimeFieldNames;
      if (hasHour) {
        output.WriteUInt32(1, field_names[1], Hour);
      }
      if (hasMinutes) {
        output.WriteUInt32(2, field_names[2], Minutes);
      }
      if (hasSec) {
        output.WriteUInt32(3, field_names[3], Sec);
      }
      if (hasDTime) {
        // DTime's name is at index 0 of the sorted name table, not index 3, so the field number
        // and the name index differ here.
        output.WriteUInt32(4, field_names[0], DTime);
      }
      // Fields this type did not recognize while parsing are written back after the known ones, so
      // data from a newer or different schema survives a read-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not yet computed"; once set, the value is not reset anywhere in this class.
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
    /// Adds tag plus varint length for each set field; for example Hour = 23 costs 1 tag byte + 1
    /// value byte = 2, while Sec = 300 needs 9 bits and so 1 + 2 = 3 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasHour) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Hour);
      }
      if (hasMinutes) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, Minutes);
      }
      if (hasSec) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, Sec);
      }
      if (hasDTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, DTime);
      }
      // Unknown fields kept from parsing count toward the size too, matching what WriteTo emits.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload goes through a fresh Builder and BuildParsed, so parsed input is
    /// merged onto an empty message rather than an existing one.
    /// </summary>
    public static TProtoAbsEndTime ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoAbsEndTime ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoAbsEndTime ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoAbsEndTime ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoAbsEndTime ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoAbsEndTime ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoAbsEndTime ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoAbsEndTime ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes, which allows several
    /// messages to be stored one after another in a single stream.
    /// </summary>
    public static TProtoAbsEndTime ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoAbsEndTime ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged; read-only protection comes from the Builder's
    /// resultIsReadOnly flag, not from anything done to the message.
    /// </summary>
    private TProtoAbsEndTime MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoAbsEndTime prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from the Builder, the parse methods or the default instance.
    /// </summary>
    private TProtoAbsEndTime() { }
    /// <summary>
    /// Reading StepInfo.Descriptor forces that class's static setup to run before this type is
    /// used, since Descriptor and InternalFieldAccessors both read from it; the comparison's result
    /// is discarded.
    /// </summary>
    static TProtoAbsEndTime() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoAbsEndTime, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out sharing the default instance; nothing is allocated until a setter or merge
      /// calls PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the given message read-only, so ToBuilder() costs no copy until the first change.
      /// </summary>
      internal Builder(TProtoAbsEndTime cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with others (the default instance, a prototype or an
      /// already built message) and must be copied before any change.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoAbsEndTime result;

      /// <summary>
      /// Copy-on-write step that all mutators call first; the flag is cleared before
      /// MergeFrom(original) so that the nested PrepareBuilder call inside that merge does not copy
      /// again.
      /// </summary>
      private TProtoAbsEndTime PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoAbsEndTime original = result;
          result = new TProtoAbsEndTime();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoAbsEndTime MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the working message and points back at the shared default, so the next change
      /// allocates a new one.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared safely by both builders; a mutable one is copied through
      /// MergeFrom so that later changes in one builder do not show up in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoAbsEndTime.Descriptor; }
      }

      public override TProtoAbsEndTime DefaultInstanceForType {
        get { return TProtoAbsEndTime.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only before handing it out, so any later setter on this builder copies
      /// first and the returned message stays unchanged.
      /// </summary>
      public override TProtoAbsEndTime BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoAbsEndTime) {
          return MergeFrom((TProtoAbsEndTime) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields set on other, overwriting this builder's values: merging Hour = 5
      /// onto Hour = 9 gives 5, while an unset Hour in other leaves 9 in place.
      /// </summary>
      public override Builder MergeFrom(TProtoAbsEndTime other) {
        // Reference check only; an equal but separate empty message still goes through the copy
        // below.
        if (other == TProtoAbsEndTime.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasHour) {
          Hour = other.Hour;
        }
        if (other.HasMinutes) {
          Minutes = other.Minutes;
        }
        if (other.HasSec) {
          Sec = other.Sec;
        }
        if (other.HasDTime) {
          DTime = other.DTime;
        }
        // Unknown fields from other are combined with this builder's own rather than replacing
        // them.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag arrives; known tags fill result's
      /// fields directly, and everything else is collected into a lazily created unknown-field
      /// builder.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from an input that identifies fields by name instead of
          // number; the name is mapped to its tag through the sorted tables above.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoAbsEndTimeFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoAbsEndTimeFieldTags[field_ordinal];
            else {
              // Unknown names are kept as unknown fields instead of failing the parse.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name cannot be a valid field and aborts the merge with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Ends the merge early when this message is nested as a group, leaving the rest of
              // the stream to the enclosing reader; unknown fields gathered so far are still
              // saved.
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
            // Case order within the switch does not matter; each of these tags is one field number
            // with wire type 0.
            case 8: {
              // The read result sets the has-flag, so a field is marked present only when a value
              // was actually read.
              result.hasHour = input.ReadUInt32(ref result.hour_);
              break;
            }
            case 16: {
              result.hasMinutes = input.ReadUInt32(ref result.minutes_);
              break;
            }
            case 24: {
              result.hasSec = input.ReadUInt32(ref result.sec_);
              break;
            }
            case 32: {
              result.hasDTime = input.ReadUInt32(ref result.dTime_);
              break;
            }
          }
        }

        // Unknown fields are attached only if any were found, so an input with no unknown data
        // leaves UnknownFields as it was.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasHour {
        get { return result.hasHour; }
      }
      [global::System.CLSCompliant(false)]
      public uint Hour {
        get { return result.Hour; }
        set { SetHour(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetHour(uint value) {
        PrepareBuilder();
        result.hasHour = true;
        result.hour_ = value;
        return this;
      }
      /// <summary>
      /// Clears the has-flag and zeroes the value, so the field is skipped by WriteTo and
      /// CalcSerializedSize.
      /// </summary>
      public Builder ClearHour() {
        PrepareBuilder();
        result.hasHour = false;
        result.hour_ = 0;
        return this;
      }

      public bool HasMinutes {
        get { return result.hasMinutes; }
      }
      [global::System.CLSCompliant(false)]
      public uint Minutes {
        get { return result.Minutes; }
        set { SetMinutes(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMinutes(uint value) {
        PrepareBuilder();
        result.hasMinutes = true;
        result.minutes_ = value;
        return this;
      }
      public Builder ClearMinutes() {
        PrepareBuilder();
        result.hasMinutes = false;
        result.minutes_ = 0;
        return this;
      }

      public bool HasSec {
        get { return result.hasSec; }
      }
      [global::System.CLSCompliant(false)]
      public uint Sec {
        get { return result.Sec; }
        set { SetSec(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSec(uint value) {
        PrepareBuilder();
        result.hasSec = true;
        result.sec_ = value;
        return this;
      }
      public Builder ClearSec() {
        PrepareBuilder();
        result.hasSec = false;
        result.sec_ = 0;
        return this;
      }

      public bool HasDTime {
        get { return result.hasDTime; }
      }
      [global::System.CLSCompliant(false)]
      public uint DTime {
        get { return result.DTime; }
        set { SetDTime(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetDTime(uint value) {
        PrepareBuilder();
        result.hasDTime = true;
        result.dTime_ = value;
        return this;
      }
      public Builder ClearDTime() {
        PrepareBuilder();
        result.hasDTime = false;
        result.dTime_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
