// Written in the style of the protobuf-csharp-port classes beside it (message TProtoAdapterCtrlCutomBtsInfo of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoAdapterCtrlCutomBtsInfo : pb::GeneratedMessage<TProtoAdapterCtrlCutomBtsInfo, TProtoAdapterCtrlCutomBtsInfo.Builder>, global::SELNEVEX.ProtoInterface {
    private static readonly TProtoAdapterCtrlCutomBtsInfo defaultInstance = new TProtoAdapterCtrlCutomBtsInfo().MakeReadOnly();
    /// <summary>
    /// Field names kept in ordinal sort order, not field-number order, so MergeFrom can
    /// binary-search them: "DataContentType" &lt; "Name" &lt; "StrInputType" puts Name at index 1.
    /// </summary>
    private static readonly string[] _tProtoAdapterCtrlCutomBtsInfoFieldNames = new string[] { "DataContentType", "Name", "StrInputType" };
    /// <summary>
    /// Wire tags parallel to the names above, each being the field number shifted left three bits
    /// plus the wire type: 16 = 2&lt;&lt;3|0 (varint), 10 = 1&lt;&lt;3|2 (length-delimited string),
    /// 24 = 3&lt;&lt;3|0 (varint).
    /// </summary>
    private static readonly uint[] _tProtoAdapterCtrlCutomBtsInfoFieldTags = new uint[] { 16, 10, 24 };
    public static TProtoAdapterCtrlCutomBtsInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoAdapterCtrlCutomBtsInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoAdapterCtrlCutomBtsInfo ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor lives in StepInfo's static tables, which the static constructor below forces
    /// to initialize before this type is used.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoAdapterCtrlCutomBtsInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoAdapterCtrlCutomBtsInfo, TProtoAdapterCtrlCutomBtsInfo.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoAdapterCtrlCutomBtsInfo__FieldAccessorTable; }
    }

    public const int NameFieldNumber = 1;
    /// <summary>
    /// Presence flags are separate from the values: WriteTo, CalcSerializedSize and MergeFrom
    /// consult only these flags, so a field explicitly set to "" or 0 is still written, while an
    /// unset field is skipped.
    /// </summary>
    private bool hasName;
    private string name_ = "";
    public bool HasName {
      get { return hasName; }
    }
    public string Name {
      get { return name_; }
    }

    public const int DataContentTypeFieldNumber = 2;
    private bool hasDataContentType;
    private uint dataContentType_;
    public bool HasDataContentType {
      get { return hasDataContentType; }
    }
    [global::System.CLSCompliant(false)]
    public uint DataContentType {
      get { return dataContentType_; }
    }

    public const int StrInputTypeFieldNumber = 3;
    private bool hasStrInputType;
    private uint strInputType_;
    public bool HasStrInputType {
      get { return hasStrInputType; }
    }
    [global::System.CLSCompliant(false)]
    public uint StrInputType {
      get { return strInputType_; }
    }

    /// <summary>
    /// Returns true without checking any field, so neither the message nor its builder ever reports
    /// itself as uninitialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields go out in field-number order, but field_names is indexed by the sorted name array,
    /// which is why Name uses index 1 and DataContentType index 0. CalcSerializedSize runs first so
    /// the size cache is filled before any bytes are written.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoAdapterCtrlCutomBtsInfoFieldNames;
      if (hasName) {
        output.WriteString(1, field_names[1], Name);
      }
      if (hasDataContentType) {
        output.WriteUInt32(2, field_names[0], DataContentType);
      }
      if (hasStrInputType) {
        output.WriteUInt32(3, field_names[2], StrInputType);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size has not been computed yet; a real size is never negative, so
    /// the sentinel cannot collide. Only CalcSerializedSize assigns it, so once set it keeps the
    /// size of the fields at that moment.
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
    /// Adds the encoded size of each flagged field plus the preserved unknown fields. Example: Name
    /// "ab" costs 1 tag byte + 1 length byte + 2 = 4, and DataContentType 300 costs 1 tag byte + 2
    /// varint bytes = 3, giving 7 with no unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasName) {
        size += pb::CodedOutputStream.ComputeStringSize(1, Name);
      }
      if (hasDataContentType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, DataContentType);
      }
      if (hasStrInputType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, StrInputType);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload starts from a fresh builder, merges the whole input into it and
    /// builds the result.
    /// </summary>
    public static TProtoAdapterCtrlCutomBtsInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoAdapterCtrlCutomBtsInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoAdapterCtrlCutomBtsInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoAdapterCtrlCutomBtsInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoAdapterCtrlCutomBtsInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoAdapterCtrlCutomBtsInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoAdapterCtrlCutomBtsInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoAdapterCtrlCutomBtsInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a length prefix before the message bytes, so several messages
    /// can follow one another on one stream.
    /// </summary>
    public static TProtoAdapterCtrlCutomBtsInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoAdapterCtrlCutomBtsInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged; read-only behaviour comes only from the Builder, which
    /// copies a message before writing once it has handed that message out.
    /// </summary>
    private TProtoAdapterCtrlCutomBtsInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoAdapterCtrlCutomBtsInfo prototype) {
      return new Builder(prototype);
    }

    private TProtoAdapterCtrlCutomBtsInfo() { }
    /// <summary>
    /// Reading StepInfo.Descriptor forces StepInfo's static initialization, so the descriptor and
    /// accessor tables used above exist before either is read; the comparison result itself is
    /// discarded.
    /// </summary>
    static TProtoAdapterCtrlCutomBtsInfo() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoAdapterCtrlCutomBtsInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing DefaultInstance and marks it read-only, so the first write triggers a
      /// copy and the shared default is never altered.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Used by ToBuilder and Clone: the given message is shared until a setter or a merge copies
      /// it.
      /// </summary>
      internal Builder(TProtoAdapterCtrlCutomBtsInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be referenced elsewhere (the default, a prototype, or a message
      /// already returned by BuildPartial); every write path calls PrepareBuilder, which checks
      /// this flag.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoAdapterCtrlCutomBtsInfo result;

      /// <summary>
      /// Copy-on-write: replaces a shared result with a new instance and merges the old values into
      /// it. The flag is cleared before MergeFrom, so the PrepareBuilder call inside MergeFrom
      /// returns at once instead of recursing.
      /// </summary>
      private TProtoAdapterCtrlCutomBtsInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoAdapterCtrlCutomBtsInfo original = result;
          result = new TProtoAdapterCtrlCutomBtsInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoAdapterCtrlCutomBtsInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets to the shared default without allocating; the next write copies it.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can also be shared by the clone; a private one is copied through MergeFrom
      /// so the two builders never write to the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoAdapterCtrlCutomBtsInfo.Descriptor; }
      }

      public override TProtoAdapterCtrlCutomBtsInfo DefaultInstanceForType {
        get { return TProtoAdapterCtrlCutomBtsInfo.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it shared, so later setters on this builder copy first and
      /// leave the returned message as it was.
      /// </summary>
      public override TProtoAdapterCtrlCutomBtsInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoAdapterCtrlCutomBtsInfo) {
          return MergeFrom((TProtoAdapterCtrlCutomBtsInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoAdapterCtrlCutomBtsInfo other) {
        // Reference comparison with DefaultInstance skips the empty message. Otherwise only fields
        // flagged in other overwrite this builder's values; unflagged fields keep their current
        // values, and unknown fields are combined.
        if (other == TProtoAdapterCtrlCutomBtsInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasName) {
          Name = other.Name;
        }
        if (other.HasDataContentType) {
          DataContentType = other.DataContentType;
        }
        if (other.HasStrInputType) {
          StrInputType = other.StrInputType;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily from the existing unknown fields and stored back only when reading ends,
        // so messages without unknown fields never allocate one.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 with a field name comes from input keyed by name: the name is
          // binary-searched in the sorted array and swapped for its tag, e.g. "StrInputType" gives
          // index 2 and tag 24. Names not found are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoAdapterCtrlCutomBtsInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoAdapterCtrlCutomBtsInfoFieldTags[field_ordinal];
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
              // A tag still 0 at this point is invalid input and aborts parsing with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group inside another
              // message, so parsing returns here. Any other unrecognized tag is preserved in the
              // unknown-field set.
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
              // The read call writes into the field and returns whether it succeeded, and that
              // result becomes the presence flag; a repeated tag overwrites the earlier value.
              result.hasName = input.ReadString(ref result.name_);
              break;
            }
            case 16: {
              result.hasDataContentType = input.ReadUInt32(ref result.dataContentType_);
              break;
            }
            case 24: {
              result.hasStrInputType = input.ReadUInt32(ref result.strInputType_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasName {
        get { return result.hasName; }
      }
      public string Name {
        get { return result.Name; }
        set { SetName(value); }
      }
      public Builder SetName(string value) {
        // Null is rejected; to unset the field use ClearName, which puts back "" and a false flag.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasName = true;
        result.name_ = value;
        return this;
      }
      public Builder ClearName() {
        PrepareBuilder();
        result.hasName = false;
        result.name_ = "";
        return this;
      }

      public bool HasDataContentType {
        get { return result.hasDataContentType; }
      }
      [global::System.CLSCompliant(false)]
      public uint DataContentType {
        get { return result.DataContentType; }
        set { SetDataContentType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetDataContentType(uint value) {
        PrepareBuilder();
        result.hasDataContentType = true;
        result.dataContentType_ = value;
        return this;
      }
      public Builder ClearDataContentType() {
        PrepareBuilder();
        // Resetting the flag as well as the value makes WriteTo omit the field; the same holds for
        // ClearStrInputType below.
        result.hasDataContentType = false;
        result.dataContentType_ = 0;
        return this;
      }

      public bool HasStrInputType {
        get { return result.hasStrInputType; }
      }
      [global::System.CLSCompliant(false)]
      public uint StrInputType {
        get { return result.StrInputType; }
        set { SetStrInputType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetStrInputType(uint value) {
        PrepareBuilder();
        result.hasStrInputType = true;
        result.strInputType_ = value;
        return this;
      }
      public Builder ClearStrInputType() {
        PrepareBuilder();
        result.hasStrInputType = false;
        result.strInputType_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
