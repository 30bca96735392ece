// Written in the style of the protobuf-csharp-port classes beside it (message ProtocJump83 of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocJump83 : pb::GeneratedMessage<ProtocJump83, ProtocJump83.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Holds five optional integer fields (DevType, DevID, UnitID, StepID, and Channel as the one
    /// 64-bit value) and converts them to and from the protocol buffer wire format. A built message
    /// is not changed afterwards: values are set through the nested Builder, which copies a shared
    /// message before its first change and marks its result read-only when it builds. Writing emits
    /// only the fields whose has-flag is set, in field-number order, and caches the byte count.
    /// Parsing runs through the same Builder, mapping each wire tag to a field and keeping anything
    /// unmatched as unknown fields.
    /// </summary>
    private static readonly ProtocJump83 defaultInstance = new ProtocJump83().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sort order, not field order, so the name lookup in MergeFrom can
    /// binary-search them; the tag array is parallel, so "StepID" at index 3 maps to tag 40.
    /// </summary>
    private static readonly string[] _protocJump83FieldNames = new string[] { "Channel", "DevID", "DevType", "StepID", "UnitID" };
    /// <summary>
    /// Each tag is the field number shifted left three bits with wire type 0 (varint) in the low
    /// bits, e.g. field 5 gives 5 &lt;&lt; 3 = 40; reordering one array without the other would map
    /// a name to the wrong field.
    /// </summary>
    private static readonly uint[] _protocJump83FieldTags = new uint[] { 32, 16, 8, 40, 24 };
    public static ProtocJump83 DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocJump83 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocJump83 ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocJump83__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocJump83, ProtocJump83.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocJump83__FieldAccessorTable; }
    }

    /// <summary>
    /// Each field pairs a value with a has-flag: an unset field reads as 0 but is left off the
    /// wire, while one set to 0 is written, so HasDevType is the only way to tell the two apart.
    /// </summary>
    public const int DevTypeFieldNumber = 1;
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
    private int devID_;
    public bool HasDevID {
      get { return hasDevID; }
    }
    public int DevID {
      get { return devID_; }
    }

    public const int UnitIDFieldNumber = 3;
    private bool hasUnitID;
    private int unitID_;
    public bool HasUnitID {
      get { return hasUnitID; }
    }
    public int UnitID {
      get { return unitID_; }
    }

    public const int ChannelFieldNumber = 4;
    private bool hasChannel;
    /// <summary>
    /// Channel is the only 64-bit field here, so it is written, sized and read with the Int64
    /// helpers instead of the Int32 ones.
    /// </summary>
    private long channel_;
    public bool HasChannel {
      get { return hasChannel; }
    }
    public long Channel {
      get { return channel_; }
    }

    public const int StepIDFieldNumber = 5;
    private bool hasStepID;
    private int stepID_;
    public bool HasStepID {
      get { return hasStepID; }
    }
    public int StepID {
      get { return stepID_; }
    }

    /// <summary>
    /// Returns true whatever is set, so no combination of set and unset fields is reported as
    /// incomplete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before any bytes are written; the returned size is not used here.
      CalcSerializedSize();
      string[] field_names = _protocJump83FieldNames;
      if (hasDevType) {
        // field_names is indexed by sorted position, so DevType uses index 2 although its field
        // number is 1; the write emits the tag and then the varint value, e.g. DevType 5 becomes
        // the bytes 8, 5.
        output.WriteInt32(1, field_names[2], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[1], DevID);
      }
      if (hasUnitID) {
        output.WriteInt32(3, field_names[4], UnitID);
      }
      if (hasChannel) {
        output.WriteInt64(4, field_names[0], Channel);
      }
      if (hasStepID) {
        output.WriteInt32(5, field_names[3], StepID);
      }
      // Unknown fields collected while parsing are written after the known ones, so a message that
      // is parsed and written again keeps data this class has no field for.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; any real size is 0 or more.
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
    /// Sums tag plus value length for each set field and caches the total. The cache is never
    /// reset, which holds only because fields do not change once the builder hands the message out.
    /// Example: DevType 5 and Channel 300 give 2 + 3 = 5 bytes; a negative int32 such as DevID -1
    /// costs 11, since it is sign-extended to a ten-byte varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasDevType) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, DevType);
      }
      if (hasDevID) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, DevID);
      }
      if (hasUnitID) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, UnitID);
      }
      if (hasChannel) {
        size += pb::CodedOutputStream.ComputeInt64Size(4, Channel);
      }
      if (hasStepID) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, StepID);
      }
      // Unknown fields are counted as well, matching what WriteTo emits.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static ProtocJump83 ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload starts from a fresh builder, merges the input into it and builds
      // the result; the overloads differ only in the input type and in whether an extension
      // registry is passed.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocJump83 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocJump83 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocJump83 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocJump83 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocJump83 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocJump83 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocJump83 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocJump83 ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a varint length prefix first and then that many bytes as the message, so several
      // messages can follow one another on one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocJump83 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Scalar fields need no freezing, so this only returns the instance; the builder's read-only
    /// flag is what keeps it from later change.
    /// </summary>
    private ProtocJump83 MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first change, so ToBuilder itself copies
    /// nothing.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocJump83 prototype) {
      return new Builder(prototype);
    }

    private ProtocJump83() { }
    static ProtocJump83() {
      // Reading Protoc.Descriptor makes the Protoc class run its static initialization before this
      // type is used; the comparison result is discarded.
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocJump83, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts on the shared empty instance, marked read-only so the first setter copies it
        // instead of changing DefaultInstance for every user.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ProtocJump83 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When true, result may be shared with built messages or other builders and must be copied
      /// before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private ProtocJump83 result;

      /// <summary>
      /// Copy-on-write step called by every mutator: it swaps in a new empty message and merges the
      /// old one into it. The nested MergeFrom calls this again but finds the flag already cleared,
      /// so it does not recurse; if the old message is DefaultInstance, MergeFrom returns at once
      /// and the copy stays empty.
      /// </summary>
      private ProtocJump83 PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocJump83 original = result;
          result = new ProtocJump83();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocJump83 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared by both builders because each copies before writing; a
        // writable one is merged into a new builder, so later edits here do not reach the clone.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocJump83.Descriptor; }
      }

      public override ProtocJump83 DefaultInstanceForType {
        get { return ProtocJump83.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only and returns it, so a later SetDevType on this builder works on a
      /// fresh copy and the returned message stays as it was; a second call with no change in
      /// between returns the same instance.
      /// </summary>
      public override ProtocJump83 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocJump83) {
          return MergeFrom((ProtocJump83) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ProtocJump83 other) {
        // Merging the empty instance does nothing and skips the copy. Otherwise only fields set in
        // other overwrite this builder's: with DevID 7 here and other setting only UnitID 2, the
        // result has DevID 7 and UnitID 2.
        if (other == ProtocJump83.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasChannel) {
          Channel = other.Channel;
        }
        if (other.HasStepID) {
          StepID = other.StepID;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Called first so the cases below can write straight into result's fields without going
        // through the setters.
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag returns false at the end of input, which ends the loop.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input that identifies fields by name; the name is
          // mapped to its numeric tag through the sorted table, and an unknown name is kept as an
          // unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocJump83FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocJump83FieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                // The unknown-field builder starts from the existing unknown fields and is created
                // only when first needed.
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag without a name is not valid protocol buffer input.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes a group this message was read as, so parsing stops here
              // after saving any unknown fields.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // An unmatched tag is kept rather than dropped, so it is written out again by
              // WriteTo.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The has-flag comes from the read's return value; if the same field appears twice,
              // the later value wins.
              result.hasDevType = input.ReadInt32(ref result.devType_);
              break;
            }
            case 16: {
              result.hasDevID = input.ReadInt32(ref result.devID_);
              break;
            }
            case 24: {
              result.hasUnitID = input.ReadInt32(ref result.unitID_);
              break;
            }
            case 32: {
              result.hasChannel = input.ReadInt64(ref result.channel_);
              break;
            }
            case 40: {
              result.hasStepID = input.ReadInt32(ref result.stepID_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          // The collected unknown fields replace the builder's set once, at the end of input.
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDevType {
        get { return result.hasDevType; }
      }
      public int DevType {
        // Getters read result without copying, so reading never detaches the builder from a shared
        // message.
        get { return result.DevType; }
        set { SetDevType(value); }
      }
      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }
      /// <summary>
      /// Clearing sets the field back to unset and 0, so the next WriteTo leaves it out.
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
      public int DevID {
        get { return result.DevID; }
        set { SetDevID(value); }
      }
      public Builder SetDevID(int value) {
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

      public bool HasUnitID {
        get { return result.hasUnitID; }
      }
      public int UnitID {
        get { return result.UnitID; }
        set { SetUnitID(value); }
      }
      public Builder SetUnitID(int value) {
        PrepareBuilder();
        result.hasUnitID = true;
        result.unitID_ = value;
        return this;
      }
      public Builder ClearUnitID() {
        PrepareBuilder();
        result.hasUnitID = false;
        result.unitID_ = 0;
        return this;
      }

      public bool HasChannel {
        get { return result.hasChannel; }
      }
      public long Channel {
        get { return result.Channel; }
        set { SetChannel(value); }
      }
      public Builder SetChannel(long value) {
        PrepareBuilder();
        result.hasChannel = true;
        result.channel_ = value;
        return this;
      }
      public Builder ClearChannel() {
        PrepareBuilder();
        result.hasChannel = false;
        result.channel_ = 0L;
        return this;
      }

      public bool HasStepID {
        get { return result.hasStepID; }
      }
      public int StepID {
        get { return result.StepID; }
        set { SetStepID(value); }
      }
      /// <summary>
      /// Like the other setters, this copies a shared result first and then sets both the has-flag
      /// and the value.
      /// </summary>
      public Builder SetStepID(int value) {
        PrepareBuilder();
        result.hasStepID = true;
        result.stepID_ = value;
        return this;
      }
      public Builder ClearStepID() {
        PrepareBuilder();
        result.hasStepID = false;
        result.stepID_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
