// Written in the style of the protobuf-csharp-port classes beside it (message ProtocGetReserveStop82 of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocGetReserveStop82 : pb::GeneratedMessage<ProtocGetReserveStop82, ProtocGetReserveStop82.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty instance: every presence flag is false and Guid is ByteString.Empty. New
    /// builders and Clear start from it, and MergeFrom skips it because it has nothing to copy.
    /// </summary>
    private static readonly ProtocGetReserveStop82 defaultInstance = new ProtocGetReserveStop82().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order because the parser looks names up with Array.BinarySearch. A name
    /// added out of order would make lookups miss. Each name pairs by position with the tag in the
    /// array below.
    /// </summary>
    private static readonly string[] _protocGetReserveStop82FieldNames = new string[] { "ChannelID", "DevID", "DevType", "Guid", "UnitID" };
    /// <summary>
    /// Each tag is the field number shifted left by three plus the wire type. For example,
    /// ChannelID is field 4 as a varint, (4&lt;&lt;3)|0 = 32, and Guid is field 5 length-delimited,
    /// (5&lt;&lt;3)|2 = 42.
    /// </summary>
    private static readonly uint[] _protocGetReserveStop82FieldTags = new uint[] { 32, 16, 8, 42, 24 };
    public static ProtocGetReserveStop82 DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocGetReserveStop82 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocGetReserveStop82 ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocGetReserveStop82__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocGetReserveStop82, ProtocGetReserveStop82.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocGetReserveStop82__FieldAccessorTable; }
    }

    public const int DevTypeFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value, so a DevType explicitly set to 0 is still written
    /// and merged, while an unset one is skipped.
    /// </summary>
    private bool hasDevType;
    private int devType_;
    public bool HasDevType {
      get { return hasDevType; }
    }
    public int DevType {
      get { return devType_; }
    }

    public const int DevIDFieldNumber = 2;
    private bool hasDevID;
    private int devID_;
    public bool HasDevID {
      get { return hasDevID; }
    }
    public int DevID {
      get { return devID_; }
    }

    public const int UnitIDFieldNumber = 3;
    private bool hasUnitID;
    private int unitID_;
    public bool HasUnitID {
      get { return hasUnitID; }
    }
    public int UnitID {
      get { return unitID_; }
    }

    public const int ChannelIDFieldNumber = 4;
    private bool hasChannelID;
    private int channelID_;
    public bool HasChannelID {
      get { return hasChannelID; }
    }
    public int ChannelID {
      get { return channelID_; }
    }

    public const int GuidFieldNumber = 5;
    private bool hasGuid;
    /// <summary>
    /// Starts as the empty byte string rather than null, so Guid returns a usable value even when
    /// HasGuid is false.
    /// </summary>
    private pb::ByteString guid_ = pb::ByteString.Empty;
    public bool HasGuid {
      get { return hasGuid; }
    }
    public pb::ByteString Guid {
      get { return guid_; }
    }

    public override bool IsInitialized {
      get {
        // Returns true unconditionally, since no field has to be present for the message to count
        // as complete.
        return true;
      }
    }

    /// <summary>
    /// Writes only the present fields, in field-number order. It then writes the unknown fields
    /// kept from parsing, so a message passed through this type keeps fields it does not recognize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the cached size before any bytes are written; the return value is not used here.
      CalcSerializedSize();
      string[] field_names = _protocGetReserveStop82FieldNames;
      if (hasDevType) {
        // The name argument is picked by alphabetical position in the names array (DevType is at
        // index 2), not by field number.
        output.WriteInt32(1, field_names[2], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[1], DevID);
      }
      if (hasUnitID) {
        output.WriteInt32(3, field_names[4], UnitID);
      }
      if (hasChannelID) {
        output.WriteInt32(4, field_names[0], ChannelID);
      }
      if (hasGuid) {
        output.WriteBytes(5, field_names[3], Guid);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks a size not yet computed; any real size is zero or more.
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
    /// Adds up bytes for each present field plus unknown fields, then caches the total so later
    /// calls return it unchanged. For example, DevType = 1 alone costs 1 tag byte + 1 value byte =
    /// 2, while a negative int32 takes ten value bytes as a varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasDevType) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, DevType);
      }
      if (hasDevID) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, DevID);
      }
      if (hasUnitID) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, UnitID);
      }
      if (hasChannelID) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, ChannelID);
      }
      if (hasGuid) {
        // A 16-byte Guid adds 1 tag byte + 1 length byte + 16 data bytes = 18.
        size += pb::CodedOutputStream.ComputeBytesSize(5, Guid);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload runs a fresh builder's MergeFrom and then BuildParsed, so the tag
    /// rules in Builder.MergeFrom(ICodedInputStream, ExtensionRegistry) govern them all.
    /// </summary>
    public static ProtocGetReserveStop82 ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocGetReserveStop82 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocGetReserveStop82 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocGetReserveStop82 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocGetReserveStop82 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocGetReserveStop82 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocGetReserveStop82 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocGetReserveStop82 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited form reads a length prefix before the body, so several messages can be read
    /// one after another from the same stream.
    /// </summary>
    public static ProtocGetReserveStop82 ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocGetReserveStop82 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance and freezes nothing; read-only state is tracked by the builder's
    /// resultIsReadOnly flag instead.
    /// </summary>
    private ProtocGetReserveStop82 MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The builder shares this instance and copies it only on its first change, so this message
    /// keeps its values.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocGetReserveStop82 prototype) {
      return new Builder(prototype);
    }

    private ProtocGetReserveStop82() { }
    static ProtocGetReserveStop82() {
      // Reading Protoc.Descriptor makes that class's static initialization run before this type is
      // used; the comparison result is discarded.
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocGetReserveStop82, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // The builder shares the default instance until a setter or merge calls PrepareBuilder.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ProtocGetReserveStop82 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with a handed-out message or another builder, so it must
      /// be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private ProtocGetReserveStop82 result;

      /// <summary>
      /// Copy-on-write step. The flag is cleared before MergeFrom(original) because MergeFrom and
      /// the setters it calls run PrepareBuilder again; with the flag still true they would keep
      /// copying without end. When original is DefaultInstance, MergeFrom returns at once and the
      /// new instance stays empty.
      /// </summary>
      private ProtocGetReserveStop82 PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocGetReserveStop82 original = result;
          result = new ProtocGetReserveStop82();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocGetReserveStop82 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Discards changes by pointing back at the shared default instead of clearing each field.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared by both builders. A result still being changed is
        // copied into a new builder, so the two never write to one instance.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocGetReserveStop82.Descriptor; }
      }

      public override ProtocGetReserveStop82 DefaultInstanceForType {
        get { return ProtocGetReserveStop82.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it read-only, so a later setter on this builder copies first
      /// and the returned message keeps its values. Calling it twice with no change in between
      /// returns the same instance.
      /// </summary>
      public override ProtocGetReserveStop82 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocGetReserveStop82) {
          return MergeFrom((ProtocGetReserveStop82) other);
        } else {
          // Messages of other types go through the base class merge.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ProtocGetReserveStop82 other) {
        // Reference check for the shared empty instance, which has nothing to copy.
        if (other == ProtocGetReserveStop82.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields present in other overwrite this builder's values; fields absent there keep
        // what the builder holds. Values go through the property setters, so Guid also passes the
        // null check.
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasChannelID) {
          ChannelID = other.ChannelID;
        }
        if (other.HasGuid) {
          Guid = other.Guid;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Known fields are stored
      /// directly into result along with their presence flags. Anything else goes into an
      /// unknown-field set seeded from the current UnknownFields, which is built once and stored
      /// before returning.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that carries a name comes from input that names fields instead of numbering
          // them. The name is mapped to its tag through the sorted names array; for example,
          // "Guid" is at index 3 and becomes tag 42.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocGetReserveStop82FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocGetReserveStop82FieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Names not in the array are kept as unknown fields, and the loop moves on without
              // reaching the switch.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag with no name cannot stand for any field.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message within an enclosing group; unknown fields
              // gathered so far are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is kept as unknown. This includes a known field number with an
              // unexpected wire type, such as 10 (field 1 length-delimited).
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // A field that appears twice in the input is read into the same member again, so the
              // last value wins.
              result.hasDevType = input.ReadInt32(ref result.devType_);
              break;
            }
            case 16: {
              result.hasDevID = input.ReadInt32(ref result.devID_);
              break;
            }
            case 24: {
              result.hasUnitID = input.ReadInt32(ref result.unitID_);
              break;
            }
            case 32: {
              result.hasChannelID = input.ReadInt32(ref result.channelID_);
              break;
            }
            case 42: {
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDevType {
        get { return result.hasDevType; }
      }
      public int DevType {
        // Reads result without calling PrepareBuilder, so reading never forces a copy of a shared
        // instance.
        get { return result.DevType; }
        set { SetDevType(value); }
      }
      public Builder SetDevType(int value) {
        // Copies first if result is shared; then both value and presence are set, so an explicit 0
        // is still serialized.
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }
      public Builder ClearDevType() {
        // Returns the field to the state of a new message: absent, with value 0.
        PrepareBuilder();
        result.hasDevType = false;
        result.devType_ = 0;
        return this;
      }

      public bool HasDevID {
        get { return result.hasDevID; }
      }
      public int DevID {
        get { return result.DevID; }
        set { SetDevID(value); }
      }
      public Builder SetDevID(int value) {
        PrepareBuilder();
        result.hasDevID = true;
        result.devID_ = value;
        return this;
      }
      public Builder ClearDevID() {
        PrepareBuilder();
        result.hasDevID = false;
        result.devID_ = 0;
        return this;
      }

      public bool HasUnitID {
        get { return result.hasUnitID; }
      }
      public int UnitID {
        get { return result.UnitID; }
        set { SetUnitID(value); }
      }
      public Builder SetUnitID(int value) {
        PrepareBuilder();
        result.hasUnitID = true;
        result.unitID_ = value;
        return this;
      }
      public Builder ClearUnitID() {
        PrepareBuilder();
        result.hasUnitID = false;
        result.unitID_ = 0;
        return this;
      }

      public bool HasChannelID {
        get { return result.hasChannelID; }
      }
      public int ChannelID {
        get { return result.ChannelID; }
        set { SetChannelID(value); }
      }
      public Builder SetChannelID(int value) {
        PrepareBuilder();
        result.hasChannelID = true;
        result.channelID_ = value;
        return this;
      }
      public Builder ClearChannelID() {
        PrepareBuilder();
        result.hasChannelID = false;
        result.channelID_ = 0;
        return this;
      }

      public bool HasGuid {
        get { return result.hasGuid; }
      }
      public pb::ByteString Guid {
        get { return result.Guid; }
        set { SetGuid(value); }
      }
      public Builder SetGuid(pb::ByteString value) {
        // Rejects null before copying anything, so result never holds a null Guid.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }
      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        // Resets to the empty byte string rather than null, matching the field's initial value.
        result.guid_ = pb::ByteString.Empty;
        return this;
      }

    }
  }

}

#endregion Designer generated code
