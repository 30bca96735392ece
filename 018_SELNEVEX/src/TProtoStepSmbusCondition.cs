// Written in the style of the protobuf-csharp-port classes beside it (message TProtoStepSmbusCondition of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoStepSmbusCondition : pb::GeneratedMessage<TProtoStepSmbusCondition, TProtoStepSmbusCondition.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// The one shared empty message. No code here writes to it, because builders copy it in
    /// PrepareBuilder before any change. MergeFrom compares against it by reference to skip merging
    /// an empty message.
    /// </summary>
    private static readonly TProtoStepSmbusCondition defaultInstance = new TProtoStepSmbusCondition().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sorted order so the Array.BinarySearch in the Builder's MergeFrom
    /// can find them. This is also why WriteTo picks names by index; for example, field 1 (CmpType)
    /// uses field_names[2].
    /// </summary>
    private static readonly string[] _tProtoStepSmbusConditionFieldNames = new string[] { "BmsSendSignal", "CmpDataF", "CmpType", "Comment", "GlobalType", "GlobalUserID", "JumpStepNo", "Name", "OperatorCondition", "SMBCondSetEnv", "SMBCondSetExtDev", "SignalUnit" };
    /// <summary>
    /// Wire tags line up with the sorted name array. Each is the field number shifted left three
    /// bits with the wire type in the low bits: CmpType is 1&lt;&lt;3|0 = 8, CmpDataF (a double,
    /// wire type 1) is 3&lt;&lt;3|1 = 25, and Name (length-delimited, type 2) is 7&lt;&lt;3|2 = 58.
    /// These match the case labels in MergeFrom.
    /// </summary>
    private static readonly uint[] _tProtoStepSmbusConditionFieldTags = new uint[] { 82, 25, 8, 74, 40, 48, 32, 58, 16, 98, 90, 66 };
    public static TProtoStepSmbusCondition DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoStepSmbusCondition DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoStepSmbusCondition ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoStepSmbusCondition__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoStepSmbusCondition, TProtoStepSmbusCondition.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoStepSmbusCondition__FieldAccessorTable; }
    }

    /// <summary>
    /// Each scalar field pairs a has-flag with a backing value. The getter returns the backing
    /// value even when the flag is false, so an unset CmpType reads as 0, and only HasCmpType tells
    /// it apart from an explicit 0.
    /// </summary>
    public const int CmpTypeFieldNumber = 1;
    private bool hasCmpType;
    private uint cmpType_;
    public bool HasCmpType {
      get { return hasCmpType; }
    }
    /// <summary>
    /// uint is not CLS-compliant, hence this attribute on each unsigned property and setter.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint CmpType {
      get { return cmpType_; }
    }

    public const int OperatorConditionFieldNumber = 2;
    private bool hasOperatorCondition;
    /// <summary>
    /// An unset enum reads as coNone, the same value ClearOperatorCondition restores.
    /// </summary>
    private global::SELNEVEX.TCndOperator operatorCondition_ = global::SELNEVEX.TCndOperator.coNone;
    public bool HasOperatorCondition {
      get { return hasOperatorCondition; }
    }
    public global::SELNEVEX.TCndOperator OperatorCondition {
      get { return operatorCondition_; }
    }

    public const int CmpDataFFieldNumber = 3;
    private bool hasCmpDataF;
    /// <summary>
    /// An unset double reads as 0, the same value ClearCmpDataF restores.
    /// </summary>
    private double cmpDataF_;
    public bool HasCmpDataF {
      get { return hasCmpDataF; }
    }
    public double CmpDataF {
      get { return cmpDataF_; }
    }

    public const int JumpStepNoFieldNumber = 4;
    private bool hasJumpStepNo;
    private uint jumpStepNo_;
    public bool HasJumpStepNo {
      get { return hasJumpStepNo; }
    }
    [global::System.CLSCompliant(false)]
    public uint JumpStepNo {
      get { return jumpStepNo_; }
    }

    public const int GlobalTypeFieldNumber = 5;
    private bool hasGlobalType;
    private uint globalType_;
    public bool HasGlobalType {
      get { return hasGlobalType; }
    }
    [global::System.CLSCompliant(false)]
    public uint GlobalType {
      get { return globalType_; }
    }

    public const int GlobalUserIDFieldNumber = 6;
    private bool hasGlobalUserID;
    private uint globalUserID_;
    public bool HasGlobalUserID {
      get { return hasGlobalUserID; }
    }
    [global::System.CLSCompliant(false)]
    public uint GlobalUserID {
      get { return globalUserID_; }
    }

    public const int NameFieldNumber = 7;
    private bool hasName;
    /// <summary>
    /// Strings start as "" rather than null, so the getter returns an empty string when the field
    /// is absent.
    /// </summary>
    private string name_ = "";
    public bool HasName {
      get { return hasName; }
    }
    public string Name {
      get { return name_; }
    }

    public const int SignalUnitFieldNumber = 8;
    private bool hasSignalUnit;
    private string signalUnit_ = "";
    public bool HasSignalUnit {
      get { return hasSignalUnit; }
    }
    public string SignalUnit {
      get { return signalUnit_; }
    }

    public const int CommentFieldNumber = 9;
    private bool hasComment;
    private string comment_ = "";
    public bool HasComment {
      get { return hasComment; }
    }
    public string Comment {
      get { return comment_; }
    }

    public const int BmsSendSignalFieldNumber = 10;
    private bool hasBmsSendSignal;
    /// <summary>
    /// Message fields stay null until set. The getter below substitutes the type's DefaultInstance,
    /// so callers get an empty message, and HasBmsSendSignal is the only way to tell absence from
    /// an empty value.
    /// </summary>
    private global::SELNEVEX.TProtoBmsTriggerSendSignal bmsSendSignal_;
    public bool HasBmsSendSignal {
      get { return hasBmsSendSignal; }
    }
    public global::SELNEVEX.TProtoBmsTriggerSendSignal BmsSendSignal {
      get { return bmsSendSignal_ ?? global::SELNEVEX.TProtoBmsTriggerSendSignal.DefaultInstance; }
    }

    public const int SMBCondSetExtDevFieldNumber = 11;
    private bool hasSMBCondSetExtDev;
    private global::SELNEVEX.TProtoExtDevCondSet sMBCondSetExtDev_;
    public bool HasSMBCondSetExtDev {
      get { return hasSMBCondSetExtDev; }
    }
    public global::SELNEVEX.TProtoExtDevCondSet SMBCondSetExtDev {
      get { return sMBCondSetExtDev_ ?? global::SELNEVEX.TProtoExtDevCondSet.DefaultInstance; }
    }

    public const int SMBCondSetEnvFieldNumber = 12;
    private bool hasSMBCondSetEnv;
    private global::SELNEVEX.TProtoEnvironment sMBCondSetEnv_;
    public bool HasSMBCondSetEnv {
      get { return hasSMBCondSetEnv; }
    }
    public global::SELNEVEX.TProtoEnvironment SMBCondSetEnv {
      get { return sMBCondSetEnv_ ?? global::SELNEVEX.TProtoEnvironment.DefaultInstance; }
    }

    /// <summary>
    /// Returns true unconditionally, so this message reports itself initialized whatever fields are
    /// set. The Builder's IsInitialized forwards here.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes only fields whose has-flag is set, in ascending field number from 1 to 12, then any
    /// unknown fields kept from parsing. The first call fills memoizedSerializedSize; its return
    /// value is not used here.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoStepSmbusConditionFieldNames;
      if (hasCmpType) {
        // Each write pairs the field number with that field's name taken from the sorted name
        // array; index 2 there is "CmpType".
        output.WriteUInt32(1, field_names[2], CmpType);
      }
      if (hasOperatorCondition) {
        // The enum goes out as its integer value; the enum itself is passed alongside it.
        output.WriteEnum(2, field_names[8], (int) OperatorCondition, OperatorCondition);
      }
      if (hasCmpDataF) {
        output.WriteDouble(3, field_names[1], CmpDataF);
      }
      if (hasJumpStepNo) {
        output.WriteUInt32(4, field_names[6], JumpStepNo);
      }
      if (hasGlobalType) {
        output.WriteUInt32(5, field_names[4], GlobalType);
      }
      if (hasGlobalUserID) {
        output.WriteUInt32(6, field_names[5], GlobalUserID);
      }
      if (hasName) {
        output.WriteString(7, field_names[7], Name);
      }
      if (hasSignalUnit) {
        output.WriteString(8, field_names[11], SignalUnit);
      }
      if (hasComment) {
        output.WriteString(9, field_names[3], Comment);
      }
      if (hasBmsSendSignal) {
        // Nested messages are written length-delimited under their own tag. An absent one is
        // skipped by the flag check, not written as the default instance.
        output.WriteMessage(10, field_names[0], BmsSendSignal);
      }
      if (hasSMBCondSetExtDev) {
        output.WriteMessage(11, field_names[10], SMBCondSetExtDev);
      }
      if (hasSMBCondSetEnv) {
        output.WriteMessage(12, field_names[9], SMBCondSetEnv);
      }
      // Unknown fields go last, so fields this type does not recognise survive a parse-and-write
      // round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not yet computed". No setter in this file resets it, so the first computed size
    /// stays cached for the instance.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        // Returns the cached size when present; otherwise computes and caches it.
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Sums the tag-plus-payload size of each present field. For example, CmpType = 300 costs 1 tag
    /// byte plus a 2-byte varint = 3; CmpDataF always costs 1 + 8 = 9; Name "abc" costs 1 tag byte
    /// + 1 length byte + 3 UTF-8 bytes = 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCmpType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, CmpType);
      }
      if (hasOperatorCondition) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) OperatorCondition);
      }
      if (hasCmpDataF) {
        size += pb::CodedOutputStream.ComputeDoubleSize(3, CmpDataF);
      }
      if (hasJumpStepNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, JumpStepNo);
      }
      if (hasGlobalType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, GlobalType);
      }
      if (hasGlobalUserID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, GlobalUserID);
      }
      if (hasName) {
        size += pb::CodedOutputStream.ComputeStringSize(7, Name);
      }
      if (hasSignalUnit) {
        size += pb::CodedOutputStream.ComputeStringSize(8, SignalUnit);
      }
      if (hasComment) {
        size += pb::CodedOutputStream.ComputeStringSize(9, Comment);
      }
      if (hasBmsSendSignal) {
        // A nested message counts its tag, its length prefix and its own serialized size.
        size += pb::CodedOutputStream.ComputeMessageSize(10, BmsSendSignal);
      }
      if (hasSMBCondSetExtDev) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, SMBCondSetExtDev);
      }
      if (hasSMBCondSetEnv) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, SMBCondSetEnv);
      }
      // Unknown fields are counted because WriteTo also emits them.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload creates a fresh Builder, merges the whole input into it and returns
    /// BuildParsed's result. The overloads differ only in the input source and in whether an
    /// extension registry is passed.
    /// </summary>
    public static TProtoStepSmbusCondition ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoStepSmbusCondition ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoStepSmbusCondition ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoStepSmbusCondition ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoStepSmbusCondition ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoStepSmbusCondition ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoStepSmbusCondition ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoStepSmbusCondition ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Delimited variants read a length prefix first, so several messages can be read one after
    /// another from one stream.
    /// </summary>
    public static TProtoStepSmbusCondition ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoStepSmbusCondition ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance. Read-only status is not stored on the message; the Builder's
    /// resultIsReadOnly flag tracks it.
    /// </summary>
    private TProtoStepSmbusCondition MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first change, so ToBuilder costs no copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoStepSmbusCondition prototype) {
      return new Builder(prototype);
    }

    private TProtoStepSmbusCondition() { }
    /// <summary>
    /// Reading StepInfo.Descriptor makes that class set up its descriptors before any member here
    /// uses Descriptor or the field accessor table. The comparison's result is discarded.
    /// </summary>
    static TProtoStepSmbusCondition() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoStepSmbusCondition, Builder> {
      /// <summary>
      /// The Builder holds one result message and a flag saying whether that message may be shared.
      /// Every setter, clear and merge goes through PrepareBuilder first, so shared messages are
      /// copied instead of changed.
      /// </summary>
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out sharing the default instance; the first write copies it.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoStepSmbusCondition cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When true, result may be the same instance as DefaultInstance, a prototype, or a message
      /// already returned by BuildPartial. It must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoStepSmbusCondition result;

      /// <summary>
      /// This is the copy-on-write step. The flag is cleared before MergeFrom(original) because
      /// MergeFrom itself calls PrepareBuilder; with the flag still set, it would start the copy
      /// again and recurse without end. When original is DefaultInstance, the merge returns at once
      /// and leaves a fresh empty message.
      /// </summary>
      private TProtoStepSmbusCondition PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoStepSmbusCondition original = result;
          result = new TProtoStepSmbusCondition();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Reading MessageBeingBuilt triggers the copy, so the caller gets an instance this builder
      /// alone owns.
      /// </summary>
      protected override TProtoStepSmbusCondition MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops back to the shared default without allocating. A message returned earlier by
      /// BuildPartial keeps its values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A mutable one is copied through
      /// MergeFrom, so the two builders never write into the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoStepSmbusCondition.Descriptor; }
      }

      public override TProtoStepSmbusCondition DefaultInstanceForType {
        get { return TProtoStepSmbusCondition.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only before returning it, so the next write on this builder makes a
      /// fresh copy and the returned message keeps its values. Calling it twice with no writes in
      /// between returns the same instance.
      /// </summary>
      public override TProtoStepSmbusCondition BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoStepSmbusCondition) {
          return MergeFrom((TProtoStepSmbusCondition) other);
        } else {
          // Messages of any other type are handed to the base class's general merge.
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Skips by reference when other is the shared empty default. Scalars and strings present in
      /// other overwrite this builder's values, and absent ones keep theirs. Message fields are
      /// merged into existing ones rather than replaced, and unknown fields are combined.
      /// </summary>
      public override Builder MergeFrom(TProtoStepSmbusCondition other) {
        if (other == TProtoStepSmbusCondition.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCmpType) {
          CmpType = other.CmpType;
        }
        if (other.HasOperatorCondition) {
          OperatorCondition = other.OperatorCondition;
        }
        if (other.HasCmpDataF) {
          CmpDataF = other.CmpDataF;
        }
        if (other.HasJumpStepNo) {
          JumpStepNo = other.JumpStepNo;
        }
        if (other.HasGlobalType) {
          GlobalType = other.GlobalType;
        }
        if (other.HasGlobalUserID) {
          GlobalUserID = other.GlobalUserID;
        }
        if (other.HasName) {
          Name = other.Name;
        }
        if (other.HasSignalUnit) {
          SignalUnit = other.SignalUnit;
        }
        if (other.HasComment) {
          Comment = other.Comment;
        }
        if (other.HasBmsSendSignal) {
          MergeBmsSendSignal(other.BmsSendSignal);
        }
        if (other.HasSMBCondSetExtDev) {
          MergeSMBCondSetExtDev(other.SMBCondSetExtDev);
        }
        if (other.HasSMBCondSetEnv) {
          MergeSMBCondSetEnv(other.SMBCondSetEnv);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. A zero tag paired with a
      /// field name is resolved through the sorted name array to its real tag; unmatched names are
      /// stored as unknown. A zero tag without a name is rejected.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when an unrecognised field turns up, seeded from the existing
        // UnknownFields, and assigned back before returning.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            // BinarySearch returns a negative number when the name is absent, which sends the
            // field to the unknown set.
            int field_ordinal = global::System.Array.BinarySearch(_tProtoStepSmbusConditionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoStepSmbusConditionFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // C# does not depend on case order, so having default listed before the numbered cases
          // changes nothing.
          switch (tag) {
            case 0: {
              // A tag of 0 is not a valid wire tag, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a nested group. Collected
              // unknown fields are stored before the early return.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other unrecognised tag is kept rather than dropped, so WriteTo emits it again.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32's bool result becomes the has-flag directly.
              result.hasCmpType = input.ReadUInt32(ref result.cmpType_);
              break;
            }
            // A value matching a TCndOperator member sets the field and its flag. A numeric value
            // with no matching member leaves both as they were and is stored as unknown varint
            // field 2, so it survives re-serialization.
            case 16: {
              object unknown;
              if(input.ReadEnum(ref result.operatorCondition_, out unknown)) {
                result.hasOperatorCondition = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(2, (ulong)(int)unknown);
              }
              break;
            }
            case 25: {
              // Tag 25 carries the double as 8 fixed bytes, unlike the varint fields around it.
              result.hasCmpDataF = input.ReadDouble(ref result.cmpDataF_);
              break;
            }
            case 32: {
              result.hasJumpStepNo = input.ReadUInt32(ref result.jumpStepNo_);
              break;
            }
            case 40: {
              result.hasGlobalType = input.ReadUInt32(ref result.globalType_);
              break;
            }
            case 48: {
              result.hasGlobalUserID = input.ReadUInt32(ref result.globalUserID_);
              break;
            }
            case 58: {
              result.hasName = input.ReadString(ref result.name_);
              break;
            }
            case 66: {
              result.hasSignalUnit = input.ReadString(ref result.signalUnit_);
              break;
            }
            case 74: {
              result.hasComment = input.ReadString(ref result.comment_);
              break;
            }
            // A second occurrence of field 10 merges into the value already read instead of
            // replacing it. The existing value seeds the sub-builder, the new bytes are merged on
            // top, and the result goes through the property setter, which also sets the has-flag.
            case 82: {
              global::SELNEVEX.TProtoBmsTriggerSendSignal.Builder subBuilder = global::SELNEVEX.TProtoBmsTriggerSendSignal.CreateBuilder();
              if (result.hasBmsSendSignal) {
                subBuilder.MergeFrom(BmsSendSignal);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              BmsSendSignal = subBuilder.BuildPartial();
              break;
            }
            // Field 11 follows the same merge-on-repeat steps as field 10.
            case 90: {
              global::SELNEVEX.TProtoExtDevCondSet.Builder subBuilder = global::SELNEVEX.TProtoExtDevCondSet.CreateBuilder();
              if (result.hasSMBCondSetExtDev) {
                subBuilder.MergeFrom(SMBCondSetExtDev);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SMBCondSetExtDev = subBuilder.BuildPartial();
              break;
            }
            // Field 12 follows the same merge-on-repeat steps as field 10.
            case 98: {
              global::SELNEVEX.TProtoEnvironment.Builder subBuilder = global::SELNEVEX.TProtoEnvironment.CreateBuilder();
              if (result.hasSMBCondSetEnv) {
                subBuilder.MergeFrom(SMBCondSetEnv);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SMBCondSetEnv = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // The unknown-field set is replaced only when something was gathered, so a parse with no
        // unknown fields leaves the existing set in place.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasCmpType {
        get { return result.hasCmpType; }
      }
      [global::System.CLSCompliant(false)]
      public uint CmpType {
        // Builder getters read result directly without PrepareBuilder, so reading never triggers a
        // copy.
        get { return result.CmpType; }
        set { SetCmpType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCmpType(uint value) {
        // PrepareBuilder runs before the write, so a shared message is copied rather than changed.
        PrepareBuilder();
        result.hasCmpType = true;
        result.cmpType_ = value;
        return this;
      }
      /// <summary>
      /// Clearing restores the field's starting value, so a cleared field reads exactly as one
      /// never set.
      /// </summary>
      public Builder ClearCmpType() {
        PrepareBuilder();
        result.hasCmpType = false;
        result.cmpType_ = 0;
        return this;
      }

      public bool HasOperatorCondition {
        get { return result.hasOperatorCondition; }
      }
      public global::SELNEVEX.TCndOperator OperatorCondition {
        get { return result.OperatorCondition; }
        set { SetOperatorCondition(value); }
      }
      public Builder SetOperatorCondition(global::SELNEVEX.TCndOperator value) {
        PrepareBuilder();
        result.hasOperatorCondition = true;
        result.operatorCondition_ = value;
        return this;
      }
      public Builder ClearOperatorCondition() {
        PrepareBuilder();
        result.hasOperatorCondition = false;
        result.operatorCondition_ = global::SELNEVEX.TCndOperator.coNone;
        return this;
      }

      public bool HasCmpDataF {
        get { return result.hasCmpDataF; }
      }
      public double CmpDataF {
        get { return result.CmpDataF; }
        set { SetCmpDataF(value); }
      }
      public Builder SetCmpDataF(double value) {
        PrepareBuilder();
        result.hasCmpDataF = true;
        result.cmpDataF_ = value;
        return this;
      }
      public Builder ClearCmpDataF() {
        PrepareBuilder();
        result.hasCmpDataF = false;
        result.cmpDataF_ = 0D;
        return this;
      }

      public bool HasJumpStepNo {
        get { return result.hasJumpStepNo; }
      }
      [global::System.CLSCompliant(false)]
      public uint JumpStepNo {
        get { return result.JumpStepNo; }
        set { SetJumpStepNo(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetJumpStepNo(uint value) {
        PrepareBuilder();
        result.hasJumpStepNo = true;
        result.jumpStepNo_ = value;
        return this;
      }
      public Builder ClearJumpStepNo() {
        PrepareBuilder();
        result.hasJumpStepNo = false;
        result.jumpStepNo_ = 0;
        return this;
      }

      public bool HasGlobalType {
        get { return result.hasGlobalType; }
      }
      [global::System.CLSCompliant(false)]
      public uint GlobalType {
        get { return result.GlobalType; }
        set { SetGlobalType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetGlobalType(uint value) {
        PrepareBuilder();
        result.hasGlobalType = true;
        result.globalType_ = value;
        return this;
      }
      public Builder ClearGlobalType() {
        PrepareBuilder();
        result.hasGlobalType = false;
        result.globalType_ = 0;
        return this;
      }

      public bool HasGlobalUserID {
        get { return result.hasGlobalUserID; }
      }
      [global::System.CLSCompliant(false)]
      public uint GlobalUserID {
        get { return result.GlobalUserID; }
        set { SetGlobalUserID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetGlobalUserID(uint value) {
        PrepareBuilder();
        result.hasGlobalUserID = true;
        result.globalUserID_ = value;
        return this;
      }
      public Builder ClearGlobalUserID() {
        PrepareBuilder();
        result.hasGlobalUserID = false;
        result.globalUserID_ = 0;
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
        // The null check runs before PrepareBuilder, so a rejected null leaves the builder's
        // values and sharing unchanged.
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

      public bool HasSignalUnit {
        get { return result.hasSignalUnit; }
      }
      public string SignalUnit {
        get { return result.SignalUnit; }
        set { SetSignalUnit(value); }
      }
      public Builder SetSignalUnit(string value) {
        // Same null-before-copy order as SetName.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSignalUnit = true;
        result.signalUnit_ = value;
        return this;
      }
      public Builder ClearSignalUnit() {
        PrepareBuilder();
        result.hasSignalUnit = false;
        result.signalUnit_ = "";
        return this;
      }

      public bool HasComment {
        get { return result.hasComment; }
      }
      public string Comment {
        get { return result.Comment; }
        set { SetComment(value); }
      }
      public Builder SetComment(string value) {
        // Same null-before-copy order as SetName.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasComment = true;
        result.comment_ = value;
        return this;
      }
      public Builder ClearComment() {
        PrepareBuilder();
        result.hasComment = false;
        result.comment_ = "";
        return this;
      }

      public bool HasBmsSendSignal {
       get { return result.hasBmsSendSignal; }
      }
      public global::SELNEVEX.TProtoBmsTriggerSendSignal BmsSendSignal {
        get { return result.BmsSendSignal; }
        set { SetBmsSendSignal(value); }
      }
      public Builder SetBmsSendSignal(global::SELNEVEX.TProtoBmsTriggerSendSignal value) {
        // Stores value itself; no copy of the message is made here.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBmsSendSignal = true;
        result.bmsSendSignal_ = value;
        return this;
      }
      /// <summary>
      /// Builds the sub-builder at call time and stores the message that results.
      /// </summary>
      public Builder SetBmsSendSignal(global::SELNEVEX.TProtoBmsTriggerSendSignal.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBmsSendSignal = true;
        result.bmsSendSignal_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If a non-default value is already present, it is combined with value through the
      /// sub-type's builder; otherwise value is stored as is. Either way the has-flag ends true,
      /// even when value is an empty default instance.
      /// </summary>
      public Builder MergeBmsSendSignal(global::SELNEVEX.TProtoBmsTriggerSendSignal value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasBmsSendSignal &&
            result.bmsSendSignal_ != global::SELNEVEX.TProtoBmsTriggerSendSignal.DefaultInstance) {
            result.bmsSendSignal_ = global::SELNEVEX.TProtoBmsTriggerSendSignal.CreateBuilder(result.bmsSendSignal_).MergeFrom(value).BuildPartial();
        } else {
          result.bmsSendSignal_ = value;
        }
        result.hasBmsSendSignal = true;
        return this;
      }
      /// <summary>
      /// Resets to null, so the getter falls back to DefaultInstance and HasBmsSendSignal reads
      /// false.
      /// </summary>
      public Builder ClearBmsSendSignal() {
        PrepareBuilder();
        result.hasBmsSendSignal = false;
        result.bmsSendSignal_ = null;
        return this;
      }

      public bool HasSMBCondSetExtDev {
       get { return result.hasSMBCondSetExtDev; }
      }
      public global::SELNEVEX.TProtoExtDevCondSet SMBCondSetExtDev {
        get { return result.SMBCondSetExtDev; }
        set { SetSMBCondSetExtDev(value); }
      }
      /// <summary>
      /// Same pattern as SetBmsSendSignal, for field 11.
      /// </summary>
      public Builder SetSMBCondSetExtDev(global::SELNEVEX.TProtoExtDevCondSet value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSMBCondSetExtDev = true;
        result.sMBCondSetExtDev_ = value;
        return this;
      }
      public Builder SetSMBCondSetExtDev(global::SELNEVEX.TProtoExtDevCondSet.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSMBCondSetExtDev = true;
        result.sMBCondSetExtDev_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same combine-or-store rule as MergeBmsSendSignal, for field 11.
      /// </summary>
      public Builder MergeSMBCondSetExtDev(global::SELNEVEX.TProtoExtDevCondSet value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSMBCondSetExtDev &&
            result.sMBCondSetExtDev_ != global::SELNEVEX.TProtoExtDevCondSet.DefaultInstance) {
            result.sMBCondSetExtDev_ = global::SELNEVEX.TProtoExtDevCondSet.CreateBuilder(result.sMBCondSetExtDev_).MergeFrom(value).BuildPartial();
        } else {
          result.sMBCondSetExtDev_ = value;
        }
        result.hasSMBCondSetExtDev = true;
        return this;
      }
      /// <summary>
      /// Resets to null, so the getter falls back to TProtoExtDevCondSet.DefaultInstance.
      /// </summary>
      public Builder ClearSMBCondSetExtDev() {
        PrepareBuilder();
        result.hasSMBCondSetExtDev = false;
        result.sMBCondSetExtDev_ = null;
        return this;
      }

      public bool HasSMBCondSetEnv {
       get { return result.hasSMBCondSetEnv; }
      }
      public global::SELNEVEX.TProtoEnvironment SMBCondSetEnv {
        get { return result.SMBCondSetEnv; }
        set { SetSMBCondSetEnv(value); }
      }
      /// <summary>
      /// Same pattern as SetBmsSendSignal, for field 12.
      /// </summary>
      public Builder SetSMBCondSetEnv(global::SELNEVEX.TProtoEnvironment value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSMBCondSetEnv = true;
        result.sMBCondSetEnv_ = value;
        return this;
      }
      public Builder SetSMBCondSetEnv(global::SELNEVEX.TProtoEnvironment.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSMBCondSetEnv = true;
        result.sMBCondSetEnv_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same combine-or-store rule as MergeBmsSendSignal, for field 12.
      /// </summary>
      public Builder MergeSMBCondSetEnv(global::SELNEVEX.TProtoEnvironment value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSMBCondSetEnv &&
            result.sMBCondSetEnv_ != global::SELNEVEX.TProtoEnvironment.DefaultInstance) {
            result.sMBCondSetEnv_ = global::SELNEVEX.TProtoEnvironment.CreateBuilder(result.sMBCondSetEnv_).MergeFrom(value).BuildPartial();
        } else {
          result.sMBCondSetEnv_ = value;
        }
        result.hasSMBCondSetEnv = true;
        return this;
      }
      /// <summary>
      /// Resets to null, so the getter falls back to TProtoEnvironment.DefaultInstance.
      /// </summary>
      public Builder ClearSMBCondSetEnv() {
        PrepareBuilder();
        result.hasSMBCondSetEnv = false;
        result.sMBCondSetEnv_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
