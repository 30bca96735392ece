// Written in the style of the protobuf-csharp-port classes beside it (message TProtoAUStatus of PlcStatusInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoAUStatus : pb::GeneratedMessage<TProtoAUStatus, TProtoAUStatus.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message, frozen by MakeReadOnly when the type loads. DefaultInstance, new
    /// Builders and Builder.Clear all point at it, so it must never be mutated. That is why
    /// builders copy before their first change.
    /// </summary>
    private static readonly TProtoAUStatus defaultInstance = new TProtoAUStatus().MakeReadOnly();
    /// <summary>
    /// Field names sorted in ordinal order, because MergeFrom looks names up with
    /// Array.BinarySearch. A name added out of order would make lookups miss and turn that field
    /// into an unknown one. WriteTo also indexes this array by position, so field_names[3] is
    /// FixLevel and field_names[8] is Status.
    /// </summary>
    private static readonly string[] _tProtoAUStatusFieldNames = new string[] { "BarCode", "BatSerialNo", "FixComeFrom", "FixLevel", "LocationAddr", "RealPress", "SetPress", "SetTemp", "Status", "Temp" };
    /// <summary>
    /// Wire tags parallel to the names above, each equal to the field number shifted left by three
    /// plus the wire type. For example, FixLevel is 1&lt;&lt;3|0 = 8, Temp is 3&lt;&lt;3|5 = 29 for
    /// a 32-bit float, and BarCode is 7&lt;&lt;3|2 = 58 for length-delimited bytes. The index found
    /// for a name picks the tag at the same position.
    /// </summary>
    private static readonly uint[] _tProtoAUStatusFieldTags = new uint[] { 58, 64, 48, 8, 72, 37, 45, 85, 18, 29 };
    public static TProtoAUStatus DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoAUStatus DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoAUStatus ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.PlcStatusInfo.internal__static_SELNEVEX_TProtoAUStatus__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoAUStatus, TProtoAUStatus.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.PlcStatusInfo.internal__static_SELNEVEX_TProtoAUStatus__FieldAccessorTable; }
    }

    /// <summary>
    /// Optional scalar kept with a separate has flag, so a stored 0 can be told apart from an
    /// absent value. WriteTo emits field 1 only when the flag is set.
    /// </summary>
    public const int FixLevelFieldNumber = 1;
    private bool hasFixLevel;
    private uint fixLevel_;
    public bool HasFixLevel {
      get { return hasFixLevel; }
    }
    [global::System.CLSCompliant(false)]
    public uint FixLevel {
      get { return fixLevel_; }
    }

    public const int StatusFieldNumber = 2;
    /// <summary>
    /// Repeated nested messages. Unlike the other lists, StatusList hands out the list itself
    /// rather than a read-only wrapper. Once MakeReadOnly has frozen it, edits are made through a
    /// Builder instead.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TProtoAUStatusItem> status_ = new pbc::PopsicleList<global::SELNEVEX.TProtoAUStatusItem>();
    public scg::IList<global::SELNEVEX.TProtoAUStatusItem> StatusList {
      get { return status_; }
    }
    public int StatusCount {
      get { return status_.Count; }
    }
    public global::SELNEVEX.TProtoAUStatusItem GetStatus(int index) {
      return status_[index];
    }

    public const int TempFieldNumber = 3;
    /// <summary>
    /// Repeated fields have no has flag: an empty list means the field is absent, and WriteTo
    /// writes nothing for it.
    /// </summary>
    private pbc::PopsicleList<float> temp_ = new pbc::PopsicleList<float>();
    public scg::IList<float> TempList {
      get { return pbc::Lists.AsReadOnly(temp_); }
    }
    public int TempCount {
      get { return temp_.Count; }
    }
    public float GetTemp(int index) {
      return temp_[index];
    }

    public const int RealPressFieldNumber = 4;
    private pbc::PopsicleList<float> realPress_ = new pbc::PopsicleList<float>();
    public scg::IList<float> RealPressList {
      get { return pbc::Lists.AsReadOnly(realPress_); }
    }
    public int RealPressCount {
      get { return realPress_.Count; }
    }
    public float GetRealPress(int index) {
      return realPress_[index];
    }

    public const int SetPressFieldNumber = 5;
    private pbc::PopsicleList<float> setPress_ = new pbc::PopsicleList<float>();
    public scg::IList<float> SetPressList {
      get { return pbc::Lists.AsReadOnly(setPress_); }
    }
    public int SetPressCount {
      get { return setPress_.Count; }
    }
    public float GetSetPress(int index) {
      return setPress_[index];
    }

    public const int BarCodeFieldNumber = 7;
    private pbc::PopsicleList<pb::ByteString> barCode_ = new pbc::PopsicleList<pb::ByteString>();
    public scg::IList<pb::ByteString> BarCodeList {
      get { return pbc::Lists.AsReadOnly(barCode_); }
    }
    public int BarCodeCount {
      get { return barCode_.Count; }
    }
    public pb::ByteString GetBarCode(int index) {
      return barCode_[index];
    }

    public const int BatSerialNoFieldNumber = 8;
    private pbc::PopsicleList<uint> batSerialNo_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> BatSerialNoList {
      get { return pbc::Lists.AsReadOnly(batSerialNo_); }
    }
    public int BatSerialNoCount {
      get { return batSerialNo_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetBatSerialNo(int index) {
      return batSerialNo_[index];
    }

    /// <summary>
    /// FixComeFrom has field number 6 although it is declared after fields 7 and 8. The number, not
    /// the position in the class, fixes its tag (48) and its place in the WriteTo order.
    /// </summary>
    public const int FixComeFromFieldNumber = 6;
    private pbc::PopsicleList<uint> fixComeFrom_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> FixComeFromList {
      get { return pbc::Lists.AsReadOnly(fixComeFrom_); }
    }
    public int FixComeFromCount {
      get { return fixComeFrom_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetFixComeFrom(int index) {
      return fixComeFrom_[index];
    }

    public const int LocationAddrFieldNumber = 9;
    private pbc::PopsicleList<uint> locationAddr_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> LocationAddrList {
      get { return pbc::Lists.AsReadOnly(locationAddr_); }
    }
    public int LocationAddrCount {
      get { return locationAddr_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetLocationAddr(int index) {
      return locationAddr_[index];
    }

    public const int SetTempFieldNumber = 10;
    private pbc::PopsicleList<float> setTemp_ = new pbc::PopsicleList<float>();
    public scg::IList<float> SetTempList {
      get { return pbc::Lists.AsReadOnly(setTemp_); }
    }
    public int SetTempCount {
      get { return setTemp_.Count; }
    }
    public float GetSetTemp(int index) {
      return setTemp_[index];
    }

    /// <summary>
    /// Always true, because no field is required and the nested Status items are not examined. As a
    /// result, the initialization check made when building always passes for this type.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Sizes are computed first so the memoized size is ready before any bytes are written. Fields
    /// are then written in ascending field number, 1 to 10, not in declaration order. Each list
    /// element carries its own tag, since nothing here is written in packed form.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoAUStatusFieldNames;
      if (hasFixLevel) {
        output.WriteUInt32(1, field_names[3], FixLevel);
      }
      // An empty repeated field produces no bytes at all, matching the zero that
      // CalcSerializedSize adds for it.
      if (status_.Count > 0) {
        output.WriteMessageArray(2, field_names[8], status_);
      }
      if (temp_.Count > 0) {
        output.WriteFloatArray(3, field_names[9], temp_);
      }
      if (realPress_.Count > 0) {
        output.WriteFloatArray(4, field_names[5], realPress_);
      }
      if (setPress_.Count > 0) {
        output.WriteFloatArray(5, field_names[6], setPress_);
      }
      if (fixComeFrom_.Count > 0) {
        output.WriteUInt32Array(6, field_names[2], fixComeFrom_);
      }
      if (barCode_.Count > 0) {
        output.WriteBytesArray(7, field_names[0], barCode_);
      }
      if (batSerialNo_.Count > 0) {
        output.WriteUInt32Array(8, field_names[1], batSerialNo_);
      }
      if (locationAddr_.Count > 0) {
        output.WriteUInt32Array(9, field_names[4], locationAddr_);
      }
      if (setTemp_.Count > 0) {
        output.WriteFloatArray(10, field_names[7], setTemp_);
      }
      // Unknown fields kept from parsing are written back after the known ones, so a
      // parse-then-write round trip keeps fields this class does not declare.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed. Caching is sound because a built message is frozen,
    /// so its contents cannot change after the first computation.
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
    /// For each field, adds the payload bytes plus one tag byte per element. One byte suffices
    /// because every field number here is 10 or less, so every tag stays below 128. For example,
    /// three Temp values give 3*4 data bytes plus 3 tag bytes, 15 in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasFixLevel) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, FixLevel);
      }
      // Each nested item costs its tag, a varint length prefix and its own serialized size, all
      // totalled by ComputeMessageSize.
      foreach (global::SELNEVEX.TProtoAUStatusItem element in StatusList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      {
        int dataSize = 0;
        // Floats are fixed 4-byte values, so this size depends only on the count, never on the
        // values.
        dataSize = 4 * temp_.Count;
        size += dataSize;
        size += 1 * temp_.Count;
      }
      {
        int dataSize = 0;
        dataSize = 4 * realPress_.Count;
        size += dataSize;
        size += 1 * realPress_.Count;
      }
      {
        int dataSize = 0;
        dataSize = 4 * setPress_.Count;
        size += dataSize;
        size += 1 * setPress_.Count;
      }
      {
        int dataSize = 0;
        // Unsigned values are varints and are sized one by one: a value under 128 takes one byte
        // and 300 takes two. So values 5 and 300 add 1+2 data bytes and 2 tag bytes, 5 in total.
        foreach (uint element in FixComeFromList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * fixComeFrom_.Count;
      }
      {
        int dataSize = 0;
        // Each byte string counts a length prefix plus its content. A 10-byte barcode costs 1
        // length byte, 10 content bytes and 1 tag byte.
        foreach (pb::ByteString element in BarCodeList) {
          dataSize += pb::CodedOutputStream.ComputeBytesSizeNoTag(element);
        }
        size += dataSize;
        size += 1 * barCode_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in BatSerialNoList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * batSerialNo_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in LocationAddrList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * locationAddr_.Count;
      }
      {
        int dataSize = 0;
        dataSize = 4 * setTemp_.Count;
        size += dataSize;
        size += 1 * setTemp_.Count;
      }
      // Unknown fields retained from parsing are counted too, so the cached total matches exactly
      // what WriteTo emits.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload starts a fresh Builder, merges the input into it and finishes with
    /// BuildParsed, which yields a frozen message. The registry overloads only pass the registry on
    /// to the merge.
    /// </summary>
    public static TProtoAUStatus ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoAUStatus ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoAUStatus ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoAUStatus ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoAUStatus ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoAUStatus ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoAUStatus ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoAUStatus ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited forms first read a varint byte count and parse only that many bytes, so
    /// several messages can follow one another on one stream.
    /// </summary>
    public static TProtoAUStatus ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoAUStatus ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes all nine repeated lists in place and returns the same instance. FixLevel needs no
    /// freezing because the message exposes no setter for it.
    /// </summary>
    private TProtoAUStatus MakeReadOnly() {
      status_.MakeReadOnly();
      temp_.MakeReadOnly();
      realPress_.MakeReadOnly();
      setPress_.MakeReadOnly();
      barCode_.MakeReadOnly();
      batSerialNo_.MakeReadOnly();
      fixComeFrom_.MakeReadOnly();
      locationAddr_.MakeReadOnly();
      setTemp_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoAUStatus prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Instances come only from the default instance and from the Builder, which can reach this
    /// private constructor.
    /// </summary>
    private TProtoAUStatus() { }
    /// <summary>
    /// Reading PlcStatusInfo.Descriptor forces that class's static setup to run before this type is
    /// used. This way Descriptor and InternalFieldAccessors return initialized objects; the
    /// comparison result itself is discarded.
    /// </summary>
    static TProtoAUStatus() {
      object.ReferenceEquals(global::SELNEVEX.PlcStatusInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoAUStatus, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// A new builder shares the frozen default instance rather than allocating. resultIsReadOnly
      /// records that the instance must be copied before any change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Wraps an existing message without copying it, so ToBuilder costs nothing until the first
      /// change, and the original message is never edited.
      /// </summary>
      internal Builder(TProtoAUStatus cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TProtoAUStatus result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first: while result is shared and frozen, it
      /// allocates a fresh message and merges the old contents into it. The flag is cleared before
      /// MergeFrom because MergeFrom itself calls PrepareBuilder; with the flag still set, the two
      /// would call each other without end. When the original is the default instance, MergeFrom
      /// returns at once and the copy stays empty.
      /// </summary>
      private TProtoAUStatus PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoAUStatus original = result;
          result = new TProtoAUStatus();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoAUStatus MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the working message instead of emptying it. This matters because a message already
      /// returned by Build may be that very object.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A frozen result can be shared by the clone. A mutable one is copied through MergeFrom so
      /// the two builders never edit the same lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoAUStatus.Descriptor; }
      }

      public override TProtoAUStatus DefaultInstanceForType {
        get { return TProtoAUStatus.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the working message and returns it. The builder keeps the reference but marks it
      /// read-only, so a later change copies first and the returned message stays as it was.
      /// Calling this twice with no change in between returns the same instance.
      /// </summary>
      public override TProtoAUStatus BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go through the base class's descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoAUStatus) {
          return MergeFrom((TProtoAUStatus) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Overwrites FixLevel only when other has it set, and appends every repeated list rather
      /// than replacing it. For example, Temp [1] merged with Temp [2, 3] gives [1, 2, 3]. The
      /// default instance is skipped by reference since it holds nothing.
      /// </summary>
      public override Builder MergeFrom(TProtoAUStatus other) {
        if (other == TProtoAUStatus.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasFixLevel) {
          FixLevel = other.FixLevel;
        }
        if (other.status_.Count != 0) {
          result.status_.Add(other.status_);
        }
        if (other.temp_.Count != 0) {
          result.temp_.Add(other.temp_);
        }
        if (other.realPress_.Count != 0) {
          result.realPress_.Add(other.realPress_);
        }
        if (other.setPress_.Count != 0) {
          result.setPress_.Add(other.setPress_);
        }
        if (other.barCode_.Count != 0) {
          result.barCode_.Add(other.barCode_);
        }
        if (other.batSerialNo_.Count != 0) {
          result.batSerialNo_.Add(other.batSerialNo_);
        }
        if (other.fixComeFrom_.Count != 0) {
          result.fixComeFrom_.Add(other.fixComeFrom_);
        }
        if (other.locationAddr_.Count != 0) {
          result.locationAddr_.Add(other.locationAddr_);
        }
        if (other.setTemp_.Count != 0) {
          result.setTemp_.Add(other.setTemp_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag after tag until the input ends or an end-group tag arrives, which is how a
      /// message nested as a group stops. Input that carries field names instead of numbers reports
      /// tag 0 with a name. That name is mapped through the sorted name table to its tag, and an
      /// unknown name is kept as an unknown field.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoAUStatusFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoAUStatusFieldTags[field_ordinal];
            else {
              // The unknown-field builder is created lazily and seeded with the current unknown
              // fields, so fields kept from earlier merges survive.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A numeric tag of 0 is never valid, so it raises InvalidProtocolBufferException;
              // tag 0 with a name was already handled above.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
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
              // ReadUInt32 reports whether a value was read, and that result becomes the has flag.
              // If field 1 appears more than once, the last value read stays.
              result.hasFixLevel = input.ReadUInt32(ref result.fixLevel_);
              break;
            }
            case 18: {
              input.ReadMessageArray(tag, field_name, result.status_, global::SELNEVEX.TProtoAUStatusItem.DefaultInstance, extensionRegistry);
              break;
            }
            // Each float list accepts both encodings. Tag 29 (3<<3|5) is one unpacked 32-bit
            // value, and 26 (3<<3|2) is a packed run of several. The same kind of pair serves
            // fields 4, 5 and 10, and the read appends to the list in either case.
            case 29:
            case 26: {
              input.ReadFloatArray(tag, field_name, result.temp_);
              break;
            }
            case 37:
            case 34: {
              input.ReadFloatArray(tag, field_name, result.realPress_);
              break;
            }
            case 45:
            case 42: {
              input.ReadFloatArray(tag, field_name, result.setPress_);
              break;
            }
            // Unsigned lists likewise accept unpacked varints (48 = 6<<3|0) and packed runs (50 =
            // 6<<3|2). BarCode and Status have a single case each because length-delimited values
            // cannot be packed.
            case 48:
            case 50: {
              input.ReadUInt32Array(tag, field_name, result.fixComeFrom_);
              break;
            }
            case 58: {
              input.ReadBytesArray(tag, field_name, result.barCode_);
              break;
            }
            case 64:
            case 66: {
              input.ReadUInt32Array(tag, field_name, result.batSerialNo_);
              break;
            }
            case 72:
            case 74: {
              input.ReadUInt32Array(tag, field_name, result.locationAddr_);
              break;
            }
            case 85:
            case 82: {
              input.ReadFloatArray(tag, field_name, result.setTemp_);
              break;
            }
          }
        }

        // Unknown fields gathered in the loop are stored once the input is exhausted; the
        // end-group exit above stores them the same way.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads like this go straight to result without PrepareBuilder, so inspecting a builder
      /// never triggers a copy.
      /// </summary>
      public bool HasFixLevel {
        get { return result.hasFixLevel; }
      }
      [global::System.CLSCompliant(false)]
      public uint FixLevel {
        get { return result.FixLevel; }
        set { SetFixLevel(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFixLevel(uint value) {
        PrepareBuilder();
        result.hasFixLevel = true;
        result.fixLevel_ = value;
        return this;
      }
      public Builder ClearFixLevel() {
        PrepareBuilder();
        result.hasFixLevel = false;
        result.fixLevel_ = 0;
        return this;
      }

      /// <summary>
      /// Forces a private copy, then returns the builder's own mutable list, so edits to it change
      /// this builder directly. A list obtained before Build is the one Build freezes, so editing
      /// it afterwards meets a frozen list.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TProtoAUStatusItem> StatusList {
        get { return PrepareBuilder().status_; }
      }
      public int StatusCount {
        get { return result.StatusCount; }
      }
      public global::SELNEVEX.TProtoAUStatusItem GetStatus(int index) {
        return result.GetStatus(index);
      }
      /// <summary>
      /// An index outside 0..Count-1 throws from the list indexer. A null value is refused before
      /// any copy is made.
      /// </summary>
      public Builder SetStatus(int index, global::SELNEVEX.TProtoAUStatusItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.status_[index] = value;
        return this;
      }
      /// <summary>
      /// The nested builder is built at this moment, so later changes to builderForValue do not
      /// reach this message.
      /// </summary>
      public Builder SetStatus(int index, global::SELNEVEX.TProtoAUStatusItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.status_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddStatus(global::SELNEVEX.TProtoAUStatusItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.status_.Add(value);
        return this;
      }
      public Builder AddStatus(global::SELNEVEX.TProtoAUStatusItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.status_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the whole sequence after the existing items. ClearStatus below empties only the
      /// working copy, never a built message, because PrepareBuilder copies first.
      /// </summary>
      public Builder AddRangeStatus(scg::IEnumerable<global::SELNEVEX.TProtoAUStatusItem> values) {
        PrepareBuilder();
        result.status_.Add(values);
        return this;
      }
      public Builder ClearStatus() {
        PrepareBuilder();
        result.status_.Clear();
        return this;
      }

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
      /// Float values cannot be null, so there is no null check. The same copy-then-edit pattern
      /// repeats for RealPress, SetPress and SetTemp below.
      /// </summary>
      public Builder SetTemp(int index, float value) {
        PrepareBuilder();
        result.temp_[index] = value;
        return this;
      }
      public Builder AddTemp(float value) {
        PrepareBuilder();
        result.temp_.Add(value);
        return this;
      }
      public Builder AddRangeTemp(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.temp_.Add(values);
        return this;
      }
      public Builder ClearTemp() {
        PrepareBuilder();
        result.temp_.Clear();
        return this;
      }

      public pbc::IPopsicleList<float> RealPressList {
        get { return PrepareBuilder().realPress_; }
      }
      public int RealPressCount {
        get { return result.RealPressCount; }
      }
      public float GetRealPress(int index) {
        return result.GetRealPress(index);
      }
      public Builder SetRealPress(int index, float value) {
        PrepareBuilder();
        result.realPress_[index] = value;
        return this;
      }
      public Builder AddRealPress(float value) {
        PrepareBuilder();
        result.realPress_.Add(value);
        return this;
      }
      public Builder AddRangeRealPress(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.realPress_.Add(values);
        return this;
      }
      public Builder ClearRealPress() {
        PrepareBuilder();
        result.realPress_.Clear();
        return this;
      }

      public pbc::IPopsicleList<float> SetPressList {
        get { return PrepareBuilder().setPress_; }
      }
      public int SetPressCount {
        get { return result.SetPressCount; }
      }
      public float GetSetPress(int index) {
        return result.GetSetPress(index);
      }
      public Builder SetSetPress(int index, float value) {
        PrepareBuilder();
        result.setPress_[index] = value;
        return this;
      }
      public Builder AddSetPress(float value) {
        PrepareBuilder();
        result.setPress_.Add(value);
        return this;
      }
      public Builder AddRangeSetPress(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.setPress_.Add(values);
        return this;
      }
      public Builder ClearSetPress() {
        PrepareBuilder();
        result.setPress_.Clear();
        return this;
      }

      public pbc::IPopsicleList<pb::ByteString> BarCodeList {
        get { return PrepareBuilder().barCode_; }
      }
      public int BarCodeCount {
        get { return result.BarCodeCount; }
      }
      public pb::ByteString GetBarCode(int index) {
        return result.GetBarCode(index);
      }
      /// <summary>
      /// ByteString values are checked for null before PrepareBuilder, so a rejected call leaves
      /// the builder unchanged.
      /// </summary>
      public Builder SetBarCode(int index, pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.barCode_[index] = value;
        return this;
      }
      public Builder AddBarCode(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.barCode_.Add(value);
        return this;
      }
      public Builder AddRangeBarCode(scg::IEnumerable<pb::ByteString> values) {
        PrepareBuilder();
        result.barCode_.Add(values);
        return this;
      }
      public Builder ClearBarCode() {
        PrepareBuilder();
        result.barCode_.Clear();
        return this;
      }

      /// <summary>
      /// BatSerialNo values are written one varint per element with their own tag, so small numbers
      /// cost fewer bytes.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> BatSerialNoList {
        get { return PrepareBuilder().batSerialNo_; }
      }
      public int BatSerialNoCount {
        get { return result.BatSerialNoCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetBatSerialNo(int index) {
        return result.GetBatSerialNo(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetBatSerialNo(int index, uint value) {
        PrepareBuilder();
        result.batSerialNo_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddBatSerialNo(uint value) {
        PrepareBuilder();
        result.batSerialNo_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeBatSerialNo(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.batSerialNo_.Add(values);
        return this;
      }
      public Builder ClearBatSerialNo() {
        PrepareBuilder();
        result.batSerialNo_.Clear();
        return this;
      }

      /// <summary>
      /// Edits to FixComeFrom land in the working copy only; the field is still written sixth, by
      /// its number, whatever order the lists are filled in.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> FixComeFromList {
        get { return PrepareBuilder().fixComeFrom_; }
      }
      public int FixComeFromCount {
        get { return result.FixComeFromCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetFixComeFrom(int index) {
        return result.GetFixComeFrom(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFixComeFrom(int index, uint value) {
        PrepareBuilder();
        result.fixComeFrom_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddFixComeFrom(uint value) {
        PrepareBuilder();
        result.fixComeFrom_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeFixComeFrom(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.fixComeFrom_.Add(values);
        return this;
      }
      public Builder ClearFixComeFrom() {
        PrepareBuilder();
        result.fixComeFrom_.Clear();
        return this;
      }

      /// <summary>
      /// LocationAddr, like BatSerialNo and FixComeFrom, is parsed from either unpacked or packed
      /// input but always written unpacked.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> LocationAddrList {
        get { return PrepareBuilder().locationAddr_; }
      }
      public int LocationAddrCount {
        get { return result.LocationAddrCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetLocationAddr(int index) {
        return result.GetLocationAddr(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetLocationAddr(int index, uint value) {
        PrepareBuilder();
        result.locationAddr_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddLocationAddr(uint value) {
        PrepareBuilder();
        result.locationAddr_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeLocationAddr(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.locationAddr_.Add(values);
        return this;
      }
      public Builder ClearLocationAddr() {
        PrepareBuilder();
        result.locationAddr_.Clear();
        return this;
      }

      public pbc::IPopsicleList<float> SetTempList {
        get { return PrepareBuilder().setTemp_; }
      }
      public int SetTempCount {
        get { return result.SetTempCount; }
      }
      public float GetSetTemp(int index) {
        return result.GetSetTemp(index);
      }
      public Builder SetSetTemp(int index, float value) {
        PrepareBuilder();
        result.setTemp_[index] = value;
        return this;
      }
      public Builder AddSetTemp(float value) {
        PrepareBuilder();
        result.setTemp_.Add(value);
        return this;
      }
      public Builder AddRangeSetTemp(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.setTemp_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the list in the working copy, so SetTemp is left out of the output until values
      /// are added again.
      /// </summary>
      public Builder ClearSetTemp() {
        PrepareBuilder();
        result.setTemp_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
