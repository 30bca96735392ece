// Written in the style of the protobuf-csharp-port classes beside it (message TProtoBmsTriggerSendSignal of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoBmsTriggerSendSignal : pb::GeneratedMessage<TProtoBmsTriggerSendSignal, TProtoBmsTriggerSendSignal.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message returned by DefaultInstance and used by new or cleared builders.
    /// Because builders only copy it on their first change, it is never modified and every unset
    /// field reads as its zero value.
    /// </summary>
    private static readonly TProtoBmsTriggerSendSignal defaultInstance = new TProtoBmsTriggerSendSignal().MakeReadOnly();
    /// <summary>
    /// Field names in ordinal sort order, as Array.BinarySearch in MergeFrom requires. Any new name
    /// must keep that order, and its tag must sit at the same index in the tag array below.
    /// </summary>
    private static readonly string[] _tProtoBmsTriggerSendSignalFieldNames = new string[] { "BmsBusID", "Name", "SendIndex" };
    /// <summary>
    /// Wire tags matched to the names above by index. A tag is (field number &lt;&lt; 3) | wire
    /// type, so SendIndex = (1 &lt;&lt; 3) | 0 = 8, BmsBusID = (2 &lt;&lt; 3) | 0 = 16 and Name =
    /// (3 &lt;&lt; 3) | 2 = 26, where 2 means length-delimited.
    /// </summary>
    private static readonly uint[] _tProtoBmsTriggerSendSignalFieldTags = new uint[] { 16, 26, 8 };
    public static TProtoBmsTriggerSendSignal DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoBmsTriggerSendSignal DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoBmsTriggerSendSignal ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // Reads a descriptor held by StepInfo; the static constructor below makes sure StepInfo has
      // been initialised first.
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoBmsTriggerSendSignal__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoBmsTriggerSendSignal, TProtoBmsTriggerSendSignal.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoBmsTriggerSendSignal__FieldAccessorTable; }
    }

    public const int SendIndexFieldNumber = 1;
    /// <summary>
    /// The flag records whether SendIndex was set, so an explicit 0 is told apart from an absent
    /// field. SetSendIndex(0) still writes tag 8 and then 0, which is two bytes.
    /// </summary>
    private bool hasSendIndex;
    private uint sendIndex_;
    public bool HasSendIndex {
      get { return hasSendIndex; }
    }
    [global::System.CLSCompliant(false)]
    public uint SendIndex {
      get { return sendIndex_; }
    }

    public const int BmsBusIDFieldNumber = 2;
    private bool hasBmsBusID;
    private uint bmsBusID_;
    public bool HasBmsBusID {
      get { return hasBmsBusID; }
    }
    [global::System.CLSCompliant(false)]
    public uint BmsBusID {
      get { return bmsBusID_; }
    }

    public const int NameFieldNumber = 3;
    private bool hasName;
    /// <summary>
    /// Starts as "" rather than null, so Name is never null even when HasName is false.
    /// </summary>
    private string name_ = "";
    public bool HasName {
      get { return hasName; }
    }
    public string Name {
      get { return name_; }
    }

    public override bool IsInitialized {
      get {
        // No field is required, so any combination of set and unset fields counts as complete.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes are written.
      CalcSerializedSize();
      string[] field_names = _tProtoBmsTriggerSendSignalFieldNames;
      if (hasSendIndex) {
        // Fields are written in field-number order. The name comes from the sorted array, so
        // SendIndex uses index 2, not 0.
        output.WriteUInt32(1, field_names[2], SendIndex);
      }
      if (hasBmsBusID) {
        output.WriteUInt32(2, field_names[0], BmsBusID);
      }
      if (hasName) {
        output.WriteString(3, field_names[1], Name);
      }
      // Unknown fields kept from parsing are written back after the known ones, so a round trip
      // keeps data this type does not model.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size has not been computed yet. Any other value is returned as it is
    /// and is never recomputed.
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

      size = 0;
      if (hasSendIndex) {
        // Tag byte plus the varint length of the value. For example, SendIndex 300 gives 1 + 2 = 3
        // bytes.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, SendIndex);
      }
      if (hasBmsBusID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, BmsBusID);
      }
      if (hasName) {
        // Tag, length prefix and UTF-8 bytes. For example, "abc" gives 1 + 1 + 3 = 5 bytes.
        size += pb::CodedOutputStream.ComputeStringSize(3, Name);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TProtoBmsTriggerSendSignal ParseFrom(pb::ByteString data) {
      // BuildParsed freezes the builder's result and returns it. Every ParseFrom overload follows
      // this same path through a fresh builder.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoBmsTriggerSendSignal ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoBmsTriggerSendSignal ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoBmsTriggerSendSignal ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoBmsTriggerSendSignal ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoBmsTriggerSendSignal ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoBmsTriggerSendSignal ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoBmsTriggerSendSignal ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoBmsTriggerSendSignal ParseDelimitedFrom(global::System.IO.Stream input) {
      // The stream must start with a varint length. Only that many bytes are read, so several
      // messages can sit one after another in a single stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoBmsTriggerSendSignal ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance. Read-only status lives in the Builder's resultIsReadOnly flag,
    /// not in the message.
    /// </summary>
    private TProtoBmsTriggerSendSignal MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this message until its first change, so ToBuilder by itself copies
    /// nothing.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoBmsTriggerSendSignal prototype) {
      return new Builder(prototype);
    }

    private TProtoBmsTriggerSendSignal() { }
    static TProtoBmsTriggerSendSignal() {
      // Reading StepInfo.Descriptor runs StepInfo's static initialiser, so the descriptor and
      // accessor table exist before this type needs them. The comparison result is thrown away.
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoBmsTriggerSendSignal, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Shares the default instance. PrepareBuilder makes a private copy only when a setter or
        // merge first runs.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoBmsTriggerSendSignal cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When true, result may be shared with DefaultInstance, a built message or another builder,
      /// and must be copied before it is changed.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoBmsTriggerSendSignal result;

      /// <summary>
      /// Copy-on-write step called by every mutator. The flag is cleared before
      /// MergeFrom(original), and MergeFrom calls PrepareBuilder again; with the flag already
      /// false, that call returns at once instead of recursing.
      /// </summary>
      private TProtoBmsTriggerSendSignal PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoBmsTriggerSendSignal original = result;
          result = new TProtoBmsTriggerSendSignal();
          resultIsReadOnly = false;
          // When original is the default instance, MergeFrom returns at once and the fresh empty
          // message stays as it is.
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoBmsTriggerSendSignal MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Points back at the shared default instead of clearing fields in place, so a message
        // already built from this builder is left unchanged.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          // Copies into a new builder so the two builders never share a message that can still
          // change.
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoBmsTriggerSendSignal.Descriptor; }
      }

      public override TProtoBmsTriggerSendSignal DefaultInstanceForType {
        get { return TProtoBmsTriggerSendSignal.DefaultInstance; }
      }

      public override TProtoBmsTriggerSendSignal BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // Marks result as shared, so a setter called after Build copies first and the returned
        // message stays as it was.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoBmsTriggerSendSignal) {
          return MergeFrom((TProtoBmsTriggerSendSignal) other);
        } else {
          // Messages of another type go through the base class's descriptor-based merge.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoBmsTriggerSendSignal other) {
        // Reference check: merging the empty default is a no-op and does not force a copy.
        if (other == TProtoBmsTriggerSendSignal.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields present in other overwrite this builder. Name is replaced, not appended, and
        // fields other lacks keep their current values.
        if (other.HasSendIndex) {
          SendIndex = other.SendIndex;
        }
        if (other.HasBmsBusID) {
          BmsBusID = other.BmsBusID;
        }
        if (other.HasName) {
          Name = other.Name;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily the first time an unrecognised field appears, so input without unknown
        // fields allocates no unknown-field builder.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // Loops until ReadTag reports end of input. A nested group ends earlier through the
        // end-group branch below.
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 with a name comes from readers that identify fields by name. The name is
          // mapped to its binary tag, so both kinds of input go through the same switch.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoBmsTriggerSendSignalFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoBmsTriggerSendSignalFieldTags[field_ordinal];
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
              // A numeric tag of 0 is never valid on the wire.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group, and the unknown
              // fields gathered so far are saved first.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Fields with unrecognised numbers, or whose wire type does not match the expected
              // tag, are kept rather than dropped.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The Has flag takes the reader's return value, so a field is marked present only
              // when its value was read.
              result.hasSendIndex = input.ReadUInt32(ref result.sendIndex_);
              break;
            }
            case 16: {
              result.hasBmsBusID = input.ReadUInt32(ref result.bmsBusID_);
              break;
            }
            case 26: {
              // A repeated Name field overwrites the earlier value, so the last one in the input
              // wins.
              result.hasName = input.ReadString(ref result.name_);
              break;
            }
          }
        }

        // Saves unknown fields only if some were found, leaving the existing set untouched
        // otherwise.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasSendIndex {
        get { return result.hasSendIndex; }
      }
      [global::System.CLSCompliant(false)]
      public uint SendIndex {
        get { return result.SendIndex; }
        set { SetSendIndex(value); }
      }
      /// <summary>
      /// Sets presence together with the value, so WriteTo emits the field even when the value is
      /// 0.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetSendIndex(uint value) {
        PrepareBuilder();
        result.hasSendIndex = true;
        result.sendIndex_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the value and the presence flag, so WriteTo leaves the field out.
      /// </summary>
      public Builder ClearSendIndex() {
        PrepareBuilder();
        result.hasSendIndex = false;
        result.sendIndex_ = 0;
        return this;
      }

      public bool HasBmsBusID {
        get { return result.hasBmsBusID; }
      }
      [global::System.CLSCompliant(false)]
      public uint BmsBusID {
        get { return result.BmsBusID; }
        set { SetBmsBusID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetBmsBusID(uint value) {
        PrepareBuilder();
        result.hasBmsBusID = true;
        result.bmsBusID_ = value;
        return this;
      }
      public Builder ClearBmsBusID() {
        PrepareBuilder();
        result.hasBmsBusID = false;
        result.bmsBusID_ = 0;
        return this;
      }

      public bool HasName {
        get { return result.hasName; }
      }
      public string Name {
        get { return result.Name; }
        set { SetName(value); }
      }
      public Builder SetName(string value) {
        // The null check comes before PrepareBuilder, so a rejected value does not cause a copy.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasName = true;
        result.name_ = value;
        return this;
      }
      /// <summary>
      /// Returns Name to "" and HasName to false, matching a message where the field was never set.
      /// </summary>
      public Builder ClearName() {
        PrepareBuilder();
        result.hasName = false;
        result.name_ = "";
        return this;
      }

    }
  }

}

#endregion Designer generated code
