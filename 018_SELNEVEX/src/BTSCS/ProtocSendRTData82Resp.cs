// Written in the style of the protobuf-csharp-port classes beside it (message ProtocSendRTData82Resp of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocSendRTData82Resp : pb::GeneratedMessage<ProtocSendRTData82Resp, ProtocSendRTData82Resp.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message with both lists frozen by MakeReadOnly. Builders start from it and copy
    /// it on their first change.
    /// </summary>
    private static readonly ProtocSendRTData82Resp defaultInstance = new ProtocSendRTData82Resp().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sort order for the BinarySearch in MergeFrom, and each tag sits at
    /// the same index as its name. A tag is the field number shifted left by three plus wire type 2
    /// (length-delimited): RTData is 1&lt;&lt;3|2 = 10, and RTData83 is 2&lt;&lt;3|2 = 18.
    /// </summary>
    private static readonly string[] _protocSendRTData82RespFieldNames = new string[] { "RTData", "RTData83" };
    private static readonly uint[] _protocSendRTData82RespFieldTags = new uint[] { 10, 18 };
    public static ProtocSendRTData82Resp DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocSendRTData82Resp DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocSendRTData82Resp ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocSendRTData82Resp__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocSendRTData82Resp, ProtocSendRTData82Resp.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocSendRTData82Resp__FieldAccessorTable; }
    }

    /// <summary>
    /// Field 1 holds RTData82 elements. MakeReadOnly freezes the list once the message is built, so
    /// the list returned by RTDataList then rejects changes.
    /// </summary>
    public const int RTDataFieldNumber = 1;
    private pbc::PopsicleList<global::BTSCS.RTData82> rTData_ = new pbc::PopsicleList<global::BTSCS.RTData82>();
    public scg::IList<global::BTSCS.RTData82> RTDataList {
      get { return rTData_; }
    }
    public int RTDataCount {
      get { return rTData_.Count; }
    }
    /// <summary>
    /// The index must lie between 0 and RTDataCount-1; the list's indexer handles anything outside
    /// that range.
    /// </summary>
    public global::BTSCS.RTData82 GetRTData(int index) {
      return rTData_[index];
    }

    /// <summary>
    /// Field 2 is laid out like field 1 but holds RTData83 elements in a separate list.
    /// </summary>
    public const int RTData83FieldNumber = 2;
    private pbc::PopsicleList<global::BTSCS.RTData83> rTData83_ = new pbc::PopsicleList<global::BTSCS.RTData83>();
    public scg::IList<global::BTSCS.RTData83> RTData83List {
      get { return rTData83_; }
    }
    public int RTData83Count {
      get { return rTData83_.Count; }
    }
    public global::BTSCS.RTData83 GetRTData83(int index) {
      return rTData83_[index];
    }

    /// <summary>
    /// There are no required fields, and the elements of either list are not checked here, so this
    /// is always true.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Each list is written only when non-empty, each element as its own length-delimited entry
    /// under its field number. field_names[0] and [1] are the names for fields 1 and 2, taken from
    /// the sorted table. An empty message writes only its unknown fields.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _protocSendRTData82RespFieldNames;
      if (rTData_.Count > 0) {
        output.WriteMessageArray(1, field_names[0], rTData_);
      }
      if (rTData83_.Count > 0) {
        output.WriteMessageArray(2, field_names[1], rTData83_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed. Once set, the value is never cleared, so later
    /// changes to the lists would not be reflected.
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
    /// Adds each element's tag, length prefix and body, then the unknown fields. For example, one
    /// RTData82 with a 5-byte body adds 1 tag byte, 1 length byte and 5 bytes, which is 7. Each
    /// list adds nothing when it is empty.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      foreach (global::BTSCS.RTData82 element in RTDataList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      foreach (global::BTSCS.RTData83 element in RTData83List) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload creates a fresh builder, merges the input into it and freezes the
    /// result with BuildParsed.
    /// </summary>
    public static ProtocSendRTData82Resp ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocSendRTData82Resp ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocSendRTData82Resp ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocSendRTData82Resp ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocSendRTData82Resp ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocSendRTData82Resp ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocSendRTData82Resp ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocSendRTData82Resp ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint byte count, then parses exactly that many bytes as one message and leaves the
    /// stream after it.
    /// </summary>
    public static ProtocSendRTData82Resp ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocSendRTData82Resp ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes both lists so that neither the built message nor a builder still sharing it can
    /// change their contents. It returns itself so the default instance can be made in one
    /// expression.
    /// </summary>
    private ProtocSendRTData82Resp MakeReadOnly() {
      rTData_.MakeReadOnly();
      rTData83_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocSendRTData82Resp prototype) {
      return new Builder(prototype);
    }

    private ProtocSendRTData82Resp() { }
    /// <summary>
    /// The result is discarded; reading Protoc.Descriptor only forces Protoc's static setup to run
    /// before this class's descriptor is used.
    /// </summary>
    static ProtocSendRTData82Resp() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocSendRTData82Resp, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Begins on the shared default instance; the read-only flag forces a copy before the first
      /// change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom as is, which is why resultIsReadOnly starts true: the first change copies
      /// it instead of editing a message someone else holds.
      /// </summary>
      internal Builder(ProtocSendRTData82Resp cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private ProtocSendRTData82Resp result;

      /// <summary>
      /// Copy-on-write: the first mutating call replaces a read-only result with a new message.
      /// MergeFrom(original) then appends the original's elements into its fresh, writable lists.
      /// The flag is cleared before that merge, because the merge calls PrepareBuilder again.
      /// </summary>
      private ProtocSendRTData82Resp PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocSendRTData82Resp original = result;
          result = new ProtocSendRTData82Resp();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocSendRTData82Resp MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all elements by returning to the shared default instance; no list is emptied in
      /// place.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared with the new builder. A mutable result is merged into a fresh
      /// builder, so the two builders never edit the same lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocSendRTData82Resp.Descriptor; }
      }

      public override ProtocSendRTData82Resp DefaultInstanceForType {
        get { return ProtocSendRTData82Resp.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the lists and sets the flag, so the returned message cannot change through this
      /// builder afterwards. A repeat call with no change in between returns the same object.
      /// </summary>
      public override ProtocSendRTData82Resp BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Another ProtocSendRTData82Resp takes the typed merge below. Any other message is handed to
      /// the base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocSendRTData82Resp) {
          return MergeFrom((ProtocSendRTData82Resp) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Lists are appended to, not replaced. With 2 RTData elements here and 3 in other, the
      /// result has 5, ours first. Empty lists in other are skipped, and so is the default
      /// instance.
      /// </summary>
      public override Builder MergeFrom(ProtocSendRTData82Resp other) {
        if (other == ProtocSendRTData82Resp.DefaultInstance) return this;
        PrepareBuilder();
        if (other.rTData_.Count != 0) {
          result.rTData_.Add(other.rTData_);
        }
        if (other.rTData83_.Count != 0) {
          result.rTData83_.Add(other.rTData83_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Each occurrence of tag 10 or 18 appends elements. Entries of one field spread across the
      /// input therefore end up in one list, in input order, after any elements already held.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // For readers that give names, for example "RTData83" is found at index 1 and becomes
          // tag 18, falling through to that case below. Names not in the table go to the
          // unknown-field set.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocSendRTData82RespFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocSendRTData82RespFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 can never come from valid input, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Ends this message when it sits inside a group, storing any pending unknown fields
              // before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag, for instance a field number this message does not declare, is kept
              // as an unknown field and written out again by WriteTo.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // Builds each element using RTData82.DefaultInstance as the prototype and appends it
              // to the result's list.
              input.ReadMessageArray(tag, field_name, result.rTData_, global::BTSCS.RTData82.DefaultInstance, extensionRegistry);
              break;
            }
            case 18: {
              input.ReadMessageArray(tag, field_name, result.rTData83_, global::BTSCS.RTData83.DefaultInstance, extensionRegistry);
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
      /// Unlike the count and index getters, this getter calls PrepareBuilder. The caller may
      /// change the returned list, and that must never reach a shared or already built message.
      /// </summary>
      public pbc::IPopsicleList<global::BTSCS.RTData82> RTDataList {
        get { return PrepareBuilder().rTData_; }
      }
      /// <summary>
      /// Reads result directly without copying, since a count cannot change anything.
      /// </summary>
      public int RTDataCount {
        get { return result.RTDataCount; }
      }
      public global::BTSCS.RTData82 GetRTData(int index) {
        return result.GetRTData(index);
      }
      /// <summary>
      /// Replaces an element at an existing index. The null check comes before PrepareBuilder, so a
      /// rejected value leaves the builder as it was.
      /// </summary>
      public Builder SetRTData(int index, global::BTSCS.RTData82 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.rTData_[index] = value;
        return this;
      }
      /// <summary>
      /// builderForValue is built at the time of the call, so later changes to that builder do not
      /// reach this list.
      /// </summary>
      public Builder SetRTData(int index, global::BTSCS.RTData82.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.rTData_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Appends after existing elements; a null value throws before any copy is made.
      /// </summary>
      public Builder AddRTData(global::BTSCS.RTData82 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.rTData_.Add(value);
        return this;
      }
      public Builder AddRTData(global::BTSCS.RTData82.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.rTData_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends all values in the order they are enumerated, after the existing elements.
      /// </summary>
      public Builder AddRangeRTData(scg::IEnumerable<global::BTSCS.RTData82> values) {
        PrepareBuilder();
        result.rTData_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only the RTData list; RTData83 elements and unknown fields stay.
      /// </summary>
      public Builder ClearRTData() {
        PrepareBuilder();
        result.rTData_.Clear();
        return this;
      }

      /// <summary>
      /// Calls PrepareBuilder for the same reason as RTDataList: the returned list can be changed
      /// by the caller.
      /// </summary>
      public pbc::IPopsicleList<global::BTSCS.RTData83> RTData83List {
        get { return PrepareBuilder().rTData83_; }
      }
      public int RTData83Count {
        get { return result.RTData83Count; }
      }
      public global::BTSCS.RTData83 GetRTData83(int index) {
        return result.GetRTData83(index);
      }
      /// <summary>
      /// Same rules as SetRTData, applied to the RTData83 list.
      /// </summary>
      public Builder SetRTData83(int index, global::BTSCS.RTData83 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.rTData83_[index] = value;
        return this;
      }
      public Builder SetRTData83(int index, global::BTSCS.RTData83.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.rTData83_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Appends one RTData83 element after those already held; null throws.
      /// </summary>
      public Builder AddRTData83(global::BTSCS.RTData83 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.rTData83_.Add(value);
        return this;
      }
      public Builder AddRTData83(global::BTSCS.RTData83.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.rTData83_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends each value in enumeration order to the RTData83 list.
      /// </summary>
      public Builder AddRangeRTData83(scg::IEnumerable<global::BTSCS.RTData83> values) {
        PrepareBuilder();
        result.rTData83_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only the RTData83 list; RTData elements remain.
      /// </summary>
      public Builder ClearRTData83() {
        PrepareBuilder();
        result.rTData83_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
