// Written in the style of the protobuf-csharp-port classes beside it (message TProtoRejudgmentConditions of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoRejudgmentConditions : pb::GeneratedMessage<TProtoRejudgmentConditions, TProtoRejudgmentConditions.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message used as every builder's starting point. MergeFrom skips it by reference
    /// comparison.
    /// </summary>
    private static readonly TProtoRejudgmentConditions defaultInstance = new TProtoRejudgmentConditions().MakeReadOnly();
    /// <summary>
    /// The array must stay in ordinal order ("VacuumReleaseTime" &lt; "WaitTime") for the binary
    /// search in MergeFrom. WriteTo relies on that order when it picks index 0 for field 1 and
    /// index 1 for field 2.
    /// </summary>
    private static readonly string[] _tProtoRejudgmentConditionsFieldNames = new string[] { "VacuumReleaseTime", "WaitTime" };
    /// <summary>
    /// Each tag sits at the same index as its name. Both fields are varints (wire type 0), so field
    /// 1 gives 1&lt;&lt;3 = 8 and field 2 gives 2&lt;&lt;3 = 16.
    /// </summary>
    private static readonly uint[] _tProtoRejudgmentConditionsFieldTags = new uint[] { 8, 16 };
    public static TProtoRejudgmentConditions DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoRejudgmentConditions DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoRejudgmentConditions ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoRejudgmentConditions__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoRejudgmentConditions, TProtoRejudgmentConditions.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoRejudgmentConditions__FieldAccessorTable; }
    }

    public const int VacuumReleaseTimeFieldNumber = 1;
    /// <summary>
    /// Records whether VacuumReleaseTime was set, so an explicit 0 is still written while an unset
    /// field is skipped.
    /// </summary>
    private bool hasVacuumReleaseTime;
    private uint vacuumReleaseTime_;
    public bool HasVacuumReleaseTime {
      get { return hasVacuumReleaseTime; }
    }
    [global::System.CLSCompliant(false)]
    public uint VacuumReleaseTime {
      get { return vacuumReleaseTime_; }
    }

    public const int WaitTimeFieldNumber = 2;
    /// <summary>
    /// The same presence flag for WaitTime. It is tested by WriteTo, CalcSerializedSize and the
    /// builder's MergeFrom.
    /// </summary>
    private bool hasWaitTime;
    private uint waitTime_;
    public bool HasWaitTime {
      get { return hasWaitTime; }
    }
    [global::System.CLSCompliant(false)]
    public uint WaitTime {
      get { return waitTime_; }
    }

    /// <summary>
    /// The message has no required fields, so this property is true even when nothing is set.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Makes sure the size is cached, then emits only fields whose flags are true, lowest field
    /// number first, followed by any unknown fields collected while parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoRejudgmentConditionsFieldNames;
      if (hasVacuumReleaseTime) {
        output.WriteUInt32(1, field_names[0], VacuumReleaseTime);
      }
      if (hasWaitTime) {
        output.WriteUInt32(2, field_names[1], WaitTime);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Starts at -1 as the "not computed" marker. Once filled, both SerializedSize and
    /// CalcSerializedSize return it without recounting.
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
    /// Each set field costs one tag byte plus its varint length. For example, VacuumReleaseTime =
    /// 150 needs 1 + 2 = 3 bytes and WaitTime = 5 needs 1 + 1 = 2, giving 5 with no unknown fields.
    /// The total is then memoized.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasVacuumReleaseTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, VacuumReleaseTime);
      }
      if (hasWaitTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, WaitTime);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload starts a new builder, merges the input into it and returns
    /// BuildParsed. The registry overloads forward extensionRegistry to MergeFrom.
    /// </summary>
    public static TProtoRejudgmentConditions ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoRejudgmentConditions ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoRejudgmentConditions ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoRejudgmentConditions ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoRejudgmentConditions ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoRejudgmentConditions ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoRejudgmentConditions ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoRejudgmentConditions ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix before the message body, which lets a stream carry several of these
    /// messages back to back.
    /// </summary>
    public static TProtoRejudgmentConditions ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoRejudgmentConditions ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns this unchanged. The builder's resultIsReadOnly flag, not the message, decides
    /// whether an instance may still be changed.
    /// </summary>
    private TProtoRejudgmentConditions MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The builder keeps a reference to prototype and copies it only on its first change.
    /// </summary>
    public static Builder CreateBuilder(TProtoRejudgmentConditions prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private constructor, so callers go through the builder or DefaultInstance.
    /// </summary>
    private TProtoRejudgmentConditions() { }
    static TProtoRejudgmentConditions() {
      // Touching StepInfo.Descriptor forces StepInfo's static initialization, so the descriptor
      // and accessor table this class returns exist before use. The comparison result is not used.
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoRejudgmentConditions, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Points at DefaultInstance and marks it read-only, so the first setter copies it instead of
      /// changing the shared empty message.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoRejudgmentConditions cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When true, result is shared with DefaultInstance, a prototype or a built message, and must
      /// be copied before any change.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoRejudgmentConditions result;

      /// <summary>
      /// Replaces a shared result with a private copy before a change. The flag must be cleared
      /// before MergeFrom(original), since MergeFrom calls PrepareBuilder again and would otherwise
      /// loop. Copying from DefaultInstance merges nothing and leaves a new empty instance.
      /// </summary>
      private TProtoRejudgmentConditions PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoRejudgmentConditions original = result;
          result = new TProtoRejudgmentConditions();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoRejudgmentConditions MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// If result is read-only, both builders may point at it because each copies before writing.
      /// Otherwise the clone copies the fields through MergeFrom, so later changes to one builder
      /// do not show in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoRejudgmentConditions.Descriptor; }
      }

      public override TProtoRejudgmentConditions DefaultInstanceForType {
        get { return TProtoRejudgmentConditions.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result by setting the flag, so further setters on this builder work on a copy and
      /// the returned message stays fixed. Repeated calls without changes return the same instance.
      /// </summary>
      public override TProtoRejudgmentConditions BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoRejudgmentConditions) {
          return MergeFrom((TProtoRejudgmentConditions) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields other has set. For example, a builder holding WaitTime = 10 merged
      /// with an other holding only VacuumReleaseTime = 200 ends with both values, WaitTime still
      /// 10. Unknown fields of other are merged too.
      /// </summary>
      public override Builder MergeFrom(TProtoRejudgmentConditions other) {
        if (other == TProtoRejudgmentConditions.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasVacuumReleaseTime) {
          VacuumReleaseTime = other.VacuumReleaseTime;
        }
        if (other.HasWaitTime) {
          WaitTime = other.WaitTime;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops over tags until the input ends or an end-group tag closes an enclosing group,
      /// storing known fields in result and everything else in an unknown-field set.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Built lazily on top of the existing unknown fields, so nothing parsed earlier is lost.
        // It is written back only when at least one unknown field was seen.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A named field arriving with tag 0 is translated to its numeric tag through the sorted
          // name and tag arrays. Names that are not found are kept as unknown fields and skipped.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoRejudgmentConditionsFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoRejudgmentConditionsFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 with no name cannot belong to any field, so the input is rejected with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag marks the end of a group this message was read from, so parsing
              // returns and leaves the rest of the input to the caller.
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
              // The has-flag takes the return value of ReadUInt32, so the field counts as present
              // only when a value was read.
              result.hasVacuumReleaseTime = input.ReadUInt32(ref result.vacuumReleaseTime_);
              break;
            }
            case 16: {
              result.hasWaitTime = input.ReadUInt32(ref result.waitTime_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasVacuumReleaseTime {
        get { return result.hasVacuumReleaseTime; }
      }
      [global::System.CLSCompliant(false)]
      public uint VacuumReleaseTime {
        get { return result.VacuumReleaseTime; }
        set { SetVacuumReleaseTime(value); }
      }
      /// <summary>
      /// Setting 0 still marks the field present and causes it to be written. Only
      /// ClearVacuumReleaseTime removes it.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetVacuumReleaseTime(uint value) {
        PrepareBuilder();
        result.hasVacuumReleaseTime = true;
        result.vacuumReleaseTime_ = value;
        return this;
      }
      /// <summary>
      /// Resets the flag and the value to 0, so the field drops out of WriteTo, the size and later
      /// merges.
      /// </summary>
      public Builder ClearVacuumReleaseTime() {
        PrepareBuilder();
        result.hasVacuumReleaseTime = false;
        result.vacuumReleaseTime_ = 0;
        return this;
      }

      public bool HasWaitTime {
        get { return result.hasWaitTime; }
      }
      [global::System.CLSCompliant(false)]
      public uint WaitTime {
        get { return result.WaitTime; }
        set { SetWaitTime(value); }
      }
      /// <summary>
      /// Any value, 0 included, marks WaitTime present. The shared result is copied first, so
      /// messages already built keep their old WaitTime.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetWaitTime(uint value) {
        PrepareBuilder();
        result.hasWaitTime = true;
        result.waitTime_ = value;
        return this;
      }
      /// <summary>
      /// Clears the presence flag and zeroes the value, returning the field to its unset state.
      /// </summary>
      public Builder ClearWaitTime() {
        PrepareBuilder();
        result.hasWaitTime = false;
        result.waitTime_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
