// Written in the style of the protobuf-csharp-port classes beside it (message TPacketPlcCtrl of PlcContrl.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketPlcCtrl : pb::GeneratedMessage<TPacketPlcCtrl, TPacketPlcCtrl.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message used by DefaultInstance, by parsing and as each new Builder's starting
    /// point; builders copy it before changing anything, and MakeReadOnly has already frozen its
    /// two lists.
    /// </summary>
    private static readonly TPacketPlcCtrl defaultInstance = new TPacketPlcCtrl().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order for BinarySearch in the parse loop, so the index differs from the
    /// field number: "ByteValues" is index 0 but field 5, and WriteTo must use these indices.
    /// </summary>
    private static readonly string[] _tPacketPlcCtrlFieldNames = new string[] { "ByteValues", "CtrlType", "FloatValues", "Level", "Process" };
    /// <summary>
    /// Each tag pairs with the name at the same index and is the field number shifted left by three
    /// plus the wire type: ByteValues 5&lt;&lt;3|2 = 42, CtrlType 8, FloatValues 4&lt;&lt;3|5 = 37
    /// (fixed 32-bit), Level 24, Process 16.
    /// </summary>
    private static readonly uint[] _tPacketPlcCtrlFieldTags = new uint[] { 42, 8, 37, 24, 16 };
    public static TPacketPlcCtrl DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketPlcCtrl DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketPlcCtrl ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.PlcContrl.internal__static_SELNEVEX_TPacketPlcCtrl__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketPlcCtrl, TPacketPlcCtrl.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.PlcContrl.internal__static_SELNEVEX_TPacketPlcCtrl__FieldAccessorTable; }
    }

    public const int CtrlTypeFieldNumber = 1;
    private bool hasCtrlType;
    /// <summary>
    /// ctpctCylinder is the value read back while HasCtrlType is false; ClearCtrlType resets to the
    /// same value.
    /// </summary>
    private global::SELNEVEX.TPlcCtrlType ctrlType_ = global::SELNEVEX.TPlcCtrlType.ctpctCylinder;
    public bool HasCtrlType {
      get { return hasCtrlType; }
    }
    public global::SELNEVEX.TPlcCtrlType CtrlType {
      get { return ctrlType_; }
    }

    public const int ProcessFieldNumber = 2;
    /// <summary>
    /// Presence is kept apart from the value, so an explicit Process of 0 is still written.
    /// </summary>
    private bool hasProcess;
    private uint process_;
    public bool HasProcess {
      get { return hasProcess; }
    }
    [global::System.CLSCompliant(false)]
    public uint Process {
      get { return process_; }
    }

    public const int LevelFieldNumber = 3;
    /// <summary>
    /// Level has no presence flag: an empty list counts as absent, and the list stays changeable
    /// until MakeReadOnly freezes it.
    /// </summary>
    private pbc::PopsicleList<uint> level_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> LevelList {
      // Callers get a read-only view, so the message's list cannot be changed through this
      // property.
      get { return pbc::Lists.AsReadOnly(level_); }
    }
    public int LevelCount {
      get { return level_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetLevel(int index) {
      return level_[index];
    }

    public const int FloatValuesFieldNumber = 4;
    /// <summary>
    /// Same rules as level_: empty means absent, and the list is frozen once the message is built.
    /// </summary>
    private pbc::PopsicleList<float> floatValues_ = new pbc::PopsicleList<float>();
    public scg::IList<float> FloatValuesList {
      get { return pbc::Lists.AsReadOnly(floatValues_); }
    }
    public int FloatValuesCount {
      get { return floatValues_.Count; }
    }
    public float GetFloatValues(int index) {
      return floatValues_[index];
    }

    public const int ByteValuesFieldNumber = 5;
    private bool hasByteValues;
    /// <summary>
    /// Presence is tracked apart from the value, so setting Empty explicitly still writes a
    /// zero-length field.
    /// </summary>
    private pb::ByteString byteValues_ = pb::ByteString.Empty;
    public bool HasByteValues {
      get { return hasByteValues; }
    }
    public pb::ByteString ByteValues {
      get { return byteValues_; }
    }

    public override bool IsInitialized {
      get {
        // No field is checked, so this message reports itself complete in every state.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache first; the message does not change after it is built, so the cached
      // value stays correct.
      CalcSerializedSize();
      string[] field_names = _tPacketPlcCtrlFieldNames;
      if (hasCtrlType) {
        // field_names[1] is "CtrlType" and Process uses field_names[4], because indices follow the
        // sorted name array; the enum is passed both as its number and as the enum value.
        output.WriteEnum(1, field_names[1], (int) CtrlType, CtrlType);
      }
      if (hasProcess) {
        output.WriteUInt32(2, field_names[4], Process);
      }
      // An empty list writes nothing at all for that field.
      if (level_.Count > 0) {
        output.WriteUInt32Array(3, field_names[3], level_);
      }
      if (floatValues_.Count > 0) {
        output.WriteFloatArray(4, field_names[2], floatValues_);
      }
      if (hasByteValues) {
        output.WriteBytes(5, field_names[0], ByteValues);
      }
      // Unknown fields from parsing are written back last, so a round trip keeps fields this type
      // does not declare.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet.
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
    /// Adds the size of each present or non-empty field plus the unknown fields and caches it; with
    /// only CtrlType set to an enum number below 128, the result is one tag byte plus one value
    /// byte, 2 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCtrlType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) CtrlType);
      }
      if (hasProcess) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, Process);
      }
      {
        int dataSize = 0;
        // Each element costs its varint length plus one byte for tag 24, so Level [1, 300] gives 1
        // + 2 data bytes and 2 tag bytes, 5 bytes in total.
        foreach (uint element in LevelList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * level_.Count;
      }
      {
        int dataSize = 0;
        // Floats take a fixed four bytes each plus one tag byte, so three floats give 12 + 3 = 15
        // bytes.
        dataSize = 4 * floatValues_.Count;
        size += dataSize;
        size += 1 * floatValues_.Count;
      }
      if (hasByteValues) {
        // This count includes the tag and the length prefix as well as the bytes themselves.
        size += pb::CodedOutputStream.ComputeBytesSize(5, ByteValues);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload merges the input into a fresh builder and BuildParsed returns the
    /// finished message.
    /// </summary>
    public static TPacketPlcCtrl ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketPlcCtrl ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketPlcCtrl ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketPlcCtrl ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketPlcCtrl ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketPlcCtrl ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketPlcCtrl ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketPlcCtrl ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited forms read a length prefix first, so several messages can share one stream.
    /// </summary>
    public static TPacketPlcCtrl ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TPacketPlcCtrl ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private TPacketPlcCtrl MakeReadOnly() {
      // Freezing both lists keeps the handed-out message from changing under its readers; the
      // builder's next mutation moves to new lists through PrepareBuilder.
      level_.MakeReadOnly();
      floatValues_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketPlcCtrl prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from the builder, from parsing or from defaultInstance.
    /// </summary>
    private TPacketPlcCtrl() { }
    static TPacketPlcCtrl() {
      // The comparison result is discarded; reading PlcContrl.Descriptor forces that class's
      // static setup, so the descriptor and accessor table exist before first use.
      object.ReferenceEquals(global::SELNEVEX.PlcContrl.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketPlcCtrl, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom, frozen lists included, until the first mutation copies it.
      /// </summary>
      internal Builder(TPacketPlcCtrl cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with DefaultInstance or with a message already handed out;
      /// each mutator calls PrepareBuilder first for this reason.
      /// </summary>
      private bool resultIsReadOnly;
      private TPacketPlcCtrl result;

      /// <summary>
      /// Copy-on-write: a shared read-only result is replaced by a new instance with fresh lists,
      /// and the old contents are merged in, which appends the old list items. The flag is cleared
      /// before MergeFrom, since MergeFrom calls this method again and would recurse otherwise.
      /// </summary>
      private TPacketPlcCtrl PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketPlcCtrl original = result;
          result = new TPacketPlcCtrl();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketPlcCtrl MessageBeingBuilt {
        // Reading this also triggers the copy, so mutations made through it never reach a shared
        // instance.
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Discards all changes by pointing back at the shared default, without copying.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared by both builders, but a mutable one is copied so that
        // each builder owns its own lists.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TPacketPlcCtrl.Descriptor; }
      }

      public override TPacketPlcCtrl DefaultInstanceForType {
        get { return TPacketPlcCtrl.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns result; a later mutation on this builder copies first, so the returned
      /// message and its lists stay unchanged.
      /// </summary>
      public override TPacketPlcCtrl BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketPlcCtrl) {
          return MergeFrom((TPacketPlcCtrl) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketPlcCtrl other) {
        // Merging the shared empty default is a no-op, so no copy is made either.
        if (other == TPacketPlcCtrl.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCtrlType) {
          CtrlType = other.CtrlType;
        }
        if (other.HasProcess) {
          Process = other.Process;
        }
        // Repeated fields append: a builder holding Level [1, 2] merged with Level [3] ends with
        // [1, 2, 3], while CtrlType, Process and ByteValues are overwritten by other's values when
        // present.
        if (other.level_.Count != 0) {
          result.level_.Add(other.level_);
        }
        if (other.floatValues_.Count != 0) {
          result.floatValues_.Add(other.floatValues_);
        }
        if (other.HasByteValues) {
          ByteValues = other.ByteValues;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag returns false at the end of input; inputs that carry field names report tag 0
        // with a name, and the tag is then found in the name table.
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketPlcCtrlFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketPlcCtrlFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // A name missing from the table is kept as an unknown field instead of failing the
              // parse.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag with no name is invalid and stops parsing with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group, and the rest
              // of the stream is left to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Created only when first needed and seeded with existing unknown fields so none are
              // dropped.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // ReadEnum returns false for a number that TPlcCtrlType does not define; that number
              // is kept as unknown varint field 1 so it survives being written again, and
              // hasCtrlType is left as it was.
              if(input.ReadEnum(ref result.ctrlType_, out unknown)) {
                result.hasCtrlType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 16: {
              result.hasProcess = input.ReadUInt32(ref result.process_);
              break;
            }
            // 24 carries one unpacked varint element, 26 is the length-delimited packed form; both
            // append to level_, so values from several occurrences accumulate.
            case 24:
            case 26: {
              input.ReadUInt32Array(tag, field_name, result.level_);
              break;
            }
            // 37 carries one fixed 32-bit float and 34 the packed form; both append to
            // floatValues_.
            case 37:
            case 34: {
              input.ReadFloatArray(tag, field_name, result.floatValues_);
              break;
            }
            case 42: {
              // A later occurrence of field 5 replaces the earlier bytes rather than joining them.
              result.hasByteValues = input.ReadBytes(ref result.byteValues_);
              break;
            }
          }
        }

        // Unknown fields collected during the loop are stored when input ends normally.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasCtrlType {
        get { return result.hasCtrlType; }
      }
      public global::SELNEVEX.TPlcCtrlType CtrlType {
        get { return result.CtrlType; }
        set { SetCtrlType(value); }
      }
      public Builder SetCtrlType(global::SELNEVEX.TPlcCtrlType value) {
        PrepareBuilder();
        result.hasCtrlType = true;
        result.ctrlType_ = value;
        return this;
      }
      public Builder ClearCtrlType() {
        PrepareBuilder();
        result.hasCtrlType = false;
        // Matches the field initializer, so a cleared CtrlType reads the same as one never set.
        result.ctrlType_ = global::SELNEVEX.TPlcCtrlType.ctpctCylinder;
        return this;
      }

      public bool HasProcess {
        get { return result.hasProcess; }
      }
      [global::System.CLSCompliant(false)]
      public uint Process {
        get { return result.Process; }
        set { SetProcess(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetProcess(uint value) {
        PrepareBuilder();
        result.hasProcess = true;
        result.process_ = value;
        return this;
      }
      public Builder ClearProcess() {
        PrepareBuilder();
        result.hasProcess = false;
        result.process_ = 0;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> LevelList {
        // Returns the live list of the copied result, so edits go straight into the message being
        // built; a reference kept across BuildPartial still points at the list that was then
        // frozen.
        get { return PrepareBuilder().level_; }
      }
      public int LevelCount {
        get { return result.LevelCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetLevel(int index) {
        return result.GetLevel(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetLevel(int index, uint value) {
        PrepareBuilder();
        // Replaces an existing element only; the index must already be inside the list, and the
        // list does not grow.
        result.level_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddLevel(uint value) {
        PrepareBuilder();
        result.level_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeLevel(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        // Appends all values in order after the existing ones.
        result.level_.Add(values);
        return this;
      }
      public Builder ClearLevel() {
        PrepareBuilder();
        // Empties the list, and an empty list is not written at all.
        result.level_.Clear();
        return this;
      }

      public pbc::IPopsicleList<float> FloatValuesList {
        get { return PrepareBuilder().floatValues_; }
      }
      public int FloatValuesCount {
        get { return result.FloatValuesCount; }
      }
      public float GetFloatValues(int index) {
        return result.GetFloatValues(index);
      }
      public Builder SetFloatValues(int index, float value) {
        PrepareBuilder();
        // Replaces an existing element; the list does not grow.
        result.floatValues_[index] = value;
        return this;
      }
      public Builder AddFloatValues(float value) {
        PrepareBuilder();
        result.floatValues_.Add(value);
        return this;
      }
      public Builder AddRangeFloatValues(scg::IEnumerable<float> values) {
        PrepareBuilder();
        // Appends all values in order after the existing ones.
        result.floatValues_.Add(values);
        return this;
      }
      public Builder ClearFloatValues() {
        PrepareBuilder();
        result.floatValues_.Clear();
        return this;
      }

      public bool HasByteValues {
        get { return result.hasByteValues; }
      }
      public pb::ByteString ByteValues {
        get { return result.ByteValues; }
        set { SetByteValues(value); }
      }
      public Builder SetByteValues(pb::ByteString value) {
        // null is rejected here; ClearByteValues is the way to unset the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasByteValues = true;
        result.byteValues_ = value;
        return this;
      }
      public Builder ClearByteValues() {
        PrepareBuilder();
        result.hasByteValues = false;
        // Resets to Empty, the same value as the field initializer, and clears presence so nothing
        // is written.
        result.byteValues_ = pb::ByteString.Empty;
        return this;
      }

    }
  }

}

#endregion Designer generated code
