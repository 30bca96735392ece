// Written in the style of the protobuf-csharp-port classes beside it (message TStartChlStepResult of StartInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TStartChlStepResult : pb::GeneratedMessage<TStartChlStepResult, TStartChlStepResult.Builder>, global::SELNEVEX.ProtoInterface {
    private static readonly TStartChlStepResult defaultInstance = new TStartChlStepResult().MakeReadOnly();
    /// <summary>
    /// Field names are kept in ordinal sort order because the parser looks them up with
    /// Array.BinarySearch. Each entry of the tag array below is the wire tag for the name at the
    /// same index.
    /// </summary>
    private static readonly string[] _tStartChlStepResultFieldNames = new string[] { "IsExist", "StepGuid" };
    /// <summary>
    /// Each tag is the field number times 8 plus the wire type. StepGuid is field 1,
    /// length-delimited: 1*8+2 = 10. IsExist is field 2, a varint: 2*8+0 = 16. Reordering one array
    /// without the other breaks name-based parsing.
    /// </summary>
    private static readonly uint[] _tStartChlStepResultFieldTags = new uint[] { 16, 10 };
    public static TStartChlStepResult DefaultInstance {
      get { return defaultInstance; }
    }

    public override TStartChlStepResult DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TStartChlStepResult ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TStartChlStepResult__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TStartChlStepResult, TStartChlStepResult.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TStartChlStepResult__FieldAccessorTable; }
    }

    public const int StepGuidFieldNumber = 1;
    /// <summary>
    /// The has flag, not the value, decides whether StepGuid is written, sized and merged. So a
    /// StepGuid that was explicitly set to an empty ByteString still goes on the wire.
    /// </summary>
    private bool hasStepGuid;
    private pb::ByteString stepGuid_ = pb::ByteString.Empty;
    public bool HasStepGuid {
      get { return hasStepGuid; }
    }
    public pb::ByteString StepGuid {
      get { return stepGuid_; }
    }

    public const int IsExistFieldNumber = 2;
    private bool hasIsExist;
    private uint isExist_;
    public bool HasIsExist {
      get { return hasIsExist; }
    }
    [global::System.CLSCompliant(false)]
    public uint IsExist {
      get { return isExist_; }
    }

    /// <summary>
    /// The message has no required fields, so every instance, including the default one, counts as
    /// complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes are written, so a later read of
      // SerializedSize costs nothing.
      CalcSerializedSize();
      string[] field_names = _tStartChlStepResultFieldNames;
      // Fields are written in field-number order. field_names[1] is "StepGuid" and field_names[0]
      // is "IsExist", because the indices follow the sorted name array, not the field numbers.
      if (hasStepGuid) {
        output.WriteBytes(1, field_names[1], StepGuid);
      }
      if (hasIsExist) {
        output.WriteUInt32(2, field_names[0], IsExist);
      }
      // Unknown fields kept from parsing are written last, so fields this class does not recognise
      // survive a parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size is not yet computed. The cached value is never reset, so it stays correct
    /// only while the instance does not change after the first size request.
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
      if (hasStepGuid) {
        // A bytes field costs one tag byte, a varint length and the bytes themselves. A 16-byte
        // StepGuid adds 1 + 1 + 16 = 18.
        size += pb::CodedOutputStream.ComputeBytesSize(1, StepGuid);
      }
      if (hasIsExist) {
        // A uint32 costs one tag byte plus its varint: IsExist = 1 adds 2, and 300 adds 3. With
        // the 16-byte StepGuid above, the total is 18 + 2 = 20 before unknown fields.
        size += pb::CodedOutputStream.ComputeUInt32Size(2, IsExist);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload starts from an empty builder, merges the input into it and returns
    /// the built message. Malformed input surfaces as the exception thrown during the merge.
    /// </summary>
    public static TStartChlStepResult ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TStartChlStepResult ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TStartChlStepResult ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TStartChlStepResult ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TStartChlStepResult ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TStartChlStepResult ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TStartChlStepResult ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TStartChlStepResult ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first, then only that many bytes, so several messages can be
    /// read one after another from the same stream.
    /// </summary>
    public static TStartChlStepResult ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TStartChlStepResult ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Nothing in the message needs freezing, so making it read-only only means the builder stops
    /// writing to it.
    /// </summary>
    private TStartChlStepResult MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TStartChlStepResult prototype) {
      return new Builder(prototype);
    }

    private TStartChlStepResult() { }
    /// <summary>
    /// Reading StartInfo.Descriptor forces that class's static setup to run. That way the
    /// descriptor and field accessor table returned above exist before this type is used through
    /// reflection.
    /// </summary>
    static TStartChlStepResult() {
      object.ReferenceEquals(global::SELNEVEX.StartInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TStartChlStepResult, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// A new builder shares the default instance and marks it read-only, so nothing is allocated
      /// until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the given message the same way. ToBuilder relies on this, so a builder that never
      /// changes costs no copy.
      /// </summary>
      internal Builder(TStartChlStepResult cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TStartChlStepResult result;

      /// <summary>
      /// Copy on write: the first mutation replaces the shared read-only result with a fresh
      /// instance and copies the original into it. resultIsReadOnly is cleared before
      /// MergeFrom(original) because MergeFrom calls PrepareBuilder again; with the flag still set,
      /// that call would recurse without end.
      /// </summary>
      private TStartChlStepResult PrepareBuilder() {
        if (resultIsReadOnly) {
          TStartChlStepResult original = result;
          result = new TStartChlStepResult();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TStartChlStepResult MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Going back to the shared default instance clears every field, unknown ones included,
      /// without allocating.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared with the clone. A mutable result is still changed by
        // this builder, so it is copied into a fresh builder instead.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TStartChlStepResult.Descriptor; }
      }

      public override TStartChlStepResult DefaultInstanceForType {
        get { return TStartChlStepResult.DefaultInstance; }
      }

      /// <summary>
      /// After this the returned message is marked read-only. Any further setter call on the
      /// builder copies it first, so the caller's message does not change.
      /// </summary>
      public override TStartChlStepResult BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type fall back to the base class's descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TStartChlStepResult) {
          return MergeFrom((TStartChlStepResult) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TStartChlStepResult other) {
        // Merging the default instance would change nothing, so it returns before PrepareBuilder
        // would copy the shared result. Otherwise only fields whose has flag is set overwrite
        // current values, and the other message's unknown fields are added to these.
        if (other == TStartChlStepResult.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasStepGuid) {
          StepGuid = other.StepGuid;
        }
        if (other.HasIsExist) {
          IsExist = other.IsExist;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends. Unknown fields go into a builder created on first need
      /// from the current ones. That builder is stored only when the loop ends or an end-group tag
      /// arrives.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name comes from a reader that identifies fields by name.
          // The name is mapped to its wire tag; a name not in the array is kept as an unknown
          // field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tStartChlStepResultFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tStartChlStepResultFieldTags[field_ordinal];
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
              // A zero tag without a name is not a valid tag, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside another
              // message, leaving the rest of the input to the caller.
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
            case 10: {
              // ReadBytes fills the field by reference, and its return value becomes the has flag.
              // A repeated field 1 in the input overwrites the earlier value.
              result.hasStepGuid = input.ReadBytes(ref result.stepGuid_);
              break;
            }
            case 16: {
              result.hasIsExist = input.ReadUInt32(ref result.isExist_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasStepGuid {
        get { return result.hasStepGuid; }
      }
      public pb::ByteString StepGuid {
        get { return result.StepGuid; }
        set { SetStepGuid(value); }
      }
      public Builder SetStepGuid(pb::ByteString value) {
        // Null is refused with an exception; ClearStepGuid is the way to unset the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepGuid = true;
        result.stepGuid_ = value;
        return this;
      }
      /// <summary>
      /// Resets StepGuid to the empty default and clears the has flag, so the field is neither
      /// written nor merged.
      /// </summary>
      public Builder ClearStepGuid() {
        PrepareBuilder();
        result.hasStepGuid = false;
        result.stepGuid_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasIsExist {
        get { return result.hasIsExist; }
      }
      [global::System.CLSCompliant(false)]
      public uint IsExist {
        get { return result.IsExist; }
        set { SetIsExist(value); }
      }
      /// <summary>
      /// uint is not a CLS type, so the setter is marked non-compliant like the property.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetIsExist(uint value) {
        PrepareBuilder();
        result.hasIsExist = true;
        result.isExist_ = value;
        return this;
      }
      /// <summary>
      /// Resets IsExist to 0 and clears the has flag. A value set to 0 and a cleared value differ
      /// only in HasIsExist.
      /// </summary>
      public Builder ClearIsExist() {
        PrepareBuilder();
        result.hasIsExist = false;
        result.isExist_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
