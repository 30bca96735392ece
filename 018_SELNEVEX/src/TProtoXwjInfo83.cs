/*
 * Holds one record of 25 protocol buffer fields: nine unsigned integers, five single floats, one
 * repeated float list and ten byte strings. Each single field pairs its value with a has flag,
 * which decides whether the field is written, sized or merged. Parsing runs through ParseFrom, a
 * fresh Builder, Builder.MergeFrom over the coded stream and BuildParsed, which freezes and
 * returns the instance the builder filled. WriteTo emits the present fields in field-number order
 * and then any unknown fields, while SerializedSize caches its byte count after the first call. A
 * Builder shares a frozen instance until the first edit and copies it only then.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {
  #region Messages

  /// <summary>
  /// Immutable once frozen: fields are assigned only by its Builder, through direct access to the
  /// private fields, before MakeReadOnly runs. The message class and its Builder share one instance
  /// during a build.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TProtoXwjInfo83 : pb::GeneratedMessage<TProtoXwjInfo83, TProtoXwjInfo83.Builder> {
    /// <summary>
    /// Private so that instances come only from the static default or from Builder.PrepareBuilder;
    /// callers obtain messages through DefaultInstance, ParseFrom or a Builder.
    /// </summary>
    private TProtoXwjInfo83() { }
    /// <summary>
    /// The empty message: every has flag is false, every byte string is ByteString.Empty and the
    /// list is empty. MakeReadOnly freezes that list, so the shared default cannot gain elements.
    /// Builders start from this instance and MergeFrom treats it as a no-op source by reference.
    /// </summary>
    private static readonly TProtoXwjInfo83 defaultInstance = new TProtoXwjInfo83().MakeReadOnly();
    /// <summary>
    /// Must stay sorted in ordinal order, because the stream parser finds names with
    /// Array.BinarySearch and StringComparer.Ordinal. Uppercase names therefore come before the
    /// lowercase ones such as "btLatestCaliWorker". Index i here pairs with index i of the tag
    /// array below.
    /// </summary>
    private static readonly string[] _tProtoXwjInfo83FieldNames = new string[] { "ChgRange", "ChlType", "CnpTime", "CurrRange", "DChgRange", "EffectiveUseOf", "FactorySN", "FactoryTime", "FirstCaliTime", "Function", "GuidNo", "GuidTime", "InnerResRange", "LatestCaliTime", "SampleRate", "SoftVersion", "TempRange", "VolRange", "XwjChannel", "XwjNo", "btLatestCaliWorker", "dwCnp", "dwKbChangeCount", "dwLatestCaliSoftWareVer", "dwLatestCaliToolingVer" };
    /// <summary>
    /// Each entry is the wire tag for the name at the same index: field number shifted left three
    /// bits, OR the wire type. For example, "ChgRange" is field 4, a float (wire type 5): 4*8+5 =
    /// 37. "XwjNo" is field 1, a varint: 1*8+0 = 8. "GuidNo" is field 11, length-delimited: 11*8+2
    /// = 90. "CurrRange" maps to 53, the unpacked form.
    /// </summary>
    private static readonly uint[] _tProtoXwjInfo83FieldTags = new uint[] { 37, 24, 202, 53, 45, 138, 106, 114, 154, 128, 90, 98, 77, 162, 80, 122, 69, 61, 16, 8, 186, 192, 144, 168, 176 };
    public static TProtoXwjInfo83 DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TProtoXwjInfo83 DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TProtoXwjInfo83 ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// Read from a static field of DevInfo83. The static constructor at the end of this class
    /// touches DevInfo83 so that this field is set up before it is used.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.Proto.DevInfo83.internal__static_SELNEVEX_TProtoXwjInfo83__Descriptor; }
    }
    
    /// <summary>
    /// Also from DevInfo83. The base class uses this table for reflective access to fields by
    /// descriptor rather than through the typed properties.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<TProtoXwjInfo83, TProtoXwjInfo83.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.Proto.DevInfo83.internal__static_SELNEVEX_TProtoXwjInfo83__FieldAccessorTable; }
    }
    
    /// <summary>
    /// Every single-valued field follows the same pattern: a field-number constant, a has flag and
    /// a backing value. The getter returns the value even when the flag is false, so an unset uint
    /// reads as 0 and callers must check HasXwjNo to tell 0 from unset.
    /// </summary>
    public const int XwjNoFieldNumber = 1;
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
    
    public const int ChlTypeFieldNumber = 3;
    private bool hasChlType;
    private uint chlType_;
    public bool HasChlType {
      get { return hasChlType; }
    }
    [global::System.CLSCompliant(false)]
    public uint ChlType {
      get { return chlType_; }
    }
    
    public const int ChgRangeFieldNumber = 4;
    private bool hasChgRange;
    private float chgRange_;
    public bool HasChgRange {
      get { return hasChgRange; }
    }
    public float ChgRange {
      get { return chgRange_; }
    }
    
    public const int DChgRangeFieldNumber = 5;
    private bool hasDChgRange;
    private float dChgRange_;
    public bool HasDChgRange {
      get { return hasDChgRange; }
    }
    public float DChgRange {
      get { return dChgRange_; }
    }
    
    public const int CurrRangeFieldNumber = 6;
    /// <summary>
    /// The only repeated field, so it has no has flag; presence means Count &gt; 0. MakeReadOnly
    /// freezes it, and only a Builder working on its own private copy adds to it.
    /// </summary>
    private pbc::PopsicleList<float> currRange_ = new pbc::PopsicleList<float>();
    /// <summary>
    /// Returns a read-only wrapper over the live list, so callers can read the elements without
    /// changing a message that may be shared.
    /// </summary>
    public scg::IList<float> CurrRangeList {
      get { return pbc::Lists.AsReadOnly(currRange_); }
    }
    public int CurrRangeCount {
      get { return currRange_.Count; }
    }
    /// <summary>
    /// Indexes the list directly, so an index outside 0..CurrRangeCount-1 throws the list's
    /// out-of-range exception. No default value is returned.
    /// </summary>
    public float GetCurrRange(int index) {
      return currRange_[index];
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
    
    public const int TempRangeFieldNumber = 8;
    private bool hasTempRange;
    private float tempRange_;
    public bool HasTempRange {
      get { return hasTempRange; }
    }
    public float TempRange {
      get { return tempRange_; }
    }
    
    public const int InnerResRangeFieldNumber = 9;
    private bool hasInnerResRange;
    private float innerResRange_;
    public bool HasInnerResRange {
      get { return hasInnerResRange; }
    }
    public float InnerResRange {
      get { return innerResRange_; }
    }
    
    public const int SampleRateFieldNumber = 10;
    private bool hasSampleRate;
    private uint sampleRate_;
    public bool HasSampleRate {
      get { return hasSampleRate; }
    }
    [global::System.CLSCompliant(false)]
    public uint SampleRate {
      get { return sampleRate_; }
    }
    
    public const int GuidNoFieldNumber = 11;
    private bool hasGuidNo;
    /// <summary>
    /// Byte-string fields start as ByteString.Empty, never null, so getters never return null.
    /// HasGuidNo is still false until a setter or the parser assigns a value.
    /// </summary>
    private pb::ByteString guidNo_ = pb::ByteString.Empty;
    public bool HasGuidNo {
      get { return hasGuidNo; }
    }
    public pb::ByteString GuidNo {
      get { return guidNo_; }
    }
    
    public const int GuidTimeFieldNumber = 12;
    private bool hasGuidTime;
    private pb::ByteString guidTime_ = pb::ByteString.Empty;
    public bool HasGuidTime {
      get { return hasGuidTime; }
    }
    public pb::ByteString GuidTime {
      get { return guidTime_; }
    }
    
    public const int FactorySNFieldNumber = 13;
    private bool hasFactorySN;
    private pb::ByteString factorySN_ = pb::ByteString.Empty;
    public bool HasFactorySN {
      get { return hasFactorySN; }
    }
    public pb::ByteString FactorySN {
      get { return factorySN_; }
    }
    
    public const int FactoryTimeFieldNumber = 14;
    private bool hasFactoryTime;
    private pb::ByteString factoryTime_ = pb::ByteString.Empty;
    public bool HasFactoryTime {
      get { return hasFactoryTime; }
    }
    public pb::ByteString FactoryTime {
      get { return factoryTime_; }
    }
    
    public const int SoftVersionFieldNumber = 15;
    private bool hasSoftVersion;
    private pb::ByteString softVersion_ = pb::ByteString.Empty;
    public bool HasSoftVersion {
      get { return hasSoftVersion; }
    }
    public pb::ByteString SoftVersion {
      get { return softVersion_; }
    }
    
    public const int FunctionFieldNumber = 16;
    private bool hasFunction;
    private uint function_;
    public bool HasFunction {
      get { return hasFunction; }
    }
    [global::System.CLSCompliant(false)]
    public uint Function {
      get { return function_; }
    }
    
    public const int EffectiveUseOfFieldNumber = 17;
    private bool hasEffectiveUseOf;
    private pb::ByteString effectiveUseOf_ = pb::ByteString.Empty;
    public bool HasEffectiveUseOf {
      get { return hasEffectiveUseOf; }
    }
    public pb::ByteString EffectiveUseOf {
      get { return effectiveUseOf_; }
    }
    
    public const int DwKbChangeCountFieldNumber = 18;
    private bool hasDwKbChangeCount;
    private uint dwKbChangeCount_;
    public bool HasDwKbChangeCount {
      get { return hasDwKbChangeCount; }
    }
    [global::System.CLSCompliant(false)]
    public uint DwKbChangeCount {
      get { return dwKbChangeCount_; }
    }
    
    public const int FirstCaliTimeFieldNumber = 19;
    private bool hasFirstCaliTime;
    private pb::ByteString firstCaliTime_ = pb::ByteString.Empty;
    public bool HasFirstCaliTime {
      get { return hasFirstCaliTime; }
    }
    public pb::ByteString FirstCaliTime {
      get { return firstCaliTime_; }
    }
    
    public const int LatestCaliTimeFieldNumber = 20;
    private bool hasLatestCaliTime;
    private pb::ByteString latestCaliTime_ = pb::ByteString.Empty;
    public bool HasLatestCaliTime {
      get { return hasLatestCaliTime; }
    }
    public pb::ByteString LatestCaliTime {
      get { return latestCaliTime_; }
    }
    
    public const int DwLatestCaliSoftWareVerFieldNumber = 21;
    private bool hasDwLatestCaliSoftWareVer;
    private uint dwLatestCaliSoftWareVer_;
    public bool HasDwLatestCaliSoftWareVer {
      get { return hasDwLatestCaliSoftWareVer; }
    }
    [global::System.CLSCompliant(false)]
    public uint DwLatestCaliSoftWareVer {
      get { return dwLatestCaliSoftWareVer_; }
    }
    
    public const int DwLatestCaliToolingVerFieldNumber = 22;
    private bool hasDwLatestCaliToolingVer;
    private uint dwLatestCaliToolingVer_;
    public bool HasDwLatestCaliToolingVer {
      get { return hasDwLatestCaliToolingVer; }
    }
    [global::System.CLSCompliant(false)]
    public uint DwLatestCaliToolingVer {
      get { return dwLatestCaliToolingVer_; }
    }
    
    public const int BtLatestCaliWorkerFieldNumber = 23;
    private bool hasBtLatestCaliWorker;
    private pb::ByteString btLatestCaliWorker_ = pb::ByteString.Empty;
    public bool HasBtLatestCaliWorker {
      get { return hasBtLatestCaliWorker; }
    }
    public pb::ByteString BtLatestCaliWorker {
      get { return btLatestCaliWorker_; }
    }
    
    public const int DwCnpFieldNumber = 24;
    private bool hasDwCnp;
    private uint dwCnp_;
    public bool HasDwCnp {
      get { return hasDwCnp; }
    }
    [global::System.CLSCompliant(false)]
    public uint DwCnp {
      get { return dwCnp_; }
    }
    
    public const int CnpTimeFieldNumber = 25;
    private bool hasCnpTime;
    private pb::ByteString cnpTime_ = pb::ByteString.Empty;
    public bool HasCnpTime {
      get { return hasCnpTime; }
    }
    public pb::ByteString CnpTime {
      get { return cnpTime_; }
    }
    
    /// <summary>
    /// Always true because no field here is required. BuildParsed and Build therefore never reject
    /// a message for missing fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Writes in field-number order, each field only when its has flag is set, or for CurrRange
    /// only when the list is non-empty. The caller owns the output stream; nothing here flushes it.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes go out, so a later SerializedSize read
      // returns the cached count without walking the fields again.
      CalcSerializedSize();
      // The index into the name array is the field's position in sorted order, not its number; for
      // example, field 1 XwjNo uses field_names[19]. Streams that write names as well as numbers
      // receive these strings.
      string[] field_names = _tProtoXwjInfo83FieldNames;
      if (hasXwjNo) {
        output.WriteUInt32(1, field_names[19], XwjNo);
      }
      if (hasXwjChannel) {
        output.WriteUInt32(2, field_names[18], XwjChannel);
      }
      if (hasChlType) {
        output.WriteUInt32(3, field_names[1], ChlType);
      }
      if (hasChgRange) {
        output.WriteFloat(4, field_names[0], ChgRange);
      }
      if (hasDChgRange) {
        output.WriteFloat(5, field_names[4], DChgRange);
      }
      // An empty list writes nothing, which matches the size calculation and what the parser
      // accepts.
      if (currRange_.Count > 0) {
        output.WriteFloatArray(6, field_names[3], currRange_);
      }
      if (hasVolRange) {
        output.WriteFloat(7, field_names[17], VolRange);
      }
      if (hasTempRange) {
        output.WriteFloat(8, field_names[16], TempRange);
      }
      if (hasInnerResRange) {
        output.WriteFloat(9, field_names[12], InnerResRange);
      }
      if (hasSampleRate) {
        output.WriteUInt32(10, field_names[14], SampleRate);
      }
      if (hasGuidNo) {
        output.WriteBytes(11, field_names[10], GuidNo);
      }
      if (hasGuidTime) {
        output.WriteBytes(12, field_names[11], GuidTime);
      }
      if (hasFactorySN) {
        output.WriteBytes(13, field_names[6], FactorySN);
      }
      if (hasFactoryTime) {
        output.WriteBytes(14, field_names[7], FactoryTime);
      }
      if (hasSoftVersion) {
        output.WriteBytes(15, field_names[15], SoftVersion);
      }
      if (hasFunction) {
        output.WriteUInt32(16, field_names[9], Function);
      }
      if (hasEffectiveUseOf) {
        output.WriteBytes(17, field_names[5], EffectiveUseOf);
      }
      if (hasDwKbChangeCount) {
        output.WriteUInt32(18, field_names[22], DwKbChangeCount);
      }
      if (hasFirstCaliTime) {
        output.WriteBytes(19, field_names[8], FirstCaliTime);
      }
      if (hasLatestCaliTime) {
        output.WriteBytes(20, field_names[13], LatestCaliTime);
      }
      if (hasDwLatestCaliSoftWareVer) {
        output.WriteUInt32(21, field_names[23], DwLatestCaliSoftWareVer);
      }
      if (hasDwLatestCaliToolingVer) {
        output.WriteUInt32(22, field_names[24], DwLatestCaliToolingVer);
      }
      if (hasBtLatestCaliWorker) {
        output.WriteBytes(23, field_names[20], BtLatestCaliWorker);
      }
      if (hasDwCnp) {
        output.WriteUInt32(24, field_names[21], DwCnp);
      }
      if (hasCnpTime) {
        output.WriteBytes(25, field_names[2], CnpTime);
      }
      // Unknown fields kept from parsing are written last, so data this class does not know
      // survives a parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means not yet computed; any value of 0 or more is a cached byte count. Nothing in this
    /// class resets it, so it reflects the fields as they were at the first computation.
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
    /// Adds up the encoded size of each present field with the CodedOutputStream size helpers, then
    /// unknown fields, then stores the total. For example, a float field costs a one-byte tag plus
    /// four bytes, so setting only ChgRange gives 5.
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
      if (hasChlType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, ChlType);
      }
      if (hasChgRange) {
        size += pb::CodedOutputStream.ComputeFloatSize(4, ChgRange);
      }
      if (hasDChgRange) {
        size += pb::CodedOutputStream.ComputeFloatSize(5, DChgRange);
      }
      {
        // Each element is written with its own one-byte tag (53) followed by four float bytes,
        // hence 4 per value plus 1 per value. Three values give 12 + 3 = 15 bytes; an empty list
        // adds 0.
        int dataSize = 0;
        dataSize = 4 * currRange_.Count;
        size += dataSize;
        size += 1 * currRange_.Count;
      }
      if (hasVolRange) {
        size += pb::CodedOutputStream.ComputeFloatSize(7, VolRange);
      }
      if (hasTempRange) {
        size += pb::CodedOutputStream.ComputeFloatSize(8, TempRange);
      }
      if (hasInnerResRange) {
        size += pb::CodedOutputStream.ComputeFloatSize(9, InnerResRange);
      }
      if (hasSampleRate) {
        size += pb::CodedOutputStream.ComputeUInt32Size(10, SampleRate);
      }
      if (hasGuidNo) {
        size += pb::CodedOutputStream.ComputeBytesSize(11, GuidNo);
      }
      if (hasGuidTime) {
        size += pb::CodedOutputStream.ComputeBytesSize(12, GuidTime);
      }
      if (hasFactorySN) {
        size += pb::CodedOutputStream.ComputeBytesSize(13, FactorySN);
      }
      if (hasFactoryTime) {
        size += pb::CodedOutputStream.ComputeBytesSize(14, FactoryTime);
      }
      if (hasSoftVersion) {
        size += pb::CodedOutputStream.ComputeBytesSize(15, SoftVersion);
      }
      if (hasFunction) {
        size += pb::CodedOutputStream.ComputeUInt32Size(16, Function);
      }
      if (hasEffectiveUseOf) {
        size += pb::CodedOutputStream.ComputeBytesSize(17, EffectiveUseOf);
      }
      if (hasDwKbChangeCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(18, DwKbChangeCount);
      }
      if (hasFirstCaliTime) {
        size += pb::CodedOutputStream.ComputeBytesSize(19, FirstCaliTime);
      }
      if (hasLatestCaliTime) {
        size += pb::CodedOutputStream.ComputeBytesSize(20, LatestCaliTime);
      }
      if (hasDwLatestCaliSoftWareVer) {
        size += pb::CodedOutputStream.ComputeUInt32Size(21, DwLatestCaliSoftWareVer);
      }
      if (hasDwLatestCaliToolingVer) {
        size += pb::CodedOutputStream.ComputeUInt32Size(22, DwLatestCaliToolingVer);
      }
      if (hasBtLatestCaliWorker) {
        size += pb::CodedOutputStream.ComputeBytesSize(23, BtLatestCaliWorker);
      }
      if (hasDwCnp) {
        size += pb::CodedOutputStream.ComputeUInt32Size(24, DwCnp);
      }
      if (hasCnpTime) {
        size += pb::CodedOutputStream.ComputeBytesSize(25, CnpTime);
      }
      // Included so the cached size matches what WriteTo emits, since WriteTo also writes the
      // unknown fields.
      size += UnknownFields.SerializedSize;
      // Cached only after the full sum, so the -1 sentinel still holds if any helper above throws.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload follows one path: new Builder, MergeFrom on the input, then
    /// BuildParsed to freeze and return the instance. Input with no known fields yields a message
    /// with all has flags false.
    /// </summary>
    public static TProtoXwjInfo83 ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    /// <summary>
    /// The extension registry is passed through to parsing of unknown fields; this message declares
    /// no extensions of its own.
    /// </summary>
    public static TProtoXwjInfo83 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoXwjInfo83 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoXwjInfo83 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoXwjInfo83 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoXwjInfo83 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Expects a varint length prefix before the message bytes, the framing used when several
    /// messages share one stream, and reads only that many bytes.
    /// </summary>
    public static TProtoXwjInfo83 ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoXwjInfo83 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoXwjInfo83 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoXwjInfo83 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezing the list is the only step needed, because the other fields have no public setters
    /// on the message. It returns this so that construction and freezing chain in one expression.
    /// </summary>
    private TProtoXwjInfo83 MakeReadOnly() {
      currRange_.MakeReadOnly();
      return this;
    }
    
    /// <summary>
    /// A new builder shares DefaultInstance and allocates its own instance only on the first edit.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Starts a builder that shares this frozen message; edits go to a copy, so this message never
    /// changes.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// Same as ToBuilder but static. The prototype becomes the builder's starting state by
    /// reference, not as a copy.
    /// </summary>
    public static Builder CreateBuilder(TProtoXwjInfo83 prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Copy-on-write: result points at a frozen, possibly shared message while resultIsReadOnly is
    /// true. Any mutating call first runs PrepareBuilder, which swaps in a private copy.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TProtoXwjInfo83, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// True while result may be shared (the default, a prototype or an already built message).
      /// False only while result is this builder's own unfrozen instance.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoXwjInfo83 result;
      
      /// <summary>
      /// No allocation here; the first setter or merge triggers the copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Internal so that only this assembly can hand in a message, which must already be frozen
      /// because it will be shared until the first edit.
      /// </summary>
      internal Builder(TProtoXwjInfo83 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Makes result private before any mutation. It allocates a new message, clears the flag and
      /// merges the old contents in, so a prototype with XwjNo = 5 yields a copy with XwjNo = 5
      /// that can then change without affecting the prototype.
      /// </summary>
      private TProtoXwjInfo83 PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoXwjInfo83 original = result;
          result = new TProtoXwjInfo83();
          // Must be cleared before MergeFrom: MergeFrom calls PrepareBuilder again, and with the
          // flag still true it would allocate and recurse without end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      /// <summary>
      /// The base builder gets the instance through this property, so any base-class edit also goes
      /// through the copy-on-write step.
      /// </summary>
      protected override TProtoXwjInfo83 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops edits by pointing back at the shared default rather than clearing fields one by one.
      /// The old instance is left as it was for anyone still holding it.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      /// <summary>
      /// A shared frozen result can be shared again cheaply. A private mutable one must be copied
      /// by merging into a new builder, or the two builders would edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::SELNEVEX.TProtoXwjInfo83.Descriptor; }
      }
      
      public override TProtoXwjInfo83 DefaultInstanceForType {
        get { return global::SELNEVEX.TProtoXwjInfo83.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes result and marks it shared, so the returned message stays unchanged. A later edit
      /// on this builder makes a new copy through PrepareBuilder. Repeated calls with no edits in
      /// between return the same instance.
      /// </summary>
      public override TProtoXwjInfo83 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// A message of this exact type takes the typed fast path. Any other message falls back to
      /// the base merge, which works through descriptors.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoXwjInfo83) {
          return MergeFrom((TProtoXwjInfo83) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Overwrites only the fields whose has flag is set on other, so unset fields there never
      /// clear values here. Scalars go through the builder setters, which keep the has flags in
      /// step.
      /// </summary>
      public override Builder MergeFrom(TProtoXwjInfo83 other) {
        // Merging the empty default changes nothing, so it returns before PrepareBuilder and a
        // shared result stays shared.
        if (other == global::SELNEVEX.TProtoXwjInfo83.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasXwjNo) {
          XwjNo = other.XwjNo;
        }
        if (other.HasXwjChannel) {
          XwjChannel = other.XwjChannel;
        }
        if (other.HasChlType) {
          ChlType = other.ChlType;
        }
        if (other.HasChgRange) {
          ChgRange = other.ChgRange;
        }
        if (other.HasDChgRange) {
          DChgRange = other.DChgRange;
        }
        // Repeated values are appended, not replaced: this [1, 2] merged with other [3] gives [1,
        // 2, 3]. Call ClearCurrRange first to replace the list.
        if (other.currRange_.Count != 0) {
          result.currRange_.Add(other.currRange_);
        }
        if (other.HasVolRange) {
          VolRange = other.VolRange;
        }
        if (other.HasTempRange) {
          TempRange = other.TempRange;
        }
        if (other.HasInnerResRange) {
          InnerResRange = other.InnerResRange;
        }
        if (other.HasSampleRate) {
          SampleRate = other.SampleRate;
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
        if (other.HasFunction) {
          Function = other.Function;
        }
        if (other.HasEffectiveUseOf) {
          EffectiveUseOf = other.EffectiveUseOf;
        }
        if (other.HasDwKbChangeCount) {
          DwKbChangeCount = other.DwKbChangeCount;
        }
        if (other.HasFirstCaliTime) {
          FirstCaliTime = other.FirstCaliTime;
        }
        if (other.HasLatestCaliTime) {
          LatestCaliTime = other.LatestCaliTime;
        }
        if (other.HasDwLatestCaliSoftWareVer) {
          DwLatestCaliSoftWareVer = other.DwLatestCaliSoftWareVer;
        }
        if (other.HasDwLatestCaliToolingVer) {
          DwLatestCaliToolingVer = other.DwLatestCaliToolingVer;
        }
        if (other.HasBtLatestCaliWorker) {
          BtLatestCaliWorker = other.BtLatestCaliWorker;
        }
        if (other.HasDwCnp) {
          DwCnp = other.DwCnp;
        }
        if (other.HasCnpTime) {
          CnpTime = other.CnpTime;
        }
        // Unknown fields from other are merged into this builder's set, so both sets of unknown
        // data are kept.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the stream ends or an end-group tag appears. Each known tag sets the
      /// matching has flag and value directly on result. Repeated tags for a single field overwrite
      /// the earlier value, and repeated CurrRange tags append.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field appears. It starts from the existing
        // UnknownFields, so earlier unknown data is kept rather than replaced.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
    string field_name;
        // ReadTag gives a tag number and, for name-aware readers, a field name; it returns false
        // at the end of input, which ends the loop normally.
        while (input.ReadTag(out tag, out field_name)) {
    // A zero tag with a name comes from a name-based input. The name is turned into its binary tag
    // with the sorted array, so the switch below serves both forms.
    if(tag == 0 && field_name != null) {
      int field_ordinal = global::System.Array.BinarySearch(_tProtoXwjInfo83FieldNames, field_name, global::System.StringComparer.Ordinal);
      // A hit gives the tag at the same index: the name "XwjChannel" becomes 16 and is handled as
      // field 2.
      if(field_ordinal >= 0)
        tag = _tProtoXwjInfo83FieldTags[field_ordinal];
      else {
        if (unknownFields == null) {
          unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
        }
        // A name this message does not know is stored as an unknown field, and the loop moves on
        // without reaching the switch.
        ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
        continue;
      }
    }
          // The case labels are wire tags, not field numbers. For example, 8 is field 1 as a
          // varint and 202 is field 25 as bytes.
          switch (tag) {
            // A real tag of zero never names a field, so the input is rejected rather than
            // skipped.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group. The unknown
              // fields gathered so far are saved before the early return, just as they are at
              // normal end of input.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // A tag that matches no case, including a known field number with an unexpected wire
              // type, goes to the unknown fields and is not dropped.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The read returns whether a value was read, and that result becomes the has flag.
              // The value is written straight into the private field through ref.
              result.hasXwjNo = input.ReadUInt32(ref result.xwjNo_);
              break;
            }
            case 16: {
              result.hasXwjChannel = input.ReadUInt32(ref result.xwjChannel_);
              break;
            }
            case 24: {
              result.hasChlType = input.ReadUInt32(ref result.chlType_);
              break;
            }
            // Field 4 as a float: 4*8 + 5 (the 32-bit wire type) = 37. Fields 5, 7, 8 and 9 follow
            // the same rule to give 45, 61, 69 and 77.
            case 37: {
              result.hasChgRange = input.ReadFloat(ref result.chgRange_);
              break;
            }
            case 45: {
              result.hasDChgRange = input.ReadFloat(ref result.dChgRange_);
              break;
            }
            // 53 is the unpacked form (6*8+5) and 50 the packed, length-delimited form (6*8+2).
            // Both are accepted, and ReadFloatArray uses the tag to choose how to read, appending
            // to the list either way.
            case 53:
            case 50: {
              input.ReadFloatArray(tag, field_name, result.currRange_);
              break;
            }
            case 61: {
              result.hasVolRange = input.ReadFloat(ref result.volRange_);
              break;
            }
            case 69: {
              result.hasTempRange = input.ReadFloat(ref result.tempRange_);
              break;
            }
            case 77: {
              result.hasInnerResRange = input.ReadFloat(ref result.innerResRange_);
              break;
            }
            case 80: {
              result.hasSampleRate = input.ReadUInt32(ref result.sampleRate_);
              break;
            }
            // Byte fields use wire type 2: 11*8+2 = 90. The read replaces any earlier value for
            // the same field.
            case 90: {
              result.hasGuidNo = input.ReadBytes(ref result.guidNo_);
              break;
            }
            case 98: {
              result.hasGuidTime = input.ReadBytes(ref result.guidTime_);
              break;
            }
            case 106: {
              result.hasFactorySN = input.ReadBytes(ref result.factorySN_);
              break;
            }
            case 114: {
              result.hasFactoryTime = input.ReadBytes(ref result.factoryTime_);
              break;
            }
            case 122: {
              result.hasSoftVersion = input.ReadBytes(ref result.softVersion_);
              break;
            }
            // Field 16 as a varint: 16*8 = 128, the first tag too large for one varint byte, so
            // from here on each tag takes two bytes on the wire.
            case 128: {
              result.hasFunction = input.ReadUInt32(ref result.function_);
              break;
            }
            case 138: {
              result.hasEffectiveUseOf = input.ReadBytes(ref result.effectiveUseOf_);
              break;
            }
            case 144: {
              result.hasDwKbChangeCount = input.ReadUInt32(ref result.dwKbChangeCount_);
              break;
            }
            case 154: {
              result.hasFirstCaliTime = input.ReadBytes(ref result.firstCaliTime_);
              break;
            }
            case 162: {
              result.hasLatestCaliTime = input.ReadBytes(ref result.latestCaliTime_);
              break;
            }
            case 168: {
              result.hasDwLatestCaliSoftWareVer = input.ReadUInt32(ref result.dwLatestCaliSoftWareVer_);
              break;
            }
            case 176: {
              result.hasDwLatestCaliToolingVer = input.ReadUInt32(ref result.dwLatestCaliToolingVer_);
              break;
            }
            case 186: {
              result.hasBtLatestCaliWorker = input.ReadBytes(ref result.btLatestCaliWorker_);
              break;
            }
            case 192: {
              result.hasDwCnp = input.ReadUInt32(ref result.dwCnp_);
              break;
            }
            case 202: {
              result.hasCnpTime = input.ReadBytes(ref result.cnpTime_);
              break;
            }
          }
        }
        
        // Publishes the gathered unknown fields only if some were found, so a clean parse leaves
        // the existing set alone.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      /// <summary>
      /// Reads result directly without PrepareBuilder, so a read never forces a copy; it may be
      /// reading a shared prototype.
      /// </summary>
      public bool HasXwjNo {
        get { return result.hasXwjNo; }
      }
      [global::System.CLSCompliant(false)]
      public uint XwjNo {
        get { return result.XwjNo; }
        set { SetXwjNo(value); }
      }
      /// <summary>
      /// Every setter runs PrepareBuilder first, then sets the has flag and the value together so
      /// they cannot disagree. It returns the builder for chaining.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetXwjNo(uint value) {
        PrepareBuilder();
        result.hasXwjNo = true;
        result.xwjNo_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets the has flag and puts back the default 0, so a later write omits the field
      /// and a later read returns 0.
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
      
      public bool HasChlType {
        get { return result.hasChlType; }
      }
      [global::System.CLSCompliant(false)]
      public uint ChlType {
        get { return result.ChlType; }
        set { SetChlType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChlType(uint value) {
        PrepareBuilder();
        result.hasChlType = true;
        result.chlType_ = value;
        return this;
      }
      public Builder ClearChlType() {
        PrepareBuilder();
        result.hasChlType = false;
        result.chlType_ = 0;
        return this;
      }
      
      public bool HasChgRange {
        get { return result.hasChgRange; }
      }
      public float ChgRange {
        get { return result.ChgRange; }
        set { SetChgRange(value); }
      }
      /// <summary>
      /// Any float is stored as given, including NaN or infinity; no range is checked here.
      /// </summary>
      public Builder SetChgRange(float value) {
        PrepareBuilder();
        result.hasChgRange = true;
        result.chgRange_ = value;
        return this;
      }
      public Builder ClearChgRange() {
        PrepareBuilder();
        result.hasChgRange = false;
        // Reset to 0F to match the default instance, so a cleared field and a never-set field look
        // the same.
        result.chgRange_ = 0F;
        return this;
      }
      
      public bool HasDChgRange {
        get { return result.hasDChgRange; }
      }
      public float DChgRange {
        get { return result.DChgRange; }
        set { SetDChgRange(value); }
      }
      public Builder SetDChgRange(float value) {
        PrepareBuilder();
        result.hasDChgRange = true;
        result.dChgRange_ = value;
        return this;
      }
      public Builder ClearDChgRange() {
        PrepareBuilder();
        result.hasDChgRange = false;
        result.dChgRange_ = 0F;
        return this;
      }
      
      /// <summary>
      /// Copies first, then returns the live list of the private instance. Edits through this
      /// reference go straight into the message being built until BuildPartial freezes it.
      /// </summary>
      public pbc::IPopsicleList<float> CurrRangeList {
        get { return PrepareBuilder().currRange_; }
      }
      /// <summary>
      /// Reads without copying, like the other builder getters, so counting never forces a copy of
      /// a shared message.
      /// </summary>
      public int CurrRangeCount {
        get { return result.CurrRangeCount; }
      }
      public float GetCurrRange(int index) {
        return result.GetCurrRange(index);
      }
      /// <summary>
      /// Replaces one existing element; the index must be below CurrRangeCount or the list throws.
      /// It never grows the list.
      /// </summary>
      public Builder SetCurrRange(int index, float value) {
        PrepareBuilder();
        result.currRange_[index] = value;
        return this;
      }
      public Builder AddCurrRange(float value) {
        PrepareBuilder();
        result.currRange_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends every value from the sequence in order; it does not replace the list. An empty
      /// sequence leaves it unchanged.
      /// </summary>
      public Builder AddRangeCurrRange(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.currRange_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only the private copy made by PrepareBuilder; a shared prototype keeps its
      /// elements.
      /// </summary>
      public Builder ClearCurrRange() {
        PrepareBuilder();
        result.currRange_.Clear();
        return this;
      }
      
      public bool HasVolRange {
        get { return result.hasVolRange; }
      }
      public float VolRange {
        get { return result.VolRange; }
        set { SetVolRange(value); }
      }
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
      
      public bool HasTempRange {
        get { return result.hasTempRange; }
      }
      public float TempRange {
        get { return result.TempRange; }
        set { SetTempRange(value); }
      }
      public Builder SetTempRange(float value) {
        PrepareBuilder();
        result.hasTempRange = true;
        result.tempRange_ = value;
        return this;
      }
      public Builder ClearTempRange() {
        PrepareBuilder();
        result.hasTempRange = false;
        result.tempRange_ = 0F;
        return this;
      }
      
      public bool HasInnerResRange {
        get { return result.hasInnerResRange; }
      }
      public float InnerResRange {
        get { return result.InnerResRange; }
        set { SetInnerResRange(value); }
      }
      public Builder SetInnerResRange(float value) {
        PrepareBuilder();
        result.hasInnerResRange = true;
        result.innerResRange_ = value;
        return this;
      }
      public Builder ClearInnerResRange() {
        PrepareBuilder();
        result.hasInnerResRange = false;
        result.innerResRange_ = 0F;
        return this;
      }
      
      public bool HasSampleRate {
        get { return result.hasSampleRate; }
      }
      [global::System.CLSCompliant(false)]
      public uint SampleRate {
        get { return result.SampleRate; }
        set { SetSampleRate(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSampleRate(uint value) {
        PrepareBuilder();
        result.hasSampleRate = true;
        result.sampleRate_ = value;
        return this;
      }
      public Builder ClearSampleRate() {
        PrepareBuilder();
        result.hasSampleRate = false;
        result.sampleRate_ = 0;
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
      /// A null value throws before PrepareBuilder, so a rejected call leaves the builder
      /// unchanged. To remove a value, use ClearGuidNo; passing ByteString.Empty instead still
      /// marks the field as present.
      /// </summary>
      public Builder SetGuidNo(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuidNo = true;
        result.guidNo_ = value;
        return this;
      }
      /// <summary>
      /// Puts back ByteString.Empty rather than null, keeping the rule that byte-string getters
      /// never return null.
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
      /// Same pattern as the other uint fields; its wire tag of 128 is the first that needs two
      /// bytes.
      /// </summary>
      public bool HasFunction {
        get { return result.hasFunction; }
      }
      [global::System.CLSCompliant(false)]
      public uint Function {
        get { return result.Function; }
        set { SetFunction(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFunction(uint value) {
        PrepareBuilder();
        result.hasFunction = true;
        result.function_ = value;
        return this;
      }
      public Builder ClearFunction() {
        PrepareBuilder();
        result.hasFunction = false;
        result.function_ = 0;
        return this;
      }
      
      public bool HasEffectiveUseOf {
        get { return result.hasEffectiveUseOf; }
      }
      public pb::ByteString EffectiveUseOf {
        get { return result.EffectiveUseOf; }
        set { SetEffectiveUseOf(value); }
      }
      public Builder SetEffectiveUseOf(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasEffectiveUseOf = true;
        result.effectiveUseOf_ = value;
        return this;
      }
      public Builder ClearEffectiveUseOf() {
        PrepareBuilder();
        result.hasEffectiveUseOf = false;
        result.effectiveUseOf_ = pb::ByteString.Empty;
        return this;
      }
      
      public bool HasDwKbChangeCount {
        get { return result.hasDwKbChangeCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint DwKbChangeCount {
        get { return result.DwKbChangeCount; }
        set { SetDwKbChangeCount(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetDwKbChangeCount(uint value) {
        PrepareBuilder();
        result.hasDwKbChangeCount = true;
        result.dwKbChangeCount_ = value;
        return this;
      }
      public Builder ClearDwKbChangeCount() {
        PrepareBuilder();
        result.hasDwKbChangeCount = false;
        result.dwKbChangeCount_ = 0;
        return this;
      }
      
      public bool HasFirstCaliTime {
        get { return result.hasFirstCaliTime; }
      }
      public pb::ByteString FirstCaliTime {
        get { return result.FirstCaliTime; }
        set { SetFirstCaliTime(value); }
      }
      /// <summary>
      /// The null check comes first, as in every byte-string setter here, so a rejected call does
      /// not copy a shared message.
      /// </summary>
      public Builder SetFirstCaliTime(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFirstCaliTime = true;
        result.firstCaliTime_ = value;
        return this;
      }
      public Builder ClearFirstCaliTime() {
        PrepareBuilder();
        result.hasFirstCaliTime = false;
        result.firstCaliTime_ = pb::ByteString.Empty;
        return this;
      }
      
      public bool HasLatestCaliTime {
        get { return result.hasLatestCaliTime; }
      }
      public pb::ByteString LatestCaliTime {
        get { return result.LatestCaliTime; }
        set { SetLatestCaliTime(value); }
      }
      public Builder SetLatestCaliTime(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLatestCaliTime = true;
        result.latestCaliTime_ = value;
        return this;
      }
      public Builder ClearLatestCaliTime() {
        PrepareBuilder();
        result.hasLatestCaliTime = false;
        result.latestCaliTime_ = pb::ByteString.Empty;
        return this;
      }
      
      public bool HasDwLatestCaliSoftWareVer {
        get { return result.hasDwLatestCaliSoftWareVer; }
      }
      [global::System.CLSCompliant(false)]
      public uint DwLatestCaliSoftWareVer {
        get { return result.DwLatestCaliSoftWareVer; }
        set { SetDwLatestCaliSoftWareVer(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetDwLatestCaliSoftWareVer(uint value) {
        PrepareBuilder();
        result.hasDwLatestCaliSoftWareVer = true;
        result.dwLatestCaliSoftWareVer_ = value;
        return this;
      }
      public Builder ClearDwLatestCaliSoftWareVer() {
        PrepareBuilder();
        result.hasDwLatestCaliSoftWareVer = false;
        result.dwLatestCaliSoftWareVer_ = 0;
        return this;
      }
      
      public bool HasDwLatestCaliToolingVer {
        get { return result.hasDwLatestCaliToolingVer; }
      }
      [global::System.CLSCompliant(false)]
      public uint DwLatestCaliToolingVer {
        get { return result.DwLatestCaliToolingVer; }
        set { SetDwLatestCaliToolingVer(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetDwLatestCaliToolingVer(uint value) {
        PrepareBuilder();
        result.hasDwLatestCaliToolingVer = true;
        result.dwLatestCaliToolingVer_ = value;
        return this;
      }
      public Builder ClearDwLatestCaliToolingVer() {
        PrepareBuilder();
        result.hasDwLatestCaliToolingVer = false;
        result.dwLatestCaliToolingVer_ = 0;
        return this;
      }
      
      public bool HasBtLatestCaliWorker {
        get { return result.hasBtLatestCaliWorker; }
      }
      public pb::ByteString BtLatestCaliWorker {
        get { return result.BtLatestCaliWorker; }
        set { SetBtLatestCaliWorker(value); }
      }
      /// <summary>
      /// Stores the ByteString reference as given; no copy is made here.
      /// </summary>
      public Builder SetBtLatestCaliWorker(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBtLatestCaliWorker = true;
        result.btLatestCaliWorker_ = value;
        return this;
      }
      public Builder ClearBtLatestCaliWorker() {
        PrepareBuilder();
        result.hasBtLatestCaliWorker = false;
        result.btLatestCaliWorker_ = pb::ByteString.Empty;
        return this;
      }
      
      public bool HasDwCnp {
        get { return result.hasDwCnp; }
      }
      [global::System.CLSCompliant(false)]
      public uint DwCnp {
        get { return result.DwCnp; }
        set { SetDwCnp(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetDwCnp(uint value) {
        PrepareBuilder();
        result.hasDwCnp = true;
        result.dwCnp_ = value;
        return this;
      }
      public Builder ClearDwCnp() {
        PrepareBuilder();
        result.hasDwCnp = false;
        result.dwCnp_ = 0;
        return this;
      }
      
      public bool HasCnpTime {
        get { return result.hasCnpTime; }
      }
      public pb::ByteString CnpTime {
        get { return result.CnpTime; }
        set { SetCnpTime(value); }
      }
      /// <summary>
      /// The last field: setting it makes WriteTo emit tag 202 and adds its size in
      /// CalcSerializedSize.
      /// </summary>
      public Builder SetCnpTime(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCnpTime = true;
        result.cnpTime_ = value;
        return this;
      }
      /// <summary>
      /// Same reset as the other byte-string fields; after it HasCnpTime is false and CnpTime
      /// returns ByteString.Empty.
      /// </summary>
      public Builder ClearCnpTime() {
        PrepareBuilder();
        result.hasCnpTime = false;
        result.cnpTime_ = pb::ByteString.Empty;
        return this;
      }
    }
    /// <summary>
    /// Reading DevInfo83.Descriptor runs that class's static initialization before any member of
    /// this type is used, so Descriptor and InternalFieldAccessors see their values set. The
    /// comparison result is discarded; only the access matters.
    /// </summary>
    static TProtoXwjInfo83() {
      object.ReferenceEquals(global::SELNEVEX.Proto.DevInfo83.Descriptor, null);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
