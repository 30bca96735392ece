// Written in the style of the protobuf-csharp-port classes beside it (message TExternalDevPlcInfo of ThermostatMap.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TExternalDevPlcInfo : pb::GeneratedMessage<TExternalDevPlcInfo, TExternalDevPlcInfo.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Frozen, shared empty instance that builders start from and that MergeFrom skips by
    /// reference.
    /// </summary>
    private static readonly TExternalDevPlcInfo defaultInstance = new TExternalDevPlcInfo().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally for the BinarySearch name lookup during parsing. Here the sorted order
    /// happens to match the field numbers, so WriteTo uses indices 0, 1 and 2 in turn.
    /// </summary>
    private static readonly string[] _tExternalDevPlcInfoFieldNames = new string[] { "Index", "Level", "Signal" };
    /// <summary>
    /// Tags parallel to the names, each being the field number shifted left three bits with varint
    /// wire type 0: 1&lt;&lt;3 = 8, 2&lt;&lt;3 = 16, 3&lt;&lt;3 = 24. Names therefore map to the
    /// unpacked tags, never to 18 or 26.
    /// </summary>
    private static readonly uint[] _tExternalDevPlcInfoFieldTags = new uint[] { 8, 16, 24 };
    public static TExternalDevPlcInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TExternalDevPlcInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TExternalDevPlcInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.ThermostatMap.internal__static_SELNEVEX_TExternalDevPlcInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TExternalDevPlcInfo, TExternalDevPlcInfo.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.ThermostatMap.internal__static_SELNEVEX_TExternalDevPlcInfo__FieldAccessorTable; }
    }

    public const int IndexFieldNumber = 1;
    /// <summary>
    /// The presence flag lets an explicit Index = 0 be told apart from an unset Index.
    /// </summary>
    private bool hasIndex;
    private uint index_;
    public bool HasIndex {
      get { return hasIndex; }
    }
    [global::System.CLSCompliant(false)]
    public uint Index {
      get { return index_; }
    }

    public const int LevelFieldNumber = 2;
    /// <summary>
    /// MakeReadOnly freezes this list, and LevelList returns a read-only wrapper rather than the
    /// list itself; signal_ below is handled the same way.
    /// </summary>
    private pbc::PopsicleList<uint> level_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> LevelList {
      get { return pbc::Lists.AsReadOnly(level_); }
    }
    public int LevelCount {
      get { return level_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetLevel(int index) {
      return level_[index];
    }

    public const int SignalFieldNumber = 3;
    private pbc::PopsicleList<uint> signal_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> SignalList {
      get { return pbc::Lists.AsReadOnly(signal_); }
    }
    public int SignalCount {
      get { return signal_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetSignal(int index) {
      return signal_[index];
    }

    /// <summary>
    /// Always true, since no field here is required.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes Index if present, then Level and Signal when they are non-empty, then unknown fields.
    /// Each repeated value gets its own tag, which is what the size count below assumes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tExternalDevPlcInfoFieldNames;
      if (hasIndex) {
        output.WriteUInt32(1, field_names[0], Index);
      }
      if (level_.Count > 0) {
        output.WriteUInt32Array(2, field_names[1], level_);
      }
      if (signal_.Count > 0) {
        output.WriteUInt32Array(3, field_names[2], signal_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; once set, this class never clears it.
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
    /// Example: Index = 1 costs 2 bytes, and Level = [1, 300] costs 1 + 2 value bytes plus 2 tag
    /// bytes, which is 5. An empty Signal adds 0, for a total of 7 plus unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Index);
      }
      {
        int dataSize = 0;
        foreach (uint element in LevelList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // One tag byte per element, since tags 16 and 24 each fit in a single varint byte; this
        // matches writing one tag per element.
        size += 1 * level_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in SignalList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * signal_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload merges the input into a fresh builder and freezes the result with
    /// BuildParsed.
    /// </summary>
    public static TExternalDevPlcInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TExternalDevPlcInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TExternalDevPlcInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TExternalDevPlcInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TExternalDevPlcInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TExternalDevPlcInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TExternalDevPlcInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TExternalDevPlcInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix before the message, so messages can sit back to back on one
    /// stream.
    /// </summary>
    public static TExternalDevPlcInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TExternalDevPlcInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Both lists are frozen; Index needs nothing, since the message has no setter for it.
    /// </summary>
    private TExternalDevPlcInfo MakeReadOnly() {
      level_.MakeReadOnly();
      signal_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TExternalDevPlcInfo prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from the default instance and from Builder.
    /// </summary>
    private TExternalDevPlcInfo() { }
    /// <summary>
    /// Touching ThermostatMap.Descriptor runs its static initializer, so the descriptor and
    /// accessor table read above exist. The comparison result is unused.
    /// </summary>
    static TExternalDevPlcInfo() {
      object.ReferenceEquals(global::SELNEVEX.ThermostatMap.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TExternalDevPlcInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Shares the frozen default instance until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom without copying it; the first change copies it.
      /// </summary>
      internal Builder(TExternalDevPlcInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared, so it must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private TExternalDevPlcInfo result;

      /// <summary>
      /// Copy-on-write: a shared result is replaced by a new instance and its content is merged in.
      /// The flag is cleared first because MergeFrom calls this method again and would otherwise
      /// recurse.
      /// </summary>
      private TExternalDevPlcInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TExternalDevPlcInfo original = result;
          result = new TExternalDevPlcInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TExternalDevPlcInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default instance instead of emptying a result that may be
      /// shared.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared again, while an owned one is copied by merge, so two builders
      /// never write to one instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TExternalDevPlcInfo.Descriptor; }
      }

      public override TExternalDevPlcInfo DefaultInstanceForType {
        get { return TExternalDevPlcInfo.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the result and marks it shared, so further use of this builder copies first and
      /// leaves the returned message unchanged.
      /// </summary>
      public override TExternalDevPlcInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TExternalDevPlcInfo) {
          return MergeFrom((TExternalDevPlcInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Index is overwritten only if it is set in other, while Level and Signal values are
      /// appended: Level [1] merged with [2, 3] gives [1, 2, 3].
      /// </summary>
      public override Builder MergeFrom(TExternalDevPlcInfo other) {
        if (other == TExternalDevPlcInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasIndex) {
          Index = other.Index;
        }
        if (other.level_.Count != 0) {
          result.level_.Add(other.level_);
        }
        if (other.signal_.Count != 0) {
          result.signal_.Add(other.signal_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads until ReadTag reports end of input. A zero tag with a name is mapped to its tag by
      /// name, a zero tag without one throws, and an end-group tag ends the message when it is read
      /// as a group. Unrecognised fields go into an unknown-field builder, created on demand from
      /// the current unknown fields and stored at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tExternalDevPlcInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tExternalDevPlcInfoFieldTags[field_ordinal];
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
              // ReadUInt32 reports whether a value was read. If Index appears more than once, the
              // last value wins.
              result.hasIndex = input.ReadUInt32(ref result.index_);
              break;
            }
            // Tag 16 is a single unpacked value and 18 (2<<3|2) is a length-delimited packed run.
            // ReadUInt32Array accepts either and appends to the list, so both forms in one input
            // are combined.
            case 16:
            case 18: {
              input.ReadUInt32Array(tag, field_name, result.level_);
              break;
            }
            // Same for Signal: 24 is unpacked and 26 (3<<3|2) is packed.
            case 24:
            case 26: {
              input.ReadUInt32Array(tag, field_name, result.signal_);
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
      /// Reads result directly, so no copy is made.
      /// </summary>
      public bool HasIndex {
        get { return result.hasIndex; }
      }
      [global::System.CLSCompliant(false)]
      public uint Index {
        get { return result.Index; }
        set { SetIndex(value); }
      }
      /// <summary>
      /// Copies a shared result first, then sets both value and flag.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetIndex(uint value) {
        PrepareBuilder();
        result.hasIndex = true;
        result.index_ = value;
        return this;
      }
      /// <summary>
      /// Resets Index to 0 and unset, so it is left out of WriteTo and of merges.
      /// </summary>
      public Builder ClearIndex() {
        PrepareBuilder();
        result.hasIndex = false;
        result.index_ = 0;
        return this;
      }

      /// <summary>
      /// Returns the live list after PrepareBuilder, so even reading through it copies a shared
      /// result, and edits to it change this builder.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> LevelList {
        get { return PrepareBuilder().level_; }
      }
      /// <summary>
      /// Reads without copying.
      /// </summary>
      public int LevelCount {
        get { return result.LevelCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetLevel(int index) {
        return result.GetLevel(index);
      }
      /// <summary>
      /// The index must lie inside the current list; the value is replaced in place.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetLevel(int index, uint value) {
        PrepareBuilder();
        result.level_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddLevel(uint value) {
        PrepareBuilder();
        result.level_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends the values in enumeration order, after the existing values.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder AddRangeLevel(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.level_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties this builder's own list, copying a shared result first.
      /// </summary>
      public Builder ClearLevel() {
        PrepareBuilder();
        result.level_.Clear();
        return this;
      }

      /// <summary>
      /// Like LevelList, this returns the live list, copying the result first if it is shared.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> SignalList {
        get { return PrepareBuilder().signal_; }
      }
      public int SignalCount {
        get { return result.SignalCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetSignal(int index) {
        return result.GetSignal(index);
      }
      /// <summary>
      /// Replaces in place; the index must lie inside the current list.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetSignal(int index, uint value) {
        PrepareBuilder();
        result.signal_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddSignal(uint value) {
        PrepareBuilder();
        result.signal_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends in enumeration order after the existing values.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder AddRangeSignal(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.signal_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties this builder's own list, copying a shared result first.
      /// </summary>
      public Builder ClearSignal() {
        PrepareBuilder();
        result.signal_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
