// Written in the style of the protobuf-csharp-port classes beside it (message TProtoSecondParaType of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoSecondParaType : pb::GeneratedMessage<TProtoSecondParaType, TProtoSecondParaType.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message that DefaultInstance returns and that every new builder starts from.
    /// None of its has flags is set, so it writes no fields of its own.
    /// </summary>
    private static readonly TProtoSecondParaType defaultInstance = new TProtoSecondParaType().MakeReadOnly();
    /// <summary>
    /// Sorted by ordinal string order, not by field number, because MergeFrom searches it with
    /// Array.BinarySearch; "AbnormalTempCnt" comes before "AbnormalVolCnt" since T sorts before V.
    /// Each entry pairs with the tag at the same index in the next array.
    /// </summary>
    private static readonly string[] _tProtoSecondParaTypeFieldNames = new string[] { "AbnormalTempCnt", "AbnormalVolCnt", "ChangeTemp", "ChangeVol", "TimeInterval" };
    /// <summary>
    /// Tags are the field number shifted left by three, plus the wire type. 13 is field 1 and 29 is
    /// field 3, each with type 5 (32-bit float). 16, 32 and 40 are fields 2, 4 and 5 with type 0
    /// (varint). Adding a field means inserting its name in sorted position and its tag at the same
    /// index.
    /// </summary>
    private static readonly uint[] _tProtoSecondParaTypeFieldTags = new uint[] { 32, 16, 29, 13, 40 };
    public static TProtoSecondParaType DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoSecondParaType DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoSecondParaType ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor and accessor table live in StepInfo, whose static setup is triggered by this
    /// class's static constructor.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoSecondParaType__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoSecondParaType, TProtoSecondParaType.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoSecondParaType__FieldAccessorTable; }
    }

    /// <summary>
    /// Every field pairs a has flag with its value, so a caller-set 0 is still written, while an
    /// unset field is left out. The field number here must match the number used in WriteTo and the
    /// tag table.
    /// </summary>
    public const int ChangeVolFieldNumber = 1;
    private bool hasChangeVol;
    private float changeVol_;
    public bool HasChangeVol {
      get { return hasChangeVol; }
    }
    public float ChangeVol {
      get { return changeVol_; }
    }

    public const int AbnormalVolCntFieldNumber = 2;
    private bool hasAbnormalVolCnt;
    private uint abnormalVolCnt_;
    public bool HasAbnormalVolCnt {
      get { return hasAbnormalVolCnt; }
    }
    /// <summary>
    /// uint is not CLS-compliant, hence the attribute on each unsigned member.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint AbnormalVolCnt {
      get { return abnormalVolCnt_; }
    }

    public const int ChangeTempFieldNumber = 3;
    private bool hasChangeTemp;
    private float changeTemp_;
    public bool HasChangeTemp {
      get { return hasChangeTemp; }
    }
    public float ChangeTemp {
      get { return changeTemp_; }
    }

    public const int AbnormalTempCntFieldNumber = 4;
    private bool hasAbnormalTempCnt;
    private uint abnormalTempCnt_;
    public bool HasAbnormalTempCnt {
      get { return hasAbnormalTempCnt; }
    }
    [global::System.CLSCompliant(false)]
    public uint AbnormalTempCnt {
      get { return abnormalTempCnt_; }
    }

    public const int TimeIntervalFieldNumber = 5;
    private bool hasTimeInterval;
    private uint timeInterval_;
    public bool HasTimeInterval {
      get { return hasTimeInterval; }
    }
    [global::System.CLSCompliant(false)]
    public uint TimeInterval {
      get { return timeInterval_; }
    }

    /// <summary>
    /// No field is required, so even an empty instance counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Emits the present fields in field-number order. The names come from the sorted table, so the
    /// indices jump around: ChangeVol is field 1 but name index 3, and AbnormalTempCnt is field 4
    /// but index 0. Unknown fields follow last so they round-trip. CalcSerializedSize runs first to
    /// fill the size cache.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoSecondParaTypeFieldNames;
      if (hasChangeVol) {
        output.WriteFloat(1, field_names[3], ChangeVol);
      }
      if (hasAbnormalVolCnt) {
        output.WriteUInt32(2, field_names[1], AbnormalVolCnt);
      }
      if (hasChangeTemp) {
        output.WriteFloat(3, field_names[2], ChangeTemp);
      }
      if (hasAbnormalTempCnt) {
        output.WriteUInt32(4, field_names[0], AbnormalTempCnt);
      }
      if (hasTimeInterval) {
        output.WriteUInt32(5, field_names[4], TimeInterval);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks a size not yet computed. A real size is zero or more, so the value cannot be
    /// mistaken for a result.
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
    /// Adds up the encoded length of each present field and the unknown fields, then caches the
    /// sum. Example: ChangeVol and ChangeTemp set cost 5 bytes each; TimeInterval 1000 costs 3 (tag
    /// byte plus a two-byte varint); AbnormalVolCnt set to 0 still costs 2 because the has flag is
    /// set, so 15 in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasChangeVol) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, ChangeVol);
      }
      if (hasAbnormalVolCnt) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, AbnormalVolCnt);
      }
      if (hasChangeTemp) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, ChangeTemp);
      }
      if (hasAbnormalTempCnt) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, AbnormalTempCnt);
      }
      if (hasTimeInterval) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, TimeInterval);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload builds a new builder, merges all of the input and returns the
    /// finished message. Only the input type and the optional extension registry differ between
    /// them.
    /// </summary>
    public static TProtoSecondParaType ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoSecondParaType ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoSecondParaType ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoSecondParaType ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoSecondParaType ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoSecondParaType ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoSecondParaType ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoSecondParaType ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length first and then parses exactly that many bytes, so consecutive messages
    /// on one stream can be read one at a time.
    /// </summary>
    public static TProtoSecondParaType ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoSecondParaType ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns this unchanged. Whether a message may still be written is tracked only by the owning
    /// builder's resultIsReadOnly flag.
    /// </summary>
    private TProtoSecondParaType MakeReadOnly() {
      return this;
    }

    /// <summary>
    /// CreateBuilder(prototype) and ToBuilder share the given message until the first write. The
    /// parameterless forms start from the default instance.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoSecondParaType prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from the default instance or from a builder.
    /// </summary>
    private TProtoSecondParaType() { }
    /// <summary>
    /// Reading StepInfo.Descriptor forces StepInfo's type initializer to run, so the descriptor and
    /// accessor table above are ready before this type reads them. The comparison result is
    /// discarded.
    /// </summary>
    static TProtoSecondParaType() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoSecondParaType, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// A new builder shares the default instance and copies nothing until the first write.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Called by ToBuilder and Clone. The given message is shared under the same copy-on-write
      /// rule.
      /// </summary>
      internal Builder(TProtoSecondParaType cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be visible outside this builder, as the default instance, a
      /// prototype or an already built message. Writes must go through PrepareBuilder while this is
      /// set.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoSecondParaType result;

      /// <summary>
      /// When result is shared, this replaces it with a fresh message, clears the flag, then copies
      /// the old values in with MergeFrom. The flag has to be cleared before that MergeFrom, since
      /// MergeFrom and each setter call PrepareBuilder again and would otherwise recurse forever.
      /// </summary>
      private TProtoSecondParaType PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoSecondParaType original = result;
          result = new TProtoSecondParaType();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Going through PrepareBuilder here means whoever receives the message works on this
      /// builder's private copy.
      /// </summary>
      protected override TProtoSecondParaType MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Re-points at the default instance rather than zeroing fields in place, so a previously
      /// built message is left as it was.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the clone, since both builders copy before writing. A
      /// writable one is merged into a fresh builder, so the two evolve independently.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoSecondParaType.Descriptor; }
      }

      public override TProtoSecondParaType DefaultInstanceForType {
        get { return TProtoSecondParaType.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only and returns it. Any later change through this builder copies first,
      /// so the returned message stays fixed. Repeated calls without changes return the same
      /// instance.
      /// </summary>
      public override TProtoSecondParaType BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this exact type use the typed merge below; other IMessage types fall back to
      /// the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoSecondParaType) {
          return MergeFrom((TProtoSecondParaType) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields flagged as present on other are copied, each overwriting this builder's value.
      /// Example: a builder with ChangeVol 1.5 and TimeInterval 10, merged with a message holding
      /// only TimeInterval 20, ends with ChangeVol 1.5 and TimeInterval 20. The default instance
      /// has no field set, so it is skipped outright.
      /// </summary>
      public override Builder MergeFrom(TProtoSecondParaType other) {
        if (other == TProtoSecondParaType.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasChangeVol) {
          ChangeVol = other.ChangeVol;
        }
        if (other.HasAbnormalVolCnt) {
          AbnormalVolCnt = other.AbnormalVolCnt;
        }
        if (other.HasChangeTemp) {
          ChangeTemp = other.ChangeTemp;
        }
        if (other.HasAbnormalTempCnt) {
          AbnormalTempCnt = other.AbnormalTempCnt;
        }
        if (other.HasTimeInterval) {
          TimeInterval = other.TimeInterval;
        }
        // Unknown fields from other are appended as well, so fields this class does not define
        // survive the merge.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads until the input is exhausted or an end-group tag is met. Recognized tags are decoded
      /// directly into result, made private by PrepareBuilder above. Anything else lands in an
      /// unknown-field set that is created only when first needed and assigned back once reading
      /// stops.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // When the stream supplies a field name with tag 0, the name is looked up in the sorted
          // table and replaced by its tag. For example, "ChangeTemp" is at index 2 and becomes 29.
          // An unmatched name is stored as an unknown field and the loop moves on.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoSecondParaTypeFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoSecondParaTypeFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A tag of 0 without a name is not valid in the wire format, so parsing aborts with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is embedded as a group, and the
              // remaining input belongs to the caller. The unknown fields are saved here because
              // the save after the loop is not reached.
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
            // The order of case labels does not affect matching. Each Read stores the value
            // through ref and returns whether one was read, and that result becomes the has flag.
            // A tag seen twice keeps the later value.
            case 13: {
              result.hasChangeVol = input.ReadFloat(ref result.changeVol_);
              break;
            }
            case 16: {
              result.hasAbnormalVolCnt = input.ReadUInt32(ref result.abnormalVolCnt_);
              break;
            }
            case 29: {
              result.hasChangeTemp = input.ReadFloat(ref result.changeTemp_);
              break;
            }
            case 32: {
              result.hasAbnormalTempCnt = input.ReadUInt32(ref result.abnormalTempCnt_);
              break;
            }
            case 40: {
              result.hasTimeInterval = input.ReadUInt32(ref result.timeInterval_);
              break;
            }
          }
        }

        // Saves any collected unknown fields once the input has ended normally.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder getters read result directly, so reading never triggers a copy.
      /// </summary>
      public bool HasChangeVol {
        get { return result.hasChangeVol; }
      }
      public float ChangeVol {
        get { return result.ChangeVol; }
        set { SetChangeVol(value); }
      }
      /// <summary>
      /// PrepareBuilder runs first, so a shared or already built message is never altered. The
      /// builder is returned for chaining.
      /// </summary>
      public Builder SetChangeVol(float value) {
        PrepareBuilder();
        result.hasChangeVol = true;
        result.changeVol_ = value;
        return this;
      }
      /// <summary>
      /// Clearing drops the has flag and zeroes the value, so the field is omitted from output and
      /// size again.
      /// </summary>
      public Builder ClearChangeVol() {
        PrepareBuilder();
        result.hasChangeVol = false;
        result.changeVol_ = 0F;
        return this;
      }

      public bool HasAbnormalVolCnt {
        get { return result.hasAbnormalVolCnt; }
      }
      [global::System.CLSCompliant(false)]
      public uint AbnormalVolCnt {
        get { return result.AbnormalVolCnt; }
        set { SetAbnormalVolCnt(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetAbnormalVolCnt(uint value) {
        PrepareBuilder();
        result.hasAbnormalVolCnt = true;
        result.abnormalVolCnt_ = value;
        return this;
      }
      public Builder ClearAbnormalVolCnt() {
        PrepareBuilder();
        result.hasAbnormalVolCnt = false;
        result.abnormalVolCnt_ = 0;
        return this;
      }

      public bool HasChangeTemp {
        get { return result.hasChangeTemp; }
      }
      public float ChangeTemp {
        get { return result.ChangeTemp; }
        set { SetChangeTemp(value); }
      }
      public Builder SetChangeTemp(float value) {
        PrepareBuilder();
        result.hasChangeTemp = true;
        result.changeTemp_ = value;
        return this;
      }
      public Builder ClearChangeTemp() {
        PrepareBuilder();
        result.hasChangeTemp = false;
        result.changeTemp_ = 0F;
        return this;
      }

      public bool HasAbnormalTempCnt {
        get { return result.hasAbnormalTempCnt; }
      }
      [global::System.CLSCompliant(false)]
      public uint AbnormalTempCnt {
        get { return result.AbnormalTempCnt; }
        set { SetAbnormalTempCnt(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetAbnormalTempCnt(uint value) {
        PrepareBuilder();
        result.hasAbnormalTempCnt = true;
        result.abnormalTempCnt_ = value;
        return this;
      }
      public Builder ClearAbnormalTempCnt() {
        PrepareBuilder();
        result.hasAbnormalTempCnt = false;
        result.abnormalTempCnt_ = 0;
        return this;
      }

      public bool HasTimeInterval {
        get { return result.hasTimeInterval; }
      }
      [global::System.CLSCompliant(false)]
      public uint TimeInterval {
        get { return result.TimeInterval; }
        set { SetTimeInterval(value); }
      }
      /// <summary>
      /// Like the other setters, this stores any uint including 0; because the has flag is set, a 0
      /// is still written.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetTimeInterval(uint value) {
        PrepareBuilder();
        result.hasTimeInterval = true;
        result.timeInterval_ = value;
        return this;
      }
      public Builder ClearTimeInterval() {
        PrepareBuilder();
        result.hasTimeInterval = false;
        result.timeInterval_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
