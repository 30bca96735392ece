// Written in the style of the protobuf-csharp-port classes beside it (message JoinItem of DbcBase.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class JoinItem : pb::GeneratedMessage<JoinItem, JoinItem.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty instance returned by DefaultInstance. Builders begin from it, and MergeFrom
    /// returns immediately when given it.
    /// </summary>
    private static readonly JoinItem defaultInstance = new JoinItem().MakeReadOnly();
    /// <summary>
    /// Names are ordinally sorted for the parser's binary search, so the tag array follows name
    /// order, not field order. JoinChar maps to 26 (field 3, wire type 2, length-delimited),
    /// JoinType to 8 (field 1, varint) and SignalGlo to 16 (field 2, varint).
    /// </summary>
    private static readonly string[] _joinItemFieldNames = new string[] { "JoinChar", "JoinType", "SignalGlo" };
    private static readonly uint[] _joinItemFieldTags = new uint[] { 26, 8, 16 };
    public static JoinItem DefaultInstance {
      get { return defaultInstance; }
    }

    public override JoinItem DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override JoinItem ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.DbcBase.internal__static_SELNEVEX_JoinItem__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<JoinItem, JoinItem.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.DbcBase.internal__static_SELNEVEX_JoinItem__FieldAccessorTable; }
    }

    public const int JoinTypeFieldNumber = 1;
    /// <summary>
    /// Each field has its own presence flag, so an explicit zero or empty string is still
    /// serialized when flagged, and unflagged fields are omitted.
    /// </summary>
    private bool hasJoinType;
    private uint joinType_;
    public bool HasJoinType {
      get { return hasJoinType; }
    }
    /// <summary>
    /// uint is not CLS-compliant, which is why the attribute is needed on every public member that
    /// exposes these fields.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint JoinType {
      get { return joinType_; }
    }

    public const int SignalGloFieldNumber = 2;
    private bool hasSignalGlo;
    private uint signalGlo_;
    public bool HasSignalGlo {
      get { return hasSignalGlo; }
    }
    [global::System.CLSCompliant(false)]
    public uint SignalGlo {
      get { return signalGlo_; }
    }

    public const int JoinCharFieldNumber = 3;
    private bool hasJoinChar;
    /// <summary>
    /// Starts as an empty string, so the getter never returns null even before a value is set;
    /// HasJoinChar is what tells set from unset.
    /// </summary>
    private string joinChar_ = "";
    public bool HasJoinChar {
      get { return hasJoinChar; }
    }
    public string JoinChar {
      get { return joinChar_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fills the size cache, then writes the present fields in field-number order 1, 2, 3. Because
    /// the name array is alphabetical, the indices used are 1 for JoinType, 2 for SignalGlo and 0
    /// for JoinChar; reordering either array breaks this pairing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _joinItemFieldNames;
      if (hasJoinType) {
        output.WriteUInt32(1, field_names[1], JoinType);
      }
      if (hasSignalGlo) {
        output.WriteUInt32(2, field_names[2], SignalGlo);
      }
      if (hasJoinChar) {
        output.WriteString(3, field_names[0], JoinChar);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed; after that the cached value is returned without
    /// re-examining the fields.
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
    /// Adds the encoded size of each present field plus the unknown fields. With JoinType 7,
    /// SignalGlo 200 and JoinChar "ab": 2 bytes (tag plus one-byte varint), 3 bytes (tag plus
    /// two-byte varint), and 4 bytes (tag, length byte, two characters), totalling 9.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasJoinType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, JoinType);
      }
      if (hasSignalGlo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, SignalGlo);
      }
      if (hasJoinChar) {
        size += pb::CodedOutputStream.ComputeStringSize(3, JoinChar);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload uses a new builder, merges the input and calls BuildParsed, so
    /// decoding errors come back as exceptions from those steps.
    /// </summary>
    public static JoinItem ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static JoinItem ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static JoinItem ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static JoinItem ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static JoinItem ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static JoinItem ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static JoinItem ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static JoinItem ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix before the message, so several JoinItem messages can be read one by
    /// one from the same stream.
    /// </summary>
    public static JoinItem ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static JoinItem ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private JoinItem MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(JoinItem prototype) {
      return new Builder(prototype);
    }

    private JoinItem() { }
    /// <summary>
    /// Reading DbcBase.Descriptor makes the runtime initialize that class before the descriptor and
    /// accessor-table fields used by this type are read; the result of the comparison is discarded.
    /// </summary>
    static JoinItem() {
      object.ReferenceEquals(global::SELNEVEX.DbcBase.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<JoinItem, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Shares the default instance and marks it read-only, so the first setter copies it rather
      /// than changing the shared object.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(JoinItem cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private JoinItem result;

      /// <summary>
      /// Copy-on-write guard run by every mutator. When the result is shared, it is replaced by a
      /// new message and the old contents are merged in. The flag is cleared before that merge, so
      /// the nested PrepareBuilder call does nothing and no second copy is made.
      /// </summary>
      private JoinItem PrepareBuilder() {
        if (resultIsReadOnly) {
          JoinItem original = result;
          result = new JoinItem();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override JoinItem MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is safe to share with the clone. A writable one is copied through
      /// MergeFrom, keeping later changes in the two builders apart.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return JoinItem.Descriptor; }
      }

      public override JoinItem DefaultInstanceForType {
        get { return JoinItem.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only before returning it, so any later setter copies it instead of
      /// changing the message already handed out.
      /// </summary>
      public override JoinItem BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Any non-JoinItem message falls through to the base merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is JoinItem) {
          return MergeFrom((JoinItem) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Each field is copied only when present in other, through the property setters, so absent
      /// fields keep this builder's values. For JoinChar the setter's null check also applies.
      /// Unknown fields are merged last.
      /// </summary>
      public override Builder MergeFrom(JoinItem other) {
        if (other == JoinItem.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasJoinType) {
          JoinType = other.JoinType;
        }
        if (other.HasSignalGlo) {
          SignalGlo = other.SignalGlo;
        }
        if (other.HasJoinChar) {
          JoinChar = other.JoinChar;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until input ends. Tag 0 paired with a name is mapped through the sorted name
      /// array to a real tag. Unmatched names and unrecognised tags are kept in an unknown-field
      /// builder, created lazily from the current set and stored only if used. An end-group tag
      /// returns early, and a bare zero tag throws.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_joinItemFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _joinItemFieldTags[field_ordinal];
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
            case 8: {
              // Each read helper writes into the field by reference and returns whether a value
              // was read; that result sets the matching presence flag.
              result.hasJoinType = input.ReadUInt32(ref result.joinType_);
              break;
            }
            case 16: {
              result.hasSignalGlo = input.ReadUInt32(ref result.signalGlo_);
              break;
            }
            // Tag 26 is field 3 with length-delimited wire type, so the string is read as a length
            // followed by its bytes.
            case 26: {
              result.hasJoinChar = input.ReadString(ref result.joinChar_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasJoinType {
        get { return result.hasJoinType; }
      }
      [global::System.CLSCompliant(false)]
      public uint JoinType {
        get { return result.JoinType; }
        set { SetJoinType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetJoinType(uint value) {
        PrepareBuilder();
        result.hasJoinType = true;
        result.joinType_ = value;
        return this;
      }
      /// <summary>
      /// Clears presence and zeroes the value, so field 1 drops out of WriteTo and the size.
      /// </summary>
      public Builder ClearJoinType() {
        PrepareBuilder();
        result.hasJoinType = false;
        result.joinType_ = 0;
        return this;
      }

      public bool HasSignalGlo {
        get { return result.hasSignalGlo; }
      }
      [global::System.CLSCompliant(false)]
      public uint SignalGlo {
        get { return result.SignalGlo; }
        set { SetSignalGlo(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSignalGlo(uint value) {
        PrepareBuilder();
        result.hasSignalGlo = true;
        result.signalGlo_ = value;
        return this;
      }
      public Builder ClearSignalGlo() {
        PrepareBuilder();
        result.hasSignalGlo = false;
        result.signalGlo_ = 0;
        return this;
      }

      public bool HasJoinChar {
        get { return result.hasJoinChar; }
      }
      public string JoinChar {
        get { return result.JoinChar; }
        set { SetJoinChar(value); }
      }
      /// <summary>
      /// Rejects null before PrepareBuilder runs, so a failed call leaves the builder and any
      /// shared result untouched.
      /// </summary>
      public Builder SetJoinChar(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasJoinChar = true;
        result.joinChar_ = value;
        return this;
      }
      /// <summary>
      /// Resets to an empty string rather than null, keeping the getter non-null, and clears
      /// presence so field 3 is not written.
      /// </summary>
      public Builder ClearJoinChar() {
        PrepareBuilder();
        result.hasJoinChar = false;
        result.joinChar_ = "";
        return this;
      }

    }
  }

}

#endregion Designer generated code
