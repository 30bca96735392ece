// Written in the style of the protobuf-csharp-port classes beside it (message TRespAbnormalDevStatus of DevList.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespAbnormalDevStatus : pb::GeneratedMessage<TRespAbnormalDevStatus, TRespAbnormalDevStatus.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Empty, frozen instance shared by DefaultInstance and fresh builders. It is never written;
    /// builders copy it first.
    /// </summary>
    private static readonly TRespAbnormalDevStatus defaultInstance = new TRespAbnormalDevStatus().MakeReadOnly();
    /// <summary>
    /// A one-entry name table. BinarySearch in MergeFrom still needs it sorted, which holds
    /// trivially here.
    /// </summary>
    private static readonly string[] _tRespAbnormalDevStatusFieldNames = new string[] { "Status" };
    /// <summary>
    /// Status is field 1 as a varint, so its tag is 1*8+0=8.
    /// </summary>
    private static readonly uint[] _tRespAbnormalDevStatusFieldTags = new uint[] { 8 };
    public static TRespAbnormalDevStatus DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespAbnormalDevStatus DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespAbnormalDevStatus ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TRespAbnormalDevStatus__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespAbnormalDevStatus, TRespAbnormalDevStatus.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TRespAbnormalDevStatus__FieldAccessorTable; }
    }

    public const int StatusFieldNumber = 1;
    /// <summary>
    /// Tracks whether Status was set or parsed, so a status of 0 can still be written.
    /// </summary>
    private bool hasStatus;
    private uint status_;
    public bool HasStatus {
      get { return hasStatus; }
    }
    [global::System.CLSCompliant(false)]
    public uint Status {
      get { return status_; }
    }

    /// <summary>
    /// Always true: no field is checked, so even an empty message passes when built.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes Status only when its flag is set, then any unknown fields kept from parsing. Filling
    /// the size cache comes first.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tRespAbnormalDevStatusFieldNames;
      if (hasStatus) {
        output.WriteUInt32(1, field_names[0], Status);
      }
      UnknownFields.WriteTo(output);
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Computes and caches the size. Example: Status=5 takes 1 tag byte plus 1 varint byte, giving
    /// 2. Status=200 needs a two-byte varint, giving 3. The cache stays valid since built messages
    /// are not changed.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasStatus) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Status);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every overload parses into a new builder and returns the frozen result.
    /// </summary>
    public static TRespAbnormalDevStatus ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespAbnormalDevStatus ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespAbnormalDevStatus ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespAbnormalDevStatus ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespAbnormalDevStatus ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespAbnormalDevStatus ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespAbnormalDevStatus ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespAbnormalDevStatus ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespAbnormalDevStatus ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TRespAbnormalDevStatus ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Nothing to freeze beyond the scalar field, which the message exposes only through a getter.
    /// </summary>
    private TRespAbnormalDevStatus MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TRespAbnormalDevStatus prototype) {
      return new Builder(prototype);
    }

    private TRespAbnormalDevStatus() { }
    /// <summary>
    /// Accessing DevList.Descriptor runs DevList's static initialization before this type reads its
    /// internal__static descriptor fields.
    /// </summary>
    static TRespAbnormalDevStatus() {
      object.ReferenceEquals(global::SELNEVEX.DevList.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespAbnormalDevStatus, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom until the first change, at which point PrepareBuilder copies it.
      /// </summary>
      internal Builder(TRespAbnormalDevStatus cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TRespAbnormalDevStatus result;

      /// <summary>
      /// Copy-on-write. The flag must be false before MergeFrom(original), since that merge calls
      /// back into PrepareBuilder.
      /// </summary>
      private TRespAbnormalDevStatus PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespAbnormalDevStatus original = result;
          result = new TRespAbnormalDevStatus();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespAbnormalDevStatus MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Shares a read-only result; otherwise copies it by merging, so edits to either builder stay
      /// separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TRespAbnormalDevStatus.Descriptor; }
      }

      public override TRespAbnormalDevStatus DefaultInstanceForType {
        get { return TRespAbnormalDevStatus.DefaultInstance; }
      }

      /// <summary>
      /// Returns result itself and marks it read-only, so a later SetStatus copies it rather than
      /// altering the message already handed out.
      /// </summary>
      public override TRespAbnormalDevStatus BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespAbnormalDevStatus) {
          return MergeFrom((TRespAbnormalDevStatus) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// A set Status in other overwrites this one, and an unset one leaves it alone. Merging the
      /// default instance is a no-op and returns early.
      /// </summary>
      public override Builder MergeFrom(TRespAbnormalDevStatus other) {
        if (other == TRespAbnormalDevStatus.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasStatus) {
          Status = other.Status;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag reports the end. Unknown data goes into a lazily created builder
      /// seeded from existing UnknownFields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A named field with tag 0 is resolved through the name table. An unmatched name is
          // stored as unknown and the loop continues.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespAbnormalDevStatusFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespAbnormalDevStatusFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 is never a valid wire tag.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // End-group tag: this message ends here when it was nested as a group.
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
              // The has-flag comes from the read's return value.
              result.hasStatus = input.ReadUInt32(ref result.status_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasStatus {
        get { return result.hasStatus; }
      }
      [global::System.CLSCompliant(false)]
      public uint Status {
        // Reads result without calling PrepareBuilder, so no copy is made.
        get { return result.Status; }
        set { SetStatus(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetStatus(uint value) {
        PrepareBuilder();
        result.hasStatus = true;
        result.status_ = value;
        return this;
      }
      /// <summary>
      /// Clears both flag and value, so Status is no longer written.
      /// </summary>
      public Builder ClearStatus() {
        PrepareBuilder();
        result.hasStatus = false;
        result.status_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
