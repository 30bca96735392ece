// Written in the style of the protobuf-csharp-port classes beside it (message TProtoParal83 of DevInfo83.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoParal83 : pb::GeneratedMessage<TProtoParal83, TProtoParal83.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty instance: each presence flag is false and all three values read 0. Builders
    /// start from it and copy it before their first change.
    /// </summary>
    private static readonly TProtoParal83 defaultInstance = new TProtoParal83().MakeReadOnly();
    /// <summary>
    /// Names in ordinal sorted order for the binary search in MergeFrom; the tag array below
    /// follows the same order.
    /// </summary>
    private static readonly string[] _tProtoParal83FieldNames = new string[] { "ChlID", "InsertTime", "UnitID" };
    /// <summary>
    /// Tags are the field number shifted left by 3, with wire type 0 (varint): ChlID, field 3,
    /// gives 24; InsertTime, field 1, gives 8; UnitID, field 2, gives 16.
    /// </summary>
    private static readonly uint[] _tProtoParal83FieldTags = new uint[] { 24, 8, 16 };
    public static TProtoParal83 DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoParal83 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoParal83 ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Descriptor is held by DevInfo83, which the static constructor initializes first.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.Proto.DevInfo83.internal__static_SELNEVEX_TProtoParal83__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoParal83, TProtoParal83.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.Proto.DevInfo83.internal__static_SELNEVEX_TProtoParal83__FieldAccessorTable; }
    }

    public const int InsertTimeFieldNumber = 1;
    /// <summary>
    /// The flag separates "set to 0" from "not set": a stored 0 is still written, while an unset
    /// field is skipped.
    /// </summary>
    private bool hasInsertTime;
    private uint insertTime_;
    public bool HasInsertTime {
      get { return hasInsertTime; }
    }
    [global::System.CLSCompliant(false)]
    public uint InsertTime {
      get { return insertTime_; }
    }

    public const int UnitIDFieldNumber = 2;
    private bool hasUnitID;
    private uint unitID_;
    public bool HasUnitID {
      get { return hasUnitID; }
    }
    [global::System.CLSCompliant(false)]
    public uint UnitID {
      get { return unitID_; }
    }

    public const int ChlIDFieldNumber = 3;
    private bool hasChlID;
    private uint chlID_;
    public bool HasChlID {
      get { return hasChlID; }
    }
    [global::System.CLSCompliant(false)]
    public uint ChlID {
      get { return chlID_; }
    }

    /// <summary>
    /// No field is required, so any combination of set fields counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes the set fields as varints in field-number order, followed by any unknown fields kept
    /// from parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; the returned value is not needed here.
      CalcSerializedSize();
      string[] field_names = _tProtoParal83FieldNames;
      if (hasInsertTime) {
        // field_names is sorted, so index 1 is "InsertTime"; index 2 is "UnitID" and index 0 is
        // "ChlID".
        output.WriteUInt32(1, field_names[1], InsertTime);
      }
      if (hasUnitID) {
        output.WriteUInt32(2, field_names[2], UnitID);
      }
      if (hasChlID) {
        output.WriteUInt32(3, field_names[0], ChlID);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks a size not yet computed; once computed, the value is reused on every later call.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasInsertTime) {
        // Each set field costs one tag byte plus the varint of its value. For example, 0 or 127
        // costs 2 bytes, 300 costs 3, and uint.MaxValue costs 1 + 5 = 6.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, InsertTime);
      }
      if (hasUnitID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, UnitID);
      }
      if (hasChlID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, ChlID);
      }
      // Unknown fields count because WriteTo writes them too.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload merges the whole input into a new builder and returns the result of
    /// BuildParsed.
    /// </summary>
    public static TProtoParal83 ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoParal83 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoParal83 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoParal83 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoParal83 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoParal83 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoParal83 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoParal83 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first, so only one message's bytes are taken from a stream that
    /// may hold several.
    /// </summary>
    public static TProtoParal83 ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoParal83 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private TProtoParal83 MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoParal83 prototype) {
      return new Builder(prototype);
    }

    private TProtoParal83() { }
    /// <summary>
    /// Touching DevInfo83.Descriptor runs its static initialization before the descriptor or
    /// accessor table is used; the comparison's result is ignored.
    /// </summary>
    static TProtoParal83() {
      object.ReferenceEquals(global::SELNEVEX.Proto.DevInfo83.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoParal83, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the prototype read-only; it is copied before the first write.
      /// </summary>
      internal Builder(TProtoParal83 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TProtoParal83 result;

      /// <summary>
      /// Copy-on-write step run by each mutator. The flag is cleared before MergeFrom, which calls
      /// back into PrepareBuilder and would otherwise recurse without end.
      /// </summary>
      private TProtoParal83 PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoParal83 original = result;
          result = new TProtoParal83();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoParal83 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the working instance without copying; the next change starts again from a copy of
      /// DefaultInstance.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared because each builder copies before writing. A writable
      /// one is copied, so the clone and this builder stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoParal83.Descriptor; }
      }

      public override TProtoParal83 DefaultInstanceForType {
        get { return TProtoParal83.DefaultInstance; }
      }

      /// <summary>
      /// Marks the instance read-only before returning it, so later setter calls copy first and
      /// leave the returned message unchanged.
      /// </summary>
      public override TProtoParal83 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoParal83) {
          return MergeFrom((TProtoParal83) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Returns early for the default instance. Each value present in other overwrites this
      /// builder's value, and values absent in other leave it unchanged.
      /// </summary>
      public override Builder MergeFrom(TProtoParal83 other) {
        if (other == TProtoParal83.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasInsertTime) {
          InsertTime = other.InsertTime;
        }
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Same parse loop as the other messages. A name-keyed stream maps "UnitID" (index 2) to tag
      /// 16, while unknown names and tags are kept as unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoParal83FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoParal83FieldTags[field_ordinal];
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
              // PrepareBuilder at the top has made result writable, so ReadUInt32 writes straight
              // into it, and its return value becomes the presence flag. A field seen twice keeps
              // the last value.
              result.hasInsertTime = input.ReadUInt32(ref result.insertTime_);
              break;
            }
            case 16: {
              result.hasUnitID = input.ReadUInt32(ref result.unitID_);
              break;
            }
            case 24: {
              result.hasChlID = input.ReadUInt32(ref result.chlID_);
              break;
            }
          }
        }

        // Stores gathered unknown fields only when some were read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasInsertTime {
        get { return result.hasInsertTime; }
      }
      [global::System.CLSCompliant(false)]
      public uint InsertTime {
        get { return result.InsertTime; }
        set { SetInsertTime(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetInsertTime(uint value) {
        PrepareBuilder();
        result.hasInsertTime = true;
        result.insertTime_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to 0 as well, so the getter reads the same as an unset field.
      /// </summary>
      public Builder ClearInsertTime() {
        PrepareBuilder();
        result.hasInsertTime = false;
        result.insertTime_ = 0;
        return this;
      }

      public bool HasUnitID {
        get { return result.hasUnitID; }
      }
      [global::System.CLSCompliant(false)]
      public uint UnitID {
        get { return result.UnitID; }
        set { SetUnitID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetUnitID(uint value) {
        PrepareBuilder();
        result.hasUnitID = true;
        result.unitID_ = value;
        return this;
      }
      public Builder ClearUnitID() {
        PrepareBuilder();
        result.hasUnitID = false;
        result.unitID_ = 0;
        return this;
      }

      public bool HasChlID {
        get { return result.hasChlID; }
      }
      [global::System.CLSCompliant(false)]
      public uint ChlID {
        get { return result.ChlID; }
        set { SetChlID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChlID(uint value) {
        PrepareBuilder();
        result.hasChlID = true;
        result.chlID_ = value;
        return this;
      }
      public Builder ClearChlID() {
        PrepareBuilder();
        result.hasChlID = false;
        result.chlID_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
