// Written in the style of the protobuf-csharp-port classes beside it (message TProtoSecTempUnion of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoSecTempUnion : pb::GeneratedMessage<TProtoSecTempUnion, TProtoSecTempUnion.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message that DefaultInstance returns and that new builders start from. Every
    /// has flag is false, so none of its own fields are written.
    /// </summary>
    private static readonly TProtoSecTempUnion defaultInstance = new TProtoSecTempUnion().MakeReadOnly();
    /// <summary>
    /// The names are sorted in ordinal order because MergeFrom finds them with Array.BinarySearch.
    /// Entry i pairs with the tag at the same index in the next array, so the two arrays must stay
    /// aligned and sorted when a field is added.
    /// </summary>
    private static readonly string[] _tProtoSecTempUnionFieldNames = new string[] { "SecondTempUpper", "SecondTempUpperCnt", "SecondTempUpperSmokeCnt" };
    /// <summary>
    /// Each tag is the field number shifted left by three, with the wire type in the low bits. 13
    /// is field 1 with type 5 (32-bit, used for float). 16 and 24 are fields 2 and 3 with type 0
    /// (varint, used for uint32).
    /// </summary>
    private static readonly uint[] _tProtoSecTempUnionFieldTags = new uint[] { 13, 16, 24 };
    public static TProtoSecTempUnion DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoSecTempUnion DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoSecTempUnion ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoSecTempUnion__Descriptor; }
    }

    /// <summary>
    /// Reflection-style access in the base class goes through this accessor table, which, like
    /// Descriptor, is built and held by StepInfo.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<TProtoSecTempUnion, TProtoSecTempUnion.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoSecTempUnion__FieldAccessorTable; }
    }

    /// <summary>
    /// Each field keeps a has flag beside its value, so an explicit 0 set by a caller is told apart
    /// from an absent field. The getter returns the stored value, which is 0 unless it was set.
    /// </summary>
    public const int SecondTempUpperFieldNumber = 1;
    private bool hasSecondTempUpper;
    private float secondTempUpper_;
    public bool HasSecondTempUpper {
      get { return hasSecondTempUpper; }
    }
    public float SecondTempUpper {
      get { return secondTempUpper_; }
    }

    public const int SecondTempUpperCntFieldNumber = 2;
    private bool hasSecondTempUpperCnt;
    private uint secondTempUpperCnt_;
    public bool HasSecondTempUpperCnt {
      get { return hasSecondTempUpperCnt; }
    }
    /// <summary>
    /// uint is not CLS-compliant, so every public unsigned member carries this attribute.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint SecondTempUpperCnt {
      get { return secondTempUpperCnt_; }
    }

    public const int SecondTempUpperSmokeCntFieldNumber = 3;
    private bool hasSecondTempUpperSmokeCnt;
    private uint secondTempUpperSmokeCnt_;
    public bool HasSecondTempUpperSmokeCnt {
      get { return hasSecondTempUpperSmokeCnt; }
    }
    [global::System.CLSCompliant(false)]
    public uint SecondTempUpperSmokeCnt {
      get { return secondTempUpperSmokeCnt_; }
    }

    /// <summary>
    /// No field is required, so any instance, including an empty one, counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes only the fields whose has flag is set, in field-number order, then the unknown fields
    /// kept from parsing so they round-trip. The CalcSerializedSize call fills the size cache
    /// before any bytes go out.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoSecTempUnionFieldNames;
      if (hasSecondTempUpper) {
        output.WriteFloat(1, field_names[0], SecondTempUpper);
      }
      if (hasSecondTempUpperCnt) {
        output.WriteUInt32(2, field_names[1], SecondTempUpperCnt);
      }
      if (hasSecondTempUpperSmokeCnt) {
        output.WriteUInt32(3, field_names[2], SecondTempUpperSmokeCnt);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. A real size is never negative, so this sentinel
    /// cannot clash with a computed value.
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
    /// Sums the encoded length of each present field plus the unknown fields, then caches the
    /// total. Example: SecondTempUpper set and SecondTempUpperCnt = 300 gives 5 bytes for the float
    /// (one tag byte plus four) and 3 for the count (one tag byte plus a two-byte varint), so 8 in
    /// all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasSecondTempUpper) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, SecondTempUpper);
      }
      if (hasSecondTempUpperCnt) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, SecondTempUpperCnt);
      }
      if (hasSecondTempUpperSmokeCnt) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, SecondTempUpperSmokeCnt);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload makes a fresh builder, merges the whole input into it and returns
    /// the finished message. The overloads differ only in the input type and in whether an
    /// extension registry is passed.
    /// </summary>
    public static TProtoSecTempUnion ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoSecTempUnion ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoSecTempUnion ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoSecTempUnion ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoSecTempUnion ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoSecTempUnion ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoSecTempUnion ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoSecTempUnion ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited forms first read a varint length prefix and then parse only that many bytes,
    /// so several messages can follow one another on one stream.
    /// </summary>
    public static TProtoSecTempUnion ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoSecTempUnion ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance. Read-only state is tracked by the builder's resultIsReadOnly
    /// flag, not inside the message.
    /// </summary>
    private TProtoSecTempUnion MakeReadOnly() {
      return this;
    }

    /// <summary>
    /// ToBuilder starts a builder that shares this message until its first change. CreateBuilder()
    /// and CreateBuilderForType start from the empty default.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoSecTempUnion prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from the default instance or from a builder.
    /// </summary>
    private TProtoSecTempUnion() { }
    /// <summary>
    /// Reading StepInfo.Descriptor makes StepInfo's static initializer run, so the descriptor and
    /// accessor table used above exist before this type needs them. The comparison result itself is
    /// thrown away.
    /// </summary>
    static TProtoSecTempUnion() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoSecTempUnion, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts from the shared default instance, marked read-only. Nothing is copied until a
      /// setter or a merge calls PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Used by ToBuilder and Clone. The given message is shared, not copied, until the first
      /// write.
      /// </summary>
      internal Builder(TProtoSecTempUnion cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may also be held elsewhere: the default instance, a prototype, or a
      /// message already returned by BuildPartial. Every write path must pass through
      /// PrepareBuilder while this is true.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoSecTempUnion result;

      /// <summary>
      /// This is the copy-on-write step. When result is shared, it swaps in a new empty message,
      /// clears the flag and copies the old values back with MergeFrom. The flag must be cleared
      /// before MergeFrom, because MergeFrom and the setters call PrepareBuilder again; with the
      /// flag still true, that would recurse without end.
      /// </summary>
      private TProtoSecTempUnion PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoSecTempUnion original = result;
          result = new TProtoSecTempUnion();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Reading this property makes result private to the builder before it is handed out.
      /// </summary>
      protected override TProtoSecTempUnion MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the default instance instead of zeroing fields, so a message already
      /// returned by BuildPartial keeps its values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders because each copies before writing. A
      /// writable result is copied into the new builder, so later edits to one builder do not show
      /// in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoSecTempUnion.Descriptor; }
      }

      public override TProtoSecTempUnion DefaultInstanceForType {
        get { return TProtoSecTempUnion.DefaultInstance; }
      }

      /// <summary>
      /// Returns result and marks it read-only. A later setter on this builder copies first,
      /// leaving the returned message unchanged. Calling this twice without changes returns the
      /// same instance.
      /// </summary>
      public override TProtoSecTempUnion BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of this type takes the typed merge below; any other IMessage goes to the base
      /// class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoSecTempUnion) {
          return MergeFrom((TProtoSecTempUnion) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields whose has flag is set on other, overwriting this builder's values;
      /// absent fields leave the current values alone. Example: if the builder holds
      /// SecondTempUpperCnt 4 and other has only SecondTempUpperSmokeCnt 2, the result holds both 4
      /// and 2. The reference check skips the default instance, which has no field set.
      /// </summary>
      public override Builder MergeFrom(TProtoSecTempUnion other) {
        if (other == TProtoSecTempUnion.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasSecondTempUpper) {
          SecondTempUpper = other.SecondTempUpper;
        }
        if (other.HasSecondTempUpperCnt) {
          SecondTempUpperCnt = other.SecondTempUpperCnt;
        }
        if (other.HasSecondTempUpperSmokeCnt) {
          SecondTempUpperSmokeCnt = other.SecondTempUpperSmokeCnt;
        }
        // Unknown fields from other are merged as well, so data for fields this class lacks is
        // carried along.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Known tags are stored
      /// straight into result, which PrepareBuilder has just made private. Other tags go to an
      /// unknown-field set that is built lazily from the current one and stored back only when
      /// reading stops.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Some input streams report a field by name with tag 0. The name is mapped to its wire
          // tag through the sorted table, so "SecondTempUpperCnt" at index 1 becomes 16. A name
          // that does not match is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoSecTempUnionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoSecTempUnionFieldTags[field_ordinal];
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
              // A real tag 0 with no name is invalid in the wire format, so parsing stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group, and returning
              // here leaves the rest of the input to the caller. Unknown fields are saved first
              // because the save at the end of the method is skipped.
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
            case 13: {
              // Each Read call writes the value through ref and returns whether one was read, so
              // the has flag and the value are set together. A repeated tag overwrites the earlier
              // value.
              result.hasSecondTempUpper = input.ReadFloat(ref result.secondTempUpper_);
              break;
            }
            case 16: {
              result.hasSecondTempUpperCnt = input.ReadUInt32(ref result.secondTempUpperCnt_);
              break;
            }
            case 24: {
              result.hasSecondTempUpperSmokeCnt = input.ReadUInt32(ref result.secondTempUpperSmokeCnt_);
              break;
            }
          }
        }

        // Stores the collected unknown fields when the input ends normally.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder getters read result without calling PrepareBuilder, so reading never copies a
      /// shared message.
      /// </summary>
      public bool HasSecondTempUpper {
        get { return result.hasSecondTempUpper; }
      }
      public float SecondTempUpper {
        get { return result.SecondTempUpper; }
        set { SetSecondTempUpper(value); }
      }
      /// <summary>
      /// PrepareBuilder runs before the write so that a shared result is never changed in place.
      /// Returning this lets calls be chained.
      /// </summary>
      public Builder SetSecondTempUpper(float value) {
        PrepareBuilder();
        result.hasSecondTempUpper = true;
        result.secondTempUpper_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so the field is left out of output and size as if it
      /// had never been set.
      /// </summary>
      public Builder ClearSecondTempUpper() {
        PrepareBuilder();
        result.hasSecondTempUpper = false;
        result.secondTempUpper_ = 0F;
        return this;
      }

      public bool HasSecondTempUpperCnt {
        get { return result.hasSecondTempUpperCnt; }
      }
      [global::System.CLSCompliant(false)]
      public uint SecondTempUpperCnt {
        get { return result.SecondTempUpperCnt; }
        set { SetSecondTempUpperCnt(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSecondTempUpperCnt(uint value) {
        PrepareBuilder();
        result.hasSecondTempUpperCnt = true;
        result.secondTempUpperCnt_ = value;
        return this;
      }
      public Builder ClearSecondTempUpperCnt() {
        PrepareBuilder();
        result.hasSecondTempUpperCnt = false;
        result.secondTempUpperCnt_ = 0;
        return this;
      }

      public bool HasSecondTempUpperSmokeCnt {
        get { return result.hasSecondTempUpperSmokeCnt; }
      }
      [global::System.CLSCompliant(false)]
      public uint SecondTempUpperSmokeCnt {
        get { return result.SecondTempUpperSmokeCnt; }
        set { SetSecondTempUpperSmokeCnt(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSecondTempUpperSmokeCnt(uint value) {
        PrepareBuilder();
        result.hasSecondTempUpperSmokeCnt = true;
        result.secondTempUpperSmokeCnt_ = value;
        return this;
      }
      public Builder ClearSecondTempUpperSmokeCnt() {
        PrepareBuilder();
        result.hasSecondTempUpperSmokeCnt = false;
        result.secondTempUpperSmokeCnt_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
