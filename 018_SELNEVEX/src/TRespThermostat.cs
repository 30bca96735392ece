// Written in the style of the protobuf-csharp-port classes beside it (message TRespThermostat of ThermostatMap.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespThermostat : pb::GeneratedMessage<TRespThermostat, TRespThermostat.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty instance. Its Devs list was frozen by MakeReadOnly at creation, and builders
    /// copy the instance before any change.
    /// </summary>
    private static readonly TRespThermostat defaultInstance = new TRespThermostat().MakeReadOnly();
    /// <summary>
    /// Known names sorted ordinally for BinarySearch. "DevType" sorts before "Devs" because
    /// uppercase 'T' comes before lowercase 's'. The order differs from field-number order, so the
    /// write code uses indexes 2, 0, 3, 1 to reach fields 1 to 4.
    /// </summary>
    private static readonly string[] _tRespThermostatFieldNames = new string[] { "DevType", "Devs", "Operation", "Thermostat" };
    /// <summary>
    /// Tags matching the names by position, each (field number &lt;&lt; 3) | wire type. For
    /// example, Thermostat is 3 &lt;&lt; 3 | 2 = 26 (length-delimited), and Devs is 4 &lt;&lt; 3 |
    /// 2 = 34.
    /// </summary>
    private static readonly uint[] _tRespThermostatFieldTags = new uint[] { 16, 34, 8, 26 };
    public static TRespThermostat DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespThermostat DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespThermostat ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.ThermostatMap.internal__static_SELNEVEX_TRespThermostat__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespThermostat, TRespThermostat.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.ThermostatMap.internal__static_SELNEVEX_TRespThermostat__FieldAccessorTable; }
    }

    public const int OperationFieldNumber = 1;
    private bool hasOperation;
    private uint operation_;
    public bool HasOperation {
      get { return hasOperation; }
    }
    [global::System.CLSCompliant(false)]
    public uint Operation {
      get { return operation_; }
    }

    public const int DevTypeFieldNumber = 2;
    private bool hasDevType;
    private uint devType_;
    public bool HasDevType {
      get { return hasDevType; }
    }
    [global::System.CLSCompliant(false)]
    public uint DevType {
      get { return devType_; }
    }

    /// <summary>
    /// The sub-message is kept with its own presence flag. The field stays null until set or
    /// parsed.
    /// </summary>
    public const int ThermostatFieldNumber = 3;
    private bool hasThermostat;
    private global::SELNEVEX.TThermostatMap thermostat_;
    public bool HasThermostat {
      get { return hasThermostat; }
    }
    /// <summary>
    /// Never returns null: when unset it returns TThermostatMap.DefaultInstance. Use HasThermostat
    /// to tell "unset" from "set to an empty map".
    /// </summary>
    public global::SELNEVEX.TThermostatMap Thermostat {
      get { return thermostat_ ?? global::SELNEVEX.TThermostatMap.DefaultInstance; }
    }

    public const int DevsFieldNumber = 4;
    /// <summary>
    /// Each instance gets its own list. MakeReadOnly freezes it when the message is built.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TThermostatMap> devs_ = new pbc::PopsicleList<global::SELNEVEX.TThermostatMap>();
    public scg::IList<global::SELNEVEX.TThermostatMap> DevsList {
      get { return devs_; }
    }
    public int DevsCount {
      get { return devs_.Count; }
    }
    /// <summary>
    /// Bounds are those of the list: index must be between 0 and DevsCount - 1.
    /// </summary>
    public global::SELNEVEX.TThermostatMap GetDevs(int index) {
      return devs_[index];
    }

    /// <summary>
    /// None of these fields is required, so no check is made on the sub-messages either.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Sizes are computed first, so nested sizes needed for length prefixes are ready. Fields are
    /// then written in number order: scalars only when their flag is set, Thermostat only when
    /// present, and Devs as one entry per element when the list is non-empty. Unknown fields come
    /// last.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tRespThermostatFieldNames;
      if (hasOperation) {
        output.WriteUInt32(1, field_names[2], Operation);
      }
      if (hasDevType) {
        output.WriteUInt32(2, field_names[0], DevType);
      }
      if (hasThermostat) {
        output.WriteMessage(3, field_names[3], Thermostat);
      }
      if (devs_.Count > 0) {
        output.WriteMessageArray(4, field_names[1], devs_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks "not computed". Any other value is the cached byte count.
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
    /// Sums each present field's key and payload. A sub-message costs tag plus length prefix plus
    /// body: a Thermostat body of 5 bytes adds 1 + 1 + 5 = 7. Each Devs element is counted the same
    /// way with its own tag, so three 5-byte entries add 21. The total is stored before returning.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasOperation) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Operation);
      }
      if (hasDevType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, DevType);
      }
      if (hasThermostat) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, Thermostat);
      }
      foreach (global::SELNEVEX.TThermostatMap element in DevsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// All ParseFrom overloads start from a new builder, merge the whole input and finish with
    /// BuildParsed. The registry is passed to nested message parsing.
    /// </summary>
    public static TRespThermostat ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespThermostat ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespThermostat ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespThermostat ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespThermostat ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespThermostat ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespThermostat ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespThermostat ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix, then parses only that many bytes, so messages can follow one
    /// another in one stream.
    /// </summary>
    public static TRespThermostat ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TRespThermostat ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the Devs list so a built message's list cannot be edited through DevsList. The
    /// scalars and the Thermostat reference are only changed by the builder before this point.
    /// </summary>
    private TRespThermostat MakeReadOnly() {
      devs_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TRespThermostat prototype) {
      return new Builder(prototype);
    }

    private TRespThermostat() { }
    /// <summary>
    /// Reading ThermostatMap.Descriptor runs that class's static initialization before this type's
    /// descriptor or accessor table is used. The comparison result is discarded.
    /// </summary>
    static TRespThermostat() {
      object.ReferenceEquals(global::SELNEVEX.ThermostatMap.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespThermostat, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Points at the frozen default and marks it read-only, so no allocation happens until the
      /// first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TRespThermostat cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TRespThermostat result;

      /// <summary>
      /// Copy-on-write. A shared result is replaced by a new instance with a fresh, unfrozen list,
      /// and the old content is merged in; this copies the list elements and shares the Thermostat
      /// reference. The flag is cleared first so the nested MergeFrom does not copy again.
      /// </summary>
      private TRespThermostat PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespThermostat original = result;
          result = new TRespThermostat();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespThermostat MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to the shared default rather than clearing result, which may be a message already
      /// handed out.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A writable one is merged into a new
      /// builder so their lists are separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TRespThermostat.Descriptor; }
      }

      public override TRespThermostat DefaultInstanceForType {
        get { return TRespThermostat.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the list and marks result read-only before returning it. Any later edit on this
      /// builder copies first, so the returned message keeps the content it had when built.
      /// </summary>
      public override TRespThermostat BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespThermostat) {
          return MergeFrom((TRespThermostat) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars are overwritten only when set in other. Thermostat is merged into the current one
      /// rather than replaced. Devs are appended, not replaced: 2 existing plus 3 from other gives
      /// 5, and merging the same message twice repeats its entries.
      /// </summary>
      public override Builder MergeFrom(TRespThermostat other) {
        if (other == TRespThermostat.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasOperation) {
          Operation = other.Operation;
        }
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasThermostat) {
          MergeThermostat(other.Thermostat);
        }
        if (other.devs_.Count != 0) {
          result.devs_.Add(other.devs_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Parses until input ends. A field given by name arrives as tag 0 with a name and is mapped
      /// through the sorted names: "Devs" is index 1, giving tag 34. It is then handled as if read
      /// in binary, while unknown names go to the unknown-field set. That set's builder is created
      /// only when first needed and starts from the existing unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespThermostatFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespThermostatFieldTags[field_ordinal];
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
              // A lone zero tag is not a legal field key, so parsing throws.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes the group this message is nested in. Unknown fields are
              // saved before the early return.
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
              // ReadUInt32 fills the value through ref and returns whether it succeeded, which
              // becomes the presence flag. A repeated occurrence overwrites the earlier value.
              result.hasOperation = input.ReadUInt32(ref result.operation_);
              break;
            }
            case 16: {
              result.hasDevType = input.ReadUInt32(ref result.devType_);
              break;
            }
            case 26: {
              // If Thermostat is already present, the sub-builder is seeded with it, so a second
              // field-3 occurrence merges into the first instead of replacing it. The setter then
              // stores the result and sets hasThermostat.
              global::SELNEVEX.TThermostatMap.Builder subBuilder = global::SELNEVEX.TThermostatMap.CreateBuilder();
              if (result.hasThermostat) {
                subBuilder.MergeFrom(Thermostat);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Thermostat = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              // Each field-4 entry is parsed as one TThermostatMap and appended to the builder's
              // own list, keeping input order.
              input.ReadMessageArray(tag, field_name, result.devs_, global::SELNEVEX.TThermostatMap.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // End of input: gathered unknown fields are committed once.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasOperation {
        get { return result.hasOperation; }
      }
      [global::System.CLSCompliant(false)]
      public uint Operation {
        get { return result.Operation; }
        set { SetOperation(value); }
      }
      /// <summary>
      /// Like all setters here, it calls PrepareBuilder first, so messages already built from this
      /// builder stay unchanged.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetOperation(uint value) {
        PrepareBuilder();
        result.hasOperation = true;
        result.operation_ = value;
        return this;
      }
      /// <summary>
      /// Resets the flag and value to 0, so Operation is neither written nor merged.
      /// </summary>
      public Builder ClearOperation() {
        PrepareBuilder();
        result.hasOperation = false;
        result.operation_ = 0;
        return this;
      }

      public bool HasDevType {
        get { return result.hasDevType; }
      }
      [global::System.CLSCompliant(false)]
      public uint DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetDevType(uint value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }
      /// <summary>
      /// Same reset for DevType: the flag is cleared and the value set to 0.
      /// </summary>
      public Builder ClearDevType() {
        PrepareBuilder();
        result.hasDevType = false;
        result.devType_ = 0;
        return this;
      }

      public bool HasThermostat {
       get { return result.hasThermostat; }
      }
      public global::SELNEVEX.TThermostatMap Thermostat {
        get { return result.Thermostat; }
        set { SetThermostat(value); }
      }
      /// <summary>
      /// A null value throws before any copy is made. The given message is stored by reference.
      /// </summary>
      public Builder SetThermostat(global::SELNEVEX.TThermostatMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasThermostat = true;
        result.thermostat_ = value;
        return this;
      }
      /// <summary>
      /// Builds the supplied builder and stores the result. A null builder throws first.
      /// </summary>
      public Builder SetThermostat(global::SELNEVEX.TThermostatMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasThermostat = true;
        result.thermostat_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When a non-default Thermostat is already set, the two are combined by copying the current
      /// one into a builder and merging value over it. Otherwise value is stored as is. Either way
      /// the field ends up marked present.
      /// </summary>
      public Builder MergeThermostat(global::SELNEVEX.TThermostatMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasThermostat &&
            result.thermostat_ != global::SELNEVEX.TThermostatMap.DefaultInstance) {
            result.thermostat_ = global::SELNEVEX.TThermostatMap.CreateBuilder(result.thermostat_).MergeFrom(value).BuildPartial();
        } else {
          result.thermostat_ = value;
        }
        result.hasThermostat = true;
        return this;
      }
      /// <summary>
      /// Sets the field to null, after which the getter returns TThermostatMap.DefaultInstance and
      /// the field is not written.
      /// </summary>
      public Builder ClearThermostat() {
        PrepareBuilder();
        result.hasThermostat = false;
        result.thermostat_ = null;
        return this;
      }

      /// <summary>
      /// Goes through PrepareBuilder, so the caller gets this builder's private, writable list.
      /// Edits to it change the message under construction directly.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TThermostatMap> DevsList {
        get { return PrepareBuilder().devs_; }
      }
      public int DevsCount {
        get { return result.DevsCount; }
      }
      public global::SELNEVEX.TThermostatMap GetDevs(int index) {
        return result.GetDevs(index);
      }
      /// <summary>
      /// Replaces an existing entry. The index must already exist, since the list's indexer does
      /// not grow the list. A null value throws before the copy.
      /// </summary>
      public Builder SetDevs(int index, global::SELNEVEX.TThermostatMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.devs_[index] = value;
        return this;
      }
      public Builder SetDevs(int index, global::SELNEVEX.TThermostatMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.devs_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Appends to the end of the list. A null value throws before PrepareBuilder runs.
      /// </summary>
      public Builder AddDevs(global::SELNEVEX.TThermostatMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.devs_.Add(value);
        return this;
      }
      public Builder AddDevs(global::SELNEVEX.TThermostatMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.devs_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the given elements in order after any existing ones.
      /// </summary>
      public Builder AddRangeDevs(scg::IEnumerable<global::SELNEVEX.TThermostatMap> values) {
        PrepareBuilder();
        result.devs_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the builder's own list. After PrepareBuilder this is never the frozen list of a
      /// built message.
      /// </summary>
      public Builder ClearDevs() {
        PrepareBuilder();
        result.devs_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
