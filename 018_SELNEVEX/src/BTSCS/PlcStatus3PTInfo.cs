// Written in the style of the protobuf-csharp-port classes beside it (message PlcStatus3PTInfo of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PlcStatus3PTInfo : pb::GeneratedMessage<PlcStatus3PTInfo, PlcStatus3PTInfo.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// The shared empty message that new builders start from. MakeReadOnly freezes its empty Status
    /// list, so no caller can add items to the one instance that every default reference shares.
    /// </summary>
    private static readonly PlcStatus3PTInfo defaultInstance = new PlcStatus3PTInfo().MakeReadOnly();
    /// <summary>
    /// The names are kept in ordinal sorted order because the parse loop finds a name with
    /// Array.BinarySearch using StringComparer.Ordinal. A new field's name must go in its sorted
    /// position, and its tag must go at the same index in the tag array below.
    /// </summary>
    private static readonly string[] _plcStatus3PTInfoFieldNames = new string[] { "ConnectStatus", "GeneralStatus", "Status", "WholeStatus" };
    /// <summary>
    /// These wire tags run parallel to the names, and each is the field number shifted left three
    /// bits plus the wire type: ConnectStatus 1&lt;&lt;3|0 = 8, GeneralStatus 3&lt;&lt;3|0 = 24,
    /// Status 4&lt;&lt;3|2 = 34 (length-delimited message), WholeStatus 2&lt;&lt;3|0 = 16.
    /// </summary>
    private static readonly uint[] _plcStatus3PTInfoFieldTags = new uint[] { 8, 24, 34, 16 };
    public static PlcStatus3PTInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override PlcStatus3PTInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PlcStatus3PTInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_PlcStatus3PTInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<PlcStatus3PTInfo, PlcStatus3PTInfo.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_PlcStatus3PTInfo__FieldAccessorTable; }
    }

    public const int ConnectStatusFieldNumber = 1;
    /// <summary>
    /// The presence flag is kept apart from the value because 0 is both the default and a legal
    /// status. Only a set flag makes WriteTo, the size calculation and MergeFrom include the field,
    /// and the same holds for WholeStatus and GeneralStatus.
    /// </summary>
    private bool hasConnectStatus;
    private int connectStatus_;
    public bool HasConnectStatus {
      get { return hasConnectStatus; }
    }
    public int ConnectStatus {
      get { return connectStatus_; }
    }

    public const int WholeStatusFieldNumber = 2;
    private bool hasWholeStatus;
    private int wholeStatus_;
    public bool HasWholeStatus {
      get { return hasWholeStatus; }
    }
    public int WholeStatus {
      get { return wholeStatus_; }
    }

    public const int GeneralStatusFieldNumber = 3;
    private bool hasGeneralStatus;
    private int generalStatus_;
    public bool HasGeneralStatus {
      get { return hasGeneralStatus; }
    }
    public int GeneralStatus {
      get { return generalStatus_; }
    }

    public const int StatusFieldNumber = 4;
    /// <summary>
    /// On a built message this list is frozen by MakeReadOnly. A builder changes it only on its own
    /// copy, made by PrepareBuilder.
    /// </summary>
    private pbc::PopsicleList<global::BTSCS.PlcStatus3PTItem> status_ = new pbc::PopsicleList<global::BTSCS.PlcStatus3PTItem>();
    public scg::IList<global::BTSCS.PlcStatus3PTItem> StatusList {
      get { return status_; }
    }
    public int StatusCount {
      get { return status_.Count; }
    }
    /// <summary>
    /// Indexes straight into the list, so an index outside 0 to StatusCount - 1 fails in the list
    /// indexer instead of yielding a default.
    /// </summary>
    public global::BTSCS.PlcStatus3PTItem GetStatus(int index) {
      return status_[index];
    }

    /// <summary>
    /// No field is required, so this returns true unconditionally and building never rejects a
    /// message for missing fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order 1, 2, 3, 4, while field_names is indexed by each
    /// name's sorted position, which is why WholeStatus uses index 3 and Status uses index 2. Unset
    /// fields and an empty list are skipped, and unknown fields read during parsing are written
    /// back last.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing, so later SerializedSize reads are served from
      // the cache.
      CalcSerializedSize();
      string[] field_names = _plcStatus3PTInfoFieldNames;
      if (hasConnectStatus) {
        output.WriteInt32(1, field_names[0], ConnectStatus);
      }
      if (hasWholeStatus) {
        output.WriteInt32(2, field_names[3], WholeStatus);
      }
      if (hasGeneralStatus) {
        output.WriteInt32(3, field_names[1], GeneralStatus);
      }
      if (status_.Count > 0) {
        // Each item goes out as tag 34, then a varint length, then the item's own bytes.
        output.WriteMessageArray(4, field_names[2], status_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet; a real size is never negative, so any other
    /// value is returned as it stands.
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
    /// Adds the tag and value bytes of each present field, then caches the total, and the cache is
    /// not cleared afterwards. For example, ConnectStatus = 5 alone gives 1 tag byte + 1 value byte
    /// = 2, while ConnectStatus = -1 gives 1 + 10 = 11, because a negative int32 is encoded as a
    /// ten-byte varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasConnectStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, ConnectStatus);
      }
      if (hasWholeStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, WholeStatus);
      }
      if (hasGeneralStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, GeneralStatus);
      }
      foreach (global::BTSCS.PlcStatus3PTItem element in StatusList) {
        // Each item adds one tag byte, the varint of its size, and the size itself, so an item of
        // 7 bytes adds 1 + 1 + 7 = 9.
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static PlcStatus3PTInfo ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload parses into a fresh builder and finishes with BuildParsed,
      // returning the read-only message filled from whatever the input carried.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static PlcStatus3PTInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PlcStatus3PTInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static PlcStatus3PTInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PlcStatus3PTInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static PlcStatus3PTInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static PlcStatus3PTInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static PlcStatus3PTInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited forms first read a varint length prefix and parse only that many bytes, so
    /// several messages can follow one another on one stream.
    /// </summary>
    public static PlcStatus3PTInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static PlcStatus3PTInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezing the list is enough here, because the message itself exposes its three int fields
    /// only through getters.
    /// </summary>
    private PlcStatus3PTInfo MakeReadOnly() {
      status_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PlcStatus3PTInfo prototype) {
      return new Builder(prototype);
    }

    private PlcStatus3PTInfo() { }
    /// <summary>
    /// Reading Protoc.Descriptor forces that class's static setup to run before any instance
    /// exists, so Descriptor and InternalFieldAccessors find their tables filled.
    /// </summary>
    static PlcStatus3PTInfo() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<PlcStatus3PTInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the prototype instead of copying it. PrepareBuilder copies it on the first change,
      /// so the prototype itself is never modified.
      /// </summary>
      internal Builder(PlcStatus3PTInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may also be referenced elsewhere (the default, a prototype, or a message
      /// already returned by BuildPartial), meaning it must not be written to.
      /// </summary>
      private bool resultIsReadOnly;
      private PlcStatus3PTInfo result;

      /// <summary>
      /// Copy-on-write step that each mutator calls first. It swaps in a fresh message and merges
      /// the shared one into it. The flag is cleared before MergeFrom because MergeFrom calls
      /// PrepareBuilder itself; with the flag still set, that inner call would copy again and
      /// recurse without end.
      /// </summary>
      private PlcStatus3PTInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          PlcStatus3PTInfo original = result;
          result = new PlcStatus3PTInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override PlcStatus3PTInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets by pointing back at the shared default instead of clearing the current message,
      /// which a caller may still hold after BuildPartial.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared read-only result can be shared by the clone as well. A private result still in
      /// progress is copied, so the two builders never write into one message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return PlcStatus3PTInfo.Descriptor; }
      }

      public override PlcStatus3PTInfo DefaultInstanceForType {
        get { return PlcStatus3PTInfo.DefaultInstance; }
      }

      /// <summary>
      /// Returns result and marks it shared, so a later change through this builder copies it first
      /// and the returned message keeps its fields. Two calls with no change in between return the
      /// same instance.
      /// </summary>
      public override PlcStatus3PTInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PlcStatus3PTInfo) {
          return MergeFrom((PlcStatus3PTInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(PlcStatus3PTInfo other) {
        // The default carries no fields, so merging it changes nothing and skips the copy step.
        if (other == PlcStatus3PTInfo.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields present in other overwrite this builder's values, and a present field wins
        // even when it is 0.
        if (other.HasConnectStatus) {
          ConnectStatus = other.ConnectStatus;
        }
        if (other.HasWholeStatus) {
          WholeStatus = other.WholeStatus;
        }
        if (other.HasGeneralStatus) {
          GeneralStatus = other.GeneralStatus;
        }
        // The repeated field is appended to, not replaced: merging a message with 2 items into a
        // builder holding 3 gives 5.
        if (other.status_.Count != 0) {
          result.status_.Add(other.status_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag after tag until the input ends or an end-group tag arrives. A scalar seen twice
      /// keeps its last value, while each Status item is appended.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // This builder is created from the current unknown fields only when the first unrecognised
        // field appears, so input with only known fields leaves UnknownFields untouched.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 together with a name means the input named the field instead of numbering
          // it. The name is mapped through the sorted tables, e.g. "WholeStatus" is found at index
          // 3 and becomes tag 16.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_plcStatus3PTInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _plcStatus3PTInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A tag of 0 without a name is not a valid field, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes the enclosing group when this message is read as one, and
              // returning here leaves the remaining input to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag, such as a field number this message does not declare, is kept as an
              // unknown field so that WriteTo can write it back.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              result.hasConnectStatus = input.ReadInt32(ref result.connectStatus_);
              break;
            }
            case 16: {
              result.hasWholeStatus = input.ReadInt32(ref result.wholeStatus_);
              break;
            }
            case 24: {
              result.hasGeneralStatus = input.ReadInt32(ref result.generalStatus_);
              break;
            }
            case 34: {
              // Reads one length-delimited item and appends it, so each occurrence of tag 34 adds
              // one more item.
              input.ReadMessageArray(tag, field_name, result.status_, global::BTSCS.PlcStatus3PTItem.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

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
      /// <summary>
      /// Sets the value and its presence flag together. The Clear methods reset both, so a cleared
      /// field is left out of the output instead of being written as 0.
      /// </summary>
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

      public bool HasWholeStatus {
        get { return result.hasWholeStatus; }
      }
      public int WholeStatus {
        get { return result.WholeStatus; }
        set { SetWholeStatus(value); }
      }
      public Builder SetWholeStatus(int value) {
        PrepareBuilder();
        result.hasWholeStatus = true;
        result.wholeStatus_ = value;
        return this;
      }
      public Builder ClearWholeStatus() {
        PrepareBuilder();
        result.hasWholeStatus = false;
        result.wholeStatus_ = 0;
        return this;
      }

      public bool HasGeneralStatus {
        get { return result.hasGeneralStatus; }
      }
      public int GeneralStatus {
        get { return result.GeneralStatus; }
        set { SetGeneralStatus(value); }
      }
      public Builder SetGeneralStatus(int value) {
        PrepareBuilder();
        result.hasGeneralStatus = true;
        result.generalStatus_ = value;
        return this;
      }
      public Builder ClearGeneralStatus() {
        PrepareBuilder();
        result.hasGeneralStatus = false;
        result.generalStatus_ = 0;
        return this;
      }

      /// <summary>
      /// Calls PrepareBuilder first, so callers get this builder's writable list and never the
      /// frozen list of a shared message.
      /// </summary>
      public pbc::IPopsicleList<global::BTSCS.PlcStatus3PTItem> StatusList {
        get { return PrepareBuilder().status_; }
      }
      /// <summary>
      /// Reads through result without copying, so counting or reading items does not trigger the
      /// copy step.
      /// </summary>
      public int StatusCount {
        get { return result.StatusCount; }
      }
      public global::BTSCS.PlcStatus3PTItem GetStatus(int index) {
        return result.GetStatus(index);
      }
      /// <summary>
      /// Replaces the item at an existing index without growing the list, so index must lie in 0 to
      /// StatusCount - 1.
      /// </summary>
      public Builder SetStatus(int index, global::BTSCS.PlcStatus3PTItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.status_[index] = value;
        return this;
      }
      /// <summary>
      /// The nested builder is built at call time, so later changes to it do not reach the stored
      /// item.
      /// </summary>
      public Builder SetStatus(int index, global::BTSCS.PlcStatus3PTItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.status_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddStatus(global::BTSCS.PlcStatus3PTItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.status_.Add(value);
        return this;
      }
      public Builder AddStatus(global::BTSCS.PlcStatus3PTItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.status_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the items of values in order after the existing ones.
      /// </summary>
      public Builder AddRangeStatus(scg::IEnumerable<global::BTSCS.PlcStatus3PTItem> values) {
        PrepareBuilder();
        result.status_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's private list; messages already built keep their items.
      /// </summary>
      public Builder ClearStatus() {
        PrepareBuilder();
        result.status_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
