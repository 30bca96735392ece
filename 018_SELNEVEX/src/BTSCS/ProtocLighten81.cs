// Written in the style of the protobuf-csharp-port classes beside it (message ProtocLighten81 of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocLighten81 : pb::GeneratedMessage<ProtocLighten81, ProtocLighten81.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Carries a device type, a device ID and a list of LightenUnitChl entries as protobuf fields
    /// 1, 2 and 3. Parsing goes from the static ParseFrom methods into a Builder's MergeFrom, which
    /// fills the two ints together with their has-flags and appends list entries. WriteTo then
    /// writes only the fields that are set or non-empty, after CalcSerializedSize has memoized the
    /// size. The Builder changes its message in place only after PrepareBuilder has swapped a
    /// shared read-only message for a private copy. BuildPartial freezes the list and marks the
    /// message read-only again, so a built message doesn't change.
    /// </summary>
    private static readonly ProtocLighten81 defaultInstance = new ProtocLighten81().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order, because MergeFrom finds names here by binary search: "DevID" sorts
    /// before "DevType" since 'I' is below 'T'. WriteTo picks names by these indexes, for example
    /// index 1 for DevType.
    /// </summary>
    private static readonly string[] _protocLighten81FieldNames = new string[] { "DevID", "DevType", "LightenInfo" };
    /// <summary>
    /// Each tag sits at the same index as its name and equals the field number shifted left 3,
    /// combined with the wire type. DevID is (2&lt;&lt;3)|0 = 16, DevType is (1&lt;&lt;3)|0 = 8,
    /// and LightenInfo is (3&lt;&lt;3)|2 = 26 for a length-delimited message.
    /// </summary>
    private static readonly uint[] _protocLighten81FieldTags = new uint[] { 16, 8, 26 };
    /// <summary>
    /// Shared empty instance with no flags set and a frozen empty list. Builders start from it, and
    /// MergeFrom skips it by reference comparison.
    /// </summary>
    public static ProtocLighten81 DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocLighten81 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocLighten81 ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocLighten81__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocLighten81, ProtocLighten81.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocLighten81__FieldAccessorTable; }
    }

    /// <summary>
    /// The has-flag tells an unset field from one set to 0. The getter returns 0 in both cases, but
    /// only a set field is written.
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

    /// <summary>
    /// Works like DevType, under field number 2 and wire tag 16.
    /// </summary>
    public const int DevIDFieldNumber = 2;
    private bool hasDevID;
    private int devID_;
    public bool HasDevID {
      get { return hasDevID; }
    }
    public int DevID {
      get { return devID_; }
    }

    public const int LightenInfoFieldNumber = 3;
    /// <summary>
    /// The list starts empty and mutable. MakeReadOnly freezes it when the message is built, after
    /// which only a builder's own copy can change.
    /// </summary>
    private pbc::PopsicleList<global::BTSCS.LightenUnitChl> lightenInfo_ = new pbc::PopsicleList<global::BTSCS.LightenUnitChl>();
    /// <summary>
    /// Returns the list object itself, which is frozen once the message is built.
    /// </summary>
    public scg::IList<global::BTSCS.LightenUnitChl> LightenInfoList {
      get { return lightenInfo_; }
    }
    public int LightenInfoCount {
      get { return lightenInfo_.Count; }
    }
    /// <summary>
    /// An index outside 0..LightenInfoCount-1 throws, as the list indexer does.
    /// </summary>
    public global::BTSCS.LightenUnitChl GetLightenInfo(int index) {
      return lightenInfo_[index];
    }

    /// <summary>
    /// No field is required, so the message always counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// CalcSerializedSize runs first so the cached sizes are filled before writing. Fields go out
    /// in number order 1, 2, 3, then the unknown fields. Unset ints and an empty list write
    /// nothing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _protocLighten81FieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[1], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[0], DevID);
      }
      // Each entry is written as tag 26, then its length, then its bytes, with one such record per
      // element.
      if (lightenInfo_.Count > 0) {
        output.WriteMessageArray(3, field_names[2], lightenInfo_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks "not computed"; 0 is a real size for an empty message. The cache is never cleared,
    /// which holds only because built messages don't change.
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
    /// Adds up each present field's encoded size and caches the total. DevType = 5 costs 2 bytes
    /// (tag byte 8 and one varint byte). DevType = -1 costs 11, since a negative int32 is written
    /// as a 10-byte varint. An entry whose own size is 4 costs 6: tag, one length byte, 4 bytes.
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
      foreach (global::BTSCS.LightenUnitChl element in LightenInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload starts a fresh Builder, merges the whole input and finishes with BuildParsed.
    /// Repeated occurrences of fields 1 or 2 in the input keep the last value read.
    /// </summary>
    public static ProtocLighten81 ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocLighten81 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocLighten81 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocLighten81 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocLighten81 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocLighten81 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocLighten81 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocLighten81 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix and then only that many bytes, so messages can be stacked in
    /// one stream.
    /// </summary>
    public static ProtocLighten81 ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocLighten81 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the entry list so the built message can't be changed through LightenInfoList.
    /// </summary>
    private ProtocLighten81 MakeReadOnly() {
      lightenInfo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this message read-only and copies it only on its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocLighten81 prototype) {
      return new Builder(prototype);
    }

    private ProtocLighten81() { }
    /// <summary>
    /// Reading Protoc.Descriptor forces Protoc's static initialization when this type initializes.
    /// The comparison's result is discarded.
    /// </summary>
    static ProtocLighten81() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocLighten81, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts read-only on the shared default, so nothing is allocated until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the given message without copying it. PrepareBuilder copies it before any change.
      /// </summary>
      internal Builder(ProtocLighten81 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be the default instance or a message already handed out, and so must
      /// not be modified.
      /// </summary>
      private bool resultIsReadOnly;
      private ProtocLighten81 result;

      /// <summary>
      /// Copy-on-write step that every setter, Add and Clear runs first. The flag is cleared before
      /// MergeFrom(original), because MergeFrom calls PrepareBuilder again and would otherwise
      /// loop. The merge copies the flags and values and appends the original's entries to the
      /// fresh list.
      /// </summary>
      private ProtocLighten81 PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocLighten81 original = result;
          result = new ProtocLighten81();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocLighten81 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default instead of clearing result in place, because result may
      /// already belong to a built message.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared. A mutable one is copied so the two builders never edit
      /// the same message or list.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocLighten81.Descriptor; }
      }

      public override ProtocLighten81 DefaultInstanceForType {
        get { return ProtocLighten81.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the list and hands out result. The flag makes later edits on this builder copy
      /// first, so the returned message stays as built.
      /// </summary>
      public override ProtocLighten81 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type fall back to the base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocLighten81) {
          return MergeFrom((ProtocLighten81) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars are overwritten only when set in other, so an unset field there leaves this
      /// builder's value alone. Entries are appended, not replaced: merging a message with 2
      /// entries into one with 3 gives 5. The default instance is skipped before PrepareBuilder, so
      /// merging it costs no copy.
      /// </summary>
      public override Builder MergeFrom(ProtocLighten81 other) {
        if (other == ProtocLighten81.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.lightenInfo_.Count != 0) {
          result.lightenInfo_.Add(other.lightenInfo_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends. A zero tag with a name comes from a name-based reader:
      /// "DevType" is found at index 1 and becomes tag 8, while an unknown name goes to the unknown
      /// set. A zero tag with no name is invalid. An end-group tag returns early for the enclosing
      /// reader. Any tag without a case below is kept as an unknown field.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocLighten81FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocLighten81FieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // C# matches cases by value, so the default block placed before cases 8, 16 and 26 still
          // only takes tags with no matching case.
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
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
            // ReadInt32 fills the field through the ref argument, and its return value becomes the
            // has-flag.
            case 8: {
              result.hasDevType = input.ReadInt32(ref result.devType_);
              break;
            }
            case 16: {
              result.hasDevID = input.ReadInt32(ref result.devID_);
              break;
            }
            // Reads each entry with LightenUnitChl's default instance as the prototype and appends
            // it, so entries add up across occurrences of tag 26.
            case 26: {
              input.ReadMessageArray(tag, field_name, result.lightenInfo_, global::BTSCS.LightenUnitChl.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Stores the collected unknown fields once input ends normally. The end-group return above
        // does the same.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDevType {
        get { return result.hasDevType; }
      }
      /// <summary>
      /// Reading does not copy, but assigning goes through SetDevType and may trigger the copy.
      /// </summary>
      public int DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }
      /// <summary>
      /// Sets the has-flag along with the value, so even 0 is written afterwards.
      /// </summary>
      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }
      /// <summary>
      /// Clears the flag and resets the value to 0, so the field is left out on write again.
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
      /// <summary>
      /// Sets the has-flag with the value, the same way SetDevType does for field 1.
      /// </summary>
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

      /// <summary>
      /// Triggers the copy-on-write step, so the returned list is this builder's own and can be
      /// edited directly.
      /// </summary>
      public pbc::IPopsicleList<global::BTSCS.LightenUnitChl> LightenInfoList {
        get { return PrepareBuilder().lightenInfo_; }
      }
      public int LightenInfoCount {
        get { return result.LightenInfoCount; }
      }
      public global::BTSCS.LightenUnitChl GetLightenInfo(int index) {
        return result.GetLightenInfo(index);
      }
      /// <summary>
      /// Replaces an existing entry. Null is rejected, and an index outside the current range
      /// throws.
      /// </summary>
      public Builder SetLightenInfo(int index, global::BTSCS.LightenUnitChl value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.lightenInfo_[index] = value;
        return this;
      }
      /// <summary>
      /// Builds the given builder at once, so later changes to that builder don't reach the stored
      /// entry.
      /// </summary>
      public Builder SetLightenInfo(int index, global::BTSCS.LightenUnitChl.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.lightenInfo_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Appends after rejecting null, keeping the list free of null entries added this way.
      /// </summary>
      public Builder AddLightenInfo(global::BTSCS.LightenUnitChl value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.lightenInfo_.Add(value);
        return this;
      }
      public Builder AddLightenInfo(global::BTSCS.LightenUnitChl.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.lightenInfo_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends every element of values in order onto the builder's own list.
      /// </summary>
      public Builder AddRangeLightenInfo(scg::IEnumerable<global::BTSCS.LightenUnitChl> values) {
        PrepareBuilder();
        result.lightenInfo_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only the builder's own copy. Messages built earlier keep their entries.
      /// </summary>
      public Builder ClearLightenInfo() {
        PrepareBuilder();
        result.lightenInfo_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
