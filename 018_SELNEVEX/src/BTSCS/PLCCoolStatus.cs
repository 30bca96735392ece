// Written in the style of the protobuf-csharp-port classes beside it (message PLCCoolStatus of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PLCCoolStatus : pb::GeneratedMessage<PLCCoolStatus, PLCCoolStatus.Builder>, global::SELNEVEX.ProtoInterface {
    private static readonly PLCCoolStatus defaultInstance = new PLCCoolStatus().MakeReadOnly();
    /// <summary>
    /// The names are in ordinal order for the binary search. Their tags line up by index and use
    /// wire type 5 (fixed 32-bit) for floats and type 0 (varint) for ints. TempIn is 2 &lt;&lt; 3 |
    /// 5 = 21, ComeFrom is 7 &lt;&lt; 3 | 0 = 56, and Temp's 69 is its single-value form.
    /// </summary>
    private static readonly string[] _pLCCoolStatusFieldNames = new string[] { "ComeFrom", "Press", "PressSet", "Status", "Temp", "TempIn", "TempOut1", "TempOut2" };
    private static readonly uint[] _pLCCoolStatusFieldTags = new uint[] { 56, 45, 53, 8, 69, 21, 29, 37 };
    public static PLCCoolStatus DefaultInstance {
      get { return defaultInstance; }
    }

    public override PLCCoolStatus DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PLCCoolStatus ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_PLCCoolStatus__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<PLCCoolStatus, PLCCoolStatus.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_PLCCoolStatus__FieldAccessorTable; }
    }

    /// <summary>
    /// Status and ComeFrom are int fields; TempIn, TempOut1, TempOut2, Press and PressSet are
    /// floats. Each holds a value plus a has-flag, so 0 and unset can be told apart.
    /// </summary>
    public const int StatusFieldNumber = 1;
    private bool hasStatus;
    private int status_;
    public bool HasStatus {
      get { return hasStatus; }
    }
    public int Status {
      get { return status_; }
    }

    public const int TempInFieldNumber = 2;
    private bool hasTempIn;
    private float tempIn_;
    public bool HasTempIn {
      get { return hasTempIn; }
    }
    public float TempIn {
      get { return tempIn_; }
    }

    public const int TempOut1FieldNumber = 3;
    private bool hasTempOut1;
    private float tempOut1_;
    public bool HasTempOut1 {
      get { return hasTempOut1; }
    }
    public float TempOut1 {
      get { return tempOut1_; }
    }

    public const int TempOut2FieldNumber = 4;
    private bool hasTempOut2;
    private float tempOut2_;
    public bool HasTempOut2 {
      get { return hasTempOut2; }
    }
    public float TempOut2 {
      get { return tempOut2_; }
    }

    public const int PressFieldNumber = 5;
    private bool hasPress;
    private float press_;
    public bool HasPress {
      get { return hasPress; }
    }
    public float Press {
      get { return press_; }
    }

    public const int PressSetFieldNumber = 6;
    private bool hasPressSet;
    private float pressSet_;
    public bool HasPressSet {
      get { return hasPressSet; }
    }
    public float PressSet {
      get { return pressSet_; }
    }

    public const int ComeFromFieldNumber = 7;
    private bool hasComeFrom;
    private int comeFrom_;
    public bool HasComeFrom {
      get { return hasComeFrom; }
    }
    public int ComeFrom {
      get { return comeFrom_; }
    }

    public const int TempFieldNumber = 8;
    /// <summary>
    /// Holds the repeated Temp readings. MakeReadOnly freezes the list; the message exposes it
    /// read-only, while the builder exposes it live.
    /// </summary>
    private pbc::PopsicleList<float> temp_ = new pbc::PopsicleList<float>();
    public scg::IList<float> TempList {
      get { return pbc::Lists.AsReadOnly(temp_); }
    }
    public int TempCount {
      get { return temp_.Count; }
    }
    /// <summary>
    /// The index must lie between 0 and TempCount - 1.
    /// </summary>
    public float GetTemp(int index) {
      return temp_[index];
    }

    /// <summary>
    /// Returns true without any check, so any mix of set and unset fields is accepted.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order. Their names come from sorted indexes: Status is
    /// index 3, TempIn 5, ComeFrom 0 and Temp 4. Temp is written one element at a time, with one
    /// tag each rather than packed, which matches the size computed below.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size memo first; the returned value is not used here.
      CalcSerializedSize();
      string[] field_names = _pLCCoolStatusFieldNames;
      if (hasStatus) {
        output.WriteInt32(1, field_names[3], Status);
      }
      if (hasTempIn) {
        output.WriteFloat(2, field_names[5], TempIn);
      }
      if (hasTempOut1) {
        output.WriteFloat(3, field_names[6], TempOut1);
      }
      if (hasTempOut2) {
        output.WriteFloat(4, field_names[7], TempOut2);
      }
      if (hasPress) {
        output.WriteFloat(5, field_names[1], Press);
      }
      if (hasPressSet) {
        output.WriteFloat(6, field_names[2], PressSet);
      }
      if (hasComeFrom) {
        output.WriteInt32(7, field_names[0], ComeFrom);
      }
      if (temp_.Count > 0) {
        output.WriteFloatArray(8, field_names[4], temp_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// The value -1 means not yet computed. The cache stays valid because a built message is never
    /// changed; builders copy it before any write.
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
    /// Each int field costs one tag byte plus its varint value, and each float field costs 1 + 4
    /// bytes. For example, Status = 2, TempIn set and three Temp values give (1 + 1) + (1 + 4) + (3
    /// × 4 + 3) = 22 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Status);
      }
      if (hasTempIn) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, TempIn);
      }
      if (hasTempOut1) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, TempOut1);
      }
      if (hasTempOut2) {
        size += pb::CodedOutputStream.ComputeFloatSize(4, TempOut2);
      }
      if (hasPress) {
        size += pb::CodedOutputStream.ComputeFloatSize(5, Press);
      }
      if (hasPressSet) {
        size += pb::CodedOutputStream.ComputeFloatSize(6, PressSet);
      }
      if (hasComeFrom) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, ComeFrom);
      }
      {
        int dataSize = 0;
        // Floats are always 4 bytes on the wire, so the size comes from the count alone, with no
        // loop over values.
        dataSize = 4 * temp_.Count;
        size += dataSize;
        // Adds one tag byte per element because Temp is written unpacked. This line and WriteTo
        // must agree on the encoding, or the memoized size will be wrong.
        size += 1 * temp_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload runs a fresh builder over the input and calls BuildParsed. The
    /// overloads without a registry use an empty one.
    /// </summary>
    public static PLCCoolStatus ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static PLCCoolStatus ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PLCCoolStatus ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static PLCCoolStatus ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PLCCoolStatus ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static PLCCoolStatus ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static PLCCoolStatus ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static PLCCoolStatus ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Expects a varint length prefix, so several messages can sit one after another in one stream.
    /// </summary>
    public static PLCCoolStatus ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static PLCCoolStatus ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the Temp list so a built message cannot change through it. BuildPartial calls this
    /// before returning result.
    /// </summary>
    private PLCCoolStatus MakeReadOnly() {
      temp_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PLCCoolStatus prototype) {
      return new Builder(prototype);
    }

    private PLCCoolStatus() { }
    /// <summary>
    /// Touching Protoc.Descriptor runs the Protoc type initializer, which prepares the descriptor
    /// and accessor table returned above.
    /// </summary>
    static PLCCoolStatus() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<PLCCoolStatus, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out sharing the default instance; the first change makes a private copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(PLCCoolStatus cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be seen by others: the default instance, a prototype, or a message
      /// already returned by BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;
      private PLCCoolStatus result;

      /// <summary>
      /// Swaps a shared result for a new instance and merges the old values into it. The new
      /// instance has its own Temp list. The flag is cleared first because MergeFrom calls back
      /// into PrepareBuilder.
      /// </summary>
      private PLCCoolStatus PrepareBuilder() {
        if (resultIsReadOnly) {
          PLCCoolStatus original = result;
          result = new PLCCoolStatus();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override PLCCoolStatus MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to the shared default instance without allocating anything.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared; a private one is copied so the two builders do not
      /// affect each other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return PLCCoolStatus.Descriptor; }
      }

      public override PLCCoolStatus DefaultInstanceForType {
        get { return PLCCoolStatus.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the Temp list and flags the result as shared, so the returned message stays fixed
      /// while the builder copies on its next change.
      /// </summary>
      public override PLCCoolStatus BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PLCCoolStatus) {
          return MergeFrom((PLCCoolStatus) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Set scalar fields on other overwrite the values here, and unset ones are left alone; Temp
      /// values are appended. For example, if this has Press 1.5 and Temp [20] and other has Press
      /// 2.0 and Temp [21, 22], the result has Press 2.0 and Temp [20, 21, 22].
      /// </summary>
      public override Builder MergeFrom(PLCCoolStatus other) {
        if (other == PLCCoolStatus.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasStatus) {
          Status = other.Status;
        }
        if (other.HasTempIn) {
          TempIn = other.TempIn;
        }
        if (other.HasTempOut1) {
          TempOut1 = other.TempOut1;
        }
        if (other.HasTempOut2) {
          TempOut2 = other.TempOut2;
        }
        if (other.HasPress) {
          Press = other.Press;
        }
        if (other.HasPressSet) {
          PressSet = other.PressSet;
        }
        if (other.HasComeFrom) {
          ComeFrom = other.ComeFrom;
        }
        if (other.temp_.Count != 0) {
          result.temp_.Add(other.temp_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends. A repeated scalar tag keeps its last value, while Temp
      /// values accumulate.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A field given by name with tag 0 is mapped through the sorted name array to its tag.
          // Unmatched names are stored as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_pLCCoolStatusFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _pLCCoolStatusFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A tag of 0 without a name is rejected as invalid.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag stops parsing of a message read as a group; the caller reads what
              // follows.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unknown tags are collected rather than dropped, so WriteTo can emit them again.
              // The builder starts from the existing unknown fields.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadInt32 stores the value through the reference and returns whether one was read,
              // which sets the has-flag.
              result.hasStatus = input.ReadInt32(ref result.status_);
              break;
            }
            case 21: {
              // ReadFloat reads four little-endian bytes as an IEEE single-precision value.
              result.hasTempIn = input.ReadFloat(ref result.tempIn_);
              break;
            }
            case 29: {
              result.hasTempOut1 = input.ReadFloat(ref result.tempOut1_);
              break;
            }
            case 37: {
              result.hasTempOut2 = input.ReadFloat(ref result.tempOut2_);
              break;
            }
            case 45: {
              result.hasPress = input.ReadFloat(ref result.press_);
              break;
            }
            case 53: {
              result.hasPressSet = input.ReadFloat(ref result.pressSet_);
              break;
            }
            case 56: {
              result.hasComeFrom = input.ReadInt32(ref result.comeFrom_);
              break;
            }
            // Temp is accepted in two forms. Tag 69 carries one float per tag. Tag 66 is 8 << 3 |
            // 2, a packed run: a length prefix followed by several 4-byte floats. Both append to
            // temp_, so one stream may mix the two forms.
            case 69:
            case 66: {
              input.ReadFloatArray(tag, field_name, result.temp_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasStatus {
        get { return result.hasStatus; }
      }
      public int Status {
        get { return result.Status; }
        set { SetStatus(value); }
      }
      /// <summary>
      /// Sets the value and its has-flag together; any int, including 0, is then written out.
      /// </summary>
      public Builder SetStatus(int value) {
        PrepareBuilder();
        result.hasStatus = true;
        result.status_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to 0 and clears the flag, so Status is omitted from the output and
      /// skipped when merged.
      /// </summary>
      public Builder ClearStatus() {
        PrepareBuilder();
        result.hasStatus = false;
        result.status_ = 0;
        return this;
      }

      public bool HasTempIn {
        get { return result.hasTempIn; }
      }
      public float TempIn {
        get { return result.TempIn; }
        set { SetTempIn(value); }
      }
      /// <summary>
      /// Any float is stored as given, including NaN, and the has-flag is set.
      /// </summary>
      public Builder SetTempIn(float value) {
        PrepareBuilder();
        result.hasTempIn = true;
        result.tempIn_ = value;
        return this;
      }
      /// <summary>
      /// Resets TempIn to 0 and clears its flag. The float setters and clear methods below work the
      /// same way for TempOut1, TempOut2, Press and PressSet.
      /// </summary>
      public Builder ClearTempIn() {
        PrepareBuilder();
        result.hasTempIn = false;
        result.tempIn_ = 0F;
        return this;
      }

      public bool HasTempOut1 {
        get { return result.hasTempOut1; }
      }
      public float TempOut1 {
        get { return result.TempOut1; }
        set { SetTempOut1(value); }
      }
      public Builder SetTempOut1(float value) {
        PrepareBuilder();
        result.hasTempOut1 = true;
        result.tempOut1_ = value;
        return this;
      }
      public Builder ClearTempOut1() {
        PrepareBuilder();
        result.hasTempOut1 = false;
        result.tempOut1_ = 0F;
        return this;
      }

      public bool HasTempOut2 {
        get { return result.hasTempOut2; }
      }
      public float TempOut2 {
        get { return result.TempOut2; }
        set { SetTempOut2(value); }
      }
      public Builder SetTempOut2(float value) {
        PrepareBuilder();
        result.hasTempOut2 = true;
        result.tempOut2_ = value;
        return this;
      }
      public Builder ClearTempOut2() {
        PrepareBuilder();
        result.hasTempOut2 = false;
        result.tempOut2_ = 0F;
        return this;
      }

      public bool HasPress {
        get { return result.hasPress; }
      }
      public float Press {
        get { return result.Press; }
        set { SetPress(value); }
      }
      public Builder SetPress(float value) {
        PrepareBuilder();
        result.hasPress = true;
        result.press_ = value;
        return this;
      }
      public Builder ClearPress() {
        PrepareBuilder();
        result.hasPress = false;
        result.press_ = 0F;
        return this;
      }

      public bool HasPressSet {
        get { return result.hasPressSet; }
      }
      public float PressSet {
        get { return result.PressSet; }
        set { SetPressSet(value); }
      }
      public Builder SetPressSet(float value) {
        PrepareBuilder();
        result.hasPressSet = true;
        result.pressSet_ = value;
        return this;
      }
      public Builder ClearPressSet() {
        PrepareBuilder();
        result.hasPressSet = false;
        result.pressSet_ = 0F;
        return this;
      }

      public bool HasComeFrom {
        get { return result.hasComeFrom; }
      }
      public int ComeFrom {
        get { return result.ComeFrom; }
        set { SetComeFrom(value); }
      }
      /// <summary>
      /// Sets ComeFrom and its has-flag; a 0 set here still counts as present.
      /// </summary>
      public Builder SetComeFrom(int value) {
        PrepareBuilder();
        result.hasComeFrom = true;
        result.comeFrom_ = value;
        return this;
      }
      public Builder ClearComeFrom() {
        PrepareBuilder();
        result.hasComeFrom = false;
        result.comeFrom_ = 0;
        return this;
      }

      /// <summary>
      /// Returns the builder's own live list, after first making it private. Adding or removing
      /// through it changes this builder directly.
      /// </summary>
      public pbc::IPopsicleList<float> TempList {
        get { return PrepareBuilder().temp_; }
      }
      public int TempCount {
        get { return result.TempCount; }
      }
      public float GetTemp(int index) {
        return result.GetTemp(index);
      }
      /// <summary>
      /// Replaces an existing reading, so the index must be less than TempCount.
      /// </summary>
      public Builder SetTemp(int index, float value) {
        PrepareBuilder();
        result.temp_[index] = value;
        return this;
      }
      /// <summary>
      /// Appends one reading to the end of the list.
      /// </summary>
      public Builder AddTemp(float value) {
        PrepareBuilder();
        result.temp_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends all values in enumeration order after the readings already present.
      /// </summary>
      public Builder AddRangeTemp(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.temp_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's private list; messages built earlier keep their readings.
      /// </summary>
      public Builder ClearTemp() {
        PrepareBuilder();
        result.temp_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
