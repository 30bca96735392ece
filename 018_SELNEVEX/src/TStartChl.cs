// Written in the style of the protobuf-csharp-port classes beside it (message TStartChl of StartInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TStartChl : pb::GeneratedMessage<TStartChl, TStartChl.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// This is the shared empty instance. Builders start from it, Clear returns to it, and
    /// MergeFrom treats it, by reference, as having nothing to copy.
    /// </summary>
    private static readonly TStartChl defaultInstance = new TStartChl().MakeReadOnly();
    /// <summary>
    /// Names are sorted for Array.BinarySearch in the parser, so "Barcode" comes before "ChNo" even
    /// though ChNo is field 1.
    /// </summary>
    private static readonly string[] _tStartChlFieldNames = new string[] { "Barcode", "ChNo" };
    /// <summary>
    /// Each tag pairs with the name at the same index: 18 is field 2 length-delimited and 8 is
    /// field 1 varint. Both arrays must stay in the same order.
    /// </summary>
    private static readonly uint[] _tStartChlFieldTags = new uint[] { 18, 8 };
    public static TStartChl DefaultInstance {
      get { return defaultInstance; }
    }

    public override TStartChl DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TStartChl ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TStartChl__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TStartChl, TStartChl.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TStartChl__FieldAccessorTable; }
    }

    public const int ChNoFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value, so an unset ChNo and a ChNo set to 0 both read as
    /// 0 but only the set one is written.
    /// </summary>
    private bool hasChNo;
    private uint chNo_;
    public bool HasChNo {
      get { return hasChNo; }
    }
    [global::System.CLSCompliant(false)]
    public uint ChNo {
      get { return chNo_; }
    }

    public const int BarcodeFieldNumber = 2;
    private bool hasBarcode;
    /// <summary>
    /// It starts empty rather than null so Barcode can always be read.
    /// </summary>
    private pb::ByteString barcode_ = pb::ByteString.Empty;
    public bool HasBarcode {
      get { return hasBarcode; }
    }
    public pb::ByteString Barcode {
      get { return barcode_; }
    }

    /// <summary>
    /// The message has no required fields, so Build and BuildParsed never fail because something is
    /// missing.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // This computes and caches the size before writing; the value itself is not used. Output is
      // ChNo, then Barcode, then any unknown fields kept from parsing.
      CalcSerializedSize();
      string[] field_names = _tStartChlFieldNames;
      if (hasChNo) {
        // Index 1 holds "ChNo" because of the sorted name array. The name is only for writers that
        // emit names; binary output uses number 1.
        output.WriteUInt32(1, field_names[1], ChNo);
      }
      if (hasBarcode) {
        output.WriteBytes(2, field_names[0], Barcode);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the cache as empty, since real sizes are never negative.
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

      // Each present field adds its tag and payload. For example, ChNo = 5 adds 2 bytes (tag, one
      // varint byte) and a 3-byte Barcode adds 5 (tag, length, data), giving 7 with no unknown
      // fields.
      size = 0;
      if (hasChNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ChNo);
      }
      if (hasBarcode) {
        size += pb::CodedOutputStream.ComputeBytesSize(2, Barcode);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom variant builds through a fresh builder and BuildParsed; they differ only in
    /// the input source and the extension registry.
    /// </summary>
    public static TStartChl ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TStartChl ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TStartChl ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TStartChl ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TStartChl ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TStartChl ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TStartChl ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TStartChl ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The input begins with a length prefix, which lets several messages be read one after another
    /// from one stream.
    /// </summary>
    public static TStartChl ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TStartChl ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// There is no repeated field to freeze, so the instance is returned as it is.
    /// </summary>
    private TStartChl MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TStartChl prototype) {
      return new Builder(prototype);
    }

    private TStartChl() { }
    static TStartChl() {
      // Touching StartInfo.Descriptor runs that class's static setup before this type's descriptor
      // or accessor table is used.
      object.ReferenceEquals(global::SELNEVEX.StartInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TStartChl, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // The builder begins by sharing the read-only default instance and copies it only when
        // first changed.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TStartChl cloneFrom) {
        // The prototype is shared, not copied. PrepareBuilder makes the copy before the first
        // write, so cloneFrom is never altered.
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// This is set whenever result may be held elsewhere; any change must then go through
      /// PrepareBuilder first.
      /// </summary>
      private bool resultIsReadOnly;
      private TStartChl result;

      /// <summary>
      /// This makes result private to this builder by copying the shared instance on first use.
      /// </summary>
      private TStartChl PrepareBuilder() {
        if (resultIsReadOnly) {
          TStartChl original = result;
          result = new TStartChl();
          // The flag must be false before MergeFrom, which calls PrepareBuilder again; otherwise
          // each call would start another copy.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TStartChl MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Clear just points back at the default instance, so the next setter starts from an empty
        // copy.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared read-only result can be handed to the clone as is. A result still being changed
      /// is copied so the two builders do not affect each other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TStartChl.Descriptor; }
      }

      public override TStartChl DefaultInstanceForType {
        get { return TStartChl.DefaultInstance; }
      }

      public override TStartChl BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // Freezing here means the returned message stays fixed. Later setters on this builder copy
        // first, and a repeated call with no change returns the same object.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Only a TStartChl takes the field-by-field path; other message types are handled by the
      /// base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TStartChl) {
          return MergeFrom((TStartChl) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TStartChl other) {
        // Merging the default instance is a no-op detected by reference.
        if (other == TStartChl.DefaultInstance) return this;
        PrepareBuilder();
        // Fields set in other overwrite this builder's values; fields unset in other are left
        // untouched.
        if (other.HasChNo) {
          ChNo = other.ChNo;
        }
        if (other.HasBarcode) {
          Barcode = other.Barcode;
        }
        // Unknown fields from other are added to the ones already held.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // The cases below assign result's fields directly, which is only allowed once result is
        // this builder's own copy.
        PrepareBuilder();
        // This builder is made lazily and starts from the unknown fields already held, so merging
        // keeps them.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A named field with tag 0 is looked up by name and given its binary tag; a name not in
          // the array is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tStartChlFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tStartChlFieldTags[field_ordinal];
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
              // A zero tag left after the name lookup is invalid input.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends a message nested as a group. Unknown fields collected so far
              // are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unrecognised tags are preserved so they survive a parse-and-write round trip.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // Tag 8 is field 1 as a varint; the read result sets the Has flag, and a later
              // occurrence overwrites the earlier one.
              result.hasChNo = input.ReadUInt32(ref result.chNo_);
              break;
            }
            case 18: {
              // Tag 18 is field 2, length-delimited; the last occurrence wins.
              result.hasBarcode = input.ReadBytes(ref result.barcode_);
              break;
            }
          }
        }

        // This saves collected unknown fields when the input runs out normally.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasChNo {
        get { return result.hasChNo; }
      }
      [global::System.CLSCompliant(false)]
      public uint ChNo {
        get { return result.ChNo; }
        set { SetChNo(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChNo(uint value) {
        PrepareBuilder();
        result.hasChNo = true;
        result.chNo_ = value;
        return this;
      }
      public Builder ClearChNo() {
        PrepareBuilder();
        // This unsets the field and restores 0, so it disappears from output and from the size.
        result.hasChNo = false;
        result.chNo_ = 0;
        return this;
      }

      public bool HasBarcode {
        get { return result.hasBarcode; }
      }
      public pb::ByteString Barcode {
        get { return result.Barcode; }
        set { SetBarcode(value); }
      }
      public Builder SetBarcode(pb::ByteString value) {
        // Null is rejected before the copy-on-write step, so a failed call changes nothing.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBarcode = true;
        result.barcode_ = value;
        return this;
      }
      public Builder ClearBarcode() {
        PrepareBuilder();
        result.hasBarcode = false;
        // This restores the empty default so the getter never yields null.
        result.barcode_ = pb::ByteString.Empty;
        return this;
      }

    }
  }

}

#endregion Designer generated code
