// Written in the style of the protobuf-csharp-port classes beside it (message PLCStatusMiniCellInfo of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PLCStatusMiniCellInfo : pb::GeneratedMessage<PLCStatusMiniCellInfo, PLCStatusMiniCellInfo.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message whose lists are frozen. New builders start from it, and MergeFrom
    /// treats it as "nothing set".
    /// </summary>
    private static readonly PLCStatusMiniCellInfo defaultInstance = new PLCStatusMiniCellInfo().MakeReadOnly();
    /// <summary>
    /// Field names in ordinal sort order, not field-number order, because MergeFrom finds names
    /// with Array.BinarySearch and StringComparer.Ordinal. "PressSetting1" sorts before "Pressure"
    /// because 'S' is below 'u'. WriteTo indexes this array by position, so reordering it breaks
    /// both.
    /// </summary>
    private static readonly string[] _pLCStatusMiniCellInfoFieldNames = new string[] { "ConnectStatus", "PressSetting1", "PressSetting2", "PressSetting3", "Pressure", "Status" };
    /// <summary>
    /// Wire tags parallel to the name array: each is the field number shifted left three bits plus
    /// the wire type. For example, Pressure is (3 &lt;&lt; 3) | 5 = 29 for a 32-bit float, and
    /// Status is (2 &lt;&lt; 3) | 0 = 16 for a varint.
    /// </summary>
    private static readonly uint[] _pLCStatusMiniCellInfoFieldTags = new uint[] { 8, 37, 45, 53, 29, 16 };
    public static PLCStatusMiniCellInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override PLCStatusMiniCellInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PLCStatusMiniCellInfo ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Schema description, held by the Protoc class, used for descriptor-based access to this
    /// message.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_PLCStatusMiniCellInfo__Descriptor; }
    }

    /// <summary>
    /// Accessor table the base class uses for descriptor-driven work such as the generic
    /// MergeFrom(IMessage) path.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<PLCStatusMiniCellInfo, PLCStatusMiniCellInfo.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_PLCStatusMiniCellInfo__FieldAccessorTable; }
    }

    public const int ConnectStatusFieldNumber = 1;
    /// <summary>
    /// Presence flag that tells an explicit 0 apart from an unset value; only a set value is
    /// written or merged.
    /// </summary>
    private bool hasConnectStatus;
    private int connectStatus_;
    public bool HasConnectStatus {
      get { return hasConnectStatus; }
    }
    public int ConnectStatus {
      get { return connectStatus_; }
    }

    public const int StatusFieldNumber = 2;
    /// <summary>
    /// Repeated fields live in freezable lists; MakeReadOnly freezes them once the message is
    /// built, so later changes must go through a builder copy.
    /// </summary>
    private pbc::PopsicleList<int> status_ = new pbc::PopsicleList<int>();
    public scg::IList<int> StatusList {
      // Callers get a read-only view rather than the list itself, so a built message cannot be
      // changed through it.
      get { return pbc::Lists.AsReadOnly(status_); }
    }
    public int StatusCount {
      get { return status_.Count; }
    }
    public int GetStatus(int index) {
      // The index must address an existing element; no default is supplied for positions past the
      // end.
      return status_[index];
    }

    public const int PressureFieldNumber = 3;
    private pbc::PopsicleList<float> pressure_ = new pbc::PopsicleList<float>();
    public scg::IList<float> PressureList {
      get { return pbc::Lists.AsReadOnly(pressure_); }
    }
    public int PressureCount {
      get { return pressure_.Count; }
    }
    public float GetPressure(int index) {
      return pressure_[index];
    }

    public const int PressSetting1FieldNumber = 4;
    private pbc::PopsicleList<float> pressSetting1_ = new pbc::PopsicleList<float>();
    public scg::IList<float> PressSetting1List {
      get { return pbc::Lists.AsReadOnly(pressSetting1_); }
    }
    public int PressSetting1Count {
      get { return pressSetting1_.Count; }
    }
    public float GetPressSetting1(int index) {
      return pressSetting1_[index];
    }

    public const int PressSetting2FieldNumber = 5;
    private pbc::PopsicleList<float> pressSetting2_ = new pbc::PopsicleList<float>();
    public scg::IList<float> PressSetting2List {
      get { return pbc::Lists.AsReadOnly(pressSetting2_); }
    }
    public int PressSetting2Count {
      get { return pressSetting2_.Count; }
    }
    public float GetPressSetting2(int index) {
      return pressSetting2_[index];
    }

    public const int PressSetting3FieldNumber = 6;
    private pbc::PopsicleList<float> pressSetting3_ = new pbc::PopsicleList<float>();
    public scg::IList<float> PressSetting3List {
      get { return pbc::Lists.AsReadOnly(pressSetting3_); }
    }
    public int PressSetting3Count {
      get { return pressSetting3_.Count; }
    }
    public float GetPressSetting3(int index) {
      return pressSetting3_[index];
    }

    public override bool IsInitialized {
      get {
        // No field is checked, so every instance, including an empty one, counts as complete.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size first; the cached value is what SerializedSize returns
      // afterwards.
      CalcSerializedSize();
      // Names travel with the tags for writers that emit named fields. The indexes follow the
      // sorted name array, so Status is index 5 and Pressure is index 4.
      string[] field_names = _pLCStatusMiniCellInfoFieldNames;
      // The scalar is written only when set, so a ConnectStatus that was never assigned is left
      // out rather than written as 0.
      if (hasConnectStatus) {
        output.WriteInt32(1, field_names[0], ConnectStatus);
      }
      // Repeated fields go out in field-number order and are skipped entirely when empty. Each
      // element gets its own tag, which matches the one-tag-byte-per-element count in
      // CalcSerializedSize.
      if (status_.Count > 0) {
        output.WriteInt32Array(2, field_names[5], status_);
      }
      if (pressure_.Count > 0) {
        output.WriteFloatArray(3, field_names[4], pressure_);
      }
      if (pressSetting1_.Count > 0) {
        output.WriteFloatArray(4, field_names[1], pressSetting1_);
      }
      if (pressSetting2_.Count > 0) {
        output.WriteFloatArray(5, field_names[2], pressSetting2_);
      }
      if (pressSetting3_.Count > 0) {
        output.WriteFloatArray(6, field_names[3], pressSetting3_);
      }
      // Fields read earlier that this message does not define are written after the known ones, so
      // unrecognized data survives a parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not yet computed". The cache is never reset, so it is only correct while the
    /// message no longer changes, which holds once the builder has frozen it.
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
      // Checked again here because WriteTo calls this method directly and should also reuse a
      // cached size.
      if (size != -1) return size;

      size = 0;
      if (hasConnectStatus) {
        // Includes the one-byte tag for field 1 plus the varint value: 5 costs 1 byte (2 in
        // total), and 300 costs 2 bytes (3 in total).
        size += pb::CodedOutputStream.ComputeInt32Size(1, ConnectStatus);
      }
      {
        int dataSize = 0;
        // Each int32 is a varint of varying length, so every element is measured. A negative value
        // takes 10 bytes because int32 varints are sign-extended to 64 bits.
        foreach (int element in StatusList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // Adds one tag byte per element because values are written unpacked and tag 16 fits in one
        // byte. Status [1, 300] gives 1 + 2 data bytes plus 2 tag bytes, 5 in total.
        size += 1 * status_.Count;
      }
      {
        int dataSize = 0;
        // Floats are a fixed 4 bytes, so no element needs measuring: three pressures give 3 * 4
        // data bytes plus 3 tag bytes, 15 in total.
        dataSize = 4 * pressure_.Count;
        size += dataSize;
        size += 1 * pressure_.Count;
      }
      {
        int dataSize = 0;
        dataSize = 4 * pressSetting1_.Count;
        size += dataSize;
        // The settings lists share the same fixed layout; their tags 37, 45 and 53 each fit in one
        // byte, which the 1 * Count term relies on.
        size += 1 * pressSetting1_.Count;
      }
      {
        int dataSize = 0;
        dataSize = 4 * pressSetting2_.Count;
        size += dataSize;
        size += 1 * pressSetting2_.Count;
      }
      {
        int dataSize = 0;
        dataSize = 4 * pressSetting3_.Count;
        size += dataSize;
        size += 1 * pressSetting3_.Count;
      }
      // Unknown fields kept from parsing add their own size, matching what WriteTo appends after
      // the known fields.
      size += UnknownFields.SerializedSize;
      // Stored so later SerializedSize and WriteTo calls skip the recount.
      memoizedSerializedSize = size;
      return size;
    }
    public static PLCStatusMiniCellInfo ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload follows the same path: a fresh builder merges the input, then
      // BuildParsed freezes and returns the result. Malformed input surfaces as an exception from
      // the merge.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static PLCStatusMiniCellInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PLCStatusMiniCellInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static PLCStatusMiniCellInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PLCStatusMiniCellInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static PLCStatusMiniCellInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static PLCStatusMiniCellInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static PLCStatusMiniCellInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static PLCStatusMiniCellInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited forms expect a length prefix before the message, so several messages can be
      // read one after another from one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static PLCStatusMiniCellInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes every repeated list and returns the same instance, which lets the defaultInstance
    /// initializer and BuildPartial use it inline.
    /// </summary>
    private PLCStatusMiniCellInfo MakeReadOnly() {
      status_.MakeReadOnly();
      pressure_.MakeReadOnly();
      pressSetting1_.MakeReadOnly();
      pressSetting2_.MakeReadOnly();
      pressSetting3_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PLCStatusMiniCellInfo prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from parsing, the builder or the static default.
    /// </summary>
    private PLCStatusMiniCellInfo() { }
    static PLCStatusMiniCellInfo() {
      // Touching Protoc.Descriptor runs Protoc's static initialization before this type is used,
      // so the descriptor and accessor table read above are in place; the comparison result is
      // discarded.
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<PLCStatusMiniCellInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts by sharing the frozen default instance; nothing is copied until the first change
        // (see PrepareBuilder).
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(PLCStatusMiniCellInfo cloneFrom) {
        // Shares the prototype the same way; flagging it read-only keeps the prototype from being
        // modified through this builder.
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with others (the default, a prototype, or a message
      /// already returned by BuildPartial); any write must copy first.
      /// </summary>
      private bool resultIsReadOnly;
      private PLCStatusMiniCellInfo result;

      /// <summary>
      /// Copy-on-write: the first mutation swaps in a new private instance and copies the old
      /// values into it. The flag is cleared before MergeFrom because MergeFrom calls
      /// PrepareBuilder itself; clearing it afterwards would recurse without end.
      /// </summary>
      private PLCStatusMiniCellInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          PLCStatusMiniCellInfo original = result;
          result = new PLCStatusMiniCellInfo();
          resultIsReadOnly = false;
          // Merging into a fresh empty instance appends into its new lists, yielding a copy while
          // the shared original stays untouched.
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override PLCStatusMiniCellInfo MessageBeingBuilt {
        // The base class reaches the message through this property, so base-class mutations also
        // trigger the copy.
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Drops all values by pointing back at the shared default; no list is emptied or copied.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A shared result can simply be shared again. A private one must be copied so two builders
        // never change the same lists.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return PLCStatusMiniCellInfo.Descriptor; }
      }

      public override PLCStatusMiniCellInfo DefaultInstanceForType {
        get { return PLCStatusMiniCellInfo.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the current result, marks it shared and returns it; a later change on this builder
      /// copies first, so the returned message keeps its values. Calling this twice with no change
      /// in between returns the same instance.
      /// </summary>
      public override PLCStatusMiniCellInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // Messages of this type take the direct field copy below; any other message falls back to
        // the base class's descriptor-driven merge.
        if (other is PLCStatusMiniCellInfo) {
          return MergeFrom((PLCStatusMiniCellInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(PLCStatusMiniCellInfo other) {
        // Merging the empty default changes nothing, so the method returns without forcing a copy.
        if (other == PLCStatusMiniCellInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasConnectStatus) {
          // Goes through the property setter, which also sets the presence flag; if other has no
          // ConnectStatus, this builder's value is left alone.
          ConnectStatus = other.ConnectStatus;
        }
        if (other.status_.Count != 0) {
          // Repeated fields are appended, not replaced: Status [1, 2] merged with [3] gives [1, 2,
          // 3].
          result.status_.Add(other.status_);
        }
        if (other.pressure_.Count != 0) {
          result.pressure_.Add(other.pressure_);
        }
        if (other.pressSetting1_.Count != 0) {
          result.pressSetting1_.Add(other.pressSetting1_);
        }
        if (other.pressSetting2_.Count != 0) {
          result.pressSetting2_.Add(other.pressSetting2_);
        }
        if (other.pressSetting3_.Count != 0) {
          result.pressSetting3_.Add(other.pressSetting3_);
        }
        // Unknown fields of other are combined with this builder's own.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only once an unknown field appears, seeded with the fields already held so
        // earlier unknowns are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // Reads until the input ends, or until an end-group tag when this message is nested as a
        // group.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from readers that report fields by name. The name is
          // mapped to its wire tag through the sorted name array and the parallel tag array, so
          // "Pressure" at index 4 becomes tag 29.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_pLCStatusMiniCellInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _pLCStatusMiniCellInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Unrecognized names are stored as unknown fields and the loop moves on, since there
              // is no tag for the switch.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag with no name is not a valid field, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message early; unknown fields gathered so far are
              // committed before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag belongs to a field this message does not define; it is kept rather
              // than dropped so WriteTo can reproduce it.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The reader's return value becomes the presence flag, so ConnectStatus is marked
              // set only when a value was actually read.
              result.hasConnectStatus = input.ReadInt32(ref result.connectStatus_);
              break;
            }
            case 16:
            // Two tags lead to each repeated field: the per-element tag 16 and the
            // length-delimited tag 18 = (2 << 3) | 2. Both unpacked and packed encodings are
            // therefore accepted and appended to the same list.
            case 18: {
              input.ReadInt32Array(tag, field_name, result.status_);
              break;
            }
            case 29:
            // Tag 29 carries one float per occurrence and tag 26 a length-delimited run of floats;
            // both append in arrival order.
            case 26: {
              input.ReadFloatArray(tag, field_name, result.pressure_);
              break;
            }
            case 37:
            // The settings use the same pairing: 37 with 34, 45 with 42, and 53 with 50.
            case 34: {
              input.ReadFloatArray(tag, field_name, result.pressSetting1_);
              break;
            }
            case 45:
            case 42: {
              input.ReadFloatArray(tag, field_name, result.pressSetting2_);
              break;
            }
            case 53:
            case 50: {
              input.ReadFloatArray(tag, field_name, result.pressSetting3_);
              break;
            }
          }
        }

        // Committed only if something unknown was seen; otherwise the existing set is left as it
        // was.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasConnectStatus {
        get { return result.hasConnectStatus; }
      }
      public int ConnectStatus {
        // Reads from result without PrepareBuilder, since reading never needs a private copy.
        get { return result.ConnectStatus; }
        set { SetConnectStatus(value); }
      }
      public Builder SetConnectStatus(int value) {
        PrepareBuilder();
        // Marks the field present even when the value is 0, so it will be written.
        result.hasConnectStatus = true;
        result.connectStatus_ = value;
        return this;
      }
      public Builder ClearConnectStatus() {
        PrepareBuilder();
        result.hasConnectStatus = false;
        // Restores both the flag and the default value, so the field is no longer written.
        result.connectStatus_ = 0;
        return this;
      }

      public pbc::IPopsicleList<int> StatusList {
        // Forces a private copy before returning the live list, so edits through it change only
        // this builder.
        get { return PrepareBuilder().status_; }
      }
      public int StatusCount {
        get { return result.StatusCount; }
      }
      public int GetStatus(int index) {
        return result.GetStatus(index);
      }
      public Builder SetStatus(int index, int value) {
        PrepareBuilder();
        // Replaces an existing element; the index must be below StatusCount.
        result.status_[index] = value;
        return this;
      }
      public Builder AddStatus(int value) {
        PrepareBuilder();
        result.status_.Add(value);
        return this;
      }
      public Builder AddRangeStatus(scg::IEnumerable<int> values) {
        PrepareBuilder();
        // Appends every value in order after the current elements.
        result.status_.Add(values);
        return this;
      }
      public Builder ClearStatus() {
        PrepareBuilder();
        // Empties the list; an empty list is left out of the output entirely.
        result.status_.Clear();
        return this;
      }

      public pbc::IPopsicleList<float> PressureList {
        get { return PrepareBuilder().pressure_; }
      }
      public int PressureCount {
        get { return result.PressureCount; }
      }
      public float GetPressure(int index) {
        return result.GetPressure(index);
      }
      public Builder SetPressure(int index, float value) {
        PrepareBuilder();
        result.pressure_[index] = value;
        return this;
      }
      public Builder AddPressure(float value) {
        PrepareBuilder();
        result.pressure_.Add(value);
        return this;
      }
      public Builder AddRangePressure(scg::IEnumerable<float> values) {
        PrepareBuilder();
        // Same copy-then-append pattern as the Status methods; PressureList likewise hands out
        // this builder's own list.
        result.pressure_.Add(values);
        return this;
      }
      public Builder ClearPressure() {
        PrepareBuilder();
        result.pressure_.Clear();
        return this;
      }

      public pbc::IPopsicleList<float> PressSetting1List {
        get { return PrepareBuilder().pressSetting1_; }
      }
      public int PressSetting1Count {
        get { return result.PressSetting1Count; }
      }
      public float GetPressSetting1(int index) {
        return result.GetPressSetting1(index);
      }
      public Builder SetPressSetting1(int index, float value) {
        PrepareBuilder();
        result.pressSetting1_[index] = value;
        return this;
      }
      public Builder AddPressSetting1(float value) {
        PrepareBuilder();
        result.pressSetting1_.Add(value);
        return this;
      }
      public Builder AddRangePressSetting1(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.pressSetting1_.Add(values);
        return this;
      }
      public Builder ClearPressSetting1() {
        PrepareBuilder();
        result.pressSetting1_.Clear();
        return this;
      }

      public pbc::IPopsicleList<float> PressSetting2List {
        get { return PrepareBuilder().pressSetting2_; }
      }
      public int PressSetting2Count {
        get { return result.PressSetting2Count; }
      }
      public float GetPressSetting2(int index) {
        return result.GetPressSetting2(index);
      }
      public Builder SetPressSetting2(int index, float value) {
        PrepareBuilder();
        result.pressSetting2_[index] = value;
        return this;
      }
      public Builder AddPressSetting2(float value) {
        PrepareBuilder();
        result.pressSetting2_.Add(value);
        return this;
      }
      public Builder AddRangePressSetting2(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.pressSetting2_.Add(values);
        return this;
      }
      public Builder ClearPressSetting2() {
        PrepareBuilder();
        result.pressSetting2_.Clear();
        return this;
      }

      public pbc::IPopsicleList<float> PressSetting3List {
        get { return PrepareBuilder().pressSetting3_; }
      }
      public int PressSetting3Count {
        get { return result.PressSetting3Count; }
      }
      public float GetPressSetting3(int index) {
        return result.GetPressSetting3(index);
      }
      public Builder SetPressSetting3(int index, float value) {
        PrepareBuilder();
        // Every change copies first through PrepareBuilder, so a message returned earlier by
        // BuildPartial keeps its old values.
        result.pressSetting3_[index] = value;
        return this;
      }
      public Builder AddPressSetting3(float value) {
        PrepareBuilder();
        result.pressSetting3_.Add(value);
        return this;
      }
      public Builder AddRangePressSetting3(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.pressSetting3_.Add(values);
        return this;
      }
      public Builder ClearPressSetting3() {
        PrepareBuilder();
        // Clearing a builder whose result is still shared copies first, then empties only the
        // copy.
        result.pressSetting3_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
