// Written in the style of the protobuf-csharp-port classes beside it (message TPacketSetAuxMap of DevList.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketSetAuxMap : pb::GeneratedMessage<TPacketSetAuxMap, TPacketSetAuxMap.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message, frozen at type setup; each new Builder and each Clear points at it,
    /// and a copy is made only on the first change, so it never holds data.
    /// </summary>
    private static readonly TPacketSetAuxMap defaultInstance = new TPacketSetAuxMap().MakeReadOnly();
    /// <summary>
    /// Names must stay in ordinal sort order, because the parser looks them up with
    /// Array.BinarySearch; a name out of order could be missed and treated as unknown.
    /// </summary>
    private static readonly string[] _tPacketSetAuxMapFieldNames = new string[] { "AuxMapSet", "Guid", "IsTotalMap" };
    /// <summary>
    /// Tags line up with the names by index, each being field number times 8 plus wire type:
    /// AuxMapSet is field 3, length-delimited (2), so 26; Guid is 1*8+2 = 10; IsTotalMap is field
    /// 2, varint (0), so 16.
    /// </summary>
    private static readonly uint[] _tPacketSetAuxMapFieldTags = new uint[] { 26, 10, 16 };
    public static TPacketSetAuxMap DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketSetAuxMap DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketSetAuxMap ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TPacketSetAuxMap__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketSetAuxMap, TPacketSetAuxMap.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TPacketSetAuxMap__FieldAccessorTable; }
    }

    public const int GuidFieldNumber = 1;
    /// <summary>
    /// Presence is kept apart from the value, so a Guid set to empty bytes is still written while
    /// an unset one is skipped.
    /// </summary>
    private bool hasGuid;
    private pb::ByteString guid_ = pb::ByteString.Empty;
    public bool HasGuid {
      get { return hasGuid; }
    }
    public pb::ByteString Guid {
      get { return guid_; }
    }

    public const int IsTotalMapFieldNumber = 2;
    private bool hasIsTotalMap;
    private uint isTotalMap_;
    public bool HasIsTotalMap {
      get { return hasIsTotalMap; }
    }
    [global::System.CLSCompliant(false)]
    public uint IsTotalMap {
      get { return isTotalMap_; }
    }

    public const int AuxMapSetFieldNumber = 3;
    private pbc::PopsicleList<global::SELNEVEX.TAuxChlMap> auxMapSet_ = new pbc::PopsicleList<global::SELNEVEX.TAuxChlMap>();
    public scg::IList<global::SELNEVEX.TAuxChlMap> AuxMapSetList {
      get { return auxMapSet_; }
    }
    public int AuxMapSetCount {
      get { return auxMapSet_.Count; }
    }
    public global::SELNEVEX.TAuxChlMap GetAuxMapSet(int index) {
      return auxMapSet_[index];
    }

    /// <summary>
    /// No field here is required, so a message with nothing set still counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketSetAuxMapFieldNames;
      // The size is cached by the call above; fields then go out in field-number order, each only
      // when present, with field_names indexed by sorted position (Guid at 1, IsTotalMap at 2,
      // AuxMapSet at 0), and kept unknown fields last.
      if (hasGuid) {
        output.WriteBytes(1, field_names[1], Guid);
      }
      if (hasIsTotalMap) {
        output.WriteUInt32(2, field_names[2], IsTotalMap);
      }
      // An empty list writes nothing; otherwise each entry becomes its own field-3 record.
      if (auxMapSet_.Count > 0) {
        output.WriteMessageArray(3, field_names[0], auxMapSet_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; once set it is never reset in this class, so the
    /// message must not change after its size is first taken.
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
    /// Adds the encoded length of each present field and caches the total. Example: a 16-byte Guid
    /// costs 1 tag byte + 1 length byte + 16 = 18, IsTotalMap = 1 costs 1 + 1 = 2, so with an empty
    /// list and no unknown fields the result is 20.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, Guid);
      }
      if (hasIsTotalMap) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, IsTotalMap);
      }
      foreach (global::SELNEVEX.TAuxChlMap element in AuxMapSetList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload starts a fresh Builder, merges all of the input into it and returns
    /// the frozen message; they differ only in the source and the extension registry.
    /// </summary>
    public static TPacketSetAuxMap ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketSetAuxMap ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketSetAuxMap ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketSetAuxMap ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketSetAuxMap ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketSetAuxMap ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketSetAuxMap ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketSetAuxMap ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix and then only that many bytes, so messages written back to back can be
    /// read in turn.
    /// </summary>
    public static TPacketSetAuxMap ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TPacketSetAuxMap ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the list so a built message can no longer change through AuxMapSetList.
    /// </summary>
    private TPacketSetAuxMap MakeReadOnly() {
      auxMapSet_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketSetAuxMap prototype) {
      return new Builder(prototype);
    }

    private TPacketSetAuxMap() { }
    static TPacketSetAuxMap() {
      // Touching DevList.Descriptor forces that class's static setup to run first, so Descriptor
      // and the accessor table are ready; the comparison result is not used.
      object.ReferenceEquals(global::SELNEVEX.DevList.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketSetAuxMap, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TPacketSetAuxMap cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared (the default instance, a prototype or a message already
      /// built); it must not be written then, and PrepareBuilder swaps in a private copy.
      /// </summary>
      private bool resultIsReadOnly;
      private TPacketSetAuxMap result;

      /// <summary>
      /// Copy-on-write step run before every change. The flag is cleared before MergeFrom because
      /// MergeFrom calls PrepareBuilder itself; in the other order the copy would restart without
      /// end. Merging into a fresh instance copies set fields and appends list entries, so the copy
      /// equals the original.
      /// </summary>
      private TPacketSetAuxMap PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketSetAuxMap original = result;
          result = new TPacketSetAuxMap();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketSetAuxMap MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default instance with no allocation; the next change copies it.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders; a writable one is copied through
      /// MergeFrom so edits in one builder do not show in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TPacketSetAuxMap.Descriptor; }
      }

      public override TPacketSetAuxMap DefaultInstanceForType {
        get { return TPacketSetAuxMap.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result and flags it read-only, so a later change in this builder copies first
      /// instead of altering the message already returned; called again with no change in between,
      /// it returns the same instance.
      /// </summary>
      public override TPacketSetAuxMap BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketSetAuxMap) {
          return MergeFrom((TPacketSetAuxMap) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketSetAuxMap other) {
        // Merging the shared empty instance changes nothing, so the copy is skipped.
        if (other == TPacketSetAuxMap.DefaultInstance) return this;
        PrepareBuilder();
        // Guid and IsTotalMap are overwritten only when set in other; list entries are appended,
        // so merging one message twice doubles AuxMapSet.
        if (other.HasGuid) {
          Guid = other.Guid;
        }
        if (other.HasIsTotalMap) {
          IsTotalMap = other.IsTotalMap;
        }
        if (other.auxMapSet_.Count != 0) {
          result.auxMapSet_.Add(other.auxMapSet_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads until ReadTag reports no more tags. A Guid or IsTotalMap seen twice keeps its last
      /// value; each AuxMapSet record is appended. Unknown tags go into an unknown-field set,
      /// created on first need from the unknown fields already held.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the input gave the field by name; the sorted tables turn
          // it into its tag, e.g. "IsTotalMap" at index 2 becomes 16.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketSetAuxMapFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketSetAuxMapFieldTags[field_ordinal];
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
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message is being read as a group inside another;
              // reading stops here and the rest of the input is left to the caller.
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
            case 10: {
              // ReadBytes stores the value through the ref, and its return value becomes the
              // presence flag.
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
            case 16: {
              result.hasIsTotalMap = input.ReadUInt32(ref result.isTotalMap_);
              break;
            }
            case 26: {
              input.ReadMessageArray(tag, field_name, result.auxMapSet_, global::SELNEVEX.TAuxChlMap.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasGuid {
        get { return result.hasGuid; }
      }
      public pb::ByteString Guid {
        get { return result.Guid; }
        set { SetGuid(value); }
      }
      public Builder SetGuid(pb::ByteString value) {
        // Null is rejected before PrepareBuilder, so a failed call leaves the builder as it was.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }
      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        result.guid_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasIsTotalMap {
        get { return result.hasIsTotalMap; }
      }
      [global::System.CLSCompliant(false)]
      public uint IsTotalMap {
        get { return result.IsTotalMap; }
        set { SetIsTotalMap(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetIsTotalMap(uint value) {
        PrepareBuilder();
        result.hasIsTotalMap = true;
        result.isTotalMap_ = value;
        return this;
      }
      public Builder ClearIsTotalMap() {
        PrepareBuilder();
        result.hasIsTotalMap = false;
        result.isTotalMap_ = 0;
        return this;
      }

      /// <summary>
      /// Runs PrepareBuilder so the returned list is the private, writable one, and edits through
      /// it go straight into the message being built; the count and indexer read result without
      /// copying.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TAuxChlMap> AuxMapSetList {
        get { return PrepareBuilder().auxMapSet_; }
      }
      public int AuxMapSetCount {
        get { return result.AuxMapSetCount; }
      }
      public global::SELNEVEX.TAuxChlMap GetAuxMapSet(int index) {
        return result.GetAuxMapSet(index);
      }
      /// <summary>
      /// Replaces an existing entry and does not insert, so index must be below AuxMapSetCount.
      /// </summary>
      public Builder SetAuxMapSet(int index, global::SELNEVEX.TAuxChlMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.auxMapSet_[index] = value;
        return this;
      }
      public Builder SetAuxMapSet(int index, global::SELNEVEX.TAuxChlMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // The element builder is built during this call, so later changes to it do not reach the
        // stored entry.
        result.auxMapSet_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddAuxMapSet(global::SELNEVEX.TAuxChlMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.auxMapSet_.Add(value);
        return this;
      }
      public Builder AddAuxMapSet(global::SELNEVEX.TAuxChlMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.auxMapSet_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeAuxMapSet(scg::IEnumerable<global::SELNEVEX.TAuxChlMap> values) {
        PrepareBuilder();
        result.auxMapSet_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only the list; Guid and IsTotalMap keep their values.
      /// </summary>
      public Builder ClearAuxMapSet() {
        PrepareBuilder();
        result.auxMapSet_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
