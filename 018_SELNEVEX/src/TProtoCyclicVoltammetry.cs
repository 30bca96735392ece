/*
 * Defines a protocol-buffer message for cyclic voltammetry settings and its builder. It holds a
 * cycle count, four nested TProtoCVParam values, two floats and a FloatValue wrapper, and each
 * field carries its own presence flag. Parsing goes through a fresh Builder, whose MergeFrom reads
 * tags and routes each field into the builder's private result before BuildParsed returns it.
 * Writing first computes and caches the byte size, then emits the fields that are present in
 * field-number order, followed by any unknown fields. The builder shares a message until the first
 * change, then copies it, and it shares the result again once built. Descriptors and accessor
 * tables come from StepInfo.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;

namespace SELNEVEX {
  /// <summary>
  /// The immutable message type; instances are made only by defaultInstance and by Builder, and
  /// every setter lives on the Builder.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TProtoCyclicVoltammetry : pb::GeneratedMessage<TProtoCyclicVoltammetry, TProtoCyclicVoltammetry.Builder> , ProtoInterface {
    /// <summary>
    /// Shared empty instance with every has-flag false; builders start from it, Clear returns to
    /// it, and MergeFrom skips it by reference.
    /// </summary>
    private static readonly TProtoCyclicVoltammetry defaultInstance = new TProtoCyclicVoltammetry().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order because MergeFrom looks names up with Array.BinarySearch; for
    /// example "E1" &lt; "E2" &lt; "Ef" &lt; "Ei" because '1' and '2' sort before 'f' and 'i'.
    /// </summary>
    private static readonly string[] _tProtoCyclicVoltammetryFieldNames = new string[] { "CycleNum", "E1", "E2", "Ef", "Ei", "Range", "Record", "Speed" };
    /// <summary>
    /// Aligned by index with the names array; each tag is field number times 8 plus wire type, e.g.
    /// CycleNum 1*8+0=8, Ei 2*8+2=18, Speed 6*8+5=53.
    /// </summary>
    private static readonly uint[] _tProtoCyclicVoltammetryFieldTags = new uint[] { 8, 34, 42, 26, 18, 58, 69, 53 };

    /// <summary>
    /// Private so that outside code cannot create a message directly and must use the builder.
    /// </summary>
    private TProtoCyclicVoltammetry() { }

    public static TProtoCyclicVoltammetry DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoCyclicVoltammetry DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoCyclicVoltammetry ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // Resolved from StepInfo's static tables, which the static constructor at the bottom forces
      // to initialize first.
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoCyclicVoltammetry__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoCyclicVoltammetry, TProtoCyclicVoltammetry.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoCyclicVoltammetry__FieldAccessorTable; }
    }

    public const int CycleNumFieldNumber = 1;
    /// <summary>
    /// Each field pairs a value with a has-flag, so an explicit 0 can be told apart from an absent
    /// field; only flagged fields are written or counted in the size.
    /// </summary>
    private bool hasCycleNum;
    private uint cycleNum_ = 0;
    public bool HasCycleNum {
      get { return hasCycleNum; }
    }
    /// <summary>
    /// uint is not CLS-compliant, so the attribute marks this member as such.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint CycleNum {
      get { return cycleNum_; }
    }

    public const int EiFieldNumber = 2;
    private bool hasEi;
    private global::SELNEVEX.TProtoCVParam ei_;
    public bool HasEi {
      get { return hasEi; }
    }
    public global::SELNEVEX.TProtoCVParam Ei {
      // Never returns null: when the field is unset or was cleared to null, it falls back to
      // TProtoCVParam's shared default instance.
      get { return ei_ ?? global::SELNEVEX.TProtoCVParam.DefaultInstance; }
    }

    public const int EfFieldNumber = 3;
    private bool hasEf;
    private global::SELNEVEX.TProtoCVParam ef_;
    public bool HasEf {
      get { return hasEf; }
    }
    public global::SELNEVEX.TProtoCVParam Ef {
      get { return ef_ ?? global::SELNEVEX.TProtoCVParam.DefaultInstance; }
    }

    public const int E1FieldNumber = 4;
    private bool hasE1;
    private global::SELNEVEX.TProtoCVParam e1_;
    public bool HasE1 {
      get { return hasE1; }
    }
    public global::SELNEVEX.TProtoCVParam E1 {
      get { return e1_ ?? global::SELNEVEX.TProtoCVParam.DefaultInstance; }
    }

    public const int E2FieldNumber = 5;
    private bool hasE2;
    private global::SELNEVEX.TProtoCVParam e2_;
    public bool HasE2 {
      get { return hasE2; }
    }
    public global::SELNEVEX.TProtoCVParam E2 {
      get { return e2_ ?? global::SELNEVEX.TProtoCVParam.DefaultInstance; }
    }

    public const int SpeedFieldNumber = 6;
    private bool hasSpeed;
    private float speed_ = 0F;
    public bool HasSpeed {
      get { return hasSpeed; }
    }
    public float Speed {
      get { return speed_; }
    }

    public const int RangeFieldNumber = 7;
    private bool hasRange;
    /// <summary>
    /// A google.protobuf.FloatValue wrapper message, so it is serialized as a length-delimited
    /// nested message, not as a raw float like Speed and Record.
    /// </summary>
    private global::google.protobuf.FloatValue range_;
    public bool HasRange {
      get { return hasRange; }
    }
    public global::google.protobuf.FloatValue Range {
      get { return range_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int RecordFieldNumber = 8;
    private bool hasRecord;
    private float record_ = 0F;
    public bool HasRecord {
      get { return hasRecord; }
    }
    public float Record {
      get { return record_; }
    }

    /// <summary>
    /// Returns true unconditionally, without checking nested messages, so this message never fails
    /// its own initialization check.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Called first so the memoized size is already filled in before any bytes are written.
      CalcSerializedSize();
      // Indexes below point into the sorted names array, not field order; for example, Ei is index
      // 4 and Speed is index 7.
      string[] field_names = _tProtoCyclicVoltammetryFieldNames;
      if (hasCycleNum) {
        output.WriteUInt32(1, field_names[0], CycleNum);
      }
      if (hasEi) {
        output.WriteMessage(2, field_names[4], Ei);
      }
      if (hasEf) {
        output.WriteMessage(3, field_names[3], Ef);
      }
      if (hasE1) {
        output.WriteMessage(4, field_names[1], E1);
      }
      if (hasE2) {
        output.WriteMessage(5, field_names[2], E2);
      }
      if (hasSpeed) {
        output.WriteFloat(6, field_names[7], Speed);
      }
      if (hasRange) {
        output.WriteMessage(7, field_names[5], Range);
      }
      if (hasRecord) {
        output.WriteFloat(8, field_names[6], Record);
      }
      // Unknown fields gathered during parsing are written back after the known fields, so they
      // survive a read and write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet; any other value is returned as is.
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
    /// Adds the encoded size of each present field plus unknown fields. For example, CycleNum=3
    /// alone gives 1 tag byte plus 1 varint byte, so 2; adding Speed gives 1 tag byte plus 4 fixed
    /// bytes, so 7 in total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCycleNum) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, CycleNum);
      }
      if (hasEi) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Ei);
      }
      if (hasEf) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, Ef);
      }
      if (hasE1) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, E1);
      }
      if (hasE2) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, E2);
      }
      if (hasSpeed) {
        size += pb::CodedOutputStream.ComputeFloatSize(6, Speed);
      }
      if (hasRange) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, Range);
      }
      if (hasRecord) {
        size += pb::CodedOutputStream.ComputeFloatSize(8, Record);
      }
      size += UnknownFields.SerializedSize;
      // Cached on the instance, so later calls and WriteTo reuse this value.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload makes a new builder, merges the input into it, and returns
    /// BuildParsed's message; the overloads differ only in source and extension registry.
    /// </summary>
    public static TProtoCyclicVoltammetry ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static TProtoCyclicVoltammetry ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoCyclicVoltammetry ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static TProtoCyclicVoltammetry ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoCyclicVoltammetry ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static TProtoCyclicVoltammetry ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix and then exactly that many bytes, so several messages can be
    /// read one after another from the same stream.
    /// </summary>
    public static TProtoCyclicVoltammetry ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoCyclicVoltammetry ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoCyclicVoltammetry ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static TProtoCyclicVoltammetry ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged; the message is protected from later edits only because
    /// the builder sets resultIsReadOnly and copies before its next write.
    /// </summary>
    private TProtoCyclicVoltammetry MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance and copies it only on its first change, so this message
    /// itself is not altered.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoCyclicVoltammetry prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TProtoCyclicVoltammetry, Builder> {
      /// <summary>
      /// True while result may be shared with callers or with the default instance; any write must
      /// first call PrepareBuilder to get a private copy.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoCyclicVoltammetry result;

      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = global::SELNEVEX.TProtoCyclicVoltammetry.DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoCyclicVoltammetry cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Copy-on-write step: when result is shared, it swaps in a new empty message and merges the
      /// old fields into it. The flag is cleared before MergeFrom, so MergeFrom's own
      /// PrepareBuilder call does not copy again.
      /// </summary>
      private TProtoCyclicVoltammetry PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoCyclicVoltammetry original = result;
          result = new TProtoCyclicVoltammetry();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base class reaches the message through here, so this also makes a private copy before
      /// any change.
      /// </summary>
      protected override TProtoCyclicVoltammetry MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the current result and points back at the shared default, without allocating.
      /// </summary>
      public override Builder Clear() {
        result = global::SELNEVEX.TProtoCyclicVoltammetry.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the clone; a private one is copied so the two builders
      /// never edit the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::SELNEVEX.TProtoCyclicVoltammetry.Descriptor; }
      }

      public override global::SELNEVEX.TProtoCyclicVoltammetry DefaultInstanceForType {
        get { return global::SELNEVEX.TProtoCyclicVoltammetry.DefaultInstance; }
      }

      /// <summary>
      /// Sets the flag back to read-only, so the returned message is shared and this builder's next
      /// change copies it first.
      /// </summary>
      public override TProtoCyclicVoltammetry BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Takes the typed field-by-field path when the message is this type; other messages go to
      /// the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoCyclicVoltammetry) {
          return MergeFrom((TProtoCyclicVoltammetry) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoCyclicVoltammetry other) {
        // Merging the empty default changes nothing, so it returns early and skips the copy.
        if (other == global::SELNEVEX.TProtoCyclicVoltammetry.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCycleNum) {
          // Scalar fields are overwritten, so the other message's value wins.
          CycleNum = other.CycleNum;
        }
        if (other.HasEi) {
          // Nested message fields are merged into any existing value rather than replaced.
          MergeEi(other.Ei);
        }
        if (other.HasEf) {
          MergeEf(other.Ef);
        }
        if (other.HasE1) {
          MergeE1(other.E1);
        }
        if (other.HasE2) {
          MergeE2(other.E2);
        }
        if (other.HasSpeed) {
          Speed = other.Speed;
        }
        if (other.HasRange) {
          MergeRange(other.Range);
        }
        if (other.HasRecord) {
          Record = other.Record;
        }
        // Unknown fields from the other message are added to this builder's unknown fields.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        // Same as the two-argument form, with no extensions registered.
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field shows up, starting from the builder's existing
        // unknown fields.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from an input that identifies fields by name; the name is
          // mapped to its numeric tag through the two sorted arrays.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoCyclicVoltammetryFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoCyclicVoltammetryFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // A name not in the array is stored as an unknown field, and the loop moves on to
              // the next tag.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag with no name is invalid, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it was read as a group, so unknown fields
              // are saved and the method returns with the rest of the input unread.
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
              // ReadUInt32 fills the field by reference, and its return value becomes the
              // has-flag.
              result.hasCycleNum = input.ReadUInt32(ref result.cycleNum_);
              break;
            }
            case 18: {
              // Any Ei value already present is merged with the incoming bytes, so a field that
              // appears twice combines both copies instead of keeping only the last one.
              global::SELNEVEX.TProtoCVParam.Builder subBuilder = global::SELNEVEX.TProtoCVParam.CreateBuilder();
              if (result.hasEi) {
                subBuilder.MergeFrom(Ei);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Goes through the setter, which checks for null and sets hasEi.
              Ei = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::SELNEVEX.TProtoCVParam.Builder subBuilder = global::SELNEVEX.TProtoCVParam.CreateBuilder();
              if (result.hasEf) {
                subBuilder.MergeFrom(Ef);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Ef = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::SELNEVEX.TProtoCVParam.Builder subBuilder = global::SELNEVEX.TProtoCVParam.CreateBuilder();
              if (result.hasE1) {
                subBuilder.MergeFrom(E1);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              E1 = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              global::SELNEVEX.TProtoCVParam.Builder subBuilder = global::SELNEVEX.TProtoCVParam.CreateBuilder();
              if (result.hasE2) {
                subBuilder.MergeFrom(E2);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              E2 = subBuilder.BuildPartial();
              break;
            }
            case 53: {
              // Speed uses the 32-bit fixed wire type (tag 53), so it reads 4 bytes.
              result.hasSpeed = input.ReadFloat(ref result.speed_);
              break;
            }
            case 58: {
              // Handled like the TProtoCVParam fields, except the nested type is the FloatValue
              // wrapper.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasRange) {
                subBuilder.MergeFrom(Range);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Range = subBuilder.BuildPartial();
              break;
            }
            case 69: {
              result.hasRecord = input.ReadFloat(ref result.record_);
              break;
            }
          }
        }

        // Unknown fields are written back only if the parse found any.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }


      public bool HasCycleNum {
        get { return result.hasCycleNum; }
      }
      [global::System.CLSCompliant(false)]
      public uint CycleNum {
        get { return result.CycleNum; }
        set { SetCycleNum(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCycleNum(uint value) {
        PrepareBuilder();
        result.hasCycleNum = true;
        result.cycleNum_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so HasCycleNum is false and CycleNum reads 0.
      /// </summary>
      public Builder ClearCycleNum() {
        PrepareBuilder();
        result.hasCycleNum = false;
        result.cycleNum_ = 0;
        return this;
      }

      public bool HasEi {
        get { return result.hasEi; }
      }
      public global::SELNEVEX.TProtoCVParam Ei {
        get { return result.Ei; }
        set { SetEi(value); }
      }
      public Builder SetEi(global::SELNEVEX.TProtoCVParam value) {
        // Null is rejected; to unset the field, use ClearEi.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasEi = true;
        result.ei_ = value;
        return this;
      }
      /// <summary>
      /// Stores the result of calling Build on the given builder, not the builder itself.
      /// </summary>
      public Builder SetEi(global::SELNEVEX.TProtoCVParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasEi = true;
        result.ei_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When Ei already holds a value other than the default, the two are merged through a new
      /// TProtoCVParam builder; otherwise value is stored as given. Either way, hasEi ends up true.
      /// </summary>
      public Builder MergeEi(global::SELNEVEX.TProtoCVParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasEi &&
            result.ei_ != global::SELNEVEX.TProtoCVParam.DefaultInstance) {
            result.ei_ = global::SELNEVEX.TProtoCVParam.CreateBuilder(result.ei_).MergeFrom(value).BuildPartial();
        } else {
          result.ei_ = value;
        }
        result.hasEi = true;
        return this;
      }
      public Builder ClearEi() {
        PrepareBuilder();
        result.hasEi = false;
        // A null field makes the Ei getter fall back to the default instance.
        result.ei_ = null;
        return this;
      }

      public bool HasEf {
        get { return result.hasEf; }
      }
      public global::SELNEVEX.TProtoCVParam Ef {
        get { return result.Ef; }
        set { SetEf(value); }
      }
      public Builder SetEf(global::SELNEVEX.TProtoCVParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasEf = true;
        result.ef_ = value;
        return this;
      }
      public Builder SetEf(global::SELNEVEX.TProtoCVParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasEf = true;
        result.ef_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as MergeEi, applied to Ef.
      /// </summary>
      public Builder MergeEf(global::SELNEVEX.TProtoCVParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasEf &&
            result.ef_ != global::SELNEVEX.TProtoCVParam.DefaultInstance) {
            result.ef_ = global::SELNEVEX.TProtoCVParam.CreateBuilder(result.ef_).MergeFrom(value).BuildPartial();
        } else {
          result.ef_ = value;
        }
        result.hasEf = true;
        return this;
      }
      public Builder ClearEf() {
        PrepareBuilder();
        result.hasEf = false;
        // Cleared to null, so the getter returns the default instance.
        result.ef_ = null;
        return this;
      }

      public bool HasE1 {
        get { return result.hasE1; }
      }
      public global::SELNEVEX.TProtoCVParam E1 {
        get { return result.E1; }
        set { SetE1(value); }
      }
      public Builder SetE1(global::SELNEVEX.TProtoCVParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasE1 = true;
        result.e1_ = value;
        return this;
      }
      public Builder SetE1(global::SELNEVEX.TProtoCVParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasE1 = true;
        result.e1_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as MergeEi, applied to E1.
      /// </summary>
      public Builder MergeE1(global::SELNEVEX.TProtoCVParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasE1 &&
            result.e1_ != global::SELNEVEX.TProtoCVParam.DefaultInstance) {
            result.e1_ = global::SELNEVEX.TProtoCVParam.CreateBuilder(result.e1_).MergeFrom(value).BuildPartial();
        } else {
          result.e1_ = value;
        }
        result.hasE1 = true;
        return this;
      }
      public Builder ClearE1() {
        PrepareBuilder();
        result.hasE1 = false;
        result.e1_ = null;
        return this;
      }

      public bool HasE2 {
        get { return result.hasE2; }
      }
      public global::SELNEVEX.TProtoCVParam E2 {
        get { return result.E2; }
        set { SetE2(value); }
      }
      public Builder SetE2(global::SELNEVEX.TProtoCVParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasE2 = true;
        result.e2_ = value;
        return this;
      }
      public Builder SetE2(global::SELNEVEX.TProtoCVParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasE2 = true;
        result.e2_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as MergeEi, applied to E2.
      /// </summary>
      public Builder MergeE2(global::SELNEVEX.TProtoCVParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasE2 &&
            result.e2_ != global::SELNEVEX.TProtoCVParam.DefaultInstance) {
            result.e2_ = global::SELNEVEX.TProtoCVParam.CreateBuilder(result.e2_).MergeFrom(value).BuildPartial();
        } else {
          result.e2_ = value;
        }
        result.hasE2 = true;
        return this;
      }
      public Builder ClearE2() {
        PrepareBuilder();
        result.hasE2 = false;
        result.e2_ = null;
        return this;
      }

      public bool HasSpeed {
        get { return result.hasSpeed; }
      }
      public float Speed {
        get { return result.Speed; }
        set { SetSpeed(value); }
      }
      /// <summary>
      /// Speed is a plain float; any value, including 0, marks the field as present.
      /// </summary>
      public Builder SetSpeed(float value) {
        PrepareBuilder();
        result.hasSpeed = true;
        result.speed_ = value;
        return this;
      }
      public Builder ClearSpeed() {
        PrepareBuilder();
        result.hasSpeed = false;
        result.speed_ = 0F;
        return this;
      }

      public bool HasRange {
        get { return result.hasRange; }
      }
      public global::google.protobuf.FloatValue Range {
        get { return result.Range; }
        set { SetRange(value); }
      }
      public Builder SetRange(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRange = true;
        result.range_ = value;
        return this;
      }
      public Builder SetRange(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRange = true;
        result.range_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into an existing non-default FloatValue through its builder; otherwise it stores
      /// value directly.
      /// </summary>
      public Builder MergeRange(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRange &&
            result.range_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.range_ = global::google.protobuf.FloatValue.CreateBuilder(result.range_).MergeFrom(value).BuildPartial();
        } else {
          result.range_ = value;
        }
        result.hasRange = true;
        return this;
      }
      public Builder ClearRange() {
        PrepareBuilder();
        result.hasRange = false;
        result.range_ = null;
        return this;
      }

      public bool HasRecord {
        get { return result.hasRecord; }
      }
      public float Record {
        get { return result.Record; }
        set { SetRecord(value); }
      }
      /// <summary>
      /// Record works like Speed: the value is stored and hasRecord is set, even for 0.
      /// </summary>
      public Builder SetRecord(float value) {
        PrepareBuilder();
        result.hasRecord = true;
        result.record_ = value;
        return this;
      }
      /// <summary>
      /// Restores the defaults, so HasRecord is false and Record reads 0.
      /// </summary>
      public Builder ClearRecord() {
        PrepareBuilder();
        result.hasRecord = false;
        result.record_ = 0F;
        return this;
      }
    }

    /// <summary>
    /// Reading StepInfo.Descriptor runs StepInfo's static initialization before this type's
    /// descriptor and accessor table are used; the comparison's result is thrown away.
    /// </summary>
    static TProtoCyclicVoltammetry() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }
  }


}
