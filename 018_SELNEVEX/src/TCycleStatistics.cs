// Written in the style of the protobuf-csharp-port classes beside it (message TCycleStatistics of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TCycleStatistics : pb::GeneratedMessage<TCycleStatistics, TCycleStatistics.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message returned by DefaultInstance. Builders start from it and Clear returns
    /// to it. MergeFrom skips it by reference, so no builder ever writes into it.
    /// </summary>
    private static readonly TCycleStatistics defaultInstance = new TCycleStatistics().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal string order (SimAsDC before Type) for the Array.BinarySearch in the stream
    /// parser. That order is the reverse of the field numbers.
    /// </summary>
    private static readonly string[] _tCycleStatisticsFieldNames = new string[] { "SimAsDC", "Type" };
    /// <summary>
    /// Matched by index to the names. Both fields are varints (wire type 0), so SimAsDC is
    /// 2&lt;&lt;3 = 16 and Type is 1&lt;&lt;3 = 8.
    /// </summary>
    private static readonly uint[] _tCycleStatisticsFieldTags = new uint[] { 16, 8 };
    public static TCycleStatistics DefaultInstance {
      get { return defaultInstance; }
    }

    public override TCycleStatistics DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TCycleStatistics ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // The static constructor below makes sure the StepInfo class has set this up before it is
      // read.
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TCycleStatistics__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TCycleStatistics, TCycleStatistics.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TCycleStatistics__FieldAccessorTable; }
    }

    public const int TypeFieldNumber = 1;
    /// <summary>
    /// Records whether Type was set, apart from its value, so Type 0 set explicitly is still
    /// written.
    /// </summary>
    private bool hasType;
    private uint type_;
    public bool HasType {
      get { return hasType; }
    }
    [global::System.CLSCompliant(false)]
    public uint Type {
      get { return type_; }
    }

    public const int SimAsDCFieldNumber = 2;
    private bool hasSimAsDC;
    private uint simAsDC_;
    public bool HasSimAsDC {
      get { return hasSimAsDC; }
    }
    [global::System.CLSCompliant(false)]
    public uint SimAsDC {
      get { return simAsDC_; }
    }

    public override bool IsInitialized {
      get {
        // Both fields are optional, so parsing never rejects input for a missing field.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the cached size before any field is written.
      CalcSerializedSize();
      string[] field_names = _tCycleStatisticsFieldNames;
      if (hasType) {
        // Because the names are alphabetical, field 1 (Type) uses field_names[1] and field 2
        // (SimAsDC) uses field_names[0].
        output.WriteUInt32(1, field_names[1], Type);
      }
      if (hasSimAsDC) {
        output.WriteUInt32(2, field_names[0], SimAsDC);
      }
      // Unrecognised fields read earlier are written back after the known ones.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size is not computed yet. Once set, the value is returned as it stands.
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
      if (hasType) {
        // Example: Type 1 adds 2 (tag byte and one varint byte). With SimAsDC 200 (two varint
        // bytes) as well, the message totals 2 + 3 = 5 bytes. With neither field set, only unknown
        // fields count.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Type);
      }
      if (hasSimAsDC) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, SimAsDC);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TCycleStatistics ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload merges all input into a fresh builder and then calls BuildParsed.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TCycleStatistics ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TCycleStatistics ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TCycleStatistics ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TCycleStatistics ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TCycleStatistics ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TCycleStatistics ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TCycleStatistics ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TCycleStatistics ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a varint length prefix first and stops after that many bytes, so messages can follow
      // one another in one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TCycleStatistics ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private TCycleStatistics MakeReadOnly() {
      // Returns the same object. The builder's resultIsReadOnly flag alone marks it as not to be
      // changed.
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TCycleStatistics prototype) {
      return new Builder(prototype);
    }

    private TCycleStatistics() { }
    static TCycleStatistics() {
      // Reading StepInfo.Descriptor runs that class's static setup first, so the Descriptor and
      // accessor table above are ready. The comparison result is discarded.
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TCycleStatistics, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // The new builder shares the default instance. The first setter copies it through
        // PrepareBuilder.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TCycleStatistics cloneFrom) {
        // Wraps the given message without copying it.
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TCycleStatistics result;

      /// <summary>
      /// Copy-on-write. A shared result is swapped for a new message, and the original's fields are
      /// merged in before any change. The flag is cleared first so the PrepareBuilder call inside
      /// MergeFrom does nothing.
      /// </summary>
      private TCycleStatistics PrepareBuilder() {
        if (resultIsReadOnly) {
          TCycleStatistics original = result;
          result = new TCycleStatistics();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TCycleStatistics MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Points back at the shared default without allocating anything.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result may be shared, since each builder copies before writing. A mutable
        // one must be copied now, or both builders would edit the same object.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TCycleStatistics.Descriptor; }
      }

      public override TCycleStatistics DefaultInstanceForType {
        get { return TCycleStatistics.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only, so later setters copy first and the returned message does not
      /// change.
      /// </summary>
      public override TCycleStatistics BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // Other message types go to the base class merge.
        if (other is TCycleStatistics) {
          return MergeFrom((TCycleStatistics) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TCycleStatistics other) {
        // Merging the empty default is a no-op, so it also avoids the copy in PrepareBuilder.
        if (other == TCycleStatistics.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set in other overwrite. Example: a builder with Type 3 merged with a message
        // carrying only SimAsDC 1 ends with Type 3 and SimAsDC 1.
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasSimAsDC) {
          SimAsDC = other.SimAsDC;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        // No extensions are recognised with the empty registry.
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A reader that names fields instead of numbering them gives tag 0 and a name. "Type" is
          // found at index 1 and becomes tag 8.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tCycleStatisticsFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tCycleStatisticsFieldTags[field_ordinal];
            else {
              // Unknown names go to the unknown-field set. continue avoids the switch, where tag 0
              // would throw.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A numeric tag of 0 is invalid and stops parsing with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message inside an enclosing group. The unknown fields
              // gathered so far are kept and control returns to the outer parser.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Seeded with the existing unknown fields, so this merge adds to them instead of
              // replacing them.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The read result becomes the has flag. A repeated field keeps its last value.
              result.hasType = input.ReadUInt32(ref result.type_);
              break;
            }
            case 16: {
              result.hasSimAsDC = input.ReadUInt32(ref result.simAsDC_);
              break;
            }
          }
        }

        // Collected unknown fields are attached once, after the loop.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasType {
        get { return result.hasType; }
      }
      [global::System.CLSCompliant(false)]
      public uint Type {
        get { return result.Type; }
        set { SetType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetType(uint value) {
        // Copies the shared message first, so DefaultInstance and any built message stay
        // unchanged.
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        // With the flag false the field is omitted on write, even though the getter returns 0 just
        // as for an explicit 0.
        result.type_ = 0;
        return this;
      }

      public bool HasSimAsDC {
        get { return result.hasSimAsDC; }
      }
      [global::System.CLSCompliant(false)]
      public uint SimAsDC {
        get { return result.SimAsDC; }
        set { SetSimAsDC(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSimAsDC(uint value) {
        PrepareBuilder();
        result.hasSimAsDC = true;
        // Any uint is accepted. Values of 128 or more take extra varint bytes on the wire.
        result.simAsDC_ = value;
        return this;
      }
      public Builder ClearSimAsDC() {
        PrepareBuilder();
        result.hasSimAsDC = false;
        // Resets to the unset state, so SimAsDC is no longer written.
        result.simAsDC_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
