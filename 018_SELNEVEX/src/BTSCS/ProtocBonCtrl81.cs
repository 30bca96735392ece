// Written in the style of the protobuf-csharp-port classes beside it (message ProtocBonCtrl81 of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocBonCtrl81 : pb::GeneratedMessage<ProtocBonCtrl81, ProtocBonCtrl81.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message that every new Builder starts from; MakeReadOnly returns the same
    /// object, so this instance is never copied and none of its has-flags are ever set.
    /// </summary>
    private static readonly ProtocBonCtrl81 defaultInstance = new ProtocBonCtrl81().MakeReadOnly();
    /// <summary>
    /// Names are sorted by ordinal comparison, which Array.BinarySearch in the stream MergeFrom
    /// requires. That is why DevID comes before DevType: 'I' sorts before 'T'.
    /// </summary>
    private static readonly string[] _protocBonCtrl81FieldNames = new string[] { "DevID", "DevType", "HighVacuumCtrl", "LowVacuumCtrl", "MocorPositivePressureCtrl" };
    /// <summary>
    /// Tags run parallel to the name array, index for index. Each is the field number shifted left
    /// three bits with varint wire type 0, so DevID (field 2) maps to 2&lt;&lt;3 = 16 and DevType
    /// (field 1) maps to 8. Reordering one array without the other would map names to the wrong
    /// field.
    /// </summary>
    private static readonly uint[] _protocBonCtrl81FieldTags = new uint[] { 16, 8, 24, 32, 40 };
    public static ProtocBonCtrl81 DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocBonCtrl81 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocBonCtrl81 ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Looked up from the Protoc class, whose static state the static constructor below forces to
    /// initialize.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocBonCtrl81__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocBonCtrl81, ProtocBonCtrl81.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocBonCtrl81__FieldAccessorTable; }
    }

    /// <summary>
    /// Each field below keeps a has-flag beside its value, so an explicitly set 0 can be told apart
    /// from an unset field. Only the flag decides whether the field is written, sized or merged.
    /// </summary>
    public const int DevTypeFieldNumber = 1;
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

    public const int HighVacuumCtrlFieldNumber = 3;
    private bool hasHighVacuumCtrl;
    private int highVacuumCtrl_;
    public bool HasHighVacuumCtrl {
      get { return hasHighVacuumCtrl; }
    }
    public int HighVacuumCtrl {
      get { return highVacuumCtrl_; }
    }

    public const int LowVacuumCtrlFieldNumber = 4;
    private bool hasLowVacuumCtrl;
    private int lowVacuumCtrl_;
    public bool HasLowVacuumCtrl {
      get { return hasLowVacuumCtrl; }
    }
    public int LowVacuumCtrl {
      get { return lowVacuumCtrl_; }
    }

    public const int MocorPositivePressureCtrlFieldNumber = 5;
    private bool hasMocorPositivePressureCtrl;
    private int mocorPositivePressureCtrl_;
    public bool HasMocorPositivePressureCtrl {
      get { return hasMocorPositivePressureCtrl; }
    }
    public int MocorPositivePressureCtrl {
      get { return mocorPositivePressureCtrl_; }
    }

    /// <summary>
    /// No field is checked, so a message with none of its five fields set still counts as complete
    /// for building and parsing.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order, each only when its has-flag is set. Any unknown
    /// fields kept from parsing are written after them, so they survive a read-write round trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size before writing, so a later SerializedSize read returns the
      // cached value.
      CalcSerializedSize();
      string[] field_names = _protocBonCtrl81FieldNames;
      if (hasDevType) {
        // Index 1 because the name array is in sorted order, where DevType sits second; index and
        // field number differ here and for DevID.
        output.WriteInt32(1, field_names[1], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[0], DevID);
      }
      if (hasHighVacuumCtrl) {
        output.WriteInt32(3, field_names[2], HighVacuumCtrl);
      }
      if (hasLowVacuumCtrl) {
        output.WriteInt32(4, field_names[3], LowVacuumCtrl);
      }
      if (hasMocorPositivePressureCtrl) {
        output.WriteInt32(5, field_names[4], MocorPositivePressureCtrl);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks a size not yet computed, since any real size is zero or more. The cache is never
    /// reset, which relies on the message not changing after it is built.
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
    /// Sums the tag-plus-varint size of each set field, then adds the unknown fields. Example:
    /// DevType = 5 and DevID = 300 give (1 + 1) + (1 + 2) = 5 bytes. A negative int32 is
    /// sign-extended to a 10-byte varint, so DevType = -1 alone takes 11.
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
      if (hasHighVacuumCtrl) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, HighVacuumCtrl);
      }
      if (hasLowVacuumCtrl) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, LowVacuumCtrl);
      }
      if (hasMocorPositivePressureCtrl) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, MocorPositivePressureCtrl);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload feeds its input to a fresh builder and finishes with BuildParsed;
    /// the overloads without a registry go through MergeFrom overloads that take none.
    /// </summary>
    public static ProtocBonCtrl81 ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocBonCtrl81 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocBonCtrl81 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocBonCtrl81 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocBonCtrl81 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocBonCtrl81 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocBonCtrl81 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocBonCtrl81 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and parses only that many bytes, so several messages can
    /// follow one another on one stream.
    /// </summary>
    public static ProtocBonCtrl81 ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocBonCtrl81 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same object: read-only state is tracked by the builder's resultIsReadOnly flag,
    /// not by the message.
    /// </summary>
    private ProtocBonCtrl81 MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocBonCtrl81 prototype) {
      return new Builder(prototype);
    }

    private ProtocBonCtrl81() { }
    /// <summary>
    /// Touching Protoc.Descriptor forces Protoc's static initialization before this type's
    /// descriptor or accessor table is used; the comparison result is discarded.
    /// </summary>
    static ProtocBonCtrl81() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocBonCtrl81, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts copy-on-write: result points at the shared default instance, and the first change
      /// makes a private copy through PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the prototype instead of copying it; a copy is made only when a setter or merge
      /// runs.
      /// </summary>
      internal Builder(ProtocBonCtrl81 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private ProtocBonCtrl81 result;

      /// <summary>
      /// Makes result writable before any change. The flag is cleared before MergeFrom(original) so
      /// that the PrepareBuilder call inside MergeFrom sees a writable result and does not recurse.
      /// The merge then copies every set field and the unknown fields into the new instance.
      /// </summary>
      private ProtocBonCtrl81 PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocBonCtrl81 original = result;
          result = new ProtocBonCtrl81();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocBonCtrl81 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the current result without copying it. A message already built from this builder is
      /// untouched, because it is no longer referenced here.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A writable one must be copied, so edits
      /// on either builder do not show in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocBonCtrl81.Descriptor; }
      }

      public override ProtocBonCtrl81 DefaultInstanceForType {
        get { return ProtocBonCtrl81.DefaultInstance; }
      }

      /// <summary>
      /// Marking the result read-only hands it out as the built message. A later setter on this
      /// builder copies it first instead of altering the message already returned.
      /// </summary>
      public override ProtocBonCtrl81 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Any message of another type goes to the base implementation instead of the typed field
      /// copy below.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocBonCtrl81) {
          return MergeFrom((ProtocBonCtrl81) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields set in other, so fields unset there keep this builder's values, and
      /// a field set in both takes other's value. The default instance has nothing set, so merging
      /// it returns at once.
      /// </summary>
      public override Builder MergeFrom(ProtocBonCtrl81 other) {
        if (other == ProtocBonCtrl81.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.HasHighVacuumCtrl) {
          HighVacuumCtrl = other.HighVacuumCtrl;
        }
        if (other.HasLowVacuumCtrl) {
          LowVacuumCtrl = other.LowVacuumCtrl;
        }
        if (other.HasMocorPositivePressureCtrl) {
          MocorPositivePressureCtrl = other.MocorPositivePressureCtrl;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag closes this message. Unknown fields
      /// are gathered in a builder that is created from the current unknown fields only on first
      /// need, and stored back at either exit.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 with a name means the stream identified the field by name. The name is
          // mapped to its numeric tag or, if it is not among the five names, read as an unknown
          // field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocBonCtrl81FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocBonCtrl81FieldTags[field_ordinal];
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
              // A tag of 0 with no name is not a valid field key.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside another
              // message; unknown fields collected so far are saved before returning.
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
              // ReadInt32 reports whether a value was read, and that result becomes the has-flag.
              // A field that appears twice keeps the last value: tag 8 with 3, then tag 8 with 7,
              // leaves DevType = 7.
              result.hasDevType = input.ReadInt32(ref result.devType_);
              break;
            }
            case 16: {
              result.hasDevID = input.ReadInt32(ref result.devID_);
              break;
            }
            case 24: {
              result.hasHighVacuumCtrl = input.ReadInt32(ref result.highVacuumCtrl_);
              break;
            }
            case 32: {
              result.hasLowVacuumCtrl = input.ReadInt32(ref result.lowVacuumCtrl_);
              break;
            }
            case 40: {
              result.hasMocorPositivePressureCtrl = input.ReadInt32(ref result.mocorPositivePressureCtrl_);
              break;
            }
          }
        }

        // Saved only when some unknown field was seen, so parsing a message made only of the five
        // known fields leaves UnknownFields unchanged.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDevType {
        get { return result.hasDevType; }
      }
      /// <summary>
      /// Reading through the builder goes straight to result and does not trigger a copy; only the
      /// setter does.
      /// </summary>
      public int DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }
      /// <summary>
      /// Setting any value, including 0, marks the field present, so it is written even when it
      /// equals the default.
      /// </summary>
      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to 0 and drops the flag, so the field is left out of WriteTo and the size
      /// sum, and a later merge from the built message will not copy it.
      /// </summary>
      public Builder ClearDevType() {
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

      public bool HasHighVacuumCtrl {
        get { return result.hasHighVacuumCtrl; }
      }
      public int HighVacuumCtrl {
        get { return result.HighVacuumCtrl; }
        set { SetHighVacuumCtrl(value); }
      }
      public Builder SetHighVacuumCtrl(int value) {
        PrepareBuilder();
        result.hasHighVacuumCtrl = true;
        result.highVacuumCtrl_ = value;
        return this;
      }
      public Builder ClearHighVacuumCtrl() {
        PrepareBuilder();
        result.hasHighVacuumCtrl = false;
        result.highVacuumCtrl_ = 0;
        return this;
      }

      public bool HasLowVacuumCtrl {
        get { return result.hasLowVacuumCtrl; }
      }
      public int LowVacuumCtrl {
        get { return result.LowVacuumCtrl; }
        set { SetLowVacuumCtrl(value); }
      }
      public Builder SetLowVacuumCtrl(int value) {
        PrepareBuilder();
        result.hasLowVacuumCtrl = true;
        result.lowVacuumCtrl_ = value;
        return this;
      }
      public Builder ClearLowVacuumCtrl() {
        PrepareBuilder();
        result.hasLowVacuumCtrl = false;
        result.lowVacuumCtrl_ = 0;
        return this;
      }

      public bool HasMocorPositivePressureCtrl {
        get { return result.hasMocorPositivePressureCtrl; }
      }
      public int MocorPositivePressureCtrl {
        get { return result.MocorPositivePressureCtrl; }
        set { SetMocorPositivePressureCtrl(value); }
      }
      public Builder SetMocorPositivePressureCtrl(int value) {
        PrepareBuilder();
        result.hasMocorPositivePressureCtrl = true;
        result.mocorPositivePressureCtrl_ = value;
        return this;
      }
      public Builder ClearMocorPositivePressureCtrl() {
        PrepareBuilder();
        result.hasMocorPositivePressureCtrl = false;
        result.mocorPositivePressureCtrl_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
