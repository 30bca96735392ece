// Written in the style of the protobuf-csharp-port classes beside it (message PlcStatusJNInfo of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PlcStatusJNInfo : pb::GeneratedMessage<PlcStatusJNInfo, PlcStatusJNInfo.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Frozen at type load with all six lists empty, this one instance is returned by
    /// DefaultInstance and shared by every new or cleared Builder until that builder first changes
    /// something.
    /// </summary>
    private static readonly PlcStatusJNInfo defaultInstance = new PlcStatusJNInfo().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sorted order so the name lookup in Builder.MergeFrom can binary-search it;
    /// each name's wire tag sits at the same index in _plcStatusJNInfoFieldTags, and WriteTo picks
    /// names by index, so reordering either array breaks both.
    /// </summary>
    private static readonly string[] _plcStatusJNInfoFieldNames = new string[] { "Auto", "Location", "ProcessStatus", "RotateStatus", "Status", "TrayStatus" };
    /// <summary>
    /// Each tag is the field number shifted left by three with wire type 0 (plain varint), e.g.
    /// Status, field 1, gives 1 &lt;&lt; 3 = 8, and TrayStatus, field 6, gives 48.
    /// </summary>
    private static readonly uint[] _plcStatusJNInfoFieldTags = new uint[] { 16, 24, 32, 40, 8, 48 };
    public static PlcStatusJNInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override PlcStatusJNInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PlcStatusJNInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_PlcStatusJNInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<PlcStatusJNInfo, PlcStatusJNInfo.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_PlcStatusJNInfo__FieldAccessorTable; }
    }

    public const int StatusFieldNumber = 1;
    /// <summary>
    /// Every field is a repeated int32 list like this one; the message's lists are frozen by
    /// MakeReadOnly once it is built, and only a Builder that owns a fresh copy adds to them.
    /// </summary>
    private pbc::PopsicleList<int> status_ = new pbc::PopsicleList<int>();
    /// <summary>
    /// Wraps the list as read-only, so callers of a built message can read the values but not
    /// change them.
    /// </summary>
    public scg::IList<int> StatusList {
      get { return pbc::Lists.AsReadOnly(status_); }
    }
    public int StatusCount {
      get { return status_.Count; }
    }
    /// <summary>
    /// No bounds check here: an index outside 0 to StatusCount - 1 fails in the list's own indexer.
    /// </summary>
    public int GetStatus(int index) {
      return status_[index];
    }

    public const int AutoFieldNumber = 2;
    private pbc::PopsicleList<int> auto_ = new pbc::PopsicleList<int>();
    public scg::IList<int> AutoList {
      get { return pbc::Lists.AsReadOnly(auto_); }
    }
    public int AutoCount {
      get { return auto_.Count; }
    }
    public int GetAuto(int index) {
      return auto_[index];
    }

    public const int LocationFieldNumber = 3;
    private pbc::PopsicleList<int> location_ = new pbc::PopsicleList<int>();
    public scg::IList<int> LocationList {
      get { return pbc::Lists.AsReadOnly(location_); }
    }
    public int LocationCount {
      get { return location_.Count; }
    }
    public int GetLocation(int index) {
      return location_[index];
    }

    public const int ProcessStatusFieldNumber = 4;
    private pbc::PopsicleList<int> processStatus_ = new pbc::PopsicleList<int>();
    public scg::IList<int> ProcessStatusList {
      get { return pbc::Lists.AsReadOnly(processStatus_); }
    }
    public int ProcessStatusCount {
      get { return processStatus_.Count; }
    }
    public int GetProcessStatus(int index) {
      return processStatus_[index];
    }

    public const int RotateStatusFieldNumber = 5;
    private pbc::PopsicleList<int> rotateStatus_ = new pbc::PopsicleList<int>();
    public scg::IList<int> RotateStatusList {
      get { return pbc::Lists.AsReadOnly(rotateStatus_); }
    }
    public int RotateStatusCount {
      get { return rotateStatus_.Count; }
    }
    public int GetRotateStatus(int index) {
      return rotateStatus_[index];
    }

    public const int TrayStatusFieldNumber = 6;
    private pbc::PopsicleList<int> trayStatus_ = new pbc::PopsicleList<int>();
    public scg::IList<int> TrayStatusList {
      get { return pbc::Lists.AsReadOnly(trayStatus_); }
    }
    public int TrayStatusCount {
      get { return trayStatus_.Count; }
    }
    public int GetTrayStatus(int index) {
      return trayStatus_[index];
    }

    /// <summary>
    /// No field is required and all six are repeated, so any combination of lists, empty ones
    /// included, is a complete message.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields go out in field-number order, 1 to 6, with unknown fields last; a list with no
    /// elements writes nothing at all.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // The returned size is not used here; the call only fills memoizedSerializedSize before the
      // bytes are written.
      CalcSerializedSize();
      string[] field_names = _plcStatusJNInfoFieldNames;
      if (status_.Count > 0) {
        // field_names[4] is "Status" in the sorted name array; each call below picks the name
        // whose index matches its field number's entry in _plcStatusJNInfoFieldTags.
        output.WriteInt32Array(1, field_names[4], status_);
      }
      if (auto_.Count > 0) {
        output.WriteInt32Array(2, field_names[0], auto_);
      }
      if (location_.Count > 0) {
        output.WriteInt32Array(3, field_names[1], location_);
      }
      if (processStatus_.Count > 0) {
        output.WriteInt32Array(4, field_names[2], processStatus_);
      }
      if (rotateStatus_.Count > 0) {
        output.WriteInt32Array(5, field_names[3], rotateStatus_);
      }
      if (trayStatus_.Count > 0) {
        output.WriteInt32Array(6, field_names[5], trayStatus_);
      }
      // Unknown fields kept from parsing are written back out, so a parse-then-write round trip
      // keeps data this class has no field for.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet; any computed size is zero or more, so the
    /// sentinel never clashes with a real value.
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
    /// Each list adds the varint size of every element plus one tag byte per element, because every
    /// tag here is below 128 and so fits in one byte; this matches WriteTo, which writes each
    /// element with its own tag. For example, Status {1, 300} gives 1 + 2 data bytes plus 2 tag
    /// bytes, 5 bytes in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      {
        int dataSize = 0;
        foreach (int element in StatusList) {
          // ComputeInt32SizeNoTag gives 1 to 5 bytes for a non-negative value and 10 for a
          // negative one, because negative int32 values are sign-extended to 64 bits on the wire.
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * status_.Count;
      }
      {
        int dataSize = 0;
        foreach (int element in AutoList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * auto_.Count;
      }
      {
        int dataSize = 0;
        foreach (int element in LocationList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * location_.Count;
      }
      {
        int dataSize = 0;
        foreach (int element in ProcessStatusList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * processStatus_.Count;
      }
      {
        int dataSize = 0;
        foreach (int element in RotateStatusList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * rotateStatus_.Count;
      }
      {
        int dataSize = 0;
        foreach (int element in TrayStatusList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * trayStatus_.Count;
      }
      // The result is stored, so the sum is only valid while the lists do not change afterwards,
      // as holds for a built, read-only message.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload runs the same path: a fresh builder merges the input, then
    /// BuildParsed returns the frozen message.
    /// </summary>
    public static PlcStatusJNInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static PlcStatusJNInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PlcStatusJNInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static PlcStatusJNInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PlcStatusJNInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static PlcStatusJNInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static PlcStatusJNInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static PlcStatusJNInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then parses only that many bytes, so several messages
    /// can follow one another on one stream.
    /// </summary>
    public static PlcStatusJNInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static PlcStatusJNInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes all six lists in place and returns the same instance; after this a Builder must copy
    /// the message before changing any list.
    /// </summary>
    private PlcStatusJNInfo MakeReadOnly() {
      status_.MakeReadOnly();
      auto_.MakeReadOnly();
      location_.MakeReadOnly();
      processStatus_.MakeReadOnly();
      rotateStatus_.MakeReadOnly();
      trayStatus_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance and copies it only on its first change, so ToBuilder
    /// alone allocates no lists.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PlcStatusJNInfo prototype) {
      return new Builder(prototype);
    }

    private PlcStatusJNInfo() { }
    /// <summary>
    /// Touching Protoc.Descriptor forces the Protoc class to initialise first, so Descriptor and
    /// InternalFieldAccessors can use its descriptor tables; the comparison's result is thrown
    /// away.
    /// </summary>
    static PlcStatusJNInfo() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<PlcStatusJNInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts on the shared DefaultInstance and marks it read-only, so the first change makes a
      /// private copy instead of altering the shared instance.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom without copying it; the read-only flag ensures the copy is made only when
      /// a change is first asked for.
      /// </summary>
      internal Builder(PlcStatusJNInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be seen by others (DefaultInstance, a prototype, or a message
      /// already returned by BuildPartial); every change must pass through PrepareBuilder while
      /// this is set.
      /// </summary>
      private bool resultIsReadOnly;
      private PlcStatusJNInfo result;

      /// <summary>
      /// Copy-on-write: when result is shared, a fresh message gets its lists appended from the old
      /// one through MergeFrom(PlcStatusJNInfo). The flag is cleared before that merge, because the
      /// merge itself calls PrepareBuilder and would otherwise recurse.
      /// </summary>
      private PlcStatusJNInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          PlcStatusJNInfo original = result;
          result = new PlcStatusJNInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override PlcStatusJNInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Dropping back to the shared default instance empties every list at once without touching a
      /// message built earlier.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared again, but a private, still-mutable result is copied through
      /// MergeFrom, so the two builders never change the same lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return PlcStatusJNInfo.Descriptor; }
      }

      public override PlcStatusJNInfo DefaultInstanceForType {
        get { return PlcStatusJNInfo.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the message and hands it out; setting the flag makes this builder copy before any
      /// later change, so the returned message stays as it is.
      /// </summary>
      public override PlcStatusJNInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Only a PlcStatusJNInfo takes the typed, list-appending path; any other message type is
      /// left to the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PlcStatusJNInfo) {
          return MergeFrom((PlcStatusJNInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Merging appends and never replaces: with Status {1} here and {2, 3} in other, the result
      /// is {1, 2, 3}.
      /// </summary>
      public override Builder MergeFrom(PlcStatusJNInfo other) {
        // The default instance has only empty lists, so merging it is skipped without forcing a
        // copy of a shared result.
        if (other == PlcStatusJNInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.status_.Count != 0) {
          result.status_.Add(other.status_);
        }
        if (other.auto_.Count != 0) {
          result.auto_.Add(other.auto_);
        }
        if (other.location_.Count != 0) {
          result.location_.Add(other.location_);
        }
        if (other.processStatus_.Count != 0) {
          result.processStatus_.Add(other.processStatus_);
        }
        if (other.rotateStatus_.Count != 0) {
          result.rotateStatus_.Add(other.rotateStatus_);
        }
        if (other.trayStatus_.Count != 0) {
          result.trayStatus_.Add(other.trayStatus_);
        }
        // Unknown fields from other are merged into this builder's set, so they are kept too.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears; elements arriving for a field
      /// are appended to its list, which is already filled when the builder was made from a
      /// prototype.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily from the current unknown fields only when an unrecognised field turns up,
        // and stored back into UnknownFields before returning.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 with a name means the input gives fields by name rather than by number; the
          // name is turned into its varint tag through the sorted arrays, e.g. "Location" is found
          // at index 1, which gives tag 24.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_plcStatusJNInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _plcStatusJNInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // A name not in the table is kept as an unknown field, and continue skips the tag
              // switch for it.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 with no name is not a valid field, so parsing fails instead of looping on it.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside another one;
              // the unknown fields gathered so far are saved before returning.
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
            // Each field accepts two tags: wire type 0 (8) for a single varint element and wire
            // type 2 (10 = 1 << 3 | 2) for a packed, length-prefixed run; ReadInt32Array is given
            // the tag so it can tell which form follows.
            case 8:
            case 10: {
              input.ReadInt32Array(tag, field_name, result.status_);
              break;
            }
            case 16:
            case 18: {
              input.ReadInt32Array(tag, field_name, result.auto_);
              break;
            }
            case 24:
            case 26: {
              input.ReadInt32Array(tag, field_name, result.location_);
              break;
            }
            case 32:
            case 34: {
              input.ReadInt32Array(tag, field_name, result.processStatus_);
              break;
            }
            case 40:
            case 42: {
              input.ReadInt32Array(tag, field_name, result.rotateStatus_);
              break;
            }
            case 48:
            case 50: {
              input.ReadInt32Array(tag, field_name, result.trayStatus_);
              break;
            }
          }
        }

        // Reached when the input runs out; unknown fields are saved here as well, since the
        // end-group return above is not taken in that case.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Returns the builder's own live list after any copy, so edits made through it change the
      /// message under construction directly, with no further copying.
      /// </summary>
      public pbc::IPopsicleList<int> StatusList {
        get { return PrepareBuilder().status_; }
      }
      /// <summary>
      /// Reads result without PrepareBuilder, so reading counts or elements never forces a copy of
      /// a shared message.
      /// </summary>
      public int StatusCount {
        get { return result.StatusCount; }
      }
      public int GetStatus(int index) {
        return result.GetStatus(index);
      }
      /// <summary>
      /// Replaces an existing element only; index must lie in 0 to StatusCount - 1, as the list's
      /// indexer does not grow the list.
      /// </summary>
      public Builder SetStatus(int index, int value) {
        PrepareBuilder();
        result.status_[index] = value;
        return this;
      }
      public Builder AddStatus(int value) {
        PrepareBuilder();
        result.status_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends the values in their enumeration order after any elements already present.
      /// </summary>
      public Builder AddRangeStatus(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.status_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties just this field; the other five lists and the unknown fields stay as they are.
      /// </summary>
      public Builder ClearStatus() {
        PrepareBuilder();
        result.status_.Clear();
        return this;
      }

      /// <summary>
      /// The Auto members below follow the same copy-before-change rule as the Status members
      /// above, acting on field 2 (tags 16 and 18).
      /// </summary>
      public pbc::IPopsicleList<int> AutoList {
        get { return PrepareBuilder().auto_; }
      }
      public int AutoCount {
        get { return result.AutoCount; }
      }
      public int GetAuto(int index) {
        return result.GetAuto(index);
      }
      public Builder SetAuto(int index, int value) {
        PrepareBuilder();
        result.auto_[index] = value;
        return this;
      }
      public Builder AddAuto(int value) {
        PrepareBuilder();
        result.auto_.Add(value);
        return this;
      }
      public Builder AddRangeAuto(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.auto_.Add(values);
        return this;
      }
      public Builder ClearAuto() {
        PrepareBuilder();
        result.auto_.Clear();
        return this;
      }

      /// <summary>
      /// Location members act on field 3 (tags 24 and 26) under the same copy-before-change rule.
      /// </summary>
      public pbc::IPopsicleList<int> LocationList {
        get { return PrepareBuilder().location_; }
      }
      public int LocationCount {
        get { return result.LocationCount; }
      }
      public int GetLocation(int index) {
        return result.GetLocation(index);
      }
      public Builder SetLocation(int index, int value) {
        PrepareBuilder();
        result.location_[index] = value;
        return this;
      }
      public Builder AddLocation(int value) {
        PrepareBuilder();
        result.location_.Add(value);
        return this;
      }
      public Builder AddRangeLocation(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.location_.Add(values);
        return this;
      }
      public Builder ClearLocation() {
        PrepareBuilder();
        result.location_.Clear();
        return this;
      }

      /// <summary>
      /// ProcessStatus members act on field 4 (tags 32 and 34) under the same copy-before-change
      /// rule.
      /// </summary>
      public pbc::IPopsicleList<int> ProcessStatusList {
        get { return PrepareBuilder().processStatus_; }
      }
      public int ProcessStatusCount {
        get { return result.ProcessStatusCount; }
      }
      public int GetProcessStatus(int index) {
        return result.GetProcessStatus(index);
      }
      public Builder SetProcessStatus(int index, int value) {
        PrepareBuilder();
        result.processStatus_[index] = value;
        return this;
      }
      public Builder AddProcessStatus(int value) {
        PrepareBuilder();
        result.processStatus_.Add(value);
        return this;
      }
      public Builder AddRangeProcessStatus(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.processStatus_.Add(values);
        return this;
      }
      public Builder ClearProcessStatus() {
        PrepareBuilder();
        result.processStatus_.Clear();
        return this;
      }

      /// <summary>
      /// RotateStatus members act on field 5 (tags 40 and 42) under the same copy-before-change
      /// rule.
      /// </summary>
      public pbc::IPopsicleList<int> RotateStatusList {
        get { return PrepareBuilder().rotateStatus_; }
      }
      public int RotateStatusCount {
        get { return result.RotateStatusCount; }
      }
      public int GetRotateStatus(int index) {
        return result.GetRotateStatus(index);
      }
      public Builder SetRotateStatus(int index, int value) {
        PrepareBuilder();
        result.rotateStatus_[index] = value;
        return this;
      }
      public Builder AddRotateStatus(int value) {
        PrepareBuilder();
        result.rotateStatus_.Add(value);
        return this;
      }
      public Builder AddRangeRotateStatus(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.rotateStatus_.Add(values);
        return this;
      }
      public Builder ClearRotateStatus() {
        PrepareBuilder();
        result.rotateStatus_.Clear();
        return this;
      }

      /// <summary>
      /// TrayStatus members act on field 6 (tags 48 and 50), the last field, under the same
      /// copy-before-change rule.
      /// </summary>
      public pbc::IPopsicleList<int> TrayStatusList {
        get { return PrepareBuilder().trayStatus_; }
      }
      public int TrayStatusCount {
        get { return result.TrayStatusCount; }
      }
      public int GetTrayStatus(int index) {
        return result.GetTrayStatus(index);
      }
      public Builder SetTrayStatus(int index, int value) {
        PrepareBuilder();
        result.trayStatus_[index] = value;
        return this;
      }
      public Builder AddTrayStatus(int value) {
        PrepareBuilder();
        result.trayStatus_.Add(value);
        return this;
      }
      /// <summary>
      /// Like the other AddRange methods, this appends rather than replaces; call ClearTrayStatus
      /// first to swap the whole list.
      /// </summary>
      public Builder AddRangeTrayStatus(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.trayStatus_.Add(values);
        return this;
      }
      public Builder ClearTrayStatus() {
        PrepareBuilder();
        result.trayStatus_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
