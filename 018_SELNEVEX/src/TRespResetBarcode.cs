// Written in the style of the protobuf-csharp-port classes beside it (message TRespResetBarcode of ChlCtrl.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespResetBarcode : pb::GeneratedMessage<TRespResetBarcode, TRespResetBarcode.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty instance that every new Builder starts from. Its list is frozen, and a builder
    /// replaces it before the first change.
    /// </summary>
    private static readonly TRespResetBarcode defaultInstance = new TRespResetBarcode().MakeReadOnly();
    /// <summary>
    /// Runs parallel to _tRespResetBarcodeFieldTags: the name at index i maps to the tag at index
    /// i. The names are kept in ordinal order for Array.BinarySearch.
    /// </summary>
    private static readonly string[] _tRespResetBarcodeFieldNames = new string[] { "Barcode" };
    /// <summary>
    /// Tag 10 is field number 1 with the length-delimited wire type: (1 &lt;&lt; 3) | 2.
    /// </summary>
    private static readonly uint[] _tRespResetBarcodeFieldTags = new uint[] { 10 };
    public static TRespResetBarcode DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespResetBarcode DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespResetBarcode ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.ChlCtrl.internal__static_SELNEVEX_TRespResetBarcode__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespResetBarcode, TRespResetBarcode.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.ChlCtrl.internal__static_SELNEVEX_TRespResetBarcode__FieldAccessorTable; }
    }

    public const int BarcodeFieldNumber = 1;
    /// <summary>
    /// Holds the barcode items in order. MakeReadOnly freezes this list once the message is built.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TProtoResetBarcodeItem> barcode_ = new pbc::PopsicleList<global::SELNEVEX.TProtoResetBarcodeItem>();
    /// <summary>
    /// Returns the list object itself rather than a copy.
    /// </summary>
    public scg::IList<global::SELNEVEX.TProtoResetBarcodeItem> BarcodeList {
      get { return barcode_; }
    }
    public int BarcodeCount {
      get { return barcode_.Count; }
    }
    public global::SELNEVEX.TProtoResetBarcodeItem GetBarcode(int index) {
      return barcode_[index];
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// CalcSerializedSize runs first only to fill memoizedSerializedSize. An empty list writes
    /// nothing for field 1. Otherwise every item is written under field 1, and unknown fields
    /// follow.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tRespResetBarcodeFieldNames;
      if (barcode_.Count > 0) {
        output.WriteMessageArray(1, field_names[0], barcode_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 marks the size as not yet computed. After the first computation the stored
    /// value is reused.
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
    /// Each item costs a tag byte, a varint length and its own bytes. For example, items of 5 and
    /// 200 bytes give (1 + 1 + 5) + (1 + 2 + 200) = 210, plus the unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      foreach (global::SELNEVEX.TProtoResetBarcodeItem element in BarcodeList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload fills a fresh Builder through MergeFrom and ends with BuildParsed.
    /// </summary>
    public static TRespResetBarcode ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespResetBarcode ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespResetBarcode ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespResetBarcode ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespResetBarcode ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespResetBarcode ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespResetBarcode ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespResetBarcode ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads through MergeDelimitedFrom, which expects a length prefix in front of the message.
    /// </summary>
    public static TRespResetBarcode ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TRespResetBarcode ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes barcode_, so the built message's list cannot be changed through BarcodeList.
    /// </summary>
    private TRespResetBarcode MakeReadOnly() {
      barcode_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TRespResetBarcode prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// The constructor is private, so instances come only from the default or from a Builder.
    /// </summary>
    private TRespResetBarcode() { }
    static TRespResetBarcode() {
      // Touching ChlCtrl.Descriptor makes that class run its static initialization first. The
      // comparison result is unused.
      object.ReferenceEquals(global::SELNEVEX.ChlCtrl.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespResetBarcode, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts from the shared default and marks it read-only, so nothing is copied until a
        // change is made.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TRespResetBarcode cloneFrom) {
        // Shares the given message without copying. PrepareBuilder copies it before any edit.
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TRespResetBarcode result;

      /// <summary>
      /// When result is shared, a new instance with its own empty barcode_ takes its place. The old
      /// items are then appended by MergeFrom, so the shared list is never touched. The flag is
      /// cleared first so that MergeFrom's own PrepareBuilder call does not repeat the copy.
      /// </summary>
      private TRespResetBarcode PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespResetBarcode original = result;
          result = new TRespResetBarcode();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespResetBarcode MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default, discarding the items gathered so far.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared with the copy. A mutable one is merged into a new Builder so
      /// the lists stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TRespResetBarcode.Descriptor; }
      }

      public override TRespResetBarcode DefaultInstanceForType {
        get { return TRespResetBarcode.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result and its list before handing it out. A later edit on this builder forces a
      /// fresh copy, leaving the returned message unchanged.
      /// </summary>
      public override TRespResetBarcode BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of another type are handed to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespResetBarcode) {
          return MergeFrom((TRespResetBarcode) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// The default instance is skipped by reference. Other items are appended after the existing
      /// ones: a builder holding [a] merged with [b, c] ends with [a, b, c], and an empty list adds
      /// nothing.
      /// </summary>
      public override Builder MergeFrom(TRespResetBarcode other) {
        if (other == TRespResetBarcode.DefaultInstance) return this;
        PrepareBuilder();
        if (other.barcode_.Count != 0) {
          result.barcode_.Add(other.barcode_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag returns false. A field reported by name with tag 0 is mapped to
      /// tag 10 through the name table. Unmatched names and unexpected tags go to unknownFields,
      /// created lazily from the existing UnknownFields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespResetBarcodeFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespResetBarcodeFieldTags[field_ordinal];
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
              // A numeric tag of 0 is rejected.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is read as a group. The unknown
              // fields collected so far are stored before returning.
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
              // Reads barcode items into result.barcode_, using
              // TProtoResetBarcodeItem.DefaultInstance as the prototype for each. Every occurrence
              // of tag 10 reads into the same list.
              input.ReadMessageArray(tag, field_name, result.barcode_, global::SELNEVEX.TProtoResetBarcodeItem.DefaultInstance, extensionRegistry);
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
      /// Goes through PrepareBuilder, so the caller gets this builder's own mutable list and can
      /// edit it directly.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TProtoResetBarcodeItem> BarcodeList {
        get { return PrepareBuilder().barcode_; }
      }
      /// <summary>
      /// Reads result without PrepareBuilder, so counting or reading an item never triggers a copy.
      /// </summary>
      public int BarcodeCount {
        get { return result.BarcodeCount; }
      }
      public global::SELNEVEX.TProtoResetBarcodeItem GetBarcode(int index) {
        return result.GetBarcode(index);
      }
      /// <summary>
      /// Null is refused before the copy-on-write step. The item at index is then replaced in
      /// place.
      /// </summary>
      public Builder SetBarcode(int index, global::SELNEVEX.TProtoResetBarcodeItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.barcode_[index] = value;
        return this;
      }
      /// <summary>
      /// The builder's Build is called at this point, and the item it returns is what gets stored.
      /// </summary>
      public Builder SetBarcode(int index, global::SELNEVEX.TProtoResetBarcodeItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.barcode_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Appends after the existing items; null is refused.
      /// </summary>
      public Builder AddBarcode(global::SELNEVEX.TProtoResetBarcodeItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.barcode_.Add(value);
        return this;
      }
      public Builder AddBarcode(global::SELNEVEX.TProtoResetBarcodeItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.barcode_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends each element of values in order, after any items already present.
      /// </summary>
      public Builder AddRangeBarcode(scg::IEnumerable<global::SELNEVEX.TProtoResetBarcodeItem> values) {
        PrepareBuilder();
        result.barcode_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the list, after which WriteTo writes nothing for field 1.
      /// </summary>
      public Builder ClearBarcode() {
        PrepareBuilder();
        result.barcode_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
