// Written in the style of the protobuf-csharp-port classes beside it (message TProtoAirStatus of PlcStatusInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoAirStatus : pb::GeneratedMessage<TProtoAirStatus, TProtoAirStatus.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Holds one record of twenty fields and converts it to and from the protocol buffers wire
    /// format. The fields are one plain unsigned scalar with a has-flag, thirteen optional
    /// UInt32Value wrapper messages with has-flags, and six repeated lists of unsigned integers or
    /// floats, where an empty list means the field is absent. A built instance is read-only and its
    /// lists are locked; every change goes through the nested Builder, which shares an instance
    /// until the first mutation and then copies it. Parsing runs through the Builder's tag loop and
    /// BuildParsed. Writing emits present fields in field-number order, then unknown fields, using
    /// a cached size.
    /// </summary>
    private static readonly TProtoAirStatus defaultInstance = new TProtoAirStatus().MakeReadOnly();
    /// <summary>
    /// Sorted in ordinal order so the stream MergeFrom can find a field by name with
    /// Array.BinarySearch. Positions follow the alphabet, not field numbers, so field 1, FixLevel,
    /// sits at index 7, and WriteTo uses that index.
    /// </summary>
    private static readonly string[] _tProtoAirStatusFieldNames = new string[] { "AutoState", "CylinderBackIn", "CylinderForeIn", "CylinderPowerState", "DoorState", "EnvTemp", "ErrCode", "FixLevel", "HasTray", "HighAirState", "InTray", "IsTrayTop", "LightState", "LowAirState", "NegAirValue", "OptionType", "SmokeParticls", "SmokeScope", "SprayRequest", "WzyAirState" };
    /// <summary>
    /// Wire tag for the name at the same index, computed as field number times 8 plus wire type.
    /// Unsigned integers use type 0 (FixLevel, field 1, is 8), wrapper messages use type 2
    /// (AutoState, field 14, is 114), and 32-bit floats use type 5 (NegAirValue, field 17, is 141).
    /// Each list appears under its one-value-per-tag form; the packed form is handled in the
    /// switch.
    /// </summary>
    private static readonly uint[] _tProtoAirStatusFieldTags = new uint[] { 114, 42, 34, 74, 66, 149, 160, 8, 24, 98, 16, 106, 122, 90, 141, 152, 50, 58, 130, 82 };
    public static TProtoAirStatus DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoAirStatus DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoAirStatus ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.PlcStatusInfo.internal__static_SELNEVEX_TProtoAirStatus__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoAirStatus, TProtoAirStatus.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.PlcStatusInfo.internal__static_SELNEVEX_TProtoAirStatus__FieldAccessorTable; }
    }

    public const int FixLevelFieldNumber = 1;
    private bool hasFixLevel;
    /// <summary>
    /// A plain value with a separate flag, so an explicit 0 and a never-set field read alike; only
    /// HasFixLevel tells them apart.
    /// </summary>
    private uint fixLevel_;
    public bool HasFixLevel {
      get { return hasFixLevel; }
    }
    [global::System.CLSCompliant(false)]
    public uint FixLevel {
      get { return fixLevel_; }
    }

    public const int InTrayFieldNumber = 2;
    /// <summary>
    /// Repeated field with no has-flag: an empty list means the field is absent and is left off the
    /// wire. The list starts empty and is locked by MakeReadOnly once the message is built.
    /// </summary>
    private pbc::PopsicleList<uint> inTray_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> InTrayList {
      // Callers get a read-only view over the live list, so the message cannot be changed through
      // it.
      get { return pbc::Lists.AsReadOnly(inTray_); }
    }
    public int InTrayCount {
      get { return inTray_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetInTray(int index) {
      return inTray_[index];
    }

    public const int HasTrayFieldNumber = 3;
    /// <summary>
    /// A repeated list of numbers, not a presence flag, despite the Has prefix. Its count is the
    /// only presence test, and its Builder members HasTrayList and HasTrayCount sit beside the real
    /// Has flags of other fields.
    /// </summary>
    private pbc::PopsicleList<uint> hasTray_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> HasTrayList {
      get { return pbc::Lists.AsReadOnly(hasTray_); }
    }
    public int HasTrayCount {
      get { return hasTray_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetHasTray(int index) {
      return hasTray_[index];
    }

    public const int CylinderForeInFieldNumber = 4;
    private bool hasCylinderForeIn;
    /// <summary>
    /// First of thirteen wrapper-message fields, numbers 4 to 16, that all follow one pattern: a
    /// reference that is null until set, plus a has-flag.
    /// </summary>
    private global::google.protobuf.UInt32Value cylinderForeIn_;
    public bool HasCylinderForeIn {
      get { return hasCylinderForeIn; }
    }
    public global::google.protobuf.UInt32Value CylinderForeIn {
      // An unset field reads as UInt32Value.DefaultInstance rather than null, so chained reads
      // never fail; HasCylinderForeIn is the only way to tell unset from a set default.
      get { return cylinderForeIn_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int CylinderBackInFieldNumber = 5;
    private bool hasCylinderBackIn;
    private global::google.protobuf.UInt32Value cylinderBackIn_;
    public bool HasCylinderBackIn {
      get { return hasCylinderBackIn; }
    }
    public global::google.protobuf.UInt32Value CylinderBackIn {
      get { return cylinderBackIn_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int SmokeParticlsFieldNumber = 6;
    private bool hasSmokeParticls;
    private global::google.protobuf.UInt32Value smokeParticls_;
    public bool HasSmokeParticls {
      get { return hasSmokeParticls; }
    }
    public global::google.protobuf.UInt32Value SmokeParticls {
      get { return smokeParticls_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int SmokeScopeFieldNumber = 7;
    private bool hasSmokeScope;
    private global::google.protobuf.UInt32Value smokeScope_;
    public bool HasSmokeScope {
      get { return hasSmokeScope; }
    }
    public global::google.protobuf.UInt32Value SmokeScope {
      get { return smokeScope_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int DoorStateFieldNumber = 8;
    private bool hasDoorState;
    private global::google.protobuf.UInt32Value doorState_;
    public bool HasDoorState {
      get { return hasDoorState; }
    }
    public global::google.protobuf.UInt32Value DoorState {
      get { return doorState_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int CylinderPowerStateFieldNumber = 9;
    private bool hasCylinderPowerState;
    private global::google.protobuf.UInt32Value cylinderPowerState_;
    public bool HasCylinderPowerState {
      get { return hasCylinderPowerState; }
    }
    public global::google.protobuf.UInt32Value CylinderPowerState {
      get { return cylinderPowerState_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int WzyAirStateFieldNumber = 10;
    private bool hasWzyAirState;
    private global::google.protobuf.UInt32Value wzyAirState_;
    public bool HasWzyAirState {
      get { return hasWzyAirState; }
    }
    public global::google.protobuf.UInt32Value WzyAirState {
      get { return wzyAirState_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int LowAirStateFieldNumber = 11;
    private bool hasLowAirState;
    private global::google.protobuf.UInt32Value lowAirState_;
    public bool HasLowAirState {
      get { return hasLowAirState; }
    }
    public global::google.protobuf.UInt32Value LowAirState {
      get { return lowAirState_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int HighAirStateFieldNumber = 12;
    private bool hasHighAirState;
    private global::google.protobuf.UInt32Value highAirState_;
    public bool HasHighAirState {
      get { return hasHighAirState; }
    }
    public global::google.protobuf.UInt32Value HighAirState {
      get { return highAirState_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int IsTrayTopFieldNumber = 13;
    private bool hasIsTrayTop;
    private global::google.protobuf.UInt32Value isTrayTop_;
    public bool HasIsTrayTop {
      get { return hasIsTrayTop; }
    }
    public global::google.protobuf.UInt32Value IsTrayTop {
      get { return isTrayTop_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int AutoStateFieldNumber = 14;
    private bool hasAutoState;
    private global::google.protobuf.UInt32Value autoState_;
    public bool HasAutoState {
      get { return hasAutoState; }
    }
    public global::google.protobuf.UInt32Value AutoState {
      get { return autoState_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int LightStateFieldNumber = 15;
    private bool hasLightState;
    private global::google.protobuf.UInt32Value lightState_;
    public bool HasLightState {
      get { return hasLightState; }
    }
    public global::google.protobuf.UInt32Value LightState {
      get { return lightState_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int SprayRequestFieldNumber = 16;
    private bool hasSprayRequest;
    private global::google.protobuf.UInt32Value sprayRequest_;
    public bool HasSprayRequest {
      get { return hasSprayRequest; }
    }
    public global::google.protobuf.UInt32Value SprayRequest {
      get { return sprayRequest_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int NegAirValueFieldNumber = 17;
    /// <summary>
    /// Field 17 holds floats of a fixed 4-byte width, which CalcSerializedSize uses instead of
    /// measuring each element.
    /// </summary>
    private pbc::PopsicleList<float> negAirValue_ = new pbc::PopsicleList<float>();
    public scg::IList<float> NegAirValueList {
      get { return pbc::Lists.AsReadOnly(negAirValue_); }
    }
    public int NegAirValueCount {
      get { return negAirValue_.Count; }
    }
    public float GetNegAirValue(int index) {
      return negAirValue_[index];
    }

    public const int EnvTempFieldNumber = 18;
    /// <summary>
    /// Field 18 is a second fixed-width float list, sized and parsed the same way as NegAirValue.
    /// </summary>
    private pbc::PopsicleList<float> envTemp_ = new pbc::PopsicleList<float>();
    public scg::IList<float> EnvTempList {
      get { return pbc::Lists.AsReadOnly(envTemp_); }
    }
    public int EnvTempCount {
      get { return envTemp_.Count; }
    }
    public float GetEnvTemp(int index) {
      return envTemp_[index];
    }

    public const int OptionTypeFieldNumber = 19;
    /// <summary>
    /// Unsigned list for field 19. Unlike fields 2 and 3, its tags need two bytes each, which
    /// changes the size sum.
    /// </summary>
    private pbc::PopsicleList<uint> optionType_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> OptionTypeList {
      get { return pbc::Lists.AsReadOnly(optionType_); }
    }
    public int OptionTypeCount {
      get { return optionType_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetOptionType(int index) {
      return optionType_[index];
    }

    public const int ErrCodeFieldNumber = 20;
    /// <summary>
    /// Field 20, the highest field number. Values keep the order in which they were read or added.
    /// </summary>
    private pbc::PopsicleList<uint> errCode_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> ErrCodeList {
      get { return pbc::Lists.AsReadOnly(errCode_); }
    }
    public int ErrCodeCount {
      get { return errCode_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetErrCode(int index) {
      return errCode_[index];
    }

    /// <summary>
    /// No field is required, so every instance, an empty one included, counts as complete for Build
    /// and BuildParsed.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Caches the full size before writing; the returned number is not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoAirStatusFieldNames;
      // Scalars and wrappers are written only when their has-flag is set, and lists only when
      // non-empty. Output runs in ascending field number, 1 to 20.
      if (hasFixLevel) {
        output.WriteUInt32(1, field_names[7], FixLevel);
      }
      if (inTray_.Count > 0) {
        // Writes every element of field 2, passing the name stored at index 10 of the sorted
        // names.
        output.WriteUInt32Array(2, field_names[10], inTray_);
      }
      if (hasTray_.Count > 0) {
        output.WriteUInt32Array(3, field_names[8], hasTray_);
      }
      if (hasCylinderForeIn) {
        output.WriteMessage(4, field_names[2], CylinderForeIn);
      }
      if (hasCylinderBackIn) {
        output.WriteMessage(5, field_names[1], CylinderBackIn);
      }
      if (hasSmokeParticls) {
        output.WriteMessage(6, field_names[16], SmokeParticls);
      }
      if (hasSmokeScope) {
        output.WriteMessage(7, field_names[17], SmokeScope);
      }
      if (hasDoorState) {
        output.WriteMessage(8, field_names[4], DoorState);
      }
      if (hasCylinderPowerState) {
        output.WriteMessage(9, field_names[3], CylinderPowerState);
      }
      if (hasWzyAirState) {
        output.WriteMessage(10, field_names[19], WzyAirState);
      }
      if (hasLowAirState) {
        output.WriteMessage(11, field_names[13], LowAirState);
      }
      if (hasHighAirState) {
        output.WriteMessage(12, field_names[9], HighAirState);
      }
      if (hasIsTrayTop) {
        output.WriteMessage(13, field_names[11], IsTrayTop);
      }
      if (hasAutoState) {
        output.WriteMessage(14, field_names[0], AutoState);
      }
      if (hasLightState) {
        output.WriteMessage(15, field_names[12], LightState);
      }
      if (hasSprayRequest) {
        output.WriteMessage(16, field_names[18], SprayRequest);
      }
      if (negAirValue_.Count > 0) {
        // Float lists go through the float writer. The size computed below counts one tag per
        // element for them.
        output.WriteFloatArray(17, field_names[14], negAirValue_);
      }
      if (envTemp_.Count > 0) {
        output.WriteFloatArray(18, field_names[5], envTemp_);
      }
      if (optionType_.Count > 0) {
        output.WriteUInt32Array(19, field_names[15], optionType_);
      }
      if (errCode_.Count > 0) {
        output.WriteUInt32Array(20, field_names[6], errCode_);
      }
      // Unknown fields gathered during parsing come last, so data this type does not recognise
      // survives a read followed by a write.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size has not been computed yet. It is never reset here, so it is
    /// only correct while the message stays unchanged after the first size request; that holds once
    /// BuildPartial has made the message read-only.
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
    /// Sums the tag bytes and body of each present field, then the unknown fields, and stores the
    /// total in the cache.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasFixLevel) {
        // ComputeUInt32Size counts the one-byte tag 8 together with the value's varint.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, FixLevel);
      }
      {
        // For each list, element bytes and tag bytes are added separately. Tag 16 fits in one
        // byte, so InTray = {5, 300} costs 1 + 2 data bytes plus 2 tag bytes, 5 bytes in all. An
        // empty list adds 0.
        int dataSize = 0;
        foreach (uint element in InTrayList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * inTray_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in HasTrayList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Field 3's tag, 24, is also one byte per element.
        size += 1 * hasTray_.Count;
      }
      if (hasCylinderForeIn) {
        // ComputeMessageSize counts the tag, the length prefix and the wrapper's own size for each
        // set wrapper field.
        size += pb::CodedOutputStream.ComputeMessageSize(4, CylinderForeIn);
      }
      if (hasCylinderBackIn) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, CylinderBackIn);
      }
      if (hasSmokeParticls) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, SmokeParticls);
      }
      if (hasSmokeScope) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, SmokeScope);
      }
      if (hasDoorState) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, DoorState);
      }
      if (hasCylinderPowerState) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, CylinderPowerState);
      }
      if (hasWzyAirState) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, WzyAirState);
      }
      if (hasLowAirState) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, LowAirState);
      }
      if (hasHighAirState) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, HighAirState);
      }
      if (hasIsTrayTop) {
        size += pb::CodedOutputStream.ComputeMessageSize(13, IsTrayTop);
      }
      if (hasAutoState) {
        size += pb::CodedOutputStream.ComputeMessageSize(14, AutoState);
      }
      if (hasLightState) {
        size += pb::CodedOutputStream.ComputeMessageSize(15, LightState);
      }
      if (hasSprayRequest) {
        // Field 16's tag, 130, is at least 128 and so takes two varint bytes; ComputeMessageSize
        // accounts for that itself.
        size += pb::CodedOutputStream.ComputeMessageSize(16, SprayRequest);
      }
      {
        int dataSize = 0;
        // Each float takes 4 bytes and tag 141 needs two varint bytes, so three values cost 3*4 +
        // 3*2 = 18 bytes. dataSize is assigned outright, so its 0 start value has no effect.
        dataSize = 4 * negAirValue_.Count;
        size += dataSize;
        size += 2 * negAirValue_.Count;
      }
      {
        int dataSize = 0;
        dataSize = 4 * envTemp_.Count;
        size += dataSize;
        size += 2 * envTemp_.Count;
      }
      {
        int dataSize = 0;
        // Unsigned values vary in width, and tag 152 takes two bytes. For example, OptionType =
        // {1, 200} costs 1 + 2 data bytes plus 4 tag bytes, 7 in all.
        foreach (uint element in OptionTypeList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 2 * optionType_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in ErrCodeList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // ErrCode's tag, 160, likewise adds two bytes per element.
        size += 2 * errCode_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload creates a fresh Builder, merges the whole input and returns
    /// BuildParsed. The overloads differ only in input type and in whether an extension registry is
    /// passed.
    /// </summary>
    public static TProtoAirStatus ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoAirStatus ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoAirStatus ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoAirStatus ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoAirStatus ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoAirStatus ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoAirStatus ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoAirStatus ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads one length-prefixed message rather than the whole stream, so messages written back to
    /// back can be read one at a time.
    /// </summary>
    public static TProtoAirStatus ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoAirStatus ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Locks all six lists so the built message's repeated fields cannot change afterwards. It
    /// returns this so that it can end the default instance's initializer or BuildPartial.
    /// </summary>
    private TProtoAirStatus MakeReadOnly() {
      inTray_.MakeReadOnly();
      hasTray_.MakeReadOnly();
      negAirValue_.MakeReadOnly();
      envTemp_.MakeReadOnly();
      optionType_.MakeReadOnly();
      errCode_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The new Builder shares prototype until the first change, so ToBuilder copies nothing up
    /// front.
    /// </summary>
    public static Builder CreateBuilder(TProtoAirStatus prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Only this type and its Builder create instances; each new instance starts with six empty,
    /// unlocked lists.
    /// </summary>
    private TProtoAirStatus() { }
    /// <summary>
    /// Reading PlcStatusInfo.Descriptor runs that class's static initialization before this type is
    /// first used; the comparison result is discarded.
    /// </summary>
    static TProtoAirStatus() {
      object.ReferenceEquals(global::SELNEVEX.PlcStatusInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoAirStatus, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts on the shared default instance, marked read-only so the first change copies it
        // rather than altering DefaultInstance.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoAirStatus cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared: the default instance, a prototype, or a message already
      /// returned by BuildPartial. Every mutating member calls PrepareBuilder first.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoAirStatus result;

      /// <summary>
      /// Copy-on-write: a shared result is replaced by a new empty message, and the old one is
      /// merged in, so the copy gets lists of its own. The flag is cleared before MergeFrom because
      /// MergeFrom calls PrepareBuilder again and would otherwise recurse.
      /// </summary>
      private TProtoAirStatus PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoAirStatus original = result;
          result = new TProtoAirStatus();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Handing the message to the base class forces a private copy first, so base-class changes
      /// cannot reach a shared instance.
      /// </summary>
      protected override TProtoAirStatus MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Discards any private copy and returns to the shared default instance; nothing is copied
      /// until the next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared with the clone. A private one is merged into a new builder,
      /// so the two builders do not share lists afterwards.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoAirStatus.Descriptor; }
      }

      public override TProtoAirStatus DefaultInstanceForType {
        get { return TProtoAirStatus.DefaultInstance; }
      }

      /// <summary>
      /// Returns result itself without copying. When result was private, MakeReadOnly locks its
      /// lists and the flag makes the next change on this Builder copy first, so the returned
      /// message stays as built.
      /// </summary>
      public override TProtoAirStatus BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Only messages of this exact type take the field-by-field merge; any other message goes to
      /// the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoAirStatus) {
          return MergeFrom((TProtoAirStatus) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoAirStatus other) {
        // Merging the shared empty instance changes nothing, so the method returns before
        // PrepareBuilder could copy.
        if (other == TProtoAirStatus.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasFixLevel) {
          // The scalar is replaced, not combined: ours 4 and other's 7 give 7. An unset FixLevel
          // in other leaves ours alone.
          FixLevel = other.FixLevel;
        }
        if (other.inTray_.Count != 0) {
          // Lists are appended: InTray {1} merged with {2, 3} becomes {1, 2, 3}, and duplicates
          // are kept.
          result.inTray_.Add(other.inTray_);
        }
        if (other.hasTray_.Count != 0) {
          result.hasTray_.Add(other.hasTray_);
        }
        if (other.HasCylinderForeIn) {
          // Wrapper messages go through their Merge methods, so a value already set in ours is
          // combined with other's rather than swapped for it.
          MergeCylinderForeIn(other.CylinderForeIn);
        }
        if (other.HasCylinderBackIn) {
          MergeCylinderBackIn(other.CylinderBackIn);
        }
        if (other.HasSmokeParticls) {
          MergeSmokeParticls(other.SmokeParticls);
        }
        if (other.HasSmokeScope) {
          MergeSmokeScope(other.SmokeScope);
        }
        if (other.HasDoorState) {
          MergeDoorState(other.DoorState);
        }
        if (other.HasCylinderPowerState) {
          MergeCylinderPowerState(other.CylinderPowerState);
        }
        if (other.HasWzyAirState) {
          MergeWzyAirState(other.WzyAirState);
        }
        if (other.HasLowAirState) {
          MergeLowAirState(other.LowAirState);
        }
        if (other.HasHighAirState) {
          MergeHighAirState(other.HighAirState);
        }
        if (other.HasIsTrayTop) {
          MergeIsTrayTop(other.IsTrayTop);
        }
        if (other.HasAutoState) {
          MergeAutoState(other.AutoState);
        }
        if (other.HasLightState) {
          MergeLightState(other.LightState);
        }
        if (other.HasSprayRequest) {
          MergeSprayRequest(other.SprayRequest);
        }
        if (other.negAirValue_.Count != 0) {
          // The four later lists follow the same append rule, so merging a message into itself
          // doubles each list.
          result.negAirValue_.Add(other.negAirValue_);
        }
        if (other.envTemp_.Count != 0) {
          result.envTemp_.Add(other.envTemp_);
        }
        if (other.optionType_.Count != 0) {
          result.optionType_.Add(other.optionType_);
        }
        if (other.errCode_.Count != 0) {
          result.errCode_.Add(other.errCode_);
        }
        // Unknown fields from other are added to ours last.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Unknown tags go into a
      /// builder created on first need from the fields already held, and it is stored back at
      /// either exit.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name means the field was given by name. The name is
          // looked up in the sorted names and replaced by its tag, so "ErrCode" becomes 160.
          // Unmatched names become unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoAirStatusFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoAirStatusFieldTags[field_ordinal];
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
              // A true zero tag is invalid on the wire, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // End of an enclosing group: this message is complete, so unknown fields are saved
              // and the loop is left early.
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
              // ReadUInt32 fills the field directly and returns whether a value was read, and that
              // result becomes the has-flag.
              result.hasFixLevel = input.ReadUInt32(ref result.fixLevel_);
              break;
            }
            // Tag 16 is field 2 carrying one varint (wire type 0); tag 18 is the same field packed
            // into one length-delimited block (wire type 2). Both forms append to the existing
            // list, so repeated occurrences accumulate.
            case 16:
            case 18: {
              input.ReadUInt32Array(tag, field_name, result.inTray_);
              break;
            }
            case 24:
            case 26: {
              input.ReadUInt32Array(tag, field_name, result.hasTray_);
              break;
            }
            // Wrapper fields 4 to 16 share this pattern. The sub-builder is seeded with any value
            // already set, so a field that appears twice is merged rather than replaced, and the
            // result is stored through the Builder property, which also sets the has-flag.
            case 34: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasCylinderForeIn) {
                subBuilder.MergeFrom(CylinderForeIn);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CylinderForeIn = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasCylinderBackIn) {
                subBuilder.MergeFrom(CylinderBackIn);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CylinderBackIn = subBuilder.BuildPartial();
              break;
            }
            case 50: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSmokeParticls) {
                subBuilder.MergeFrom(SmokeParticls);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SmokeParticls = subBuilder.BuildPartial();
              break;
            }
            case 58: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSmokeScope) {
                subBuilder.MergeFrom(SmokeScope);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SmokeScope = subBuilder.BuildPartial();
              break;
            }
            case 66: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasDoorState) {
                subBuilder.MergeFrom(DoorState);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DoorState = subBuilder.BuildPartial();
              break;
            }
            case 74: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasCylinderPowerState) {
                subBuilder.MergeFrom(CylinderPowerState);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CylinderPowerState = subBuilder.BuildPartial();
              break;
            }
            case 82: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasWzyAirState) {
                subBuilder.MergeFrom(WzyAirState);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              WzyAirState = subBuilder.BuildPartial();
              break;
            }
            case 90: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasLowAirState) {
                subBuilder.MergeFrom(LowAirState);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LowAirState = subBuilder.BuildPartial();
              break;
            }
            case 98: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasHighAirState) {
                subBuilder.MergeFrom(HighAirState);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              HighAirState = subBuilder.BuildPartial();
              break;
            }
            case 106: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasIsTrayTop) {
                subBuilder.MergeFrom(IsTrayTop);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              IsTrayTop = subBuilder.BuildPartial();
              break;
            }
            case 114: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasAutoState) {
                subBuilder.MergeFrom(AutoState);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AutoState = subBuilder.BuildPartial();
              break;
            }
            case 122: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasLightState) {
                subBuilder.MergeFrom(LightState);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LightState = subBuilder.BuildPartial();
              break;
            }
            case 130: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSprayRequest) {
                subBuilder.MergeFrom(SprayRequest);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SprayRequest = subBuilder.BuildPartial();
              break;
            }
            // Field 17 arrives either as single 4-byte floats with tag 141 (wire type 5) or packed
            // with tag 138 (wire type 2); both forms append to negAirValue_.
            case 141:
            case 138: {
              input.ReadFloatArray(tag, field_name, result.negAirValue_);
              break;
            }
            // Field 18 arrives in its single form as 149 or packed as 146.
            case 149:
            case 146: {
              input.ReadFloatArray(tag, field_name, result.envTemp_);
              break;
            }
            // Field 19 uses 152 for single varints and 154 for a packed block.
            case 152:
            case 154: {
              input.ReadUInt32Array(tag, field_name, result.optionType_);
              break;
            }
            // Field 20 uses 160 for single values and 162 for packed ones.
            case 160:
            case 162: {
              input.ReadUInt32Array(tag, field_name, result.errCode_);
              break;
            }
          }
        }

        // Reached when the input runs out; the collected unknown fields replace the message's set,
        // which already held the earlier ones.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads from result without PrepareBuilder, so checking a field never triggers a copy.
      /// </summary>
      public bool HasFixLevel {
        get { return result.hasFixLevel; }
      }
      [global::System.CLSCompliant(false)]
      public uint FixLevel {
        get { return result.FixLevel; }
        set { SetFixLevel(value); }
      }
      /// <summary>
      /// Any uint is accepted, 0 included; the has-flag is set either way, so an explicit 0 is
      /// still written.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetFixLevel(uint value) {
        PrepareBuilder();
        result.hasFixLevel = true;
        result.fixLevel_ = value;
        return this;
      }
      /// <summary>
      /// Resetting to 0 matches what an unset field reads as, and dropping the flag keeps field 1
      /// off the wire.
      /// </summary>
      public Builder ClearFixLevel() {
        PrepareBuilder();
        result.hasFixLevel = false;
        result.fixLevel_ = 0;
        return this;
      }

      /// <summary>
      /// Returns the live list inside result after forcing a private copy, so edits made through it
      /// go straight into the message being built. A reference kept after BuildPartial points at a
      /// list that MakeReadOnly has locked.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> InTrayList {
        get { return PrepareBuilder().inTray_; }
      }
      /// <summary>
      /// Count and indexed reads use result directly and never copy.
      /// </summary>
      public int InTrayCount {
        get { return result.InTrayCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetInTray(int index) {
        return result.GetInTray(index);
      }
      /// <summary>
      /// Overwrites an element that must already exist at index; use AddInTray to grow the list.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetInTray(int index, uint value) {
        PrepareBuilder();
        result.inTray_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddInTray(uint value) {
        PrepareBuilder();
        result.inTray_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeInTray(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.inTray_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the list, which removes field 2 from the output.
      /// </summary>
      public Builder ClearInTray() {
        PrepareBuilder();
        result.inTray_.Clear();
        return this;
      }

      /// <summary>
      /// Same live-list rule as InTrayList, applied to field 3.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> HasTrayList {
        get { return PrepareBuilder().hasTray_; }
      }
      public int HasTrayCount {
        get { return result.HasTrayCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetHasTray(int index) {
        return result.GetHasTray(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetHasTray(int index, uint value) {
        PrepareBuilder();
        result.hasTray_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddHasTray(uint value) {
        PrepareBuilder();
        result.hasTray_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeHasTray(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.hasTray_.Add(values);
        return this;
      }
      public Builder ClearHasTray() {
        PrepareBuilder();
        result.hasTray_.Clear();
        return this;
      }

      public bool HasCylinderForeIn {
       get { return result.hasCylinderForeIn; }
      }
      public global::google.protobuf.UInt32Value CylinderForeIn {
        get { return result.CylinderForeIn; }
        set { SetCylinderForeIn(value); }
      }
      /// <summary>
      /// Replaces any current value. A null value throws before PrepareBuilder runs, so a failed
      /// call leaves a shared result uncopied.
      /// </summary>
      public Builder SetCylinderForeIn(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCylinderForeIn = true;
        result.cylinderForeIn_ = value;
        return this;
      }
      /// <summary>
      /// Calls Build on the given builder now, so later changes to that builder do not affect this
      /// field.
      /// </summary>
      public Builder SetCylinderForeIn(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCylinderForeIn = true;
        result.cylinderForeIn_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When a non-default value is already set, old and new are merged into a new wrapper;
      /// otherwise value is stored as given. The has-flag is set in both cases, even for a default
      /// value.
      /// </summary>
      public Builder MergeCylinderForeIn(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCylinderForeIn &&
            result.cylinderForeIn_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.cylinderForeIn_ = global::google.protobuf.UInt32Value.CreateBuilder(result.cylinderForeIn_).MergeFrom(value).BuildPartial();
        } else {
          result.cylinderForeIn_ = value;
        }
        result.hasCylinderForeIn = true;
        return this;
      }
      /// <summary>
      /// Setting the reference to null makes the getter fall back to the default instance.
      /// </summary>
      public Builder ClearCylinderForeIn() {
        PrepareBuilder();
        result.hasCylinderForeIn = false;
        result.cylinderForeIn_ = null;
        return this;
      }

      public bool HasCylinderBackIn {
       get { return result.hasCylinderBackIn; }
      }
      public global::google.protobuf.UInt32Value CylinderBackIn {
        get { return result.CylinderBackIn; }
        set { SetCylinderBackIn(value); }
      }
      /// <summary>
      /// Stores the reference it is given, and sets the has-flag even when value equals the default
      /// instance.
      /// </summary>
      public Builder SetCylinderBackIn(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCylinderBackIn = true;
        result.cylinderBackIn_ = value;
        return this;
      }
      public Builder SetCylinderBackIn(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCylinderBackIn = true;
        result.cylinderBackIn_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// A default instance already stored in result counts as unset here, so merging into it
      /// stores value directly.
      /// </summary>
      public Builder MergeCylinderBackIn(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCylinderBackIn &&
            result.cylinderBackIn_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.cylinderBackIn_ = global::google.protobuf.UInt32Value.CreateBuilder(result.cylinderBackIn_).MergeFrom(value).BuildPartial();
        } else {
          result.cylinderBackIn_ = value;
        }
        result.hasCylinderBackIn = true;
        return this;
      }
      public Builder ClearCylinderBackIn() {
        PrepareBuilder();
        result.hasCylinderBackIn = false;
        result.cylinderBackIn_ = null;
        return this;
      }

      public bool HasSmokeParticls {
       get { return result.hasSmokeParticls; }
      }
      public global::google.protobuf.UInt32Value SmokeParticls {
        get { return result.SmokeParticls; }
        set { SetSmokeParticls(value); }
      }
      public Builder SetSmokeParticls(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSmokeParticls = true;
        result.smokeParticls_ = value;
        return this;
      }
      public Builder SetSmokeParticls(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSmokeParticls = true;
        result.smokeParticls_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// MergeFrom(TProtoAirStatus) reaches this only when the other message has HasSmokeParticls
      /// set.
      /// </summary>
      public Builder MergeSmokeParticls(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSmokeParticls &&
            result.smokeParticls_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.smokeParticls_ = global::google.protobuf.UInt32Value.CreateBuilder(result.smokeParticls_).MergeFrom(value).BuildPartial();
        } else {
          result.smokeParticls_ = value;
        }
        result.hasSmokeParticls = true;
        return this;
      }
      public Builder ClearSmokeParticls() {
        PrepareBuilder();
        result.hasSmokeParticls = false;
        result.smokeParticls_ = null;
        return this;
      }

      public bool HasSmokeScope {
       get { return result.hasSmokeScope; }
      }
      public global::google.protobuf.UInt32Value SmokeScope {
        get { return result.SmokeScope; }
        set { SetSmokeScope(value); }
      }
      public Builder SetSmokeScope(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSmokeScope = true;
        result.smokeScope_ = value;
        return this;
      }
      public Builder SetSmokeScope(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSmokeScope = true;
        result.smokeScope_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merging builds the combined wrapper through UInt32Value's own builder and BuildPartial,
      /// leaving both inputs unchanged.
      /// </summary>
      public Builder MergeSmokeScope(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSmokeScope &&
            result.smokeScope_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.smokeScope_ = global::google.protobuf.UInt32Value.CreateBuilder(result.smokeScope_).MergeFrom(value).BuildPartial();
        } else {
          result.smokeScope_ = value;
        }
        result.hasSmokeScope = true;
        return this;
      }
      public Builder ClearSmokeScope() {
        PrepareBuilder();
        result.hasSmokeScope = false;
        result.smokeScope_ = null;
        return this;
      }

      public bool HasDoorState {
       get { return result.hasDoorState; }
      }
      /// <summary>
      /// The Builder getter reads result without copying; an unset field yields the default
      /// instance.
      /// </summary>
      public global::google.protobuf.UInt32Value DoorState {
        get { return result.DoorState; }
        set { SetDoorState(value); }
      }
      public Builder SetDoorState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDoorState = true;
        result.doorState_ = value;
        return this;
      }
      public Builder SetDoorState(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDoorState = true;
        result.doorState_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Field 8 merge; as with the other wrappers, the has-flag ends true whichever branch runs.
      /// </summary>
      public Builder MergeDoorState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDoorState &&
            result.doorState_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.doorState_ = global::google.protobuf.UInt32Value.CreateBuilder(result.doorState_).MergeFrom(value).BuildPartial();
        } else {
          result.doorState_ = value;
        }
        result.hasDoorState = true;
        return this;
      }
      public Builder ClearDoorState() {
        PrepareBuilder();
        result.hasDoorState = false;
        result.doorState_ = null;
        return this;
      }

      public bool HasCylinderPowerState {
       get { return result.hasCylinderPowerState; }
      }
      public global::google.protobuf.UInt32Value CylinderPowerState {
        get { return result.CylinderPowerState; }
        set { SetCylinderPowerState(value); }
      }
      public Builder SetCylinderPowerState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCylinderPowerState = true;
        result.cylinderPowerState_ = value;
        return this;
      }
      public Builder SetCylinderPowerState(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCylinderPowerState = true;
        result.cylinderPowerState_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Field 9 merge follows the same two-branch rule as field 4.
      /// </summary>
      public Builder MergeCylinderPowerState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCylinderPowerState &&
            result.cylinderPowerState_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.cylinderPowerState_ = global::google.protobuf.UInt32Value.CreateBuilder(result.cylinderPowerState_).MergeFrom(value).BuildPartial();
        } else {
          result.cylinderPowerState_ = value;
        }
        result.hasCylinderPowerState = true;
        return this;
      }
      public Builder ClearCylinderPowerState() {
        PrepareBuilder();
        result.hasCylinderPowerState = false;
        result.cylinderPowerState_ = null;
        return this;
      }

      public bool HasWzyAirState {
       get { return result.hasWzyAirState; }
      }
      public global::google.protobuf.UInt32Value WzyAirState {
        get { return result.WzyAirState; }
        set { SetWzyAirState(value); }
      }
      public Builder SetWzyAirState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasWzyAirState = true;
        result.wzyAirState_ = value;
        return this;
      }
      public Builder SetWzyAirState(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasWzyAirState = true;
        result.wzyAirState_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Field 10 merge: a stored non-default value is combined with value, not replaced.
      /// </summary>
      public Builder MergeWzyAirState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasWzyAirState &&
            result.wzyAirState_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.wzyAirState_ = global::google.protobuf.UInt32Value.CreateBuilder(result.wzyAirState_).MergeFrom(value).BuildPartial();
        } else {
          result.wzyAirState_ = value;
        }
        result.hasWzyAirState = true;
        return this;
      }
      public Builder ClearWzyAirState() {
        PrepareBuilder();
        result.hasWzyAirState = false;
        result.wzyAirState_ = null;
        return this;
      }

      public bool HasLowAirState {
       get { return result.hasLowAirState; }
      }
      public global::google.protobuf.UInt32Value LowAirState {
        get { return result.LowAirState; }
        set { SetLowAirState(value); }
      }
      public Builder SetLowAirState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLowAirState = true;
        result.lowAirState_ = value;
        return this;
      }
      public Builder SetLowAirState(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLowAirState = true;
        result.lowAirState_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Field 11 merge. Use SetLowAirState instead to discard the old value.
      /// </summary>
      public Builder MergeLowAirState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLowAirState &&
            result.lowAirState_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.lowAirState_ = global::google.protobuf.UInt32Value.CreateBuilder(result.lowAirState_).MergeFrom(value).BuildPartial();
        } else {
          result.lowAirState_ = value;
        }
        result.hasLowAirState = true;
        return this;
      }
      public Builder ClearLowAirState() {
        PrepareBuilder();
        result.hasLowAirState = false;
        result.lowAirState_ = null;
        return this;
      }

      public bool HasHighAirState {
       get { return result.hasHighAirState; }
      }
      public global::google.protobuf.UInt32Value HighAirState {
        get { return result.HighAirState; }
        set { SetHighAirState(value); }
      }
      public Builder SetHighAirState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasHighAirState = true;
        result.highAirState_ = value;
        return this;
      }
      public Builder SetHighAirState(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasHighAirState = true;
        result.highAirState_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Field 12 merge; null throws before any copy is made.
      /// </summary>
      public Builder MergeHighAirState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasHighAirState &&
            result.highAirState_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.highAirState_ = global::google.protobuf.UInt32Value.CreateBuilder(result.highAirState_).MergeFrom(value).BuildPartial();
        } else {
          result.highAirState_ = value;
        }
        result.hasHighAirState = true;
        return this;
      }
      public Builder ClearHighAirState() {
        PrepareBuilder();
        result.hasHighAirState = false;
        result.highAirState_ = null;
        return this;
      }

      public bool HasIsTrayTop {
       get { return result.hasIsTrayTop; }
      }
      public global::google.protobuf.UInt32Value IsTrayTop {
        get { return result.IsTrayTop; }
        set { SetIsTrayTop(value); }
      }
      public Builder SetIsTrayTop(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasIsTrayTop = true;
        result.isTrayTop_ = value;
        return this;
      }
      public Builder SetIsTrayTop(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasIsTrayTop = true;
        result.isTrayTop_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Field 13 merge; the parser does not call it and stores through the property instead.
      /// </summary>
      public Builder MergeIsTrayTop(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasIsTrayTop &&
            result.isTrayTop_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.isTrayTop_ = global::google.protobuf.UInt32Value.CreateBuilder(result.isTrayTop_).MergeFrom(value).BuildPartial();
        } else {
          result.isTrayTop_ = value;
        }
        result.hasIsTrayTop = true;
        return this;
      }
      public Builder ClearIsTrayTop() {
        PrepareBuilder();
        result.hasIsTrayTop = false;
        result.isTrayTop_ = null;
        return this;
      }

      public bool HasAutoState {
       get { return result.hasAutoState; }
      }
      public global::google.protobuf.UInt32Value AutoState {
        get { return result.AutoState; }
        set { SetAutoState(value); }
      }
      public Builder SetAutoState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAutoState = true;
        result.autoState_ = value;
        return this;
      }
      public Builder SetAutoState(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAutoState = true;
        result.autoState_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Field 14 merge; field 14 is the first entry of the sorted names.
      /// </summary>
      public Builder MergeAutoState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAutoState &&
            result.autoState_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.autoState_ = global::google.protobuf.UInt32Value.CreateBuilder(result.autoState_).MergeFrom(value).BuildPartial();
        } else {
          result.autoState_ = value;
        }
        result.hasAutoState = true;
        return this;
      }
      public Builder ClearAutoState() {
        PrepareBuilder();
        result.hasAutoState = false;
        result.autoState_ = null;
        return this;
      }

      public bool HasLightState {
       get { return result.hasLightState; }
      }
      public global::google.protobuf.UInt32Value LightState {
        get { return result.LightState; }
        set { SetLightState(value); }
      }
      public Builder SetLightState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLightState = true;
        result.lightState_ = value;
        return this;
      }
      public Builder SetLightState(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLightState = true;
        result.lightState_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Field 15 merge follows the same rule as the other wrappers.
      /// </summary>
      public Builder MergeLightState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLightState &&
            result.lightState_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.lightState_ = global::google.protobuf.UInt32Value.CreateBuilder(result.lightState_).MergeFrom(value).BuildPartial();
        } else {
          result.lightState_ = value;
        }
        result.hasLightState = true;
        return this;
      }
      public Builder ClearLightState() {
        PrepareBuilder();
        result.hasLightState = false;
        result.lightState_ = null;
        return this;
      }

      public bool HasSprayRequest {
       get { return result.hasSprayRequest; }
      }
      public global::google.protobuf.UInt32Value SprayRequest {
        get { return result.SprayRequest; }
        set { SetSprayRequest(value); }
      }
      public Builder SetSprayRequest(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSprayRequest = true;
        result.sprayRequest_ = value;
        return this;
      }
      public Builder SetSprayRequest(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSprayRequest = true;
        result.sprayRequest_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Field 16 merge, the last wrapper field; lists follow from field 17 on.
      /// </summary>
      public Builder MergeSprayRequest(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSprayRequest &&
            result.sprayRequest_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.sprayRequest_ = global::google.protobuf.UInt32Value.CreateBuilder(result.sprayRequest_).MergeFrom(value).BuildPartial();
        } else {
          result.sprayRequest_ = value;
        }
        result.hasSprayRequest = true;
        return this;
      }
      /// <summary>
      /// After clearing, HasSprayRequest is false and field 16 is left out of both WriteTo and the
      /// size sum.
      /// </summary>
      public Builder ClearSprayRequest() {
        PrepareBuilder();
        result.hasSprayRequest = false;
        result.sprayRequest_ = null;
        return this;
      }

      /// <summary>
      /// Live float list for field 17, reached after PrepareBuilder, so edits through it change the
      /// message being built.
      /// </summary>
      public pbc::IPopsicleList<float> NegAirValueList {
        get { return PrepareBuilder().negAirValue_; }
      }
      public int NegAirValueCount {
        get { return result.NegAirValueCount; }
      }
      public float GetNegAirValue(int index) {
        return result.GetNegAirValue(index);
      }
      /// <summary>
      /// Overwrites an existing element; the index must already be in range of the list.
      /// </summary>
      public Builder SetNegAirValue(int index, float value) {
        PrepareBuilder();
        result.negAirValue_[index] = value;
        return this;
      }
      public Builder AddNegAirValue(float value) {
        PrepareBuilder();
        result.negAirValue_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends all values in order; an empty sequence leaves the list unchanged.
      /// </summary>
      public Builder AddRangeNegAirValue(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.negAirValue_.Add(values);
        return this;
      }
      /// <summary>
      /// An emptied list drops field 17 from both WriteTo and CalcSerializedSize.
      /// </summary>
      public Builder ClearNegAirValue() {
        PrepareBuilder();
        result.negAirValue_.Clear();
        return this;
      }

      /// <summary>
      /// Live float list for field 18, under the same rules as NegAirValueList.
      /// </summary>
      public pbc::IPopsicleList<float> EnvTempList {
        get { return PrepareBuilder().envTemp_; }
      }
      public int EnvTempCount {
        get { return result.EnvTempCount; }
      }
      public float GetEnvTemp(int index) {
        return result.GetEnvTemp(index);
      }
      public Builder SetEnvTemp(int index, float value) {
        PrepareBuilder();
        result.envTemp_[index] = value;
        return this;
      }
      /// <summary>
      /// Each added float adds 6 bytes to the serialized size: 4 of data plus the two-byte tag 149.
      /// </summary>
      public Builder AddEnvTemp(float value) {
        PrepareBuilder();
        result.envTemp_.Add(value);
        return this;
      }
      public Builder AddRangeEnvTemp(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.envTemp_.Add(values);
        return this;
      }
      public Builder ClearEnvTemp() {
        PrepareBuilder();
        result.envTemp_.Clear();
        return this;
      }

      /// <summary>
      /// Live unsigned list for field 19, handed out after PrepareBuilder has made a private copy.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> OptionTypeList {
        get { return PrepareBuilder().optionType_; }
      }
      public int OptionTypeCount {
        get { return result.OptionTypeCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetOptionType(int index) {
        return result.GetOptionType(index);
      }
      /// <summary>
      /// Overwrites in place; the list's length does not change.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetOptionType(int index, uint value) {
        PrepareBuilder();
        result.optionType_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddOptionType(uint value) {
        PrepareBuilder();
        result.optionType_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeOptionType(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.optionType_.Add(values);
        return this;
      }
      public Builder ClearOptionType() {
        PrepareBuilder();
        result.optionType_.Clear();
        return this;
      }

      /// <summary>
      /// Live unsigned list for field 20, under the same copy-first rule.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> ErrCodeList {
        get { return PrepareBuilder().errCode_; }
      }
      public int ErrCodeCount {
        get { return result.ErrCodeCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetErrCode(int index) {
        return result.GetErrCode(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetErrCode(int index, uint value) {
        PrepareBuilder();
        result.errCode_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddErrCode(uint value) {
        PrepareBuilder();
        result.errCode_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeErrCode(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.errCode_.Add(values);
        return this;
      }
      /// <summary>
      /// Clearing empties field 20 only; the other lists and fields keep their contents.
      /// </summary>
      public Builder ClearErrCode() {
        PrepareBuilder();
        result.errCode_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
