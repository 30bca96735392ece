// Written in the style of the protobuf-csharp-port classes beside it (message ProtocCaliResp of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocCaliResp : pb::GeneratedMessage<ProtocCaliResp, ProtocCaliResp.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Empty message shared by DefaultInstance and by every fresh or cleared Builder. Builders
    /// replace it with a new instance before writing, so its single field always stays unset.
    /// </summary>
    private static readonly ProtocCaliResp defaultInstance = new ProtocCaliResp().MakeReadOnly();
    /// <summary>
    /// Holds a single name, so the BinarySearch in the stream MergeFrom either lands on index 0 or
    /// reports a miss.
    /// </summary>
    private static readonly string[] _protocCaliRespFieldNames = new string[] { "CaliValue" };
    /// <summary>
    /// 10 is (1&lt;&lt;3)|2: field 1 with the length-delimited wire type. A name match on
    /// "CaliValue" is turned into this tag.
    /// </summary>
    private static readonly uint[] _protocCaliRespFieldTags = new uint[] { 10 };
    public static ProtocCaliResp DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocCaliResp DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocCaliResp ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocCaliResp__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocCaliResp, ProtocCaliResp.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocCaliResp__FieldAccessorTable; }
    }

    public const int CaliValueFieldNumber = 1;
    /// <summary>
    /// Separate from the value, so a field set to an empty ByteString still counts as present and
    /// is written.
    /// </summary>
    private bool hasCaliValue;
    /// <summary>
    /// Defaults to the empty ByteString, so reading the field before it is set gives zero bytes
    /// rather than null.
    /// </summary>
    private pb::ByteString caliValue_ = pb::ByteString.Empty;
    public bool HasCaliValue {
      get { return hasCaliValue; }
    }
    public pb::ByteString CaliValue {
      get { return caliValue_; }
    }

    /// <summary>
    /// Always true; with no required fields here, building or parsing never fails for lack of
    /// CaliValue.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computed first so the cached size is in place before output starts.
      CalcSerializedSize();
      string[] field_names = _protocCaliRespFieldNames;
      if (hasCaliValue) {
        output.WriteBytes(1, field_names[0], CaliValue);
      }
      // Unknown fields kept from parsing are written after CaliValue, so a message carrying fields
      // this class does not know about can be re-sent without losing them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks "not yet computed"; once set, the value is reused by both SerializedSize and
    /// WriteTo.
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
    /// Caches its total, since a message obtained from a builder is not changed afterwards.
    /// Example: a 4-byte CaliValue costs 1 tag byte + 1 length byte + 4 = 6. A 200-byte value needs
    /// two length bytes because 200 exceeds 127, so it costs 1 + 2 + 200 = 203.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCaliValue) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, CaliValue);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every overload creates an empty builder, merges the input, and returns the result of
    /// BuildParsed.
    /// </summary>
    public static ProtocCaliResp ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocCaliResp ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocCaliResp ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocCaliResp ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocCaliResp ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocCaliResp ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocCaliResp ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocCaliResp ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The input starts with a varint byte count, and only that many bytes are consumed, which
    /// leaves the stream at the next message.
    /// </summary>
    public static ProtocCaliResp ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocCaliResp ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the instance itself; the builder's resultIsReadOnly flag is what stops further
    /// writes to it.
    /// </summary>
    private ProtocCaliResp MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocCaliResp prototype) {
      return new Builder(prototype);
    }

    private ProtocCaliResp() { }
    /// <summary>
    /// Reading Protoc.Descriptor runs that class's static setup first, so Descriptor and
    /// InternalFieldAccessors have something to return.
    /// </summary>
    static ProtocCaliResp() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocCaliResp, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Begins on the shared default, marked read-only, so the first setter or merge makes the
      /// copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Keeps a reference to the prototype; copy-on-write in PrepareBuilder protects it from later
      /// changes.
      /// </summary>
      internal Builder(ProtocCaliResp cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Must be true whenever result may be seen outside this builder. Clear, both constructors
      /// and BuildPartial set it, and PrepareBuilder clears it after copying.
      /// </summary>
      private bool resultIsReadOnly;
      private ProtocCaliResp result;

      /// <summary>
      /// The flag is cleared before MergeFrom(original) runs, because that call reenters
      /// PrepareBuilder; with the flag still set, it would copy again and recurse.
      /// </summary>
      private ProtocCaliResp PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocCaliResp original = result;
          result = new ProtocCaliResp();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocCaliResp MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to the default instance, so no fields are reset by hand and no allocation occurs.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// In the read-only case both builders may share result, because each copies before its first
      /// write. Otherwise MergeFrom copies CaliValue and the unknown fields into the new builder's
      /// own instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocCaliResp.Descriptor; }
      }

      public override ProtocCaliResp DefaultInstanceForType {
        get { return ProtocCaliResp.DefaultInstance; }
      }

      /// <summary>
      /// After this call the returned message is treated as shared, so any further change through
      /// this builder works on a copy.
      /// </summary>
      public override ProtocCaliResp BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocCaliResp) {
          return MergeFrom((ProtocCaliResp) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ProtocCaliResp other) {
        // The shared default has nothing set, so merging it is skipped by a reference check.
        if (other == ProtocCaliResp.DefaultInstance) return this;
        PrepareBuilder();
        // The value is copied only when other actually has it. An unset CaliValue in other leaves
        // this builder's value as it was, rather than replacing it with empty bytes.
        if (other.HasCaliValue) {
          CaliValue = other.CaliValue;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops until the input reports its end, storing tag 10 in CaliValue and any other tag as an
      /// unknown field. The unknown set is started from the existing UnknownFields, so earlier
      /// unknowns are not lost.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Readers that address fields by name hand over tag 0 plus the name. "CaliValue" maps to
          // tag 10; any other name is kept as an unknown field, and the next tag is read.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocCaliRespFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocCaliRespFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name cannot belong to any field, so the parse ends with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // When this message is nested as a group, its end-group tag ends the loop here,
              // after gathered unknown fields are saved.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Covers every tag other than 0 and 10. For example, field 1 sent as a varint
              // arrives as tag 8 and is stored as unknown, leaving CaliValue untouched.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // ReadBytes fills the field and reports success into the Has flag; a second
              // occurrence in the input overwrites the first.
              result.hasCaliValue = input.ReadBytes(ref result.caliValue_);
              break;
            }
          }
        }

        // UnknownFields is replaced only if the loop actually created a builder for it.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasCaliValue {
        get { return result.hasCaliValue; }
      }
      public pb::ByteString CaliValue {
        get { return result.CaliValue; }
        set { SetCaliValue(value); }
      }
      public Builder SetCaliValue(pb::ByteString value) {
        // The null check comes before PrepareBuilder, so a rejected value does not trigger a copy
        // or change any state.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCaliValue = true;
        result.caliValue_ = value;
        return this;
      }
      public Builder ClearCaliValue() {
        // Copy first, then mark absent and restore the empty ByteString, so a shared instance is
        // not altered and the field is omitted from output.
        PrepareBuilder();
        result.hasCaliValue = false;
        result.caliValue_ = pb::ByteString.Empty;
        return this;
      }

    }
  }

}

#endregion Designer generated code
