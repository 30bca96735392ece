/*
 * Defines the TCANSerachResult message and a static holder for the device-info message
 * descriptors. TCANSerachResult holds an optional index, an optional total count and a repeated
 * list of unsigned IDs, and can be read and written in protocol buffer wire format. Every
 * ParseFrom overload creates a new Builder, whose MergeFrom fills a private result, and then hands
 * that result back through BuildParsed. The Builder copies before it changes anything it may
 * share, so DefaultInstance and messages already built stay unchanged. Descriptors and field
 * accessor tables are read from static fields, which a static constructor fills before they are
 * first used.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {
  /// <summary>
  /// Immutable message with two optional uint fields (index, IDAllCounts) and one repeated uint
  /// field (IDValue); all changes go through the nested Builder.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TCANSerachResult : pb::GeneratedMessage<TCANSerachResult, TCANSerachResult.Builder>, ProtoInterface {
    private TCANSerachResult() { }
    /// <summary>
    /// Frozen empty instance, shared by every new or cleared Builder until that Builder first
    /// writes a field.
    /// </summary>
    private static readonly TCANSerachResult defaultInstance = new TCANSerachResult().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order, where capitals sort before lowercase, because MergeFrom looks names
    /// up with Array.BinarySearch; "index" is therefore last.
    /// </summary>
    private static readonly string[] _tCANSerachResultFieldNames = new string[] { "IDAllCounts", "IDValue", "index" };
    /// <summary>
    /// Parallel to the name array; each tag is (field number &lt;&lt; 3) | wire type, e.g.
    /// IDAllCounts is field 2 varint, so (2 &lt;&lt; 3) | 0 = 16.
    /// </summary>
    private static readonly uint[] _tCANSerachResultFieldTags = new uint[] { 16, 24, 8 };
    public static TCANSerachResult DefaultInstance {
      get { return defaultInstance; }
    }

    public override TCANSerachResult DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TCANSerachResult ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // The descriptor is stored on GetBmsSearch, not on GetDevInfo below; the static constructor
      // at the end of this class forces it to be loaded.
      get { return global::SELNEVEX.GetBmsSearch.internal__static_SELNEVEX_TCANSerachResult__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TCANSerachResult, TCANSerachResult.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.GetBmsSearch.internal__static_SELNEVEX_TCANSerachResult__FieldAccessorTable; }
    }

    public const int IndexFieldNumber = 1;
    /// <summary>
    /// Separates an unset field from one explicitly set to 0, so a zero index is still written when
    /// its flag is true.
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

    public const int IDAllCountsFieldNumber = 2;
    private bool hasIDAllCounts;
    private uint iDAllCounts_;
    public bool HasIDAllCounts {
      get { return hasIDAllCounts; }
    }
    [global::System.CLSCompliant(false)]
    public uint IDAllCounts {
      get { return iDAllCounts_; }
    }

    public const int IDValueFieldNumber = 3;
    /// <summary>
    /// Mutable until MakeReadOnly freezes it; only the Builder adds to it.
    /// </summary>
    private pbc::PopsicleList<uint> iDValue_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> IDValueList {
      // Callers get a read-only view, so a built message's IDs can't be changed through this
      // property.
      get { return pbc::Lists.AsReadOnly(iDValue_); }
    }
    public int IDValueCount {
      get { return iDValue_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetIDValue(int index) {
      return iDValue_[index];
    }

    public override bool IsInitialized {
      get {
        // No field is checked here, so a message with no fields set still counts as initialized.
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _tCANSerachResultFieldNames;
      if (hasIndex) {
        // field_names[2] is "index" because the name array is in sorted order, not field-number
        // order.
        output.WriteUInt32(1, field_names[2], Index);
      }
      if (hasIDAllCounts) {
        output.WriteUInt32(2, field_names[0], IDAllCounts);
      }
      // An empty list writes nothing at all for field 3.
      if (iDValue_.Count > 0) {
        output.WriteUInt32Array(3, field_names[1], iDValue_);
      }
      // Fields that were read but not recognised are written back after the known ones, so they
      // survive a round trip.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means the size hasn't been computed; after the first calculation the stored value is
    /// returned without another count.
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
    /// Example: Index = 300 costs 1 tag byte plus 2 varint bytes = 3; IDValue [1, 200] costs 1 + 2
    /// data bytes plus 1 tag byte each = 5; so the total is 8 with no unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Index);
      }
      if (hasIDAllCounts) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, IDAllCounts);
      }
      {
        int dataSize = 0;
        foreach (uint element in IDValueList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Each element carries its own one-byte tag (24 fits in one byte), matching the unpacked
        // form that WriteTo emits.
        size += 1 * iDValue_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload starts from an empty Builder, so no state carries over between parses.
    /// </summary>
    public static TCANSerachResult ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TCANSerachResult ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TCANSerachResult ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TCANSerachResult ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TCANSerachResult ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TCANSerachResult ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TCANSerachResult ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TCANSerachResult ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TCANSerachResult ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TCANSerachResult ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes the ID list so later attempts to add to it through this instance fail; called once,
    /// when a Builder hands its result out.
    /// </summary>
    private TCANSerachResult MakeReadOnly() {
      iDValue_.MakeReadOnly();
      return this;
    }
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TCANSerachResult prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Copy-on-write builder: it keeps a result that may be shared and copies it the first time a
    /// field is changed.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TCANSerachResult, Builder> {
      /// <summary>
      /// True while result is DefaultInstance, a prototype or an already built message, none of
      /// which may be changed in place.
      /// </summary>
      private bool resultIsReadOnly;
      private TCANSerachResult result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TCANSerachResult cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Swaps a shared result for a fresh instance and copies the old values into it via
      /// MergeFrom; every mutator calls this first.
      /// </summary>
      private TCANSerachResult PrepareBuilder() {
        if (resultIsReadOnly) {
          TCANSerachResult original = result;
          result = new TCANSerachResult();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TCANSerachResult MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Goes back to the shared default without allocating; the next write copies again.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by both builders; a private one must be copied so the two
      /// don't change each other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::SELNEVEX.TCANSerachResult.Descriptor; }
      }
      
      public override TCANSerachResult DefaultInstanceForType {
        get { return global::SELNEVEX.TCANSerachResult.DefaultInstance; }
      }
      
      /// <summary>
      /// Marks the result read-only before returning it, so any later change through this Builder
      /// works on a fresh copy instead.
      /// </summary>
      public override TCANSerachResult BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TCANSerachResult) {
          return MergeFrom((TCANSerachResult) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TCANSerachResult other) {
        // A reference check against the empty default skips needless copying; a different but
        // empty instance still goes through the steps below.
        if (other == global::SELNEVEX.TCANSerachResult.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasIndex) {
          Index = other.Index;
        }
        if (other.HasIDAllCounts) {
          IDAllCounts = other.IDAllCounts;
        }
        if (other.iDValue_.Count != 0) {
          // Repeated values are appended, not replaced: merging [1] into [2] gives [2, 1].
          result.iDValue_.Add(other.iDValue_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the stream ends or an end-group tag appears, storing known fields in
      /// result and everything else in an unknown-field set created only when needed.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from a name-based input; the name is mapped to its
          // numeric tag, and unknown names are stored without being looked at.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tCANSerachResultFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tCANSerachResultFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 is never a valid field tag on the wire, so it aborts the parse.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Stops at the end of an enclosing group and leaves the rest of the stream for the
              // caller.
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
              result.hasIndex = input.ReadUInt32(ref result.index_);
              break;
            }
            case 16: {
              result.hasIDAllCounts = input.ReadUInt32(ref result.iDAllCounts_);
              break;
            }
            case 24:
            // 26 is field 3 with wire type 2, the packed form; both forms add to the same list.
            case 26: {
              input.ReadUInt32Array(tag, field_name, result.iDValue_);
              break;
            }
          }
        }
        
        // Unknown fields are assigned once at the end, merged with any that were already present.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      public bool HasIndex {
        get { return result.hasIndex; }
      }
      [global::System.CLSCompliant(false)]
      public uint Index {
        get { return result.Index; }
        set { SetIndex(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetIndex(uint value) {
        PrepareBuilder();
        result.hasIndex = true;
        result.index_ = value;
        return this;
      }
      public Builder ClearIndex() {
        PrepareBuilder();
        result.hasIndex = false;
        result.index_ = 0U;
        return this;
      }
      
      public bool HasIDAllCounts {
        get { return result.hasIDAllCounts; }
      }
      [global::System.CLSCompliant(false)]
      public uint IDAllCounts {
        get { return result.IDAllCounts; }
        set { SetIDAllCounts(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetIDAllCounts(uint value) {
        PrepareBuilder();
        result.hasIDAllCounts = true;
        result.iDAllCounts_ = value;
        return this;
      }
      public Builder ClearIDAllCounts() {
        PrepareBuilder();
        result.hasIDAllCounts = false;
        result.iDAllCounts_ = 0U;
        return this;
      }
      
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> IDValueList {
        // Calls PrepareBuilder so the returned list is the private copy, which is safe to change
        // directly.
        get { return PrepareBuilder().iDValue_; }
      }
      public int IDValueCount {
        get { return result.IDValueCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetIDValue(int index) {
        return result.GetIDValue(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetIDValue(int index, uint value) {
        PrepareBuilder();
        // An index outside 0..IDValueCount-1 fails in the list itself; nothing is added.
        result.iDValue_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddIDValue(uint value) {
        PrepareBuilder();
        result.iDValue_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeIDValue(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.iDValue_.Add(values);
        return this;
      }
      public Builder ClearIDValue() {
        PrepareBuilder();
        result.iDValue_.Clear();
        return this;
      }
    }
    /// <summary>
    /// Reading GetBmsSearch.Descriptor runs that class's static setup, which fills the descriptor
    /// and accessor fields used above.
    /// </summary>
    static TCANSerachResult() {
      object.ReferenceEquals(global::SELNEVEX.GetBmsSearch.Descriptor, null);
    }
  }

  /// <summary>
  /// Builds and keeps the file descriptor for the device-info request and response messages and
  /// their field accessor tables.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class GetDevInfo {
    #region Extension registration
    /// <summary>
    /// Has no extensions of its own to add, but is still called while the registry is built below.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketGetDeviceInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketGetDeviceInfo, global::SELNEVEX.TPacketGetDeviceInfo.Builder> internal__static_SELNEVEX_TPacketGetDeviceInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespGetDeviceInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespGetDeviceInfo, global::SELNEVEX.TRespGetDeviceInfo.Builder> internal__static_SELNEVEX_TRespGetDeviceInfo__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Decodes the embedded descriptor bytes and builds them against three dependency descriptors,
    /// which must already be available.
    /// </summary>
    static GetDevInfo() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChBHZXREZXZJbmZvLnByb3RvEgdCVFNQTFVTGg1EZXZJbmZvLnByb3RvGg9E",
            "ZXZJbmZvODMucHJvdG8aFENobExvY2tSZXF1ZXN0LnByb3RvIhYKFFRQYWNr",
            "ZXRHZXREZXZpY2VJbmZvIoECChJUUmVzcEdldERldmljZUluZm8SMAoKRGV2",
            "aWNlSW5mbxgBIAEoCzIQLkJUU1BMVVMuRGV2SW5mb1IKRGV2aWNlSW5mbxIO",
            "CgJJUBgCIAEoDFICSVASGAoHVmVyc2lvbhgDIAEoBVIHVmVyc2lvbhIWCgZS",
            "ZW1hcmsYBCABKAlSBlJlbWFyaxI2CgxEZXZpY2VJbmZvODMYBSABKAsyEi5C",
            "VFNQTFVTLkRldkluZm84M1IMRGV2aWNlSW5mbzgzEj8KCUxvY2tlZENobBgG",
            "IAMoCzIhLkJUU1BMVVMuVFByb3RvQ2hsTG9ja1JlcHVlc3RJdGVtUglMb2Nr",
            "ZWRDaGxiBnByb3RvMw=="));
      // Called back once the descriptor is built; stores it and sets up per-message descriptors by
      // their position in the file.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_SELNEVEX_TPacketGetDeviceInfo__Descriptor = Descriptor.MessageTypes[0];
        internal__static_SELNEVEX_TPacketGetDeviceInfo__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketGetDeviceInfo, global::SELNEVEX.TPacketGetDeviceInfo.Builder>(internal__static_SELNEVEX_TPacketGetDeviceInfo__Descriptor,
                new string[] { });
        // Position 1 is the response type; positions must match the order of messages inside the
        // embedded descriptor.
        internal__static_SELNEVEX_TRespGetDeviceInfo__Descriptor = Descriptor.MessageTypes[1];
        // Accessor names must match the response type's property names in field order; the request
        // type at position 0 has none.
        internal__static_SELNEVEX_TRespGetDeviceInfo__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespGetDeviceInfo, global::SELNEVEX.TRespGetDeviceInfo.Builder>(internal__static_SELNEVEX_TRespGetDeviceInfo__Descriptor,
                new string[] { "DeviceInfo", "IP", "Version", "Remark", "DeviceInfo83", "LockedChl", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::SELNEVEX.Proto.DevInfo.RegisterAllExtensions(registry);
        global::SELNEVEX.Proto.DevInfo83.RegisterAllExtensions(registry);
        global::SELNEVEX.ChlLockRequest.RegisterAllExtensions(registry);
        return registry;
      };
      // The dependency array is passed in the same order as the imports, DevInfo, DevInfo83, then
      // ChlLockRequest.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
            global::SELNEVEX.Proto.DevInfo.Descriptor, global::SELNEVEX.Proto.DevInfo83.Descriptor, global::SELNEVEX.ChlLockRequest.Descriptor,
          }, assigner);
    }
    #endregion
  }
}

#endregion Designer generated code
