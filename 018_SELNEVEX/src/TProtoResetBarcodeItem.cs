// Written in the style of the protobuf-csharp-port classes beside it (message TProtoResetBarcodeItem of ChlCtrl.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoResetBarcodeItem : pb::GeneratedMessage<TProtoResetBarcodeItem, TProtoResetBarcodeItem.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message. New builders and Clear point at it, and MergeFrom returns at once when
    /// handed this exact instance.
    /// </summary>
    private static readonly TProtoResetBarcodeItem defaultInstance = new TProtoResetBarcodeItem().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order for the binary search in MergeFrom: "Barcode", "ChlID", "TestID",
    /// "UnitID". As a result the index of a name does not match its field number, and WriteTo uses
    /// index 3 for UnitID and index 0 for Barcode.
    /// </summary>
    private static readonly string[] _tProtoResetBarcodeItemFieldNames = new string[] { "Barcode", "ChlID", "TestID", "UnitID" };
    /// <summary>
    /// Tags at the same index as their names, computed as (field number &lt;&lt; 3) | wire type.
    /// Barcode is field 4, length-delimited: 4&lt;&lt;3|2 = 34. ChlID is field 2: 16. TestID is
    /// field 3: 24. UnitID is field 1: 8.
    /// </summary>
    private static readonly uint[] _tProtoResetBarcodeItemFieldTags = new uint[] { 34, 16, 24, 8 };
    public static TProtoResetBarcodeItem DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoResetBarcodeItem DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoResetBarcodeItem ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.ChlCtrl.internal__static_SELNEVEX_TProtoResetBarcodeItem__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoResetBarcodeItem, TProtoResetBarcodeItem.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.ChlCtrl.internal__static_SELNEVEX_TProtoResetBarcodeItem__FieldAccessorTable; }
    }

    public const int UnitIDFieldNumber = 1;
    /// <summary>
    /// Presence flag for UnitID. It lets an explicit 0 be written while an unset UnitID is skipped.
    /// </summary>
    private bool hasUnitID;
    private uint unitID_;
    public bool HasUnitID {
      get { return hasUnitID; }
    }
    [global::System.CLSCompliant(false)]
    public uint UnitID {
      get { return unitID_; }
    }

    public const int ChlIDFieldNumber = 2;
    /// <summary>
    /// Presence flag for ChlID, read by WriteTo, CalcSerializedSize and the builder's MergeFrom.
    /// </summary>
    private bool hasChlID;
    private uint chlID_;
    public bool HasChlID {
      get { return hasChlID; }
    }
    [global::System.CLSCompliant(false)]
    public uint ChlID {
      get { return chlID_; }
    }

    public const int TestIDFieldNumber = 3;
    /// <summary>
    /// Presence flag for TestID, with the same role as the other has-flags.
    /// </summary>
    private bool hasTestID;
    private uint testID_;
    public bool HasTestID {
      get { return hasTestID; }
    }
    [global::System.CLSCompliant(false)]
    public uint TestID {
      get { return testID_; }
    }

    public const int BarcodeFieldNumber = 4;
    /// <summary>
    /// Presence flag for Barcode. An empty string that was explicitly set is still written, while
    /// an unset Barcode is not.
    /// </summary>
    private bool hasBarcode;
    /// <summary>
    /// Starts as an empty string rather than null, so the Barcode getter returns "" while the field
    /// is unset.
    /// </summary>
    private string barcode_ = "";
    public bool HasBarcode {
      get { return hasBarcode; }
    }
    public string Barcode {
      get { return barcode_; }
    }

    /// <summary>
    /// None of the four fields is required, so every instance reports itself initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Caches the size first, then writes each set field in field-number order (UnitID, ChlID,
    /// TestID, Barcode), looking up each name by its sorted index, and ends with any unknown
    /// fields.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoResetBarcodeItemFieldNames;
      if (hasUnitID) {
        output.WriteUInt32(1, field_names[3], UnitID);
      }
      if (hasChlID) {
        output.WriteUInt32(2, field_names[1], ChlID);
      }
      if (hasTestID) {
        output.WriteUInt32(3, field_names[2], TestID);
      }
      if (hasBarcode) {
        output.WriteString(4, field_names[0], Barcode);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed. Any other value is a stored result returned without
    /// recounting.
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
    /// Adds tag plus payload bytes for each set field. For example, UnitID = 3 needs 1 + 1 = 2
    /// bytes. Barcode = "AB12" needs 1 tag byte + 1 length byte + 4 UTF-8 bytes = 6. With only
    /// these two set and no unknown fields the total is 8, which is then cached.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasUnitID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, UnitID);
      }
      if (hasChlID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, ChlID);
      }
      if (hasTestID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, TestID);
      }
      if (hasBarcode) {
        size += pb::CodedOutputStream.ComputeStringSize(4, Barcode);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// All ParseFrom overloads merge their input into a new builder and return BuildParsed. The
    /// extensionRegistry forms hand the registry to MergeFrom.
    /// </summary>
    public static TProtoResetBarcodeItem ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoResetBarcodeItem ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoResetBarcodeItem ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoResetBarcodeItem ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoResetBarcodeItem ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoResetBarcodeItem ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoResetBarcodeItem ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoResetBarcodeItem ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Delimited parsing reads a length prefix first, so one stream can hold several of these
    /// messages in a row.
    /// </summary>
    public static TProtoResetBarcodeItem ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoResetBarcodeItem ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns this unchanged. Whether an instance may still be changed is tracked by the builder's
    /// resultIsReadOnly flag.
    /// </summary>
    private TProtoResetBarcodeItem MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The builder keeps prototype as its read-only result and copies it only when a field is first
    /// changed.
    /// </summary>
    public static Builder CreateBuilder(TProtoResetBarcodeItem prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from DefaultInstance or from a builder.
    /// </summary>
    private TProtoResetBarcodeItem() { }
    static TProtoResetBarcodeItem() {
      // Reading ChlCtrl.Descriptor forces ChlCtrl's static initialization, so the descriptor and
      // accessor table used here are ready. The comparison result is thrown away.
      object.ReferenceEquals(global::SELNEVEX.ChlCtrl.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoResetBarcodeItem, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Uses the shared default instance marked read-only, so the first setter copies it rather
      /// than changing DefaultInstance.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoResetBarcodeItem cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with DefaultInstance, a prototype or a message returned by
      /// BuildPartial. A shared result has to be copied before any field changes.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoResetBarcodeItem result;

      /// <summary>
      /// Runs before every change to give the builder its own instance. The flag is cleared before
      /// MergeFrom(original) because MergeFrom calls PrepareBuilder itself and would otherwise
      /// recurse. When original is DefaultInstance, MergeFrom returns immediately and result stays
      /// empty.
      /// </summary>
      private TProtoResetBarcodeItem PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoResetBarcodeItem original = result;
          result = new TProtoResetBarcodeItem();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoResetBarcodeItem MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared, since each builder copies before writing. A mutable one
      /// is copied field by field through MergeFrom, so the two builders stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoResetBarcodeItem.Descriptor; }
      }

      public override TProtoResetBarcodeItem DefaultInstanceForType {
        get { return TProtoResetBarcodeItem.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only and returns it. Later setters on this builder therefore work on a
      /// copy and the returned message keeps its values. Calling it again with no change in between
      /// returns the same instance.
      /// </summary>
      public override TProtoResetBarcodeItem BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoResetBarcodeItem) {
          return MergeFrom((TProtoResetBarcodeItem) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Each field set in other replaces the builder's value; fields other leaves unset are
      /// untouched. For example, a builder with UnitID = 1 and Barcode = "X" merged with an other
      /// holding only Barcode = "Y" ends with UnitID = 1 and Barcode = "Y". Unknown fields are
      /// merged as well.
      /// </summary>
      public override Builder MergeFrom(TProtoResetBarcodeItem other) {
        if (other == TProtoResetBarcodeItem.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
        if (other.HasTestID) {
          TestID = other.TestID;
        }
        if (other.HasBarcode) {
          Barcode = other.Barcode;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads until the input ends or an end-group tag closes an enclosing group. Known tags fill
      /// result, and anything else goes into the unknown-field set.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created on first need from the existing unknown fields, so earlier ones are kept. It is
        // stored back only when at least one unknown field was read.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // When a field arrives by name with tag 0, a binary search over the sorted names gives
          // its wire tag; for example, "TestID" is found at index 2, which maps to tag 24. Names
          // not found are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoResetBarcodeItemFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoResetBarcodeItemFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag that came without a name matches no field, so parsing fails with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends the group this message was nested in, so the method returns
              // and the caller continues with the rest of the input.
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
              result.hasUnitID = input.ReadUInt32(ref result.unitID_);
              break;
            }
            case 16: {
              result.hasChlID = input.ReadUInt32(ref result.chlID_);
              break;
            }
            case 24: {
              result.hasTestID = input.ReadUInt32(ref result.testID_);
              break;
            }
            case 34: {
              // The has-flag takes ReadString's return value, so Barcode counts as present only
              // when a string was actually read.
              result.hasBarcode = input.ReadString(ref result.barcode_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasUnitID {
        get { return result.hasUnitID; }
      }
      [global::System.CLSCompliant(false)]
      public uint UnitID {
        get { return result.UnitID; }
        set { SetUnitID(value); }
      }
      /// <summary>
      /// Marks UnitID present even for 0, after first copying any shared result so messages already
      /// built keep their old value.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetUnitID(uint value) {
        PrepareBuilder();
        result.hasUnitID = true;
        result.unitID_ = value;
        return this;
      }
      /// <summary>
      /// Resets the flag and the value to 0, so UnitID is no longer written, sized or merged.
      /// </summary>
      public Builder ClearUnitID() {
        PrepareBuilder();
        result.hasUnitID = false;
        result.unitID_ = 0;
        return this;
      }

      public bool HasChlID {
        get { return result.hasChlID; }
      }
      [global::System.CLSCompliant(false)]
      public uint ChlID {
        get { return result.ChlID; }
        set { SetChlID(value); }
      }
      /// <summary>
      /// Any value, 0 included, marks ChlID present and causes it to be written.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetChlID(uint value) {
        PrepareBuilder();
        result.hasChlID = true;
        result.chlID_ = value;
        return this;
      }
      /// <summary>
      /// Returns ChlID to its unset state with a zero value.
      /// </summary>
      public Builder ClearChlID() {
        PrepareBuilder();
        result.hasChlID = false;
        result.chlID_ = 0;
        return this;
      }

      public bool HasTestID {
        get { return result.hasTestID; }
      }
      [global::System.CLSCompliant(false)]
      public uint TestID {
        get { return result.TestID; }
        set { SetTestID(value); }
      }
      /// <summary>
      /// Any value, 0 included, marks TestID present. A shared result is copied before the change.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetTestID(uint value) {
        PrepareBuilder();
        result.hasTestID = true;
        result.testID_ = value;
        return this;
      }
      /// <summary>
      /// Clears TestID's flag and zeroes its value, so it drops out of output and merges.
      /// </summary>
      public Builder ClearTestID() {
        PrepareBuilder();
        result.hasTestID = false;
        result.testID_ = 0;
        return this;
      }

      public bool HasBarcode {
        get { return result.hasBarcode; }
      }
      public string Barcode {
        get { return result.Barcode; }
        set { SetBarcode(value); }
      }
      /// <summary>
      /// A null value is rejected before PrepareBuilder runs, so the builder is left as it was. The
      /// empty string is accepted and marks Barcode present.
      /// </summary>
      public Builder SetBarcode(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBarcode = true;
        result.barcode_ = value;
        return this;
      }
      /// <summary>
      /// Restores the empty-string value along with the unset flag, so the getter still returns ""
      /// rather than null.
      /// </summary>
      public Builder ClearBarcode() {
        PrepareBuilder();
        result.hasBarcode = false;
        result.barcode_ = "";
        return this;
      }

    }
  }

}

#endregion Designer generated code
