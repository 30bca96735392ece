// Written in the style of the protobuf-csharp-port classes beside it (message TProtoFanCtrl of StartInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoFanCtrl : pb::GeneratedMessage<TProtoFanCtrl, TProtoFanCtrl.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// This shared, empty instance is the starting point of every new Builder. MergeFrom compares
    /// against it by reference so it can skip merges that would change nothing.
    /// </summary>
    private static readonly TProtoFanCtrl defaultInstance = new TProtoFanCtrl().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sort order so that MergeFrom can binary-search a field name read
    /// from the input and then take the tag at the same index from the next array.
    /// </summary>
    private static readonly string[] _tProtoFanCtrlFieldNames = new string[] { "CloseTime", "OpenTime" };
    /// <summary>
    /// Wire tags are the field number shifted left three bits plus wire type 0 for varints.
    /// CloseTime is field 2, so 2&lt;&lt;3 = 16, and OpenTime is field 1, giving 8. Each tag sits
    /// at the same index as its name in the array above.
    /// </summary>
    private static readonly uint[] _tProtoFanCtrlFieldTags = new uint[] { 16, 8 };
    public static TProtoFanCtrl DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoFanCtrl DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoFanCtrl ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TProtoFanCtrl__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoFanCtrl, TProtoFanCtrl.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TProtoFanCtrl__FieldAccessorTable; }
    }

    public const int OpenTimeFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value. A field explicitly set to 0 is still written,
    /// while a field that was never set is skipped.
    /// </summary>
    private bool hasOpenTime;
    private uint openTime_;
    public bool HasOpenTime {
      get { return hasOpenTime; }
    }
    [global::System.CLSCompliant(false)]
    public uint OpenTime {
      get { return openTime_; }
    }

    public const int CloseTimeFieldNumber = 2;
    private bool hasCloseTime;
    private uint closeTime_;
    public bool HasCloseTime {
      get { return hasCloseTime; }
    }
    [global::System.CLSCompliant(false)]
    public uint CloseTime {
      get { return closeTime_; }
    }

    /// <summary>
    /// The message has no required-field check, so nothing can make it report itself as
    /// uninitialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order, each only when its presence flag is set. Any
    /// unknown fields kept from parsing are written after them.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // The returned size is discarded. The call only fills memoizedSerializedSize before anything
      // is written.
      CalcSerializedSize();
      string[] field_names = _tProtoFanCtrlFieldNames;
      if (hasOpenTime) {
        // field_names is the sorted name array, so index 1 is "OpenTime" here and index 0 below is
        // "CloseTime". The index is not the field number.
        output.WriteUInt32(1, field_names[1], OpenTime);
      }
      if (hasCloseTime) {
        output.WriteUInt32(2, field_names[0], CloseTime);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not computed yet". 0 cannot serve as that marker because a message with no fields
    /// set really has size 0. The cached value is never reset, so it holds only while the fields
    /// stay as they were at the first size request.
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
    /// Each present field costs one tag byte plus its varint. For OpenTime = 300 that is 1 tag byte
    /// plus 2 varint bytes, giving 3. With CloseTime absent and no unknown fields, the total is 3,
    /// and that total is cached.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasOpenTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, OpenTime);
      }
      if (hasCloseTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, CloseTime);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload starts from a fresh builder, merges the whole input and finishes
    /// with BuildParsed. They differ only in the input type and whether an extension registry is
    /// passed.
    /// </summary>
    public static TProtoFanCtrl ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoFanCtrl ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoFanCtrl ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoFanCtrl ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoFanCtrl ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoFanCtrl ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoFanCtrl ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoFanCtrl ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first and then only that many bytes, so several messages can follow
    /// each other in one stream.
    /// </summary>
    public static TProtoFanCtrl ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoFanCtrl ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged. Read-only state is tracked by the Builder's
    /// resultIsReadOnly flag, not inside the message.
    /// </summary>
    private TProtoFanCtrl MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoFanCtrl prototype) {
      return new Builder(prototype);
    }

    private TProtoFanCtrl() { }
    /// <summary>
    /// Reading StartInfo.Descriptor runs StartInfo's static initialization. This ensures the
    /// descriptor and accessor table returned above are set up before this type is used. The
    /// comparison result itself is ignored.
    /// </summary>
    static TProtoFanCtrl() {
      object.ReferenceEquals(global::SELNEVEX.StartInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoFanCtrl, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out sharing the default instance read-only, so nothing is copied until the first
      /// change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoFanCtrl cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// This flag is true while result may be shared elsewhere, such as the default instance, a
      /// prototype, or a message already handed out by BuildPartial. While it is true, result must
      /// not be written to.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoFanCtrl result;

      /// <summary>
      /// This copy-on-write step is called first by every mutator. It swaps a shared result for a
      /// new private instance and copies the old values in with MergeFrom. The flag is cleared
      /// before that MergeFrom, so the PrepareBuilder call inside it finds false and does not
      /// recurse.
      /// </summary>
      private TProtoFanCtrl PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoFanCtrl original = result;
          result = new TProtoFanCtrl();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoFanCtrl MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all values by pointing back at the default instance, rather than clearing each
      /// field.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A result still being edited is copied
      /// instead, so the two builders stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoFanCtrl.Descriptor; }
      }

      public override TProtoFanCtrl DefaultInstanceForType {
        get { return TProtoFanCtrl.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only and hands it out. Any later setter copies it first, so the
      /// returned message does not change afterwards.
      /// </summary>
      public override TProtoFanCtrl BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go through the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoFanCtrl) {
          return MergeFrom((TProtoFanCtrl) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields present in other overwrite. For example, if this builder holds OpenTime 5 and
      /// other holds only CloseTime 9, the result has OpenTime 5 and CloseTime 9.
      /// </summary>
      public override Builder MergeFrom(TProtoFanCtrl other) {
        if (other == TProtoFanCtrl.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasOpenTime) {
          OpenTime = other.OpenTime;
        }
        if (other.HasCloseTime) {
          CloseTime = other.CloseTime;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. A field that occurs twice
      /// keeps its last value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 with a name means the input named the field instead of numbering it. The
          // name is mapped to its tag, or the field is kept as unknown when the name is not found.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoFanCtrlFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoFanCtrlFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                // The unknown-field builder is created lazily from the existing unknown fields, so
                // a merge keeps them. It is written back only when parsing ends.
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A tag of 0 that comes without a name is rejected.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Stopping at an end-group tag leaves the rest of the input for the enclosing group
              // parse.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag is stored as an unknown field, so WriteTo emits it again.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // Writes straight into result, which PrepareBuilder made private above. The presence
              // flag takes ReadUInt32's return value.
              result.hasOpenTime = input.ReadUInt32(ref result.openTime_);
              break;
            }
            case 16: {
              result.hasCloseTime = input.ReadUInt32(ref result.closeTime_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasOpenTime {
        get { return result.hasOpenTime; }
      }
      [global::System.CLSCompliant(false)]
      public uint OpenTime {
        get { return result.OpenTime; }
        set { SetOpenTime(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetOpenTime(uint value) {
        PrepareBuilder();
        // Presence is marked even for 0, so a set 0 is serialized.
        result.hasOpenTime = true;
        result.openTime_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so OpenTime then reads 0 and the field is no longer
      /// written.
      /// </summary>
      public Builder ClearOpenTime() {
        PrepareBuilder();
        result.hasOpenTime = false;
        result.openTime_ = 0;
        return this;
      }

      public bool HasCloseTime {
        get { return result.hasCloseTime; }
      }
      [global::System.CLSCompliant(false)]
      public uint CloseTime {
        get { return result.CloseTime; }
        set { SetCloseTime(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCloseTime(uint value) {
        PrepareBuilder();
        result.hasCloseTime = true;
        result.closeTime_ = value;
        return this;
      }
      public Builder ClearCloseTime() {
        PrepareBuilder();
        result.hasCloseTime = false;
        // Same reset as ClearOpenTime, applied to CloseTime.
        result.closeTime_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
