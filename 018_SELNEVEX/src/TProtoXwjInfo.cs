// Written in the style of the protobuf-csharp-port classes beside it (message TProtoXwjInfo of DevInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoXwjInfo : pb::GeneratedMessage<TProtoXwjInfo, TProtoXwjInfo.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message with every has-flag false and all lists empty; MakeReadOnly freezes its
    /// lists so the instance that every new Builder starts from cannot be changed through them.
    /// </summary>
    private static readonly TProtoXwjInfo defaultInstance = new TProtoXwjInfo().MakeReadOnly();
    /// <summary>
    /// Field names sorted in ordinal order, which the BinarySearch in the Builder's MergeFrom
    /// needs; WriteTo indexes this array by sorted position, so index 11 is "XwjNo" even though
    /// that is field 1.
    /// </summary>
    private static readonly string[] _tProtoXwjInfoFieldNames = new string[] { "ChgCurRange", "DataType", "DchgCurRange", "FactorySN", "FactoryTime", "GuidNo", "GuidTime", "Language", "SoftVersion", "VolRange", "XwjChannel", "XwjNo", "XwjType" };
    /// <summary>
    /// Wire tags in the same order as the names above, each computed as (field number &lt;&lt; 3) |
    /// wire type: "ChgCurRange" is 5 &lt;&lt; 3 | 5 = 45 (fixed32), "DataType" is 4 &lt;&lt; 3 | 2
    /// = 34 (length-delimited), "XwjNo" is 1 &lt;&lt; 3 | 0 = 8 (varint).
    /// </summary>
    private static readonly uint[] _tProtoXwjInfoFieldTags = new uint[] { 45, 34, 53, 82, 90, 66, 74, 104, 98, 61, 16, 8, 24 };
    public static TProtoXwjInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoXwjInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoXwjInfo ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Resolved from the DevInfo file descriptor, which the static constructor below forces to
    /// initialize before first use.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.Proto.DevInfo.internal__static_SELNEVEX_TProtoXwjInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoXwjInfo, TProtoXwjInfo.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.Proto.DevInfo.internal__static_SELNEVEX_TProtoXwjInfo__FieldAccessorTable; }
    }

    public const int XwjNoFieldNumber = 1;
    /// <summary>
    /// Each optional scalar is a has-flag plus a value field; the value keeps its default when the
    /// flag is false, so callers check HasXwjNo to tell an unset field from an explicit 0.
    /// </summary>
    private bool hasXwjNo;
    private uint xwjNo_;
    public bool HasXwjNo {
      get { return hasXwjNo; }
    }
    [global::System.CLSCompliant(false)]
    public uint XwjNo {
      get { return xwjNo_; }
    }

    public const int XwjChannelFieldNumber = 2;
    private bool hasXwjChannel;
    private uint xwjChannel_;
    public bool HasXwjChannel {
      get { return hasXwjChannel; }
    }
    [global::System.CLSCompliant(false)]
    public uint XwjChannel {
      get { return xwjChannel_; }
    }

    public const int XwjTypeFieldNumber = 3;
    private bool hasXwjType;
    /// <summary>
    /// Starts at kNormal so XwjType reads kNormal when HasXwjType is false.
    /// </summary>
    private global::SELNEVEX.TProtoXWJType xwjType_ = global::SELNEVEX.TProtoXWJType.kNormal;
    public bool HasXwjType {
      get { return hasXwjType; }
    }
    public global::SELNEVEX.TProtoXWJType XwjType {
      get { return xwjType_; }
    }

    public const int DataTypeFieldNumber = 4;
    /// <summary>
    /// Repeated message field; no has-flag, so an empty list means absent.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TAuxData> dataType_ = new pbc::PopsicleList<global::SELNEVEX.TAuxData>();
    /// <summary>
    /// Returns the list itself rather than a wrapper as the float lists below do, so on a built
    /// message it relies on MakeReadOnly having frozen the list.
    /// </summary>
    public scg::IList<global::SELNEVEX.TAuxData> DataTypeList {
      get { return dataType_; }
    }
    public int DataTypeCount {
      get { return dataType_.Count; }
    }
    public global::SELNEVEX.TAuxData GetDataType(int index) {
      return dataType_[index];
    }

    public const int ChgCurRangeFieldNumber = 5;
    private pbc::PopsicleList<float> chgCurRange_ = new pbc::PopsicleList<float>();
    /// <summary>
    /// Wrapped read-only so callers of a built message cannot change the values behind it.
    /// </summary>
    public scg::IList<float> ChgCurRangeList {
      get { return pbc::Lists.AsReadOnly(chgCurRange_); }
    }
    public int ChgCurRangeCount {
      get { return chgCurRange_.Count; }
    }
    public float GetChgCurRange(int index) {
      return chgCurRange_[index];
    }

    public const int DchgCurRangeFieldNumber = 6;
    private pbc::PopsicleList<float> dchgCurRange_ = new pbc::PopsicleList<float>();
    public scg::IList<float> DchgCurRangeList {
      get { return pbc::Lists.AsReadOnly(dchgCurRange_); }
    }
    public int DchgCurRangeCount {
      get { return dchgCurRange_.Count; }
    }
    public float GetDchgCurRange(int index) {
      return dchgCurRange_[index];
    }

    public const int VolRangeFieldNumber = 7;
    private bool hasVolRange;
    private float volRange_;
    public bool HasVolRange {
      get { return hasVolRange; }
    }
    public float VolRange {
      get { return volRange_; }
    }

    public const int GuidNoFieldNumber = 8;
    private bool hasGuidNo;
    /// <summary>
    /// ByteString fields start as Empty rather than null, so getters never return null even when
    /// the field is unset.
    /// </summary>
    private pb::ByteString guidNo_ = pb::ByteString.Empty;
    public bool HasGuidNo {
      get { return hasGuidNo; }
    }
    public pb::ByteString GuidNo {
      get { return guidNo_; }
    }

    public const int GuidTimeFieldNumber = 9;
    private bool hasGuidTime;
    private pb::ByteString guidTime_ = pb::ByteString.Empty;
    public bool HasGuidTime {
      get { return hasGuidTime; }
    }
    public pb::ByteString GuidTime {
      get { return guidTime_; }
    }

    public const int FactorySNFieldNumber = 10;
    private bool hasFactorySN;
    private pb::ByteString factorySN_ = pb::ByteString.Empty;
    public bool HasFactorySN {
      get { return hasFactorySN; }
    }
    public pb::ByteString FactorySN {
      get { return factorySN_; }
    }

    public const int FactoryTimeFieldNumber = 11;
    private bool hasFactoryTime;
    private pb::ByteString factoryTime_ = pb::ByteString.Empty;
    public bool HasFactoryTime {
      get { return hasFactoryTime; }
    }
    public pb::ByteString FactoryTime {
      get { return factoryTime_; }
    }

    public const int SoftVersionFieldNumber = 12;
    private bool hasSoftVersion;
    private pb::ByteString softVersion_ = pb::ByteString.Empty;
    public bool HasSoftVersion {
      get { return hasSoftVersion; }
    }
    public pb::ByteString SoftVersion {
      get { return softVersion_; }
    }

    public const int LanguageFieldNumber = 13;
    private bool hasLanguage;
    private uint language_;
    public bool HasLanguage {
      get { return hasLanguage; }
    }
    [global::System.CLSCompliant(false)]
    public uint Language {
      get { return language_; }
    }

    /// <summary>
    /// Returns true without checking any field or the nested TAuxData entries, so building is never
    /// refused for missing fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes present fields in field-number order, then any unknown fields kept from parsing, so a
    /// parsed message re-serializes the data it did not recognize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the memoized size before writing; the return value is not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoXwjInfoFieldNames;
      if (hasXwjNo) {
        output.WriteUInt32(1, field_names[11], XwjNo);
      }
      if (hasXwjChannel) {
        output.WriteUInt32(2, field_names[10], XwjChannel);
      }
      if (hasXwjType) {
        // Writes the enum's integer value (kCailBgr becomes 1) as a varint under field 3.
        output.WriteEnum(3, field_names[12], (int) XwjType, XwjType);
      }
      // Repeated fields are skipped when empty and have no has-flag; each TAuxData is written as
      // its own length-delimited entry under field 4.
      if (dataType_.Count > 0) {
        output.WriteMessageArray(4, field_names[1], dataType_);
      }
      if (chgCurRange_.Count > 0) {
        // Each float is written separately with its own tag (45), matching the 5 bytes per value
        // counted in CalcSerializedSize.
        output.WriteFloatArray(5, field_names[0], chgCurRange_);
      }
      if (dchgCurRange_.Count > 0) {
        output.WriteFloatArray(6, field_names[2], dchgCurRange_);
      }
      if (hasVolRange) {
        output.WriteFloat(7, field_names[9], VolRange);
      }
      if (hasGuidNo) {
        output.WriteBytes(8, field_names[5], GuidNo);
      }
      if (hasGuidTime) {
        output.WriteBytes(9, field_names[6], GuidTime);
      }
      if (hasFactorySN) {
        output.WriteBytes(10, field_names[3], FactorySN);
      }
      if (hasFactoryTime) {
        output.WriteBytes(11, field_names[4], FactoryTime);
      }
      if (hasSoftVersion) {
        output.WriteBytes(12, field_names[8], SoftVersion);
      }
      if (hasLanguage) {
        output.WriteUInt32(13, field_names[7], Language);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks "not yet computed"; once set, later calls reuse it, which holds only while the
    /// message no longer changes.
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
    /// Sums tag plus payload bytes for every present field using the CodedOutputStream size
    /// helpers, then caches the total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasXwjNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, XwjNo);
      }
      if (hasXwjChannel) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, XwjChannel);
      }
      if (hasXwjType) {
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) XwjType);
      }
      // An empty list adds nothing; each element adds tag, length prefix and the element's own
      // serialized size.
      foreach (global::SELNEVEX.TAuxData element in DataTypeList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      {
        int dataSize = 0;
        // Floats are fixed 4-byte values with no packing, so each element costs 4 bytes plus a
        // 1-byte tag; for example 3 values add 3 * 4 + 3 * 1 = 15 bytes, and an empty list adds 0.
        dataSize = 4 * chgCurRange_.Count;
        size += dataSize;
        // The tag fits in one byte because 45 is below 128.
        size += 1 * chgCurRange_.Count;
      }
      {
        int dataSize = 0;
        dataSize = 4 * dchgCurRange_.Count;
        size += dataSize;
        size += 1 * dchgCurRange_.Count;
      }
      if (hasVolRange) {
        // A float field costs a 1-byte tag plus 4 bytes, 5 in total.
        size += pb::CodedOutputStream.ComputeFloatSize(7, VolRange);
      }
      if (hasGuidNo) {
        size += pb::CodedOutputStream.ComputeBytesSize(8, GuidNo);
      }
      if (hasGuidTime) {
        size += pb::CodedOutputStream.ComputeBytesSize(9, GuidTime);
      }
      if (hasFactorySN) {
        size += pb::CodedOutputStream.ComputeBytesSize(10, FactorySN);
      }
      if (hasFactoryTime) {
        size += pb::CodedOutputStream.ComputeBytesSize(11, FactoryTime);
      }
      if (hasSoftVersion) {
        size += pb::CodedOutputStream.ComputeBytesSize(12, SoftVersion);
      }
      if (hasLanguage) {
        size += pb::CodedOutputStream.ComputeUInt32Size(13, Language);
      }
      // Unknown fields kept from parsing count toward the size, since WriteTo writes them too.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload builds a fresh Builder, merges the input into it and calls
    /// BuildParsed, so fields missing from the input keep their defaults.
    /// </summary>
    public static TProtoXwjInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoXwjInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoXwjInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoXwjInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoXwjInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoXwjInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoXwjInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoXwjInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix from the stream first and parses only that many bytes, which lets
    /// several messages be read in a row from one stream.
    /// </summary>
    public static TProtoXwjInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoXwjInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes only the three lists; the scalar fields have no setters on the message, so this is
    /// enough to stop changes through the message's own members.
    /// </summary>
    private TProtoXwjInfo MakeReadOnly() {
      dataType_.MakeReadOnly();
      chgCurRange_.MakeReadOnly();
      dchgCurRange_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Starts a builder that shares this message until its first change, when PrepareBuilder copies
    /// it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoXwjInfo prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private so that instances come only from DefaultInstance or a Builder.
    /// </summary>
    private TProtoXwjInfo() { }
    /// <summary>
    /// Reading DevInfo.Descriptor forces that class's static setup to run before this type is used,
    /// so Descriptor and the field accessor table are ready; the comparison result is thrown away.
    /// </summary>
    static TProtoXwjInfo() {
      object.ReferenceEquals(global::SELNEVEX.Proto.DevInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoXwjInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Shares the immutable DefaultInstance; no copy is made until a change calls PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the given message in the same way, so CreateBuilder(prototype) costs nothing until
      /// the builder is changed.
      /// </summary>
      internal Builder(TProtoXwjInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is a shared or already built instance that must not be changed in place.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoXwjInfo result;

      /// <summary>
      /// Copy-on-write: the first change replaces the shared result with a new instance and merges
      /// the old values into it. The flag is cleared before MergeFrom, because MergeFrom calls
      /// PrepareBuilder again and would otherwise copy in a loop.
      /// </summary>
      private TProtoXwjInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoXwjInfo original = result;
          result = new TProtoXwjInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Going through PrepareBuilder means base-class code that reaches the message through this
      /// property always gets a private, changeable copy.
      /// </summary>
      protected override TProtoXwjInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all values by pointing back at the shared default instead of clearing fields one by
      /// one.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders; a changeable one is copied with
      /// MergeFrom so the clone's later changes do not reach this builder.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoXwjInfo.Descriptor; }
      }

      public override TProtoXwjInfo DefaultInstanceForType {
        get { return TProtoXwjInfo.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it read-only; any later change to this builder makes a fresh
      /// copy through PrepareBuilder, so the returned message is not altered afterwards.
      /// </summary>
      public override TProtoXwjInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of other types go to the base-class merge; a TProtoXwjInfo takes the typed path
      /// below.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoXwjInfo) {
          return MergeFrom((TProtoXwjInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars and bytes are copied only when set in other and overwrite this builder's values;
      /// lists are appended. For example, ChgCurRange [1.0] merged with [2.0, 3.0] gives [1.0, 2.0,
      /// 3.0].
      /// </summary>
      public override Builder MergeFrom(TProtoXwjInfo other) {
        // Merging the default instance would change nothing, so returning early avoids a needless
        // copy of a shared result.
        if (other == TProtoXwjInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasXwjNo) {
          XwjNo = other.XwjNo;
        }
        if (other.HasXwjChannel) {
          XwjChannel = other.XwjChannel;
        }
        if (other.HasXwjType) {
          XwjType = other.XwjType;
        }
        if (other.dataType_.Count != 0) {
          result.dataType_.Add(other.dataType_);
        }
        if (other.chgCurRange_.Count != 0) {
          result.chgCurRange_.Add(other.chgCurRange_);
        }
        if (other.dchgCurRange_.Count != 0) {
          result.dchgCurRange_.Add(other.dchgCurRange_);
        }
        if (other.HasVolRange) {
          VolRange = other.VolRange;
        }
        if (other.HasGuidNo) {
          GuidNo = other.GuidNo;
        }
        if (other.HasGuidTime) {
          GuidTime = other.GuidTime;
        }
        if (other.HasFactorySN) {
          FactorySN = other.FactorySN;
        }
        if (other.HasFactoryTime) {
          FactoryTime = other.FactoryTime;
        }
        if (other.HasSoftVersion) {
          SoftVersion = other.SoftVersion;
        }
        if (other.HasLanguage) {
          Language = other.Language;
        }
        // Unknown fields from other are combined with this builder's unknown fields rather than
        // replacing them.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, and stores each known field
      /// straight into result after one PrepareBuilder call.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when an unknown field turns up, seeded from existing UnknownFields, and
        // written back at the end or at an end-group tag.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Inputs that carry field names report tag 0 with a name; the name is mapped to its
          // binary tag through the sorted names array so the switch below handles both kinds of
          // input.
          if(tag == 0 && field_name != null) {
            // Ordinal comparison matches how the names array is sorted; a negative result means
            // the name is not a field of this message.
            int field_ordinal = global::System.Array.BinarySearch(_tProtoXwjInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoXwjInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // Cases are binary tags; any tag not listed falls to the default branch and is kept as
          // an unknown field.
          switch (tag) {
            // A tag of 0 cannot occur in valid input, so it is reported as an error rather than
            // skipped.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as part of an enclosing group;
              // unknown fields collected so far are saved before returning.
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
              result.hasXwjNo = input.ReadUInt32(ref result.xwjNo_);
              break;
            }
            case 16: {
              result.hasXwjChannel = input.ReadUInt32(ref result.xwjChannel_);
              break;
            }
            // The enum is set only when the reader accepts the value as a TProtoXWJType; any other
            // integer is kept as a varint under field 3 in the unknown fields, so it survives
            // re-serialization while XwjType and HasXwjType stay as they were.
            case 24: {
              object unknown;
              if(input.ReadEnum(ref result.xwjType_, out unknown)) {
                result.hasXwjType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(3, (ulong)(int)unknown);
              }
              break;
            }
            // Each occurrence adds one TAuxData, parsed against its DefaultInstance, to the end of
            // the list.
            case 34: {
              input.ReadMessageArray(tag, field_name, result.dataType_, global::SELNEVEX.TAuxData.DefaultInstance, extensionRegistry);
              break;
            }
            // Both encodings of field 5 are accepted: 45 is 5 << 3 | 5, one float per tag, and 42
            // is 5 << 3 | 2, a packed run of floats behind a length.
            case 45:
            case 42: {
              input.ReadFloatArray(tag, field_name, result.chgCurRange_);
              break;
            }
            // Same as field 5 for field 6: 53 is the one-float-per-tag form and 50 the packed
            // form.
            case 53:
            case 50: {
              input.ReadFloatArray(tag, field_name, result.dchgCurRange_);
              break;
            }
            // Fixed 4-byte float for field 7; the has-flag records whether a value was read.
            case 61: {
              result.hasVolRange = input.ReadFloat(ref result.volRange_);
              break;
            }
            // Fields 8 to 12 are length-delimited byte strings; a later occurrence of the same tag
            // replaces the earlier value.
            case 66: {
              result.hasGuidNo = input.ReadBytes(ref result.guidNo_);
              break;
            }
            case 74: {
              result.hasGuidTime = input.ReadBytes(ref result.guidTime_);
              break;
            }
            case 82: {
              result.hasFactorySN = input.ReadBytes(ref result.factorySN_);
              break;
            }
            case 90: {
              result.hasFactoryTime = input.ReadBytes(ref result.factoryTime_);
              break;
            }
            case 98: {
              result.hasSoftVersion = input.ReadBytes(ref result.softVersion_);
              break;
            }
            // Field 13 is a varint, 13 << 3 | 0 = 104.
            case 104: {
              result.hasLanguage = input.ReadUInt32(ref result.language_);
              break;
            }
          }
        }

        // Reached when the input ends without an end-group tag.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads result without PrepareBuilder, since reading needs no private copy.
      /// </summary>
      public bool HasXwjNo {
        get { return result.hasXwjNo; }
      }
      [global::System.CLSCompliant(false)]
      public uint XwjNo {
        get { return result.XwjNo; }
        set { SetXwjNo(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetXwjNo(uint value) {
        PrepareBuilder();
        result.hasXwjNo = true;
        result.xwjNo_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets both the flag and the value, so the getter then returns 0 and the field is
      /// left out when serializing.
      /// </summary>
      public Builder ClearXwjNo() {
        PrepareBuilder();
        result.hasXwjNo = false;
        result.xwjNo_ = 0;
        return this;
      }

      public bool HasXwjChannel {
        get { return result.hasXwjChannel; }
      }
      [global::System.CLSCompliant(false)]
      public uint XwjChannel {
        get { return result.XwjChannel; }
        set { SetXwjChannel(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetXwjChannel(uint value) {
        PrepareBuilder();
        result.hasXwjChannel = true;
        result.xwjChannel_ = value;
        return this;
      }
      public Builder ClearXwjChannel() {
        PrepareBuilder();
        result.hasXwjChannel = false;
        result.xwjChannel_ = 0;
        return this;
      }

      public bool HasXwjType {
        get { return result.hasXwjType; }
      }
      public global::SELNEVEX.TProtoXWJType XwjType {
        get { return result.XwjType; }
        set { SetXwjType(value); }
      }
      public Builder SetXwjType(global::SELNEVEX.TProtoXWJType value) {
        PrepareBuilder();
        result.hasXwjType = true;
        result.xwjType_ = value;
        return this;
      }
      public Builder ClearXwjType() {
        PrepareBuilder();
        result.hasXwjType = false;
        result.xwjType_ = global::SELNEVEX.TProtoXWJType.kNormal;
        return this;
      }

      /// <summary>
      /// Returns the builder's live list after making result private, so edits through it change
      /// the message being built directly.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TAuxData> DataTypeList {
        get { return PrepareBuilder().dataType_; }
      }
      public int DataTypeCount {
        get { return result.DataTypeCount; }
      }
      public global::SELNEVEX.TAuxData GetDataType(int index) {
        return result.GetDataType(index);
      }
      /// <summary>
      /// Replaces an existing entry; the index must already exist in the list.
      /// </summary>
      public Builder SetDataType(int index, global::SELNEVEX.TAuxData value) {
        // Null entries are rejected before any copy of result is made.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dataType_[index] = value;
        return this;
      }
      public Builder SetDataType(int index, global::SELNEVEX.TAuxData.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Builds the nested builder at the time of the call; later changes to that builder are not
        // seen here.
        result.dataType_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddDataType(global::SELNEVEX.TAuxData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dataType_.Add(value);
        return this;
      }
      public Builder AddDataType(global::SELNEVEX.TAuxData.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dataType_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends each value in order after any existing entries.
      /// </summary>
      public Builder AddRangeDataType(scg::IEnumerable<global::SELNEVEX.TAuxData> values) {
        PrepareBuilder();
        result.dataType_.Add(values);
        return this;
      }
      public Builder ClearDataType() {
        PrepareBuilder();
        result.dataType_.Clear();
        return this;
      }

      /// <summary>
      /// Live list like DataTypeList, so Add or set on it goes straight into the message being
      /// built.
      /// </summary>
      public pbc::IPopsicleList<float> ChgCurRangeList {
        get { return PrepareBuilder().chgCurRange_; }
      }
      public int ChgCurRangeCount {
        get { return result.ChgCurRangeCount; }
      }
      public float GetChgCurRange(int index) {
        return result.GetChgCurRange(index);
      }
      /// <summary>
      /// Overwrites an existing position; use AddChgCurRange to grow the list.
      /// </summary>
      public Builder SetChgCurRange(int index, float value) {
        PrepareBuilder();
        result.chgCurRange_[index] = value;
        return this;
      }
      public Builder AddChgCurRange(float value) {
        PrepareBuilder();
        result.chgCurRange_.Add(value);
        return this;
      }
      public Builder AddRangeChgCurRange(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.chgCurRange_.Add(values);
        return this;
      }
      public Builder ClearChgCurRange() {
        PrepareBuilder();
        result.chgCurRange_.Clear();
        return this;
      }

      /// <summary>
      /// Live list for field 6, backed by the same copy-on-write result as the other fields.
      /// </summary>
      public pbc::IPopsicleList<float> DchgCurRangeList {
        get { return PrepareBuilder().dchgCurRange_; }
      }
      public int DchgCurRangeCount {
        get { return result.DchgCurRangeCount; }
      }
      public float GetDchgCurRange(int index) {
        return result.GetDchgCurRange(index);
      }
      public Builder SetDchgCurRange(int index, float value) {
        PrepareBuilder();
        result.dchgCurRange_[index] = value;
        return this;
      }
      public Builder AddDchgCurRange(float value) {
        PrepareBuilder();
        result.dchgCurRange_.Add(value);
        return this;
      }
      public Builder AddRangeDchgCurRange(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.dchgCurRange_.Add(values);
        return this;
      }
      public Builder ClearDchgCurRange() {
        PrepareBuilder();
        result.dchgCurRange_.Clear();
        return this;
      }

      public bool HasVolRange {
        get { return result.hasVolRange; }
      }
      public float VolRange {
        get { return result.VolRange; }
        set { SetVolRange(value); }
      }
      /// <summary>
      /// Any float, including 0 and NaN, marks VolRange present.
      /// </summary>
      public Builder SetVolRange(float value) {
        PrepareBuilder();
        result.hasVolRange = true;
        result.volRange_ = value;
        return this;
      }
      public Builder ClearVolRange() {
        PrepareBuilder();
        result.hasVolRange = false;
        result.volRange_ = 0F;
        return this;
      }

      public bool HasGuidNo {
        get { return result.hasGuidNo; }
      }
      public pb::ByteString GuidNo {
        get { return result.GuidNo; }
        set { SetGuidNo(value); }
      }
      /// <summary>
      /// Null is refused; use ClearGuidNo to unset the field, which stores Empty instead.
      /// </summary>
      public Builder SetGuidNo(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuidNo = true;
        result.guidNo_ = value;
        return this;
      }
      /// <summary>
      /// Restores Empty so the getter never returns null after a clear.
      /// </summary>
      public Builder ClearGuidNo() {
        PrepareBuilder();
        result.hasGuidNo = false;
        result.guidNo_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasGuidTime {
        get { return result.hasGuidTime; }
      }
      public pb::ByteString GuidTime {
        get { return result.GuidTime; }
        set { SetGuidTime(value); }
      }
      public Builder SetGuidTime(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuidTime = true;
        result.guidTime_ = value;
        return this;
      }
      public Builder ClearGuidTime() {
        PrepareBuilder();
        result.hasGuidTime = false;
        result.guidTime_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasFactorySN {
        get { return result.hasFactorySN; }
      }
      public pb::ByteString FactorySN {
        get { return result.FactorySN; }
        set { SetFactorySN(value); }
      }
      /// <summary>
      /// Same null check and presence rule as the other byte-string setters.
      /// </summary>
      public Builder SetFactorySN(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFactorySN = true;
        result.factorySN_ = value;
        return this;
      }
      public Builder ClearFactorySN() {
        PrepareBuilder();
        result.hasFactorySN = false;
        result.factorySN_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasFactoryTime {
        get { return result.hasFactoryTime; }
      }
      public pb::ByteString FactoryTime {
        get { return result.FactoryTime; }
        set { SetFactoryTime(value); }
      }
      public Builder SetFactoryTime(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFactoryTime = true;
        result.factoryTime_ = value;
        return this;
      }
      public Builder ClearFactoryTime() {
        PrepareBuilder();
        result.hasFactoryTime = false;
        result.factoryTime_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasSoftVersion {
        get { return result.hasSoftVersion; }
      }
      public pb::ByteString SoftVersion {
        get { return result.SoftVersion; }
        set { SetSoftVersion(value); }
      }
      public Builder SetSoftVersion(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSoftVersion = true;
        result.softVersion_ = value;
        return this;
      }
      public Builder ClearSoftVersion() {
        PrepareBuilder();
        result.hasSoftVersion = false;
        result.softVersion_ = pb::ByteString.Empty;
        return this;
      }

      /// <summary>
      /// Read without copying, like the other Has properties on this builder.
      /// </summary>
      public bool HasLanguage {
        get { return result.hasLanguage; }
      }
      [global::System.CLSCompliant(false)]
      public uint Language {
        get { return result.Language; }
        set { SetLanguage(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetLanguage(uint value) {
        PrepareBuilder();
        result.hasLanguage = true;
        result.language_ = value;
        return this;
      }
      /// <summary>
      /// Resets Language to 0 and drops it from output; this is the last field setter on the
      /// builder.
      /// </summary>
      public Builder ClearLanguage() {
        PrepareBuilder();
        result.hasLanguage = false;
        result.language_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
