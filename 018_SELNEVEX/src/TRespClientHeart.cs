/*
 * Holds one message of eighteen numbered fields (an unsigned Counter, several int32 status, disk
 * and memory figures, two strings, and three repeated lists of TNoDfDev and TNoDfChl messages) and
 * converts it to and from the protocol buffer wire format through the Google.ProtocolBuffers
 * library. A built message is read-only: the nested Builder makes its changes on a private copy,
 * created on the first change by PrepareBuilder, and BuildPartial freezes the lists and hands that
 * copy out. Parsing runs ParseFrom, then a new Builder, then MergeFrom reading tag by tag, then
 * BuildParsed. Serializing runs WriteTo, which first fills the cached size. Each scalar carries a
 * has-flag, and only flagged scalars and non-empty lists are written.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {
  #region Messages
  /// <summary>
  /// Read-only message type; its values are set only through the nested Builder or by parsing, and
  /// its getters read fields that never change after BuildPartial.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TRespClientHeart : pb::GeneratedMessage<TRespClientHeart, TRespClientHeart.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty instance with frozen lists, built in the static constructor; new Builders and
    /// Builder.Clear point at it until the first change forces a copy.
    /// </summary>
    private static readonly TRespClientHeart defaultInstance;
    /// <summary>
    /// Sorted in ordinal order because MergeFrom looks names up with Array.BinarySearch; the index
    /// is not the field number, e.g. DiskStatus (field 2) sits at index 4.
    /// </summary>
    private static readonly string[] _tRespClientHeartFieldNames;
    /// <summary>
    /// Parallel to the names array: the tag at each index belongs to the name at that index, e.g.
    /// index 1 is DbRoot, field 6, length-delimited, so (6 &lt;&lt; 3) | 2 = 50.
    /// </summary>
    private static readonly uint[] _tRespClientHeartFieldTags;
    
    public const int CounterFieldNumber = 1;
    /// <summary>
    /// Each scalar pairs a has-flag with its value; the flag, not the value, decides whether
    /// WriteTo and CalcSerializedSize include it, so a field explicitly set to 0 is still written
    /// while an unset one is not.
    /// </summary>
    private bool hasCounter;
    private uint counter_;
    public const int DiskStatusFieldNumber = 2;
    private bool hasDiskStatus;
    private int diskStatus_;
    public const int MemoryStatusFieldNumber = 3;
    private bool hasMemoryStatus;
    private int memoryStatus_;
    public const int MysqlStatusFieldNumber = 4;
    private bool hasMysqlStatus;
    private int mysqlStatus_;
    public const int ThreadStatusFieldNumber = 5;
    private bool hasThreadStatus;
    private int threadStatus_;
    public const int DbRootFieldNumber = 6;
    private bool hasDbRoot;
    /// <summary>
    /// Starts as "" so the getter never returns null when the field is unset; SetDbRoot refuses
    /// null, and ClearDbRoot restores "".
    /// </summary>
    private string dbRoot_ = "";
    public const int DbRootTotalDiskFieldNumber = 7;
    private bool hasDbRootTotalDisk;
    private int dbRootTotalDisk_;
    public const int DbRootFreeDiskFieldNumber = 8;
    private bool hasDbRootFreeDisk;
    private int dbRootFreeDisk_;
    public const int NdcRootFieldNumber = 9;
    private bool hasNdcRoot;
    private string ndcRoot_ = "";
    public const int NdcRootTotalDiskFieldNumber = 10;
    private bool hasNdcRootTotalDisk;
    private int ndcRootTotalDisk_;
    public const int NdcRootFreeDiskFieldNumber = 11;
    private bool hasNdcRootFreeDisk;
    private int ndcRootFreeDisk_;
    public const int NoDfDevsFieldNumber = 12;
    /// <summary>
    /// Repeated fields have no has-flag; a list counts as present when Count &gt; 0. Each instance
    /// owns its lists, and MakeReadOnly freezes them once the instance is built.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TNoDfDev> noDfDevs_ = new pbc::PopsicleList<global::SELNEVEX.TNoDfDev>();
    public const int NoDfChlsFieldNumber = 13;
    private pbc::PopsicleList<global::SELNEVEX.TNoDfChl> noDfChls_ = new pbc::PopsicleList<global::SELNEVEX.TNoDfChl>();
    public const int HaveDfDevsFieldNumber = 14;
    /// <summary>
    /// Uses the same element type, TNoDfDev, as NoDfDevs but is a separate list under field 14.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TNoDfDev> haveDfDevs_ = new pbc::PopsicleList<global::SELNEVEX.TNoDfDev>();
    public const int MemoryTotalFieldNumber = 15;
    private bool hasMemoryTotal;
    private int memoryTotal_;
    public const int MemoryFreeFieldNumber = 16;
    private bool hasMemoryFree;
    private int memoryFree_;
    public const int VirMemoryTotalFieldNumber = 17;
    private bool hasVirMemoryTotal;
    private int virMemoryTotal_;
    public const int VirMemoryFreeFieldNumber = 18;
    private bool hasVirMemoryFree;
    private int virMemoryFree_;
    /// <summary>
    /// -1 means "not yet measured"; CalcSerializedSize stores the total here and returns it on
    /// later calls without recounting.
    /// </summary>
    private int memoizedSerializedSize = -1;
    
    /// <summary>
    /// Private, so new instances come only from the static constructor and from
    /// Builder.PrepareBuilder.
    /// </summary>
    private TRespClientHeart() { }
    public static TRespClientHeart DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TRespClientHeart DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TRespClientHeart ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// The descriptor and the accessor table below are held by HeartClient, not by this class.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.HeartClient.internal__static_SELNEVEX_TRespClientHeart__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TRespClientHeart, TRespClientHeart.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.HeartClient.internal__static_SELNEVEX_TRespClientHeart__FieldAccessorTable; }
    }
    
    /// <summary>
    /// Counter returns 0 whether it was never set or was set to 0; HasCounter is the only way to
    /// tell those apart, and the same holds for every Has/value pair below.
    /// </summary>
    public bool HasCounter {
      get { return hasCounter; }
    }
    /// <summary>
    /// Marked not CLS-compliant because the value is a uint, which some .NET languages cannot
    /// consume.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint Counter {
      get { return counter_; }
    }
    
    public bool HasDiskStatus {
      get { return hasDiskStatus; }
    }
    public int DiskStatus {
      get { return diskStatus_; }
    }
    
    public bool HasMemoryStatus {
      get { return hasMemoryStatus; }
    }
    public int MemoryStatus {
      get { return memoryStatus_; }
    }
    
    public bool HasMysqlStatus {
      get { return hasMysqlStatus; }
    }
    public int MysqlStatus {
      get { return mysqlStatus_; }
    }
    
    public bool HasThreadStatus {
      get { return hasThreadStatus; }
    }
    public int ThreadStatus {
      get { return threadStatus_; }
    }
    
    public bool HasDbRoot {
      get { return hasDbRoot; }
    }
    public string DbRoot {
      get { return dbRoot_; }
    }
    
    public bool HasDbRootTotalDisk {
      get { return hasDbRootTotalDisk; }
    }
    public int DbRootTotalDisk {
      get { return dbRootTotalDisk_; }
    }
    
    public bool HasDbRootFreeDisk {
      get { return hasDbRootFreeDisk; }
    }
    public int DbRootFreeDisk {
      get { return dbRootFreeDisk_; }
    }
    
    public bool HasNdcRoot {
      get { return hasNdcRoot; }
    }
    public string NdcRoot {
      get { return ndcRoot_; }
    }
    
    public bool HasNdcRootTotalDisk {
      get { return hasNdcRootTotalDisk; }
    }
    public int NdcRootTotalDisk {
      get { return ndcRootTotalDisk_; }
    }
    
    public bool HasNdcRootFreeDisk {
      get { return hasNdcRootFreeDisk; }
    }
    public int NdcRootFreeDisk {
      get { return ndcRootFreeDisk_; }
    }
    
    /// <summary>
    /// On a built message this list was frozen by MakeReadOnly, so contents change only through a
    /// Builder; GetNoDfDevs with an index outside 0..Count-1 throws from the list indexer.
    /// </summary>
    public scg::IList<global::SELNEVEX.TNoDfDev> NoDfDevsList {
      get { return noDfDevs_; }
    }
    public int NoDfDevsCount {
      get { return noDfDevs_.Count; }
    }
    public global::SELNEVEX.TNoDfDev GetNoDfDevs(int index) {
      return noDfDevs_[index];
    }
    
    public scg::IList<global::SELNEVEX.TNoDfChl> NoDfChlsList {
      get { return noDfChls_; }
    }
    public int NoDfChlsCount {
      get { return noDfChls_.Count; }
    }
    public global::SELNEVEX.TNoDfChl GetNoDfChls(int index) {
      return noDfChls_[index];
    }
    
    public scg::IList<global::SELNEVEX.TNoDfDev> HaveDfDevsList {
      get { return haveDfDevs_; }
    }
    public int HaveDfDevsCount {
      get { return haveDfDevs_.Count; }
    }
    public global::SELNEVEX.TNoDfDev GetHaveDfDevs(int index) {
      return haveDfDevs_[index];
    }
    
    public bool HasMemoryTotal {
      get { return hasMemoryTotal; }
    }
    public int MemoryTotal {
      get { return memoryTotal_; }
    }
    
    public bool HasMemoryFree {
      get { return hasMemoryFree; }
    }
    public int MemoryFree {
      get { return memoryFree_; }
    }
    
    public bool HasVirMemoryTotal {
      get { return hasVirMemoryTotal; }
    }
    public int VirMemoryTotal {
      get { return virMemoryTotal_; }
    }
    
    public bool HasVirMemoryFree {
      get { return hasVirMemoryFree; }
    }
    public int VirMemoryFree {
      get { return virMemoryFree_; }
    }
    
    /// <summary>
    /// Returns true whatever is set, so a message with no fields at all is accepted when built or
    /// parsed; nested TNoDfDev and TNoDfChl elements are not checked here.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Writes flagged scalars and non-empty lists in field-number order 1 to 18, then any unknown
    /// fields kept from parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing, so a later SerializedSize read returns the
      // stored total without another pass.
      CalcSerializedSize();
      // The name passed with each field is taken from the sorted names array, so the index differs
      // from the field number (field 6, DbRoot, uses index 1).
      string[] field_names = _tRespClientHeartFieldNames;
      if (hasCounter) {
        output.WriteUInt32(1, field_names[0], Counter);
      }
      if (hasDiskStatus) {
        output.WriteInt32(2, field_names[4], DiskStatus);
      }
      if (hasMemoryStatus) {
        output.WriteInt32(3, field_names[7], MemoryStatus);
      }
      if (hasMysqlStatus) {
        output.WriteInt32(4, field_names[9], MysqlStatus);
      }
      if (hasThreadStatus) {
        output.WriteInt32(5, field_names[15], ThreadStatus);
      }
      if (hasDbRoot) {
        output.WriteString(6, field_names[1], DbRoot);
      }
      if (hasDbRootTotalDisk) {
        output.WriteInt32(7, field_names[3], DbRootTotalDisk);
      }
      if (hasDbRootFreeDisk) {
        output.WriteInt32(8, field_names[2], DbRootFreeDisk);
      }
      if (hasNdcRoot) {
        output.WriteString(9, field_names[10], NdcRoot);
      }
      if (hasNdcRootTotalDisk) {
        output.WriteInt32(10, field_names[12], NdcRootTotalDisk);
      }
      if (hasNdcRootFreeDisk) {
        output.WriteInt32(11, field_names[11], NdcRootFreeDisk);
      }
      // Each element is written as its own field-12 entry; an empty list writes nothing.
      if (noDfDevs_.Count > 0) {
        output.WriteMessageArray(12, field_names[14], noDfDevs_);
      }
      if (noDfChls_.Count > 0) {
        output.WriteMessageArray(13, field_names[13], noDfChls_);
      }
      if (haveDfDevs_.Count > 0) {
        output.WriteMessageArray(14, field_names[5], haveDfDevs_);
      }
      if (hasMemoryTotal) {
        output.WriteInt32(15, field_names[8], MemoryTotal);
      }
      if (hasMemoryFree) {
        output.WriteInt32(16, field_names[6], MemoryFree);
      }
      if (hasVirMemoryTotal) {
        output.WriteInt32(17, field_names[17], VirMemoryTotal);
      }
      if (hasVirMemoryFree) {
        output.WriteInt32(18, field_names[16], VirMemoryFree);
      }
      // Unknown fields gathered during parsing are written last, so data this type does not
      // recognise survives a parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// Returns the cached total when present; otherwise computes it once and stores it.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Sums tag-plus-value bytes for each present field. Builder copies a message before any change
    /// once the message has been handed out, so a measured total does not go stale.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasCounter) {
        // Example: Counter = 300 takes a 1-byte tag (8) plus a 2-byte varint (0xAC 0x02), adding
        // 3.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Counter);
      }
      if (hasDiskStatus) {
        // A negative int32 is sign-extended to a 10-byte varint, so DiskStatus = -1 adds 11 bytes,
        // while DiskStatus = 5 adds 2.
        size += pb::CodedOutputStream.ComputeInt32Size(2, DiskStatus);
      }
      if (hasMemoryStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, MemoryStatus);
      }
      if (hasMysqlStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, MysqlStatus);
      }
      if (hasThreadStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, ThreadStatus);
      }
      if (hasDbRoot) {
        // Example: DbRoot = "abc" adds 1 tag byte (50), 1 length byte and 3 UTF-8 bytes, which is
        // 5.
        size += pb::CodedOutputStream.ComputeStringSize(6, DbRoot);
      }
      if (hasDbRootTotalDisk) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, DbRootTotalDisk);
      }
      if (hasDbRootFreeDisk) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, DbRootFreeDisk);
      }
      if (hasNdcRoot) {
        size += pb::CodedOutputStream.ComputeStringSize(9, NdcRoot);
      }
      if (hasNdcRootTotalDisk) {
        size += pb::CodedOutputStream.ComputeInt32Size(10, NdcRootTotalDisk);
      }
      if (hasNdcRootFreeDisk) {
        size += pb::CodedOutputStream.ComputeInt32Size(11, NdcRootFreeDisk);
      }
      // Each element adds tag, length prefix and body; an element whose body is 5 bytes adds 1 + 1
      // + 5 = 7.
      foreach (global::SELNEVEX.TNoDfDev element in NoDfDevsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, element);
      }
      foreach (global::SELNEVEX.TNoDfChl element in NoDfChlsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(13, element);
      }
      foreach (global::SELNEVEX.TNoDfDev element in HaveDfDevsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(14, element);
      }
      if (hasMemoryTotal) {
        size += pb::CodedOutputStream.ComputeInt32Size(15, MemoryTotal);
      }
      if (hasMemoryFree) {
        size += pb::CodedOutputStream.ComputeInt32Size(16, MemoryFree);
      }
      if (hasVirMemoryTotal) {
        size += pb::CodedOutputStream.ComputeInt32Size(17, VirMemoryTotal);
      }
      if (hasVirMemoryFree) {
        size += pb::CodedOutputStream.ComputeInt32Size(18, VirMemoryFree);
      }
      // Counts unknown fields as well, matching what WriteTo emits at the end.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload starts from a fresh Builder, merges the whole input and freezes the
    /// result; input that the reader rejects, or that holds tag 0, throws
    /// InvalidProtocolBufferException.
    /// </summary>
    public static TRespClientHeart ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespClientHeart ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespClientHeart ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespClientHeart ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespClientHeart ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespClientHeart ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Delimited forms first read a varint length and then only that many bytes, so several
    /// messages can follow one another on the same stream.
    /// </summary>
    public static TRespClientHeart ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
    }
    public static TRespClientHeart ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespClientHeart ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespClientHeart ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes all three lists so later Add or set calls on them fail; scalars are already
    /// protected because this class exposes only getters.
    /// </summary>
    private TRespClientHeart MakeReadOnly() {
      noDfDevs_.MakeReadOnly();
      noDfChls_.MakeReadOnly();
      haveDfDevs_.MakeReadOnly();
      return this;
    }
    
    /// <summary>
    /// A fresh Builder starts on DefaultInstance and copies nothing until the first change.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The Builder shares this instance until a change, when PrepareBuilder makes a private copy,
    /// so the message itself is never altered.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TRespClientHeart prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// defaultInstance is created first because Builder and MergeFrom compare against it.
    /// </summary>
    static TRespClientHeart() {
      defaultInstance = new TRespClientHeart().MakeReadOnly();
      // Order must stay sorted for the BinarySearch in MergeFrom, and the tags array must follow
      // the same order.
      _tRespClientHeartFieldNames = new string[] { "Counter", "DbRoot", "DbRootFreeDisk", "DbRootTotalDisk", "DiskStatus", "HaveDfDevs", "MemoryFree", "MemoryStatus", "MemoryTotal", "MysqlStatus", "NdcRoot", "NdcRootFreeDisk", "NdcRootTotalDisk", "NoDfChls", "NoDfDevs", "ThreadStatus", "VirMemoryFree", "VirMemoryTotal" };
      _tRespClientHeartFieldTags = new uint[] { 8, 50, 64, 56, 16, 114, 128, 24, 120, 32, 74, 88, 80, 106, 98, 40, 144, 136 };
      // Reads HeartClient.Descriptor only so that HeartClient's static setup has run before any
      // descriptor is needed; the comparison result is discarded.
      object.ReferenceEquals(global::SELNEVEX.HeartClient.Descriptor, null);
    }
    
    /// <summary>
    /// Mutable companion that gathers field values on its own TRespClientHeart and returns it as a
    /// frozen message from BuildPartial.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TRespClientHeart, Builder> {
      /// <summary>
      /// True while result may be shared with others (DefaultInstance, a prototype, or an already
      /// built message); any change must first copy it.
      /// </summary>
      private bool resultIsReadOnly;
      /// <summary>
      /// The message being filled; after BuildPartial it is the returned object, so later edits
      /// land on a new copy.
      /// </summary>
      private TRespClientHeart result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      
      internal Builder(TRespClientHeart cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write step that every mutator calls first. If result is shared, it creates a new
      /// instance and merges the old values into it, so the shared object is left unchanged.
      /// </summary>
      private TRespClientHeart PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespClientHeart original = result;
          result = new TRespClientHeart();
          // Cleared before MergeFrom because MergeFrom calls PrepareBuilder and the setters; with
          // the flag still true the copy step would start again on every call.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TRespClientHeart MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Points back at the shared empty instance without allocating; an earlier result already
      /// handed out stays as it was.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by both Builders because each copies before changing it;
      /// otherwise the values are merged into a new Builder so the two do not share a mutable
      /// instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::SELNEVEX.TRespClientHeart.Descriptor; }
      }
      
      public override TRespClientHeart DefaultInstanceForType {
        get { return global::SELNEVEX.TRespClientHeart.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes and returns result; with no changes since the last build it returns the same
      /// instance again, e.g. a fresh Builder's BuildPartial returns DefaultInstance itself.
      /// </summary>
      public override TRespClientHeart BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of this exact type take the field-by-field path below; any other IMessage goes to
      /// the library's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespClientHeart) {
          return MergeFrom((TRespClientHeart) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Set scalars in other overwrite this Builder's values, unset ones leave them alone, and
      /// lists are appended rather than replaced: merging lists of 2 and 3 elements gives 5.
      /// </summary>
      public override Builder MergeFrom(TRespClientHeart other) {
        // Merging the empty default changes nothing, so the copy from PrepareBuilder is skipped.
        if (other == global::SELNEVEX.TRespClientHeart.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCounter) {
          Counter = other.Counter;
        }
        if (other.HasDiskStatus) {
          DiskStatus = other.DiskStatus;
        }
        if (other.HasMemoryStatus) {
          MemoryStatus = other.MemoryStatus;
        }
        if (other.HasMysqlStatus) {
          MysqlStatus = other.MysqlStatus;
        }
        if (other.HasThreadStatus) {
          ThreadStatus = other.ThreadStatus;
        }
        if (other.HasDbRoot) {
          DbRoot = other.DbRoot;
        }
        if (other.HasDbRootTotalDisk) {
          DbRootTotalDisk = other.DbRootTotalDisk;
        }
        if (other.HasDbRootFreeDisk) {
          DbRootFreeDisk = other.DbRootFreeDisk;
        }
        if (other.HasNdcRoot) {
          NdcRoot = other.NdcRoot;
        }
        if (other.HasNdcRootTotalDisk) {
          NdcRootTotalDisk = other.NdcRootTotalDisk;
        }
        if (other.HasNdcRootFreeDisk) {
          NdcRootFreeDisk = other.NdcRootFreeDisk;
        }
        // Appends other's elements after any already in result; duplicates are kept.
        if (other.noDfDevs_.Count != 0) {
          result.noDfDevs_.Add(other.noDfDevs_);
        }
        if (other.noDfChls_.Count != 0) {
          result.noDfChls_.Add(other.noDfChls_);
        }
        if (other.haveDfDevs_.Count != 0) {
          result.haveDfDevs_.Add(other.haveDfDevs_);
        }
        if (other.HasMemoryTotal) {
          MemoryTotal = other.MemoryTotal;
        }
        if (other.HasMemoryFree) {
          MemoryFree = other.MemoryFree;
        }
        if (other.HasVirMemoryTotal) {
          VirMemoryTotal = other.VirMemoryTotal;
        }
        if (other.HasVirMemoryFree) {
          VirMemoryFree = other.VirMemoryFree;
        }
        // Unknown fields from other are combined with those already held instead of replacing
        // them.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      /// <summary>
      /// Uses the empty registry, so no extensions are recognised while reading.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, writing known fields straight
      /// into result; PrepareBuilder runs first so those writes hit a private copy.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field appears, and seeded from the current
        // UnknownFields so earlier unknowns are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a field name comes from readers that identify fields by name; the name
          // is turned into the tag the switch expects.
          if(tag == 0 && field_name != null) {
            // Ordinal comparison matches the ordinal order of the names array; a miss returns a
            // negative number, sending the field to the unknown set.
            int field_ordinal = global::System.Array.BinarySearch(_tRespClientHeartFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespClientHeartFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              // The unknown named field is already consumed, so the loop moves to the next tag
              // without entering the switch.
              continue;
            }
          }
          switch (tag) {
            // Tag 0 with no name is not a valid field tag and aborts the whole parse with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside another
              // message; unknown fields gathered so far are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any tag not listed below, including a known field number sent with another wire
              // type, is kept as an unknown field.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The read result becomes the has-flag, and a field seen twice keeps its last value;
              // the same holds for each scalar case below.
              result.hasCounter = input.ReadUInt32(ref result.counter_);
              break;
            }
            case 16: {
              result.hasDiskStatus = input.ReadInt32(ref result.diskStatus_);
              break;
            }
            case 24: {
              result.hasMemoryStatus = input.ReadInt32(ref result.memoryStatus_);
              break;
            }
            case 32: {
              result.hasMysqlStatus = input.ReadInt32(ref result.mysqlStatus_);
              break;
            }
            case 40: {
              result.hasThreadStatus = input.ReadInt32(ref result.threadStatus_);
              break;
            }
            case 50: {
              // Strings arrive length-delimited under tag 50 = (6 << 3) | 2; tag 74 below is
              // NdcRoot, field 9, on the same rule.
              result.hasDbRoot = input.ReadString(ref result.dbRoot_);
              break;
            }
            case 56: {
              result.hasDbRootTotalDisk = input.ReadInt32(ref result.dbRootTotalDisk_);
              break;
            }
            case 64: {
              result.hasDbRootFreeDisk = input.ReadInt32(ref result.dbRootFreeDisk_);
              break;
            }
            case 74: {
              result.hasNdcRoot = input.ReadString(ref result.ndcRoot_);
              break;
            }
            case 80: {
              result.hasNdcRootTotalDisk = input.ReadInt32(ref result.ndcRootTotalDisk_);
              break;
            }
            case 88: {
              result.hasNdcRootFreeDisk = input.ReadInt32(ref result.ndcRootFreeDisk_);
              break;
            }
            case 98: {
              // Appends each parsed element to the existing list, so parsing into a Builder that
              // already holds elements keeps them in front.
              input.ReadMessageArray(tag, field_name, result.noDfDevs_, global::SELNEVEX.TNoDfDev.DefaultInstance, extensionRegistry);
              break;
            }
            case 106: {
              input.ReadMessageArray(tag, field_name, result.noDfChls_, global::SELNEVEX.TNoDfChl.DefaultInstance, extensionRegistry);
              break;
            }
            case 114: {
              input.ReadMessageArray(tag, field_name, result.haveDfDevs_, global::SELNEVEX.TNoDfDev.DefaultInstance, extensionRegistry);
              break;
            }
            case 120: {
              result.hasMemoryTotal = input.ReadInt32(ref result.memoryTotal_);
              break;
            }
            case 128: {
              // Fields 16 and above still fit a 2-byte tag: (16 << 3) | 0 = 128, the same value
              // the names table maps MemoryFree to.
              result.hasMemoryFree = input.ReadInt32(ref result.memoryFree_);
              break;
            }
            case 136: {
              result.hasVirMemoryTotal = input.ReadInt32(ref result.virMemoryTotal_);
              break;
            }
            case 144: {
              result.hasVirMemoryFree = input.ReadInt32(ref result.virMemoryFree_);
              break;
            }
          }
        }
        
        // Stores gathered unknown fields when the input simply ends, matching the end-group return
        // above.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      /// <summary>
      /// Builder getters read result directly, so looking at a value never forces a copy.
      /// </summary>
      public bool HasCounter {
        get { return result.hasCounter; }
      }
      [global::System.CLSCompliant(false)]
      public uint Counter {
        get { return result.Counter; }
        set { SetCounter(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCounter(uint value) {
        PrepareBuilder();
        result.hasCounter = true;
        result.counter_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets both the flag and the value to 0, so WriteTo then omits the field.
      /// </summary>
      public Builder ClearCounter() {
        PrepareBuilder();
        result.hasCounter = false;
        result.counter_ = 0;
        return this;
      }
      
      public bool HasDiskStatus {
        get { return result.hasDiskStatus; }
      }
      public int DiskStatus {
        get { return result.DiskStatus; }
        set { SetDiskStatus(value); }
      }
      /// <summary>
      /// Same set pattern as Counter: copy if shared, raise the has-flag, store the value, return
      /// this for chaining.
      /// </summary>
      public Builder SetDiskStatus(int value) {
        PrepareBuilder();
        result.hasDiskStatus = true;
        result.diskStatus_ = value;
        return this;
      }
      /// <summary>
      /// After this, HasDiskStatus is false and DiskStatus reads 0.
      /// </summary>
      public Builder ClearDiskStatus() {
        PrepareBuilder();
        result.hasDiskStatus = false;
        result.diskStatus_ = 0;
        return this;
      }
      
      public bool HasMemoryStatus {
        get { return result.hasMemoryStatus; }
      }
      public int MemoryStatus {
        get { return result.MemoryStatus; }
        set { SetMemoryStatus(value); }
      }
      public Builder SetMemoryStatus(int value) {
        PrepareBuilder();
        result.hasMemoryStatus = true;
        result.memoryStatus_ = value;
        return this;
      }
      public Builder ClearMemoryStatus() {
        PrepareBuilder();
        result.hasMemoryStatus = false;
        result.memoryStatus_ = 0;
        return this;
      }
      
      public bool HasMysqlStatus {
        get { return result.hasMysqlStatus; }
      }
      public int MysqlStatus {
        get { return result.MysqlStatus; }
        set { SetMysqlStatus(value); }
      }
      public Builder SetMysqlStatus(int value) {
        PrepareBuilder();
        result.hasMysqlStatus = true;
        result.mysqlStatus_ = value;
        return this;
      }
      public Builder ClearMysqlStatus() {
        PrepareBuilder();
        result.hasMysqlStatus = false;
        result.mysqlStatus_ = 0;
        return this;
      }
      
      public bool HasThreadStatus {
        get { return result.hasThreadStatus; }
      }
      public int ThreadStatus {
        get { return result.ThreadStatus; }
        set { SetThreadStatus(value); }
      }
      public Builder SetThreadStatus(int value) {
        PrepareBuilder();
        result.hasThreadStatus = true;
        result.threadStatus_ = value;
        return this;
      }
      public Builder ClearThreadStatus() {
        PrepareBuilder();
        result.hasThreadStatus = false;
        result.threadStatus_ = 0;
        return this;
      }
      
      public bool HasDbRoot {
        get { return result.hasDbRoot; }
      }
      public string DbRoot {
        get { return result.DbRoot; }
        set { SetDbRoot(value); }
      }
      public Builder SetDbRoot(string value) {
        // The null check runs before PrepareBuilder, so a rejected null leaves the Builder
        // unchanged and makes no copy.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDbRoot = true;
        result.dbRoot_ = value;
        return this;
      }
      public Builder ClearDbRoot() {
        PrepareBuilder();
        result.hasDbRoot = false;
        // Restores "" rather than null, matching the field's starting value.
        result.dbRoot_ = "";
        return this;
      }
      
      public bool HasDbRootTotalDisk {
        get { return result.hasDbRootTotalDisk; }
      }
      public int DbRootTotalDisk {
        get { return result.DbRootTotalDisk; }
        set { SetDbRootTotalDisk(value); }
      }
      public Builder SetDbRootTotalDisk(int value) {
        PrepareBuilder();
        result.hasDbRootTotalDisk = true;
        result.dbRootTotalDisk_ = value;
        return this;
      }
      public Builder ClearDbRootTotalDisk() {
        PrepareBuilder();
        result.hasDbRootTotalDisk = false;
        result.dbRootTotalDisk_ = 0;
        return this;
      }
      
      public bool HasDbRootFreeDisk {
        get { return result.hasDbRootFreeDisk; }
      }
      public int DbRootFreeDisk {
        get { return result.DbRootFreeDisk; }
        set { SetDbRootFreeDisk(value); }
      }
      public Builder SetDbRootFreeDisk(int value) {
        PrepareBuilder();
        result.hasDbRootFreeDisk = true;
        result.dbRootFreeDisk_ = value;
        return this;
      }
      public Builder ClearDbRootFreeDisk() {
        PrepareBuilder();
        result.hasDbRootFreeDisk = false;
        result.dbRootFreeDisk_ = 0;
        return this;
      }
      
      public bool HasNdcRoot {
        get { return result.hasNdcRoot; }
      }
      public string NdcRoot {
        get { return result.NdcRoot; }
        set { SetNdcRoot(value); }
      }
      public Builder SetNdcRoot(string value) {
        // Same null rule as SetDbRoot: the value must be non-null, and an empty string is allowed
        // and marks the field present.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasNdcRoot = true;
        result.ndcRoot_ = value;
        return this;
      }
      public Builder ClearNdcRoot() {
        PrepareBuilder();
        result.hasNdcRoot = false;
        result.ndcRoot_ = "";
        return this;
      }
      
      public bool HasNdcRootTotalDisk {
        get { return result.hasNdcRootTotalDisk; }
      }
      public int NdcRootTotalDisk {
        get { return result.NdcRootTotalDisk; }
        set { SetNdcRootTotalDisk(value); }
      }
      public Builder SetNdcRootTotalDisk(int value) {
        PrepareBuilder();
        result.hasNdcRootTotalDisk = true;
        result.ndcRootTotalDisk_ = value;
        return this;
      }
      public Builder ClearNdcRootTotalDisk() {
        PrepareBuilder();
        result.hasNdcRootTotalDisk = false;
        result.ndcRootTotalDisk_ = 0;
        return this;
      }
      
      public bool HasNdcRootFreeDisk {
        get { return result.hasNdcRootFreeDisk; }
      }
      public int NdcRootFreeDisk {
        get { return result.NdcRootFreeDisk; }
        set { SetNdcRootFreeDisk(value); }
      }
      public Builder SetNdcRootFreeDisk(int value) {
        PrepareBuilder();
        result.hasNdcRootFreeDisk = true;
        result.ndcRootFreeDisk_ = value;
        return this;
      }
      public Builder ClearNdcRootFreeDisk() {
        PrepareBuilder();
        result.hasNdcRootFreeDisk = false;
        result.ndcRootFreeDisk_ = 0;
        return this;
      }
      
      /// <summary>
      /// Calls PrepareBuilder even for reading, because the caller gets the live list and may
      /// change it; holding that list after BuildPartial means holding a frozen one.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TNoDfDev> NoDfDevsList {
        get { return PrepareBuilder().noDfDevs_; }
      }
      /// <summary>
      /// Reads result without copying, unlike the list accessor above.
      /// </summary>
      public int NoDfDevsCount {
        get { return result.NoDfDevsCount; }
      }
      public global::SELNEVEX.TNoDfDev GetNoDfDevs(int index) {
        return result.GetNoDfDevs(index);
      }
      /// <summary>
      /// Replaces an existing element; index must already be within 0..Count-1, as this does not
      /// extend the list.
      /// </summary>
      public Builder SetNoDfDevs(int index, global::SELNEVEX.TNoDfDev value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.noDfDevs_[index] = value;
        return this;
      }
      /// <summary>
      /// Builds the given builder at call time, so later changes to builderForValue do not reach
      /// this list.
      /// </summary>
      public Builder SetNoDfDevs(int index, global::SELNEVEX.TNoDfDev.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.noDfDevs_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddNoDfDevs(global::SELNEVEX.TNoDfDev value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.noDfDevs_.Add(value);
        return this;
      }
      public Builder AddNoDfDevs(global::SELNEVEX.TNoDfDev.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.noDfDevs_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends every element of values in order, without a null check on values here.
      /// </summary>
      public Builder AddRangeNoDfDevs(scg::IEnumerable<global::SELNEVEX.TNoDfDev> values) {
        PrepareBuilder();
        result.noDfDevs_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this Builder's private copy; messages built earlier keep their frozen lists.
      /// </summary>
      public Builder ClearNoDfDevs() {
        PrepareBuilder();
        result.noDfDevs_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::SELNEVEX.TNoDfChl> NoDfChlsList {
        get { return PrepareBuilder().noDfChls_; }
      }
      public int NoDfChlsCount {
        get { return result.NoDfChlsCount; }
      }
      public global::SELNEVEX.TNoDfChl GetNoDfChls(int index) {
        return result.GetNoDfChls(index);
      }
      /// <summary>
      /// Same replace-at-index rule as SetNoDfDevs, applied to the TNoDfChl list.
      /// </summary>
      public Builder SetNoDfChls(int index, global::SELNEVEX.TNoDfChl value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.noDfChls_[index] = value;
        return this;
      }
      public Builder SetNoDfChls(int index, global::SELNEVEX.TNoDfChl.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.noDfChls_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddNoDfChls(global::SELNEVEX.TNoDfChl value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.noDfChls_.Add(value);
        return this;
      }
      public Builder AddNoDfChls(global::SELNEVEX.TNoDfChl.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.noDfChls_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends in order after the elements already present, like AddRangeNoDfDevs.
      /// </summary>
      public Builder AddRangeNoDfChls(scg::IEnumerable<global::SELNEVEX.TNoDfChl> values) {
        PrepareBuilder();
        result.noDfChls_.Add(values);
        return this;
      }
      public Builder ClearNoDfChls() {
        PrepareBuilder();
        result.noDfChls_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::SELNEVEX.TNoDfDev> HaveDfDevsList {
        // Like NoDfDevsList, forces the private copy because the live list is returned.
        get { return PrepareBuilder().haveDfDevs_; }
      }
      public int HaveDfDevsCount {
        get { return result.HaveDfDevsCount; }
      }
      public global::SELNEVEX.TNoDfDev GetHaveDfDevs(int index) {
        return result.GetHaveDfDevs(index);
      }
      public Builder SetHaveDfDevs(int index, global::SELNEVEX.TNoDfDev value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.haveDfDevs_[index] = value;
        return this;
      }
      public Builder SetHaveDfDevs(int index, global::SELNEVEX.TNoDfDev.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.haveDfDevs_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Adds to the field-14 list only; NoDfDevs, which has the same element type, is not touched.
      /// </summary>
      public Builder AddHaveDfDevs(global::SELNEVEX.TNoDfDev value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.haveDfDevs_.Add(value);
        return this;
      }
      public Builder AddHaveDfDevs(global::SELNEVEX.TNoDfDev.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.haveDfDevs_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeHaveDfDevs(scg::IEnumerable<global::SELNEVEX.TNoDfDev> values) {
        PrepareBuilder();
        result.haveDfDevs_.Add(values);
        return this;
      }
      /// <summary>
      /// Clears only HaveDfDevs, after which WriteTo emits no field-14 entries.
      /// </summary>
      public Builder ClearHaveDfDevs() {
        PrepareBuilder();
        result.haveDfDevs_.Clear();
        return this;
      }
      
      public bool HasMemoryTotal {
        get { return result.hasMemoryTotal; }
      }
      public int MemoryTotal {
        get { return result.MemoryTotal; }
        set { SetMemoryTotal(value); }
      }
      /// <summary>
      /// Sets field 15 and its has-flag, so WriteTo emits it even when the value is 0.
      /// </summary>
      public Builder SetMemoryTotal(int value) {
        PrepareBuilder();
        result.hasMemoryTotal = true;
        result.memoryTotal_ = value;
        return this;
      }
      public Builder ClearMemoryTotal() {
        PrepareBuilder();
        result.hasMemoryTotal = false;
        result.memoryTotal_ = 0;
        return this;
      }
      
      public bool HasMemoryFree {
        get { return result.hasMemoryFree; }
      }
      public int MemoryFree {
        get { return result.MemoryFree; }
        set { SetMemoryFree(value); }
      }
      /// <summary>
      /// Field 16 is written under tag 128, which takes 2 bytes, so a value of 0 still adds 3 bytes
      /// to the size.
      /// </summary>
      public Builder SetMemoryFree(int value) {
        PrepareBuilder();
        result.hasMemoryFree = true;
        result.memoryFree_ = value;
        return this;
      }
      public Builder ClearMemoryFree() {
        PrepareBuilder();
        result.hasMemoryFree = false;
        result.memoryFree_ = 0;
        return this;
      }
      
      public bool HasVirMemoryTotal {
        get { return result.hasVirMemoryTotal; }
      }
      public int VirMemoryTotal {
        get { return result.VirMemoryTotal; }
        set { SetVirMemoryTotal(value); }
      }
      /// <summary>
      /// Same set pattern; a negative value is legal and costs 10 value bytes on the wire.
      /// </summary>
      public Builder SetVirMemoryTotal(int value) {
        PrepareBuilder();
        result.hasVirMemoryTotal = true;
        result.virMemoryTotal_ = value;
        return this;
      }
      public Builder ClearVirMemoryTotal() {
        PrepareBuilder();
        result.hasVirMemoryTotal = false;
        result.virMemoryTotal_ = 0;
        return this;
      }
      
      public bool HasVirMemoryFree {
        get { return result.hasVirMemoryFree; }
      }
      public int VirMemoryFree {
        get { return result.VirMemoryFree; }
        set { SetVirMemoryFree(value); }
      }
      /// <summary>
      /// Last setter in field order; field 18 uses tag 144 = (18 &lt;&lt; 3) | 0.
      /// </summary>
      public Builder SetVirMemoryFree(int value) {
        PrepareBuilder();
        result.hasVirMemoryFree = true;
        result.virMemoryFree_ = value;
        return this;
      }
      /// <summary>
      /// Resets field 18 to unset and 0; once built, the message omits it entirely.
      /// </summary>
      public Builder ClearVirMemoryFree() {
        PrepareBuilder();
        result.hasVirMemoryFree = false;
        result.virMemoryFree_ = 0;
        return this;
      }
    }
  }
  
  #endregion
  
  #region Extensions

  #endregion
  
}
