// Written in the style of the protobuf-csharp-port classes beside it (message PlcStatus3PTItem of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PlcStatus3PTItem : pb::GeneratedMessage<PlcStatus3PTItem, PlcStatus3PTItem.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// The shared empty item that new builders start from. With no repeated field there is nothing
    /// to freeze.
    /// </summary>
    private static readonly PlcStatus3PTItem defaultInstance = new PlcStatus3PTItem().MakeReadOnly();
    /// <summary>
    /// The names are in ordinal sorted order for the parse loop's binary search, which is why
    /// EvnTempRight comes after EvnTemp8 and Press and Status come last. A new name must be
    /// inserted in sorted position, with its tag at the same index below.
    /// </summary>
    private static readonly string[] _plcStatus3PTItemFieldNames = new string[] { "CtrlType", "ErrCode", "EvnTemp", "EvnTemp3", "EvnTemp4", "EvnTemp5", "EvnTemp6", "EvnTemp7", "EvnTemp8", "EvnTempRight", "Press", "Status" };
    /// <summary>
    /// These tags run parallel to the names. The int fields use wire type 0 (Status 1&lt;&lt;3 = 8,
    /// CtrlType 16, ErrCode 24), and the float fields use wire type 5, fixed 32-bit: Press
    /// 4&lt;&lt;3|5 = 37, EvnTempRight 6&lt;&lt;3|5 = 53, EvnTemp8 12&lt;&lt;3|5 = 101.
    /// </summary>
    private static readonly uint[] _plcStatus3PTItemFieldTags = new uint[] { 16, 24, 45, 61, 69, 77, 85, 93, 101, 53, 37, 8 };
    public static PlcStatus3PTItem DefaultInstance {
      get { return defaultInstance; }
    }

    public override PlcStatus3PTItem DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PlcStatus3PTItem ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_PlcStatus3PTItem__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<PlcStatus3PTItem, PlcStatus3PTItem.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_PlcStatus3PTItem__FieldAccessorTable; }
    }

    public const int StatusFieldNumber = 1;
    /// <summary>
    /// A presence flag accompanies each of the twelve fields, so 0 and 0F can be sent as real
    /// readings. A field counts only when its flag is set, whatever its value.
    /// </summary>
    private bool hasStatus;
    private int status_;
    public bool HasStatus {
      get { return hasStatus; }
    }
    public int Status {
      get { return status_; }
    }

    public const int CtrlTypeFieldNumber = 2;
    private bool hasCtrlType;
    private int ctrlType_;
    public bool HasCtrlType {
      get { return hasCtrlType; }
    }
    public int CtrlType {
      get { return ctrlType_; }
    }

    public const int ErrCodeFieldNumber = 3;
    private bool hasErrCode;
    private int errCode_;
    public bool HasErrCode {
      get { return hasErrCode; }
    }
    public int ErrCode {
      get { return errCode_; }
    }

    public const int PressFieldNumber = 4;
    private bool hasPress;
    /// <summary>
    /// A float is carried as four raw bytes, so each present float field costs exactly five bytes
    /// with its one-byte tag, whatever its value.
    /// </summary>
    private float press_;
    public bool HasPress {
      get { return hasPress; }
    }
    public float Press {
      get { return press_; }
    }

    public const int EvnTempFieldNumber = 5;
    private bool hasEvnTemp;
    private float evnTemp_;
    public bool HasEvnTemp {
      get { return hasEvnTemp; }
    }
    public float EvnTemp {
      get { return evnTemp_; }
    }

    /// <summary>
    /// This is field 6, although its name sorts after EvnTemp8. Writing and parsing follow the
    /// field number, not the name.
    /// </summary>
    public const int EvnTempRightFieldNumber = 6;
    private bool hasEvnTempRight;
    private float evnTempRight_;
    public bool HasEvnTempRight {
      get { return hasEvnTempRight; }
    }
    public float EvnTempRight {
      get { return evnTempRight_; }
    }

    public const int EvnTemp3FieldNumber = 7;
    private bool hasEvnTemp3;
    private float evnTemp3_;
    public bool HasEvnTemp3 {
      get { return hasEvnTemp3; }
    }
    public float EvnTemp3 {
      get { return evnTemp3_; }
    }

    public const int EvnTemp4FieldNumber = 8;
    private bool hasEvnTemp4;
    private float evnTemp4_;
    public bool HasEvnTemp4 {
      get { return hasEvnTemp4; }
    }
    public float EvnTemp4 {
      get { return evnTemp4_; }
    }

    public const int EvnTemp5FieldNumber = 9;
    private bool hasEvnTemp5;
    private float evnTemp5_;
    public bool HasEvnTemp5 {
      get { return hasEvnTemp5; }
    }
    public float EvnTemp5 {
      get { return evnTemp5_; }
    }

    public const int EvnTemp6FieldNumber = 10;
    private bool hasEvnTemp6;
    private float evnTemp6_;
    public bool HasEvnTemp6 {
      get { return hasEvnTemp6; }
    }
    public float EvnTemp6 {
      get { return evnTemp6_; }
    }

    public const int EvnTemp7FieldNumber = 11;
    private bool hasEvnTemp7;
    private float evnTemp7_;
    public bool HasEvnTemp7 {
      get { return hasEvnTemp7; }
    }
    public float EvnTemp7 {
      get { return evnTemp7_; }
    }

    public const int EvnTemp8FieldNumber = 12;
    private bool hasEvnTemp8;
    private float evnTemp8_;
    public bool HasEvnTemp8 {
      get { return hasEvnTemp8; }
    }
    public float EvnTemp8 {
      get { return evnTemp8_; }
    }

    /// <summary>
    /// No field is required, so any mix of set and unset fields builds.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes present fields by ascending field number, 1 to 12. Because field_names holds the
    /// sorted names, each call picks that name's sorted index: Status is 11, Press is 10,
    /// EvnTempRight is 9.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Caches the total size first, so later SerializedSize reads skip the recomputation.
      CalcSerializedSize();
      string[] field_names = _plcStatus3PTItemFieldNames;
      if (hasStatus) {
        output.WriteInt32(1, field_names[11], Status);
      }
      if (hasCtrlType) {
        output.WriteInt32(2, field_names[0], CtrlType);
      }
      if (hasErrCode) {
        output.WriteInt32(3, field_names[1], ErrCode);
      }
      if (hasPress) {
        output.WriteFloat(4, field_names[10], Press);
      }
      if (hasEvnTemp) {
        output.WriteFloat(5, field_names[2], EvnTemp);
      }
      if (hasEvnTempRight) {
        output.WriteFloat(6, field_names[9], EvnTempRight);
      }
      if (hasEvnTemp3) {
        output.WriteFloat(7, field_names[3], EvnTemp3);
      }
      if (hasEvnTemp4) {
        output.WriteFloat(8, field_names[4], EvnTemp4);
      }
      if (hasEvnTemp5) {
        output.WriteFloat(9, field_names[5], EvnTemp5);
      }
      if (hasEvnTemp6) {
        output.WriteFloat(10, field_names[6], EvnTemp6);
      }
      if (hasEvnTemp7) {
        output.WriteFloat(11, field_names[7], EvnTemp7);
      }
      if (hasEvnTemp8) {
        output.WriteFloat(12, field_names[8], EvnTemp8);
      }
      // Fields read earlier but not declared here are written after the declared ones.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. Once set, the value is returned unchanged for the life of the
    /// instance.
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
    /// As a worked example, Status = 1, ErrCode = 300 and Press set gives 2 + (1 + 2) + 5 = 10
    /// bytes. Here 300 needs a two-byte varint, while each float is a fixed 1 + 4.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasStatus) {
        // A negative int takes ten value bytes, so Status = -1 costs 11.
        size += pb::CodedOutputStream.ComputeInt32Size(1, Status);
      }
      if (hasCtrlType) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, CtrlType);
      }
      if (hasErrCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, ErrCode);
      }
      if (hasPress) {
        // Float sizes do not depend on the value, so each present float field adds 5, and all nine
        // together add 45.
        size += pb::CodedOutputStream.ComputeFloatSize(4, Press);
      }
      if (hasEvnTemp) {
        size += pb::CodedOutputStream.ComputeFloatSize(5, EvnTemp);
      }
      if (hasEvnTempRight) {
        size += pb::CodedOutputStream.ComputeFloatSize(6, EvnTempRight);
      }
      if (hasEvnTemp3) {
        size += pb::CodedOutputStream.ComputeFloatSize(7, EvnTemp3);
      }
      if (hasEvnTemp4) {
        size += pb::CodedOutputStream.ComputeFloatSize(8, EvnTemp4);
      }
      if (hasEvnTemp5) {
        size += pb::CodedOutputStream.ComputeFloatSize(9, EvnTemp5);
      }
      if (hasEvnTemp6) {
        size += pb::CodedOutputStream.ComputeFloatSize(10, EvnTemp6);
      }
      if (hasEvnTemp7) {
        size += pb::CodedOutputStream.ComputeFloatSize(11, EvnTemp7);
      }
      if (hasEvnTemp8) {
        size += pb::CodedOutputStream.ComputeFloatSize(12, EvnTemp8);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each parse starts from a fresh builder and ends in BuildParsed, which returns the parsed
    /// read-only item.
    /// </summary>
    public static PlcStatus3PTItem ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static PlcStatus3PTItem ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PlcStatus3PTItem ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static PlcStatus3PTItem ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PlcStatus3PTItem ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static PlcStatus3PTItem ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static PlcStatus3PTItem ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static PlcStatus3PTItem ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length first and stops after that many bytes, which suits items written one
    /// after another with their lengths.
    /// </summary>
    public static PlcStatus3PTItem ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static PlcStatus3PTItem ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Nothing needs freezing, because the item has only scalar fields and the message exposes them
    /// through getters alone.
    /// </summary>
    private PlcStatus3PTItem MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PlcStatus3PTItem prototype) {
      return new Builder(prototype);
    }

    private PlcStatus3PTItem() { }
    /// <summary>
    /// Forces the static descriptor setup in Protoc before first use, so Descriptor and the
    /// accessor table are ready.
    /// </summary>
    static PlcStatus3PTItem() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<PlcStatus3PTItem, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts on the shared default, flagged read-only so that the first setter copies it.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom; the copy is made only when PrepareBuilder first runs.
      /// </summary>
      internal Builder(PlcStatus3PTItem cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Set while result may be referenced elsewhere. Every writer checks it through
      /// PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;
      private PlcStatus3PTItem result;

      /// <summary>
      /// Replaces a shared result with a private copy before any write. The flag goes false before
      /// MergeFrom(original) because each setter that MergeFrom calls runs PrepareBuilder again,
      /// and that call must return at once instead of copying once more.
      /// </summary>
      private PlcStatus3PTItem PrepareBuilder() {
        if (resultIsReadOnly) {
          PlcStatus3PTItem original = result;
          result = new PlcStatus3PTItem();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override PlcStatus3PTItem MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets by sharing the default again. The old result, possibly already handed out by
      /// BuildPartial, is left unchanged.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A private result still in progress is copied for the clone, while a shared one is simply
      /// shared.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return PlcStatus3PTItem.Descriptor; }
      }

      public override PlcStatus3PTItem DefaultInstanceForType {
        get { return PlcStatus3PTItem.DefaultInstance; }
      }

      /// <summary>
      /// Marks result as shared before returning it, so later edits through this builder land on a
      /// new copy and the returned item stays as built.
      /// </summary>
      public override PlcStatus3PTItem BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Items go through the typed merge below; any other message type is passed to the base class
      /// merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PlcStatus3PTItem) {
          return MergeFrom((PlcStatus3PTItem) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(PlcStatus3PTItem other) {
        // Merging the empty default changes nothing and avoids the copy.
        if (other == PlcStatus3PTItem.DefaultInstance) return this;
        PrepareBuilder();
        // Each present field of other overwrites this builder's value through the public setter,
        // which also sets the flag. Absent fields keep their existing values, so merging an item
        // holding only Press = 2.5 into one holding Status = 3 gives Status 3 and Press 2.5.
        if (other.HasStatus) {
          Status = other.Status;
        }
        if (other.HasCtrlType) {
          CtrlType = other.CtrlType;
        }
        if (other.HasErrCode) {
          ErrCode = other.ErrCode;
        }
        if (other.HasPress) {
          Press = other.Press;
        }
        if (other.HasEvnTemp) {
          EvnTemp = other.EvnTemp;
        }
        if (other.HasEvnTempRight) {
          EvnTempRight = other.EvnTempRight;
        }
        if (other.HasEvnTemp3) {
          EvnTemp3 = other.EvnTemp3;
        }
        if (other.HasEvnTemp4) {
          EvnTemp4 = other.EvnTemp4;
        }
        if (other.HasEvnTemp5) {
          EvnTemp5 = other.EvnTemp5;
        }
        if (other.HasEvnTemp6) {
          EvnTemp6 = other.EvnTemp6;
        }
        if (other.HasEvnTemp7) {
          EvnTemp7 = other.EvnTemp7;
        }
        if (other.HasEvnTemp8) {
          EvnTemp8 = other.EvnTemp8;
        }
        // The unknown fields of other are combined into this builder's own.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads until the input ends or an end-group tag arrives. A field repeated in the input
      /// keeps its last value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // For named input, "Press" is found at sorted index 10 and becomes tag 37, then is
          // handled like a numeric tag. An unknown name is stored as an unknown field, and the
          // loop moves on.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_plcStatus3PTItemFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _plcStatus3PTItemFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name is invalid and aborts the parse with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Stops at an end-group tag, leaving the rest of the input to the reader of the
              // enclosing group.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unrecognised tags are kept as unknown fields and written back by WriteTo. This
              // includes a declared field number sent with another wire type, such as field 4 as a
              // varint with tag 32, which matches no case below.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              result.hasStatus = input.ReadInt32(ref result.status_);
              break;
            }
            case 16: {
              result.hasCtrlType = input.ReadInt32(ref result.ctrlType_);
              break;
            }
            case 24: {
              result.hasErrCode = input.ReadInt32(ref result.errCode_);
              break;
            }
            // ReadFloat consumes the next four bytes as the value, and its return value becomes
            // the presence flag.
            case 37: {
              result.hasPress = input.ReadFloat(ref result.press_);
              break;
            }
            case 45: {
              result.hasEvnTemp = input.ReadFloat(ref result.evnTemp_);
              break;
            }
            case 53: {
              result.hasEvnTempRight = input.ReadFloat(ref result.evnTempRight_);
              break;
            }
            case 61: {
              result.hasEvnTemp3 = input.ReadFloat(ref result.evnTemp3_);
              break;
            }
            case 69: {
              result.hasEvnTemp4 = input.ReadFloat(ref result.evnTemp4_);
              break;
            }
            case 77: {
              result.hasEvnTemp5 = input.ReadFloat(ref result.evnTemp5_);
              break;
            }
            case 85: {
              result.hasEvnTemp6 = input.ReadFloat(ref result.evnTemp6_);
              break;
            }
            case 93: {
              result.hasEvnTemp7 = input.ReadFloat(ref result.evnTemp7_);
              break;
            }
            case 101: {
              result.hasEvnTemp8 = input.ReadFloat(ref result.evnTemp8_);
              break;
            }
          }
        }

        // The collected unknown fields replace UnknownFields only after the loop completes.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads the flag of result directly, so checking presence never triggers a copy.
      /// </summary>
      public bool HasStatus {
        get { return result.hasStatus; }
      }
      public int Status {
        get { return result.Status; }
        set { SetStatus(value); }
      }
      /// <summary>
      /// Every setter below follows one pattern: copy if shared, then set the value and the flag
      /// together. Each Clear method resets the value to 0 and the flag to false, so WriteTo and
      /// the size calculation skip the field.
      /// </summary>
      public Builder SetStatus(int value) {
        PrepareBuilder();
        result.hasStatus = true;
        result.status_ = value;
        return this;
      }
      public Builder ClearStatus() {
        PrepareBuilder();
        result.hasStatus = false;
        result.status_ = 0;
        return this;
      }

      public bool HasCtrlType {
        get { return result.hasCtrlType; }
      }
      public int CtrlType {
        get { return result.CtrlType; }
        set { SetCtrlType(value); }
      }
      public Builder SetCtrlType(int value) {
        PrepareBuilder();
        result.hasCtrlType = true;
        result.ctrlType_ = value;
        return this;
      }
      public Builder ClearCtrlType() {
        PrepareBuilder();
        result.hasCtrlType = false;
        result.ctrlType_ = 0;
        return this;
      }

      public bool HasErrCode {
        get { return result.hasErrCode; }
      }
      public int ErrCode {
        get { return result.ErrCode; }
        set { SetErrCode(value); }
      }
      public Builder SetErrCode(int value) {
        PrepareBuilder();
        result.hasErrCode = true;
        result.errCode_ = value;
        return this;
      }
      public Builder ClearErrCode() {
        PrepareBuilder();
        result.hasErrCode = false;
        result.errCode_ = 0;
        return this;
      }

      public bool HasPress {
        get { return result.hasPress; }
      }
      public float Press {
        get { return result.Press; }
        set { SetPress(value); }
      }
      /// <summary>
      /// Any float is stored as given, including negative values; no range is checked.
      /// </summary>
      public Builder SetPress(float value) {
        PrepareBuilder();
        result.hasPress = true;
        result.press_ = value;
        return this;
      }
      /// <summary>
      /// Clearing also zeroes the stored float, so Press reads 0 afterwards, the same as a field
      /// that was never set.
      /// </summary>
      public Builder ClearPress() {
        PrepareBuilder();
        result.hasPress = false;
        result.press_ = 0F;
        return this;
      }

      public bool HasEvnTemp {
        get { return result.hasEvnTemp; }
      }
      public float EvnTemp {
        get { return result.EvnTemp; }
        set { SetEvnTemp(value); }
      }
      public Builder SetEvnTemp(float value) {
        PrepareBuilder();
        result.hasEvnTemp = true;
        result.evnTemp_ = value;
        return this;
      }
      public Builder ClearEvnTemp() {
        PrepareBuilder();
        result.hasEvnTemp = false;
        result.evnTemp_ = 0F;
        return this;
      }

      public bool HasEvnTempRight {
        get { return result.hasEvnTempRight; }
      }
      public float EvnTempRight {
        get { return result.EvnTempRight; }
        set { SetEvnTempRight(value); }
      }
      /// <summary>
      /// Field 6 follows the same pattern, and once set it is written with tag 53.
      /// </summary>
      public Builder SetEvnTempRight(float value) {
        PrepareBuilder();
        result.hasEvnTempRight = true;
        result.evnTempRight_ = value;
        return this;
      }
      public Builder ClearEvnTempRight() {
        PrepareBuilder();
        result.hasEvnTempRight = false;
        result.evnTempRight_ = 0F;
        return this;
      }

      public bool HasEvnTemp3 {
        get { return result.hasEvnTemp3; }
      }
      public float EvnTemp3 {
        get { return result.EvnTemp3; }
        set { SetEvnTemp3(value); }
      }
      /// <summary>
      /// EvnTemp3 to EvnTemp8 are fields 7 to 12, with tags 61, 69, 77, 85, 93 and 101, rising by 8
      /// per field number.
      /// </summary>
      public Builder SetEvnTemp3(float value) {
        PrepareBuilder();
        result.hasEvnTemp3 = true;
        result.evnTemp3_ = value;
        return this;
      }
      public Builder ClearEvnTemp3() {
        PrepareBuilder();
        result.hasEvnTemp3 = false;
        result.evnTemp3_ = 0F;
        return this;
      }

      public bool HasEvnTemp4 {
        get { return result.hasEvnTemp4; }
      }
      public float EvnTemp4 {
        get { return result.EvnTemp4; }
        set { SetEvnTemp4(value); }
      }
      public Builder SetEvnTemp4(float value) {
        PrepareBuilder();
        result.hasEvnTemp4 = true;
        result.evnTemp4_ = value;
        return this;
      }
      public Builder ClearEvnTemp4() {
        PrepareBuilder();
        result.hasEvnTemp4 = false;
        result.evnTemp4_ = 0F;
        return this;
      }

      public bool HasEvnTemp5 {
        get { return result.hasEvnTemp5; }
      }
      public float EvnTemp5 {
        get { return result.EvnTemp5; }
        set { SetEvnTemp5(value); }
      }
      /// <summary>
      /// Setting field 9 also makes the item 5 bytes larger in CalcSerializedSize.
      /// </summary>
      public Builder SetEvnTemp5(float value) {
        PrepareBuilder();
        result.hasEvnTemp5 = true;
        result.evnTemp5_ = value;
        return this;
      }
      public Builder ClearEvnTemp5() {
        PrepareBuilder();
        result.hasEvnTemp5 = false;
        result.evnTemp5_ = 0F;
        return this;
      }

      public bool HasEvnTemp6 {
        get { return result.hasEvnTemp6; }
      }
      public float EvnTemp6 {
        get { return result.EvnTemp6; }
        set { SetEvnTemp6(value); }
      }
      public Builder SetEvnTemp6(float value) {
        PrepareBuilder();
        result.hasEvnTemp6 = true;
        result.evnTemp6_ = value;
        return this;
      }
      public Builder ClearEvnTemp6() {
        PrepareBuilder();
        result.hasEvnTemp6 = false;
        result.evnTemp6_ = 0F;
        return this;
      }

      public bool HasEvnTemp7 {
        get { return result.hasEvnTemp7; }
      }
      public float EvnTemp7 {
        get { return result.EvnTemp7; }
        set { SetEvnTemp7(value); }
      }
      /// <summary>
      /// Field 11 is set the same way and read back by the parse case for tag 93.
      /// </summary>
      public Builder SetEvnTemp7(float value) {
        PrepareBuilder();
        result.hasEvnTemp7 = true;
        result.evnTemp7_ = value;
        return this;
      }
      public Builder ClearEvnTemp7() {
        PrepareBuilder();
        result.hasEvnTemp7 = false;
        result.evnTemp7_ = 0F;
        return this;
      }

      public bool HasEvnTemp8 {
        get { return result.hasEvnTemp8; }
      }
      public float EvnTemp8 {
        get { return result.EvnTemp8; }
        set { SetEvnTemp8(value); }
      }
      public Builder SetEvnTemp8(float value) {
        PrepareBuilder();
        result.hasEvnTemp8 = true;
        result.evnTemp8_ = value;
        return this;
      }
      /// <summary>
      /// Clears field 12, the last one. Adding a field means adding a member block like these, a
      /// name and tag in the sorted tables, a parse case, and matching lines in WriteTo,
      /// CalcSerializedSize and MergeFrom.
      /// </summary>
      public Builder ClearEvnTemp8() {
        PrepareBuilder();
        result.hasEvnTemp8 = false;
        result.evnTemp8_ = 0F;
        return this;
      }

    }
  }

}

#endregion Designer generated code
