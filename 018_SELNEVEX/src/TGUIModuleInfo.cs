// Written in the style of the protobuf-csharp-port classes beside it (message TGUIModuleInfo of DevModuleInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TGUIModuleInfo : pb::GeneratedMessage<TGUIModuleInfo, TGUIModuleInfo.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message. Every builder starts from it and copies away from it on the first
    /// change, and MergeFrom skips it by reference comparison.
    /// </summary>
    private static readonly TGUIModuleInfo defaultInstance = new TGUIModuleInfo().MakeReadOnly();
    /// <summary>
    /// Must stay in ordinal sorted order for Array.BinarySearch in MergeFrom. "GUINo" comes before
    /// "GuidNo" because 'U' sorts before 'u'; an unsorted table could make a known name fall into
    /// unknown fields.
    /// </summary>
    private static readonly string[] _tGUIModuleInfoFieldNames = new string[] { "GUINo", "GuidNo", "SoftVersion" };
    /// <summary>
    /// Wire tags in the same order as the names above. Each tag is the field number shifted left by
    /// three plus the wire type: GUINo is (1&lt;&lt;3)|0 = 8 for a varint, GuidNo is (2&lt;&lt;3)|2
    /// = 18 and SoftVersion is (3&lt;&lt;3)|2 = 26 for length-delimited bytes.
    /// </summary>
    private static readonly uint[] _tGUIModuleInfoFieldTags = new uint[] { 8, 18, 26 };
    public static TGUIModuleInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TGUIModuleInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TGUIModuleInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.Proto.DevModuleInfo.internal__static_SELNEVEX_TGUIModuleInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TGUIModuleInfo, TGUIModuleInfo.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.Proto.DevModuleInfo.internal__static_SELNEVEX_TGUIModuleInfo__FieldAccessorTable; }
    }

    public const int GUINoFieldNumber = 1;
    /// <summary>
    /// The has flag, not the value, decides whether the field is written and merged, so a GUINo
    /// explicitly set to 0 is still sent while an unset one is not.
    /// </summary>
    private bool hasGUINo;
    private uint gUINo_;
    public bool HasGUINo {
      get { return hasGUINo; }
    }
    [global::System.CLSCompliant(false)]
    public uint GUINo {
      get { return gUINo_; }
    }

    public const int GuidNoFieldNumber = 2;
    private bool hasGuidNo;
    /// <summary>
    /// Starts as the empty byte string so the getter returns an empty value rather than null when
    /// the field is absent.
    /// </summary>
    private pb::ByteString guidNo_ = pb::ByteString.Empty;
    public bool HasGuidNo {
      get { return hasGuidNo; }
    }
    public pb::ByteString GuidNo {
      get { return guidNo_; }
    }

    public const int SoftVersionFieldNumber = 3;
    private bool hasSoftVersion;
    private pb::ByteString softVersion_ = pb::ByteString.Empty;
    public bool HasSoftVersion {
      get { return hasSoftVersion; }
    }
    public pb::ByteString SoftVersion {
      get { return softVersion_; }
    }

    /// <summary>
    /// Returns true whatever is set, so a message with none of its fields present still counts as
    /// complete when built or parsed.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size before any bytes are written.
      CalcSerializedSize();
      string[] field_names = _tGUIModuleInfoFieldNames;
      // Fields go out in field-number order. field_names is indexed by sorted name position, which
      // for this message happens to equal field number minus one.
      if (hasGUINo) {
        output.WriteUInt32(1, field_names[0], GUINo);
      }
      if (hasGuidNo) {
        output.WriteBytes(2, field_names[1], GuidNo);
      }
      if (hasSoftVersion) {
        output.WriteBytes(3, field_names[2], SoftVersion);
      }
      // Writes back fields that were not recognized while parsing, so unknown data survives a
      // parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks "not yet computed"; a real size is never negative.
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
      if (hasGUINo) {
        // For example, a GUINo of 300 costs one tag byte plus a two-byte varint, 3 bytes in all.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, GUINo);
      }
      if (hasGuidNo) {
        // For example, a 5-byte GuidNo costs one tag byte, one length byte and 5 data bytes, 7 in
        // all.
        size += pb::CodedOutputStream.ComputeBytesSize(2, GuidNo);
      }
      if (hasSoftVersion) {
        size += pb::CodedOutputStream.ComputeBytesSize(3, SoftVersion);
      }
      size += UnknownFields.SerializedSize;
      // From here on the cached value is returned without recounting, which relies on the message
      // not changing after it has been measured.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload starts from an empty builder, merges the input, then builds; the
    /// registry overloads pass the registry through for extensions.
    /// </summary>
    public static TGUIModuleInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TGUIModuleInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TGUIModuleInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TGUIModuleInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TGUIModuleInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TGUIModuleInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TGUIModuleInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TGUIModuleInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix and then only that many bytes, so several messages can follow one
    /// another on one stream.
    /// </summary>
    public static TGUIModuleInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TGUIModuleInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged. Read-only behaviour comes from the builder's
    /// resultIsReadOnly flag.
    /// </summary>
    private TGUIModuleInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TGUIModuleInfo prototype) {
      return new Builder(prototype);
    }

    private TGUIModuleInfo() { }
    /// <summary>
    /// Touching the DevModuleInfo descriptor runs that class's static initialization before
    /// Descriptor or the accessor table is first needed.
    /// </summary>
    static TGUIModuleInfo() {
      object.ReferenceEquals(global::SELNEVEX.Proto.DevModuleInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TGUIModuleInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts on the shared default and marks it read-only, so no copy is made until a setter
        // or merge needs one.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Wraps an existing message without copying it. The read-only flag makes the first change
      /// copy it instead of altering the original.
      /// </summary>
      internal Builder(TGUIModuleInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TGUIModuleInfo result;

      /// <summary>
      /// Copy-on-write step: a possibly shared result is replaced by a fresh instance that the old
      /// values are merged into. The flag is cleared before MergeFrom so MergeFrom's own
      /// PrepareBuilder call does not copy again. A default original returns at once from
      /// MergeFrom, leaving the fresh instance empty.
      /// </summary>
      private TGUIModuleInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TGUIModuleInfo original = result;
          result = new TGUIModuleInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TGUIModuleInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to the shared default rather than clearing fields in place, because the current
      /// result may already have been handed out by BuildPartial.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A mutable one is copied through
      /// MergeFrom so the clone and this builder cannot change each other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TGUIModuleInfo.Descriptor; }
      }

      public override TGUIModuleInfo DefaultInstanceForType {
        get { return TGUIModuleInfo.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only so that a later setter on this builder copies it rather than
      /// changing the message just returned.
      /// </summary>
      public override TGUIModuleInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go to the base class's generic field-by-field merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TGUIModuleInfo) {
          return MergeFrom((TGUIModuleInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields marked present in other, each overwriting the current value; byte
      /// strings are replaced, not appended. The reference check against the default also skips the
      /// copy in PrepareBuilder.
      /// </summary>
      public override Builder MergeFrom(TGUIModuleInfo other) {
        if (other == TGUIModuleInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasGUINo) {
          GUINo = other.GUINo;
        }
        if (other.HasGuidNo) {
          GuidNo = other.GuidNo;
        }
        if (other.HasSoftVersion) {
          SoftVersion = other.SoftVersion;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. A tag of 0 paired with a name
      /// comes from named-field input, and the name is turned into its binary tag through the
      /// sorted tables.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tGUIModuleInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tGUIModuleInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // An unrecognized name is kept among the unknown fields, and reading moves on to the
              // next tag.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag with no name is not a valid field, so the parse stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group inside another one.
              // Unknown fields are saved and control goes back to the outer parser.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // The unknown-field builder is created lazily and seeded with the current unknown
              // fields, so fields from earlier merges are kept.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The read fills the field through ref, and its return value sets the has flag.
              result.hasGUINo = input.ReadUInt32(ref result.gUINo_);
              break;
            }
            case 18: {
              result.hasGuidNo = input.ReadBytes(ref result.guidNo_);
              break;
            }
            case 26: {
              result.hasSoftVersion = input.ReadBytes(ref result.softVersion_);
              break;
            }
          }
        }

        // Unknown fields collected during the loop are stored once, after the input is exhausted.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasGUINo {
        get { return result.hasGUINo; }
      }
      [global::System.CLSCompliant(false)]
      public uint GUINo {
        get { return result.GUINo; }
        set { SetGUINo(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetGUINo(uint value) {
        // Copy first, then set flag and value, so a message already built is never changed.
        PrepareBuilder();
        result.hasGUINo = true;
        result.gUINo_ = value;
        return this;
      }
      public Builder ClearGUINo() {
        PrepareBuilder();
        result.hasGUINo = false;
        result.gUINo_ = 0;
        return this;
      }

      public bool HasGuidNo {
        get { return result.hasGuidNo; }
      }
      public pb::ByteString GuidNo {
        get { return result.GuidNo; }
        set { SetGuidNo(value); }
      }
      public Builder SetGuidNo(pb::ByteString value) {
        // Null is rejected before PrepareBuilder runs, so a failed call leaves the builder as it
        // was.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuidNo = true;
        result.guidNo_ = value;
        return this;
      }
      public Builder ClearGuidNo() {
        PrepareBuilder();
        result.hasGuidNo = false;
        // Restoring the empty byte string along with the cleared flag makes the field look absent
        // again and drops it from output.
        result.guidNo_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasSoftVersion {
        get { return result.hasSoftVersion; }
      }
      public pb::ByteString SoftVersion {
        get { return result.SoftVersion; }
        set { SetSoftVersion(value); }
      }
      public Builder SetSoftVersion(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSoftVersion = true;
        result.softVersion_ = value;
        return this;
      }
      public Builder ClearSoftVersion() {
        PrepareBuilder();
        result.hasSoftVersion = false;
        result.softVersion_ = pb::ByteString.Empty;
        return this;
      }

    }
  }

}

#endregion Designer generated code
