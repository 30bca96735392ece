// Written in the style of the protobuf-csharp-port classes beside it (message ProtocBonStatus81 of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocBonStatus81 : pb::GeneratedMessage<ProtocBonStatus81, ProtocBonStatus81.Builder>, global::SELNEVEX.ProtoInterface {
    private static readonly ProtocBonStatus81 defaultInstance = new ProtocBonStatus81().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sort order, not field-number order, because the parser finds them
    /// with Array.BinarySearch. That is why "BonStatus" (field 2) sits at index 0 and "BonType"
    /// (field 1) at index 1. A name added out of order would make lookups miss, so a known field
    /// would be treated as unknown.
    /// </summary>
    private static readonly string[] _protocBonStatus81FieldNames = new string[] { "BonStatus", "BonType", "FireAlarmTemp1", "FireAlarmTemp2", "FireAlarmTemp3", "FireAlarmTemp4", "NegativePressure1", "NegativePressure2", "NegativePressure3", "NegativePressure4", "PositivePressure1", "PositivePressure2", "PositivePressure3", "PositivePressure4" };
    /// <summary>
    /// Each entry matches the name at the same index and is the wire tag, field number &lt;&lt; 3 |
    /// wire type. BonType is 1&lt;&lt;3|0 = 8 for a varint, FireAlarmTemp1 is 3&lt;&lt;3|5 = 29 for
    /// a fixed 32-bit float, and PositivePressure4 is 14&lt;&lt;3|5 = 117. These values must agree
    /// with the case labels in the Builder's MergeFrom switch.
    /// </summary>
    private static readonly uint[] _protocBonStatus81FieldTags = new uint[] { 16, 8, 29, 37, 45, 53, 61, 69, 77, 85, 93, 101, 109, 117 };
    public static ProtocBonStatus81 DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocBonStatus81 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocBonStatus81 ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // The descriptor and the accessor table below live on the Protoc class; the static
      // constructor touches Protoc.Descriptor so that class is initialized before either is read.
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocBonStatus81__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocBonStatus81, ProtocBonStatus81.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocBonStatus81__FieldAccessorTable; }
    }

    public const int BonTypeFieldNumber = 1;
    /// <summary>
    /// Presence is recorded apart from the value. A BonType of 0 that was set is still written,
    /// while an unset one is skipped.
    /// </summary>
    private bool hasBonType;
    private int bonType_;
    public bool HasBonType {
      get { return hasBonType; }
    }
    /// <summary>
    /// Reads 0 when the field was never set; check HasBonType to tell an unset field from a stored
    /// zero.
    /// </summary>
    public int BonType {
      get { return bonType_; }
    }

    public const int BonStatusFieldNumber = 2;
    private bool hasBonStatus;
    private int bonStatus_;
    public bool HasBonStatus {
      get { return hasBonStatus; }
    }
    public int BonStatus {
      get { return bonStatus_; }
    }

    public const int FireAlarmTemp1FieldNumber = 3;
    private bool hasFireAlarmTemp1;
    /// <summary>
    /// Each of the twelve float fields uses the same pattern as the two int fields: a has-flag plus
    /// a value that reads 0 while unset.
    /// </summary>
    private float fireAlarmTemp1_;
    public bool HasFireAlarmTemp1 {
      get { return hasFireAlarmTemp1; }
    }
    public float FireAlarmTemp1 {
      get { return fireAlarmTemp1_; }
    }

    public const int FireAlarmTemp2FieldNumber = 4;
    private bool hasFireAlarmTemp2;
    private float fireAlarmTemp2_;
    public bool HasFireAlarmTemp2 {
      get { return hasFireAlarmTemp2; }
    }
    public float FireAlarmTemp2 {
      get { return fireAlarmTemp2_; }
    }

    public const int FireAlarmTemp3FieldNumber = 5;
    private bool hasFireAlarmTemp3;
    private float fireAlarmTemp3_;
    public bool HasFireAlarmTemp3 {
      get { return hasFireAlarmTemp3; }
    }
    public float FireAlarmTemp3 {
      get { return fireAlarmTemp3_; }
    }

    public const int FireAlarmTemp4FieldNumber = 6;
    private bool hasFireAlarmTemp4;
    private float fireAlarmTemp4_;
    public bool HasFireAlarmTemp4 {
      get { return hasFireAlarmTemp4; }
    }
    public float FireAlarmTemp4 {
      get { return fireAlarmTemp4_; }
    }

    public const int NegativePressure1FieldNumber = 7;
    private bool hasNegativePressure1;
    private float negativePressure1_;
    public bool HasNegativePressure1 {
      get { return hasNegativePressure1; }
    }
    public float NegativePressure1 {
      get { return negativePressure1_; }
    }

    public const int NegativePressure2FieldNumber = 8;
    private bool hasNegativePressure2;
    private float negativePressure2_;
    public bool HasNegativePressure2 {
      get { return hasNegativePressure2; }
    }
    public float NegativePressure2 {
      get { return negativePressure2_; }
    }

    public const int NegativePressure3FieldNumber = 9;
    private bool hasNegativePressure3;
    private float negativePressure3_;
    public bool HasNegativePressure3 {
      get { return hasNegativePressure3; }
    }
    public float NegativePressure3 {
      get { return negativePressure3_; }
    }

    public const int NegativePressure4FieldNumber = 10;
    private bool hasNegativePressure4;
    private float negativePressure4_;
    public bool HasNegativePressure4 {
      get { return hasNegativePressure4; }
    }
    public float NegativePressure4 {
      get { return negativePressure4_; }
    }

    public const int PositivePressure1FieldNumber = 11;
    private bool hasPositivePressure1;
    private float positivePressure1_;
    public bool HasPositivePressure1 {
      get { return hasPositivePressure1; }
    }
    public float PositivePressure1 {
      get { return positivePressure1_; }
    }

    public const int PositivePressure2FieldNumber = 12;
    private bool hasPositivePressure2;
    private float positivePressure2_;
    public bool HasPositivePressure2 {
      get { return hasPositivePressure2; }
    }
    public float PositivePressure2 {
      get { return positivePressure2_; }
    }

    public const int PositivePressure3FieldNumber = 13;
    private bool hasPositivePressure3;
    private float positivePressure3_;
    public bool HasPositivePressure3 {
      get { return hasPositivePressure3; }
    }
    public float PositivePressure3 {
      get { return positivePressure3_; }
    }

    public const int PositivePressure4FieldNumber = 14;
    private bool hasPositivePressure4;
    private float positivePressure4_;
    public bool HasPositivePressure4 {
      get { return hasPositivePressure4; }
    }
    public float PositivePressure4 {
      get { return positivePressure4_; }
    }

    /// <summary>
    /// No field is checked, so every instance, including an empty one, reports itself initialized;
    /// Builder.IsInitialized just forwards here.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before any bytes are written; the returned value is not used here.
      CalcSerializedSize();
      // Names come from the sorted array, so the index differs from the field number. Field 1 uses
      // index 1 and field 2 uses index 0, and from field 3 on the index is the field number minus
      // 1.
      string[] field_names = _protocBonStatus81FieldNames;
      // Fields go out in ascending field-number order and only when their has-flag is set, so an
      // empty message writes nothing but its unknown fields.
      if (hasBonType) {
        output.WriteInt32(1, field_names[1], BonType);
      }
      if (hasBonStatus) {
        output.WriteInt32(2, field_names[0], BonStatus);
      }
      if (hasFireAlarmTemp1) {
        output.WriteFloat(3, field_names[2], FireAlarmTemp1);
      }
      if (hasFireAlarmTemp2) {
        output.WriteFloat(4, field_names[3], FireAlarmTemp2);
      }
      if (hasFireAlarmTemp3) {
        output.WriteFloat(5, field_names[4], FireAlarmTemp3);
      }
      if (hasFireAlarmTemp4) {
        output.WriteFloat(6, field_names[5], FireAlarmTemp4);
      }
      if (hasNegativePressure1) {
        output.WriteFloat(7, field_names[6], NegativePressure1);
      }
      if (hasNegativePressure2) {
        output.WriteFloat(8, field_names[7], NegativePressure2);
      }
      if (hasNegativePressure3) {
        output.WriteFloat(9, field_names[8], NegativePressure3);
      }
      if (hasNegativePressure4) {
        output.WriteFloat(10, field_names[9], NegativePressure4);
      }
      if (hasPositivePressure1) {
        output.WriteFloat(11, field_names[10], PositivePressure1);
      }
      if (hasPositivePressure2) {
        output.WriteFloat(12, field_names[11], PositivePressure2);
      }
      if (hasPositivePressure3) {
        output.WriteFloat(13, field_names[12], PositivePressure3);
      }
      if (hasPositivePressure4) {
        output.WriteFloat(14, field_names[13], PositivePressure4);
      }
      // Fields kept from parsing that matched no case or no known name are written back after the
      // known ones, so a read-modify-write round trip keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; any real size is 0 or more. Only CalcSerializedSize sets this and
    /// nothing resets it, so the cached size holds for the life of the object. Builders edit a
    /// fresh copy, whose cache starts at -1 again.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        // Falls through to CalcSerializedSize only on the first call. That method checks the cache
        // too, so later calls to either return at once.
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Adds the encoded size of each set field, then the unknown fields. Field numbers 1 to 14 give
    /// tags under 128, so each tag takes one byte. A set float costs 1 + 4 = 5 bytes, and BonType =
    /// 3 costs 1 + 1 = 2, so a message holding just those two is 7 bytes. A negative int32 is
    /// encoded as a 10-byte varint, so BonType = -1 alone costs 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasBonType) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, BonType);
      }
      if (hasBonStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, BonStatus);
      }
      if (hasFireAlarmTemp1) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, FireAlarmTemp1);
      }
      if (hasFireAlarmTemp2) {
        size += pb::CodedOutputStream.ComputeFloatSize(4, FireAlarmTemp2);
      }
      if (hasFireAlarmTemp3) {
        size += pb::CodedOutputStream.ComputeFloatSize(5, FireAlarmTemp3);
      }
      if (hasFireAlarmTemp4) {
        size += pb::CodedOutputStream.ComputeFloatSize(6, FireAlarmTemp4);
      }
      if (hasNegativePressure1) {
        size += pb::CodedOutputStream.ComputeFloatSize(7, NegativePressure1);
      }
      if (hasNegativePressure2) {
        size += pb::CodedOutputStream.ComputeFloatSize(8, NegativePressure2);
      }
      if (hasNegativePressure3) {
        size += pb::CodedOutputStream.ComputeFloatSize(9, NegativePressure3);
      }
      if (hasNegativePressure4) {
        size += pb::CodedOutputStream.ComputeFloatSize(10, NegativePressure4);
      }
      if (hasPositivePressure1) {
        size += pb::CodedOutputStream.ComputeFloatSize(11, PositivePressure1);
      }
      if (hasPositivePressure2) {
        size += pb::CodedOutputStream.ComputeFloatSize(12, PositivePressure2);
      }
      if (hasPositivePressure3) {
        size += pb::CodedOutputStream.ComputeFloatSize(13, PositivePressure3);
      }
      if (hasPositivePressure4) {
        size += pb::CodedOutputStream.ComputeFloatSize(14, PositivePressure4);
      }
      size += UnknownFields.SerializedSize;
      // Stored so that later SerializedSize reads and the call at the top of WriteTo return
      // without recounting.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload builds a fresh Builder, merges the whole input into it and finishes
    /// with BuildParsed, so no builder state outlives the call.
    /// </summary>
    public static ProtocBonStatus81 ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    /// <summary>
    /// The registry is passed down to the parse loop, which uses it only when handing unrecognized
    /// fields to ParseUnknownField.
    /// </summary>
    public static ProtocBonStatus81 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocBonStatus81 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocBonStatus81 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocBonStatus81 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocBonStatus81 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocBonStatus81 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocBonStatus81 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited forms first read a varint length prefix and parse only that many bytes, so
    /// several messages can be read one after another from the same stream.
    /// </summary>
    public static ProtocBonStatus81 ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocBonStatus81 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same object unchanged; whether a message may still be written is tracked by the
    /// Builder's resultIsReadOnly flag, not by the message.
    /// </summary>
    private ProtocBonStatus81 MakeReadOnly() {
      return this;
    }

    /// <summary>
    /// ToBuilder and CreateBuilder(prototype) wrap the existing message without copying it; the
    /// copy is made on the first change.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocBonStatus81 prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private so that instances come only from DefaultInstance, the Builder or the parse methods.
    /// </summary>
    private ProtocBonStatus81() { }
    static ProtocBonStatus81() {
      // The comparison's value is discarded; reading Protoc.Descriptor is what matters. It forces
      // Protoc's static initialization before this type returns its descriptor or field accessors.
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocBonStatus81, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing the default instance instead of allocating; resultIsReadOnly marks it as
      /// not to be written until PrepareBuilder makes a private copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ProtocBonStatus81 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with a built message or the default instance. Every
      /// mutating method calls PrepareBuilder first, so such a shared object is never changed.
      /// </summary>
      private bool resultIsReadOnly;
      private ProtocBonStatus81 result;

      /// <summary>
      /// Copy-on-write: when result is shared, a new empty message replaces it and the set fields
      /// are copied in. The flag must be cleared before MergeFrom, because MergeFrom's setters call
      /// PrepareBuilder again and would otherwise copy without end. For a builder still on the
      /// default instance, MergeFrom returns at once and the copy stays empty.
      /// </summary>
      private ProtocBonStatus81 PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocBonStatus81 original = result;
          result = new ProtocBonStatus81();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Access through the base class always gets a private, writable message.
      /// </summary>
      protected override ProtocBonStatus81 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the current message instead of clearing its fields, so a message already returned by
      /// BuildPartial is not affected.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared by the clone as well. A private one is copied field by
      /// field, so the two builders never write into the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocBonStatus81.Descriptor; }
      }

      public override ProtocBonStatus81 DefaultInstanceForType {
        get { return ProtocBonStatus81.DefaultInstance; }
      }

      /// <summary>
      /// Returns result and marks it shared, so the next change through this builder copies it
      /// first and the returned message stays as it was. Calling it twice with no change in between
      /// returns the same object.
      /// </summary>
      public override ProtocBonStatus81 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type are left to the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocBonStatus81) {
          return MergeFrom((ProtocBonStatus81) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields that other has set, overwriting ours; fields other lacks keep their
      /// current values. If this builder holds BonType = 1 and other holds only BonStatus = 5, the
      /// result has BonType = 1 and BonStatus = 5.
      /// </summary>
      public override Builder MergeFrom(ProtocBonStatus81 other) {
        // Merging the shared default instance changes nothing, so it returns before PrepareBuilder
        // and forces no copy.
        if (other == ProtocBonStatus81.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasBonType) {
          BonType = other.BonType;
        }
        if (other.HasBonStatus) {
          BonStatus = other.BonStatus;
        }
        if (other.HasFireAlarmTemp1) {
          FireAlarmTemp1 = other.FireAlarmTemp1;
        }
        if (other.HasFireAlarmTemp2) {
          FireAlarmTemp2 = other.FireAlarmTemp2;
        }
        if (other.HasFireAlarmTemp3) {
          FireAlarmTemp3 = other.FireAlarmTemp3;
        }
        if (other.HasFireAlarmTemp4) {
          FireAlarmTemp4 = other.FireAlarmTemp4;
        }
        if (other.HasNegativePressure1) {
          NegativePressure1 = other.NegativePressure1;
        }
        if (other.HasNegativePressure2) {
          NegativePressure2 = other.NegativePressure2;
        }
        if (other.HasNegativePressure3) {
          NegativePressure3 = other.NegativePressure3;
        }
        if (other.HasNegativePressure4) {
          NegativePressure4 = other.NegativePressure4;
        }
        if (other.HasPositivePressure1) {
          PositivePressure1 = other.PositivePressure1;
        }
        if (other.HasPositivePressure2) {
          PositivePressure2 = other.PositivePressure2;
        }
        if (other.HasPositivePressure3) {
          PositivePressure3 = other.PositivePressure3;
        }
        if (other.HasPositivePressure4) {
          PositivePressure4 = other.PositivePressure4;
        }
        // Unknown fields of other are merged with ours rather than replacing them.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag arrives. A field seen twice keeps its
      /// last value. A tag that matches no case, such as 24 (field 3 sent as a varint instead of 29
      /// for a float), is kept as an unknown field rather than rejected.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Built lazily from the current unknown fields, so earlier ones are kept and nothing is
        // allocated while every tag is known.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from inputs that identify fields by name. The name is
          // mapped through the two sorted arrays to the tag the switch expects, so "BonStatus" at
          // index 0 gives tag 16.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocBonStatus81FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocBonStatus81FieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // An unknown name is handed on with tag 0, and continue skips the switch, which
              // would otherwise throw on that tag.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag with no name is not valid input and aborts the parse with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group inside another message.
              // Parsing stops here, after saving any unknown fields collected so far.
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
              // The read fills the field through ref, and its bool result becomes the has-flag;
              // every case below works the same way for its own field.
              result.hasBonType = input.ReadInt32(ref result.bonType_);
              break;
            }
            case 16: {
              result.hasBonStatus = input.ReadInt32(ref result.bonStatus_);
              break;
            }
            case 29: {
              result.hasFireAlarmTemp1 = input.ReadFloat(ref result.fireAlarmTemp1_);
              break;
            }
            case 37: {
              result.hasFireAlarmTemp2 = input.ReadFloat(ref result.fireAlarmTemp2_);
              break;
            }
            case 45: {
              result.hasFireAlarmTemp3 = input.ReadFloat(ref result.fireAlarmTemp3_);
              break;
            }
            case 53: {
              result.hasFireAlarmTemp4 = input.ReadFloat(ref result.fireAlarmTemp4_);
              break;
            }
            case 61: {
              result.hasNegativePressure1 = input.ReadFloat(ref result.negativePressure1_);
              break;
            }
            case 69: {
              result.hasNegativePressure2 = input.ReadFloat(ref result.negativePressure2_);
              break;
            }
            case 77: {
              result.hasNegativePressure3 = input.ReadFloat(ref result.negativePressure3_);
              break;
            }
            case 85: {
              result.hasNegativePressure4 = input.ReadFloat(ref result.negativePressure4_);
              break;
            }
            case 93: {
              result.hasPositivePressure1 = input.ReadFloat(ref result.positivePressure1_);
              break;
            }
            case 101: {
              result.hasPositivePressure2 = input.ReadFloat(ref result.positivePressure2_);
              break;
            }
            case 109: {
              result.hasPositivePressure3 = input.ReadFloat(ref result.positivePressure3_);
              break;
            }
            case 117: {
              result.hasPositivePressure4 = input.ReadFloat(ref result.positivePressure4_);
              break;
            }
          }
        }

        // Installs the collected unknown fields once, after the whole input has been read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder getters read result directly without PrepareBuilder, so reading never triggers a
      /// copy.
      /// </summary>
      public bool HasBonType {
        get { return result.hasBonType; }
      }
      public int BonType {
        get { return result.BonType; }
        set { SetBonType(value); }
      }
      /// <summary>
      /// Each setter first makes result private, then sets the value and its has-flag together. It
      /// returns the builder so calls can be chained.
      /// </summary>
      public Builder SetBonType(int value) {
        PrepareBuilder();
        result.hasBonType = true;
        result.bonType_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets both the flag and the value, so WriteTo and CalcSerializedSize skip the
      /// field and the getter reads 0 again.
      /// </summary>
      public Builder ClearBonType() {
        PrepareBuilder();
        result.hasBonType = false;
        result.bonType_ = 0;
        return this;
      }

      public bool HasBonStatus {
        get { return result.hasBonStatus; }
      }
      public int BonStatus {
        get { return result.BonStatus; }
        set { SetBonStatus(value); }
      }
      public Builder SetBonStatus(int value) {
        PrepareBuilder();
        result.hasBonStatus = true;
        result.bonStatus_ = value;
        return this;
      }
      public Builder ClearBonStatus() {
        PrepareBuilder();
        result.hasBonStatus = false;
        result.bonStatus_ = 0;
        return this;
      }

      public bool HasFireAlarmTemp1 {
        get { return result.hasFireAlarmTemp1; }
      }
      public float FireAlarmTemp1 {
        get { return result.FireAlarmTemp1; }
        set { SetFireAlarmTemp1(value); }
      }
      /// <summary>
      /// The float setters follow the same pattern and store any float as given, NaN and infinities
      /// included, with no range check.
      /// </summary>
      public Builder SetFireAlarmTemp1(float value) {
        PrepareBuilder();
        result.hasFireAlarmTemp1 = true;
        result.fireAlarmTemp1_ = value;
        return this;
      }
      public Builder ClearFireAlarmTemp1() {
        PrepareBuilder();
        result.hasFireAlarmTemp1 = false;
        // 0F is the value an unset float reads, so a cleared field looks the same as one never
        // set.
        result.fireAlarmTemp1_ = 0F;
        return this;
      }

      public bool HasFireAlarmTemp2 {
        get { return result.hasFireAlarmTemp2; }
      }
      public float FireAlarmTemp2 {
        get { return result.FireAlarmTemp2; }
        set { SetFireAlarmTemp2(value); }
      }
      public Builder SetFireAlarmTemp2(float value) {
        PrepareBuilder();
        result.hasFireAlarmTemp2 = true;
        result.fireAlarmTemp2_ = value;
        return this;
      }
      public Builder ClearFireAlarmTemp2() {
        PrepareBuilder();
        result.hasFireAlarmTemp2 = false;
        result.fireAlarmTemp2_ = 0F;
        return this;
      }

      public bool HasFireAlarmTemp3 {
        get { return result.hasFireAlarmTemp3; }
      }
      public float FireAlarmTemp3 {
        get { return result.FireAlarmTemp3; }
        set { SetFireAlarmTemp3(value); }
      }
      public Builder SetFireAlarmTemp3(float value) {
        PrepareBuilder();
        result.hasFireAlarmTemp3 = true;
        result.fireAlarmTemp3_ = value;
        return this;
      }
      public Builder ClearFireAlarmTemp3() {
        PrepareBuilder();
        result.hasFireAlarmTemp3 = false;
        result.fireAlarmTemp3_ = 0F;
        return this;
      }

      public bool HasFireAlarmTemp4 {
        get { return result.hasFireAlarmTemp4; }
      }
      public float FireAlarmTemp4 {
        get { return result.FireAlarmTemp4; }
        set { SetFireAlarmTemp4(value); }
      }
      public Builder SetFireAlarmTemp4(float value) {
        PrepareBuilder();
        result.hasFireAlarmTemp4 = true;
        result.fireAlarmTemp4_ = value;
        return this;
      }
      public Builder ClearFireAlarmTemp4() {
        PrepareBuilder();
        result.hasFireAlarmTemp4 = false;
        result.fireAlarmTemp4_ = 0F;
        return this;
      }

      public bool HasNegativePressure1 {
        get { return result.hasNegativePressure1; }
      }
      public float NegativePressure1 {
        get { return result.NegativePressure1; }
        set { SetNegativePressure1(value); }
      }
      public Builder SetNegativePressure1(float value) {
        PrepareBuilder();
        result.hasNegativePressure1 = true;
        result.negativePressure1_ = value;
        return this;
      }
      public Builder ClearNegativePressure1() {
        PrepareBuilder();
        result.hasNegativePressure1 = false;
        result.negativePressure1_ = 0F;
        return this;
      }

      public bool HasNegativePressure2 {
        get { return result.hasNegativePressure2; }
      }
      public float NegativePressure2 {
        get { return result.NegativePressure2; }
        set { SetNegativePressure2(value); }
      }
      public Builder SetNegativePressure2(float value) {
        PrepareBuilder();
        result.hasNegativePressure2 = true;
        result.negativePressure2_ = value;
        return this;
      }
      public Builder ClearNegativePressure2() {
        PrepareBuilder();
        result.hasNegativePressure2 = false;
        result.negativePressure2_ = 0F;
        return this;
      }

      public bool HasNegativePressure3 {
        get { return result.hasNegativePressure3; }
      }
      public float NegativePressure3 {
        get { return result.NegativePressure3; }
        set { SetNegativePressure3(value); }
      }
      public Builder SetNegativePressure3(float value) {
        PrepareBuilder();
        result.hasNegativePressure3 = true;
        result.negativePressure3_ = value;
        return this;
      }
      public Builder ClearNegativePressure3() {
        PrepareBuilder();
        result.hasNegativePressure3 = false;
        result.negativePressure3_ = 0F;
        return this;
      }

      public bool HasNegativePressure4 {
        get { return result.hasNegativePressure4; }
      }
      public float NegativePressure4 {
        get { return result.NegativePressure4; }
        set { SetNegativePressure4(value); }
      }
      public Builder SetNegativePressure4(float value) {
        PrepareBuilder();
        result.hasNegativePressure4 = true;
        result.negativePressure4_ = value;
        return this;
      }
      public Builder ClearNegativePressure4() {
        PrepareBuilder();
        result.hasNegativePressure4 = false;
        result.negativePressure4_ = 0F;
        return this;
      }

      public bool HasPositivePressure1 {
        get { return result.hasPositivePressure1; }
      }
      public float PositivePressure1 {
        get { return result.PositivePressure1; }
        set { SetPositivePressure1(value); }
      }
      public Builder SetPositivePressure1(float value) {
        PrepareBuilder();
        result.hasPositivePressure1 = true;
        result.positivePressure1_ = value;
        return this;
      }
      public Builder ClearPositivePressure1() {
        PrepareBuilder();
        result.hasPositivePressure1 = false;
        result.positivePressure1_ = 0F;
        return this;
      }

      public bool HasPositivePressure2 {
        get { return result.hasPositivePressure2; }
      }
      public float PositivePressure2 {
        get { return result.PositivePressure2; }
        set { SetPositivePressure2(value); }
      }
      public Builder SetPositivePressure2(float value) {
        PrepareBuilder();
        result.hasPositivePressure2 = true;
        result.positivePressure2_ = value;
        return this;
      }
      public Builder ClearPositivePressure2() {
        PrepareBuilder();
        result.hasPositivePressure2 = false;
        result.positivePressure2_ = 0F;
        return this;
      }

      public bool HasPositivePressure3 {
        get { return result.hasPositivePressure3; }
      }
      public float PositivePressure3 {
        get { return result.PositivePressure3; }
        set { SetPositivePressure3(value); }
      }
      public Builder SetPositivePressure3(float value) {
        PrepareBuilder();
        result.hasPositivePressure3 = true;
        result.positivePressure3_ = value;
        return this;
      }
      public Builder ClearPositivePressure3() {
        PrepareBuilder();
        result.hasPositivePressure3 = false;
        result.positivePressure3_ = 0F;
        return this;
      }

      public bool HasPositivePressure4 {
        get { return result.hasPositivePressure4; }
      }
      public float PositivePressure4 {
        get { return result.PositivePressure4; }
        set { SetPositivePressure4(value); }
      }
      /// <summary>
      /// The PositivePressure4 property setter and MergeFrom both go through this method. The
      /// copy-on-write therefore happens at most once per shared result, however many fields are
      /// then set.
      /// </summary>
      public Builder SetPositivePressure4(float value) {
        PrepareBuilder();
        result.hasPositivePressure4 = true;
        result.positivePressure4_ = value;
        return this;
      }
      /// <summary>
      /// After this, the builder holds its own private message, so BuildPartial returns a new
      /// object even if every field is unset. Clear, by contrast, goes back to the shared default
      /// instance.
      /// </summary>
      public Builder ClearPositivePressure4() {
        PrepareBuilder();
        result.hasPositivePressure4 = false;
        result.positivePressure4_ = 0F;
        return this;
      }

    }
  }

}

#endregion Designer generated code
