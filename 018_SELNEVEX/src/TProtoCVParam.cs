// Written in the style of the protobuf-csharp-port classes beside it (message TProtoCVParam of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoCVParam : pb::GeneratedMessage<TProtoCVParam, TProtoCVParam.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Empty message shared by DefaultInstance and by new or cleared builders. Copy-on-write in the
    /// builder keeps it from ever being changed.
    /// </summary>
    private static readonly TProtoCVParam defaultInstance = new TProtoCVParam().MakeReadOnly();
    /// <summary>
    /// Ordinal-sorted names searched by MergeFrom. New entries must keep the sort order and line up
    /// with the tag array by index.
    /// </summary>
    private static readonly string[] _tProtoCVParamFieldNames = new string[] { "Type", "Value" };
    /// <summary>
    /// Type is field 1 as a varint: (1 &lt;&lt; 3) | 0 = 8. Value is field 2 as a fixed 32-bit
    /// float: (2 &lt;&lt; 3) | 5 = 21.
    /// </summary>
    private static readonly uint[] _tProtoCVParamFieldTags = new uint[] { 8, 21 };
    public static TProtoCVParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoCVParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoCVParam ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoCVParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoCVParam, TProtoCVParam.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoCVParam__FieldAccessorTable; }
    }

    public const int TypeFieldNumber = 1;
    private bool hasType;
    private uint type_;
    public bool HasType {
      get { return hasType; }
    }
    [global::System.CLSCompliant(false)]
    public uint Type {
      get { return type_; }
    }

    public const int ValueFieldNumber = 2;
    /// <summary>
    /// Presence flag, so a stored 0F is still written and a missing Value reads as 0F with HasValue
    /// false.
    /// </summary>
    private bool hasValue;
    private float value_;
    public bool HasValue {
      get { return hasValue; }
    }
    public float Value {
      get { return value_; }
    }

    public override bool IsInitialized {
      get {
        // With no required fields, every instance counts as initialised.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and memoizes the size before writing.
      CalcSerializedSize();
      string[] field_names = _tProtoCVParamFieldNames;
      if (hasType) {
        // Names are taken by index from the sorted array, which here happens to follow
        // field-number order.
        output.WriteUInt32(1, field_names[0], Type);
      }
      if (hasValue) {
        output.WriteFloat(2, field_names[1], Value);
      }
      // Unknown fields from parsing are written after the known fields, so they survive a round
      // trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 is the sentinel for "not yet computed". Once set, the cached size is returned without
    /// recomputation.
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
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Type);
      }
      if (hasValue) {
        // A float always takes one tag byte plus four fixed bytes, 5 in total, whatever its value.
        size += pb::CodedOutputStream.ComputeFloatSize(2, Value);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TProtoCVParam ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload parses into a fresh builder and returns the frozen result from
      // BuildParsed.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoCVParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoCVParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoCVParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoCVParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoCVParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoCVParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoCVParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoCVParam ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a varint length prefix and then exactly that many bytes, so messages can be framed
      // back to back.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoCVParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same object; whether it may still change is tracked by the builder's flag.
    /// </summary>
    private TProtoCVParam MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoCVParam prototype) {
      return new Builder(prototype);
    }

    private TProtoCVParam() { }
    static TProtoCVParam() {
      // Touching StepInfo.Descriptor triggers StepInfo's static initialisation ahead of any use of
      // this type's descriptor.
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoCVParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts out sharing the default instance. The first mutation makes a private copy through
        // PrepareBuilder.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoCVParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared and must not be written to directly.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoCVParam result;

      /// <summary>
      /// Swaps in a fresh message and merges the old one into it. The flag is set false before the
      /// merge, so the nested PrepareBuilder call inside MergeFrom does nothing.
      /// </summary>
      private TProtoCVParam PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoCVParam original = result;
          result = new TProtoCVParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoCVParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Re-shares the default rather than zeroing fields, so earlier built messages keep their
        // values.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          // A mutable result is copied so the clone and this builder change independently.
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoCVParam.Descriptor; }
      }

      public override TProtoCVParam DefaultInstanceForType {
        get { return TProtoCVParam.DefaultInstance; }
      }

      public override TProtoCVParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // After Build, the next setter makes a copy, so the returned message never changes.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoCVParam) {
          return MergeFrom((TProtoCVParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoCVParam other) {
        // Merging the shared default changes nothing, so it returns before making a copy.
        if (other == TProtoCVParam.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          // Only fields present in other are copied; fields it does not set are left as they are.
          Type = other.Type;
        }
        if (other.HasValue) {
          Value = other.Value;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Allocated only when the first unrecognised field is seen.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-based readers supply tag 0 and a field name. A found name is turned into its wire
          // tag, and an unknown name is stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoCVParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoCVParamFieldTags[field_ordinal];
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
              // A numeric tag of 0 is rejected as invalid input.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Stops at an end-group tag, committing any unknown fields gathered before it.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Unrecognised field numbers, and known numbers with an unexpected wire type, are
              // kept in the unknown-field set.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // Presence follows whether ReadUInt32 reported a value. A later occurrence of tag 8
              // replaces the earlier one.
              result.hasType = input.ReadUInt32(ref result.type_);
              break;
            }
            case 21: {
              // Reads four fixed bytes as a float.
              result.hasValue = input.ReadFloat(ref result.value_);
              break;
            }
          }
        }

        // Saves the collected unknown fields once input is exhausted.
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
      /// <summary>
      /// Sets both value and presence, so an explicit 0 is still written.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetType(uint value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      /// <summary>
      /// Clearing drops presence, so WriteTo skips the field and SerializedSize leaves out its
      /// bytes.
      /// </summary>
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        result.type_ = 0;
        return this;
      }

      public bool HasValue {
        get { return result.hasValue; }
      }
      public float Value {
        get { return result.Value; }
        set { SetValue(value); }
      }
      /// <summary>
      /// Any float is accepted, including NaN and infinities, and is stored as given.
      /// </summary>
      public Builder SetValue(float value) {
        PrepareBuilder();
        result.hasValue = true;
        result.value_ = value;
        return this;
      }
      /// <summary>
      /// Resets Value to 0F with HasValue false, as if it had never been set.
      /// </summary>
      public Builder ClearValue() {
        PrepareBuilder();
        result.hasValue = false;
        result.value_ = 0F;
        return this;
      }

    }
  }

}

#endregion Designer generated code
