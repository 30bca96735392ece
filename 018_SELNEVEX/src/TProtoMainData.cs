// Written in the style of the protobuf-csharp-port classes beside it (message TProtoMainData of DevList.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoMainData : pb::GeneratedMessage<TProtoMainData, TProtoMainData.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message with every field unset. New builders start from it, `Clear` returns to
    /// it, and `MergeFrom` treats it as a no-op source, so its fields must never be written.
    /// </summary>
    private static readonly TProtoMainData defaultInstance = new TProtoMainData().MakeReadOnly();
    /// <summary>
    /// Field names in ordinal sort order, because `MergeFrom` finds a name with
    /// `Array.BinarySearch` and `StringComparer.Ordinal`. The array must stay index-aligned with
    /// `_tProtoMainDataFieldTags`. `WriteTo` picks names from it by index, so index 8 is "Voltage"
    /// and index 5 is "StatusSwitchNum".
    /// </summary>
    private static readonly string[] _tProtoMainDataFieldNames = new string[] { "ChgCap", "ChgEnergy", "Current", "DchgCap", "DchgEnergy", "StatusSwitchNum", "TotalCap", "TotalEng", "Voltage" };
    /// <summary>
    /// Wire tags parallel to the name array: each is (field number &lt;&lt; 3) | wire type. Voltage
    /// is field 1 as a 32-bit fixed float (type 5), so 1*8+5 = 13. ChgCap is field 3 as a 64-bit
    /// double (type 1), so 3*8+1 = 25. StatusSwitchNum is field 9 as a varint (type 0), so 72. A
    /// new field needs its name inserted in sorted position and its tag at the same index.
    /// </summary>
    private static readonly uint[] _tProtoMainDataFieldTags = new uint[] { 25, 41, 21, 33, 49, 72, 57, 65, 13 };
    public static TProtoMainData DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoMainData DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoMainData ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor is held by `DevList`, so reflection-based code sees this message through
    /// `DevList`'s file descriptor.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TProtoMainData__Descriptor; }
    }

    /// <summary>
    /// Accessor table from `DevList` that the base class uses for reflective get, set and merge by
    /// field descriptor.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<TProtoMainData, TProtoMainData.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TProtoMainData__FieldAccessorTable; }
    }

    /// <summary>
    /// Each field pairs a has-flag with a value. An unset field reads back as 0, so `HasVoltage` is
    /// the only way to tell an explicit 0 from an absent value.
    /// </summary>
    public const int VoltageFieldNumber = 1;
    /// <summary>
    /// The has-flags and values are assigned only by the nested `Builder`, which can reach these
    /// private fields.
    /// </summary>
    private bool hasVoltage;
    private float voltage_;
    public bool HasVoltage {
      get { return hasVoltage; }
    }
    public float Voltage {
      get { return voltage_; }
    }

    public const int CurrentFieldNumber = 2;
    private bool hasCurrent;
    private float current_;
    public bool HasCurrent {
      get { return hasCurrent; }
    }
    public float Current {
      get { return current_; }
    }

    public const int ChgCapFieldNumber = 3;
    private bool hasChgCap;
    private double chgCap_;
    public bool HasChgCap {
      get { return hasChgCap; }
    }
    public double ChgCap {
      get { return chgCap_; }
    }

    public const int DchgCapFieldNumber = 4;
    private bool hasDchgCap;
    private double dchgCap_;
    public bool HasDchgCap {
      get { return hasDchgCap; }
    }
    public double DchgCap {
      get { return dchgCap_; }
    }

    public const int ChgEnergyFieldNumber = 5;
    private bool hasChgEnergy;
    private double chgEnergy_;
    public bool HasChgEnergy {
      get { return hasChgEnergy; }
    }
    public double ChgEnergy {
      get { return chgEnergy_; }
    }

    public const int DchgEnergyFieldNumber = 6;
    private bool hasDchgEnergy;
    private double dchgEnergy_;
    public bool HasDchgEnergy {
      get { return hasDchgEnergy; }
    }
    public double DchgEnergy {
      get { return dchgEnergy_; }
    }

    public const int TotalCapFieldNumber = 7;
    private bool hasTotalCap;
    private double totalCap_;
    public bool HasTotalCap {
      get { return hasTotalCap; }
    }
    public double TotalCap {
      get { return totalCap_; }
    }

    public const int TotalEngFieldNumber = 8;
    private bool hasTotalEng;
    private double totalEng_;
    public bool HasTotalEng {
      get { return hasTotalEng; }
    }
    public double TotalEng {
      get { return totalEng_; }
    }

    /// <summary>
    /// The only integer field; it is encoded as a varint, so its encoded length grows with its
    /// value.
    /// </summary>
    public const int StatusSwitchNumFieldNumber = 9;
    private bool hasStatusSwitchNum;
    private uint statusSwitchNum_;
    public bool HasStatusSwitchNum {
      get { return hasStatusSwitchNum; }
    }
    [global::System.CLSCompliant(false)]
    public uint StatusSwitchNum {
      get { return statusSwitchNum_; }
    }

    /// <summary>
    /// Returns true without checking any has-flag, so a message with any subset of fields set,
    /// including none, counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields are written in ascending field-number order, and unset ones are skipped.
    /// `CalcSerializedSize` runs first so the size cache is already filled when writing starts.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoMainDataFieldNames;
      if (hasVoltage) {
        // `field_names[8]` is "Voltage". The name goes to writers that emit field names, while the
        // binary form uses field number 1.
        output.WriteFloat(1, field_names[8], Voltage);
      }
      if (hasCurrent) {
        output.WriteFloat(2, field_names[2], Current);
      }
      if (hasChgCap) {
        output.WriteDouble(3, field_names[0], ChgCap);
      }
      if (hasDchgCap) {
        output.WriteDouble(4, field_names[3], DchgCap);
      }
      if (hasChgEnergy) {
        output.WriteDouble(5, field_names[1], ChgEnergy);
      }
      if (hasDchgEnergy) {
        output.WriteDouble(6, field_names[4], DchgEnergy);
      }
      if (hasTotalCap) {
        output.WriteDouble(7, field_names[6], TotalCap);
      }
      if (hasTotalEng) {
        output.WriteDouble(8, field_names[7], TotalEng);
      }
      if (hasStatusSwitchNum) {
        output.WriteUInt32(9, field_names[5], StatusSwitchNum);
      }
      // Fields that were read but not recognised are written back after the known ones, so a
      // parse-then-write round trip keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size is not yet computed; any real size is 0 or more.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Returns the cached size when present and otherwise computes and caches it, so repeated calls
    /// cost one calculation.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Sums the encoded size of each set field plus the unknown fields, then caches the total. Each
    /// float costs 5 bytes (1 tag byte plus 4) and each double 9 (1 plus 8). With every field set
    /// and StatusSwitchNum 300, whose varint takes 2 bytes (3 with its tag), the total is 5*2 + 9*6
    /// + 3 = 67 before unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      // A repeat call returns the cached value at once. It is the same check `SerializedSize`
      // makes, so `WriteTo` can call this method directly.
      if (size != -1) return size;

      size = 0;
      if (hasVoltage) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, Voltage);
      }
      if (hasCurrent) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, Current);
      }
      if (hasChgCap) {
        size += pb::CodedOutputStream.ComputeDoubleSize(3, ChgCap);
      }
      if (hasDchgCap) {
        size += pb::CodedOutputStream.ComputeDoubleSize(4, DchgCap);
      }
      if (hasChgEnergy) {
        size += pb::CodedOutputStream.ComputeDoubleSize(5, ChgEnergy);
      }
      if (hasDchgEnergy) {
        size += pb::CodedOutputStream.ComputeDoubleSize(6, DchgEnergy);
      }
      if (hasTotalCap) {
        size += pb::CodedOutputStream.ComputeDoubleSize(7, TotalCap);
      }
      if (hasTotalEng) {
        size += pb::CodedOutputStream.ComputeDoubleSize(8, TotalEng);
      }
      if (hasStatusSwitchNum) {
        // The tag 72 is one byte, and the value takes 1 to 5 varint bytes: 0 to 127 takes 1 byte,
        // 300 takes 2.
        size += pb::CodedOutputStream.ComputeUInt32Size(9, StatusSwitchNum);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each `ParseFrom` overload creates an empty builder, merges the input into it and freezes it
    /// with `BuildParsed`. The overloads differ only in input type and in whether an extension
    /// registry is passed.
    /// </summary>
    public static TProtoMainData ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoMainData ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoMainData ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoMainData ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoMainData ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoMainData ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoMainData ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoMainData ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes, so several messages can be
    /// read one after another from one stream.
    /// </summary>
    public static TProtoMainData ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoMainData ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged. Read-only status is kept by the builder's
    /// `resultIsReadOnly` flag, not by this object.
    /// </summary>
    private TProtoMainData MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance and copies it only when first changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoMainData prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from the static default and from `Builder.PrepareBuilder`.
    /// </summary>
    private TProtoMainData() { }
    static TProtoMainData() {
      // The comparison's result is discarded. Reading `DevList.Descriptor` forces `DevList`'s
      // static initialisation to run before this type's members are used.
      object.ReferenceEquals(global::SELNEVEX.DevList.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoMainData, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// The builder starts out pointing at the shared default instance and allocates its own
      /// message only when first changed (copy-on-write).
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoMainData cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When true, `result` may be shared with other builders or with callers, so it must be
      /// copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoMainData result;

      /// <summary>
      /// Every mutating member calls this first. When `result` is shared, it builds a fresh message
      /// and copies the old field values into it, then returns the writable instance.
      /// </summary>
      private TProtoMainData PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoMainData original = result;
          result = new TProtoMainData();
          resultIsReadOnly = false;
          // The flag is cleared before this merge, so the `PrepareBuilder` call inside `MergeFrom`
          // sees a writable result and does not copy again. When the original is the default
          // instance, `MergeFrom` returns at once and the copy stays empty.
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Asking the base class for the message being built makes it writable, so the base class can
      /// assign fields through it.
      /// </summary>
      protected override TProtoMainData MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops any changes by pointing back at the shared default, without allocating.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders, since either copies before writing. A
      /// writable one is copied field by field so the two builders never change each other's
      /// message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoMainData.Descriptor; }
      }

      public override TProtoMainData DefaultInstanceForType {
        get { return TProtoMainData.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only and hands it out. Any later change through this builder then
      /// copies first, so a returned message is never altered afterwards.
      /// </summary>
      public override TProtoMainData BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Another `TProtoMainData` takes the typed path. Any other message goes to the base class's
      /// descriptor-based merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoMainData) {
          return MergeFrom((TProtoMainData) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only fields the source has set, through the setters, so they overwrite this
      /// builder's values. Fields unset in the source keep their current values.
      /// </summary>
      public override Builder MergeFrom(TProtoMainData other) {
        // The default instance has no fields set, so merging it would change nothing.
        if (other == TProtoMainData.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasVoltage) {
          Voltage = other.Voltage;
        }
        if (other.HasCurrent) {
          Current = other.Current;
        }
        if (other.HasChgCap) {
          ChgCap = other.ChgCap;
        }
        if (other.HasDchgCap) {
          DchgCap = other.DchgCap;
        }
        if (other.HasChgEnergy) {
          ChgEnergy = other.ChgEnergy;
        }
        if (other.HasDchgEnergy) {
          DchgEnergy = other.DchgEnergy;
        }
        if (other.HasTotalCap) {
          TotalCap = other.TotalCap;
        }
        if (other.HasTotalEng) {
          TotalEng = other.TotalEng;
        }
        if (other.HasStatusSwitchNum) {
          StatusSwitchNum = other.StatusSwitchNum;
        }
        // The source's unknown fields are added to this builder's unknown fields, not put in their
        // place.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// Parses with an empty extension registry.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Each known field is stored
      /// directly in `result`, and anything else is kept as an unknown field. A field that appears
      /// twice keeps the last value read.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field shows up, seeded from the unknown fields
        // already held, and built into `UnknownFields` on exit.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // `ReadTag` returns false at end of input, which ends the loop normally.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from readers that identify fields by name. The name is
          // turned into the matching wire tag so the switch below handles it like binary input.
          if(tag == 0 && field_name != null) {
            // A negative result means the name is not one of the nine known fields, so the field
            // is stored as unknown under its name.
            int field_ordinal = global::System.Array.BinarySearch(_tProtoMainDataFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoMainDataFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // Case order has no effect; the `default` branch before the numbered cases still runs
          // only for tags with no matching case.
          switch (tag) {
            case 0: {
              // Tag 0 with no name is not a valid field tag, so parsing stops with an error.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message is nested as a group, so the reader stops and
              // returns control to the enclosing parser.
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
            case 13: {
              // The reader fills `voltage_` and returns a result that becomes the has-flag. A tag
              // with the right number but a different wire type falls to `default` and is kept as
              // unknown.
              result.hasVoltage = input.ReadFloat(ref result.voltage_);
              break;
            }
            case 21: {
              result.hasCurrent = input.ReadFloat(ref result.current_);
              break;
            }
            case 25: {
              result.hasChgCap = input.ReadDouble(ref result.chgCap_);
              break;
            }
            case 33: {
              result.hasDchgCap = input.ReadDouble(ref result.dchgCap_);
              break;
            }
            case 41: {
              result.hasChgEnergy = input.ReadDouble(ref result.chgEnergy_);
              break;
            }
            case 49: {
              result.hasDchgEnergy = input.ReadDouble(ref result.dchgEnergy_);
              break;
            }
            case 57: {
              result.hasTotalCap = input.ReadDouble(ref result.totalCap_);
              break;
            }
            case 65: {
              result.hasTotalEng = input.ReadDouble(ref result.totalEng_);
              break;
            }
            case 72: {
              // Tag 72 is field 9 as a varint.
              result.hasStatusSwitchNum = input.ReadUInt32(ref result.statusSwitchNum_);
              break;
            }
          }
        }

        // Unknown fields are saved only if any were met, so a message with none keeps its current
        // set.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// The builder's has-flag and getter read the message being built without copying it.
      /// </summary>
      public bool HasVoltage {
        get { return result.hasVoltage; }
      }
      public float Voltage {
        get { return result.Voltage; }
        set { SetVoltage(value); }
      }
      /// <summary>
      /// Each setter first makes the message writable, then sets the has-flag and value together,
      /// so `HasVoltage` turns true even when the value is 0.
      /// </summary>
      public Builder SetVoltage(float value) {
        PrepareBuilder();
        result.hasVoltage = true;
        result.voltage_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value to their unset state, leaving the field as if it had
      /// never been read or set.
      /// </summary>
      public Builder ClearVoltage() {
        PrepareBuilder();
        result.hasVoltage = false;
        result.voltage_ = 0F;
        return this;
      }

      public bool HasCurrent {
        get { return result.hasCurrent; }
      }
      public float Current {
        get { return result.Current; }
        set { SetCurrent(value); }
      }
      public Builder SetCurrent(float value) {
        PrepareBuilder();
        result.hasCurrent = true;
        result.current_ = value;
        return this;
      }
      public Builder ClearCurrent() {
        PrepareBuilder();
        result.hasCurrent = false;
        result.current_ = 0F;
        return this;
      }

      public bool HasChgCap {
        get { return result.hasChgCap; }
      }
      public double ChgCap {
        get { return result.ChgCap; }
        set { SetChgCap(value); }
      }
      public Builder SetChgCap(double value) {
        PrepareBuilder();
        result.hasChgCap = true;
        result.chgCap_ = value;
        return this;
      }
      public Builder ClearChgCap() {
        PrepareBuilder();
        result.hasChgCap = false;
        result.chgCap_ = 0D;
        return this;
      }

      public bool HasDchgCap {
        get { return result.hasDchgCap; }
      }
      public double DchgCap {
        get { return result.DchgCap; }
        set { SetDchgCap(value); }
      }
      public Builder SetDchgCap(double value) {
        PrepareBuilder();
        result.hasDchgCap = true;
        result.dchgCap_ = value;
        return this;
      }
      public Builder ClearDchgCap() {
        PrepareBuilder();
        result.hasDchgCap = false;
        result.dchgCap_ = 0D;
        return this;
      }

      public bool HasChgEnergy {
        get { return result.hasChgEnergy; }
      }
      public double ChgEnergy {
        get { return result.ChgEnergy; }
        set { SetChgEnergy(value); }
      }
      public Builder SetChgEnergy(double value) {
        PrepareBuilder();
        result.hasChgEnergy = true;
        result.chgEnergy_ = value;
        return this;
      }
      public Builder ClearChgEnergy() {
        PrepareBuilder();
        result.hasChgEnergy = false;
        result.chgEnergy_ = 0D;
        return this;
      }

      public bool HasDchgEnergy {
        get { return result.hasDchgEnergy; }
      }
      public double DchgEnergy {
        get { return result.DchgEnergy; }
        set { SetDchgEnergy(value); }
      }
      public Builder SetDchgEnergy(double value) {
        PrepareBuilder();
        result.hasDchgEnergy = true;
        result.dchgEnergy_ = value;
        return this;
      }
      public Builder ClearDchgEnergy() {
        PrepareBuilder();
        result.hasDchgEnergy = false;
        result.dchgEnergy_ = 0D;
        return this;
      }

      public bool HasTotalCap {
        get { return result.hasTotalCap; }
      }
      public double TotalCap {
        get { return result.TotalCap; }
        set { SetTotalCap(value); }
      }
      public Builder SetTotalCap(double value) {
        PrepareBuilder();
        result.hasTotalCap = true;
        result.totalCap_ = value;
        return this;
      }
      public Builder ClearTotalCap() {
        PrepareBuilder();
        result.hasTotalCap = false;
        result.totalCap_ = 0D;
        return this;
      }

      public bool HasTotalEng {
        get { return result.hasTotalEng; }
      }
      public double TotalEng {
        get { return result.TotalEng; }
        set { SetTotalEng(value); }
      }
      public Builder SetTotalEng(double value) {
        PrepareBuilder();
        result.hasTotalEng = true;
        result.totalEng_ = value;
        return this;
      }
      public Builder ClearTotalEng() {
        PrepareBuilder();
        result.hasTotalEng = false;
        result.totalEng_ = 0D;
        return this;
      }

      public bool HasStatusSwitchNum {
        get { return result.hasStatusSwitchNum; }
      }
      [global::System.CLSCompliant(false)]
      public uint StatusSwitchNum {
        get { return result.StatusSwitchNum; }
        set { SetStatusSwitchNum(value); }
      }
      /// <summary>
      /// The uint type is not CLS-compliant, hence the attribute on the property and the setter.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetStatusSwitchNum(uint value) {
        PrepareBuilder();
        result.hasStatusSwitchNum = true;
        result.statusSwitchNum_ = value;
        return this;
      }
      /// <summary>
      /// Returns the field to unset: flag false, value 0.
      /// </summary>
      public Builder ClearStatusSwitchNum() {
        PrepareBuilder();
        result.hasStatusSwitchNum = false;
        result.statusSwitchNum_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
