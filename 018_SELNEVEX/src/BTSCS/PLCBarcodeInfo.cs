// Written in the style of the protobuf-csharp-port classes beside it (message PLCBarcodeInfo of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PLCBarcodeInfo : pb::GeneratedMessage<PLCBarcodeInfo, PLCBarcodeInfo.Builder>, global::SELNEVEX.ProtoInterface {
    private static readonly PLCBarcodeInfo defaultInstance = new PLCBarcodeInfo().MakeReadOnly();
    /// <summary>
    /// A single-entry lookup for field names. Tag 10 is field 1 with wire type 2
    /// (length-delimited), the form used for strings.
    /// </summary>
    private static readonly string[] _pLCBarcodeInfoFieldNames = new string[] { "Barcode" };
    private static readonly uint[] _pLCBarcodeInfoFieldTags = new uint[] { 10 };
    public static PLCBarcodeInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override PLCBarcodeInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PLCBarcodeInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_PLCBarcodeInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<PLCBarcodeInfo, PLCBarcodeInfo.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_PLCBarcodeInfo__FieldAccessorTable; }
    }

    public const int BarcodeFieldNumber = 1;
    /// <summary>
    /// Stays mutable inside the message until MakeReadOnly freezes it. The message exposes it only
    /// through a read-only wrapper, while the builder hands out the list itself.
    /// </summary>
    private pbc::PopsicleList<string> barcode_ = new pbc::PopsicleList<string>();
    public scg::IList<string> BarcodeList {
      get { return pbc::Lists.AsReadOnly(barcode_); }
    }
    public int BarcodeCount {
      get { return barcode_.Count; }
    }
    /// <summary>
    /// The index must lie between 0 and BarcodeCount - 1.
    /// </summary>
    public string GetBarcode(int index) {
      return barcode_[index];
    }

    /// <summary>
    /// Returns true without any check, so the barcode list may be empty in a valid message.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Each barcode goes out under field 1 with its own tag, in list order. Nothing is written for
    /// an empty list, apart from any unknown fields.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _pLCBarcodeInfoFieldNames;
      if (barcode_.Count > 0) {
        output.WriteStringArray(1, field_names[0], barcode_);
      }
      UnknownFields.WriteTo(output);
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Each string costs its length prefix plus its UTF-8 bytes, plus one byte per element for tag
    /// 10. For example, "AB" and "XYZ" give (1 + 2) + (1 + 3) + 2 = 9 bytes. With no barcodes and
    /// no unknown fields the size is 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      {
        int dataSize = 0;
        foreach (string element in BarcodeList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        size += 1 * barcode_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static PLCBarcodeInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static PLCBarcodeInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PLCBarcodeInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static PLCBarcodeInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PLCBarcodeInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static PLCBarcodeInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static PLCBarcodeInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static PLCBarcodeInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then exactly that many bytes as the message.
    /// </summary>
    public static PLCBarcodeInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static PLCBarcodeInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the barcode list so a built message cannot change through it. BuildPartial calls
    /// this before returning result.
    /// </summary>
    private PLCBarcodeInfo MakeReadOnly() {
      barcode_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PLCBarcodeInfo prototype) {
      return new Builder(prototype);
    }

    private PLCBarcodeInfo() { }
    /// <summary>
    /// Forces the Protoc type initializer to run, so Descriptor and the accessor table are ready
    /// before first use.
    /// </summary>
    static PLCBarcodeInfo() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<PLCBarcodeInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom until the first change; its frozen list is never written to.
      /// </summary>
      internal Builder(PLCBarcodeInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private PLCBarcodeInfo result;

      /// <summary>
      /// The copy gets its own fresh list, so appending to it never touches the frozen list of the
      /// source. The flag is cleared before MergeFrom, since MergeFrom calls PrepareBuilder again.
      /// </summary>
      private PLCBarcodeInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          PLCBarcodeInfo original = result;
          result = new PLCBarcodeInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override PLCBarcodeInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is reused as it is; a private one is copied so the two builders stay
      /// independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return PLCBarcodeInfo.Descriptor; }
      }

      public override PLCBarcodeInfo DefaultInstanceForType {
        get { return PLCBarcodeInfo.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the list and flags the result as shared, so later edits on this builder copy it
      /// first.
      /// </summary>
      public override PLCBarcodeInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PLCBarcodeInfo) {
          return MergeFrom((PLCBarcodeInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Appends the barcodes from other after the ones already here, without replacing them.
      /// Merging ["A"] into ["B"] gives ["B", "A"], and duplicates are kept.
      /// </summary>
      public override Builder MergeFrom(PLCBarcodeInfo other) {
        if (other == PLCBarcodeInfo.DefaultInstance) return this;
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
      /// Scans tags until the input ends. Barcodes are added to the existing list, and any other
      /// tag is stored as an unknown field.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Maps a field reported by name to tag 10. An unknown name goes into the unknown field
          // set.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_pLCBarcodeInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _pLCBarcodeInfoFieldTags[field_ordinal];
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
              // An end-group tag ends a message that was read as a group, leaving the rest of the
              // input to the caller.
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
              // Adds the string or strings at this point to the list, keeping earlier barcodes.
              // Repeated occurrences accumulate in input order, even when other tags come between
              // them.
              input.ReadStringArray(tag, field_name, result.barcode_);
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
      /// Returns the builder's own live list, after first making it private. Edits through it
      /// change this builder directly and skip the null check that AddBarcode makes.
      /// </summary>
      public pbc::IPopsicleList<string> BarcodeList {
        get { return PrepareBuilder().barcode_; }
      }
      public int BarcodeCount {
        get { return result.BarcodeCount; }
      }
      public string GetBarcode(int index) {
        return result.GetBarcode(index);
      }
      /// <summary>
      /// Rejects null before copying, then replaces an existing entry, so the index must be less
      /// than BarcodeCount.
      /// </summary>
      public Builder SetBarcode(int index, string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.barcode_[index] = value;
        return this;
      }
      /// <summary>
      /// Null is rejected before PrepareBuilder runs, so a failed call leaves a shared result
      /// uncopied.
      /// </summary>
      public Builder AddBarcode(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.barcode_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends the values to the end in enumeration order.
      /// </summary>
      public Builder AddRangeBarcode(scg::IEnumerable<string> values) {
        PrepareBuilder();
        result.barcode_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's private list; a message that was already built keeps its
      /// barcodes.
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
