// Written in the style of the protobuf-csharp-port classes beside it (message TProtoPlcN2Value of PlcStatusInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoPlcN2Value : pb::GeneratedMessage<TProtoPlcN2Value, TProtoPlcN2Value.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message behind DefaultInstance; builders start from it, and MergeFrom compares
    /// against it by reference to skip merging an empty message.
    /// </summary>
    private static readonly TProtoPlcN2Value defaultInstance = new TProtoPlcN2Value().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sorted order (F, L, N) because the stream parser looks them up
    /// with Array.BinarySearch; reordering them without reordering the tag array breaks name-based
    /// parsing.
    /// </summary>
    private static readonly string[] _tProtoPlcN2ValueFieldNames = new string[] { "FireWarmTemp", "LastCtrlType", "NegPressVal" };
    /// <summary>
    /// Parallel to the name array: each tag is the field number shifted left three bits plus wire
    /// type 0 (varint), so FireWarmTemp, field 3, maps to 3 &lt;&lt; 3 = 24, and LastCtrlType,
    /// field 1, maps to 8.
    /// </summary>
    private static readonly uint[] _tProtoPlcN2ValueFieldTags = new uint[] { 24, 8, 16 };
    public static TProtoPlcN2Value DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoPlcN2Value DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoPlcN2Value ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // The descriptor and the accessor table below are held by the PlcStatusInfo class, not by
      // this type.
      get { return global::SELNEVEX.PlcStatusInfo.internal__static_SELNEVEX_TProtoPlcN2Value__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoPlcN2Value, TProtoPlcN2Value.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.PlcStatusInfo.internal__static_SELNEVEX_TProtoPlcN2Value__FieldAccessorTable; }
    }

    public const int LastCtrlTypeFieldNumber = 1;
    /// <summary>
    /// The has flag records whether the field was set, apart from its value, so an explicit 0 is
    /// still written while an unset field is left out of the output.
    /// </summary>
    private bool hasLastCtrlType;
    private uint lastCtrlType_;
    public bool HasLastCtrlType {
      get { return hasLastCtrlType; }
    }
    [global::System.CLSCompliant(false)]
    public uint LastCtrlType {
      get { return lastCtrlType_; }
    }

    public const int NegPressValFieldNumber = 2;
    private bool hasNegPressVal;
    private uint negPressVal_;
    public bool HasNegPressVal {
      get { return hasNegPressVal; }
    }
    [global::System.CLSCompliant(false)]
    public uint NegPressVal {
      get { return negPressVal_; }
    }

    public const int FireWarmTempFieldNumber = 3;
    private bool hasFireWarmTemp;
    private uint fireWarmTemp_;
    public bool HasFireWarmTemp {
      get { return hasFireWarmTemp; }
    }
    [global::System.CLSCompliant(false)]
    public uint FireWarmTemp {
      get { return fireWarmTemp_; }
    }

    /// <summary>
    /// No field is required, so this returns true unconditionally and a message with nothing set
    /// still counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes are written.
      CalcSerializedSize();
      // The name array is sorted by name, not by field number, so field 1 uses index 1, field 2
      // index 2 and field 3 index 0; these indices must follow the array if a field is added.
      string[] field_names = _tProtoPlcN2ValueFieldNames;
      if (hasLastCtrlType) {
        // Only fields whose has flag is set are written, in field number order; a set value of 0
        // still costs a tag byte and one zero byte.
        output.WriteUInt32(1, field_names[1], LastCtrlType);
      }
      if (hasNegPressVal) {
        output.WriteUInt32(2, field_names[2], NegPressVal);
      }
      if (hasFireWarmTemp) {
        output.WriteUInt32(3, field_names[0], FireWarmTemp);
      }
      // Unknown fields kept from parsing are written after the known ones, so they survive a parse
      // and rewrite round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not computed yet; a real size is never negative, so it cannot clash with a cached
    /// value.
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
    /// Sums tag plus varint length for each set field and the unknown fields, then caches it;
    /// LastCtrlType = 300 alone costs one tag byte and two varint bytes, 3 in total. The cache
    /// holds because a builder copies this instance before changing it once BuildPartial has handed
    /// it out.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasLastCtrlType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, LastCtrlType);
      }
      if (hasNegPressVal) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, NegPressVal);
      }
      if (hasFireWarmTemp) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, FireWarmTemp);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload creates a fresh builder, merges the input into it and returns what BuildParsed
    /// gives.
    /// </summary>
    public static TProtoPlcN2Value ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoPlcN2Value ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoPlcN2Value ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoPlcN2Value ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoPlcN2Value ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoPlcN2Value ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoPlcN2Value ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoPlcN2Value ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first and then only that many bytes, so several messages can be read
    /// one after another from one stream.
    /// </summary>
    public static TProtoPlcN2Value ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoPlcN2Value ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// There is no state to freeze: read-only status lives in each builder's resultIsReadOnly flag,
    /// so the instance is returned unchanged.
    /// </summary>
    private TProtoPlcN2Value MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first change, when PrepareBuilder copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoPlcN2Value prototype) {
      return new Builder(prototype);
    }

    private TProtoPlcN2Value() { }
    /// <summary>
    /// Reading PlcStatusInfo.Descriptor runs that class's static initialization before this type's
    /// members are used; the comparison's result is discarded.
    /// </summary>
    static TProtoPlcN2Value() {
      object.ReferenceEquals(global::SELNEVEX.PlcStatusInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoPlcN2Value, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Begins by sharing the default instance; no message is allocated until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoPlcN2Value cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with another builder or with a built message, so it must
      /// not be written to directly.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoPlcN2Value result;

      /// <summary>
      /// Copy on write: a shared result is swapped for a fresh instance and the old values are
      /// merged into it. The flag is cleared before MergeFrom because MergeFrom and the setters it
      /// calls run PrepareBuilder again, and with the flag still set each call would start another
      /// copy without end.
      /// </summary>
      private TProtoPlcN2Value PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoPlcN2Value original = result;
          result = new TProtoPlcN2Value();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Reading this forces a private copy, so the returned message may be changed.
      /// </summary>
      protected override TProtoPlcN2Value MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets by pointing back at the shared default instead of clearing fields in place, which
      /// could alter a message already handed out.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the clone; a mutable one is copied through MergeFrom
      /// so later changes in one builder do not show in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoPlcN2Value.Descriptor; }
      }

      public override TProtoPlcN2Value DefaultInstanceForType {
        get { return TProtoPlcN2Value.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only before returning it, so any later setter on this builder copies
      /// first and the returned message stays as it is; a second call returns the same instance.
      /// </summary>
      public override TProtoPlcN2Value BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type are passed to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoPlcN2Value) {
          return MergeFrom((TProtoPlcN2Value) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoPlcN2Value other) {
        // Reference check only: merging the shared empty instance changes nothing, so it returns
        // at once.
        if (other == TProtoPlcN2Value.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set in other overwrite this builder; the rest keep their values, so merging
        // {LastCtrlType=5} into {LastCtrlType=1, NegPressVal=7} gives {LastCtrlType=5,
        // NegPressVal=7}.
        if (other.HasLastCtrlType) {
          LastCtrlType = other.LastCtrlType;
        }
        if (other.HasNegPressVal) {
          NegPressVal = other.NegPressVal;
        }
        if (other.HasFireWarmTemp) {
          FireWarmTemp = other.FireWarmTemp;
        }
        // Unknown fields from both messages are combined.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Makes result private and writable, since the cases below write into its fields directly.
        PrepareBuilder();
        // Created only when the first unknown field appears, seeded from the unknown fields
        // already held so earlier ones are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 with a field name comes from input that names its fields; the name is
          // mapped to its binary tag through the sorted name array, and an unmatched name is kept
          // as an unknown field before reading on.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoPlcN2ValueFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoPlcN2ValueFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // Case order does not matter in a C# switch, so default still catches only tags other
          // than 0, 8, 16 and 24.
          switch (tag) {
            case 0: {
              // Tag 0 is not a valid binary field key, so the input is rejected.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end group tag closes this message when it is read as a nested group; collected
              // unknown fields are stored before the early return.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is kept as an unknown field, including a known field with an
              // unexpected wire type: field 1 sent as length-delimited gives tag 10, not 8, and
              // lands here.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32 reports whether a value was read, and that becomes the has flag.
              result.hasLastCtrlType = input.ReadUInt32(ref result.lastCtrlType_);
              break;
            }
            case 16: {
              result.hasNegPressVal = input.ReadUInt32(ref result.negPressVal_);
              break;
            }
            case 24: {
              result.hasFireWarmTemp = input.ReadUInt32(ref result.fireWarmTemp_);
              break;
            }
          }
        }

        // Unknown fields gathered in the loop are stored once, at the end of input.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder getters read the current result, which may still be the shared instance; only
      /// setters and Clear methods copy it.
      /// </summary>
      public bool HasLastCtrlType {
        get { return result.hasLastCtrlType; }
      }
      [global::System.CLSCompliant(false)]
      public uint LastCtrlType {
        get { return result.LastCtrlType; }
        set { SetLastCtrlType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetLastCtrlType(uint value) {
        PrepareBuilder();
        result.hasLastCtrlType = true;
        result.lastCtrlType_ = value;
        return this;
      }
      /// <summary>
      /// Clears the has flag so the field is left out of the next write, and zeroes the value so
      /// the getter matches a fresh message.
      /// </summary>
      public Builder ClearLastCtrlType() {
        PrepareBuilder();
        result.hasLastCtrlType = false;
        result.lastCtrlType_ = 0;
        return this;
      }

      public bool HasNegPressVal {
        get { return result.hasNegPressVal; }
      }
      [global::System.CLSCompliant(false)]
      public uint NegPressVal {
        get { return result.NegPressVal; }
        set { SetNegPressVal(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetNegPressVal(uint value) {
        PrepareBuilder();
        result.hasNegPressVal = true;
        result.negPressVal_ = value;
        return this;
      }
      public Builder ClearNegPressVal() {
        PrepareBuilder();
        result.hasNegPressVal = false;
        result.negPressVal_ = 0;
        return this;
      }

      public bool HasFireWarmTemp {
        get { return result.hasFireWarmTemp; }
      }
      [global::System.CLSCompliant(false)]
      public uint FireWarmTemp {
        get { return result.FireWarmTemp; }
        set { SetFireWarmTemp(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFireWarmTemp(uint value) {
        PrepareBuilder();
        result.hasFireWarmTemp = true;
        result.fireWarmTemp_ = value;
        return this;
      }
      /// <summary>
      /// Afterwards HasFireWarmTemp is false and the field is skipped by both WriteTo and
      /// CalcSerializedSize.
      /// </summary>
      public Builder ClearFireWarmTemp() {
        PrepareBuilder();
        result.hasFireWarmTemp = false;
        result.fireWarmTemp_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
