// Written in the style of the protobuf-csharp-port classes beside it (message TProtoMultTemp of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoMultTemp : pb::GeneratedMessage<TProtoMultTemp, TProtoMultTemp.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared frozen message with every field unset. DefaultInstance returns it, and a new builder
    /// starts from it until its first change makes a copy.
    /// </summary>
    private static readonly TProtoMultTemp defaultInstance = new TProtoMultTemp().MakeReadOnly();
    /// <summary>
    /// Names are in ordinal sorted order: 'H' sorts before 'M', and 'C' before 'T' when comparing
    /// MultChNum with MultTemp. The Array.BinarySearch in the parsing loop depends on this order,
    /// so reorder this array and the tag array together.
    /// </summary>
    private static readonly string[] _tProtoMultTempFieldNames = new string[] { "HasMultTempOper", "MultChNum", "MultTemp" };
    /// <summary>
    /// Wire tags, one for each name above and at the same index, each built as field number
    /// &lt;&lt; 3 | wire type. HasMultTempOper is field 3 varint, 3 &lt;&lt; 3 | 0 = 24. MultChNum
    /// is field 1 varint, 8. MultTemp is field 2 fixed 32-bit, 2 &lt;&lt; 3 | 5 = 21.
    /// </summary>
    private static readonly uint[] _tProtoMultTempFieldTags = new uint[] { 24, 8, 21 };
    public static TProtoMultTemp DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoMultTemp DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoMultTemp ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoMultTemp__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoMultTemp, TProtoMultTemp.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoMultTemp__FieldAccessorTable; }
    }

    public const int MultChNumFieldNumber = 1;
    /// <summary>
    /// The presence flag is kept apart from the value, so an explicitly set 0 is still written. An
    /// unset field reads as 0 and is skipped when writing and sizing.
    /// </summary>
    private bool hasMultChNum;
    private uint multChNum_;
    public bool HasMultChNum {
      get { return hasMultChNum; }
    }
    [global::System.CLSCompliant(false)]
    public uint MultChNum {
      get { return multChNum_; }
    }

    public const int MultTempFieldNumber = 2;
    private bool hasMultTemp;
    private float multTemp_;
    public bool HasMultTemp {
      get { return hasMultTemp; }
    }
    public float MultTemp {
      get { return multTemp_; }
    }

    public const int HasMultTempOperFieldNumber = 3;
    /// <summary>
    /// hasHasMultTempOper is the presence flag and hasMultTempOper_ holds the stored bool. The
    /// public HasMultTempOper returns the field value, not whether it is present.
    /// </summary>
    private bool hasHasMultTempOper;
    private bool hasMultTempOper_;
    public bool HasHasMultTempOper {
      get { return hasHasMultTempOper; }
    }
    public bool HasMultTempOper {
      get { return hasMultTempOper_; }
    }

    /// <summary>
    /// No field is required, so any subset of set fields, including none, counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes only the set fields, in field-number order, then any unknown fields kept from
    /// parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Called for its side effect of filling memoizedSerializedSize before writing; the returned
      // size is not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoMultTempFieldNames;
      if (hasMultChNum) {
        // field_names is indexed by sorted name order, not by field number, so field 1 (MultChNum)
        // uses index 1 and field 3 uses index 0.
        output.WriteUInt32(1, field_names[1], MultChNum);
      }
      if (hasMultTemp) {
        output.WriteFloat(2, field_names[2], MultTemp);
      }
      if (hasHasMultTempOper) {
        output.WriteBool(3, field_names[0], HasMultTempOper);
      }
      // Unknown fields collected while parsing are written back, so they survive a read-then-write
      // round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; any other value is returned as it is by
    /// SerializedSize and CalcSerializedSize.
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
    /// Adds the tag and payload bytes of each set field plus the unknown fields, then caches the
    /// total. Example: MultChNum = 300 takes a 1-byte tag and a 2-byte varint, and a set MultTemp
    /// takes a 1-byte tag and 4 float bytes, giving 8.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasMultChNum) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, MultChNum);
      }
      if (hasMultTemp) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, MultTemp);
      }
      if (hasHasMultTempOper) {
        size += pb::CodedOutputStream.ComputeBoolSize(3, HasMultTempOper);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload starts a builder from the empty default, merges the input into it
    /// and returns the frozen message through BuildParsed.
    /// </summary>
    public static TProtoMultTemp ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoMultTemp ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoMultTemp ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoMultTemp ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoMultTemp ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoMultTemp ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoMultTemp ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoMultTemp ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited forms read a length prefix first, so several messages can follow one another
    /// on the same stream.
    /// </summary>
    public static TProtoMultTemp ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoMultTemp ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// There is no list to freeze, so this returns the same instance; whether the message may still
    /// change is tracked only by the builder's resultIsReadOnly flag.
    /// </summary>
    private TProtoMultTemp MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The new builder shares prototype until its first change, when PrepareBuilder copies it.
    /// </summary>
    public static Builder CreateBuilder(TProtoMultTemp prototype) {
      return new Builder(prototype);
    }

    private TProtoMultTemp() { }
    /// <summary>
    /// Reading StepInfo.Descriptor runs that class's static setup, which Descriptor and
    /// InternalFieldAccessors read from. The result of the comparison itself is discarded.
    /// </summary>
    static TProtoMultTemp() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoMultTemp, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // resultIsReadOnly makes the first setter copy the shared default instead of writing into
        // it.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoMultTemp cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with callers or other builders and so must not be changed
      /// in place.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoMultTemp result;

      /// <summary>
      /// Copy-on-write step that every mutator runs first. It swaps a shared result for a new
      /// message and copies the old fields in. The MergeFrom call re-enters PrepareBuilder, but the
      /// flag is already false, so it does not loop.
      /// </summary>
      private TProtoMultTemp PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoMultTemp original = result;
          result = new TProtoMultTemp();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoMultTemp MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets by pointing back at the shared default rather than clearing each field.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders, because either one copies before
      /// changing it. A mutable result is copied so that the two builders stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoMultTemp.Descriptor; }
      }

      public override TProtoMultTemp DefaultInstanceForType {
        get { return TProtoMultTemp.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result and returns that same object. A later change on this builder goes through
      /// PrepareBuilder first and so leaves the returned message untouched.
      /// </summary>
      public override TProtoMultTemp BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type are passed to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoMultTemp) {
          return MergeFrom((TProtoMultTemp) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoMultTemp other) {
        // Merging the empty default adds nothing, so it returns before a shared result would be
        // copied.
        if (other == TProtoMultTemp.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set on other overwrite. Example: this holds MultChNum 3 and other sets only
        // MultTemp 1.5; the result has MultChNum 3 and MultTemp 1.5.
        if (other.HasMultChNum) {
          MultChNum = other.MultChNum;
        }
        if (other.HasMultTemp) {
          MultTemp = other.MultTemp;
        }
        if (other.HasHasMultTempOper) {
          HasMultTempOper = other.HasMultTempOper;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Known fields go straight into
      /// result, and anything else goes into an unknown-field set.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field appears, seeded with the unknown fields
        // already held so that earlier ones are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag arriving with a name comes from input that identifies fields by name. The
          // name is looked up in the sorted name array and replaced by the matching tag, e.g.
          // "MultTemp" becomes 21.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoMultTempFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoMultTempFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // An unmatched name is stored as an unknown field, and the loop moves on to the next
              // tag.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A tag of 0 is invalid in the wire format, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it was read as a group, after saving the
              // unknown fields. Any other unmatched tag is kept as unknown.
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
              // The read method reports whether a value was read, and that result becomes the
              // presence flag.
              result.hasMultChNum = input.ReadUInt32(ref result.multChNum_);
              break;
            }
            case 21: {
              // Tag 21 is field 2 with the 32-bit wire type, so exactly four bytes are read as a
              // float.
              result.hasMultTemp = input.ReadFloat(ref result.multTemp_);
              break;
            }
            case 24: {
              result.hasHasMultTempOper = input.ReadBool(ref result.hasMultTempOper_);
              break;
            }
          }
        }

        // Saves the collected unknown fields when the input ends without an end-group tag.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads the flag straight from result without PrepareBuilder, so the query never copies a
      /// shared message.
      /// </summary>
      public bool HasMultChNum {
        get { return result.hasMultChNum; }
      }
      [global::System.CLSCompliant(false)]
      public uint MultChNum {
        get { return result.MultChNum; }
        // Assigning the property marks the field present, the same as calling SetMultChNum.
        set { SetMultChNum(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMultChNum(uint value) {
        PrepareBuilder();
        result.hasMultChNum = true;
        result.multChNum_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so the field reads as 0 and is left out when writing.
      /// </summary>
      public Builder ClearMultChNum() {
        PrepareBuilder();
        result.hasMultChNum = false;
        result.multChNum_ = 0;
        return this;
      }

      public bool HasMultTemp {
        get { return result.hasMultTemp; }
      }
      public float MultTemp {
        get { return result.MultTemp; }
        set { SetMultTemp(value); }
      }
      public Builder SetMultTemp(float value) {
        PrepareBuilder();
        result.hasMultTemp = true;
        result.multTemp_ = value;
        return this;
      }
      public Builder ClearMultTemp() {
        PrepareBuilder();
        result.hasMultTemp = false;
        result.multTemp_ = 0F;
        return this;
      }

      public bool HasHasMultTempOper {
        get { return result.hasHasMultTempOper; }
      }
      public bool HasMultTempOper {
        get { return result.HasMultTempOper; }
        set { SetHasMultTempOper(value); }
      }
      /// <summary>
      /// Setting false still marks the field present, so false is written as tag 24 followed by a 0
      /// byte.
      /// </summary>
      public Builder SetHasMultTempOper(bool value) {
        PrepareBuilder();
        result.hasHasMultTempOper = true;
        result.hasMultTempOper_ = value;
        return this;
      }
      public Builder ClearHasMultTempOper() {
        PrepareBuilder();
        result.hasHasMultTempOper = false;
        result.hasMultTempOper_ = false;
        return this;
      }

    }
  }

}

#endregion Designer generated code
