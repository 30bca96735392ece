// Written in the style of the protobuf-csharp-port classes beside it (message TProtoPrtVoltDrop of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoPrtVoltDrop : pb::GeneratedMessage<TProtoPrtVoltDrop, TProtoPrtVoltDrop.Builder>, global::SELNEVEX.ProtoInterface {
    private static readonly TProtoPrtVoltDrop defaultInstance = new TProtoPrtVoltDrop().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal order ("Time" before "Value") so that the Array.BinarySearch in
    /// MergeFrom works; each entry in the tags array lines up by index, so "Time" maps to 21 and
    /// "Value" maps to 13.
    /// </summary>
    private static readonly string[] _tProtoPrtVoltDropFieldNames = new string[] { "Time", "Value" };
    /// <summary>
    /// Each tag is (field number &lt;&lt; 3) | 5, where 5 is the fixed32 wire type used for floats:
    /// field 1 gives 8 + 5 = 13, and field 2 gives 16 + 5 = 21.
    /// </summary>
    private static readonly uint[] _tProtoPrtVoltDropFieldTags = new uint[] { 21, 13 };
    public static TProtoPrtVoltDrop DefaultInstance {
      get { return defaultInstance; }
    }

    /// <summary>
    /// Returns the same shared empty instance that new builders start from and that Clear restores.
    /// </summary>
    public override TProtoPrtVoltDrop DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoPrtVoltDrop ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // The descriptor and the accessor table below are both held by StepInfo; the static
      // constructor makes sure StepInfo is initialized before either is read.
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoPrtVoltDrop__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoPrtVoltDrop, TProtoPrtVoltDrop.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoPrtVoltDrop__FieldAccessorTable; }
    }

    public const int ValueFieldNumber = 1;
    /// <summary>
    /// The has-flag separates "never set" from "set to 0"; only flagged fields are written or
    /// merged.
    /// </summary>
    private bool hasValue;
    private float value_;
    public bool HasValue {
      get { return hasValue; }
    }
    public float Value {
      get { return value_; }
    }

    public const int TimeFieldNumber = 2;
    private bool hasTime;
    private float time_;
    public bool HasTime {
      get { return hasTime; }
    }
    public float Time {
      get { return time_; }
    }

    /// <summary>
    /// Neither field is required, so any instance, even an empty one, counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Runs first so the size is memoized before writing, in case nested or length-prefixed
      // output needs it.
      CalcSerializedSize();
      string[] field_names = _tProtoPrtVoltDropFieldNames;
      if (hasValue) {
        // field_names is in alphabetical order, so index 1 is "Value" and index 0 is "Time"; the
        // fields are still written in field-number order.
        output.WriteFloat(1, field_names[1], Value);
      }
      if (hasTime) {
        output.WriteFloat(2, field_names[0], Time);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not yet computed"; once computed, the size is cached for the life of the instance.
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
    /// Each float that is set costs 1 tag byte plus 4 data bytes, so with both fields set and no
    /// unknown fields the size is 5 + 5 = 10, and with only Value set it is 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, Value);
      }
      if (hasTime) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, Time);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TProtoPrtVoltDrop ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload makes a fresh builder, merges the input into it and freezes the
      // result with BuildParsed.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoPrtVoltDrop ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoPrtVoltDrop ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoPrtVoltDrop ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoPrtVoltDrop ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoPrtVoltDrop ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoPrtVoltDrop ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoPrtVoltDrop ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoPrtVoltDrop ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a length prefix first and then only that many bytes, so several messages can follow
      // one another on one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoPrtVoltDrop ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Nothing is copied or locked here: immutability holds only because the Builder marks the
    /// instance read-only and copies it before any further change.
    /// </summary>
    private TProtoPrtVoltDrop MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoPrtVoltDrop prototype) {
      return new Builder(prototype);
    }

    private TProtoPrtVoltDrop() { }
    static TProtoPrtVoltDrop() {
      // The comparison result is ignored; the call exists to force StepInfo's static setup, which
      // builds the descriptor this type relies on.
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoPrtVoltDrop, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts by sharing the default instance and marks it read-only, so no object is allocated
        // until the first change.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoPrtVoltDrop cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TProtoPrtVoltDrop result;

      /// <summary>
      /// Copy-on-write: if result is shared, it is swapped for a new private instance and the old
      /// values are merged back in. The inner MergeFrom calls PrepareBuilder again, but the flag is
      /// already false, so it does not recurse, and merging the default instance returns at once.
      /// </summary>
      private TProtoPrtVoltDrop PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoPrtVoltDrop original = result;
          result = new TProtoPrtVoltDrop();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoPrtVoltDrop MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Drops any private copy and goes back to the shared empty instance; the dropped copy is
        // not modified.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared by both builders; a private one must be copied so that
        // edits through either builder stay separate.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoPrtVoltDrop.Descriptor; }
      }

      public override TProtoPrtVoltDrop DefaultInstanceForType {
        get { return TProtoPrtVoltDrop.DefaultInstance; }
      }

      /// <summary>
      /// Hands out the current instance and marks it read-only, so a later setter on this builder
      /// copies it first instead of changing the message already returned.
      /// </summary>
      public override TProtoPrtVoltDrop BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoPrtVoltDrop) {
          return MergeFrom((TProtoPrtVoltDrop) other);
        } else {
          // Other message types go through the base class's general merge instead of the typed
          // field-by-field copy.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoPrtVoltDrop other) {
        // Merging the shared empty instance changes nothing, so it returns without forcing a
        // private copy.
        if (other == TProtoPrtVoltDrop.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set on other overwrite this builder's values; unset fields leave the
        // existing values untouched.
        if (other.HasValue) {
          Value = other.Value;
        }
        if (other.HasTime) {
          Time = other.Time;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag yields tag 0 with a field name when the input identifies fields by name; the
        // name is then turned back into a wire tag through the sorted names array.
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoPrtVoltDropFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoPrtVoltDropFieldTags[field_ordinal];
            else {
              // The unknown-field builder is created only when first needed and starts from the
              // fields already held, so earlier unknown fields are kept.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 with no field name is not a valid field, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside an outer
              // message; the unknown fields collected so far are saved before returning.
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
              // ReadFloat fills the field through ref and returns whether a value was read, and
              // that result becomes the has-flag.
              result.hasValue = input.ReadFloat(ref result.value_);
              break;
            }
            case 21: {
              result.hasTime = input.ReadFloat(ref result.time_);
              break;
            }
          }
        }

        // Unknown fields are kept so they are written back out unchanged by WriteTo.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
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
      /// PrepareBuilder first, so a message already returned by BuildPartial is never changed.
      /// </summary>
      public Builder SetValue(float value) {
        PrepareBuilder();
        result.hasValue = true;
        result.value_ = value;
        return this;
      }
      public Builder ClearValue() {
        PrepareBuilder();
        result.hasValue = false;
        // Clearing sets both the flag and the value back to the unset state, so HasValue is false
        // and Value reads 0.
        result.value_ = 0F;
        return this;
      }

      public bool HasTime {
        get { return result.hasTime; }
      }
      public float Time {
        get { return result.Time; }
        set { SetTime(value); }
      }
      /// <summary>
      /// Same copy-on-write step as SetValue; this sets field 2 and its has-flag.
      /// </summary>
      public Builder SetTime(float value) {
        PrepareBuilder();
        result.hasTime = true;
        result.time_ = value;
        return this;
      }
      public Builder ClearTime() {
        // Resets Time to unset; after this it is left out of WriteTo and out of any later merge
        // from this message.
        PrepareBuilder();
        result.hasTime = false;
        result.time_ = 0F;
        return this;
      }

    }
  }

}

#endregion Designer generated code
