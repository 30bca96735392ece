// Written in the style of the protobuf-csharp-port classes beside it (message CurrErrCount of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class CurrErrCount : pb::GeneratedMessage<CurrErrCount, CurrErrCount.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// A single shared empty message. DefaultInstance, a new Builder and Clear all return this
    /// object, and MergeFrom skips it by reference, so nothing may write to its fields.
    /// </summary>
    private static readonly CurrErrCount defaultInstance = new CurrErrCount().MakeReadOnly();
    /// <summary>
    /// Names are in ordinal order and each one's tag sits at the same index in the array below. The
    /// parser binary-searches this list, so a new name must go in its sorted place.
    /// </summary>
    private static readonly string[] _currErrCountFieldNames = new string[] { "ErrCount", "ErrRange" };
    /// <summary>
    /// A tag is the field number shifted left by three, plus the wire type. ErrCount is
    /// 1&lt;&lt;3|0 = 8 and ErrRange is 2&lt;&lt;3|0 = 16, both varints.
    /// </summary>
    private static readonly uint[] _currErrCountFieldTags = new uint[] { 8, 16 };
    public static CurrErrCount DefaultInstance {
      get { return defaultInstance; }
    }

    public override CurrErrCount DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CurrErrCount ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Reads a static that StepInfo fills. The static constructor below makes StepInfo initialise
    /// before any static member of this class is used.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_CurrErrCount__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CurrErrCount, CurrErrCount.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_CurrErrCount__FieldAccessorTable; }
    }

    public const int ErrCountFieldNumber = 1;
    /// <summary>
    /// Presence is kept apart from the value. A value of 0 that was set is still written, while an
    /// unset field is skipped on output and ignored by MergeFrom.
    /// </summary>
    private bool hasErrCount;
    private int errCount_;
    public bool HasErrCount {
      get { return hasErrCount; }
    }
    public int ErrCount {
      get { return errCount_; }
    }

    public const int ErrRangeFieldNumber = 2;
    private bool hasErrRange;
    private int errRange_;
    public bool HasErrRange {
      get { return hasErrRange; }
    }
    public int ErrRange {
      get { return errRange_; }
    }

    /// <summary>
    /// No field is checked, so the message always reports true.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size first. Then it writes each present field in field-number
      // order, followed by any unknown fields kept from parsing.
      CalcSerializedSize();
      string[] field_names = _currErrCountFieldNames;
      if (hasErrCount) {
        output.WriteInt32(1, field_names[0], ErrCount);
      }
      if (hasErrRange) {
        output.WriteInt32(2, field_names[1], ErrRange);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet; any other value is the cached byte count.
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
    /// Adds the tag size plus the value size for each present field. For ErrCount 5 with ErrRange
    /// unset this is 1 + 1 = 2 bytes. ErrCount -1 costs 1 + 10 = 11, because a negative int32 is
    /// sign-extended to ten varint bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasErrCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, ErrCount);
      }
      if (hasErrRange) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, ErrRange);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload makes a new Builder, merges the input into it and returns
    /// BuildParsed's message. The overloads that take a registry pass it down to the merge.
    /// </summary>
    public static CurrErrCount ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static CurrErrCount ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static CurrErrCount ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static CurrErrCount ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static CurrErrCount ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static CurrErrCount ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static CurrErrCount ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static CurrErrCount ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The Delimited forms read a varint length prefix first and then merge only that many bytes.
    /// </summary>
    public static CurrErrCount ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static CurrErrCount ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// There are no lists to freeze in this type, so the instance is returned unchanged.
    /// </summary>
    private CurrErrCount MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CurrErrCount prototype) {
      return new Builder(prototype);
    }

    private CurrErrCount() { }
    /// <summary>
    /// The comparison's result is discarded. Touching StepInfo.Descriptor is enough to run
    /// StepInfo's static constructor, so the descriptor statics read above are assigned by then.
    /// </summary>
    static CurrErrCount() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<CurrErrCount, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing DefaultInstance, marked read-only. No copy is made until the first
      /// change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the given message until the first change. PrepareBuilder then copies it, so the
      /// original never changes.
      /// </summary>
      internal Builder(CurrErrCount cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private CurrErrCount result;

      /// <summary>
      /// Copy-on-write step: a shared result is replaced by a new private instance and the old
      /// values are merged in. The flag is cleared before MergeFrom, so the PrepareBuilder call
      /// inside MergeFrom returns at once instead of recursing.
      /// </summary>
      private CurrErrCount PrepareBuilder() {
        if (resultIsReadOnly) {
          CurrErrCount original = result;
          result = new CurrErrCount();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CurrErrCount MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops every value by pointing back at the shared default instead of clearing fields one by
      /// one.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared again. A private one is copied through MergeFrom, so
      /// the two builders never edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return CurrErrCount.Descriptor; }
      }

      public override CurrErrCount DefaultInstanceForType {
        get { return CurrErrCount.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result as shared and returns it. The next setter on this builder copies first,
      /// so the returned message stays as it was.
      /// </summary>
      public override CurrErrCount BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CurrErrCount) {
          return MergeFrom((CurrErrCount) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields that other has set; fields unset there leave this builder's values
      /// alone. If this builder has ErrCount 3 and other has only ErrRange 5, the result is
      /// ErrCount 3 and ErrRange 5. Unknown fields are merged as well.
      /// </summary>
      public override Builder MergeFrom(CurrErrCount other) {
        if (other == CurrErrCount.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasErrCount) {
          ErrCount = other.ErrCount;
        }
        if (other.HasErrRange) {
          ErrRange = other.ErrRange;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag returns false. Values are written straight into result, which
      /// PrepareBuilder has already made private.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // When the reader reports a field by name with tag 0, the name is looked up in the
          // sorted table to recover the real tag. A name that is not found is kept as an unknown
          // field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_currErrCountFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _currErrCountFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 is left here only if no name was given, and it is rejected.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message early. Unknown fields collected so far are
              // attached before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // The unknown-field builder is created only when needed. It is seeded with the
              // existing unknown fields so earlier ones are kept.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // ReadInt32 fills the value by ref, and its return value becomes the presence flag.
            case 8: {
              result.hasErrCount = input.ReadInt32(ref result.errCount_);
              break;
            }
            case 16: {
              result.hasErrRange = input.ReadInt32(ref result.errRange_);
              break;
            }
          }
        }

        // Unknown fields collected in the loop are attached once, after the input ends.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasErrCount {
        get { return result.hasErrCount; }
      }
      public int ErrCount {
        get { return result.ErrCount; }
        set { SetErrCount(value); }
      }
      /// <summary>
      /// Any value, 0 included, marks the field as present.
      /// </summary>
      public Builder SetErrCount(int value) {
        PrepareBuilder();
        result.hasErrCount = true;
        result.errCount_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to 0 and clears presence, so WriteTo and CalcSerializedSize skip the
      /// field.
      /// </summary>
      public Builder ClearErrCount() {
        PrepareBuilder();
        result.hasErrCount = false;
        result.errCount_ = 0;
        return this;
      }

      public bool HasErrRange {
        get { return result.hasErrRange; }
      }
      public int ErrRange {
        get { return result.ErrRange; }
        set { SetErrRange(value); }
      }
      public Builder SetErrRange(int value) {
        PrepareBuilder();
        result.hasErrRange = true;
        result.errRange_ = value;
        return this;
      }
      public Builder ClearErrRange() {
        PrepareBuilder();
        result.hasErrRange = false;
        result.errRange_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
