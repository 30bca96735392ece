// Written in the style of the protobuf-csharp-port classes beside it (message TProtoPlcStatus_N2 of PlcStatusInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoPlcStatus_N2 : pb::GeneratedMessage<TProtoPlcStatus_N2, TProtoPlcStatus_N2.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message that every new or cleared Builder starts from. MakeReadOnly freezes its
    /// Value list, so builders must copy it before changing anything. MergeFrom also compares
    /// against this instance by reference to skip work.
    /// </summary>
    private static readonly TProtoPlcStatus_N2 defaultInstance = new TProtoPlcStatus_N2().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sort order because MergeFrom looks them up with Array.BinarySearch
    /// using StringComparer.Ordinal. "WZY" sorts after "Value" because 'W' (87) comes after 'V'
    /// (86). Adding a field means inserting its name at its sorted position and its tag at the same
    /// index in the array below.
    /// </summary>
    private static readonly string[] _tProtoPlcStatus_N2FieldNames = new string[] { "ComStatus", "CylinderIn", "CylinderOut", "DoorState", "HasTray", "HighAir", "LowAir", "PressState", "SmokeWarm", "TrayIn", "Value", "WZY" };
    /// <summary>
    /// Each tag sits at the same index as its name in the array above. A tag is the field number
    /// times 8 plus the wire type. TrayIn is field 1 and a varint, so 1*8+0 = 8. Value is field 12
    /// and length-delimited, so 12*8+2 = 98.
    /// </summary>
    private static readonly uint[] _tProtoPlcStatus_N2FieldTags = new uint[] { 88, 16, 24, 72, 80, 48, 56, 64, 32, 8, 98, 40 };
    public static TProtoPlcStatus_N2 DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoPlcStatus_N2 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoPlcStatus_N2 ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // Reflection metadata lives in PlcStatusInfo, and the static constructor below makes sure
      // that class is initialised before this getter runs.
      get { return global::SELNEVEX.PlcStatusInfo.internal__static_SELNEVEX_TProtoPlcStatus_N2__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoPlcStatus_N2, TProtoPlcStatus_N2.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.PlcStatusInfo.internal__static_SELNEVEX_TProtoPlcStatus_N2__FieldAccessorTable; }
    }

    public const int TrayInFieldNumber = 1;
    /// <summary>
    /// Each scalar field keeps a separate presence flag. A value explicitly set to 0 is still
    /// written, while an unset field is skipped by WriteTo and CalcSerializedSize.
    /// </summary>
    private bool hasTrayIn;
    private uint trayIn_;
    public bool HasTrayIn {
      get { return hasTrayIn; }
    }
    [global::System.CLSCompliant(false)]
    public uint TrayIn {
      get { return trayIn_; }
    }

    public const int CylinderInFieldNumber = 2;
    private bool hasCylinderIn;
    private uint cylinderIn_;
    public bool HasCylinderIn {
      get { return hasCylinderIn; }
    }
    [global::System.CLSCompliant(false)]
    public uint CylinderIn {
      get { return cylinderIn_; }
    }

    public const int CylinderOutFieldNumber = 3;
    private bool hasCylinderOut;
    private uint cylinderOut_;
    public bool HasCylinderOut {
      get { return hasCylinderOut; }
    }
    [global::System.CLSCompliant(false)]
    public uint CylinderOut {
      get { return cylinderOut_; }
    }

    public const int SmokeWarmFieldNumber = 4;
    private bool hasSmokeWarm;
    private uint smokeWarm_;
    public bool HasSmokeWarm {
      get { return hasSmokeWarm; }
    }
    [global::System.CLSCompliant(false)]
    public uint SmokeWarm {
      get { return smokeWarm_; }
    }

    /// <summary>
    /// WZY is field 5, so its varint tag is 5*8 = 40. That tag is the case handled in MergeFrom's
    /// switch.
    /// </summary>
    public const int WZYFieldNumber = 5;
    private bool hasWZY;
    private uint wZY_;
    public bool HasWZY {
      get { return hasWZY; }
    }
    [global::System.CLSCompliant(false)]
    public uint WZY {
      get { return wZY_; }
    }

    public const int HighAirFieldNumber = 6;
    private bool hasHighAir;
    private uint highAir_;
    public bool HasHighAir {
      get { return hasHighAir; }
    }
    [global::System.CLSCompliant(false)]
    public uint HighAir {
      get { return highAir_; }
    }

    public const int LowAirFieldNumber = 7;
    private bool hasLowAir;
    private uint lowAir_;
    public bool HasLowAir {
      get { return hasLowAir; }
    }
    [global::System.CLSCompliant(false)]
    public uint LowAir {
      get { return lowAir_; }
    }

    public const int PressStateFieldNumber = 8;
    private bool hasPressState;
    private uint pressState_;
    public bool HasPressState {
      get { return hasPressState; }
    }
    [global::System.CLSCompliant(false)]
    public uint PressState {
      get { return pressState_; }
    }

    public const int DoorStateFieldNumber = 9;
    private bool hasDoorState;
    private uint doorState_;
    public bool HasDoorState {
      get { return hasDoorState; }
    }
    [global::System.CLSCompliant(false)]
    public uint DoorState {
      get { return doorState_; }
    }

    public const int HasTrayFieldNumber = 10;
    private bool hasHasTray;
    private uint hasTray_;
    public bool HasHasTray {
      get { return hasHasTray; }
    }
    [global::System.CLSCompliant(false)]
    public uint HasTray {
      get { return hasTray_; }
    }

    /// <summary>
    /// ComStatus is field 11, so its tag is 11*8 = 88. That is the first entry of the tags array
    /// because "ComStatus" sorts first by name.
    /// </summary>
    public const int ComStatusFieldNumber = 11;
    private bool hasComStatus;
    private uint comStatus_;
    public bool HasComStatus {
      get { return hasComStatus; }
    }
    [global::System.CLSCompliant(false)]
    public uint ComStatus {
      get { return comStatus_; }
    }

    public const int ValueFieldNumber = 12;
    /// <summary>
    /// Repeated field backed by a PopsicleList. Builders can add to it freely until MakeReadOnly
    /// freezes it, after which the message's list can no longer change.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TProtoPlcN2Value> value_ = new pbc::PopsicleList<global::SELNEVEX.TProtoPlcN2Value>();
    public scg::IList<global::SELNEVEX.TProtoPlcN2Value> ValueList {
      get { return value_; }
    }
    public int ValueCount {
      get { return value_.Count; }
    }
    public global::SELNEVEX.TProtoPlcN2Value GetValue(int index) {
      return value_[index];
    }

    /// <summary>
    /// Returns true without checking any field, so Build and BuildParsed never reject a message for
    /// missing values.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // The return value is discarded. The call only fills memoizedSerializedSize, so later
      // SerializedSize reads on this instance come from the cache.
      CalcSerializedSize();
      // The index into this array is the name's sorted position, not the field number. For
      // example, field_names[9] is "TrayIn" even though TrayIn is field 1.
      string[] field_names = _tProtoPlcStatus_N2FieldNames;
      // Fields are emitted in ascending field-number order, 1 through 12, each only when its
      // presence flag is set.
      if (hasTrayIn) {
        output.WriteUInt32(1, field_names[9], TrayIn);
      }
      if (hasCylinderIn) {
        output.WriteUInt32(2, field_names[1], CylinderIn);
      }
      if (hasCylinderOut) {
        output.WriteUInt32(3, field_names[2], CylinderOut);
      }
      if (hasSmokeWarm) {
        output.WriteUInt32(4, field_names[8], SmokeWarm);
      }
      if (hasWZY) {
        output.WriteUInt32(5, field_names[11], WZY);
      }
      if (hasHighAir) {
        output.WriteUInt32(6, field_names[5], HighAir);
      }
      if (hasLowAir) {
        output.WriteUInt32(7, field_names[6], LowAir);
      }
      if (hasPressState) {
        output.WriteUInt32(8, field_names[7], PressState);
      }
      if (hasDoorState) {
        output.WriteUInt32(9, field_names[3], DoorState);
      }
      if (hasHasTray) {
        output.WriteUInt32(10, field_names[4], HasTray);
      }
      if (hasComStatus) {
        output.WriteUInt32(11, field_names[0], ComStatus);
      }
      // An empty Value list writes nothing. Each element is written as its own length-delimited
      // record with tag 98.
      if (value_.Count > 0) {
        output.WriteMessageArray(12, field_names[10], value_);
      }
      // Fields read during parsing that matched no known tag or name are re-emitted after the
      // known ones, so they survive a parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. Once computed, the value is stored and never
    /// reset.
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
    /// Sums the encoded size of every present field. For TrayIn = 5, ComputeUInt32Size gives 1 byte
    /// of tag plus 1 byte of varint, totalling 2. For TrayIn = 300, the varint needs 2 bytes, so
    /// the total is 3.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasTrayIn) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, TrayIn);
      }
      if (hasCylinderIn) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, CylinderIn);
      }
      if (hasCylinderOut) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, CylinderOut);
      }
      if (hasSmokeWarm) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, SmokeWarm);
      }
      if (hasWZY) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, WZY);
      }
      if (hasHighAir) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, HighAir);
      }
      if (hasLowAir) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, LowAir);
      }
      if (hasPressState) {
        size += pb::CodedOutputStream.ComputeUInt32Size(8, PressState);
      }
      if (hasDoorState) {
        size += pb::CodedOutputStream.ComputeUInt32Size(9, DoorState);
      }
      if (hasHasTray) {
        size += pb::CodedOutputStream.ComputeUInt32Size(10, HasTray);
      }
      if (hasComStatus) {
        size += pb::CodedOutputStream.ComputeUInt32Size(11, ComStatus);
      }
      // Each element costs its tag, a length prefix and its own serialized size. The list is
      // walked even when empty, which then adds nothing.
      foreach (global::SELNEVEX.TProtoPlcN2Value element in ValueList) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, element);
      }
      // Unknown fields are counted too, matching what WriteTo emits after the known fields.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload runs the same path: a fresh Builder, a MergeFrom over the input,
    /// then BuildParsed to freeze and return the result.
    /// </summary>
    public static TProtoPlcStatus_N2 ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoPlcStatus_N2 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoPlcStatus_N2 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoPlcStatus_N2 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoPlcStatus_N2 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoPlcStatus_N2 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoPlcStatus_N2 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoPlcStatus_N2 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads one message preceded by its length, so several messages can be read back to back from
    /// a single stream.
    /// </summary>
    public static TProtoPlcStatus_N2 ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoPlcStatus_N2 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Only the Value list needs freezing, because the scalar fields have no setters on the message
    /// itself and can only be changed through a Builder.
    /// </summary>
    private TProtoPlcStatus_N2 MakeReadOnly() {
      value_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoPlcStatus_N2 prototype) {
      return new Builder(prototype);
    }

    private TProtoPlcStatus_N2() { }
    /// <summary>
    /// The comparison result is thrown away. Touching PlcStatusInfo.Descriptor forces that class's
    /// static initialisation before Descriptor or InternalFieldAccessors are read.
    /// </summary>
    static TProtoPlcStatus_N2() {
      object.ReferenceEquals(global::SELNEVEX.PlcStatusInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoPlcStatus_N2, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// The builder starts pointing at the shared default instance and marks it read-only, so no
      /// copy is made until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoPlcStatus_N2 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with DefaultInstance, a prototype or an already built
      /// message. In that state, result must be copied before it is mutated.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoPlcStatus_N2 result;

      /// <summary>
      /// Copy-on-write step that every mutating Builder method calls first. If the current result
      /// is shared, it makes a new message and copies the set fields, list entries and unknown
      /// fields into it through MergeFrom.
      /// </summary>
      private TProtoPlcStatus_N2 PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoPlcStatus_N2 original = result;
          result = new TProtoPlcStatus_N2();
          resultIsReadOnly = false;
          // When original is DefaultInstance, MergeFrom returns at once, so starting from an empty
          // builder copies nothing.
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoPlcStatus_N2 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Repoints to the shared default rather than clearing fields one by one. Any message already
      /// built from this builder is left untouched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared between the two builders, since either one copies before
      /// writing. A mutable result is copied so that the two builders never change the same
      /// instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoPlcStatus_N2.Descriptor; }
      }

      public override TProtoPlcStatus_N2 DefaultInstanceForType {
        get { return TProtoPlcStatus_N2.DefaultInstance; }
      }

      /// <summary>
      /// After handing out result, the builder flags it read-only, so its next change copies it and
      /// the returned message stays fixed. Calling this twice with no changes in between returns
      /// the same instance.
      /// </summary>
      public override TProtoPlcStatus_N2 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go through the base class's general merge rather than the typed
      /// field-by-field copy below.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoPlcStatus_N2) {
          return MergeFrom((TProtoPlcStatus_N2) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoPlcStatus_N2 other) {
        // Reference check only: merging the shared empty instance changes nothing.
        if (other == TProtoPlcStatus_N2.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields present in other overwrite this builder; absent ones keep their current
        // values. If the builder has TrayIn = 3 and other has only CylinderIn = 7, the result has
        // TrayIn 3 and CylinderIn 7.
        if (other.HasTrayIn) {
          TrayIn = other.TrayIn;
        }
        if (other.HasCylinderIn) {
          CylinderIn = other.CylinderIn;
        }
        if (other.HasCylinderOut) {
          CylinderOut = other.CylinderOut;
        }
        if (other.HasSmokeWarm) {
          SmokeWarm = other.SmokeWarm;
        }
        if (other.HasWZY) {
          WZY = other.WZY;
        }
        if (other.HasHighAir) {
          HighAir = other.HighAir;
        }
        if (other.HasLowAir) {
          LowAir = other.LowAir;
        }
        if (other.HasPressState) {
          PressState = other.PressState;
        }
        if (other.HasDoorState) {
          DoorState = other.DoorState;
        }
        if (other.HasHasTray) {
          HasTray = other.HasTray;
        }
        if (other.HasComStatus) {
          ComStatus = other.ComStatus;
        }
        // Value entries from other are appended after the existing ones, not substituted for them.
        if (other.value_.Count != 0) {
          result.value_.Add(other.value_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag returns false. Known tags fill result directly, and everything
      /// else goes into a lazily created unknown-field builder seeded with the current
      /// UnknownFields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from readers that report fields by name. The name is
          // resolved to its tag through the sorted name array, so "LowAir" at index 6 becomes tag
          // 56.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoPlcStatus_N2FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoPlcStatus_N2FieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // A name that is not in the array is kept as an unknown field, and the loop moves on
              // to the next tag.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name cannot identify any field and is rejected.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group. Unknown
              // fields gathered so far are stored before returning.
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
              // The presence flag takes ReadUInt32's return value. If the tag appears more than
              // once, the last value read is the one kept.
              result.hasTrayIn = input.ReadUInt32(ref result.trayIn_);
              break;
            }
            case 16: {
              result.hasCylinderIn = input.ReadUInt32(ref result.cylinderIn_);
              break;
            }
            case 24: {
              result.hasCylinderOut = input.ReadUInt32(ref result.cylinderOut_);
              break;
            }
            case 32: {
              result.hasSmokeWarm = input.ReadUInt32(ref result.smokeWarm_);
              break;
            }
            case 40: {
              result.hasWZY = input.ReadUInt32(ref result.wZY_);
              break;
            }
            case 48: {
              result.hasHighAir = input.ReadUInt32(ref result.highAir_);
              break;
            }
            case 56: {
              result.hasLowAir = input.ReadUInt32(ref result.lowAir_);
              break;
            }
            case 64: {
              result.hasPressState = input.ReadUInt32(ref result.pressState_);
              break;
            }
            case 72: {
              result.hasDoorState = input.ReadUInt32(ref result.doorState_);
              break;
            }
            case 80: {
              result.hasHasTray = input.ReadUInt32(ref result.hasTray_);
              break;
            }
            case 88: {
              result.hasComStatus = input.ReadUInt32(ref result.comStatus_);
              break;
            }
            case 98: {
              // Reads the Value element for this tag and appends it to result.value_, so repeated
              // occurrences add to the list.
              input.ReadMessageArray(tag, field_name, result.value_, global::SELNEVEX.TProtoPlcN2Value.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Unknown fields are assigned only if at least one was met, which leaves UnknownFields
        // untouched for fully known input.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads go straight to result without PrepareBuilder, so checking a field never triggers a
      /// copy.
      /// </summary>
      public bool HasTrayIn {
        get { return result.hasTrayIn; }
      }
      [global::System.CLSCompliant(false)]
      public uint TrayIn {
        get { return result.TrayIn; }
        set { SetTrayIn(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTrayIn(uint value) {
        PrepareBuilder();
        result.hasTrayIn = true;
        result.trayIn_ = value;
        return this;
      }
      /// <summary>
      /// Resetting the flag means WriteTo skips the field. Resetting the value means the getter
      /// returns 0 again.
      /// </summary>
      public Builder ClearTrayIn() {
        PrepareBuilder();
        result.hasTrayIn = false;
        result.trayIn_ = 0;
        return this;
      }

      public bool HasCylinderIn {
        get { return result.hasCylinderIn; }
      }
      [global::System.CLSCompliant(false)]
      public uint CylinderIn {
        get { return result.CylinderIn; }
        set { SetCylinderIn(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCylinderIn(uint value) {
        PrepareBuilder();
        result.hasCylinderIn = true;
        result.cylinderIn_ = value;
        return this;
      }
      public Builder ClearCylinderIn() {
        PrepareBuilder();
        result.hasCylinderIn = false;
        result.cylinderIn_ = 0;
        return this;
      }

      public bool HasCylinderOut {
        get { return result.hasCylinderOut; }
      }
      [global::System.CLSCompliant(false)]
      public uint CylinderOut {
        get { return result.CylinderOut; }
        set { SetCylinderOut(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCylinderOut(uint value) {
        PrepareBuilder();
        result.hasCylinderOut = true;
        result.cylinderOut_ = value;
        return this;
      }
      public Builder ClearCylinderOut() {
        PrepareBuilder();
        result.hasCylinderOut = false;
        result.cylinderOut_ = 0;
        return this;
      }

      public bool HasSmokeWarm {
        get { return result.hasSmokeWarm; }
      }
      [global::System.CLSCompliant(false)]
      public uint SmokeWarm {
        get { return result.SmokeWarm; }
        set { SetSmokeWarm(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSmokeWarm(uint value) {
        PrepareBuilder();
        result.hasSmokeWarm = true;
        result.smokeWarm_ = value;
        return this;
      }
      public Builder ClearSmokeWarm() {
        PrepareBuilder();
        result.hasSmokeWarm = false;
        result.smokeWarm_ = 0;
        return this;
      }

      public bool HasWZY {
        get { return result.hasWZY; }
      }
      [global::System.CLSCompliant(false)]
      public uint WZY {
        get { return result.WZY; }
        set { SetWZY(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetWZY(uint value) {
        PrepareBuilder();
        result.hasWZY = true;
        result.wZY_ = value;
        return this;
      }
      /// <summary>
      /// Same pattern as the other Clear methods: after copy-on-write, the flag and value go back
      /// to unset and 0, so field 5 is dropped from output.
      /// </summary>
      public Builder ClearWZY() {
        PrepareBuilder();
        result.hasWZY = false;
        result.wZY_ = 0;
        return this;
      }

      public bool HasHighAir {
        get { return result.hasHighAir; }
      }
      [global::System.CLSCompliant(false)]
      public uint HighAir {
        get { return result.HighAir; }
        set { SetHighAir(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetHighAir(uint value) {
        PrepareBuilder();
        result.hasHighAir = true;
        result.highAir_ = value;
        return this;
      }
      public Builder ClearHighAir() {
        PrepareBuilder();
        result.hasHighAir = false;
        result.highAir_ = 0;
        return this;
      }

      public bool HasLowAir {
        get { return result.hasLowAir; }
      }
      [global::System.CLSCompliant(false)]
      public uint LowAir {
        get { return result.LowAir; }
        set { SetLowAir(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetLowAir(uint value) {
        PrepareBuilder();
        result.hasLowAir = true;
        result.lowAir_ = value;
        return this;
      }
      public Builder ClearLowAir() {
        PrepareBuilder();
        result.hasLowAir = false;
        result.lowAir_ = 0;
        return this;
      }

      public bool HasPressState {
        get { return result.hasPressState; }
      }
      [global::System.CLSCompliant(false)]
      public uint PressState {
        get { return result.PressState; }
        set { SetPressState(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetPressState(uint value) {
        PrepareBuilder();
        result.hasPressState = true;
        result.pressState_ = value;
        return this;
      }
      public Builder ClearPressState() {
        PrepareBuilder();
        result.hasPressState = false;
        result.pressState_ = 0;
        return this;
      }

      public bool HasDoorState {
        get { return result.hasDoorState; }
      }
      [global::System.CLSCompliant(false)]
      public uint DoorState {
        get { return result.DoorState; }
        set { SetDoorState(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetDoorState(uint value) {
        PrepareBuilder();
        result.hasDoorState = true;
        result.doorState_ = value;
        return this;
      }
      public Builder ClearDoorState() {
        PrepareBuilder();
        result.hasDoorState = false;
        result.doorState_ = 0;
        return this;
      }

      public bool HasHasTray {
        get { return result.hasHasTray; }
      }
      [global::System.CLSCompliant(false)]
      public uint HasTray {
        get { return result.HasTray; }
        set { SetHasTray(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetHasTray(uint value) {
        PrepareBuilder();
        result.hasHasTray = true;
        result.hasTray_ = value;
        return this;
      }
      /// <summary>
      /// Clears the HasTray value itself. HasHasTray is its presence flag, which is why the two
      /// names differ by one prefix.
      /// </summary>
      public Builder ClearHasTray() {
        PrepareBuilder();
        result.hasHasTray = false;
        result.hasTray_ = 0;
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

      /// <summary>
      /// Unlike the scalar getters, this calls PrepareBuilder because the caller can change the
      /// returned list. Even reading through it triggers a copy of a shared result.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TProtoPlcN2Value> ValueList {
        get { return PrepareBuilder().value_; }
      }
      /// <summary>
      /// Count and indexed reads below go through result without copying.
      /// </summary>
      public int ValueCount {
        get { return result.ValueCount; }
      }
      public global::SELNEVEX.TProtoPlcN2Value GetValue(int index) {
        return result.GetValue(index);
      }
      /// <summary>
      /// Replaces an existing entry. A null value is rejected before any copy is made, and an index
      /// outside the list's range fails in the list itself.
      /// </summary>
      public Builder SetValue(int index, global::SELNEVEX.TProtoPlcN2Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.value_[index] = value;
        return this;
      }
      /// <summary>
      /// builderForValue is built at this moment. Later changes to that builder do not reach the
      /// stored entry.
      /// </summary>
      public Builder SetValue(int index, global::SELNEVEX.TProtoPlcN2Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.value_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddValue(global::SELNEVEX.TProtoPlcN2Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.value_.Add(value);
        return this;
      }
      public Builder AddValue(global::SELNEVEX.TProtoPlcN2Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.value_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends every item of values in order. Unlike the single-item methods, nothing here checks
      /// the argument for null before the copy-on-write step.
      /// </summary>
      public Builder AddRangeValue(scg::IEnumerable<global::SELNEVEX.TProtoPlcN2Value> values) {
        PrepareBuilder();
        result.value_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's own copy of the list. Messages built earlier keep their frozen
      /// lists.
      /// </summary>
      public Builder ClearValue() {
        PrepareBuilder();
        result.value_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
