// Written in the style of the protobuf-csharp-port classes beside it (message TStartSingleChlInfo of StartInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TStartSingleChlInfo : pb::GeneratedMessage<TStartSingleChlInfo, TStartSingleChlInfo.Builder>, global::SELNEVEX.ProtoInterface {
    private static readonly TStartSingleChlInfo defaultInstance = new TStartSingleChlInfo().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sort order for the parser's binary search, and the tag array below
    /// matches them by index.
    /// </summary>
    private static readonly string[] _tStartSingleChlInfoFieldNames = new string[] { "BatteryMassF", "ChlID", "Creator", "Remark" };
    /// <summary>
    /// Each tag is the field number times 8 plus the wire type. ChlID (field 1, varint) is 8;
    /// Remark (field 2, length-delimited) is 18; Creator (field 3) is 26; BatteryMassF (field 4,
    /// embedded message) is 34. Both arrays must keep the same order.
    /// </summary>
    private static readonly uint[] _tStartSingleChlInfoFieldTags = new uint[] { 34, 8, 26, 18 };
    public static TStartSingleChlInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TStartSingleChlInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TStartSingleChlInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TStartSingleChlInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TStartSingleChlInfo, TStartSingleChlInfo.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TStartSingleChlInfo__FieldAccessorTable; }
    }

    public const int ChlIDFieldNumber = 1;
    private bool hasChlID;
    private uint chlID_;
    public bool HasChlID {
      get { return hasChlID; }
    }
    [global::System.CLSCompliant(false)]
    public uint ChlID {
      get { return chlID_; }
    }

    public const int RemarkFieldNumber = 2;
    private bool hasRemark;
    /// <summary>
    /// Remark and Creator start as empty strings. Their has flags, not emptiness, decide whether
    /// they are written.
    /// </summary>
    private string remark_ = "";
    public bool HasRemark {
      get { return hasRemark; }
    }
    public string Remark {
      get { return remark_; }
    }

    public const int CreatorFieldNumber = 3;
    private bool hasCreator;
    private string creator_ = "";
    public bool HasCreator {
      get { return hasCreator; }
    }
    public string Creator {
      get { return creator_; }
    }

    public const int BatteryMassFFieldNumber = 4;
    private bool hasBatteryMassF;
    /// <summary>
    /// Stays null until set. The getter below substitutes the wrapper's default instance, so
    /// callers never receive null and must check HasBatteryMassF to tell an unset field from a
    /// default value.
    /// </summary>
    private global::google.protobuf.DoubleValue batteryMassF_;
    public bool HasBatteryMassF {
      get { return hasBatteryMassF; }
    }
    public global::google.protobuf.DoubleValue BatteryMassF {
      get { return batteryMassF_ ?? global::google.protobuf.DoubleValue.DefaultInstance; }
    }

    /// <summary>
    /// The message has no required fields, so every instance counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing, so a later read of SerializedSize costs nothing.
      CalcSerializedSize();
      string[] field_names = _tStartSingleChlInfoFieldNames;
      // Fields are written in field-number order. The field_names indices 1, 3, 2 and 0 point into
      // the sorted name array, not at field numbers.
      if (hasChlID) {
        output.WriteUInt32(1, field_names[1], ChlID);
      }
      if (hasRemark) {
        output.WriteString(2, field_names[3], Remark);
      }
      if (hasCreator) {
        output.WriteString(3, field_names[2], Creator);
      }
      if (hasBatteryMassF) {
        // Written only when the has flag is set, so the default wrapper returned for an unset
        // field never reaches the wire.
        output.WriteMessage(4, field_names[0], BatteryMassF);
      }
      // Unknown fields from parsing are written last, so they survive a round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size is not yet computed. The cache is never reset, so it holds only while the
    /// instance stops changing after the first size request.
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
      if (hasChlID) {
        // ChlID 300 encodes as a two-byte varint, adding 1 + 2 = 3 bytes.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ChlID);
      }
      if (hasRemark) {
        // Strings are counted by their UTF-8 length: Remark "ok" adds 1 tag + 1 length + 2 = 4
        // bytes. A non-ASCII character takes more than one byte.
        size += pb::CodedOutputStream.ComputeStringSize(2, Remark);
      }
      if (hasCreator) {
        size += pb::CodedOutputStream.ComputeStringSize(3, Creator);
      }
      if (hasBatteryMassF) {
        // An embedded message costs a tag, a varint length and its own size: a 9-byte wrapper adds
        // 1 + 1 + 9 = 11. With ChlID 300 and Remark "ok" above, the total is 3 + 4 + 11 = 18
        // before Creator and unknown fields.
        size += pb::CodedOutputStream.ComputeMessageSize(4, BatteryMassF);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload merges the input into an empty builder and returns the built
    /// message. Malformed input surfaces as the exception thrown during the merge.
    /// </summary>
    public static TStartSingleChlInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TStartSingleChlInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TStartSingleChlInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TStartSingleChlInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TStartSingleChlInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TStartSingleChlInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TStartSingleChlInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TStartSingleChlInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix, then only that many bytes, so consecutive messages can share
    /// one stream.
    /// </summary>
    public static TStartSingleChlInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TStartSingleChlInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// No field needs freezing, so read-only only means the builder stops writing to this instance.
    /// </summary>
    private TStartSingleChlInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TStartSingleChlInfo prototype) {
      return new Builder(prototype);
    }

    private TStartSingleChlInfo() { }
    /// <summary>
    /// Reading StartInfo.Descriptor runs that class's static setup, so the descriptor and accessor
    /// table used above exist before reflective use.
    /// </summary>
    static TStartSingleChlInfo() {
      object.ReferenceEquals(global::SELNEVEX.StartInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TStartSingleChlInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing the default instance as read-only, so nothing is allocated until a first
      /// change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the given message without copying. Any later mutation goes through PrepareBuilder,
      /// which copies it first.
      /// </summary>
      internal Builder(TStartSingleChlInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TStartSingleChlInfo result;

      /// <summary>
      /// Copy on write: the first mutation swaps the shared read-only result for a fresh instance
      /// and copies the original into it. resultIsReadOnly is cleared before MergeFrom(original)
      /// because MergeFrom calls PrepareBuilder again; with the flag still set, it would recurse
      /// without end.
      /// </summary>
      private TStartSingleChlInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TStartSingleChlInfo original = result;
          result = new TStartSingleChlInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TStartSingleChlInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Going back to the shared default instance clears every field, BatteryMassF and unknown
      /// fields included.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the clone. A mutable one is copied, because this
      /// builder may still change it.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TStartSingleChlInfo.Descriptor; }
      }

      public override TStartSingleChlInfo DefaultInstanceForType {
        get { return TStartSingleChlInfo.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only before returning it, so later setter calls copy it instead of
      /// changing the caller's message.
      /// </summary>
      public override TStartSingleChlInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Any other message type is merged by the base class through descriptors.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TStartSingleChlInfo) {
          return MergeFrom((TStartSingleChlInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Merging the default instance returns early, so no copy is made. Otherwise ChlID, Remark
      /// and Creator overwrite only when set in the other message, while BatteryMassF is merged
      /// field by field through MergeBatteryMassF.
      /// </summary>
      public override Builder MergeFrom(TStartSingleChlInfo other) {
        if (other == TStartSingleChlInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
        if (other.HasRemark) {
          Remark = other.Remark;
        }
        if (other.HasCreator) {
          Creator = other.Creator;
        }
        if (other.HasBatteryMassF) {
          MergeBatteryMassF(other.BatteryMassF);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends. Unknown fields collect in a builder made on first need
      /// from the current ones, and are stored when the loop ends or an end-group tag arrives.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a field name comes from a reader that identifies fields by name. The
          // name is mapped to its wire tag, or kept as an unknown field when it is not in the
          // array.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tStartSingleChlInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tStartSingleChlInfoFieldTags[field_ordinal];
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
              // A zero tag without a name is invalid, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside another,
              // returning the rest of the input to the caller.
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
              result.hasChlID = input.ReadUInt32(ref result.chlID_);
              break;
            }
            case 18: {
              // The string reader's return value becomes the has flag. A repeated field 2 or 3 in
              // the input replaces the earlier string.
              result.hasRemark = input.ReadString(ref result.remark_);
              break;
            }
            case 26: {
              result.hasCreator = input.ReadString(ref result.creator_);
              break;
            }
            case 34: {
              // A repeated field 4 in the input is merged into the value already read, not used to
              // replace it. The sub-builder starts from the current wrapper, the new bytes are
              // read into it, and the result is stored through the setter, which also sets the has
              // flag.
              global::google.protobuf.DoubleValue.Builder subBuilder = global::google.protobuf.DoubleValue.CreateBuilder();
              if (result.hasBatteryMassF) {
                subBuilder.MergeFrom(BatteryMassF);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              BatteryMassF = subBuilder.BuildPartial();
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasChlID {
        get { return result.hasChlID; }
      }
      [global::System.CLSCompliant(false)]
      public uint ChlID {
        get { return result.ChlID; }
        set { SetChlID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChlID(uint value) {
        // Setting ChlID marks it present even when the value is 0; ClearChlID is the only way to
        // unset it.
        PrepareBuilder();
        result.hasChlID = true;
        result.chlID_ = value;
        return this;
      }
      public Builder ClearChlID() {
        PrepareBuilder();
        result.hasChlID = false;
        result.chlID_ = 0;
        return this;
      }

      public bool HasRemark {
        get { return result.hasRemark; }
      }
      public string Remark {
        get { return result.Remark; }
        set { SetRemark(value); }
      }
      /// <summary>
      /// Null is refused with an exception; ClearRemark unsets the field and restores the empty
      /// string.
      /// </summary>
      public Builder SetRemark(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRemark = true;
        result.remark_ = value;
        return this;
      }
      public Builder ClearRemark() {
        PrepareBuilder();
        result.hasRemark = false;
        result.remark_ = "";
        return this;
      }

      public bool HasCreator {
        get { return result.hasCreator; }
      }
      public string Creator {
        get { return result.Creator; }
        set { SetCreator(value); }
      }
      /// <summary>
      /// Creator follows the same null check and has-flag rule as Remark.
      /// </summary>
      public Builder SetCreator(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCreator = true;
        result.creator_ = value;
        return this;
      }
      public Builder ClearCreator() {
        PrepareBuilder();
        result.hasCreator = false;
        result.creator_ = "";
        return this;
      }

      public bool HasBatteryMassF {
       get { return result.hasBatteryMassF; }
      }
      public global::google.protobuf.DoubleValue BatteryMassF {
        get { return result.BatteryMassF; }
        set { SetBatteryMassF(value); }
      }
      /// <summary>
      /// Stores the given wrapper as is and marks the field present; null throws.
      /// </summary>
      public Builder SetBatteryMassF(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBatteryMassF = true;
        result.batteryMassF_ = value;
        return this;
      }
      /// <summary>
      /// Builds builderForValue once, immediately, so later changes to that builder do not reach
      /// this message.
      /// </summary>
      public Builder SetBatteryMassF(global::google.protobuf.DoubleValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBatteryMassF = true;
        result.batteryMassF_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If a value is already set and is not the shared default instance (a reference comparison),
      /// the new value's fields are merged over it into a new wrapper. Otherwise the new value is
      /// stored as is. Either way, the field ends up marked present.
      /// </summary>
      public Builder MergeBatteryMassF(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasBatteryMassF &&
            result.batteryMassF_ != global::google.protobuf.DoubleValue.DefaultInstance) {
            result.batteryMassF_ = global::google.protobuf.DoubleValue.CreateBuilder(result.batteryMassF_).MergeFrom(value).BuildPartial();
        } else {
          result.batteryMassF_ = value;
        }
        result.hasBatteryMassF = true;
        return this;
      }
      /// <summary>
      /// Stores null, so the getter returns the default wrapper again and HasBatteryMassF reports
      /// false.
      /// </summary>
      public Builder ClearBatteryMassF() {
        PrepareBuilder();
        result.hasBatteryMassF = false;
        result.batteryMassF_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
