// Written in the style of the protobuf-csharp-port classes beside it (message TRespGetBmsSearch of GetBmsSearch.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespGetBmsSearch : pb::GeneratedMessage<TRespGetBmsSearch, TRespGetBmsSearch.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Represents a protocol buffer message with an optional unsigned SearchType, a repeated list
    /// of TCANSerachResult messages and any unknown fields kept from parsing. The list is a
    /// PopsicleList that MakeReadOnly freezes when a builder builds the message. The nested Builder
    /// works on a private copy made on the first change, appends parsed or merged elements to the
    /// list, and hands the message out through BuildPartial. Writing emits SearchType when set,
    /// then the list elements, then the unknown fields, and the encoded size is cached after the
    /// first computation.
    /// </summary>
    private static readonly TRespGetBmsSearch defaultInstance = new TRespGetBmsSearch().MakeReadOnly();
    /// <summary>
    /// Names are in ordinal order for Array.BinarySearch, so index 0 is "Result" and index 1 is
    /// "SearchType", and the tags follow the same order: Result is field 2 with wire type 2, (2
    /// &lt;&lt; 3) | 2 = 18, and SearchType is field 1 with wire type 0, (1 &lt;&lt; 3) | 0 = 8.
    /// </summary>
    private static readonly string[] _tRespGetBmsSearchFieldNames = new string[] { "Result", "SearchType" };
    private static readonly uint[] _tRespGetBmsSearchFieldTags = new uint[] { 18, 8 };
    public static TRespGetBmsSearch DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespGetBmsSearch DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespGetBmsSearch ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.GetBmsSearch.internal__static_SELNEVEX_TRespGetBmsSearch__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespGetBmsSearch, TRespGetBmsSearch.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.GetBmsSearch.internal__static_SELNEVEX_TRespGetBmsSearch__FieldAccessorTable; }
    }

    public const int SearchTypeFieldNumber = 1;
    /// <summary>
    /// hasSearchType separates an unset SearchType from one set to 0; both read back as 0, but only
    /// a set value is written.
    /// </summary>
    private bool hasSearchType;
    private uint searchType_;
    public bool HasSearchType {
      get { return hasSearchType; }
    }
    /// <summary>
    /// uint is not CLS-compliant, hence this attribute here and on the builder's SearchType
    /// members.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint SearchType {
      get { return searchType_; }
    }

    public const int ResultFieldNumber = 2;
    /// <summary>
    /// Never null; one list object lives as long as the message and is frozen by MakeReadOnly when
    /// the message is built.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TCANSerachResult> result_ = new pbc::PopsicleList<global::SELNEVEX.TCANSerachResult>();
    /// <summary>
    /// Returns the list itself rather than a copy; on a built message that is the frozen list.
    /// </summary>
    public scg::IList<global::SELNEVEX.TCANSerachResult> ResultList {
      get { return result_; }
    }
    public int ResultCount {
      get { return result_.Count; }
    }
    public global::SELNEVEX.TCANSerachResult GetResult(int index) {
      return result_[index];
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Because of the sorted name order, field_names[1] is SearchType and field_names[0] is Result.
    /// The list is written only when it has elements.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tRespGetBmsSearchFieldNames;
      if (hasSearchType) {
        output.WriteUInt32(1, field_names[1], SearchType);
      }
      if (result_.Count > 0) {
        output.WriteMessageArray(2, field_names[0], result_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; the value is never cleared, so it holds only while the message is
    /// not changed after building.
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
    /// Example: SearchType 5 costs a tag byte plus a one-byte varint, 2 bytes; each element adds a
    /// tag byte, a length varint and its own size, so two elements of 10 bytes give 2 + 2 × 12 =
    /// 26, before the unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasSearchType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, SearchType);
      }
      foreach (global::SELNEVEX.TCANSerachResult element in ResultList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload creates a builder, merges the input (optionally with an extension
    /// registry) and returns the result of BuildParsed.
    /// </summary>
    public static TRespGetBmsSearch ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespGetBmsSearch ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespGetBmsSearch ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespGetBmsSearch ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespGetBmsSearch ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespGetBmsSearch ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespGetBmsSearch ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespGetBmsSearch ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix and then exactly that many bytes, so messages can follow one
    /// another in one stream.
    /// </summary>
    public static TRespGetBmsSearch ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TRespGetBmsSearch ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the result list so the built message cannot be changed through ResultList;
    /// BuildPartial calls this once per build.
    /// </summary>
    private TRespGetBmsSearch MakeReadOnly() {
      result_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TRespGetBmsSearch prototype) {
      return new Builder(prototype);
    }

    private TRespGetBmsSearch() { }
    /// <summary>
    /// Reading GetBmsSearch.Descriptor runs that class's static initialization before this type is
    /// used, so the descriptor and accessor tables are ready; the result is discarded.
    /// </summary>
    static TRespGetBmsSearch() {
      object.ReferenceEquals(global::SELNEVEX.GetBmsSearch.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespGetBmsSearch, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TRespGetBmsSearch cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TRespGetBmsSearch result;

      /// <summary>
      /// Copy-on-write before each change: a shared, read-only result is replaced by a new instance
      /// whose fresh, unfrozen list receives the original's elements through MergeFrom. The flag is
      /// cleared before the merge, so the nested PrepareBuilder call does nothing, and a
      /// default-instance original leaves the copy empty.
      /// </summary>
      private TRespGetBmsSearch PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespGetBmsSearch original = result;
          result = new TRespGetBmsSearch();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespGetBmsSearch MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result may be shared by both builders; a mutable one is copied by merging, so
      /// neither builder sees the other's edits.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TRespGetBmsSearch.Descriptor; }
      }

      public override TRespGetBmsSearch DefaultInstanceForType {
        get { return TRespGetBmsSearch.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the list and sets the flag, so the next change on this builder starts a new copy
      /// instead of touching the returned message.
      /// </summary>
      public override TRespGetBmsSearch BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespGetBmsSearch) {
          return MergeFrom((TRespGetBmsSearch) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Returns early for the default instance, so nothing is copied. A set SearchType in other
      /// overwrites this one; list elements are appended after this builder's own, so merging a
      /// message with 3 results into a builder holding 2 leaves 5, in that order.
      /// </summary>
      public override Builder MergeFrom(TRespGetBmsSearch other) {
        if (other == TRespGetBmsSearch.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasSearchType) {
          SearchType = other.SearchType;
        }
        if (other.result_.Count != 0) {
          result.result_.Add(other.result_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends. Unknown fields go into a builder created lazily from the
      /// existing set and stored back once, at the end or when an end-group tag closes this
      /// message.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Input that names fields gives tag 0 and a name; "Result" becomes 18, "SearchType"
          // becomes 8, and any other name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespGetBmsSearchFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespGetBmsSearchFieldTags[field_ordinal];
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
              // An end-group tag closes this message when it is read as a group, so control
              // returns to the enclosing reader.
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
            // SearchType arrives as a varint; ReadUInt32 fills searchType_, and its return value
            // becomes hasSearchType.
            case 8: {
              result.hasSearchType = input.ReadUInt32(ref result.searchType_);
              break;
            }
            // ReadMessageArray parses the entries with TCANSerachResult.DefaultInstance as the
            // prototype and appends them, so Result entries spread through the input accumulate
            // instead of replacing one another.
            case 18: {
              input.ReadMessageArray(tag, field_name, result.result_, global::SELNEVEX.TCANSerachResult.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasSearchType {
        get { return result.hasSearchType; }
      }
      [global::System.CLSCompliant(false)]
      public uint SearchType {
        get { return result.SearchType; }
        set { SetSearchType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSearchType(uint value) {
        PrepareBuilder();
        result.hasSearchType = true;
        result.searchType_ = value;
        return this;
      }
      /// <summary>
      /// Restores the unset state, hasSearchType false and value 0, so SearchType is no longer
      /// written.
      /// </summary>
      public Builder ClearSearchType() {
        PrepareBuilder();
        result.hasSearchType = false;
        result.searchType_ = 0;
        return this;
      }

      /// <summary>
      /// PrepareBuilder runs first, so the returned list belongs to this builder's private copy and
      /// edits through it change what gets built. Building freezes that same list, so a reference
      /// kept past a build no longer accepts changes.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TCANSerachResult> ResultList {
        get { return PrepareBuilder().result_; }
      }
      /// <summary>
      /// Reads straight from result without PrepareBuilder, since reading needs no private copy.
      /// </summary>
      public int ResultCount {
        get { return result.ResultCount; }
      }
      public global::SELNEVEX.TCANSerachResult GetResult(int index) {
        return result.GetResult(index);
      }
      /// <summary>
      /// Replaces the element at index after a null check; the builder overload below builds its
      /// value first, so the list holds only built messages.
      /// </summary>
      public Builder SetResult(int index, global::SELNEVEX.TCANSerachResult value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.result_[index] = value;
        return this;
      }
      public Builder SetResult(int index, global::SELNEVEX.TCANSerachResult.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.result_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Appends after a null check, keeping the list free of null entries.
      /// </summary>
      public Builder AddResult(global::SELNEVEX.TCANSerachResult value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.result_.Add(value);
        return this;
      }
      public Builder AddResult(global::SELNEVEX.TCANSerachResult.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.result_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the values in enumeration order after the existing elements.
      /// </summary>
      public Builder AddRangeResult(scg::IEnumerable<global::SELNEVEX.TCANSerachResult> values) {
        PrepareBuilder();
        result.result_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only the list of the private copy; SearchType and unknown fields stay as they are.
      /// </summary>
      public Builder ClearResult() {
        PrepareBuilder();
        result.result_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
