// Written in the style of the protobuf-csharp-port classes beside it (message ProtocSetStep82Resp of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocSetStep82Resp : pb::GeneratedMessage<ProtocSetStep82Resp, ProtocSetStep82Resp.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Holds a response message with an optional 32-bit PackIndex and a repeated list of
    /// UnitChlStartInfo entries, and encodes and decodes it in the protocol buffer wire format. All
    /// parsing runs through the nested Builder, which fills a private result and freezes it on
    /// build. The Builder keeps a shared read-only message until something changes, then
    /// PrepareBuilder copies it, so messages already built are never modified afterwards.
    /// Serializing caches the encoded size first, then writes field 1, each field-2 element and any
    /// unknown fields retained from parsing.
    /// </summary>
    private static readonly ProtocSetStep82Resp defaultInstance = new ProtocSetStep82Resp().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sorted order for the Array.BinarySearch in MergeFrom; a name's position
    /// selects its tag in the array below.
    /// </summary>
    private static readonly string[] _protocSetStep82RespFieldNames = new string[] { "PackIndex", "StartChlInfo" };
    /// <summary>
    /// Each tag is the field number times 8 plus the wire type: 1*8+0 = 8 for the varint PackIndex,
    /// 2*8+2 = 18 for the length-delimited list elements.
    /// </summary>
    private static readonly uint[] _protocSetStep82RespFieldTags = new uint[] { 8, 18 };
    /// <summary>
    /// Empty, frozen instance shared by all new builders; MergeFrom skips any merge from this exact
    /// reference.
    /// </summary>
    public static ProtocSetStep82Resp DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocSetStep82Resp DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocSetStep82Resp ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocSetStep82Resp__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocSetStep82Resp, ProtocSetStep82Resp.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocSetStep82Resp__FieldAccessorTable; }
    }

    public const int PackIndexFieldNumber = 1;
    /// <summary>
    /// Tells an unset PackIndex apart from one explicitly set to 0, and controls whether field 1 is
    /// counted and written.
    /// </summary>
    private bool hasPackIndex;
    private int packIndex_;
    public bool HasPackIndex {
      get { return hasPackIndex; }
    }
    /// <summary>
    /// Is 0 when unset; only HasPackIndex shows whether 0 was actually sent.
    /// </summary>
    public int PackIndex {
      get { return packIndex_; }
    }

    public const int StartChlInfoFieldNumber = 2;
    /// <summary>
    /// Frozen by MakeReadOnly when the message is built, after which StartChlInfoList cannot be
    /// used to change the message.
    /// </summary>
    private pbc::PopsicleList<global::BTSCS.UnitChlStartInfo> startChlInfo_ = new pbc::PopsicleList<global::BTSCS.UnitChlStartInfo>();
    public scg::IList<global::BTSCS.UnitChlStartInfo> StartChlInfoList {
      get { return startChlInfo_; }
    }
    public int StartChlInfoCount {
      get { return startChlInfo_.Count; }
    }
    /// <summary>
    /// Reads the list by index, so any index below 0 or at or past StartChlInfoCount throws.
    /// </summary>
    public global::BTSCS.UnitChlStartInfo GetStartChlInfo(int index) {
      return startChlInfo_[index];
    }

    /// <summary>
    /// Nothing is checked, so this message is always complete and a build never fails for want of a
    /// field.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Caches the total size, including every element's size, before writing, as the
      // length-delimited records need those sizes.
      CalcSerializedSize();
      string[] field_names = _protocSetStep82RespFieldNames;
      // No bytes are written for an unset PackIndex.
      if (hasPackIndex) {
        output.WriteInt32(1, field_names[0], PackIndex);
      }
      // Nothing is written for an empty list; otherwise each element is its own field-2 record, in
      // order.
      if (startChlInfo_.Count > 0) {
        output.WriteMessageArray(2, field_names[1], startChlInfo_);
      }
      // Unknown fields kept from parsing are written last, so a parse-and-write round trip keeps
      // them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet known, since real sizes are never negative; no code here clears
    /// it once stored.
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
    /// Adds up tag and value sizes. Example: PackIndex 7 takes 1 tag byte and 1 varint byte, 2 in
    /// all; an element whose own size is 20 takes 1 tag byte, 1 length byte and 20, so 22.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasPackIndex) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, PackIndex);
      }
      foreach (global::BTSCS.UnitChlStartInfo element in StartChlInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every overload merges the input into a fresh Builder and returns the frozen result of
    /// BuildParsed; malformed input throws during the merge.
    /// </summary>
    public static ProtocSetStep82Resp ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocSetStep82Resp ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocSetStep82Resp ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocSetStep82Resp ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocSetStep82Resp ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocSetStep82Resp ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocSetStep82Resp ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocSetStep82Resp ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix, then that many bytes, which lets several messages follow one
    /// another in one stream.
    /// </summary>
    public static ProtocSetStep82Resp ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocSetStep82Resp ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the list and returns this so BuildPartial can hand it back directly.
    /// </summary>
    private ProtocSetStep82Resp MakeReadOnly() {
      startChlInfo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Shares this instance instead of copying; the builder copies only on its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocSetStep82Resp prototype) {
      return new Builder(prototype);
    }

    private ProtocSetStep82Resp() { }
    static ProtocSetStep82Resp() {
      // Touching Protoc.Descriptor runs Protoc's static setup so the descriptor and accessor table
      // read by this type exist; the result of the comparison is unused.
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocSetStep82Resp, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Begins on the shared DefaultInstance as read-only, so no message is allocated until
      /// something changes.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Holds the given message without copying; because it is flagged read-only, the first change
      /// copies it and the prototype is left unchanged.
      /// </summary>
      internal Builder(ProtocSetStep82Resp cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Set while result may be shared (DefaultInstance, a prototype or a built message) and must
      /// not be written.
      /// </summary>
      private bool resultIsReadOnly;
      private ProtocSetStep82Resp result;

      /// <summary>
      /// On the first change, swaps the shared result for a new instance and merges the original
      /// into it. Clearing the flag before MergeFrom stops the PrepareBuilder call inside MergeFrom
      /// from copying again; when the original is DefaultInstance the merge returns at once and the
      /// new instance stays empty.
      /// </summary>
      private ProtocSetStep82Resp PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocSetStep82Resp original = result;
          result = new ProtocSetStep82Resp();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base class always gets the writable copy, not the shared instance.
      /// </summary>
      protected override ProtocSetStep82Resp MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to DefaultInstance rather than emptying the old result, which a caller may already
      /// hold as a built message.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Shares a read-only result between both builders; a writable one is copied through
      /// MergeFrom so the two builders change independently.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocSetStep82Resp.Descriptor; }
      }

      public override ProtocSetStep82Resp DefaultInstanceForType {
        get { return ProtocSetStep82Resp.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns result with no IsInitialized check. A later change copies result
      /// first, so the returned message stays as it is; repeated calls without changes return the
      /// same instance.
      /// </summary>
      public override ProtocSetStep82Resp BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Same-type messages use the typed merge below; other messages use the base class's
      /// descriptor-based merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocSetStep82Resp) {
          return MergeFrom((ProtocSetStep82Resp) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Overwrites PackIndex only when other has it set, and appends other's list. Example:
      /// builder 4 and [x], other 9 and [y]: result 9 and [x, y]; with PackIndex unset in other, 4
      /// remains.
      /// </summary>
      public override Builder MergeFrom(ProtocSetStep82Resp other) {
        // Leaves before PrepareBuilder, so merging the default instance causes no copy and no
        // change.
        if (other == ProtocSetStep82Resp.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPackIndex) {
          PackIndex = other.PackIndex;
        }
        if (other.startChlInfo_.Count != 0) {
          result.startChlInfo_.Add(other.startChlInfo_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Loops until the input ends or an end-group tag arrives. Repeated field-1 values
        // overwrite one another, so the last wins, while each field-2 record adds an element.
        // Unrecognized fields collect in unknownFields, made on first need from the existing
        // unknown fields and saved at the end.
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag paired with a name comes from input that names its fields; the name is
          // mapped to a tag, and names not found are stored as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocSetStep82RespFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocSetStep82RespFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A binary tag of zero is never valid, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when read as a group; collected unknown
              // fields are saved before returning early.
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
              // The value is read straight into the field by reference, and the returned success
              // flag becomes the presence flag.
              result.hasPackIndex = input.ReadInt32(ref result.packIndex_);
              break;
            }
            case 18: {
              // Decodes the record as a UnitChlStartInfo from its DefaultInstance prototype and
              // appends it.
              input.ReadMessageArray(tag, field_name, result.startChlInfo_, global::BTSCS.UnitChlStartInfo.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Read accessors use result as it is; only changes need PrepareBuilder.
      /// </summary>
      public bool HasPackIndex {
        get { return result.hasPackIndex; }
      }
      public int PackIndex {
        get { return result.PackIndex; }
        set { SetPackIndex(value); }
      }
      /// <summary>
      /// Stores the value and marks it present, so 0 is still serialized.
      /// </summary>
      public Builder SetPackIndex(int value) {
        PrepareBuilder();
        result.hasPackIndex = true;
        result.packIndex_ = value;
        return this;
      }
      /// <summary>
      /// Restores the unset state, flag false and value 0, so field 1 is omitted.
      /// </summary>
      public Builder ClearPackIndex() {
        PrepareBuilder();
        result.hasPackIndex = false;
        result.packIndex_ = 0;
        return this;
      }

      /// <summary>
      /// Calls PrepareBuilder so the list returned is the builder's writable copy; edits through it
      /// appear in the next built message.
      /// </summary>
      public pbc::IPopsicleList<global::BTSCS.UnitChlStartInfo> StartChlInfoList {
        get { return PrepareBuilder().startChlInfo_; }
      }
      public int StartChlInfoCount {
        get { return result.StartChlInfoCount; }
      }
      public global::BTSCS.UnitChlStartInfo GetStartChlInfo(int index) {
        return result.GetStartChlInfo(index);
      }
      /// <summary>
      /// Overwrites an existing slot, so the index must already exist; null is rejected before any
      /// copy.
      /// </summary>
      public Builder SetStartChlInfo(int index, global::BTSCS.UnitChlStartInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.startChlInfo_[index] = value;
        return this;
      }
      /// <summary>
      /// Builds the given builder at once, so later changes to it are not seen in the list.
      /// </summary>
      public Builder SetStartChlInfo(int index, global::BTSCS.UnitChlStartInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.startChlInfo_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddStartChlInfo(global::BTSCS.UnitChlStartInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.startChlInfo_.Add(value);
        return this;
      }
      public Builder AddStartChlInfo(global::BTSCS.UnitChlStartInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.startChlInfo_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Adds each item of values in order after the current elements.
      /// </summary>
      public Builder AddRangeStartChlInfo(scg::IEnumerable<global::BTSCS.UnitChlStartInfo> values) {
        PrepareBuilder();
        result.startChlInfo_.Add(values);
        return this;
      }
      /// <summary>
      /// Only the list is emptied; PackIndex and its flag are untouched.
      /// </summary>
      public Builder ClearStartChlInfo() {
        PrepareBuilder();
        result.startChlInfo_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
