// Written in the style of the protobuf-csharp-port classes beside it (message TProtoStepDbcCondition of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoStepDbcCondition : pb::GeneratedMessage<TProtoStepDbcCondition, TProtoStepDbcCondition.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// The one shared empty message that `DefaultInstance` returns. `MakeReadOnly` returns the same
    /// object, so this instance is never copied. A new Builder starts by pointing at it and copies
    /// it only when the first change is made.
    /// </summary>
    private static readonly TProtoStepDbcCondition defaultInstance = new TProtoStepDbcCondition().MakeReadOnly();
    /// <summary>
    /// The names must stay in ordinal sort order because `MergeFrom` looks them up with
    /// `Array.BinarySearch` and `StringComparer.Ordinal`. For example, "BMSCondSetEnv" comes before
    /// "BmsSendSignal" because 'M' sorts before 'm'. Adding a name in the wrong place would make
    /// lookups miss and send known fields to the unknown set.
    /// </summary>
    private static readonly string[] _tProtoStepDbcConditionFieldNames = new string[] { "BMSCondSetEnv", "BMSCondSetExtDev", "BmsSendSignal", "CmpDataF", "CmpType", "Comment", "GlobalType", "GlobalUserID", "JumpStepNo", "OperatorCondition", "SignalName", "SignalUnit" };
    /// <summary>
    /// This array runs parallel to the name array: each entry is the wire tag for the name at the
    /// same index, computed as field number shifted left by 3, OR wire type. Index 0,
    /// BMSCondSetEnv, is field 12 with wire type 2 (length-delimited): 12&lt;&lt;3|2 = 98. CmpType
    /// is field 1 with wire type 0 (varint): 1&lt;&lt;3|0 = 8.
    /// </summary>
    private static readonly uint[] _tProtoStepDbcConditionFieldTags = new uint[] { 98, 90, 82, 25, 8, 74, 40, 48, 32, 16, 58, 66 };
    public static TProtoStepDbcCondition DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoStepDbcCondition DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoStepDbcCondition ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor comes from the StepInfo holder type, which the static constructor below
    /// forces to initialize first.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoStepDbcCondition__Descriptor; }
    }

    /// <summary>
    /// This table is what the base class uses for reflection-style access to fields, such as the
    /// base `MergeFrom` path for messages of another type.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<TProtoStepDbcCondition, TProtoStepDbcCondition.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoStepDbcCondition__FieldAccessorTable; }
    }

    public const int CmpTypeFieldNumber = 1;
    /// <summary>
    /// Each field keeps a separate presence flag next to its value. A field set explicitly to 0
    /// still counts as present and is written out, while an unset field is skipped even though its
    /// getter also returns 0.
    /// </summary>
    private bool hasCmpType;
    private uint cmpType_;
    public bool HasCmpType {
      get { return hasCmpType; }
    }
    [global::System.CLSCompliant(false)]
    public uint CmpType {
      get { return cmpType_; }
    }

    public const int OperatorConditionFieldNumber = 2;
    private bool hasOperatorCondition;
    /// <summary>
    /// An unset operator reads as `coNone`. Only `hasOperatorCondition` tells that apart from an
    /// operator explicitly set to `coNone`.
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

    public const int SignalNameFieldNumber = 7;
    private bool hasSignalName;
    /// <summary>
    /// Unset strings read as "" rather than null, so callers can use the getter without a null
    /// check and must use `HasSignalName` to detect presence.
    /// </summary>
    private string signalName_ = "";
    public bool HasSignalName {
      get { return hasSignalName; }
    }
    public string SignalName {
      get { return signalName_; }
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
    /// Null here means the sub-message was never set or was cleared. The getter below returns the
    /// sub-type's shared default instead, so it never hands back null.
    /// </summary>
    private global::SELNEVEX.TProtoBmsTriggerSendSignal bmsSendSignal_;
    public bool HasBmsSendSignal {
      get { return hasBmsSendSignal; }
    }
    public global::SELNEVEX.TProtoBmsTriggerSendSignal BmsSendSignal {
      get { return bmsSendSignal_ ?? global::SELNEVEX.TProtoBmsTriggerSendSignal.DefaultInstance; }
    }

    public const int BMSCondSetExtDevFieldNumber = 11;
    private bool hasBMSCondSetExtDev;
    private global::SELNEVEX.TProtoExtDevCondSet bMSCondSetExtDev_;
    public bool HasBMSCondSetExtDev {
      get { return hasBMSCondSetExtDev; }
    }
    public global::SELNEVEX.TProtoExtDevCondSet BMSCondSetExtDev {
      get { return bMSCondSetExtDev_ ?? global::SELNEVEX.TProtoExtDevCondSet.DefaultInstance; }
    }

    public const int BMSCondSetEnvFieldNumber = 12;
    private bool hasBMSCondSetEnv;
    private global::SELNEVEX.TProtoEnvironment bMSCondSetEnv_;
    public bool HasBMSCondSetEnv {
      get { return hasBMSCondSetEnv; }
    }
    public global::SELNEVEX.TProtoEnvironment BMSCondSetEnv {
      get { return bMSCondSetEnv_ ?? global::SELNEVEX.TProtoEnvironment.DefaultInstance; }
    }

    /// <summary>
    /// This always reports true, so building and parsing never reject a message of this type as
    /// incomplete, whatever fields are missing.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes every present field in ascending field-number order (1 through 12), then the
    /// preserved unknown fields. The `field_names` entries are picked by sorted index, so `[4]` is
    /// "CmpType" and `[9]` is "OperatorCondition".
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // This fills in the memoized size before anything is written. The return value is ignored;
      // the call is there for its side effect of setting `memoizedSerializedSize`.
      CalcSerializedSize();
      string[] field_names = _tProtoStepDbcConditionFieldNames;
      if (hasCmpType) {
        output.WriteUInt32(1, field_names[4], CmpType);
      }
      if (hasOperatorCondition) {
        // The enum is written as its integer value, which is the number that goes on the wire. The
        // enum itself is passed along next to it.
        output.WriteEnum(2, field_names[9], (int) OperatorCondition, OperatorCondition);
      }
      if (hasCmpDataF) {
        output.WriteDouble(3, field_names[3], CmpDataF);
      }
      if (hasJumpStepNo) {
        output.WriteUInt32(4, field_names[8], JumpStepNo);
      }
      if (hasGlobalType) {
        output.WriteUInt32(5, field_names[6], GlobalType);
      }
      if (hasGlobalUserID) {
        output.WriteUInt32(6, field_names[7], GlobalUserID);
      }
      if (hasSignalName) {
        output.WriteString(7, field_names[10], SignalName);
      }
      if (hasSignalUnit) {
        output.WriteString(8, field_names[11], SignalUnit);
      }
      if (hasComment) {
        output.WriteString(9, field_names[5], Comment);
      }
      if (hasBmsSendSignal) {
        output.WriteMessage(10, field_names[2], BmsSendSignal);
      }
      if (hasBMSCondSetExtDev) {
        output.WriteMessage(11, field_names[1], BMSCondSetExtDev);
      }
      if (hasBMSCondSetEnv) {
        output.WriteMessage(12, field_names[0], BMSCondSetEnv);
      }
      // Fields that were read but not recognized are written back out, so reading a message and
      // writing it again keeps data this type does not know about.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. After the first computation the cached value is
    /// returned without walking the fields again.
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
    /// Adds up, for each present field, the bytes for its tag plus its encoded value, then the
    /// unknown fields' size, and caches the total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCmpType) {
        // For example, CmpType = 5 costs 1 tag byte plus 1 varint byte, 2 bytes in total. A value
        // of 300 needs 2 varint bytes, so 3 bytes in total.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, CmpType);
      }
      if (hasOperatorCondition) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) OperatorCondition);
      }
      if (hasCmpDataF) {
        // A double always takes 8 bytes plus 1 tag byte, 9 bytes in total, whatever its value, 0
        // included.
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
      if (hasSignalName) {
        size += pb::CodedOutputStream.ComputeStringSize(7, SignalName);
      }
      if (hasSignalUnit) {
        size += pb::CodedOutputStream.ComputeStringSize(8, SignalUnit);
      }
      if (hasComment) {
        size += pb::CodedOutputStream.ComputeStringSize(9, Comment);
      }
      if (hasBmsSendSignal) {
        // A sub-message counts its tag, a length prefix, and the sub-message's own serialized
        // size.
        size += pb::CodedOutputStream.ComputeMessageSize(10, BmsSendSignal);
      }
      if (hasBMSCondSetExtDev) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, BMSCondSetExtDev);
      }
      if (hasBMSCondSetEnv) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, BMSCondSetEnv);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each `ParseFrom` overload creates an empty Builder, merges the input into it, and finishes
    /// with `BuildParsed`. Malformed input surfaces as the exception thrown from the `MergeFrom`
    /// step.
    /// </summary>
    public static TProtoStepDbcCondition ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoStepDbcCondition ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoStepDbcCondition ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoStepDbcCondition ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoStepDbcCondition ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoStepDbcCondition ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoStepDbcCondition ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoStepDbcCondition ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited forms first read a length prefix and then parse only that many bytes. This
    /// lets several messages sit back to back in one stream.
    /// </summary>
    public static TProtoStepDbcCondition ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoStepDbcCondition ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// There is no separate frozen state to enter. Read-only behavior comes from the Builder's
    /// `resultIsReadOnly` flag, which stops a Builder from changing a message after it has been
    /// handed out.
    /// </summary>
    private TProtoStepDbcCondition MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new Builder shares this instance and copies it only on the first change, so this message
    /// stays unchanged.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoStepDbcCondition prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// The constructor is private, so outside code can only get instances through
    /// `DefaultInstance`, a Builder, or `ParseFrom`.
    /// </summary>
    private TProtoStepDbcCondition() { }
    /// <summary>
    /// Reading `StepInfo.Descriptor` runs StepInfo's static initialization before this type is
    /// used. The comparison result is thrown away.
    /// </summary>
    static TProtoStepDbcCondition() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoStepDbcCondition, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out sharing the shared default with `resultIsReadOnly` set. No allocation happens
      /// until the first setter or merge calls `PrepareBuilder`.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Used by `ToBuilder`, `CreateBuilder(prototype)` and `Clone`. The given message is shared
      /// read-only and copied only on the first change.
      /// </summary>
      internal Builder(TProtoStepDbcCondition cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When true, `result` may be shared with callers or be the default instance, so it must be
      /// copied before any change. When false, this Builder owns `result` alone.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoStepDbcCondition result;

      /// <summary>
      /// This is the copy-on-write step that every mutating method calls first. If `result` is
      /// shared, it is swapped for a new empty instance and the old contents are merged back in.
      /// </summary>
      private TProtoStepDbcCondition PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoStepDbcCondition original = result;
          result = new TProtoStepDbcCondition();
          resultIsReadOnly = false;
          // Re-entering `PrepareBuilder` through `MergeFrom` does nothing because the flag was
          // already cleared. If the original is the default instance, `MergeFrom` returns at once
          // and the new instance stays empty.
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoStepDbcCondition MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the current contents by pointing back at the shared default. Any message built
      /// earlier from this Builder is unaffected.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. An owned result is copied into a fresh
      /// Builder so the two builders don't change the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoStepDbcCondition.Descriptor; }
      }

      public override TProtoStepDbcCondition DefaultInstanceForType {
        get { return TProtoStepDbcCondition.DefaultInstance; }
      }

      /// <summary>
      /// Hands out `result` and marks it read-only. A later setter call on this Builder then copies
      /// it first, so the returned message does not change.
      /// </summary>
      public override TProtoStepDbcCondition BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of this same type takes the typed field-by-field path. Any other message goes to
      /// the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoStepDbcCondition) {
          return MergeFrom((TProtoStepDbcCondition) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars and strings that are present in `other` overwrite the values here. Sub-messages
      /// that are present are merged recursively, not replaced. Fields absent from `other` leave
      /// the current values alone.
      /// </summary>
      public override Builder MergeFrom(TProtoStepDbcCondition other) {
        // Merging the shared empty default adds nothing, so the method returns before
        // `PrepareBuilder` can force a copy.
        if (other == TProtoStepDbcCondition.DefaultInstance) return this;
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
        if (other.HasSignalName) {
          SignalName = other.SignalName;
        }
        if (other.HasSignalUnit) {
          SignalUnit = other.SignalUnit;
        }
        if (other.HasComment) {
          Comment = other.Comment;
        }
        // For example, if this Builder's `BmsSendSignal` already has some fields and `other`'s has
        // others, the result holds both. Where both have the same scalar field, `other`'s value
        // wins.
        if (other.HasBmsSendSignal) {
          MergeBmsSendSignal(other.BmsSendSignal);
        }
        if (other.HasBMSCondSetExtDev) {
          MergeBMSCondSetExtDev(other.BMSCondSetExtDev);
        }
        if (other.HasBMSCondSetEnv) {
          MergeBMSCondSetEnv(other.BMSCondSetEnv);
        }
        // Unknown fields from `other` are combined with the ones already held, so data neither
        // side recognizes is kept.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Each known tag is handled by
      /// its case; anything else is kept as an unknown field.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // The unknown-field set is built only when one actually turns up, starting from the fields
        // already held. It is stored back into `UnknownFields` on either return path.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag together with a field name means the input identifies fields by name. The
          // name is turned into the matching binary tag through the sorted arrays, so the switch
          // below handles both kinds of input.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoStepDbcConditionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoStepDbcConditionFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // The case labels are whole tags, not field numbers. A known field number arriving with
          // a different wire type does not match its case and is kept as an unknown field.
          switch (tag) {
            case 0: {
              // A zero tag with no field name is invalid input and ends parsing with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group inside an outer message.
              // Control goes back to the caller without reading further.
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
              // If the field appears more than once, the last value read wins. The presence flag
              // takes the reader's return value.
              result.hasCmpType = input.ReadUInt32(ref result.cmpType_);
              break;
            }
            case 16: {
              object unknown;
              // `ReadEnum` fails for a number that is not a known `TCndOperator` value. In that
              // case the operator and its flag keep their previous state.
              if(input.ReadEnum(ref result.operatorCondition_, out unknown)) {
                result.hasOperatorCondition = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // The unrecognized number is kept under field 2 as a varint, so writing the
                // message again reproduces it.
                unknownFields.MergeVarintField(2, (ulong)(int)unknown);
              }
              break;
            }
            case 25: {
              // Tag 25 is field 3 with wire type 1 (3<<3|1 = 25), an 8-byte double.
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
              // Tags 58, 66 and 74 are fields 7, 8 and 9 with wire type 2 (length-delimited), the
              // string fields.
              result.hasSignalName = input.ReadString(ref result.signalName_);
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
            case 82: {
              // A repeated occurrence of a sub-message field is merged into what was already read,
              // not replaced. The existing value is loaded into a fresh builder first, then the
              // new bytes are read on top of it.
              global::SELNEVEX.TProtoBmsTriggerSendSignal.Builder subBuilder = global::SELNEVEX.TProtoBmsTriggerSendSignal.CreateBuilder();
              if (result.hasBmsSendSignal) {
                subBuilder.MergeFrom(BmsSendSignal);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              BmsSendSignal = subBuilder.BuildPartial();
              break;
            }
            case 90: {
              global::SELNEVEX.TProtoExtDevCondSet.Builder subBuilder = global::SELNEVEX.TProtoExtDevCondSet.CreateBuilder();
              if (result.hasBMSCondSetExtDev) {
                subBuilder.MergeFrom(BMSCondSetExtDev);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              BMSCondSetExtDev = subBuilder.BuildPartial();
              break;
            }
            case 98: {
              global::SELNEVEX.TProtoEnvironment.Builder subBuilder = global::SELNEVEX.TProtoEnvironment.CreateBuilder();
              if (result.hasBMSCondSetEnv) {
                subBuilder.MergeFrom(BMSCondSetEnv);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              BMSCondSetEnv = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // This is reached when the input runs out without an end-group tag, the normal end for a
        // top-level message.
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
        get { return result.CmpType; }
        set { SetCmpType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCmpType(uint value) {
        PrepareBuilder();
        result.hasCmpType = true;
        result.cmpType_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets both the flag and the value. A cleared field is then skipped by `WriteTo`
      /// and by the size calculation.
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
        // This restores the same default the field starts with, so a cleared operator reads
        // exactly like one that was never set.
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

      public bool HasSignalName {
        get { return result.hasSignalName; }
      }
      public string SignalName {
        get { return result.SignalName; }
        set { SetSignalName(value); }
      }
      public Builder SetSignalName(string value) {
        // Null is rejected before `PrepareBuilder`, so a failing call neither copies nor changes
        // the Builder. To drop the value, use `ClearSignalName`, not null.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSignalName = true;
        result.signalName_ = value;
        return this;
      }
      /// <summary>
      /// After clearing, the getter reads "" again and the field is no longer written.
      /// </summary>
      public Builder ClearSignalName() {
        PrepareBuilder();
        result.hasSignalName = false;
        result.signalName_ = "";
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
      /// <summary>
      /// Stores the given message itself and replaces any earlier value completely, unlike
      /// `MergeBmsSendSignal`.
      /// </summary>
      public Builder SetBmsSendSignal(global::SELNEVEX.TProtoBmsTriggerSendSignal value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBmsSendSignal = true;
        result.bmsSendSignal_ = value;
        return this;
      }
      /// <summary>
      /// The builder is built at the moment of the call and the built message is stored.
      /// </summary>
      public Builder SetBmsSendSignal(global::SELNEVEX.TProtoBmsTriggerSendSignal.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBmsSendSignal = true;
        result.bmsSendSignal_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// This is the merge used by `MergeFrom`. It combines a sub-message with the one already
      /// present instead of replacing it.
      /// </summary>
      public Builder MergeBmsSendSignal(global::SELNEVEX.TProtoBmsTriggerSendSignal value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // If there is nothing to merge into (unset, or still the shared default), the incoming
        // message is stored directly. Otherwise a copy of the current value is built with `value`
        // merged on top, and the presence flag ends up set either way.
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
      /// The field goes back to null, so `BmsSendSignal` reads the shared default again and the
      /// field is not written.
      /// </summary>
      public Builder ClearBmsSendSignal() {
        PrepareBuilder();
        result.hasBmsSendSignal = false;
        result.bmsSendSignal_ = null;
        return this;
      }

      public bool HasBMSCondSetExtDev {
       get { return result.hasBMSCondSetExtDev; }
      }
      public global::SELNEVEX.TProtoExtDevCondSet BMSCondSetExtDev {
        get { return result.BMSCondSetExtDev; }
        set { SetBMSCondSetExtDev(value); }
      }
      public Builder SetBMSCondSetExtDev(global::SELNEVEX.TProtoExtDevCondSet value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBMSCondSetExtDev = true;
        result.bMSCondSetExtDev_ = value;
        return this;
      }
      public Builder SetBMSCondSetExtDev(global::SELNEVEX.TProtoExtDevCondSet.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBMSCondSetExtDev = true;
        result.bMSCondSetExtDev_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// This follows the same rule as `MergeBmsSendSignal`: merge into an existing non-default
      /// value, otherwise store `value` directly.
      /// </summary>
      public Builder MergeBMSCondSetExtDev(global::SELNEVEX.TProtoExtDevCondSet value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasBMSCondSetExtDev &&
            result.bMSCondSetExtDev_ != global::SELNEVEX.TProtoExtDevCondSet.DefaultInstance) {
            result.bMSCondSetExtDev_ = global::SELNEVEX.TProtoExtDevCondSet.CreateBuilder(result.bMSCondSetExtDev_).MergeFrom(value).BuildPartial();
        } else {
          result.bMSCondSetExtDev_ = value;
        }
        result.hasBMSCondSetExtDev = true;
        return this;
      }
      public Builder ClearBMSCondSetExtDev() {
        PrepareBuilder();
        result.hasBMSCondSetExtDev = false;
        result.bMSCondSetExtDev_ = null;
        return this;
      }

      public bool HasBMSCondSetEnv {
       get { return result.hasBMSCondSetEnv; }
      }
      public global::SELNEVEX.TProtoEnvironment BMSCondSetEnv {
        get { return result.BMSCondSetEnv; }
        set { SetBMSCondSetEnv(value); }
      }
      public Builder SetBMSCondSetEnv(global::SELNEVEX.TProtoEnvironment value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBMSCondSetEnv = true;
        result.bMSCondSetEnv_ = value;
        return this;
      }
      public Builder SetBMSCondSetEnv(global::SELNEVEX.TProtoEnvironment.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBMSCondSetEnv = true;
        result.bMSCondSetEnv_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// This also follows the `MergeBmsSendSignal` rule: merge into an existing non-default value,
      /// otherwise store `value` directly.
      /// </summary>
      public Builder MergeBMSCondSetEnv(global::SELNEVEX.TProtoEnvironment value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasBMSCondSetEnv &&
            result.bMSCondSetEnv_ != global::SELNEVEX.TProtoEnvironment.DefaultInstance) {
            result.bMSCondSetEnv_ = global::SELNEVEX.TProtoEnvironment.CreateBuilder(result.bMSCondSetEnv_).MergeFrom(value).BuildPartial();
        } else {
          result.bMSCondSetEnv_ = value;
        }
        result.hasBMSCondSetEnv = true;
        return this;
      }
      /// <summary>
      /// The field goes back to null, so the getter returns `TProtoEnvironment.DefaultInstance` and
      /// the field is left out of `WriteTo` and the size count.
      /// </summary>
      public Builder ClearBMSCondSetEnv() {
        PrepareBuilder();
        result.hasBMSCondSetEnv = false;
        result.bMSCondSetEnv_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
