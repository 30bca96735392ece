// Written in the style of the protobuf-csharp-port classes beside it (message TPacketGetBmsSearch of GetBmsSearch.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketGetBmsSearch : pb::GeneratedMessage<TPacketGetBmsSearch, TPacketGetBmsSearch.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// The one shared empty message, with SearchType unset. Builders start from it and copy it
    /// before their first change, so its fields must never be written.
    /// </summary>
    private static readonly TPacketGetBmsSearch defaultInstance = new TPacketGetBmsSearch().MakeReadOnly();
    /// <summary>
    /// Names are sorted ordinally for the BinarySearch in MergeFrom, and tags share their index.
    /// Tag 8 is the wire tag of field 1 as a varint: (1 &lt;&lt; 3) | 0 = 8.
    /// </summary>
    private static readonly string[] _tPacketGetBmsSearchFieldNames = new string[] { "SearchType" };
    private static readonly uint[] _tPacketGetBmsSearchFieldTags = new uint[] { 8 };
    public static TPacketGetBmsSearch DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketGetBmsSearch DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketGetBmsSearch ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.GetBmsSearch.internal__static_SELNEVEX_TPacketGetBmsSearch__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketGetBmsSearch, TPacketGetBmsSearch.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.GetBmsSearch.internal__static_SELNEVEX_TPacketGetBmsSearch__FieldAccessorTable; }
    }

    /// <summary>
    /// hasSearchType records whether the field was set, separately from its value. An explicitly
    /// set 0 is still written, while an unset field is left out of the output.
    /// </summary>
    public const int SearchTypeFieldNumber = 1;
    private bool hasSearchType;
    private uint searchType_;
    public bool HasSearchType {
      get { return hasSearchType; }
    }
    [global::System.CLSCompliant(false)]
    public uint SearchType {
      get { return searchType_; }
    }

    /// <summary>
    /// SearchType is optional and there are no required fields, so the message always counts as
    /// complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// The size memo is filled first. Field 1 is written only when it has been set, and the kept
    /// unknown fields follow it.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketGetBmsSearchFieldNames;
      if (hasSearchType) {
        output.WriteUInt32(1, field_names[0], SearchType);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not yet computed", because 0 is a real size: an empty message with SearchType
    /// unset serializes to 0 bytes.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      // ComputeUInt32Size counts the tag byte plus the varint bytes of the value. For example,
      // SearchType 300 needs 1 tag byte and 2 value bytes, 3 bytes in total, and SearchType 5
      // needs 2 bytes. The total is then stored, so later calls skip this work.
      if (hasSearchType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, SearchType);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload creates a new Builder, merges the entire input and returns
    /// BuildParsed's result. They differ only in the source type and in the optional extension
    /// registry.
    /// </summary>
    public static TPacketGetBmsSearch ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketGetBmsSearch ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketGetBmsSearch ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketGetBmsSearch ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketGetBmsSearch ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketGetBmsSearch ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketGetBmsSearch ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketGetBmsSearch ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// A varint length is read first, and then exactly that many bytes. Messages written with
    /// length prefixes can therefore be read back one at a time from one stream.
    /// </summary>
    public static TPacketGetBmsSearch ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TPacketGetBmsSearch ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private TPacketGetBmsSearch MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketGetBmsSearch prototype) {
      return new Builder(prototype);
    }

    private TPacketGetBmsSearch() { }
    /// <summary>
    /// Reading GetBmsSearch.Descriptor makes that class's static initialization run, if it has not
    /// already, before this type's members are used. The comparison result is discarded.
    /// </summary>
    static TPacketGetBmsSearch() {
      object.ReferenceEquals(global::SELNEVEX.GetBmsSearch.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketGetBmsSearch, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Neither constructor copies its argument. The instance is marked read-only so the first
      /// change goes through PrepareBuilder and leaves the shared message unchanged.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TPacketGetBmsSearch cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TPacketGetBmsSearch result;

      /// <summary>
      /// A read-only result is replaced by a new instance, and the old contents are merged in.
      /// Clearing the flag before MergeFrom runs stops the PrepareBuilder call inside MergeFrom
      /// from copying again.
      /// </summary>
      private TPacketGetBmsSearch PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketGetBmsSearch original = result;
          result = new TPacketGetBmsSearch();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketGetBmsSearch MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A result still being changed is copied,
      /// so the two builders never edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TPacketGetBmsSearch.Descriptor; }
      }

      public override TPacketGetBmsSearch DefaultInstanceForType {
        get { return TPacketGetBmsSearch.DefaultInstance; }
      }

      /// <summary>
      /// After this the result is read-only again, so a following SetSearchType copies first and
      /// the message returned here keeps its value.
      /// </summary>
      public override TPacketGetBmsSearch BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketGetBmsSearch) {
          return MergeFrom((TPacketGetBmsSearch) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// The empty default has nothing to merge, so the method returns before making a copy. Only a
      /// set SearchType is copied, so an unset field in other does not clear a value already held
      /// here.
      /// </summary>
      public override Builder MergeFrom(TPacketGetBmsSearch other) {
        if (other == TPacketGetBmsSearch.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasSearchType) {
          SearchType = other.SearchType;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Tags are read until ReadTag returns false at the end of the input. The unknown-field
      /// builder is created lazily from the current unknown fields, so fields kept earlier are not
      /// dropped.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the reader identifies fields by name. "SearchType" maps
          // to tag 8 and falls through to the switch; any other name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketGetBmsSearchFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketGetBmsSearchFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name is not a valid tag, so parsing fails with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends the enclosing group. Unknown fields collected so far are
              // stored before returning.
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
            // The value is read straight into the result, and the has flag takes ReadUInt32's
            // return value. If the field appears more than once, each read overwrites the last, so
            // the final occurrence wins.
            case 8: {
              result.hasSearchType = input.ReadUInt32(ref result.searchType_);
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
      /// Both the flag and the value are reset, so WriteTo leaves field 1 out and HasSearchType
      /// reads false.
      /// </summary>
      public Builder ClearSearchType() {
        PrepareBuilder();
        result.hasSearchType = false;
        result.searchType_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
