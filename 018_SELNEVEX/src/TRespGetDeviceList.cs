// Written in the style of the protobuf-csharp-port classes beside it (message TRespGetDeviceList of DevList.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespGetDeviceList : pb::GeneratedMessage<TRespGetDeviceList, TRespGetDeviceList.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message returned for DefaultInstance. MakeReadOnly freezes both of its lists,
    /// since every fresh builder starts from this one instance.
    /// </summary>
    private static readonly TRespGetDeviceList defaultInstance = new TRespGetDeviceList().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sorted order for the binary search in the parser. "AbnDevs" sorts before
    /// "Devs", so Devs sits at index 1.
    /// </summary>
    private static readonly string[] _tRespGetDeviceListFieldNames = new string[] { "AbnDevs", "Devs" };
    /// <summary>
    /// Tags at the same positions as the names: 18 = 2&lt;&lt;3|2 for AbnDevs and 10 = 1&lt;&lt;3|2
    /// for Devs, both length-delimited.
    /// </summary>
    private static readonly uint[] _tRespGetDeviceListFieldTags = new uint[] { 18, 10 };
    public static TRespGetDeviceList DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespGetDeviceList DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespGetDeviceList ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TRespGetDeviceList__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespGetDeviceList, TRespGetDeviceList.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TRespGetDeviceList__FieldAccessorTable; }
    }

    public const int DevsFieldNumber = 1;
    /// <summary>
    /// Items under field 1. The builder appends here while the list is writable, and MakeReadOnly
    /// freezes it at build time.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TProtoDevStatus> devs_ = new pbc::PopsicleList<global::SELNEVEX.TProtoDevStatus>();
    public scg::IList<global::SELNEVEX.TProtoDevStatus> DevsList {
      get { return devs_; }
    }
    public int DevsCount {
      get { return devs_.Count; }
    }
    public global::SELNEVEX.TProtoDevStatus GetDevs(int index) {
      return devs_[index];
    }

    public const int AbnDevsFieldNumber = 2;
    /// <summary>
    /// Second list of the same item type, kept and written separately under field 2.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TProtoDevStatus> abnDevs_ = new pbc::PopsicleList<global::SELNEVEX.TProtoDevStatus>();
    public scg::IList<global::SELNEVEX.TProtoDevStatus> AbnDevsList {
      get { return abnDevs_; }
    }
    public int AbnDevsCount {
      get { return abnDevs_.Count; }
    }
    public global::SELNEVEX.TProtoDevStatus GetAbnDevs(int index) {
      return abnDevs_[index];
    }

    public override bool IsInitialized {
      get {
        // No field is checked, so an empty message, with both lists empty, passes initialization
        // checks.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size first, asking each item for its own size; the returned value
      // is not used here.
      CalcSerializedSize();
      string[] field_names = _tRespGetDeviceListFieldNames;
      // Devs is written before AbnDevs, in field-number order, and empty lists write nothing. The
      // names come by position, index 1 for Devs and index 0 for AbnDevs.
      if (devs_.Count > 0) {
        output.WriteMessageArray(1, field_names[1], devs_);
      }
      if (abnDevs_.Count > 0) {
        output.WriteMessageArray(2, field_names[0], abnDevs_);
      }
      // Unknown fields from parsing are written last, so a round trip keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; a real size is never negative.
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
      // Each item adds its tag, its length prefix and its body. Two items with 4-byte bodies add 2
      // × (1 + 1 + 4) = 12.
      foreach (global::SELNEVEX.TProtoDevStatus element in DevsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      foreach (global::SELNEVEX.TProtoDevStatus element in AbnDevsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      // Unknown fields count too, so the size matches what WriteTo emits.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TRespGetDeviceList ParseFrom(pb::ByteString data) {
      // Parses into a fresh builder and finishes with BuildParsed. Lists absent from the input
      // stay empty.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespGetDeviceList ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespGetDeviceList ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespGetDeviceList ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespGetDeviceList ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespGetDeviceList ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespGetDeviceList ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespGetDeviceList ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespGetDeviceList ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a varint length prefix first, so several messages can follow each other in one
      // stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TRespGetDeviceList ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private TRespGetDeviceList MakeReadOnly() {
      // Freezes both lists so the built message can no longer change.
      devs_.MakeReadOnly();
      abnDevs_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance and copies it only on its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TRespGetDeviceList prototype) {
      return new Builder(prototype);
    }

    private TRespGetDeviceList() { }
    static TRespGetDeviceList() {
      // Reading DevList.Descriptor runs that class's static setup, which provides the values
      // Descriptor and InternalFieldAccessors return; the comparison result is thrown away.
      object.ReferenceEquals(global::SELNEVEX.DevList.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespGetDeviceList, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TRespGetDeviceList cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with the default instance, a prototype or a built message.
      /// Mutators copy it through PrepareBuilder first.
      /// </summary>
      private bool resultIsReadOnly;
      private TRespGetDeviceList result;

      /// <summary>
      /// The flag is cleared before MergeFrom(original) because MergeFrom calls PrepareBuilder
      /// again. Merging the lists with Add gives the copy its own lists, separate from the frozen
      /// ones.
      /// </summary>
      private TRespGetDeviceList PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespGetDeviceList original = result;
          result = new TRespGetDeviceList();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespGetDeviceList MessageBeingBuilt {
        // The base class works through this property, so it always sees the writable copy.
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Points back at the shared default instance, dropping any copy in progress; built
        // messages are unchanged.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A shared result can be shared again. A writable result is copied so the two builders
        // never alter one instance.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TRespGetDeviceList.Descriptor; }
      }

      public override TRespGetDeviceList DefaultInstanceForType {
        get { return TRespGetDeviceList.DefaultInstance; }
      }

      public override TRespGetDeviceList BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // Marks result as shared and freezes its lists, so later changes through this builder make
        // a new copy.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespGetDeviceList) {
          return MergeFrom((TRespGetDeviceList) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TRespGetDeviceList other) {
        // Merging the default instance is skipped by reference comparison, which also avoids a
        // copy.
        if (other == TRespGetDeviceList.DefaultInstance) return this;
        PrepareBuilder();
        // Items are appended, not replaced: 2 Devs here plus 3 in other gives 5, and the same
        // holds for AbnDevs.
        if (other.devs_.Count != 0) {
          result.devs_.Add(other.devs_);
        }
        if (other.abnDevs_.Count != 0) {
          result.abnDevs_.Add(other.abnDevs_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        // With the empty registry no extensions are recognised.
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily from the current unknown fields, so earlier unknown data is kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-keyed inputs give tag 0 plus a name, which is mapped to a wire tag; "AbnDevs" →
          // index 0 → tag 18. Unmatched names are stored as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespGetDeviceListFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespGetDeviceListFieldTags[field_ordinal];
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
              // A zero tag without a name is invalid, and parsing stops.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it was read as a group; gathered unknown
              // fields are saved first.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag, including field 1 or 2 with another wire type, is kept as unknown
              // data.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // Each occurrence of field 1 appends its items to Devs; items already present stay.
              input.ReadMessageArray(tag, field_name, result.devs_, global::SELNEVEX.TProtoDevStatus.DefaultInstance, extensionRegistry);
              break;
            }
            case 18: {
              // Field 2 items go to AbnDevs in the same way.
              input.ReadMessageArray(tag, field_name, result.abnDevs_, global::SELNEVEX.TProtoDevStatus.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Saves the gathered unknown fields at the normal end of input.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public pbc::IPopsicleList<global::SELNEVEX.TProtoDevStatus> DevsList {
        // Calls PrepareBuilder, so the list returned is the builder's writable copy. DevsCount and
        // GetDevs read without copying.
        get { return PrepareBuilder().devs_; }
      }
      public int DevsCount {
        get { return result.DevsCount; }
      }
      public global::SELNEVEX.TProtoDevStatus GetDevs(int index) {
        return result.GetDevs(index);
      }
      /// <summary>
      /// Null is rejected, and the item at index is replaced in the builder's copy.
      /// </summary>
      public Builder SetDevs(int index, global::SELNEVEX.TProtoDevStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.devs_[index] = value;
        return this;
      }
      public Builder SetDevs(int index, global::SELNEVEX.TProtoDevStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.devs_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddDevs(global::SELNEVEX.TProtoDevStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.devs_.Add(value);
        return this;
      }
      public Builder AddDevs(global::SELNEVEX.TProtoDevStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.devs_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends all values after the existing items, in the order enumerated.
      /// </summary>
      public Builder AddRangeDevs(scg::IEnumerable<global::SELNEVEX.TProtoDevStatus> values) {
        PrepareBuilder();
        result.devs_.Add(values);
        return this;
      }
      public Builder ClearDevs() {
        PrepareBuilder();
        // Clears only the builder's copy; built messages keep their lists.
        result.devs_.Clear();
        return this;
      }

      public pbc::IPopsicleList<global::SELNEVEX.TProtoDevStatus> AbnDevsList {
        // Like DevsList, this returns the writable copy of AbnDevs.
        get { return PrepareBuilder().abnDevs_; }
      }
      public int AbnDevsCount {
        get { return result.AbnDevsCount; }
      }
      public global::SELNEVEX.TProtoDevStatus GetAbnDevs(int index) {
        return result.GetAbnDevs(index);
      }
      public Builder SetAbnDevs(int index, global::SELNEVEX.TProtoDevStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.abnDevs_[index] = value;
        return this;
      }
      public Builder SetAbnDevs(int index, global::SELNEVEX.TProtoDevStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.abnDevs_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddAbnDevs(global::SELNEVEX.TProtoDevStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.abnDevs_.Add(value);
        return this;
      }
      public Builder AddAbnDevs(global::SELNEVEX.TProtoDevStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.abnDevs_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeAbnDevs(scg::IEnumerable<global::SELNEVEX.TProtoDevStatus> values) {
        PrepareBuilder();
        // Appends all values to AbnDevs in the order enumerated.
        result.abnDevs_.Add(values);
        return this;
      }
      public Builder ClearAbnDevs() {
        PrepareBuilder();
        // Empties AbnDevs only and leaves Devs as it is.
        result.abnDevs_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
