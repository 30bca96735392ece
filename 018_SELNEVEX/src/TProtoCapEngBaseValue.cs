// Written in the style of the protobuf-csharp-port classes beside it (message TProtoCapEngBaseValue of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoCapEngBaseValue : pb::GeneratedMessage<TProtoCapEngBaseValue, TProtoCapEngBaseValue.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message that every new or cleared Builder starts from. Because it is shared,
    /// nothing may write into it, which is why the Builder copies before its first change.
    /// </summary>
    private static readonly TProtoCapEngBaseValue defaultInstance = new TProtoCapEngBaseValue().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order so MergeFrom can use Array.BinarySearch on a field name; "CapValue"
    /// sorts before "ClearValue" because 'a' comes before 'l'. The indexes WriteTo uses (1 for
    /// ClearValue, 0 for CapValue, 2 for EngValue) depend on this order.
    /// </summary>
    private static readonly string[] _tProtoCapEngBaseValueFieldNames = new string[] { "CapValue", "ClearValue", "EngValue" };
    /// <summary>
    /// Parallel to the name array. Each tag is the field number shifted left three bits plus the
    /// wire type, so CapValue is 2&lt;&lt;3|5 = 21 (fixed 32-bit float), ClearValue is 1&lt;&lt;3|0
    /// = 8 (varint) and EngValue is 3&lt;&lt;3|5 = 29.
    /// </summary>
    private static readonly uint[] _tProtoCapEngBaseValueFieldTags = new uint[] { 21, 8, 29 };
    public static TProtoCapEngBaseValue DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoCapEngBaseValue DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoCapEngBaseValue ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoCapEngBaseValue__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoCapEngBaseValue, TProtoCapEngBaseValue.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoCapEngBaseValue__FieldAccessorTable; }
    }

    public const int ClearValueFieldNumber = 1;
    /// <summary>
    /// Presence flag, set only when a value was assigned or read from input. A ClearValue of 0 with
    /// the flag false is left out of the output, while 0 with the flag true is written.
    /// </summary>
    private bool hasClearValue;
    private uint clearValue_;
    public bool HasClearValue {
      get { return hasClearValue; }
    }
    [global::System.CLSCompliant(false)]
    public uint ClearValue {
      get { return clearValue_; }
    }

    public const int CapValueFieldNumber = 2;
    private bool hasCapValue;
    private float capValue_;
    public bool HasCapValue {
      get { return hasCapValue; }
    }
    public float CapValue {
      get { return capValue_; }
    }

    public const int EngValueFieldNumber = 3;
    private bool hasEngValue;
    private float engValue_;
    public bool HasEngValue {
      get { return hasEngValue; }
    }
    public float EngValue {
      get { return engValue_; }
    }

    /// <summary>
    /// No field is checked, so every instance, even an empty one, counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; the returned size is not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoCapEngBaseValueFieldNames;
      // Fields go out in field-number order, each only when its presence flag is set. Any unknown
      // fields read earlier are appended last, so they survive a parse-and-write round trip.
      if (hasClearValue) {
        output.WriteUInt32(1, field_names[1], ClearValue);
      }
      if (hasCapValue) {
        output.WriteFloat(2, field_names[0], CapValue);
      }
      if (hasEngValue) {
        output.WriteFloat(3, field_names[2], EngValue);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. Nothing in the class resets it, so the cached figure holds only
    /// if no field changes after the first size request.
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
    /// Sums tag plus payload for each present field. Example: ClearValue 5 takes 1 tag byte and 1
    /// varint byte, and each float takes 1 tag byte and 4 data bytes. With all three set and no
    /// unknown fields the total is 2 + 5 + 5 = 12; ClearValue 300 needs a two-byte varint and
    /// raises it to 13.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasClearValue) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ClearValue);
      }
      if (hasCapValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, CapValue);
      }
      if (hasEngValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, EngValue);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload follows the same path: a fresh Builder, MergeFrom over the whole
    /// input, then BuildParsed to return the finished message. The overloads taking an
    /// ExtensionRegistry pass it on to unknown-field parsing.
    /// </summary>
    public static TProtoCapEngBaseValue ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoCapEngBaseValue ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoCapEngBaseValue ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoCapEngBaseValue ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoCapEngBaseValue ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoCapEngBaseValue ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoCapEngBaseValue ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoCapEngBaseValue ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and parses only that many bytes, so several messages can
    /// sit back to back on one stream.
    /// </summary>
    public static TProtoCapEngBaseValue ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoCapEngBaseValue ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Does nothing beyond returning the same instance; read-only status is tracked by the
    /// Builder's flag, not by the message.
    /// </summary>
    private TProtoCapEngBaseValue MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoCapEngBaseValue prototype) {
      return new Builder(prototype);
    }

    private TProtoCapEngBaseValue() { }
    /// <summary>
    /// Reads StepInfo.Descriptor only to force that class to initialize before this type's
    /// Descriptor and accessor table are used. The comparison result is thrown away.
    /// </summary>
    static TProtoCapEngBaseValue() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoCapEngBaseValue, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out sharing DefaultInstance and marked read-only, so no allocation happens until
      /// the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the given message instead of copying it; the copy is deferred to PrepareBuilder.
      /// </summary>
      internal Builder(TProtoCapEngBaseValue cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be seen by other code: the default instance, a prototype, or a
      /// message already returned by BuildPartial. Every mutating path must call PrepareBuilder
      /// while it is true.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoCapEngBaseValue result;

      /// <summary>
      /// Copy-on-write step: swaps in a fresh message and copies the shared one into it. The flag
      /// is cleared before MergeFrom runs, because MergeFrom calls PrepareBuilder again and would
      /// otherwise loop forever.
      /// </summary>
      private TProtoCapEngBaseValue PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoCapEngBaseValue original = result;
          result = new TProtoCapEngBaseValue();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoCapEngBaseValue MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can simply be shared by both builders. A writable one must be copied,
      /// or edits through one builder would show up in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoCapEngBaseValue.Descriptor; }
      }

      public override TProtoCapEngBaseValue DefaultInstanceForType {
        get { return TProtoCapEngBaseValue.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only before handing it out, so a later setter on this builder copies
      /// first and leaves the returned message unchanged.
      /// </summary>
      public override TProtoCapEngBaseValue BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoCapEngBaseValue) {
          return MergeFrom((TProtoCapEngBaseValue) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoCapEngBaseValue other) {
        // Merging the empty default changes nothing, so it returns before PrepareBuilder can force
        // a copy.
        if (other == TProtoCapEngBaseValue.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields present in other overwrite this builder; absent ones keep their values.
        // Example: a builder holding ClearValue 7, merged with a message holding only CapValue
        // 1.5, ends with ClearValue 7 and CapValue 1.5.
        if (other.HasClearValue) {
          ClearValue = other.ClearValue;
        }
        if (other.HasCapValue) {
          CapValue = other.CapValue;
        }
        if (other.HasEngValue) {
          EngValue = other.EngValue;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until input ends, storing known fields straight into result and keeping the
      /// rest as unknown fields. A field that appears twice ends up with the last value read.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name comes from a reader that supplies field names instead of numbers.
          // The name is turned into its tag through the sorted arrays, and an unmatched name goes
          // to the unknown-field set.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoCapEngBaseValueFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoCapEngBaseValueFieldTags[field_ordinal];
            else {
              // Built lazily and seeded from the existing unknown fields, so fields already held
              // are kept and input without unknown fields allocates nothing.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A real tag is never 0, so a zero tag without a name means corrupt input.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes a message embedded as a group, so parsing stops here and
              // leaves the rest of the stream to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Reached for an unrecognised number or a wrong wire type. For example, ClearValue
              // sent as fixed32 carries tag 13, not 8, and lands here, leaving ClearValue unset.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The reader's return value becomes the presence flag, so the field counts as set
              // only if a value was actually read.
              result.hasClearValue = input.ReadUInt32(ref result.clearValue_);
              break;
            }
            case 21: {
              result.hasCapValue = input.ReadFloat(ref result.capValue_);
              break;
            }
            case 29: {
              result.hasEngValue = input.ReadFloat(ref result.engValue_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasClearValue {
        get { return result.hasClearValue; }
      }
      [global::System.CLSCompliant(false)]
      public uint ClearValue {
        get { return result.ClearValue; }
        set { SetClearValue(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetClearValue(uint value) {
        // Copies away from any shared instance before writing.
        PrepareBuilder();
        result.hasClearValue = true;
        result.clearValue_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to 0 as well as clearing the flag, so ClearValue reads 0 and the field is
      /// left out of the output.
      /// </summary>
      public Builder ClearClearValue() {
        PrepareBuilder();
        result.hasClearValue = false;
        result.clearValue_ = 0;
        return this;
      }

      public bool HasCapValue {
        get { return result.hasCapValue; }
      }
      public float CapValue {
        get { return result.CapValue; }
        set { SetCapValue(value); }
      }
      public Builder SetCapValue(float value) {
        PrepareBuilder();
        result.hasCapValue = true;
        result.capValue_ = value;
        return this;
      }
      public Builder ClearCapValue() {
        PrepareBuilder();
        result.hasCapValue = false;
        result.capValue_ = 0F;
        return this;
      }

      public bool HasEngValue {
        get { return result.hasEngValue; }
      }
      public float EngValue {
        get { return result.EngValue; }
        set { SetEngValue(value); }
      }
      public Builder SetEngValue(float value) {
        PrepareBuilder();
        result.hasEngValue = true;
        result.engValue_ = value;
        return this;
      }
      public Builder ClearEngValue() {
        PrepareBuilder();
        result.hasEngValue = false;
        result.engValue_ = 0F;
        return this;
      }

    }
  }

}

#endregion Designer generated code
