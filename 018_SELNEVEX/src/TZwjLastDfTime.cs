// Written in the style of the protobuf-csharp-port classes beside it (message TZwjLastDfTime of DevList.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TZwjLastDfTime : pb::GeneratedMessage<TZwjLastDfTime, TZwjLastDfTime.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Holds an immutable message with three optional varint fields: a signed device type, an
    /// unsigned device ID and an unsigned 64-bit time, each with a flag telling whether it was set.
    /// New instances come from the nested Builder, which shares an existing message until its first
    /// change and then copies it into a fresh one. The ParseFrom methods feed input into a new
    /// Builder. WriteTo emits only the flagged fields, in field-number order, then any unknown
    /// fields kept from parsing, and the computed size is cached. The descriptor and accessor table
    /// come from DevList, whose static setup the static constructor forces to run first.
    /// </summary>
    private static readonly TZwjLastDfTime defaultInstance = new TZwjLastDfTime().MakeReadOnly();
    /// <summary>
    /// Sorted in ordinal order rather than field-number order, because MergeFrom finds names with
    /// Array.BinarySearch. The tags in the next array must stay at the same positions: "DevType"
    /// sits at index 1 and pairs with tag 8.
    /// </summary>
    private static readonly string[] _tZwjLastDfTimeFieldNames = new string[] { "DevID", "DevType", "Time" };
    /// <summary>
    /// Each tag is the field number shifted left three bits with wire type 0 (varint): DevID 2
    /// gives 16, DevType 1 gives 8 and Time 3 gives 24, matching the cases in the Builder's parse
    /// switch.
    /// </summary>
    private static readonly uint[] _tZwjLastDfTimeFieldTags = new uint[] { 16, 8, 24 };
    /// <summary>
    /// Shared empty instance with no field set. New builders start from it, and the typed MergeFrom
    /// returns at once when handed it.
    /// </summary>
    public static TZwjLastDfTime DefaultInstance {
      get { return defaultInstance; }
    }

    public override TZwjLastDfTime DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TZwjLastDfTime ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TZwjLastDfTime__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TZwjLastDfTime, TZwjLastDfTime.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TZwjLastDfTime__FieldAccessorTable; }
    }

    public const int DevTypeFieldNumber = 1;
    /// <summary>
    /// Set only by the Builder's setters and parser. When false, WriteTo and CalcSerializedSize
    /// leave the field out.
    /// </summary>
    private bool hasDevType;
    private int devType_;
    public bool HasDevType {
      get { return hasDevType; }
    }
    public int DevType {
      get { return devType_; }
    }

    public const int DevIDFieldNumber = 2;
    private bool hasDevID;
    private uint devID_;
    public bool HasDevID {
      get { return hasDevID; }
    }
    [global::System.CLSCompliant(false)]
    public uint DevID {
      get { return devID_; }
    }

    public const int TimeFieldNumber = 3;
    private bool hasTime;
    private ulong time_;
    public bool HasTime {
      get { return hasTime; }
    }
    [global::System.CLSCompliant(false)]
    public ulong Time {
      get { return time_; }
    }

    /// <summary>
    /// No field is required, so this is always true.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fills the size cache first, then writes the set fields in number order 1, 2, 3. The
    /// field_names indexes are the sorted positions, so DevType uses index 1 and DevID index 0.
    /// Unknown fields from parsing go last, so they survive a round trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tZwjLastDfTimeFieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[1], DevType);
      }
      if (hasDevID) {
        output.WriteUInt32(2, field_names[0], DevID);
      }
      if (hasTime) {
        output.WriteUInt64(3, field_names[2], Time);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means not yet computed. Once CalcSerializedSize stores a value, it is returned
    /// for this instance without recounting.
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
    /// Adds the tag-plus-value size of each set field and the unknown fields' size. With only
    /// DevType = 5 set, the one-byte tag 8 and the one-byte varint 5 give 2. A negative DevType
    /// takes a 10-byte varint, so 11 in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasDevType) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, DevType);
      }
      if (hasDevID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, DevID);
      }
      if (hasTime) {
        size += pb::CodedOutputStream.ComputeUInt64Size(3, Time);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload fills a new Builder from the input and finishes with BuildParsed. A stray 0
    /// tag ends in the InvalidTag exception thrown by the parse loop.
    /// </summary>
    public static TZwjLastDfTime ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TZwjLastDfTime ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TZwjLastDfTime ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TZwjLastDfTime ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TZwjLastDfTime ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TZwjLastDfTime ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TZwjLastDfTime ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TZwjLastDfTime ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first and parses only that many bytes, so several messages can follow
    /// one another on one stream.
    /// </summary>
    public static TZwjLastDfTime ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TZwjLastDfTime ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged. Whether a message may still be written to is tracked by
    /// the builder's resultIsReadOnly flag, not on the message.
    /// </summary>
    private TZwjLastDfTime MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Wraps this message without copying it; PrepareBuilder makes the copy on the builder's first
    /// change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TZwjLastDfTime prototype) {
      return new Builder(prototype);
    }

    private TZwjLastDfTime() { }
    /// <summary>
    /// Reads DevList.Descriptor and discards the result, only so DevList's static constructor runs.
    /// That assigns the fields that Descriptor and InternalFieldAccessors return.
    /// </summary>
    static TZwjLastDfTime() {
      object.ReferenceEquals(global::SELNEVEX.DevList.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TZwjLastDfTime, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out sharing DefaultInstance marked read-only, so nothing is allocated until the
      /// first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom the same way, so the prototype itself is never written to.
      /// </summary>
      internal Builder(TZwjLastDfTime cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared (the default instance, a prototype or an already built
      /// message). Any change must go through PrepareBuilder first.
      /// </summary>
      private bool resultIsReadOnly;
      private TZwjLastDfTime result;

      /// <summary>
      /// Copy-on-write: when result is shared, swaps in a fresh message and merges the old fields
      /// into it. The flag is cleared before MergeFrom runs because MergeFrom and the setters it
      /// calls invoke PrepareBuilder again. With the flag still set, each of those calls would
      /// start another copy without end.
      /// </summary>
      private TZwjLastDfTime PrepareBuilder() {
        if (resultIsReadOnly) {
          TZwjLastDfTime original = result;
          result = new TZwjLastDfTime();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Goes through PrepareBuilder, so the base class always gets a message this builder owns
      /// rather than a shared one.
      /// </summary>
      protected override TZwjLastDfTime MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the default instance instead of zeroing fields, so a message already built
      /// from this builder stays intact.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared again by the clone. A result this builder owns is copied into a
      /// new builder, so later changes to either builder do not show in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TZwjLastDfTime.Descriptor; }
      }

      public override TZwjLastDfTime DefaultInstanceForType {
        get { return TZwjLastDfTime.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it shared, so the next change on this builder copies it first
      /// and the returned message keeps its values. Calling this twice without a change in between
      /// returns the same instance.
      /// </summary>
      public override TZwjLastDfTime BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this type take the typed merge below; any other message goes to the base
      /// class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TZwjLastDfTime) {
          return MergeFrom((TZwjLastDfTime) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields whose flag is set in other, overwriting the values here; fields
      /// unset in other leave this builder's values alone. Merging {DevID = 7} into {DevType = 2,
      /// DevID = 3} gives DevType 2 and DevID 7.
      /// </summary>
      public override Builder MergeFrom(TZwjLastDfTime other) {
        if (other == TZwjLastDfTime.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.HasTime) {
          Time = other.Time;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// Parses with no extensions registered.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag after tag until the input ends or an end-group tag appears, writing straight
      /// into result. Fields it does not know go into unknownFields. That set is created on first
      /// need from the existing unknown fields, so they are extended, not replaced.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A reader that supplies field names instead of numbers reports tag 0 with the name. The
          // name is looked up in the sorted table and replaced by its tag: "Time" at index 2
          // becomes 24. A name not in the table is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tZwjLastDfTimeFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tZwjLastDfTimeFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A real tag of 0 is never valid on the wire, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group and its end was reached.
              // The unknown fields gathered so far are saved before returning.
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
            // The reader stores the value, and its return value becomes the presence flag. result
            // can be written directly because PrepareBuilder already ran at the top.
            case 8: {
              result.hasDevType = input.ReadInt32(ref result.devType_);
              break;
            }
            case 16: {
              result.hasDevID = input.ReadUInt32(ref result.devID_);
              break;
            }
            case 24: {
              result.hasTime = input.ReadUInt64(ref result.time_);
              break;
            }
          }
        }

        // Saves unknown fields only if any were seen, so a parse with none leaves the existing set
        // as it was.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDevType {
        get { return result.hasDevType; }
      }
      public int DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }
      /// <summary>
      /// Setting any value, 0 included, marks the field present, so it is written even when it
      /// equals the default.
      /// </summary>
      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }
      /// <summary>
      /// Resets both flag and value, so WriteTo leaves the field out and DevType reads 0 again.
      /// </summary>
      public Builder ClearDevType() {
        PrepareBuilder();
        result.hasDevType = false;
        result.devType_ = 0;
        return this;
      }

      public bool HasDevID {
        get { return result.hasDevID; }
      }
      [global::System.CLSCompliant(false)]
      public uint DevID {
        get { return result.DevID; }
        set { SetDevID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetDevID(uint value) {
        PrepareBuilder();
        result.hasDevID = true;
        result.devID_ = value;
        return this;
      }
      public Builder ClearDevID() {
        PrepareBuilder();
        result.hasDevID = false;
        result.devID_ = 0;
        return this;
      }

      public bool HasTime {
        get { return result.hasTime; }
      }
      [global::System.CLSCompliant(false)]
      public ulong Time {
        get { return result.Time; }
        set { SetTime(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTime(ulong value) {
        PrepareBuilder();
        result.hasTime = true;
        result.time_ = value;
        return this;
      }
      public Builder ClearTime() {
        PrepareBuilder();
        result.hasTime = false;
        result.time_ = 0UL;
        return this;
      }

    }
  }

}

#endregion Designer generated code
