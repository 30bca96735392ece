// Written in the style of the protobuf-csharp-port classes beside it (message TProtoStepReserve of ChlCtrl.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoStepReserve : pb::GeneratedMessage<TProtoStepReserve, TProtoStepReserve.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// A message with two optional uint fields, CycleNo and StepNo, each stored beside a has-flag
    /// that tells an explicit 0 from an absent field. Instances are made through the nested
    /// Builder, which copies on first edit and hands the copy out read-only from BuildPartial.
    /// Every ParseFrom overload feeds a fresh Builder's MergeFrom over a coded stream. WriteTo and
    /// CalcSerializedSize walk the same two fields in field-number order and then the unknown
    /// fields kept from parsing. The static defaultInstance, with both flags false, is where every
    /// new Builder starts, and MergeFrom recognises it by reference.
    /// </summary>
    private static readonly TProtoStepReserve defaultInstance = new TProtoStepReserve().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order because MergeFrom finds a field name with Array.BinarySearch and
    /// StringComparer.Ordinal; WriteTo also picks names by position, index 0 for CycleNo and 1 for
    /// StepNo.
    /// </summary>
    private static readonly string[] _tProtoStepReserveFieldNames = new string[] { "CycleNo", "StepNo" };
    /// <summary>
    /// Parallel to the name table: each entry is the field number times 8 plus wire type 0 for a
    /// varint, so CycleNo gives 1*8+0 = 8 and StepNo gives 2*8+0 = 16, the same values as the case
    /// labels in MergeFrom.
    /// </summary>
    private static readonly uint[] _tProtoStepReserveFieldTags = new uint[] { 8, 16 };
    public static TProtoStepReserve DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoStepReserve DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoStepReserve ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.ChlCtrl.internal__static_SELNEVEX_TProtoStepReserve__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoStepReserve, TProtoStepReserve.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.ChlCtrl.internal__static_SELNEVEX_TProtoStepReserve__FieldAccessorTable; }
    }

    public const int CycleNoFieldNumber = 1;
    /// <summary>
    /// False until a setter or the parser stores a value; WriteTo, CalcSerializedSize and MergeFrom
    /// all test this flag, so a CycleNo set to 0 is still written while an unset CycleNo is not.
    /// </summary>
    private bool hasCycleNo;
    private uint cycleNo_;
    public bool HasCycleNo {
      get { return hasCycleNo; }
    }
    [global::System.CLSCompliant(false)]
    public uint CycleNo {
      get { return cycleNo_; }
    }

    public const int StepNoFieldNumber = 2;
    private bool hasStepNo;
    private uint stepNo_;
    public bool HasStepNo {
      get { return hasStepNo; }
    }
    [global::System.CLSCompliant(false)]
    public uint StepNo {
      get { return stepNo_; }
    }

    /// <summary>
    /// Always true: neither field is required, so no combination of present or absent fields counts
    /// as incomplete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Calls CalcSerializedSize first so the size cache is filled before output starts, then writes
    /// only flagged fields in field-number order and appends UnknownFields, so fields this type
    /// does not know survive a parse-and-write round trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoStepReserveFieldNames;
      if (hasCycleNo) {
        output.WriteUInt32(1, field_names[0], CycleNo);
      }
      if (hasStepNo) {
        output.WriteUInt32(2, field_names[1], StepNo);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; once set, the value is returned without recounting,
    /// which relies on the message not changing afterwards.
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
    /// Adds, for each flagged field, one tag byte plus the varint bytes of its value. Example:
    /// CycleNo = 5 and StepNo = 300 give (1+1) + (1+2) = 5 bytes, since 300 needs two varint bytes,
    /// plus whatever UnknownFields holds.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCycleNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, CycleNo);
      }
      if (hasStepNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, StepNo);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload starts a fresh Builder, merges the input into it and finishes with
    /// BuildParsed, so the returned message shares no state with a caller's builder.
    /// </summary>
    public static TProtoStepReserve ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoStepReserve ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoStepReserve ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoStepReserve ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoStepReserve ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoStepReserve ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoStepReserve ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoStepReserve ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Delimited variants first read a varint length prefix and then parse exactly that many bytes,
    /// so several messages can follow one another in one stream.
    /// </summary>
    public static TProtoStepReserve ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoStepReserve ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private TProtoStepReserve MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoStepReserve prototype) {
      return new Builder(prototype);
    }

    private TProtoStepReserve() { }
    /// <summary>
    /// Reads ChlCtrl.Descriptor and discards the result; the read forces ChlCtrl's static setup,
    /// which supplies this type's descriptor and accessor table, to run first.
    /// </summary>
    static TProtoStepReserve() {
      object.ReferenceEquals(global::SELNEVEX.ChlCtrl.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoStepReserve, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoStepReserve cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be seen by other code (DefaultInstance, a prototype passed in, or a
      /// message already returned by BuildPartial); result must not be written in that state.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoStepReserve result;

      /// <summary>
      /// Copy-on-write step every mutator calls first: a new message replaces result and the old
      /// fields are copied in with MergeFrom. The flag is cleared before MergeFrom so that
      /// MergeFrom's own PrepareBuilder call returns at once instead of copying again.
      /// </summary>
      private TProtoStepReserve PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoStepReserve original = result;
          result = new TProtoStepReserve();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoStepReserve MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Shares result when it is read-only; otherwise copies it through MergeFrom so the two
      /// builders never edit one message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoStepReserve.Descriptor; }
      }

      public override TProtoStepReserve DefaultInstanceForType {
        get { return TProtoStepReserve.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only and returns it; later edits through this builder go through
      /// PrepareBuilder and land in a new copy, leaving the returned message unchanged.
      /// </summary>
      public override TProtoStepReserve BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoStepReserve) {
          return MergeFrom((TProtoStepReserve) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Returns at once when other is the DefaultInstance by reference, as it holds nothing.
      /// Otherwise each field other has overwrites this builder's value, e.g. StepNo 3 merged with
      /// StepNo 7 gives 7, and unknown fields are combined.
      /// </summary>
      public override Builder MergeFrom(TProtoStepReserve other) {
        if (other == TProtoStepReserve.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCycleNo) {
          CycleNo = other.CycleNo;
        }
        if (other.HasStepNo) {
          StepNo = other.StepNo;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Text-style input reports tag
      /// 0 plus a field name, which is looked up in the sorted name table, e.g. "StepNo" at index 1
      /// becomes tag 16. Unmatched names and tags with no case go into an UnknownFieldSet builder
      /// made only when first needed.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoStepReserveFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoStepReserveFieldTags[field_ordinal];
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
              // A tag 0 without a field name names no field, so parsing stops with an InvalidTag
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes a group this message was read from inside an outer
              // message; the collected unknown fields are stored before returning to the caller.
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
              // ReadUInt32 writes the varint straight into the field, and its return value becomes
              // the has-flag.
              result.hasCycleNo = input.ReadUInt32(ref result.cycleNo_);
              break;
            }
            case 16: {
              result.hasStepNo = input.ReadUInt32(ref result.stepNo_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasCycleNo {
        get { return result.hasCycleNo; }
      }
      [global::System.CLSCompliant(false)]
      public uint CycleNo {
        get { return result.CycleNo; }
        set { SetCycleNo(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCycleNo(uint value) {
        PrepareBuilder();
        result.hasCycleNo = true;
        result.cycleNo_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so a cleared field reads as 0 and is left out of
      /// WriteTo and size counting.
      /// </summary>
      public Builder ClearCycleNo() {
        PrepareBuilder();
        result.hasCycleNo = false;
        result.cycleNo_ = 0;
        return this;
      }

      public bool HasStepNo {
        get { return result.hasStepNo; }
      }
      [global::System.CLSCompliant(false)]
      public uint StepNo {
        get { return result.StepNo; }
        set { SetStepNo(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetStepNo(uint value) {
        PrepareBuilder();
        result.hasStepNo = true;
        result.stepNo_ = value;
        return this;
      }
      public Builder ClearStepNo() {
        PrepareBuilder();
        result.hasStepNo = false;
        result.stepNo_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
