// Written in the style of the protobuf-csharp-port classes beside it (message PLCStatus10PPMInfo of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PLCStatus10PPMInfo : pb::GeneratedMessage<PLCStatus10PPMInfo, PLCStatus10PPMInfo.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Holds one status record with an optional int ConnectStatus, a repeated int HotStatus and a
    /// repeated list of PLCCoolStatus messages, and converts it to and from the protocol buffer
    /// wire format through the Google.ProtocolBuffers runtime. A built instance is frozen. Its
    /// nested Builder shares a read-only result until the first edit, copies it in PrepareBuilder,
    /// and freezes it again in BuildPartial. Parsing always goes through a new Builder, whose
    /// MergeFrom loop sends each wire tag to its field. WriteTo and CalcSerializedSize walk the
    /// same fields in field-number order and share one cached size. The frozen DefaultInstance,
    /// with empty lists, seeds every new Builder.
    /// </summary>
    private static readonly PLCStatus10PPMInfo defaultInstance = new PLCStatus10PPMInfo().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order because MergeFrom looks names up with Array.BinarySearch. The tag
    /// array below is matched to it by index, so a new field must go into both arrays at the same
    /// sorted position.
    /// </summary>
    private static readonly string[] _pLCStatus10PPMInfoFieldNames = new string[] { "ConnectStatus", "CoolStatus", "HotStatus" };
    /// <summary>
    /// Each tag is the field number times eight plus the wire type. 8 is field 1 as a varint, 26 is
    /// field 3 length-delimited, and 16 is field 2 as a varint, in the same order as the names
    /// above.
    /// </summary>
    private static readonly uint[] _pLCStatus10PPMInfoFieldTags = new uint[] { 8, 26, 16 };
    public static PLCStatus10PPMInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override PLCStatus10PPMInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PLCStatus10PPMInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_PLCStatus10PPMInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<PLCStatus10PPMInfo, PLCStatus10PPMInfo.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_PLCStatus10PPMInfo__FieldAccessorTable; }
    }

    public const int ConnectStatusFieldNumber = 1;
    /// <summary>
    /// The presence flag is kept apart from the value, so a ConnectStatus set to 0 is still written
    /// and merged, while an unset one is skipped.
    /// </summary>
    private bool hasConnectStatus;
    private int connectStatus_;
    public bool HasConnectStatus {
      get { return hasConnectStatus; }
    }
    public int ConnectStatus {
      get { return connectStatus_; }
    }

    public const int HotStatusFieldNumber = 2;
    /// <summary>
    /// Stays editable only until MakeReadOnly freezes it. The public accessor then wraps it
    /// read-only for readers of a built message.
    /// </summary>
    private pbc::PopsicleList<int> hotStatus_ = new pbc::PopsicleList<int>();
    public scg::IList<int> HotStatusList {
      get { return pbc::Lists.AsReadOnly(hotStatus_); }
    }
    public int HotStatusCount {
      get { return hotStatus_.Count; }
    }
    public int GetHotStatus(int index) {
      return hotStatus_[index];
    }

    public const int CoolStatusFieldNumber = 3;
    /// <summary>
    /// Holds nested messages under field 3. Each one goes on the wire as its own length-delimited
    /// record.
    /// </summary>
    private pbc::PopsicleList<global::BTSCS.PLCCoolStatus> coolStatus_ = new pbc::PopsicleList<global::BTSCS.PLCCoolStatus>();
    public scg::IList<global::BTSCS.PLCCoolStatus> CoolStatusList {
      get { return coolStatus_; }
    }
    public int CoolStatusCount {
      get { return coolStatus_.Count; }
    }
    public global::BTSCS.PLCCoolStatus GetCoolStatus(int index) {
      return coolStatus_[index];
    }

    public override bool IsInitialized {
      get {
        // No field is required, so any combination of present and absent fields counts as
        // complete.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Runs the size pass before writing so memoizedSerializedSize is filled. Its return value is
      // not used here.
      CalcSerializedSize();
      // Indexes follow the sorted name array, not field numbers: HotStatus (field 2) is entry 2
      // and CoolStatus (field 3) is entry 1.
      string[] field_names = _pLCStatus10PPMInfoFieldNames;
      if (hasConnectStatus) {
        output.WriteInt32(1, field_names[0], ConnectStatus);
      }
      if (hotStatus_.Count > 0) {
        // The size pass counts one tag byte per element and no length prefix, which matches each
        // element going out as its own tagged varint.
        output.WriteInt32Array(2, field_names[2], hotStatus_);
      }
      if (coolStatus_.Count > 0) {
        output.WriteMessageArray(3, field_names[1], coolStatus_);
      }
      // Fields that were read but not recognised are written back after the known ones, so they
      // survive a parse followed by a re-serialize.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. Once a size is stored, both SerializedSize and CalcSerializedSize
    /// return it without walking the fields again.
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
      if (hasConnectStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, ConnectStatus);
      }
      {
        // Example: HotStatus [1, 300] needs 1 and 2 varint bytes, so dataSize is 3, plus 2 tag
        // bytes, for a total of 5. A negative value costs 10 bytes, because int32 varints are
        // sign-extended.
        int dataSize = 0;
        foreach (int element in HotStatusList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // One byte per tag is enough because tag 16 is below 128. Every field number up to 15 has
        // a one-byte tag.
        size += 1 * hotStatus_.Count;
      }
      // Each element's size includes its tag, its length prefix and its own serialized body.
      foreach (global::BTSCS.PLCCoolStatus element in CoolStatusList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload starts from an empty Builder, merges the whole input, and returns
    /// the frozen result through BuildParsed.
    /// </summary>
    public static PLCStatus10PPMInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static PLCStatus10PPMInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PLCStatus10PPMInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static PLCStatus10PPMInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PLCStatus10PPMInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static PLCStatus10PPMInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static PLCStatus10PPMInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static PLCStatus10PPMInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix before the message, so several messages can follow one another on one
    /// stream.
    /// </summary>
    public static PLCStatus10PPMInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static PLCStatus10PPMInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes both lists in place and returns this, so the defaultInstance initializer and
    /// BuildPartial can use the result directly.
    /// </summary>
    private PLCStatus10PPMInfo MakeReadOnly() {
      hotStatus_.MakeReadOnly();
      coolStatus_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PLCStatus10PPMInfo prototype) {
      return new Builder(prototype);
    }

    private PLCStatus10PPMInfo() { }
    /// <summary>
    /// Reading Protoc.Descriptor forces the Protoc type initializer to run, so the descriptor and
    /// accessor table returned above exist before this class needs them. The comparison result is
    /// thrown away.
    /// </summary>
    static PLCStatus10PPMInfo() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<PLCStatus10PPMInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing the frozen DefaultInstance. Nothing is copied until the first change
      /// calls PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the given message read-only. ToBuilder relies on this, so a builder that is never
      /// changed makes no copy.
      /// </summary>
      internal Builder(PLCStatus10PPMInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be DefaultInstance or a message already handed out, and so must not
      /// be written to.
      /// </summary>
      private bool resultIsReadOnly;
      private PLCStatus10PPMInfo result;

      /// <summary>
      /// Copy-on-write: it swaps in a new empty instance and merges the shared one into it, so
      /// later edits never reach a message that is already out. When the original is
      /// DefaultInstance, MergeFrom returns at once and the new instance simply stays empty.
      /// </summary>
      private PLCStatus10PPMInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          PLCStatus10PPMInfo original = result;
          result = new PLCStatus10PPMInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override PLCStatus10PPMInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Goes back to the shared empty instance instead of clearing the lists, because result may
      /// be frozen and shared.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A mutable one is copied by merging into
      /// a fresh builder, so the two builders never share lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return PLCStatus10PPMInfo.Descriptor; }
      }

      public override PLCStatus10PPMInfo DefaultInstanceForType {
        get { return PLCStatus10PPMInfo.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result and marks it shared. A later edit through this builder copies it first, so
      /// the returned message stays unchanged.
      /// </summary>
      public override PLCStatus10PPMInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PLCStatus10PPMInfo) {
          return MergeFrom((PLCStatus10PPMInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars that are set in other overwrite this builder's values, and repeated fields are
      /// appended. Example: a builder with HotStatus [1], merged with HotStatus [2, 3] and
      /// ConnectStatus 5, ends with [1, 2, 3] and ConnectStatus 5.
      /// </summary>
      public override Builder MergeFrom(PLCStatus10PPMInfo other) {
        // This is a reference test only. A distinct empty message still takes the full path, which
        // adds nothing.
        if (other == PLCStatus10PPMInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasConnectStatus) {
          ConnectStatus = other.ConnectStatus;
        }
        if (other.hotStatus_.Count != 0) {
          result.hotStatus_.Add(other.hotStatus_);
        }
        if (other.coolStatus_.Count != 0) {
          result.coolStatus_.Add(other.coolStatus_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. The unknown-field builder is
      /// created only on the first unrecognised tag, seeded from the fields already held.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 that comes with a name belongs to input that identifies fields by name. The
          // name is mapped to its wire tag through the sorted tables, and unmatched names are
          // stored as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_pLCStatus10PPMInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _pLCStatus10PPMInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A genuine tag 0 is invalid on the wire, so it aborts the parse.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is parsed as a group. The unknown
              // fields gathered so far are saved before returning.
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
              // ReadInt32 reports whether it read a value, and that result becomes the presence
              // flag.
              result.hasConnectStatus = input.ReadInt32(ref result.connectStatus_);
              break;
            }
            // 16 is the unpacked form, one varint per element, and 18 is the packed form, one
            // length-delimited block. Both are appended to the same list.
            case 16:
            case 18: {
              input.ReadInt32Array(tag, field_name, result.hotStatus_);
              break;
            }
            case 26: {
              input.ReadMessageArray(tag, field_name, result.coolStatus_, global::BTSCS.PLCCoolStatus.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // The gathered unknown fields are stored once, after the loop ends.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasConnectStatus {
        get { return result.hasConnectStatus; }
      }
      public int ConnectStatus {
        get { return result.ConnectStatus; }
        set { SetConnectStatus(value); }
      }
      public Builder SetConnectStatus(int value) {
        PrepareBuilder();
        result.hasConnectStatus = true;
        result.connectStatus_ = value;
        return this;
      }
      public Builder ClearConnectStatus() {
        PrepareBuilder();
        result.hasConnectStatus = false;
        result.connectStatus_ = 0;
        return this;
      }

      /// <summary>
      /// Calls PrepareBuilder so the returned list belongs to this builder and can be edited. The
      /// Count and Get members read result directly and never trigger a copy.
      /// </summary>
      public pbc::IPopsicleList<int> HotStatusList {
        get { return PrepareBuilder().hotStatus_; }
      }
      public int HotStatusCount {
        get { return result.HotStatusCount; }
      }
      public int GetHotStatus(int index) {
        return result.GetHotStatus(index);
      }
      public Builder SetHotStatus(int index, int value) {
        PrepareBuilder();
        result.hotStatus_[index] = value;
        return this;
      }
      public Builder AddHotStatus(int value) {
        PrepareBuilder();
        result.hotStatus_.Add(value);
        return this;
      }
      public Builder AddRangeHotStatus(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.hotStatus_.Add(values);
        return this;
      }
      public Builder ClearHotStatus() {
        PrepareBuilder();
        result.hotStatus_.Clear();
        return this;
      }

      public pbc::IPopsicleList<global::BTSCS.PLCCoolStatus> CoolStatusList {
        get { return PrepareBuilder().coolStatus_; }
      }
      public int CoolStatusCount {
        get { return result.CoolStatusCount; }
      }
      public global::BTSCS.PLCCoolStatus GetCoolStatus(int index) {
        return result.GetCoolStatus(index);
      }
      /// <summary>
      /// Null is rejected before PrepareBuilder runs, so a failed call leaves a shared result
      /// uncopied.
      /// </summary>
      public Builder SetCoolStatus(int index, global::BTSCS.PLCCoolStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.coolStatus_[index] = value;
        return this;
      }
      /// <summary>
      /// Stores the message that builderForValue.Build() returns at the time of the call, not the
      /// builder itself.
      /// </summary>
      public Builder SetCoolStatus(int index, global::BTSCS.PLCCoolStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.coolStatus_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddCoolStatus(global::BTSCS.PLCCoolStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.coolStatus_.Add(value);
        return this;
      }
      public Builder AddCoolStatus(global::BTSCS.PLCCoolStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.coolStatus_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeCoolStatus(scg::IEnumerable<global::BTSCS.PLCCoolStatus> values) {
        PrepareBuilder();
        result.coolStatus_.Add(values);
        return this;
      }
      public Builder ClearCoolStatus() {
        PrepareBuilder();
        result.coolStatus_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
