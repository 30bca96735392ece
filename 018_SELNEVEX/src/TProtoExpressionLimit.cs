// Written in the style of the protobuf-csharp-port classes beside it (message TProtoExpressionLimit of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoExpressionLimit : pb::GeneratedMessage<TProtoExpressionLimit, TProtoExpressionLimit.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared instance with no field set. Builder(), Clear() and the no-op check in MergeFrom all
    /// use it.
    /// </summary>
    private static readonly TProtoExpressionLimit defaultInstance = new TProtoExpressionLimit().MakeReadOnly();
    /// <summary>
    /// Ordinal order is needed for BinarySearch. "ExpCode" sorts before "ExpCodeBuf" because it is
    /// a shorter prefix, and "ExpCodeBuf" sorts before "ExpCodeName" because 'B' &lt; 'N'.
    /// </summary>
    private static readonly string[] _tProtoExpressionLimitFieldNames = new string[] { "ExpCode", "ExpCodeBuf", "ExpCodeName" };
    /// <summary>
    /// Tags are aligned with the names, each being field number &lt;&lt; 3 | 2. ExpCode is field 2,
    /// giving 18; ExpCodeBuf is field 1, giving 10; ExpCodeName is field 3, giving 26.
    /// </summary>
    private static readonly uint[] _tProtoExpressionLimitFieldTags = new uint[] { 18, 10, 26 };
    public static TProtoExpressionLimit DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoExpressionLimit DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoExpressionLimit ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoExpressionLimit__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoExpressionLimit, TProtoExpressionLimit.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoExpressionLimit__FieldAccessorTable; }
    }

    public const int ExpCodeBufFieldNumber = 1;
    private bool hasExpCodeBuf;
    /// <summary>
    /// Starts as ByteString.Empty so the getter never returns null. hasExpCodeBuf, not emptiness,
    /// tells whether the field was set, so a field set to empty bytes is still written.
    /// </summary>
    private pb::ByteString expCodeBuf_ = pb::ByteString.Empty;
    public bool HasExpCodeBuf {
      get { return hasExpCodeBuf; }
    }
    public pb::ByteString ExpCodeBuf {
      get { return expCodeBuf_; }
    }

    public const int ExpCodeFieldNumber = 2;
    private bool hasExpCode;
    /// <summary>
    /// Starts as "" so the getter never returns null; hasExpCode records whether the field was set,
    /// even when it was set to "".
    /// </summary>
    private string expCode_ = "";
    public bool HasExpCode {
      get { return hasExpCode; }
    }
    public string ExpCode {
      get { return expCode_; }
    }

    public const int ExpCodeNameFieldNumber = 3;
    private bool hasExpCodeName;
    private string expCodeName_ = "";
    public bool HasExpCodeName {
      get { return hasExpCodeName; }
    }
    public string ExpCodeName {
      get { return expCodeName_; }
    }

    /// <summary>
    /// Always true: this message checks no required fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order. The names are picked by index from the sorted
    /// array: ExpCodeBuf is [1], ExpCode [0], ExpCodeName [2].
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; the returned size is not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoExpressionLimitFieldNames;
      if (hasExpCodeBuf) {
        output.WriteBytes(1, field_names[1], ExpCodeBuf);
      }
      if (hasExpCode) {
        output.WriteString(2, field_names[0], ExpCode);
      }
      if (hasExpCodeName) {
        output.WriteString(3, field_names[2], ExpCodeName);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed. Nothing here resets it; the Builder copies an
    /// instance before changing it once it has been handed out.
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
    /// Each present field adds its tag, length prefix and body. If ExpCode alone is set to "abc",
    /// the size is 1 tag byte + 1 length byte + 3 bytes = 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasExpCodeBuf) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, ExpCodeBuf);
      }
      if (hasExpCode) {
        size += pb::CodedOutputStream.ComputeStringSize(2, ExpCode);
      }
      if (hasExpCodeName) {
        size += pb::CodedOutputStream.ComputeStringSize(3, ExpCodeName);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload merges its input into a fresh builder and finishes with BuildParsed; they
    /// differ only in input type and in whether an extension registry is passed on.
    /// </summary>
    public static TProtoExpressionLimit ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoExpressionLimit ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoExpressionLimit ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoExpressionLimit ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoExpressionLimit ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoExpressionLimit ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoExpressionLimit ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoExpressionLimit ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix before the body, so consecutive messages can be read from one stream.
    /// </summary>
    public static TProtoExpressionLimit ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoExpressionLimit ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Only returns this; the Builder's resultIsReadOnly flag is what keeps a built message from
    /// being changed.
    /// </summary>
    private TProtoExpressionLimit MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoExpressionLimit prototype) {
      return new Builder(prototype);
    }

    private TProtoExpressionLimit() { }
    /// <summary>
    /// Touching StepInfo.Descriptor runs StepInfo's static setup, so the descriptor fields read
    /// above are ready; the comparison result is discarded.
    /// </summary>
    static TProtoExpressionLimit() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoExpressionLimit, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Shares the default instance until the first change, so an unused builder allocates no
      /// message.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoExpressionLimit cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TProtoExpressionLimit result;

      /// <summary>
      /// Copy-on-write. The flag is cleared before MergeFrom(original) because MergeFrom calls back
      /// into PrepareBuilder and would otherwise recurse.
      /// </summary>
      private TProtoExpressionLimit PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoExpressionLimit original = result;
          result = new TProtoExpressionLimit();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoExpressionLimit MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets by pointing back at the shared default instance.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared by both builders; a writable one is copied, so each builder
      /// then owns a separate instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoExpressionLimit.Descriptor; }
      }

      public override TProtoExpressionLimit DefaultInstanceForType {
        get { return TProtoExpressionLimit.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only before returning it, so later setters copy rather than change the
      /// returned message.
      /// </summary>
      public override TProtoExpressionLimit BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoExpressionLimit) {
          return MergeFrom((TProtoExpressionLimit) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Each field present in other overwrites this builder's value, so the last merge wins. The
      /// assignments go through the property setters, which call SetExpCodeBuf and the other
      /// setters. Unknown fields are added, not replaced.
      /// </summary>
      public override Builder MergeFrom(TProtoExpressionLimit other) {
        if (other == TProtoExpressionLimit.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasExpCodeBuf) {
          ExpCodeBuf = other.ExpCodeBuf;
        }
        if (other.HasExpCode) {
          ExpCode = other.ExpCode;
        }
        if (other.HasExpCodeName) {
          ExpCodeName = other.ExpCodeName;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads until the input ends or an end-group tag closes a nested group.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A named field is mapped to its tag; for example "ExpCodeName" is found at index 2 and
          // becomes tag 26. An unknown name goes to the unknown-field set.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoExpressionLimitFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoExpressionLimitFieldTags[field_ordinal];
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
            // ReadBytes writes directly into result's field by ref, and the bool it returns
            // becomes the presence flag. If the field occurs twice in the input, only the last
            // value is kept.
            case 10: {
              result.hasExpCodeBuf = input.ReadBytes(ref result.expCodeBuf_);
              break;
            }
            // Same as ExpCodeBuf, but ReadString reads into expCode_.
            case 18: {
              result.hasExpCode = input.ReadString(ref result.expCode_);
              break;
            }
            case 26: {
              result.hasExpCodeName = input.ReadString(ref result.expCodeName_);
              break;
            }
          }
        }

        // Unknown fields seen in the loop replace the builder's set here, only if there were any.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasExpCodeBuf {
        get { return result.hasExpCodeBuf; }
      }
      public pb::ByteString ExpCodeBuf {
        get { return result.ExpCodeBuf; }
        set { SetExpCodeBuf(value); }
      }
      /// <summary>
      /// Null throws before PrepareBuilder, leaving the builder unchanged; empty bytes are accepted
      /// and still mark the field present.
      /// </summary>
      public Builder SetExpCodeBuf(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExpCodeBuf = true;
        result.expCodeBuf_ = value;
        return this;
      }
      /// <summary>
      /// Resets the field to ByteString.Empty, its starting value, so the getter still never
      /// returns null.
      /// </summary>
      public Builder ClearExpCodeBuf() {
        PrepareBuilder();
        result.hasExpCodeBuf = false;
        result.expCodeBuf_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasExpCode {
        get { return result.hasExpCode; }
      }
      public string ExpCode {
        get { return result.ExpCode; }
        set { SetExpCode(value); }
      }
      /// <summary>
      /// Null throws; "" is accepted and sets HasExpCode to true.
      /// </summary>
      public Builder SetExpCode(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExpCode = true;
        result.expCode_ = value;
        return this;
      }
      /// <summary>
      /// Resets the field to "" and clears presence, so nothing is written for field 2.
      /// </summary>
      public Builder ClearExpCode() {
        PrepareBuilder();
        result.hasExpCode = false;
        result.expCode_ = "";
        return this;
      }

      public bool HasExpCodeName {
        get { return result.hasExpCodeName; }
      }
      public string ExpCodeName {
        get { return result.ExpCodeName; }
        set { SetExpCodeName(value); }
      }
      /// <summary>
      /// Null throws before any change; otherwise the value replaces ExpCodeName outright.
      /// </summary>
      public Builder SetExpCodeName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExpCodeName = true;
        result.expCodeName_ = value;
        return this;
      }
      /// <summary>
      /// Resets the field to "" and clears presence, so ExpCodeName is no longer written.
      /// </summary>
      public Builder ClearExpCodeName() {
        PrepareBuilder();
        result.hasExpCodeName = false;
        result.expCodeName_ = "";
        return this;
      }

    }
  }

}

#endregion Designer generated code
