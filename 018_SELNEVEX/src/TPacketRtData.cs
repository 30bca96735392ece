// Written in the style of the protobuf-csharp-port classes beside it (message TPacketRtData of RtData.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketRtData : pb::GeneratedMessage<TPacketRtData, TPacketRtData.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message: empty frozen list, both message fields unset. Fresh builders start
    /// from it and Clear returns to it.
    /// </summary>
    private static readonly TPacketRtData defaultInstance = new TPacketRtData().MakeReadOnly();
    /// <summary>
    /// These names must stay in ordinal order for Array.BinarySearch in the parse loop. "RtData"
    /// &lt; "WholeMachineRt" &lt; "ZwjSysInfo" holds because 'R' &lt; 'W' &lt; 'Z', and a new name
    /// must be placed to keep that order, with its tag at the same index.
    /// </summary>
    private static readonly string[] _tPacketRtDataFieldNames = new string[] { "RtData", "WholeMachineRt", "ZwjSysInfo" };
    /// <summary>
    /// All three fields use wire type 2 (length-delimited): field 1 gives 1 &lt;&lt; 3 | 2 = 10,
    /// field 2 gives 18 and field 3 gives 26.
    /// </summary>
    private static readonly uint[] _tPacketRtDataFieldTags = new uint[] { 10, 18, 26 };
    public static TPacketRtData DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketRtData DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketRtData ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.RtData.internal__static_SELNEVEX_TPacketRtData__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketRtData, TPacketRtData.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.RtData.internal__static_SELNEVEX_TPacketRtData__FieldAccessorTable; }
    }

    public const int RtDataFieldNumber = 1;
    /// <summary>
    /// Repeated sub-message list. Each element is a complete TProtoOneRt and is written as its own
    /// field-1 entry.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TProtoOneRt> rtData_ = new pbc::PopsicleList<global::SELNEVEX.TProtoOneRt>();
    public scg::IList<global::SELNEVEX.TProtoOneRt> RtDataList {
      // Returns the list itself rather than a read-only wrapper; once MakeReadOnly has frozen it,
      // attempts to change it throw.
      get { return rtData_; }
    }
    public int RtDataCount {
      get { return rtData_.Count; }
    }
    public global::SELNEVEX.TProtoOneRt GetRtData(int index) {
      return rtData_[index];
    }

    public const int WholeMachineRtFieldNumber = 2;
    /// <summary>
    /// A presence flag is needed because the getter substitutes a default for null. Only this flag
    /// decides whether field 2 is written.
    /// </summary>
    private bool hasWholeMachineRt;
    private global::SELNEVEX.TProtoWholeMachineRt wholeMachineRt_;
    public bool HasWholeMachineRt {
      get { return hasWholeMachineRt; }
    }
    public global::SELNEVEX.TProtoWholeMachineRt WholeMachineRt {
      // Never returns null: an unset field reads as TProtoWholeMachineRt.DefaultInstance. Callers
      // can read sub-fields without a null check but must use HasWholeMachineRt to tell set from
      // unset.
      get { return wholeMachineRt_ ?? global::SELNEVEX.TProtoWholeMachineRt.DefaultInstance; }
    }

    public const int ZwjSysInfoFieldNumber = 3;
    private bool hasZwjSysInfo;
    private global::SELNEVEX.TProtoZwjSysInfo zwjSysInfo_;
    public bool HasZwjSysInfo {
      get { return hasZwjSysInfo; }
    }
    public global::SELNEVEX.TProtoZwjSysInfo ZwjSysInfo {
      // Same null-free fallback as WholeMachineRt. HasZwjSysInfo, not a null test, is the way to
      // see whether field 3 is present.
      get { return zwjSysInfo_ ?? global::SELNEVEX.TProtoZwjSysInfo.DefaultInstance; }
    }

    public override bool IsInitialized {
      get {
        // Returns true without asking the list elements or the two sub-messages whether they are
        // initialised.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computing the size first calls SerializedSize on every sub-message. Their sizes are then
      // cached when WriteMessage needs them for the length prefixes.
      CalcSerializedSize();
      string[] field_names = _tPacketRtDataFieldNames;
      // Elements are written one field-1 entry each, in list order; an empty list writes nothing.
      if (rtData_.Count > 0) {
        output.WriteMessageArray(1, field_names[0], rtData_);
      }
      // Fields 2 and 3 are written only when their flags are set. A set field holding an empty
      // message still costs its tag and a zero length, two bytes.
      if (hasWholeMachineRt) {
        output.WriteMessage(2, field_names[1], WholeMachineRt);
      }
      if (hasZwjSysInfo) {
        output.WriteMessage(3, field_names[2], ZwjSysInfo);
      }
      UnknownFields.WriteTo(output);
    }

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
      foreach (global::SELNEVEX.TProtoOneRt element in RtDataList) {
        // Each element costs its tag byte, a varint length and its body; a 130-byte element gives
        // 1 + 2 + 130 = 133.
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      // Set sub-messages are counted the same way as list elements; unset ones contribute nothing.
      if (hasWholeMachineRt) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, WholeMachineRt);
      }
      if (hasZwjSysInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, ZwjSysInfo);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TPacketRtData ParseFrom(pb::ByteString data) {
      // All ParseFrom overloads start from an empty builder, merge the input and finish with
      // BuildParsed, which reports initialisation failure as a parse exception.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketRtData ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketRtData ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketRtData ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketRtData ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketRtData ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketRtData ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketRtData ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketRtData ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a varint length prefix first, so only this message's bytes are taken from a stream
      // that may hold several messages.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TPacketRtData ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private TPacketRtData MakeReadOnly() {
      // Freezes only the list. The builder never edits the two sub-message references in place; it
      // replaces them, so nothing more needs freezing here.
      rtData_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketRtData prototype) {
      return new Builder(prototype);
    }

    private TPacketRtData() { }
    static TPacketRtData() {
      // Touching RtData.Descriptor forces that class's static initialisation before this type's
      // descriptor or accessor table is read; the comparison result is discarded.
      object.ReferenceEquals(global::SELNEVEX.RtData.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketRtData, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TPacketRtData cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TPacketRtData result;

      /// <summary>
      /// Merging the original into the new message appends its list elements. Because both message
      /// fields start unset in the new message, its sub-messages are taken over by reference rather
      /// than copied.
      /// </summary>
      private TPacketRtData PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketRtData original = result;
          result = new TPacketRtData();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketRtData MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result may be shared by the clone; a mutable one is copied through MergeFrom
        // so the two builders never share a mutable message.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TPacketRtData.Descriptor; }
      }

      public override TPacketRtData DefaultInstanceForType {
        get { return TPacketRtData.DefaultInstance; }
      }

      public override TPacketRtData BuildPartial() {
        // Freezes the list and marks the result read-only; the next change through this builder
        // copies first, leaving the returned message untouched.
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketRtData) {
          return MergeFrom((TPacketRtData) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketRtData other) {
        // Merging the default instance is a no-op, which also keeps PrepareBuilder cheap on a new
        // builder.
        if (other == TPacketRtData.DefaultInstance) return this;
        PrepareBuilder();
        if (other.rtData_.Count != 0) {
          // Elements of other are appended after the existing ones, never replacing them.
          result.rtData_.Add(other.rtData_);
        }
        // Sub-messages present in other are merged into the current ones through the Merge methods
        // rather than overwriting them; unset ones in other leave ours alone.
        if (other.HasWholeMachineRt) {
          MergeWholeMachineRt(other.WholeMachineRt);
        }
        if (other.HasZwjSysInfo) {
          MergeZwjSysInfo(other.ZwjSysInfo);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Ensures result is a private mutable copy so the cases below can append to result.rtData_
        // directly.
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Zero tag plus a name means a name-keyed reader. The name is mapped to its tag through
          // the sorted table; an unknown name is kept in the unknown field set.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketRtDataFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketRtDataFieldTags[field_ordinal];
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
              // An end-group tag closes this message when it is embedded as a group; unknown
              // fields read so far are attached before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Initialised from the current UnknownFields so unknown data from earlier merges is
              // preserved.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // Parses field-1 entries using TProtoOneRt.DefaultInstance as the prototype and
              // appends them, so elements keep their stream order and repeated entries accumulate.
              input.ReadMessageArray(tag, field_name, result.rtData_, global::SELNEVEX.TProtoOneRt.DefaultInstance, extensionRegistry);
              break;
            }
            case 18: {
              // A repeated field-2 entry merges into the value already read rather than replacing
              // it. The sub-builder starts from the current WholeMachineRt, and the new bytes are
              // merged on top.
              global::SELNEVEX.TProtoWholeMachineRt.Builder subBuilder = global::SELNEVEX.TProtoWholeMachineRt.CreateBuilder();
              if (result.hasWholeMachineRt) {
                subBuilder.MergeFrom(WholeMachineRt);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial skips the sub-message's initialisation check. Storing through the
              // setter also sets hasWholeMachineRt.
              WholeMachineRt = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              // Field 3 uses the same merge-on-repeat handling: existing ZwjSysInfo is loaded
              // first, then the new bytes are merged onto it.
              global::SELNEVEX.TProtoZwjSysInfo.Builder subBuilder = global::SELNEVEX.TProtoZwjSysInfo.CreateBuilder();
              if (result.hasZwjSysInfo) {
                subBuilder.MergeFrom(ZwjSysInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ZwjSysInfo = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Unknown fields are attached only when some were read; otherwise UnknownFields is left
        // unchanged.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public pbc::IPopsicleList<global::SELNEVEX.TProtoOneRt> RtDataList {
        // Returns the live list of the private copy, so additions and removals through it change
        // the message being built directly.
        get { return PrepareBuilder().rtData_; }
      }
      public int RtDataCount {
        // Reads result without PrepareBuilder, so counting or fetching an element never forces a
        // copy.
        get { return result.RtDataCount; }
      }
      public global::SELNEVEX.TProtoOneRt GetRtData(int index) {
        return result.GetRtData(index);
      }
      public Builder SetRtData(int index, global::SELNEVEX.TProtoOneRt value) {
        // Null is rejected before PrepareBuilder runs, so a failed call leaves the builder's state
        // untouched.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // The index must already exist; this replaces an element and never grows the list.
        result.rtData_[index] = value;
        return this;
      }
      public Builder SetRtData(int index, global::SELNEVEX.TProtoOneRt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.rtData_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddRtData(global::SELNEVEX.TProtoOneRt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.rtData_.Add(value);
        return this;
      }
      public Builder AddRtData(global::SELNEVEX.TProtoOneRt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.rtData_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeRtData(scg::IEnumerable<global::SELNEVEX.TProtoOneRt> values) {
        PrepareBuilder();
        // Appends all of values in enumeration order after the existing elements.
        result.rtData_.Add(values);
        return this;
      }
      public Builder ClearRtData() {
        PrepareBuilder();
        result.rtData_.Clear();
        return this;
      }

      public bool HasWholeMachineRt {
       get { return result.hasWholeMachineRt; }
      }
      public global::SELNEVEX.TProtoWholeMachineRt WholeMachineRt {
        get { return result.WholeMachineRt; }
        set { SetWholeMachineRt(value); }
      }
      public Builder SetWholeMachineRt(global::SELNEVEX.TProtoWholeMachineRt value) {
        // Setting replaces any earlier value outright; MergeWholeMachineRt is the call that
        // combines with an existing value.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasWholeMachineRt = true;
        result.wholeMachineRt_ = value;
        return this;
      }
      public Builder SetWholeMachineRt(global::SELNEVEX.TProtoWholeMachineRt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasWholeMachineRt = true;
        result.wholeMachineRt_ = builderForValue.Build();
        return this;
      }
      public Builder MergeWholeMachineRt(global::SELNEVEX.TProtoWholeMachineRt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Combines only when a real value is already present. If the field is unset or holds the
        // shared default, value is stored by reference; with A set, merging B builds a new message
        // from A with B merged on top.
        if (result.hasWholeMachineRt &&
            result.wholeMachineRt_ != global::SELNEVEX.TProtoWholeMachineRt.DefaultInstance) {
            result.wholeMachineRt_ = global::SELNEVEX.TProtoWholeMachineRt.CreateBuilder(result.wholeMachineRt_).MergeFrom(value).BuildPartial();
        } else {
          result.wholeMachineRt_ = value;
        }
        // The flag is set in both branches, so merging even an empty message marks field 2 as
        // present.
        result.hasWholeMachineRt = true;
        return this;
      }
      public Builder ClearWholeMachineRt() {
        PrepareBuilder();
        result.hasWholeMachineRt = false;
        // Null plus the cleared flag makes the getter fall back to DefaultInstance and WriteTo
        // skip field 2.
        result.wholeMachineRt_ = null;
        return this;
      }

      public bool HasZwjSysInfo {
       get { return result.hasZwjSysInfo; }
      }
      public global::SELNEVEX.TProtoZwjSysInfo ZwjSysInfo {
        get { return result.ZwjSysInfo; }
        set { SetZwjSysInfo(value); }
      }
      public Builder SetZwjSysInfo(global::SELNEVEX.TProtoZwjSysInfo value) {
        // Null is rejected before any copy is made; a non-null value replaces field 3 outright.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasZwjSysInfo = true;
        result.zwjSysInfo_ = value;
        return this;
      }
      public Builder SetZwjSysInfo(global::SELNEVEX.TProtoZwjSysInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasZwjSysInfo = true;
        result.zwjSysInfo_ = builderForValue.Build();
        return this;
      }
      public Builder MergeZwjSysInfo(global::SELNEVEX.TProtoZwjSysInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Same rule as MergeWholeMachineRt: an unset or default ZwjSysInfo is replaced by value,
        // otherwise the two are merged into a new message, and the flag ends up set either way.
        if (result.hasZwjSysInfo &&
            result.zwjSysInfo_ != global::SELNEVEX.TProtoZwjSysInfo.DefaultInstance) {
            result.zwjSysInfo_ = global::SELNEVEX.TProtoZwjSysInfo.CreateBuilder(result.zwjSysInfo_).MergeFrom(value).BuildPartial();
        } else {
          result.zwjSysInfo_ = value;
        }
        result.hasZwjSysInfo = true;
        return this;
      }
      public Builder ClearZwjSysInfo() {
        PrepareBuilder();
        result.hasZwjSysInfo = false;
        // Clearing both the reference and the flag makes the field read as
        // TProtoZwjSysInfo.DefaultInstance and drop out of WriteTo and the size count.
        result.zwjSysInfo_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
