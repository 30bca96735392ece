// Written in the style of the protobuf-csharp-port classes beside it (message ProtocGetTempMapResp of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocGetTempMapResp : pb::GeneratedMessage<ProtocGetTempMapResp, ProtocGetTempMapResp.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Built once and frozen by MakeReadOnly, with both lists empty. Both Builder constructors
    /// without a prototype and Builder.Clear point at this instance.
    /// Builder.MergeFrom(ProtocGetTempMapResp) returns at once when handed this exact reference.
    /// </summary>
    private static readonly ProtocGetTempMapResp defaultInstance = new ProtocGetTempMapResp().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order because Builder.MergeFrom looks names up with Array.BinarySearch
    /// and StringComparer.Ordinal. Index i here pairs with index i of the tag array below.
    /// </summary>
    private static readonly string[] _protocGetTempMapRespFieldNames = new string[] { "ChlMaps", "OtherMaps" };
    /// <summary>
    /// Each tag is the field number shifted left three bits, OR'd with wire type 2
    /// (length-delimited). For example, 1&lt;&lt;3|2 = 10 and 2&lt;&lt;3|2 = 18.
    /// </summary>
    private static readonly uint[] _protocGetTempMapRespFieldTags = new uint[] { 10, 18 };
    public static ProtocGetTempMapResp DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocGetTempMapResp DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocGetTempMapResp ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocGetTempMapResp__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocGetTempMapResp, ProtocGetTempMapResp.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocGetTempMapResp__FieldAccessorTable; }
    }

    public const int ChlMapsFieldNumber = 1;
    /// <summary>
    /// Holds the field 1 elements. MakeReadOnly freezes it, and while the message is still private
    /// to a Builder, that builder appends to it directly.
    /// </summary>
    private pbc::PopsicleList<global::BTSCS.StartChlInfo> chlMaps_ = new pbc::PopsicleList<global::BTSCS.StartChlInfo>();
    /// <summary>
    /// Returns the backing list itself rather than a copy, so on a built message it is the frozen
    /// list.
    /// </summary>
    public scg::IList<global::BTSCS.StartChlInfo> ChlMapsList {
      get { return chlMaps_; }
    }
    public int ChlMapsCount {
      get { return chlMaps_.Count; }
    }
    /// <summary>
    /// An index outside 0..ChlMapsCount-1 fails in the list indexer.
    /// </summary>
    public global::BTSCS.StartChlInfo GetChlMaps(int index) {
      return chlMaps_[index];
    }

    public const int OtherMapsFieldNumber = 2;
    private pbc::PopsicleList<global::BTSCS.OtherDevMap> otherMaps_ = new pbc::PopsicleList<global::BTSCS.OtherDevMap>();
    public scg::IList<global::BTSCS.OtherDevMap> OtherMapsList {
      get { return otherMaps_; }
    }
    public int OtherMapsCount {
      get { return otherMaps_.Count; }
    }
    public global::BTSCS.OtherDevMap GetOtherMaps(int index) {
      return otherMaps_[index];
    }

    /// <summary>
    /// No field of this message is checked, so the result is fixed at true.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Calls CalcSerializedSize first so the memoized size is filled before any bytes are written.
    /// An empty list writes nothing. The output order is field 1, then field 2, then unknown
    /// fields.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _protocGetTempMapRespFieldNames;
      if (chlMaps_.Count > 0) {
        output.WriteMessageArray(1, field_names[0], chlMaps_);
      }
      if (otherMaps_.Count > 0) {
        output.WriteMessageArray(2, field_names[1], otherMaps_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// The value -1 means "not computed yet", because a real size is never negative.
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
    /// Each element adds its tag, its length prefix and its own bytes. For example, one 5-byte
    /// StartChlInfo costs 1 + 1 + 5 = 7 bytes. The total is cached, which depends on the message
    /// not changing after it is built.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      foreach (global::BTSCS.StartChlInfo element in ChlMapsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      foreach (global::BTSCS.OtherDevMap element in OtherMapsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload follows the same path: a new Builder, a MergeFrom on the input,
    /// then BuildParsed.
    /// </summary>
    public static ProtocGetTempMapResp ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocGetTempMapResp ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocGetTempMapResp ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocGetTempMapResp ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocGetTempMapResp ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocGetTempMapResp ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocGetTempMapResp ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocGetTempMapResp ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited forms first read a varint length and then parse only that many bytes from the
    /// stream.
    /// </summary>
    public static ProtocGetTempMapResp ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocGetTempMapResp ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes both lists. It runs for the default instance and from Builder.BuildPartial, and
    /// after it runs the message's lists cannot be altered.
    /// </summary>
    private ProtocGetTempMapResp MakeReadOnly() {
      chlMaps_.MakeReadOnly();
      otherMaps_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocGetTempMapResp prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// The constructor is private, so instances come only from the default instance, from a
    /// Builder, or from PrepareBuilder.
    /// </summary>
    private ProtocGetTempMapResp() { }
    /// <summary>
    /// Touching Protoc.Descriptor forces the file descriptor to initialize before Descriptor or the
    /// field accessor table is read.
    /// </summary>
    static ProtocGetTempMapResp() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocGetTempMapResp, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing DefaultInstance without copying it. The first mutation copies it through
      /// PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the prototype as it is. The read-only flag makes the first mutation copy it rather
      /// than change the caller's message.
      /// </summary>
      internal Builder(ProtocGetTempMapResp cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// This flag is true while result is shared or frozen. Every mutator must go through
      /// PrepareBuilder to clear it.
      /// </summary>
      private bool resultIsReadOnly;
      private ProtocGetTempMapResp result;

      /// <summary>
      /// Copy-on-write step. The flag is set false before MergeFrom(original) runs, so the
      /// PrepareBuilder call inside MergeFrom returns at once instead of recursing. The new lists
      /// then receive the original's elements.
      /// </summary>
      private ProtocGetTempMapResp PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocGetTempMapResp original = result;
          result = new ProtocGetTempMapResp();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Reads the current result without triggering a copy.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocGetTempMapResp MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Discards the contents by pointing back at the shared default instance. No list is cleared
      /// or copied.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A frozen result can be shared between builders. A mutable one is copied through MergeFrom
      /// so that the two builders do not edit the same lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocGetTempMapResp.Descriptor; }
      }

      public override ProtocGetTempMapResp DefaultInstanceForType {
        get { return ProtocGetTempMapResp.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only and freezes its lists. A later mutation on this builder then
      /// copies first and leaves the returned message unchanged.
      /// </summary>
      public override ProtocGetTempMapResp BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// For another message type, the merge falls back to the base class's descriptor-driven
      /// merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocGetTempMapResp) {
          return MergeFrom((ProtocGetTempMapResp) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Repeated fields are appended, not replaced. For example, a builder holding 2 ChlMaps that
      /// merges a message holding 3 ends up with 5.
      /// </summary>
      public override Builder MergeFrom(ProtocGetTempMapResp other) {
        if (other == ProtocGetTempMapResp.DefaultInstance) return this;
        PrepareBuilder();
        if (other.chlMaps_.Count != 0) {
          result.chlMaps_.Add(other.chlMaps_);
        }
        if (other.otherMaps_.Count != 0) {
          result.otherMaps_.Add(other.otherMaps_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends. A tag of 0 that comes with a field name is mapped to a
      /// real tag through the sorted name table, and an unmatched name goes to unknown fields. A
      /// bare tag of 0 throws. An end-group tag stops the loop early. Unknown fields are collected
      /// in a builder created only when needed and stored at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocGetTempMapRespFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocGetTempMapRespFieldTags[field_ordinal];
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
            case 10: {
              // Appends each parsed StartChlInfo to the existing list rather than replacing it.
              input.ReadMessageArray(tag, field_name, result.chlMaps_, global::BTSCS.StartChlInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 18: {
              // Appends each parsed OtherDevMap in the same way, so repeated occurrences of tag 18
              // accumulate.
              input.ReadMessageArray(tag, field_name, result.otherMaps_, global::BTSCS.OtherDevMap.DefaultInstance, extensionRegistry);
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
      /// Returns the prepared result's mutable list, so even reading this property copies a shared
      /// result first.
      /// </summary>
      public pbc::IPopsicleList<global::BTSCS.StartChlInfo> ChlMapsList {
        get { return PrepareBuilder().chlMaps_; }
      }
      /// <summary>
      /// Reads the count from result without preparing it.
      /// </summary>
      public int ChlMapsCount {
        get { return result.ChlMapsCount; }
      }
      public global::BTSCS.StartChlInfo GetChlMaps(int index) {
        return result.GetChlMaps(index);
      }
      /// <summary>
      /// A null value throws before anything changes. An index at or beyond ChlMapsCount fails in
      /// the list indexer.
      /// </summary>
      public Builder SetChlMaps(int index, global::BTSCS.StartChlInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chlMaps_[index] = value;
        return this;
      }
      /// <summary>
      /// Calls builderForValue.Build() at this point and stores the built message.
      /// </summary>
      public Builder SetChlMaps(int index, global::BTSCS.StartChlInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chlMaps_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddChlMaps(global::BTSCS.StartChlInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chlMaps_.Add(value);
        return this;
      }
      /// <summary>
      /// Stores the message built from builderForValue at the time of this call.
      /// </summary>
      public Builder AddChlMaps(global::BTSCS.StartChlInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chlMaps_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Adds every element of values to the end of the list, after any elements already there.
      /// </summary>
      public Builder AddRangeChlMaps(scg::IEnumerable<global::BTSCS.StartChlInfo> values) {
        PrepareBuilder();
        result.chlMaps_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only field 1. OtherMaps and unknown fields stay as they are.
      /// </summary>
      public Builder ClearChlMaps() {
        PrepareBuilder();
        result.chlMaps_.Clear();
        return this;
      }

      public pbc::IPopsicleList<global::BTSCS.OtherDevMap> OtherMapsList {
        get { return PrepareBuilder().otherMaps_; }
      }
      public int OtherMapsCount {
        get { return result.OtherMapsCount; }
      }
      public global::BTSCS.OtherDevMap GetOtherMaps(int index) {
        return result.GetOtherMaps(index);
      }
      /// <summary>
      /// A null value throws. Otherwise it replaces the element at index, which must already exist.
      /// </summary>
      public Builder SetOtherMaps(int index, global::BTSCS.OtherDevMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.otherMaps_[index] = value;
        return this;
      }
      public Builder SetOtherMaps(int index, global::BTSCS.OtherDevMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.otherMaps_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddOtherMaps(global::BTSCS.OtherDevMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.otherMaps_.Add(value);
        return this;
      }
      /// <summary>
      /// Builds the OtherDevMap now and appends the result to the list.
      /// </summary>
      public Builder AddOtherMaps(global::BTSCS.OtherDevMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.otherMaps_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeOtherMaps(scg::IEnumerable<global::BTSCS.OtherDevMap> values) {
        PrepareBuilder();
        result.otherMaps_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only field 2, leaving ChlMaps untouched.
      /// </summary>
      public Builder ClearOtherMaps() {
        PrepareBuilder();
        result.otherMaps_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
