// Written in the style of the protobuf-csharp-port classes beside it (message TChlModeInfo of DevModuleInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TChlModeInfo : pb::GeneratedMessage<TChlModeInfo, TChlModeInfo.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message returned by DefaultInstance. Builders start from it and Clear returns
    /// to it. MergeFrom skips it by reference comparison, so no builder ever writes into it.
    /// </summary>
    private static readonly TChlModeInfo defaultInstance = new TChlModeInfo().MakeReadOnly();
    /// <summary>
    /// The names are sorted in ordinal string order (GuidNo, RealChlID, SoftVersion), not by field
    /// number. The stream parser finds a name with Array.BinarySearch, so any added name must keep
    /// this order or its lookup misses.
    /// </summary>
    private static readonly string[] _tChlModeInfoFieldNames = new string[] { "GuidNo", "RealChlID", "SoftVersion" };
    /// <summary>
    /// Wire tags, matched by index to the name array. Each tag is the field number shifted left
    /// three bits plus the wire type: RealChlID is 1&lt;&lt;3|0 = 8 (varint), and GuidNo and
    /// SoftVersion are 2&lt;&lt;3|2 = 18 and 3&lt;&lt;3|2 = 26 (length-delimited).
    /// </summary>
    private static readonly uint[] _tChlModeInfoFieldTags = new uint[] { 18, 8, 26 };
    public static TChlModeInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TChlModeInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TChlModeInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // The static constructor below makes sure the DevModuleInfo class has set this up before it
      // is read.
      get { return global::SELNEVEX.Proto.DevModuleInfo.internal__static_SELNEVEX_TChlModeInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TChlModeInfo, TChlModeInfo.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.Proto.DevModuleInfo.internal__static_SELNEVEX_TChlModeInfo__FieldAccessorTable; }
    }

    public const int RealChlIDFieldNumber = 1;
    /// <summary>
    /// Records whether RealChlID was set, apart from its value. An explicit 0 is still written,
    /// while an unset field is left out of the output.
    /// </summary>
    private bool hasRealChlID;
    private uint realChlID_;
    public bool HasRealChlID {
      get { return hasRealChlID; }
    }
    [global::System.CLSCompliant(false)]
    public uint RealChlID {
      get { return realChlID_; }
    }

    public const int GuidNoFieldNumber = 2;
    private bool hasGuidNo;
    /// <summary>
    /// Starts as ByteString.Empty rather than null, so the getter returns an empty value when the
    /// field is absent. ClearGuidNo restores the same value.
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

    public override bool IsInitialized {
      get {
        // No field is required, so parsing never rejects input for a missing field.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the cached size before any field is written.
      CalcSerializedSize();
      // Names are indexed by their alphabetical position. Field 1 therefore passes field_names[1]
      // ("RealChlID"), field 2 passes field_names[0] ("GuidNo") and field 3 passes field_names[2]
      // ("SoftVersion").
      string[] field_names = _tChlModeInfoFieldNames;
      if (hasRealChlID) {
        output.WriteUInt32(1, field_names[1], RealChlID);
      }
      if (hasGuidNo) {
        output.WriteBytes(2, field_names[0], GuidNo);
      }
      if (hasSoftVersion) {
        output.WriteBytes(3, field_names[2], SoftVersion);
      }
      // Fields that were read but not recognised are written back after the known ones, so a
      // parse-and-write round trip keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size is not computed yet. Any other value is returned unchanged by both
    /// SerializedSize and CalcSerializedSize.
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
      if (hasRealChlID) {
        // Example: after SetRealChlID(0) this adds 2 (one tag byte and one varint byte). A value
        // of 300 needs two varint bytes, so it adds 3.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, RealChlID);
      }
      if (hasGuidNo) {
        // A 16-byte GuidNo adds 18: one tag byte, one length byte and 16 data bytes. The length
        // prefix takes a second byte once the value reaches 128 bytes.
        size += pb::CodedOutputStream.ComputeBytesSize(2, GuidNo);
      }
      if (hasSoftVersion) {
        size += pb::CodedOutputStream.ComputeBytesSize(3, SoftVersion);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TChlModeInfo ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload merges the whole input into a fresh builder, then builds the
      // message with BuildParsed.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TChlModeInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TChlModeInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TChlModeInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TChlModeInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TChlModeInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TChlModeInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TChlModeInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TChlModeInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited form first reads a varint length prefix and consumes only that many bytes.
      // Several messages can thus be read one after another from one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TChlModeInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private TChlModeInfo MakeReadOnly() {
      // Returns the same object. Whether it may still be changed is tracked only by the builder's
      // resultIsReadOnly flag.
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TChlModeInfo prototype) {
      return new Builder(prototype);
    }

    private TChlModeInfo() { }
    static TChlModeInfo() {
      // Reading DevModuleInfo.Descriptor forces that class's static setup to run before this type
      // is used. Descriptor and InternalFieldAccessors then find their values; the comparison
      // result itself is discarded.
      object.ReferenceEquals(global::SELNEVEX.Proto.DevModuleInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TChlModeInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// A new builder shares the default instance, marked read-only. The first change makes a
      /// private copy through PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Wraps an existing message without copying it. ToBuilder and Clone use this path.
      /// </summary>
      internal Builder(TChlModeInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TChlModeInfo result;

      /// <summary>
      /// Copy-on-write. When result is shared, it is replaced by a new message, and the original's
      /// set fields and unknown fields are merged in before the caller changes anything. The flag
      /// is cleared before MergeFrom, so the PrepareBuilder call inside MergeFrom returns at once
      /// instead of recursing.
      /// </summary>
      private TChlModeInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TChlModeInfo original = result;
          result = new TChlModeInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TChlModeInfo MessageBeingBuilt {
        // Routing through PrepareBuilder means the message handed out here is always this
        // builder's own copy.
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Resetting points back at the shared default without allocating anything. The next setter
        // copies it again.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared by two builders, because each copies before changing
        // it. A mutable result is copied now; otherwise both builders would edit one object.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TChlModeInfo.Descriptor; }
      }

      public override TChlModeInfo DefaultInstanceForType {
        get { return TChlModeInfo.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only before returning it. Later setters on this builder copy first,
      /// so the returned message stays as it was. A second call with no change in between returns
      /// the same instance.
      /// </summary>
      public override TChlModeInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // Messages of any other type fall through to the base class merge.
        if (other is TChlModeInfo) {
          return MergeFrom((TChlModeInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TChlModeInfo other) {
        // Merging the empty default changes nothing, so it returns early and also skips the copy
        // PrepareBuilder would make.
        if (other == TChlModeInfo.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set in other overwrite this builder; unset ones keep their value, and bytes
        // fields are replaced whole, not appended. Example: a builder with RealChlID 5 merged with
        // a message that has only GuidNo set still has RealChlID 5.
        if (other.HasRealChlID) {
          RealChlID = other.RealChlID;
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
        // Uses the empty registry, so no extensions are recognised.
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name means the reader identifies fields by name, not by number. The name
          // is mapped to its tag by binary search, so "SoftVersion" becomes 26 and goes through
          // the switch like a numbered field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tChlModeInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tChlModeInfoFieldTags[field_ordinal];
            else {
              // An unknown name is stored in the unknown-field set. continue skips the switch,
              // where the still-zero tag would throw.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A numeric tag of 0 is invalid in the wire format and ends parsing with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was embedded as a group. Parsing stops here,
              // keeps the unknown fields gathered so far, and returns control to the enclosing
              // parser.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Created only when first needed, seeded with the existing unknown fields so that
              // earlier ones survive this merge.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The read result becomes the has flag. If the field appears twice in the input, the
              // later value wins.
              result.hasRealChlID = input.ReadUInt32(ref result.realChlID_);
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

        // Unknown fields gathered during the loop are attached once, at the end.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasRealChlID {
        get { return result.hasRealChlID; }
      }
      [global::System.CLSCompliant(false)]
      public uint RealChlID {
        get { return result.RealChlID; }
        // The setter goes through SetRealChlID, so the shared message is copied before it changes.
        set { SetRealChlID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetRealChlID(uint value) {
        PrepareBuilder();
        result.hasRealChlID = true;
        result.realChlID_ = value;
        return this;
      }
      public Builder ClearRealChlID() {
        PrepareBuilder();
        result.hasRealChlID = false;
        result.realChlID_ = 0;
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
        // Null is rejected before PrepareBuilder, so a failed call leaves the builder untouched.
        // Pass ByteString.Empty to mark the field present but empty.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuidNo = true;
        result.guidNo_ = value;
        return this;
      }
      public Builder ClearGuidNo() {
        PrepareBuilder();
        result.hasGuidNo = false;
        // The getter now returns the same empty value as a field set to empty, but with the flag
        // false the field is no longer written.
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
        // Same reset as ClearGuidNo: flag off, value back to Empty.
        result.softVersion_ = pb::ByteString.Empty;
        return this;
      }

    }
  }

}

#endregion Designer generated code
