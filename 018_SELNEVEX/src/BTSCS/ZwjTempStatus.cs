// Written in the style of the protobuf-csharp-port classes beside it (message ZwjTempStatus of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ZwjTempStatus : pb::GeneratedMessage<ZwjTempStatus, ZwjTempStatus.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// The single shared empty instance. It is never written through a builder, because builders
    /// copy it before the first change.
    /// </summary>
    private static readonly ZwjTempStatus defaultInstance = new ZwjTempStatus().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally (E, S, T) for the binary search in MergeFrom. This order differs from
    /// field-number order, so the tags below run 24, 16, 8 to stay aligned: "ErrCode" is field 3,
    /// "Status" field 2 and "Type" field 1.
    /// </summary>
    private static readonly string[] _zwjTempStatusFieldNames = new string[] { "ErrCode", "Status", "Type" };
    private static readonly uint[] _zwjTempStatusFieldTags = new uint[] { 24, 16, 8 };
    public static ZwjTempStatus DefaultInstance {
      get { return defaultInstance; }
    }

    public override ZwjTempStatus DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ZwjTempStatus ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ZwjTempStatus__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ZwjTempStatus, ZwjTempStatus.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ZwjTempStatus__FieldAccessorTable; }
    }

    public const int TypeFieldNumber = 1;
    /// <summary>
    /// Each of the three fields carries its own presence flag, so an explicit 0 is encoded while an
    /// unset field is omitted.
    /// </summary>
    private bool hasType;
    private int type_;
    public bool HasType {
      get { return hasType; }
    }
    public int Type {
      get { return type_; }
    }

    public const int StatusFieldNumber = 2;
    private bool hasStatus;
    private int status_;
    public bool HasStatus {
      get { return hasStatus; }
    }
    public int Status {
      get { return status_; }
    }

    public const int ErrCodeFieldNumber = 3;
    private bool hasErrCode;
    private int errCode_;
    public bool HasErrCode {
      get { return hasErrCode; }
    }
    public int ErrCode {
      get { return errCode_; }
    }

    /// <summary>
    /// Always true; none of the three fields is checked.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache only; the value itself is not used here.
      CalcSerializedSize();
      string[] field_names = _zwjTempStatusFieldNames;
      if (hasType) {
        // Because the name array is sorted, Type's name is at index 2 and ErrCode's at index 0,
        // even though the fields are written in order 1, 2, 3.
        output.WriteInt32(1, field_names[2], Type);
      }
      if (hasStatus) {
        output.WriteInt32(2, field_names[1], Status);
      }
      if (hasErrCode) {
        output.WriteInt32(3, field_names[0], ErrCode);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet.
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
    /// Adds the tag-plus-varint size of each present field and the unknown fields, then caches the
    /// sum. Negative int32 values are sign-extended to ten varint bytes. So Type = 1, Status = 0
    /// and ErrCode = -1 give 2 + 2 + 11 = 15 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Type);
      }
      if (hasStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Status);
      }
      if (hasErrCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, ErrCode);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload feeds the input into a new builder based on the empty default and builds it,
    /// so absent fields read as 0 with their flags false.
    /// </summary>
    public static ZwjTempStatus ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ZwjTempStatus ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ZwjTempStatus ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ZwjTempStatus ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ZwjTempStatus ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ZwjTempStatus ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ZwjTempStatus ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ZwjTempStatus ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length before the body and consumes exactly that many bytes, so consecutive
    /// messages in one stream can be read one by one.
    /// </summary>
    public static ZwjTempStatus ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ZwjTempStatus ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns this unchanged; read-only status lives in the builder's resultIsReadOnly flag.
    /// </summary>
    private ZwjTempStatus MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ZwjTempStatus prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from the builder, parsing or DefaultInstance.
    /// </summary>
    private ZwjTempStatus() { }
    static ZwjTempStatus() {
      // Accessing Protoc.Descriptor makes Protoc's static initialization run first, which the
      // descriptor properties here rely on; the boolean result is discarded.
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ZwjTempStatus, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Shares the default until the first setter makes PrepareBuilder allocate a private copy.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ZwjTempStatus cloneFrom) {
        // Uses the given message as-is and treats it as read-only, deferring any copy until a
        // change.
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private ZwjTempStatus result;

      /// <summary>
      /// Copy-on-write guard called by every mutator. It clears the flag before merging the old
      /// values in, because MergeFrom calls back here; left set, the flag would make each call
      /// start another copy.
      /// </summary>
      private ZwjTempStatus PrepareBuilder() {
        if (resultIsReadOnly) {
          ZwjTempStatus original = result;
          result = new ZwjTempStatus();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ZwjTempStatus MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets to the shared default, discarding all three fields and any unknown fields at once.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared with the clone. A private one is merged into a new builder so
      /// the two never edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ZwjTempStatus.Descriptor; }
      }

      public override ZwjTempStatus DefaultInstanceForType {
        get { return ZwjTempStatus.DefaultInstance; }
      }

      /// <summary>
      /// Marks result shared before handing it out, so setters called afterwards copy first and
      /// leave the built message unchanged.
      /// </summary>
      public override ZwjTempStatus BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of other types fall back to the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ZwjTempStatus) {
          return MergeFrom((ZwjTempStatus) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ZwjTempStatus other) {
        // A reference comparison; the empty default contributes nothing, so no copy is made.
        if (other == ZwjTempStatus.DefaultInstance) return this;
        PrepareBuilder();
        // Present fields overwrite and absent ones are left alone. Merging a message with only
        // Status = 2 into one with Type = 5 yields Type 5 and Status 2.
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasStatus) {
          Status = other.Status;
        }
        if (other.HasErrCode) {
          ErrCode = other.ErrCode;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until input runs out or an end-group tag ends this message. Tags 8, 16 and 24
      /// fill Type, Status and ErrCode directly, and any other tag is preserved in an unknown-field
      /// builder seeded from the existing UnknownFields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-keyed input yields tag 0 plus a name. "Status" is found at index 1 and becomes
          // tag 16, which the switch then reads into Status; unknown names are stored and skipped.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_zwjTempStatusFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _zwjTempStatusFieldTags[field_ordinal];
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
              // Tag 0 without a name is invalid wire data.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message within a surrounding group, so collected
              // unknown fields are saved and parsing stops here.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Unmatched tags, including a known field number sent with a non-varint wire type,
              // go to the unknown fields and are written back by WriteTo.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The boolean returned by the reader sets the presence flag.
              result.hasType = input.ReadInt32(ref result.type_);
              break;
            }
            case 16: {
              result.hasStatus = input.ReadInt32(ref result.status_);
              break;
            }
            case 24: {
              result.hasErrCode = input.ReadInt32(ref result.errCode_);
              break;
            }
          }
        }

        // UnknownFields is replaced only if something unknown was read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasType {
        get { return result.hasType; }
      }
      public int Type {
        // Getters read result directly and never trigger a copy.
        get { return result.Type; }
        set { SetType(value); }
      }
      public Builder SetType(int value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      public Builder ClearType() {
        PrepareBuilder();
        // Clearing resets flag and value together, so Type reads 0 and is left out of the
        // encoding.
        result.hasType = false;
        result.type_ = 0;
        return this;
      }

      public bool HasStatus {
        get { return result.hasStatus; }
      }
      public int Status {
        get { return result.Status; }
        set { SetStatus(value); }
      }
      public Builder SetStatus(int value) {
        PrepareBuilder();
        result.hasStatus = true;
        result.status_ = value;
        return this;
      }
      public Builder ClearStatus() {
        PrepareBuilder();
        result.hasStatus = false;
        // As with Type, Status becomes absent and 0.
        result.status_ = 0;
        return this;
      }

      public bool HasErrCode {
        get { return result.hasErrCode; }
      }
      public int ErrCode {
        get { return result.ErrCode; }
        set { SetErrCode(value); }
      }
      public Builder SetErrCode(int value) {
        PrepareBuilder();
        result.hasErrCode = true;
        result.errCode_ = value;
        return this;
      }
      public Builder ClearErrCode() {
        PrepareBuilder();
        result.hasErrCode = false;
        // ErrCode becomes absent and 0, so it no longer adds its bytes to the size.
        result.errCode_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
