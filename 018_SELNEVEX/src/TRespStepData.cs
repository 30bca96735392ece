// Written in the style of the protobuf-csharp-port classes beside it (message TRespStepData of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespStepData : pb::GeneratedMessage<TRespStepData, TRespStepData.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message, with both fields absent and set to ByteString.Empty. New and cleared
    /// builders point here and copy it only on their first change.
    /// </summary>
    private static readonly TRespStepData defaultInstance = new TRespStepData().MakeReadOnly();
    /// <summary>
    /// Sorted in ordinal order ('G' before 'S') for the BinarySearch in MergeFrom; position i
    /// matches position i of the tag array.
    /// </summary>
    private static readonly string[] _tRespStepDataFieldNames = new string[] { "Guid", "StepGuid" };
    /// <summary>
    /// 10 = (1 &lt;&lt; 3) | 2 and 18 = (2 &lt;&lt; 3) | 2: fields 1 and 2, both length-delimited
    /// bytes.
    /// </summary>
    private static readonly uint[] _tRespStepDataFieldTags = new uint[] { 10, 18 };
    public static TRespStepData DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespStepData DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespStepData ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TRespStepData__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespStepData, TRespStepData.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TRespStepData__FieldAccessorTable; }
    }

    public const int GuidFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value. An absent field gives HasGuid false and Guid
    /// Empty, while an explicitly set empty value gives HasGuid true and is still written.
    /// </summary>
    private bool hasGuid;
    private pb::ByteString guid_ = pb::ByteString.Empty;
    public bool HasGuid {
      get { return hasGuid; }
    }
    public pb::ByteString Guid {
      get { return guid_; }
    }

    public const int StepGuidFieldNumber = 2;
    private bool hasStepGuid;
    private pb::ByteString stepGuid_ = pb::ByteString.Empty;
    public bool HasStepGuid {
      get { return hasStepGuid; }
    }
    public pb::ByteString StepGuid {
      get { return stepGuid_; }
    }

    public override bool IsInitialized {
      get {
        // There are no required fields to check, so this is true for any instance.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the cached size before writing.
      CalcSerializedSize();
      string[] field_names = _tRespStepDataFieldNames;
      // Only present fields are written, in field-number order; with neither present, only unknown
      // fields are written.
      if (hasGuid) {
        output.WriteBytes(1, field_names[0], Guid);
      }
      if (hasStepGuid) {
        output.WriteBytes(2, field_names[1], StepGuid);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed.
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
      if (hasGuid) {
        // Each present bytes field costs a tag byte, a varint length and the bytes themselves. A
        // 16-byte Guid adds 1 + 1 + 16 = 18, and with a 16-byte StepGuid as well the total is 36.
        // A set but empty value still costs 2.
        size += pb::CodedOutputStream.ComputeBytesSize(1, Guid);
      }
      if (hasStepGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(2, StepGuid);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TRespStepData ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespStepData ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespStepData ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespStepData ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespStepData ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespStepData ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespStepData ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespStepData ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Expects a varint length prefix before the message bytes.
    /// </summary>
    public static TRespStepData ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TRespStepData ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private TRespStepData MakeReadOnly() {
      // There is nothing to freeze, because ByteString values cannot be changed in place.
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TRespStepData prototype) {
      return new Builder(prototype);
    }

    private TRespStepData() { }
    static TRespStepData() {
      // Touching StepInfo.Descriptor runs that class's static setup before this type's descriptor
      // or accessors are used.
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespStepData, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Shares the default instance until the first change.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TRespStepData cloneFrom) {
        // Shares cloneFrom; PrepareBuilder copies it before any change.
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TRespStepData result;

      /// <summary>
      /// Copy-on-write. The flag is cleared before MergeFrom(original) so that the PrepareBuilder
      /// call inside MergeFrom does not copy again.
      /// </summary>
      private TRespStepData PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespStepData original = result;
          result = new TRespStepData();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespStepData MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Discards pending changes without allocating.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // Only a mutable result needs copying; a read-only one is safe to share because both
        // builders copy before writing.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TRespStepData.Descriptor; }
      }

      public override TRespStepData DefaultInstanceForType {
        get { return TRespStepData.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the result, so later edits through this builder work on a fresh copy and the
      /// returned message stays the same.
      /// </summary>
      public override TRespStepData BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespStepData) {
          return MergeFrom((TRespStepData) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TRespStepData other) {
        // Merging the shared empty message is a no-op, so it skips the copy.
        if (other == TRespStepData.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields present in other overwrite this builder's values; absent ones leave them
        // alone. Merging a message with just StepGuid into a builder holding just Guid yields
        // both.
        if (other.HasGuid) {
          // Goes through the setter, so the presence flag is set together with the value.
          Guid = other.Guid;
        }
        if (other.HasStepGuid) {
          StepGuid = other.StepGuid;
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
        while (input.ReadTag(out tag, out field_name)) {
          // A named field from a name-based reader is mapped to its tag; unknown names become
          // unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespStepDataFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespStepDataFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                // Seeded with the unknown fields already held, so none are dropped.
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag without a name is invalid input.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group.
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
              // The result of ReadBytes becomes the presence flag; if the field occurs twice, the
              // last value wins.
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
            case 18: {
              result.hasStepGuid = input.ReadBytes(ref result.stepGuid_);
              break;
            }
          }
        }

        // UnknownFields changes only when something unknown was read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasGuid {
        // Reads result without triggering a copy.
        get { return result.hasGuid; }
      }
      public pb::ByteString Guid {
        get { return result.Guid; }
        set { SetGuid(value); }
      }
      public Builder SetGuid(pb::ByteString value) {
        // Null is refused before PrepareBuilder, so a failed call changes nothing.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Marks the field present even when the value is empty.
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }
      public Builder ClearGuid() {
        PrepareBuilder();
        // Resets both the flag and the value, so the field is left out of WriteTo and of the size.
        result.hasGuid = false;
        result.guid_ = pb::ByteString.Empty;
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
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepGuid = true;
        result.stepGuid_ = value;
        return this;
      }
      public Builder ClearStepGuid() {
        PrepareBuilder();
        // Like ClearGuid: once cleared, StepGuid no longer counts toward the size and is not
        // written.
        result.hasStepGuid = false;
        result.stepGuid_ = pb::ByteString.Empty;
        return this;
      }

    }
  }

}

#endregion Designer generated code
