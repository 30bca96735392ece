// Written in the style of the protobuf-csharp-port classes beside it (message TProtoPlcStatus_N128 of PlcStatusInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoPlcStatus_N128 : pb::GeneratedMessage<TProtoPlcStatus_N128, TProtoPlcStatus_N128.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message that every new builder starts from. MakeReadOnly only returns the
    /// instance, because this message has no list to freeze.
    /// </summary>
    private static readonly TProtoPlcStatus_N128 defaultInstance = new TProtoPlcStatus_N128().MakeReadOnly();
    /// <summary>
    /// All 21 names are kept in ordinal sort order for the BinarySearch in MergeFrom. Position i
    /// pairs with position i of the tag array below, so the two arrays must change together.
    /// </summary>
    private static readonly string[] _tProtoPlcStatus_N128FieldNames = new string[] { "AllNG", "AutoStatus", "BarLegal", "ClampIn", "ClampState", "Cold2Hot", "ComStatus", "Format", "FormatOrCap", "HasBat", "Hot2Cold", "Move12", "Move22", "PreCompleted", "PressChange", "ReqProcess", "ScanBar", "Shield", "SrcNo", "TempWarm", "WorkFinish" };
    /// <summary>
    /// Each tag is (field number &lt;&lt; 3) | wire type. AllNG is field 19 as a varint (type 0),
    /// giving 152. ScanBar is field 10 as length-delimited bytes (type 2), giving 82. All other
    /// entries are varints.
    /// </summary>
    private static readonly uint[] _tProtoPlcStatus_N128FieldTags = new uint[] { 152, 64, 160, 16, 8, 24, 56, 48, 136, 120, 32, 128, 144, 168, 104, 40, 82, 88, 72, 96, 112 };
    public static TProtoPlcStatus_N128 DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoPlcStatus_N128 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoPlcStatus_N128 ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.PlcStatusInfo.internal__static_SELNEVEX_TProtoPlcStatus_N128__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoPlcStatus_N128, TProtoPlcStatus_N128.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.PlcStatusInfo.internal__static_SELNEVEX_TProtoPlcStatus_N128__FieldAccessorTable; }
    }

    public const int ClampStateFieldNumber = 1;
    /// <summary>
    /// Each field pairs a has-flag with its value. An explicit 0 is thus told apart from a field
    /// never set, and only set fields are written, sized or merged.
    /// </summary>
    private bool hasClampState;
    private uint clampState_;
    /// <summary>
    /// False means the field was absent, and ClampState then reads 0.
    /// </summary>
    public bool HasClampState {
      get { return hasClampState; }
    }
    [global::System.CLSCompliant(false)]
    public uint ClampState {
      get { return clampState_; }
    }

    public const int ClampInFieldNumber = 2;
    private bool hasClampIn;
    private uint clampIn_;
    public bool HasClampIn {
      get { return hasClampIn; }
    }
    [global::System.CLSCompliant(false)]
    public uint ClampIn {
      get { return clampIn_; }
    }

    public const int Cold2HotFieldNumber = 3;
    private bool hasCold2Hot;
    private uint cold2Hot_;
    public bool HasCold2Hot {
      get { return hasCold2Hot; }
    }
    [global::System.CLSCompliant(false)]
    public uint Cold2Hot {
      get { return cold2Hot_; }
    }

    public const int Hot2ColdFieldNumber = 4;
    private bool hasHot2Cold;
    private uint hot2Cold_;
    public bool HasHot2Cold {
      get { return hasHot2Cold; }
    }
    [global::System.CLSCompliant(false)]
    public uint Hot2Cold {
      get { return hot2Cold_; }
    }

    public const int ReqProcessFieldNumber = 5;
    private bool hasReqProcess;
    private uint reqProcess_;
    public bool HasReqProcess {
      get { return hasReqProcess; }
    }
    [global::System.CLSCompliant(false)]
    public uint ReqProcess {
      get { return reqProcess_; }
    }

    public const int FormatFieldNumber = 6;
    private bool hasFormat;
    private uint format_;
    public bool HasFormat {
      get { return hasFormat; }
    }
    [global::System.CLSCompliant(false)]
    public uint Format {
      get { return format_; }
    }

    public const int ComStatusFieldNumber = 7;
    private bool hasComStatus;
    private uint comStatus_;
    public bool HasComStatus {
      get { return hasComStatus; }
    }
    [global::System.CLSCompliant(false)]
    public uint ComStatus {
      get { return comStatus_; }
    }

    public const int AutoStatusFieldNumber = 8;
    private bool hasAutoStatus;
    private uint autoStatus_;
    public bool HasAutoStatus {
      get { return hasAutoStatus; }
    }
    [global::System.CLSCompliant(false)]
    public uint AutoStatus {
      get { return autoStatus_; }
    }

    public const int SrcNoFieldNumber = 9;
    private bool hasSrcNo;
    private uint srcNo_;
    public bool HasSrcNo {
      get { return hasSrcNo; }
    }
    [global::System.CLSCompliant(false)]
    public uint SrcNo {
      get { return srcNo_; }
    }

    public const int ScanBarFieldNumber = 10;
    private bool hasScanBar;
    /// <summary>
    /// Starts as ByteString.Empty, so reading ScanBar on a message where it was never set gives an
    /// empty byte string.
    /// </summary>
    private pb::ByteString scanBar_ = pb::ByteString.Empty;
    public bool HasScanBar {
      get { return hasScanBar; }
    }
    public pb::ByteString ScanBar {
      get { return scanBar_; }
    }

    public const int ShieldFieldNumber = 11;
    private bool hasShield;
    private uint shield_;
    public bool HasShield {
      get { return hasShield; }
    }
    [global::System.CLSCompliant(false)]
    public uint Shield {
      get { return shield_; }
    }

    public const int TempWarmFieldNumber = 12;
    private bool hasTempWarm;
    private uint tempWarm_;
    public bool HasTempWarm {
      get { return hasTempWarm; }
    }
    [global::System.CLSCompliant(false)]
    public uint TempWarm {
      get { return tempWarm_; }
    }

    public const int PressChangeFieldNumber = 13;
    private bool hasPressChange;
    private uint pressChange_;
    public bool HasPressChange {
      get { return hasPressChange; }
    }
    [global::System.CLSCompliant(false)]
    public uint PressChange {
      get { return pressChange_; }
    }

    public const int WorkFinishFieldNumber = 14;
    private bool hasWorkFinish;
    private uint workFinish_;
    public bool HasWorkFinish {
      get { return hasWorkFinish; }
    }
    [global::System.CLSCompliant(false)]
    public uint WorkFinish {
      get { return workFinish_; }
    }

    public const int HasBatFieldNumber = 15;
    /// <summary>
    /// Presence flag of the field named HasBat, distinct from the stored HasBat number.
    /// </summary>
    private bool hasHasBat;
    private uint hasBat_;
    public bool HasHasBat {
      get { return hasHasBat; }
    }
    [global::System.CLSCompliant(false)]
    public uint HasBat {
      get { return hasBat_; }
    }

    public const int Move12FieldNumber = 16;
    private bool hasMove12;
    private uint move12_;
    public bool HasMove12 {
      get { return hasMove12; }
    }
    [global::System.CLSCompliant(false)]
    public uint Move12 {
      get { return move12_; }
    }

    public const int FormatOrCapFieldNumber = 17;
    private bool hasFormatOrCap;
    private uint formatOrCap_;
    public bool HasFormatOrCap {
      get { return hasFormatOrCap; }
    }
    [global::System.CLSCompliant(false)]
    public uint FormatOrCap {
      get { return formatOrCap_; }
    }

    public const int Move22FieldNumber = 18;
    private bool hasMove22;
    private uint move22_;
    public bool HasMove22 {
      get { return hasMove22; }
    }
    [global::System.CLSCompliant(false)]
    public uint Move22 {
      get { return move22_; }
    }

    public const int AllNGFieldNumber = 19;
    private bool hasAllNG;
    private uint allNG_;
    public bool HasAllNG {
      get { return hasAllNG; }
    }
    [global::System.CLSCompliant(false)]
    public uint AllNG {
      get { return allNG_; }
    }

    public const int BarLegalFieldNumber = 20;
    private bool hasBarLegal;
    private uint barLegal_;
    public bool HasBarLegal {
      get { return hasBarLegal; }
    }
    [global::System.CLSCompliant(false)]
    public uint BarLegal {
      get { return barLegal_; }
    }

    public const int PreCompletedFieldNumber = 21;
    private bool hasPreCompleted;
    private uint preCompleted_;
    public bool HasPreCompleted {
      get { return hasPreCompleted; }
    }
    [global::System.CLSCompliant(false)]
    public uint PreCompleted {
      get { return preCompleted_; }
    }

    /// <summary>
    /// No field is checked, so a message with none of its fields set still counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes set fields in field-number order, 1 to 21. Each name comes from the sorted array, so
    /// field 1 ClampState uses index 4 and field 19 AllNG uses index 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoPlcStatus_N128FieldNames;
      // An unset field is skipped entirely. A field set to 0 is still written as its tag plus a
      // one-byte zero.
      if (hasClampState) {
        output.WriteUInt32(1, field_names[4], ClampState);
      }
      if (hasClampIn) {
        output.WriteUInt32(2, field_names[3], ClampIn);
      }
      if (hasCold2Hot) {
        output.WriteUInt32(3, field_names[5], Cold2Hot);
      }
      if (hasHot2Cold) {
        output.WriteUInt32(4, field_names[10], Hot2Cold);
      }
      if (hasReqProcess) {
        output.WriteUInt32(5, field_names[15], ReqProcess);
      }
      if (hasFormat) {
        output.WriteUInt32(6, field_names[7], Format);
      }
      if (hasComStatus) {
        output.WriteUInt32(7, field_names[6], ComStatus);
      }
      if (hasAutoStatus) {
        output.WriteUInt32(8, field_names[1], AutoStatus);
      }
      if (hasSrcNo) {
        output.WriteUInt32(9, field_names[18], SrcNo);
      }
      if (hasScanBar) {
        // Written as tag 82, then the byte count, then the bytes.
        output.WriteBytes(10, field_names[16], ScanBar);
      }
      if (hasShield) {
        output.WriteUInt32(11, field_names[17], Shield);
      }
      if (hasTempWarm) {
        output.WriteUInt32(12, field_names[19], TempWarm);
      }
      if (hasPressChange) {
        output.WriteUInt32(13, field_names[14], PressChange);
      }
      if (hasWorkFinish) {
        output.WriteUInt32(14, field_names[20], WorkFinish);
      }
      if (hasHasBat) {
        output.WriteUInt32(15, field_names[9], HasBat);
      }
      if (hasMove12) {
        // From field 16 on, tags are 128 or more and take two varint bytes. These fields therefore
        // cost one byte more than fields 1 to 15.
        output.WriteUInt32(16, field_names[11], Move12);
      }
      if (hasFormatOrCap) {
        output.WriteUInt32(17, field_names[8], FormatOrCap);
      }
      if (hasMove22) {
        output.WriteUInt32(18, field_names[12], Move22);
      }
      if (hasAllNG) {
        output.WriteUInt32(19, field_names[0], AllNG);
      }
      if (hasBarLegal) {
        output.WriteUInt32(20, field_names[2], BarLegal);
      }
      if (hasPreCompleted) {
        output.WriteUInt32(21, field_names[13], PreCompleted);
      }
      // Unknown fields from parsing come last, so unrecognized data is passed on when the message
      // is written again.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. The first call caches the sum, and later calls
    /// return it directly.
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
    /// Adds the tag and varint value for each set field. ClampState = 300 costs 1 tag byte plus 2
    /// value bytes, 3 in all, and Move12 = 1 costs 2 tag bytes plus 1 value byte, also 3.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasClampState) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ClampState);
      }
      if (hasClampIn) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, ClampIn);
      }
      if (hasCold2Hot) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, Cold2Hot);
      }
      if (hasHot2Cold) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, Hot2Cold);
      }
      if (hasReqProcess) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, ReqProcess);
      }
      if (hasFormat) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, Format);
      }
      if (hasComStatus) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, ComStatus);
      }
      if (hasAutoStatus) {
        size += pb::CodedOutputStream.ComputeUInt32Size(8, AutoStatus);
      }
      if (hasSrcNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(9, SrcNo);
      }
      if (hasScanBar) {
        // Counts tag, length prefix and data, so a 5-byte ScanBar gives 1 + 1 + 5 = 7 bytes.
        size += pb::CodedOutputStream.ComputeBytesSize(10, ScanBar);
      }
      if (hasShield) {
        size += pb::CodedOutputStream.ComputeUInt32Size(11, Shield);
      }
      if (hasTempWarm) {
        size += pb::CodedOutputStream.ComputeUInt32Size(12, TempWarm);
      }
      if (hasPressChange) {
        size += pb::CodedOutputStream.ComputeUInt32Size(13, PressChange);
      }
      if (hasWorkFinish) {
        size += pb::CodedOutputStream.ComputeUInt32Size(14, WorkFinish);
      }
      if (hasHasBat) {
        size += pb::CodedOutputStream.ComputeUInt32Size(15, HasBat);
      }
      if (hasMove12) {
        size += pb::CodedOutputStream.ComputeUInt32Size(16, Move12);
      }
      if (hasFormatOrCap) {
        size += pb::CodedOutputStream.ComputeUInt32Size(17, FormatOrCap);
      }
      if (hasMove22) {
        size += pb::CodedOutputStream.ComputeUInt32Size(18, Move22);
      }
      if (hasAllNG) {
        size += pb::CodedOutputStream.ComputeUInt32Size(19, AllNG);
      }
      if (hasBarLegal) {
        size += pb::CodedOutputStream.ComputeUInt32Size(20, BarLegal);
      }
      if (hasPreCompleted) {
        size += pb::CodedOutputStream.ComputeUInt32Size(21, PreCompleted);
      }
      // Unknown fields count toward the total, so the cached size matches what WriteTo emits.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload feeds its input to a fresh builder's MergeFrom and finishes with
    /// BuildParsed. They differ only in input type and extension registry.
    /// </summary>
    public static TProtoPlcStatus_N128 ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoPlcStatus_N128 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoPlcStatus_N128 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoPlcStatus_N128 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoPlcStatus_N128 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoPlcStatus_N128 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoPlcStatus_N128 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoPlcStatus_N128 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Expects a varint length before the message and reads only that many bytes, so messages can
    /// be read one after another from one stream.
    /// </summary>
    public static TProtoPlcStatus_N128 ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoPlcStatus_N128 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Nothing to freeze: fields change only through a builder after its PrepareBuilder copy, so
    /// the instance is returned as is.
    /// </summary>
    private TProtoPlcStatus_N128 MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The builder shares this message until its first edit, which copies it, so the message itself
    /// is left unchanged.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoPlcStatus_N128 prototype) {
      return new Builder(prototype);
    }

    private TProtoPlcStatus_N128() { }
    /// <summary>
    /// Touching PlcStatusInfo.Descriptor forces that class's static initialization, which supplies
    /// the descriptor and accessor table read above. The comparison result is thrown away.
    /// </summary>
    static TProtoPlcStatus_N128() {
      object.ReferenceEquals(global::SELNEVEX.PlcStatusInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoPlcStatus_N128, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Points at the shared default and marks it read-only, so the first setter call makes a
      /// private copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoPlcStatus_N128 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared and so must be copied before any change. That covers the
      /// default instance, a prototype passed in, or a message already returned by BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoPlcStatus_N128 result;

      /// <summary>
      /// Copy-on-write. The flag is cleared before MergeFrom(original), so that call's own
      /// PrepareBuilder does not copy again, and the original keeps all its values.
      /// </summary>
      private TProtoPlcStatus_N128 PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoPlcStatus_N128 original = result;
          result = new TProtoPlcStatus_N128();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoPlcStatus_N128 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Goes back to the shared default rather than resetting 21 fields one by one. The next edit
      /// copies it.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared between the two builders. A mutable one is copied, so edits
      /// to either builder stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoPlcStatus_N128.Descriptor; }
      }

      public override TProtoPlcStatus_N128 DefaultInstanceForType {
        get { return TProtoPlcStatus_N128.DefaultInstance; }
      }

      /// <summary>
      /// Returns result itself and marks it read-only. A later edit on this builder copies first,
      /// so the returned message does not change afterward.
      /// </summary>
      public override TProtoPlcStatus_N128 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of other types go to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoPlcStatus_N128) {
          return MergeFrom((TProtoPlcStatus_N128) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoPlcStatus_N128 other) {
        // Reference check against the shared default, which has no set fields. It returns before
        // PrepareBuilder would make a needless copy.
        if (other == TProtoPlcStatus_N128.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set in other are copied, and each overwrites the value here. With ClampState
        // 5 here and 9 in other, the result is 9, while a field unset in other keeps its current
        // value.
        if (other.HasClampState) {
          ClampState = other.ClampState;
        }
        if (other.HasClampIn) {
          ClampIn = other.ClampIn;
        }
        if (other.HasCold2Hot) {
          Cold2Hot = other.Cold2Hot;
        }
        if (other.HasHot2Cold) {
          Hot2Cold = other.Hot2Cold;
        }
        if (other.HasReqProcess) {
          ReqProcess = other.ReqProcess;
        }
        if (other.HasFormat) {
          Format = other.Format;
        }
        if (other.HasComStatus) {
          ComStatus = other.ComStatus;
        }
        if (other.HasAutoStatus) {
          AutoStatus = other.AutoStatus;
        }
        if (other.HasSrcNo) {
          SrcNo = other.SrcNo;
        }
        if (other.HasScanBar) {
          // Goes through the ScanBar setter, so the same null check applies as for a direct set.
          ScanBar = other.ScanBar;
        }
        if (other.HasShield) {
          Shield = other.Shield;
        }
        if (other.HasTempWarm) {
          TempWarm = other.TempWarm;
        }
        if (other.HasPressChange) {
          PressChange = other.PressChange;
        }
        if (other.HasWorkFinish) {
          WorkFinish = other.WorkFinish;
        }
        if (other.HasHasBat) {
          HasBat = other.HasBat;
        }
        if (other.HasMove12) {
          Move12 = other.Move12;
        }
        if (other.HasFormatOrCap) {
          FormatOrCap = other.FormatOrCap;
        }
        if (other.HasMove22) {
          Move22 = other.Move22;
        }
        if (other.HasAllNG) {
          AllNG = other.AllNG;
        }
        if (other.HasBarLegal) {
          BarLegal = other.BarLegal;
        }
        if (other.HasPreCompleted) {
          PreCompleted = other.PreCompleted;
        }
        // Unknown fields of other are merged in after the known ones.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads until the input ends or an end-group tag appears. Each known tag writes its value
      /// and has-flag straight into result, so a field seen twice keeps the last value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Named input arrives as tag 0 plus a name, which is mapped to the real tag. For
          // example, "Shield" is found at index 17 and becomes tag 88, field 11.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoPlcStatus_N128FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoPlcStatus_N128FieldTags[field_ordinal];
            else {
              // A name not in the list is kept as an unknown field, and the loop moves on to the
              // next tag.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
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
              // An end-group tag means this message was being read as a group. Reading stops here
              // after any unknown fields are kept.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Tags not matched below, including a known field number sent with another wire type
              // (field 1 as tag 10, say), are stored as unknown fields and written back out.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The read's return value becomes the has-flag, so the field counts as set only when
              // a value was actually read.
              result.hasClampState = input.ReadUInt32(ref result.clampState_);
              break;
            }
            case 16: {
              result.hasClampIn = input.ReadUInt32(ref result.clampIn_);
              break;
            }
            case 24: {
              result.hasCold2Hot = input.ReadUInt32(ref result.cold2Hot_);
              break;
            }
            case 32: {
              result.hasHot2Cold = input.ReadUInt32(ref result.hot2Cold_);
              break;
            }
            case 40: {
              result.hasReqProcess = input.ReadUInt32(ref result.reqProcess_);
              break;
            }
            case 48: {
              result.hasFormat = input.ReadUInt32(ref result.format_);
              break;
            }
            case 56: {
              result.hasComStatus = input.ReadUInt32(ref result.comStatus_);
              break;
            }
            case 64: {
              result.hasAutoStatus = input.ReadUInt32(ref result.autoStatus_);
              break;
            }
            case 72: {
              result.hasSrcNo = input.ReadUInt32(ref result.srcNo_);
              break;
            }
            case 82: {
              // Tag 82 is field 10 as length-delimited data. The bytes replace whatever scanBar_
              // held.
              result.hasScanBar = input.ReadBytes(ref result.scanBar_);
              break;
            }
            case 88: {
              result.hasShield = input.ReadUInt32(ref result.shield_);
              break;
            }
            case 96: {
              result.hasTempWarm = input.ReadUInt32(ref result.tempWarm_);
              break;
            }
            case 104: {
              result.hasPressChange = input.ReadUInt32(ref result.pressChange_);
              break;
            }
            case 112: {
              result.hasWorkFinish = input.ReadUInt32(ref result.workFinish_);
              break;
            }
            case 120: {
              result.hasHasBat = input.ReadUInt32(ref result.hasBat_);
              break;
            }
            case 128: {
              // Tag 128 is field 16 and arrives as a two-byte varint. The switch matches the
              // decoded tag value, so no extra handling is needed.
              result.hasMove12 = input.ReadUInt32(ref result.move12_);
              break;
            }
            case 136: {
              result.hasFormatOrCap = input.ReadUInt32(ref result.formatOrCap_);
              break;
            }
            case 144: {
              result.hasMove22 = input.ReadUInt32(ref result.move22_);
              break;
            }
            case 152: {
              result.hasAllNG = input.ReadUInt32(ref result.allNG_);
              break;
            }
            case 160: {
              result.hasBarLegal = input.ReadUInt32(ref result.barLegal_);
              break;
            }
            case 168: {
              result.hasPreCompleted = input.ReadUInt32(ref result.preCompleted_);
              break;
            }
          }
        }

        // The collected unknown fields replace the builder's set only when at least one was seen.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Getters read result without PrepareBuilder, since checking a flag or a value changes
      /// nothing.
      /// </summary>
      public bool HasClampState {
        get { return result.hasClampState; }
      }
      [global::System.CLSCompliant(false)]
      public uint ClampState {
        get { return result.ClampState; }
        // The property setter goes through SetClampState, so it gets the same copy step before
        // writing.
        set { SetClampState(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetClampState(uint value) {
        PrepareBuilder();
        result.hasClampState = true;
        result.clampState_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to 0 and drops the has-flag. The field is then left out of WriteTo and
      /// the size, and merging this into another builder will not overwrite that builder's
      /// ClampIn... ClampState.
      /// </summary>
      public Builder ClearClampState() {
        PrepareBuilder();
        result.hasClampState = false;
        result.clampState_ = 0;
        return this;
      }

      public bool HasClampIn {
        get { return result.hasClampIn; }
      }
      [global::System.CLSCompliant(false)]
      public uint ClampIn {
        get { return result.ClampIn; }
        set { SetClampIn(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetClampIn(uint value) {
        PrepareBuilder();
        result.hasClampIn = true;
        result.clampIn_ = value;
        return this;
      }
      public Builder ClearClampIn() {
        PrepareBuilder();
        result.hasClampIn = false;
        result.clampIn_ = 0;
        return this;
      }

      public bool HasCold2Hot {
        get { return result.hasCold2Hot; }
      }
      [global::System.CLSCompliant(false)]
      public uint Cold2Hot {
        get { return result.Cold2Hot; }
        set { SetCold2Hot(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCold2Hot(uint value) {
        PrepareBuilder();
        result.hasCold2Hot = true;
        result.cold2Hot_ = value;
        return this;
      }
      /// <summary>
      /// Once cleared, HasCold2Hot reads false and Cold2Hot reads 0 until the field is set again.
      /// </summary>
      public Builder ClearCold2Hot() {
        PrepareBuilder();
        result.hasCold2Hot = false;
        result.cold2Hot_ = 0;
        return this;
      }

      public bool HasHot2Cold {
        get { return result.hasHot2Cold; }
      }
      [global::System.CLSCompliant(false)]
      public uint Hot2Cold {
        get { return result.Hot2Cold; }
        set { SetHot2Cold(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetHot2Cold(uint value) {
        PrepareBuilder();
        result.hasHot2Cold = true;
        result.hot2Cold_ = value;
        return this;
      }
      public Builder ClearHot2Cold() {
        PrepareBuilder();
        result.hasHot2Cold = false;
        result.hot2Cold_ = 0;
        return this;
      }

      public bool HasReqProcess {
        get { return result.hasReqProcess; }
      }
      [global::System.CLSCompliant(false)]
      public uint ReqProcess {
        get { return result.ReqProcess; }
        set { SetReqProcess(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetReqProcess(uint value) {
        PrepareBuilder();
        result.hasReqProcess = true;
        result.reqProcess_ = value;
        return this;
      }
      /// <summary>
      /// Clearing only affects this builder's copy. A message already returned by BuildPartial
      /// keeps its ReqProcess.
      /// </summary>
      public Builder ClearReqProcess() {
        PrepareBuilder();
        result.hasReqProcess = false;
        result.reqProcess_ = 0;
        return this;
      }

      public bool HasFormat {
        get { return result.hasFormat; }
      }
      [global::System.CLSCompliant(false)]
      public uint Format {
        get { return result.Format; }
        set { SetFormat(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFormat(uint value) {
        PrepareBuilder();
        result.hasFormat = true;
        result.format_ = value;
        return this;
      }
      public Builder ClearFormat() {
        PrepareBuilder();
        result.hasFormat = false;
        result.format_ = 0;
        return this;
      }

      public bool HasComStatus {
        get { return result.hasComStatus; }
      }
      [global::System.CLSCompliant(false)]
      public uint ComStatus {
        get { return result.ComStatus; }
        set { SetComStatus(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetComStatus(uint value) {
        PrepareBuilder();
        result.hasComStatus = true;
        result.comStatus_ = value;
        return this;
      }
      public Builder ClearComStatus() {
        PrepareBuilder();
        result.hasComStatus = false;
        result.comStatus_ = 0;
        return this;
      }

      public bool HasAutoStatus {
        get { return result.hasAutoStatus; }
      }
      [global::System.CLSCompliant(false)]
      public uint AutoStatus {
        get { return result.AutoStatus; }
        set { SetAutoStatus(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetAutoStatus(uint value) {
        PrepareBuilder();
        result.hasAutoStatus = true;
        result.autoStatus_ = value;
        return this;
      }
      public Builder ClearAutoStatus() {
        PrepareBuilder();
        result.hasAutoStatus = false;
        result.autoStatus_ = 0;
        return this;
      }

      public bool HasSrcNo {
        get { return result.hasSrcNo; }
      }
      [global::System.CLSCompliant(false)]
      public uint SrcNo {
        get { return result.SrcNo; }
        set { SetSrcNo(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSrcNo(uint value) {
        PrepareBuilder();
        result.hasSrcNo = true;
        result.srcNo_ = value;
        return this;
      }
      public Builder ClearSrcNo() {
        PrepareBuilder();
        result.hasSrcNo = false;
        result.srcNo_ = 0;
        return this;
      }

      public bool HasScanBar {
        get { return result.hasScanBar; }
      }
      public pb::ByteString ScanBar {
        get { return result.ScanBar; }
        set { SetScanBar(value); }
      }
      /// <summary>
      /// A null value is rejected before PrepareBuilder, so a failed call leaves the builder
      /// unchanged. An empty ByteString is allowed and still marks the field set, writing tag 82
      /// and a zero length.
      /// </summary>
      public Builder SetScanBar(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasScanBar = true;
        result.scanBar_ = value;
        return this;
      }
      /// <summary>
      /// Clearing puts back ByteString.Empty, the same value the field starts with.
      /// </summary>
      public Builder ClearScanBar() {
        PrepareBuilder();
        result.hasScanBar = false;
        result.scanBar_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasShield {
        get { return result.hasShield; }
      }
      [global::System.CLSCompliant(false)]
      public uint Shield {
        get { return result.Shield; }
        set { SetShield(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetShield(uint value) {
        PrepareBuilder();
        result.hasShield = true;
        result.shield_ = value;
        return this;
      }
      public Builder ClearShield() {
        PrepareBuilder();
        result.hasShield = false;
        result.shield_ = 0;
        return this;
      }

      public bool HasTempWarm {
        get { return result.hasTempWarm; }
      }
      [global::System.CLSCompliant(false)]
      public uint TempWarm {
        get { return result.TempWarm; }
        set { SetTempWarm(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTempWarm(uint value) {
        PrepareBuilder();
        result.hasTempWarm = true;
        result.tempWarm_ = value;
        return this;
      }
      public Builder ClearTempWarm() {
        PrepareBuilder();
        result.hasTempWarm = false;
        result.tempWarm_ = 0;
        return this;
      }

      public bool HasPressChange {
        get { return result.hasPressChange; }
      }
      [global::System.CLSCompliant(false)]
      public uint PressChange {
        get { return result.PressChange; }
        set { SetPressChange(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetPressChange(uint value) {
        PrepareBuilder();
        result.hasPressChange = true;
        result.pressChange_ = value;
        return this;
      }
      public Builder ClearPressChange() {
        PrepareBuilder();
        result.hasPressChange = false;
        result.pressChange_ = 0;
        return this;
      }

      public bool HasWorkFinish {
        get { return result.hasWorkFinish; }
      }
      [global::System.CLSCompliant(false)]
      public uint WorkFinish {
        get { return result.WorkFinish; }
        set { SetWorkFinish(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetWorkFinish(uint value) {
        PrepareBuilder();
        result.hasWorkFinish = true;
        result.workFinish_ = value;
        return this;
      }
      public Builder ClearWorkFinish() {
        PrepareBuilder();
        result.hasWorkFinish = false;
        result.workFinish_ = 0;
        return this;
      }

      /// <summary>
      /// Reports whether the field named HasBat was set. The stored number is read through HasBat.
      /// </summary>
      public bool HasHasBat {
        get { return result.hasHasBat; }
      }
      [global::System.CLSCompliant(false)]
      public uint HasBat {
        get { return result.HasBat; }
        set { SetHasBat(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetHasBat(uint value) {
        PrepareBuilder();
        result.hasHasBat = true;
        result.hasBat_ = value;
        return this;
      }
      public Builder ClearHasBat() {
        PrepareBuilder();
        result.hasHasBat = false;
        result.hasBat_ = 0;
        return this;
      }

      public bool HasMove12 {
        get { return result.hasMove12; }
      }
      [global::System.CLSCompliant(false)]
      public uint Move12 {
        get { return result.Move12; }
        set { SetMove12(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMove12(uint value) {
        PrepareBuilder();
        result.hasMove12 = true;
        result.move12_ = value;
        return this;
      }
      public Builder ClearMove12() {
        PrepareBuilder();
        result.hasMove12 = false;
        result.move12_ = 0;
        return this;
      }

      public bool HasFormatOrCap {
        get { return result.hasFormatOrCap; }
      }
      [global::System.CLSCompliant(false)]
      public uint FormatOrCap {
        get { return result.FormatOrCap; }
        set { SetFormatOrCap(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFormatOrCap(uint value) {
        PrepareBuilder();
        result.hasFormatOrCap = true;
        result.formatOrCap_ = value;
        return this;
      }
      public Builder ClearFormatOrCap() {
        PrepareBuilder();
        result.hasFormatOrCap = false;
        result.formatOrCap_ = 0;
        return this;
      }

      public bool HasMove22 {
        get { return result.hasMove22; }
      }
      [global::System.CLSCompliant(false)]
      public uint Move22 {
        get { return result.Move22; }
        set { SetMove22(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMove22(uint value) {
        PrepareBuilder();
        result.hasMove22 = true;
        result.move22_ = value;
        return this;
      }
      public Builder ClearMove22() {
        PrepareBuilder();
        result.hasMove22 = false;
        result.move22_ = 0;
        return this;
      }

      public bool HasAllNG {
        get { return result.hasAllNG; }
      }
      [global::System.CLSCompliant(false)]
      public uint AllNG {
        get { return result.AllNG; }
        set { SetAllNG(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetAllNG(uint value) {
        PrepareBuilder();
        result.hasAllNG = true;
        result.allNG_ = value;
        return this;
      }
      public Builder ClearAllNG() {
        PrepareBuilder();
        result.hasAllNG = false;
        result.allNG_ = 0;
        return this;
      }

      public bool HasBarLegal {
        get { return result.hasBarLegal; }
      }
      [global::System.CLSCompliant(false)]
      public uint BarLegal {
        get { return result.BarLegal; }
        set { SetBarLegal(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetBarLegal(uint value) {
        PrepareBuilder();
        result.hasBarLegal = true;
        result.barLegal_ = value;
        return this;
      }
      public Builder ClearBarLegal() {
        PrepareBuilder();
        result.hasBarLegal = false;
        result.barLegal_ = 0;
        return this;
      }

      public bool HasPreCompleted {
        get { return result.hasPreCompleted; }
      }
      [global::System.CLSCompliant(false)]
      public uint PreCompleted {
        get { return result.PreCompleted; }
        set { SetPreCompleted(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetPreCompleted(uint value) {
        PrepareBuilder();
        result.hasPreCompleted = true;
        result.preCompleted_ = value;
        return this;
      }
      /// <summary>
      /// Drops the highest-numbered field. Later fields that WriteTo emits then end at BarLegal, or
      /// earlier if BarLegal is unset too.
      /// </summary>
      public Builder ClearPreCompleted() {
        PrepareBuilder();
        result.hasPreCompleted = false;
        result.preCompleted_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
