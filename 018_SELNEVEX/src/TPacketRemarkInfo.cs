// Written in the style of the protobuf-csharp-port classes beside it (message TPacketRemarkInfo of StartInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketRemarkInfo : pb::GeneratedMessage<TPacketRemarkInfo, TPacketRemarkInfo.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// The one shared empty instance, frozen at type load. Every `Builder` starts from it.
    /// `MergeFrom(TPacketRemarkInfo)` returns at once when handed it, so merging it never copies
    /// anything.
    /// </summary>
    private static readonly TPacketRemarkInfo defaultInstance = new TPacketRemarkInfo().MakeReadOnly();
    /// <summary>
    /// Field names are kept in ordinal sort order, not field-number order, because `MergeFrom`
    /// looks names up with `Array.BinarySearch` and `StringComparer.Ordinal`. Under ordinal order
    /// uppercase sorts before lowercase, which is why "ESTestID" comes before "EsChlID". A new name
    /// must go in its sorted slot, with the matching tag at the same index in the array below.
    /// </summary>
    private static readonly string[] _tPacketRemarkInfoFieldNames = new string[] { "BatteryMass", "BatteryMassF", "ChlInfo", "Creator", "ESTestID", "EsChlID", "EsDevID", "EsDevType", "EsUnitID", "Guid", "Remark", "Sn", "StepName", "TestName", "TestSn" };
    /// <summary>
    /// Wire tags parallel to the names above, index for index. Each tag is field number times 8
    /// plus the wire type. BatteryMass (field 8, varint type 0) gives 64, BatteryMassF (field 9,
    /// 64-bit type 1) gives 73, and Guid (field 1, length-delimited type 2) gives 10. The `switch`
    /// in `MergeFrom` expects these same values.
    /// </summary>
    private static readonly uint[] _tPacketRemarkInfoFieldTags = new uint[] { 64, 73, 82, 58, 88, 120, 104, 96, 112, 10, 18, 26, 42, 50, 34 };
    public static TPacketRemarkInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketRemarkInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketRemarkInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // The descriptor is held by `StartInfo`, not by this class. The static constructor below
      // touches `StartInfo.Descriptor` so that holder is set up before any instance exists.
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TPacketRemarkInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketRemarkInfo, TPacketRemarkInfo.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TPacketRemarkInfo__FieldAccessorTable; }
    }

    /// <summary>
    /// Each singular field pairs a backing value with a `has` flag. Presence is therefore tracked
    /// apart from the value, and a field explicitly set to an empty or zero value is still written.
    /// </summary>
    public const int GuidFieldNumber = 1;
    private bool hasGuid;
    /// <summary>
    /// Starts as the empty `ByteString`, so `Guid` reads as empty rather than null when the field
    /// was never set.
    /// </summary>
    private pb::ByteString guid_ = pb::ByteString.Empty;
    public bool HasGuid {
      get { return hasGuid; }
    }
    public pb::ByteString Guid {
      get { return guid_; }
    }

    public const int RemarkFieldNumber = 2;
    private bool hasRemark;
    /// <summary>
    /// String fields start as "" and the builder setters reject null. Reading an unset string gives
    /// "" and `HasRemark` false.
    /// </summary>
    private string remark_ = "";
    public bool HasRemark {
      get { return hasRemark; }
    }
    public string Remark {
      get { return remark_; }
    }

    public const int SnFieldNumber = 3;
    private bool hasSn;
    private string sn_ = "";
    public bool HasSn {
      get { return hasSn; }
    }
    public string Sn {
      get { return sn_; }
    }

    public const int TestSnFieldNumber = 4;
    private bool hasTestSn;
    private string testSn_ = "";
    public bool HasTestSn {
      get { return hasTestSn; }
    }
    public string TestSn {
      get { return testSn_; }
    }

    public const int StepNameFieldNumber = 5;
    private bool hasStepName;
    private string stepName_ = "";
    public bool HasStepName {
      get { return hasStepName; }
    }
    public string StepName {
      get { return stepName_; }
    }

    public const int TestNameFieldNumber = 6;
    private bool hasTestName;
    private string testName_ = "";
    public bool HasTestName {
      get { return hasTestName; }
    }
    public string TestName {
      get { return testName_; }
    }

    public const int CreatorFieldNumber = 7;
    private bool hasCreator;
    private string creator_ = "";
    public bool HasCreator {
      get { return hasCreator; }
    }
    public string Creator {
      get { return creator_; }
    }

    public const int BatteryMassFieldNumber = 8;
    private bool hasBatteryMass;
    /// <summary>
    /// Numeric fields default to 0. An explicit 0 differs from absent only through
    /// `HasBatteryMass`, which decides whether `WriteTo` emits it.
    /// </summary>
    private uint batteryMass_;
    public bool HasBatteryMass {
      get { return hasBatteryMass; }
    }
    [global::System.CLSCompliant(false)]
    public uint BatteryMass {
      get { return batteryMass_; }
    }

    public const int BatteryMassFFieldNumber = 9;
    private bool hasBatteryMassF;
    private double batteryMassF_;
    public bool HasBatteryMassF {
      get { return hasBatteryMassF; }
    }
    public double BatteryMassF {
      get { return batteryMassF_; }
    }

    public const int ChlInfoFieldNumber = 10;
    /// <summary>
    /// The repeated field has no `has` flag; it counts as present when `Count` is above zero. While
    /// the message is mutable inside a `Builder` the list can change. `MakeReadOnly` freezes it
    /// once the message is built.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TStartSingleChlInfo> chlInfo_ = new pbc::PopsicleList<global::SELNEVEX.TStartSingleChlInfo>();
    /// <summary>
    /// Exposed as `IList`, but once the message is built the list is frozen by `MakeReadOnly`, so
    /// mutation through this property applies only while a `Builder` still owns it.
    /// </summary>
    public scg::IList<global::SELNEVEX.TStartSingleChlInfo> ChlInfoList {
      get { return chlInfo_; }
    }
    public int ChlInfoCount {
      get { return chlInfo_.Count; }
    }
    /// <summary>
    /// A plain index into the list, so an out-of-range index fails the way the list's indexer does.
    /// </summary>
    public global::SELNEVEX.TStartSingleChlInfo GetChlInfo(int index) {
      return chlInfo_[index];
    }

    public const int ESTestIDFieldNumber = 11;
    private bool hasESTestID;
    private uint eSTestID_;
    public bool HasESTestID {
      get { return hasESTestID; }
    }
    [global::System.CLSCompliant(false)]
    public uint ESTestID {
      get { return eSTestID_; }
    }

    public const int EsDevTypeFieldNumber = 12;
    private bool hasEsDevType;
    private uint esDevType_;
    public bool HasEsDevType {
      get { return hasEsDevType; }
    }
    [global::System.CLSCompliant(false)]
    public uint EsDevType {
      get { return esDevType_; }
    }

    public const int EsDevIDFieldNumber = 13;
    private bool hasEsDevID;
    private uint esDevID_;
    public bool HasEsDevID {
      get { return hasEsDevID; }
    }
    [global::System.CLSCompliant(false)]
    public uint EsDevID {
      get { return esDevID_; }
    }

    public const int EsUnitIDFieldNumber = 14;
    private bool hasEsUnitID;
    private uint esUnitID_;
    public bool HasEsUnitID {
      get { return hasEsUnitID; }
    }
    [global::System.CLSCompliant(false)]
    public uint EsUnitID {
      get { return esUnitID_; }
    }

    public const int EsChlIDFieldNumber = 15;
    private bool hasEsChlID;
    private uint esChlID_;
    public bool HasEsChlID {
      get { return hasEsChlID; }
    }
    [global::System.CLSCompliant(false)]
    public uint EsChlID {
      get { return esChlID_; }
    }

    /// <summary>
    /// Returns true with no checks, including on the `ChlInfo` elements. Building or parsing never
    /// rejects this message for missing fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes each present field in field-number order (1 to 15), then any unknown fields. Absent
    /// singular fields and an empty `ChlInfo` list are skipped entirely.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Calculates and caches the total size before any bytes are written. Later `SerializedSize`
      // reads during the write return the memoized value instead of recounting.
      CalcSerializedSize();
      // Names are picked by their sorted position, not by field number. For example, `TestSn`
      // (field 4) uses index 14 and `Creator` (field 7) uses index 3.
      string[] field_names = _tPacketRemarkInfoFieldNames;
      if (hasGuid) {
        output.WriteBytes(1, field_names[9], Guid);
      }
      if (hasRemark) {
        output.WriteString(2, field_names[10], Remark);
      }
      if (hasSn) {
        output.WriteString(3, field_names[11], Sn);
      }
      if (hasTestSn) {
        output.WriteString(4, field_names[14], TestSn);
      }
      if (hasStepName) {
        output.WriteString(5, field_names[12], StepName);
      }
      if (hasTestName) {
        output.WriteString(6, field_names[13], TestName);
      }
      if (hasCreator) {
        output.WriteString(7, field_names[3], Creator);
      }
      if (hasBatteryMass) {
        output.WriteUInt32(8, field_names[0], BatteryMass);
      }
      if (hasBatteryMassF) {
        output.WriteDouble(9, field_names[1], BatteryMassF);
      }
      if (chlInfo_.Count > 0) {
        // Every element goes out under tag 82 as its own length-delimited record. The size loop
        // below counts one `ComputeMessageSize` per element to match.
        output.WriteMessageArray(10, field_names[2], chlInfo_);
      }
      if (hasESTestID) {
        output.WriteUInt32(11, field_names[4], ESTestID);
      }
      if (hasEsDevType) {
        output.WriteUInt32(12, field_names[7], EsDevType);
      }
      if (hasEsDevID) {
        output.WriteUInt32(13, field_names[6], EsDevID);
      }
      if (hasEsUnitID) {
        output.WriteUInt32(14, field_names[8], EsUnitID);
      }
      if (hasEsChlID) {
        output.WriteUInt32(15, field_names[5], EsChlID);
      }
      // Unknown fields kept from parsing go last, so data this class cannot name still survives a
      // parse-then-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not yet calculated". Any other value is the cached byte count and is returned
    /// unchanged on every later call.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        // A cached value short-circuits the recount. The cache is never reset in this class, so it
        // suits a message whose fields no longer change.
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Sums the encoded size of each present field (tag, optional length, payload), then the
    /// unknown fields, and stores the total in `memoizedSerializedSize`. For example, a message
    /// with only `BatteryMass` = 5 costs 1 tag byte plus 1 varint byte, giving 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, Guid);
      }
      if (hasRemark) {
        size += pb::CodedOutputStream.ComputeStringSize(2, Remark);
      }
      if (hasSn) {
        size += pb::CodedOutputStream.ComputeStringSize(3, Sn);
      }
      if (hasTestSn) {
        size += pb::CodedOutputStream.ComputeStringSize(4, TestSn);
      }
      if (hasStepName) {
        size += pb::CodedOutputStream.ComputeStringSize(5, StepName);
      }
      if (hasTestName) {
        size += pb::CodedOutputStream.ComputeStringSize(6, TestName);
      }
      if (hasCreator) {
        size += pb::CodedOutputStream.ComputeStringSize(7, Creator);
      }
      if (hasBatteryMass) {
        size += pb::CodedOutputStream.ComputeUInt32Size(8, BatteryMass);
      }
      if (hasBatteryMassF) {
        size += pb::CodedOutputStream.ComputeDoubleSize(9, BatteryMassF);
      }
      // Iterates the list even when empty, which simply adds nothing. Each element contributes its
      // tag, length prefix and body.
      foreach (global::SELNEVEX.TStartSingleChlInfo element in ChlInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, element);
      }
      if (hasESTestID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(11, ESTestID);
      }
      if (hasEsDevType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(12, EsDevType);
      }
      if (hasEsDevID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(13, EsDevID);
      }
      if (hasEsUnitID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(14, EsUnitID);
      }
      if (hasEsChlID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(15, EsChlID);
      }
      // Unknown fields are counted here because `WriteTo` also writes them. Without this line the
      // size and the written bytes would disagree for a message parsed with fields this class does
      // not define.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every `ParseFrom` overload follows the same path: a fresh `Builder`, `MergeFrom` over the
    /// input, then `BuildParsed`. The registry overloads just pass their registry into `MergeFrom`.
    /// </summary>
    public static TPacketRemarkInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketRemarkInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketRemarkInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketRemarkInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketRemarkInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketRemarkInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketRemarkInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketRemarkInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first and parses only that many bytes. This lets several messages sit
    /// back to back in one stream.
    /// </summary>
    public static TPacketRemarkInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TPacketRemarkInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Only the `ChlInfo` list needs freezing. The message has no setters of its own, so its other
    /// fields can change only through a `Builder` that still owns it.
    /// </summary>
    private TPacketRemarkInfo MakeReadOnly() {
      chlInfo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The new builder shares the prototype rather than copying it. A copy is made only when the
    /// builder first changes something (see `PrepareBuilder`).
    /// </summary>
    public static Builder CreateBuilder(TPacketRemarkInfo prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// The private constructor limits creation to this class and its `Builder`, which sets every
    /// field directly.
    /// </summary>
    private TPacketRemarkInfo() { }
    /// <summary>
    /// Reading `StartInfo.Descriptor` forces `StartInfo`'s own static setup to run first. The
    /// comparison result is discarded on purpose; only the access matters.
    /// </summary>
    static TPacketRemarkInfo() {
      object.ReferenceEquals(global::SELNEVEX.StartInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketRemarkInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out sharing `DefaultInstance`, marked read-only, so building without any changes
      /// hands back that same instance.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TPacketRemarkInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while `result` is shared with another owner, such as `DefaultInstance`, a prototype
      /// or an already built message, and so must not be written.
      /// </summary>
      private bool resultIsReadOnly;
      private TPacketRemarkInfo result;

      /// <summary>
      /// Copy-on-write. If `result` is shared, it is replaced by a fresh instance filled from the
      /// old one before any change. Every mutator calls this first, so shared instances are never
      /// altered.
      /// </summary>
      private TPacketRemarkInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketRemarkInfo original = result;
          result = new TPacketRemarkInfo();
          resultIsReadOnly = false;
          // `resultIsReadOnly` is cleared before this call. That makes the nested `PrepareBuilder`
          // call inside `MergeFrom` a no-op, not a recursion. Merging from `DefaultInstance`
          // returns at once, leaving the fresh empty instance.
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Delegates to the message, which always reports true.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Going through `PrepareBuilder` means whoever reaches the message through this property
      /// gets a private, writable copy.
      /// </summary>
      protected override TPacketRemarkInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the current message and points back at the shared default. No fields are reset one
      /// by one.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared again at no cost. A builder still mid-edit is copied into a
      /// new builder instead, so the two do not write into the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TPacketRemarkInfo.Descriptor; }
      }

      public override TPacketRemarkInfo DefaultInstanceForType {
        get { return TPacketRemarkInfo.DefaultInstance; }
      }

      /// <summary>
      /// Freezes `result` and marks it shared, so any later change on this builder copies it first
      /// and the returned message never changes. Calling this twice without edits in between
      /// returns the same instance.
      /// </summary>
      public override TPacketRemarkInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of this exact type takes the typed merge below. Any other message falls back to
      /// the base merge in the protobuf library.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketRemarkInfo) {
          return MergeFrom((TPacketRemarkInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Present singular fields in `other` overwrite this builder's values, repeated entries are
      /// appended, and unknown fields are merged. For example, with `Sn` "A" and one `ChlInfo`
      /// here, and `Sn` "B" plus two entries in `other`, the result has `Sn` "B" and three entries.
      /// </summary>
      public override Builder MergeFrom(TPacketRemarkInfo other) {
        // Reference comparison. The shared default has nothing set, so merging it would change
        // nothing and it is skipped without copying `result`.
        if (other == TPacketRemarkInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasGuid) {
          Guid = other.Guid;
        }
        if (other.HasRemark) {
          Remark = other.Remark;
        }
        if (other.HasSn) {
          Sn = other.Sn;
        }
        if (other.HasTestSn) {
          TestSn = other.TestSn;
        }
        if (other.HasStepName) {
          StepName = other.StepName;
        }
        if (other.HasTestName) {
          TestName = other.TestName;
        }
        if (other.HasCreator) {
          Creator = other.Creator;
        }
        if (other.HasBatteryMass) {
          BatteryMass = other.BatteryMass;
        }
        if (other.HasBatteryMassF) {
          BatteryMassF = other.BatteryMassF;
        }
        // `ChlInfo` entries are added after the existing ones and never replace them.
        if (other.chlInfo_.Count != 0) {
          result.chlInfo_.Add(other.chlInfo_);
        }
        if (other.HasESTestID) {
          ESTestID = other.ESTestID;
        }
        if (other.HasEsDevType) {
          EsDevType = other.EsDevType;
        }
        if (other.HasEsDevID) {
          EsDevID = other.EsDevID;
        }
        if (other.HasEsUnitID) {
          EsUnitID = other.EsUnitID;
        }
        if (other.HasEsChlID) {
          EsChlID = other.EsChlID;
        }
        // Folds in unknown fields carried by `other`, so data this class cannot name passes
        // through a merge.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag after tag until the input ends or an end-group tag appears. Each known tag is
      /// stored straight into `result`, and anything else is kept as an unknown field.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field appears, seeded from the existing unknown
        // fields so earlier ones are kept. It is built back into `UnknownFields` at the end.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 that comes with a field name means the input supplied the field by name.
          // The name is turned into its wire tag so the same `switch` handles both forms.
          if(tag == 0 && field_name != null) {
            // Binary search works only because the name array is kept in ordinal order. A hit
            // gives the index into the parallel tag array, for example "Sn" at index 11 maps to
            // 26.
            int field_ordinal = global::System.Array.BinarySearch(_tPacketRemarkInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketRemarkInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // A name not in the array is stored as unknown under that name, and the loop moves
              // on to the next tag.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag with no name can only be malformed input, so parsing stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as part of an enclosing group.
              // Parsing returns here and leaves the rest of the input to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Tags this message does not define, including known field numbers arriving with an
              // unexpected wire type, are kept rather than dropped.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // Each read fills the field by reference and returns whether a value was read, which
              // becomes the field's `has` flag.
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
            case 18: {
              result.hasRemark = input.ReadString(ref result.remark_);
              break;
            }
            case 26: {
              result.hasSn = input.ReadString(ref result.sn_);
              break;
            }
            case 34: {
              result.hasTestSn = input.ReadString(ref result.testSn_);
              break;
            }
            case 42: {
              result.hasStepName = input.ReadString(ref result.stepName_);
              break;
            }
            case 50: {
              result.hasTestName = input.ReadString(ref result.testName_);
              break;
            }
            case 58: {
              result.hasCreator = input.ReadString(ref result.creator_);
              break;
            }
            case 64: {
              result.hasBatteryMass = input.ReadUInt32(ref result.batteryMass_);
              break;
            }
            case 73: {
              result.hasBatteryMassF = input.ReadDouble(ref result.batteryMassF_);
              break;
            }
            case 82: {
              // Each occurrence of tag 82 adds to `ChlInfo`. Entries already in the builder stay,
              // so parsing into a non-empty builder appends.
              input.ReadMessageArray(tag, field_name, result.chlInfo_, global::SELNEVEX.TStartSingleChlInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 88: {
              result.hasESTestID = input.ReadUInt32(ref result.eSTestID_);
              break;
            }
            case 96: {
              result.hasEsDevType = input.ReadUInt32(ref result.esDevType_);
              break;
            }
            case 104: {
              result.hasEsDevID = input.ReadUInt32(ref result.esDevID_);
              break;
            }
            case 112: {
              result.hasEsUnitID = input.ReadUInt32(ref result.esUnitID_);
              break;
            }
            case 120: {
              result.hasEsChlID = input.ReadUInt32(ref result.esChlID_);
              break;
            }
          }
        }

        // Unknown fields are committed only if any were found, so a parse with none leaves
        // `UnknownFields` as it was.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// The builder's getters read `result` directly without calling `PrepareBuilder`, so reading
      /// never triggers the copy.
      /// </summary>
      public bool HasGuid {
        get { return result.hasGuid; }
      }
      public pb::ByteString Guid {
        get { return result.Guid; }
        set { SetGuid(value); }
      }
      /// <summary>
      /// Null is rejected before `PrepareBuilder` runs, so a failed call leaves a shared `result`
      /// uncopied. The same order holds in every reference-typed setter below.
      /// </summary>
      public Builder SetGuid(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets both the flag and the value to the defaults the message starts with. A
      /// cleared field is then neither written nor counted.
      /// </summary>
      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        result.guid_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasRemark {
        get { return result.hasRemark; }
      }
      public string Remark {
        get { return result.Remark; }
        set { SetRemark(value); }
      }
      /// <summary>
      /// Marks `Remark` present even when the value is "". `WriteTo` will then emit an empty
      /// string, where an unset field emits nothing.
      /// </summary>
      public Builder SetRemark(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRemark = true;
        result.remark_ = value;
        return this;
      }
      public Builder ClearRemark() {
        PrepareBuilder();
        result.hasRemark = false;
        result.remark_ = "";
        return this;
      }

      public bool HasSn {
        get { return result.hasSn; }
      }
      public string Sn {
        get { return result.Sn; }
        set { SetSn(value); }
      }
      public Builder SetSn(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSn = true;
        result.sn_ = value;
        return this;
      }
      public Builder ClearSn() {
        PrepareBuilder();
        result.hasSn = false;
        result.sn_ = "";
        return this;
      }

      public bool HasTestSn {
        get { return result.hasTestSn; }
      }
      public string TestSn {
        get { return result.TestSn; }
        set { SetTestSn(value); }
      }
      public Builder SetTestSn(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTestSn = true;
        result.testSn_ = value;
        return this;
      }
      public Builder ClearTestSn() {
        PrepareBuilder();
        result.hasTestSn = false;
        result.testSn_ = "";
        return this;
      }

      public bool HasStepName {
        get { return result.hasStepName; }
      }
      public string StepName {
        get { return result.StepName; }
        set { SetStepName(value); }
      }
      public Builder SetStepName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepName = true;
        result.stepName_ = value;
        return this;
      }
      public Builder ClearStepName() {
        PrepareBuilder();
        result.hasStepName = false;
        result.stepName_ = "";
        return this;
      }

      public bool HasTestName {
        get { return result.hasTestName; }
      }
      public string TestName {
        get { return result.TestName; }
        set { SetTestName(value); }
      }
      public Builder SetTestName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTestName = true;
        result.testName_ = value;
        return this;
      }
      public Builder ClearTestName() {
        PrepareBuilder();
        result.hasTestName = false;
        result.testName_ = "";
        return this;
      }

      public bool HasCreator {
        get { return result.hasCreator; }
      }
      public string Creator {
        get { return result.Creator; }
        set { SetCreator(value); }
      }
      public Builder SetCreator(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCreator = true;
        result.creator_ = value;
        return this;
      }
      public Builder ClearCreator() {
        PrepareBuilder();
        result.hasCreator = false;
        result.creator_ = "";
        return this;
      }

      public bool HasBatteryMass {
        get { return result.hasBatteryMass; }
      }
      [global::System.CLSCompliant(false)]
      public uint BatteryMass {
        get { return result.BatteryMass; }
        set { SetBatteryMass(value); }
      }
      /// <summary>
      /// `uint` cannot be null, so the numeric setters skip the null check and go straight to
      /// `PrepareBuilder`.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetBatteryMass(uint value) {
        PrepareBuilder();
        result.hasBatteryMass = true;
        result.batteryMass_ = value;
        return this;
      }
      public Builder ClearBatteryMass() {
        PrepareBuilder();
        result.hasBatteryMass = false;
        result.batteryMass_ = 0;
        return this;
      }

      public bool HasBatteryMassF {
        get { return result.hasBatteryMassF; }
      }
      public double BatteryMassF {
        get { return result.BatteryMassF; }
        set { SetBatteryMassF(value); }
      }
      /// <summary>
      /// Any double, including 0 or NaN, marks the field present. Only `ClearBatteryMassF` makes it
      /// absent again.
      /// </summary>
      public Builder SetBatteryMassF(double value) {
        PrepareBuilder();
        result.hasBatteryMassF = true;
        result.batteryMassF_ = value;
        return this;
      }
      public Builder ClearBatteryMassF() {
        PrepareBuilder();
        result.hasBatteryMassF = false;
        result.batteryMassF_ = 0D;
        return this;
      }

      /// <summary>
      /// Returns the writable list only after `PrepareBuilder`, so editing it never touches a
      /// shared or already built message.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TStartSingleChlInfo> ChlInfoList {
        get { return PrepareBuilder().chlInfo_; }
      }
      /// <summary>
      /// Reads the count without copying `result`, unlike `ChlInfoList`.
      /// </summary>
      public int ChlInfoCount {
        get { return result.ChlInfoCount; }
      }
      public global::SELNEVEX.TStartSingleChlInfo GetChlInfo(int index) {
        return result.GetChlInfo(index);
      }
      /// <summary>
      /// Replaces the element at `index`, which must already exist. It cannot grow the list.
      /// </summary>
      public Builder SetChlInfo(int index, global::SELNEVEX.TStartSingleChlInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chlInfo_[index] = value;
        return this;
      }
      /// <summary>
      /// The nested builder is built on the spot, so later changes to that builder do not reach the
      /// stored element.
      /// </summary>
      public Builder SetChlInfo(int index, global::SELNEVEX.TStartSingleChlInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chlInfo_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddChlInfo(global::SELNEVEX.TStartSingleChlInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chlInfo_.Add(value);
        return this;
      }
      /// <summary>
      /// The same snapshot rule applies: the element is built now, not read from the builder later.
      /// </summary>
      public Builder AddChlInfo(global::SELNEVEX.TStartSingleChlInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chlInfo_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Adds every element of `values` after the existing ones, in the order given.
      /// </summary>
      public Builder AddRangeChlInfo(scg::IEnumerable<global::SELNEVEX.TStartSingleChlInfo> values) {
        PrepareBuilder();
        result.chlInfo_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the list. The message then treats `ChlInfo` as absent, since presence for this
      /// field is just `Count &gt; 0`.
      /// </summary>
      public Builder ClearChlInfo() {
        PrepareBuilder();
        result.chlInfo_.Clear();
        return this;
      }

      public bool HasESTestID {
        get { return result.hasESTestID; }
      }
      [global::System.CLSCompliant(false)]
      public uint ESTestID {
        get { return result.ESTestID; }
        set { SetESTestID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetESTestID(uint value) {
        PrepareBuilder();
        result.hasESTestID = true;
        result.eSTestID_ = value;
        return this;
      }
      public Builder ClearESTestID() {
        PrepareBuilder();
        result.hasESTestID = false;
        result.eSTestID_ = 0;
        return this;
      }

      public bool HasEsDevType {
        get { return result.hasEsDevType; }
      }
      [global::System.CLSCompliant(false)]
      public uint EsDevType {
        get { return result.EsDevType; }
        set { SetEsDevType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetEsDevType(uint value) {
        PrepareBuilder();
        result.hasEsDevType = true;
        result.esDevType_ = value;
        return this;
      }
      public Builder ClearEsDevType() {
        PrepareBuilder();
        result.hasEsDevType = false;
        result.esDevType_ = 0;
        return this;
      }

      public bool HasEsDevID {
        get { return result.hasEsDevID; }
      }
      [global::System.CLSCompliant(false)]
      public uint EsDevID {
        get { return result.EsDevID; }
        set { SetEsDevID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetEsDevID(uint value) {
        PrepareBuilder();
        result.hasEsDevID = true;
        result.esDevID_ = value;
        return this;
      }
      public Builder ClearEsDevID() {
        PrepareBuilder();
        result.hasEsDevID = false;
        result.esDevID_ = 0;
        return this;
      }

      public bool HasEsUnitID {
        get { return result.hasEsUnitID; }
      }
      [global::System.CLSCompliant(false)]
      public uint EsUnitID {
        get { return result.EsUnitID; }
        set { SetEsUnitID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetEsUnitID(uint value) {
        PrepareBuilder();
        result.hasEsUnitID = true;
        result.esUnitID_ = value;
        return this;
      }
      public Builder ClearEsUnitID() {
        PrepareBuilder();
        result.hasEsUnitID = false;
        result.esUnitID_ = 0;
        return this;
      }

      public bool HasEsChlID {
        get { return result.hasEsChlID; }
      }
      [global::System.CLSCompliant(false)]
      public uint EsChlID {
        get { return result.EsChlID; }
        set { SetEsChlID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetEsChlID(uint value) {
        PrepareBuilder();
        result.hasEsChlID = true;
        result.esChlID_ = value;
        return this;
      }
      /// <summary>
      /// Sets `EsChlID` back to 0 and absent, the same as if it had never been set or parsed.
      /// </summary>
      public Builder ClearEsChlID() {
        PrepareBuilder();
        result.hasEsChlID = false;
        result.esChlID_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
