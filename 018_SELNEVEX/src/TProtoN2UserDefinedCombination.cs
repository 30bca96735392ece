// Written in the style of the protobuf-csharp-port classes beside it (message TProtoN2UserDefinedCombination of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoN2UserDefinedCombination : pb::GeneratedMessage<TProtoN2UserDefinedCombination, TProtoN2UserDefinedCombination.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared frozen message with no field set and an empty, frozen v3_ list; new builders start
    /// from it.
    /// </summary>
    private static readonly TProtoN2UserDefinedCombination defaultInstance = new TProtoN2UserDefinedCombination().MakeReadOnly();
    /// <summary>
    /// Names are in ordinal sorted order for the BinarySearch in MergeFrom: first by letter (P, S,
    /// T, V), then by digit. Keep this array and the tag array in step.
    /// </summary>
    private static readonly string[] _tProtoN2UserDefinedCombinationFieldNames = new string[] { "P1", "P2", "S1", "T1", "T2", "T3", "T4", "V1", "V2", "V3", "V4", "V5", "V6", "V7" };
    /// <summary>
    /// Tags for the names above, at the same index. Every field is a length-delimited message, so
    /// each tag is field number &lt;&lt; 3 | 2. Example: P1 is field 12, 12 * 8 + 2 = 98, and V1 is
    /// field 1, 8 + 2 = 10.
    /// </summary>
    private static readonly uint[] _tProtoN2UserDefinedCombinationFieldTags = new uint[] { 98, 106, 114, 66, 74, 82, 90, 10, 18, 26, 34, 42, 50, 58 };
    public static TProtoN2UserDefinedCombination DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoN2UserDefinedCombination DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoN2UserDefinedCombination ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoN2UserDefinedCombination__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoN2UserDefinedCombination, TProtoN2UserDefinedCombination.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoN2UserDefinedCombination__FieldAccessorTable; }
    }

    /// <summary>
    /// Field 1, read and written under tag 10.
    /// </summary>
    public const int V1FieldNumber = 1;
    private bool hasV1;
    /// <summary>
    /// Null until set. The V1 getter substitutes TProtoContinuous.DefaultInstance, so readers never
    /// see null, and hasV1 tells an explicitly set empty message apart from an absent one.
    /// </summary>
    private global::SELNEVEX.TProtoContinuous v1_;
    public bool HasV1 {
      get { return hasV1; }
    }
    public global::SELNEVEX.TProtoContinuous V1 {
      get { return v1_ ?? global::SELNEVEX.TProtoContinuous.DefaultInstance; }
    }

    /// <summary>
    /// Field 2, tag 2 * 8 + 2 = 18.
    /// </summary>
    public const int V2FieldNumber = 2;
    private bool hasV2;
    private global::SELNEVEX.TProtoSuddenChange v2_;
    public bool HasV2 {
      get { return hasV2; }
    }
    public global::SELNEVEX.TProtoSuddenChange V2 {
      get { return v2_ ?? global::SELNEVEX.TProtoSuddenChange.DefaultInstance; }
    }

    /// <summary>
    /// Field 3 is repeated, so it has no presence flag: an empty list means absent. Each element
    /// travels under tag 26.
    /// </summary>
    public const int V3FieldNumber = 3;
    /// <summary>
    /// Each instance gets its own list, which MakeReadOnly freezes. V3List returns this list
    /// directly.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TProtoBiasDeviateCond> v3_ = new pbc::PopsicleList<global::SELNEVEX.TProtoBiasDeviateCond>();
    public scg::IList<global::SELNEVEX.TProtoBiasDeviateCond> V3List {
      get { return v3_; }
    }
    public int V3Count {
      get { return v3_.Count; }
    }
    /// <summary>
    /// Direct list index, so the index must lie between 0 and V3Count - 1.
    /// </summary>
    public global::SELNEVEX.TProtoBiasDeviateCond GetV3(int index) {
      return v3_[index];
    }

    /// <summary>
    /// Field 4, tag 34.
    /// </summary>
    public const int V4FieldNumber = 4;
    private bool hasV4;
    private global::SELNEVEX.TProtoSuddenChange v4_;
    public bool HasV4 {
      get { return hasV4; }
    }
    public global::SELNEVEX.TProtoSuddenChange V4 {
      get { return v4_ ?? global::SELNEVEX.TProtoSuddenChange.DefaultInstance; }
    }

    /// <summary>
    /// Field 5, tag 42; this is the only field of type TProtoRestVolSuddenly.
    /// </summary>
    public const int V5FieldNumber = 5;
    private bool hasV5;
    private global::SELNEVEX.TProtoRestVolSuddenly v5_;
    public bool HasV5 {
      get { return hasV5; }
    }
    public global::SELNEVEX.TProtoRestVolSuddenly V5 {
      get { return v5_ ?? global::SELNEVEX.TProtoRestVolSuddenly.DefaultInstance; }
    }

    /// <summary>
    /// Field 6, tag 50.
    /// </summary>
    public const int V6FieldNumber = 6;
    private bool hasV6;
    private global::SELNEVEX.TProtoSuddenChange v6_;
    public bool HasV6 {
      get { return hasV6; }
    }
    public global::SELNEVEX.TProtoSuddenChange V6 {
      get { return v6_ ?? global::SELNEVEX.TProtoSuddenChange.DefaultInstance; }
    }

    /// <summary>
    /// Field 7, tag 58; this is the only TProtoSuperDiff field.
    /// </summary>
    public const int V7FieldNumber = 7;
    private bool hasV7;
    private global::SELNEVEX.TProtoSuperDiff v7_;
    public bool HasV7 {
      get { return hasV7; }
    }
    public global::SELNEVEX.TProtoSuperDiff V7 {
      get { return v7_ ?? global::SELNEVEX.TProtoSuperDiff.DefaultInstance; }
    }

    /// <summary>
    /// Field 8, tag 66; it has the same TProtoContinuous type as V1.
    /// </summary>
    public const int T1FieldNumber = 8;
    private bool hasT1;
    private global::SELNEVEX.TProtoContinuous t1_;
    public bool HasT1 {
      get { return hasT1; }
    }
    public global::SELNEVEX.TProtoContinuous T1 {
      get { return t1_ ?? global::SELNEVEX.TProtoContinuous.DefaultInstance; }
    }

    /// <summary>
    /// Field 9, tag 74.
    /// </summary>
    public const int T2FieldNumber = 9;
    private bool hasT2;
    private global::SELNEVEX.TProtoSuddenChange t2_;
    public bool HasT2 {
      get { return hasT2; }
    }
    public global::SELNEVEX.TProtoSuddenChange T2 {
      get { return t2_ ?? global::SELNEVEX.TProtoSuddenChange.DefaultInstance; }
    }

    /// <summary>
    /// Field 10, tag 82.
    /// </summary>
    public const int T3FieldNumber = 10;
    private bool hasT3;
    private global::SELNEVEX.TProtoSuddenChange t3_;
    public bool HasT3 {
      get { return hasT3; }
    }
    public global::SELNEVEX.TProtoSuddenChange T3 {
      get { return t3_ ?? global::SELNEVEX.TProtoSuddenChange.DefaultInstance; }
    }

    /// <summary>
    /// Field 11, tag 90.
    /// </summary>
    public const int T4FieldNumber = 11;
    private bool hasT4;
    private global::SELNEVEX.TProtoSuddenChange t4_;
    public bool HasT4 {
      get { return hasT4; }
    }
    public global::SELNEVEX.TProtoSuddenChange T4 {
      get { return t4_ ?? global::SELNEVEX.TProtoSuddenChange.DefaultInstance; }
    }

    /// <summary>
    /// Field 12, tag 98; the P and S fields come after all T fields in numbering, but before them
    /// in the sorted name array.
    /// </summary>
    public const int P1FieldNumber = 12;
    private bool hasP1;
    private global::SELNEVEX.TProtoSuddenChange p1_;
    public bool HasP1 {
      get { return hasP1; }
    }
    public global::SELNEVEX.TProtoSuddenChange P1 {
      get { return p1_ ?? global::SELNEVEX.TProtoSuddenChange.DefaultInstance; }
    }

    /// <summary>
    /// Field 13, tag 106.
    /// </summary>
    public const int P2FieldNumber = 13;
    private bool hasP2;
    private global::SELNEVEX.TProtoSuddenChange p2_;
    public bool HasP2 {
      get { return hasP2; }
    }
    public global::SELNEVEX.TProtoSuddenChange P2 {
      get { return p2_ ?? global::SELNEVEX.TProtoSuddenChange.DefaultInstance; }
    }

    /// <summary>
    /// Field 14, tag 114; this is the only TProtoSuddenChangeUint field.
    /// </summary>
    public const int S1FieldNumber = 14;
    private bool hasS1;
    private global::SELNEVEX.TProtoSuddenChangeUint s1_;
    public bool HasS1 {
      get { return hasS1; }
    }
    public global::SELNEVEX.TProtoSuddenChangeUint S1 {
      get { return s1_ ?? global::SELNEVEX.TProtoSuddenChangeUint.DefaultInstance; }
    }

    /// <summary>
    /// Returns true without checking any sub-message or list element.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes the set fields in field-number order, each V3 element as its own field-3 entry, then
    /// the unknown fields.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the cached size before any bytes are written; the returned value is not needed here.
      CalcSerializedSize();
      // Indexes follow the sorted names, not field numbers: P1 and P2 are 0 and 1, S1 is 2, T1 to
      // T4 are 3 to 6, and V1 to V7 are 7 to 13.
      string[] field_names = _tProtoN2UserDefinedCombinationFieldNames;
      if (hasV1) {
        output.WriteMessage(1, field_names[7], V1);
      }
      if (hasV2) {
        output.WriteMessage(2, field_names[8], V2);
      }
      // The repeated field is tested by Count because it has no presence flag.
      if (v3_.Count > 0) {
        output.WriteMessageArray(3, field_names[9], v3_);
      }
      if (hasV4) {
        output.WriteMessage(4, field_names[10], V4);
      }
      if (hasV5) {
        output.WriteMessage(5, field_names[11], V5);
      }
      if (hasV6) {
        output.WriteMessage(6, field_names[12], V6);
      }
      if (hasV7) {
        output.WriteMessage(7, field_names[13], V7);
      }
      if (hasT1) {
        output.WriteMessage(8, field_names[3], T1);
      }
      if (hasT2) {
        output.WriteMessage(9, field_names[4], T2);
      }
      if (hasT3) {
        output.WriteMessage(10, field_names[5], T3);
      }
      if (hasT4) {
        output.WriteMessage(11, field_names[6], T4);
      }
      if (hasP1) {
        output.WriteMessage(12, field_names[0], P1);
      }
      if (hasP2) {
        output.WriteMessage(13, field_names[1], P2);
      }
      if (hasS1) {
        output.WriteMessage(14, field_names[2], S1);
      }
      // Unknown fields kept from parsing are written last, after every known field.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not computed; any other value is reused without summing again.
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
    /// Each set message field costs a one-byte tag (every tag here is below 128), a varint length
    /// and the sub-message's own size. Example: a V1 with a 5-byte body adds 1 + 1 + 5 = 7, and two
    /// such V3 elements add 14.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasV1) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, V1);
      }
      if (hasV2) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, V2);
      }
      // Every list element counts once; an empty list adds nothing.
      foreach (global::SELNEVEX.TProtoBiasDeviateCond element in V3List) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      if (hasV4) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, V4);
      }
      if (hasV5) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, V5);
      }
      if (hasV6) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, V6);
      }
      if (hasV7) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, V7);
      }
      if (hasT1) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, T1);
      }
      if (hasT2) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, T2);
      }
      if (hasT3) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, T3);
      }
      if (hasT4) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, T4);
      }
      if (hasP1) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, P1);
      }
      if (hasP2) {
        size += pb::CodedOutputStream.ComputeMessageSize(13, P2);
      }
      if (hasS1) {
        size += pb::CodedOutputStream.ComputeMessageSize(14, S1);
      }
      // Unknown fields are added so the total matches what WriteTo emits.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload starts a builder from the empty default, merges the input and
    /// returns the frozen message through BuildParsed.
    /// </summary>
    public static TProtoN2UserDefinedCombination ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoN2UserDefinedCombination ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoN2UserDefinedCombination ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoN2UserDefinedCombination ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoN2UserDefinedCombination ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoN2UserDefinedCombination ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoN2UserDefinedCombination ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoN2UserDefinedCombination ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited forms read a length prefix first, so several messages can sit one after
    /// another on the same stream.
    /// </summary>
    public static TProtoN2UserDefinedCombination ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoN2UserDefinedCombination ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezing the list stops a built message from changing through V3List. The other fields
    /// change only through a builder, which copies before writing.
    /// </summary>
    private TProtoN2UserDefinedCombination MakeReadOnly() {
      v3_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The new builder shares prototype, including its frozen list, until its first change copies
    /// it.
    /// </summary>
    public static Builder CreateBuilder(TProtoN2UserDefinedCombination prototype) {
      return new Builder(prototype);
    }

    private TProtoN2UserDefinedCombination() { }
    /// <summary>
    /// Reading StepInfo.Descriptor runs that class's static setup, which Descriptor and
    /// InternalFieldAccessors depend on. The result of the comparison is discarded.
    /// </summary>
    static TProtoN2UserDefinedCombination() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoN2UserDefinedCombination, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts on the shared default. Because it is marked read-only, the first change copies it
        // rather than altering the shared instance.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoN2UserDefinedCombination cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared and must not be changed in place, including its list.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoN2UserDefinedCombination result;

      /// <summary>
      /// Copy-on-write step run before every change. The copy takes each sub-message by reference,
      /// because MergeV1 and the others store value directly when nothing is set yet. V3 elements
      /// are appended to the new message's own unfrozen list, so the shared original is never
      /// changed.
      /// </summary>
      private TProtoN2UserDefinedCombination PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoN2UserDefinedCombination original = result;
          result = new TProtoN2UserDefinedCombination();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoN2UserDefinedCombination MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets by pointing back at the shared default, which drops every field and list element at
      /// once.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result, frozen list included, can be shared because either builder copies
      /// before changing it. A mutable result is copied so that changes on one builder do not show
      /// through the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoN2UserDefinedCombination.Descriptor; }
      }

      public override TProtoN2UserDefinedCombination DefaultInstanceForType {
        get { return TProtoN2UserDefinedCombination.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the list and returns result itself. A later change on this builder copies first,
      /// so the returned message stays as it is.
      /// </summary>
      public override TProtoN2UserDefinedCombination BuildPartial() {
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
        if (other is TProtoN2UserDefinedCombination) {
          return MergeFrom((TProtoN2UserDefinedCombination) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoN2UserDefinedCombination other) {
        // Merging the empty default adds nothing, so it returns before a shared result would be
        // copied.
        if (other == TProtoN2UserDefinedCombination.DefaultInstance) return this;
        PrepareBuilder();
        // For each message field set on other, the Merge method combines it with this builder's
        // value; fields unset on other leave this side as it is.
        if (other.HasV1) {
          MergeV1(other.V1);
        }
        if (other.HasV2) {
          MergeV2(other.V2);
        }
        // Repeated elements are appended, never replaced. Two elements here plus one from other
        // gives three, in that order.
        if (other.v3_.Count != 0) {
          result.v3_.Add(other.v3_);
        }
        if (other.HasV4) {
          MergeV4(other.V4);
        }
        if (other.HasV5) {
          MergeV5(other.V5);
        }
        if (other.HasV6) {
          MergeV6(other.V6);
        }
        if (other.HasV7) {
          MergeV7(other.V7);
        }
        if (other.HasT1) {
          MergeT1(other.T1);
        }
        if (other.HasT2) {
          MergeT2(other.T2);
        }
        if (other.HasT3) {
          MergeT3(other.T3);
        }
        if (other.HasT4) {
          MergeT4(other.T4);
        }
        if (other.HasP1) {
          MergeP1(other.P1);
        }
        if (other.HasP2) {
          MergeP2(other.P2);
        }
        if (other.HasS1) {
          MergeS1(other.S1);
        }
        // Unknown fields from other are merged too, so nothing read earlier is lost.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Message fields are merged
      /// into result, and unrecognised ones go to an unknown-field set that is created only when
      /// first needed.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input that identifies fields by name. The name's
          // position in the sorted array gives its tag, e.g. "T3" is index 5, giving 82.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoN2UserDefinedCombinationFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoN2UserDefinedCombinationFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // An unmatched name is kept as an unknown field, and the loop moves on.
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
              // An end-group tag ends this message when it was read as a group, after saving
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
            case 10: {
              // If field 1 was already read, a second occurrence is merged into it rather than
              // replacing it, as the protobuf wire format requires for singular message fields.
              global::SELNEVEX.TProtoContinuous.Builder subBuilder = global::SELNEVEX.TProtoContinuous.CreateBuilder();
              if (result.hasV1) {
                subBuilder.MergeFrom(V1);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial skips any completeness check on the sub-message. The V1 setter then
              // marks the field present.
              V1 = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::SELNEVEX.TProtoSuddenChange.Builder subBuilder = global::SELNEVEX.TProtoSuddenChange.CreateBuilder();
              if (result.hasV2) {
                subBuilder.MergeFrom(V2);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              V2 = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              // Each tag-26 entry appends one parsed element. The list is writable here because
              // PrepareBuilder ran at the start of this method.
              input.ReadMessageArray(tag, field_name, result.v3_, global::SELNEVEX.TProtoBiasDeviateCond.DefaultInstance, extensionRegistry);
              break;
            }
            case 34: {
              global::SELNEVEX.TProtoSuddenChange.Builder subBuilder = global::SELNEVEX.TProtoSuddenChange.CreateBuilder();
              if (result.hasV4) {
                subBuilder.MergeFrom(V4);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              V4 = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              // Field 5 uses the TProtoRestVolSuddenly builder; the merge-on-repeat step is the
              // same as for V1.
              global::SELNEVEX.TProtoRestVolSuddenly.Builder subBuilder = global::SELNEVEX.TProtoRestVolSuddenly.CreateBuilder();
              if (result.hasV5) {
                subBuilder.MergeFrom(V5);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              V5 = subBuilder.BuildPartial();
              break;
            }
            case 50: {
              global::SELNEVEX.TProtoSuddenChange.Builder subBuilder = global::SELNEVEX.TProtoSuddenChange.CreateBuilder();
              if (result.hasV6) {
                subBuilder.MergeFrom(V6);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              V6 = subBuilder.BuildPartial();
              break;
            }
            case 58: {
              // Field 7 uses the TProtoSuperDiff builder under the same merge-on-repeat rule.
              global::SELNEVEX.TProtoSuperDiff.Builder subBuilder = global::SELNEVEX.TProtoSuperDiff.CreateBuilder();
              if (result.hasV7) {
                subBuilder.MergeFrom(V7);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              V7 = subBuilder.BuildPartial();
              break;
            }
            case 66: {
              // Same handling as V1, under tag 66.
              global::SELNEVEX.TProtoContinuous.Builder subBuilder = global::SELNEVEX.TProtoContinuous.CreateBuilder();
              if (result.hasT1) {
                subBuilder.MergeFrom(T1);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              T1 = subBuilder.BuildPartial();
              break;
            }
            case 74: {
              global::SELNEVEX.TProtoSuddenChange.Builder subBuilder = global::SELNEVEX.TProtoSuddenChange.CreateBuilder();
              if (result.hasT2) {
                subBuilder.MergeFrom(T2);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              T2 = subBuilder.BuildPartial();
              break;
            }
            case 82: {
              global::SELNEVEX.TProtoSuddenChange.Builder subBuilder = global::SELNEVEX.TProtoSuddenChange.CreateBuilder();
              if (result.hasT3) {
                subBuilder.MergeFrom(T3);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              T3 = subBuilder.BuildPartial();
              break;
            }
            case 90: {
              global::SELNEVEX.TProtoSuddenChange.Builder subBuilder = global::SELNEVEX.TProtoSuddenChange.CreateBuilder();
              if (result.hasT4) {
                subBuilder.MergeFrom(T4);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              T4 = subBuilder.BuildPartial();
              break;
            }
            case 98: {
              global::SELNEVEX.TProtoSuddenChange.Builder subBuilder = global::SELNEVEX.TProtoSuddenChange.CreateBuilder();
              if (result.hasP1) {
                subBuilder.MergeFrom(P1);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              P1 = subBuilder.BuildPartial();
              break;
            }
            case 106: {
              global::SELNEVEX.TProtoSuddenChange.Builder subBuilder = global::SELNEVEX.TProtoSuddenChange.CreateBuilder();
              if (result.hasP2) {
                subBuilder.MergeFrom(P2);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              P2 = subBuilder.BuildPartial();
              break;
            }
            case 114: {
              // Field 14 parses through TProtoSuddenChangeUint's builder.
              global::SELNEVEX.TProtoSuddenChangeUint.Builder subBuilder = global::SELNEVEX.TProtoSuddenChangeUint.CreateBuilder();
              if (result.hasS1) {
                subBuilder.MergeFrom(S1);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              S1 = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Saves collected unknown fields when the input ends without an end-group tag.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads the flag from result without PrepareBuilder, so querying never copies a shared
      /// message.
      /// </summary>
      public bool HasV1 {
       get { return result.hasV1; }
      }
      /// <summary>
      /// The getter falls back to the default when unset; the setter goes through SetV1 and so
      /// rejects null.
      /// </summary>
      public global::SELNEVEX.TProtoContinuous V1 {
        get { return result.V1; }
        set { SetV1(value); }
      }
      /// <summary>
      /// Stores the given instance by reference and marks it present. A null value throws before
      /// the builder changes.
      /// </summary>
      public Builder SetV1(global::SELNEVEX.TProtoContinuous value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasV1 = true;
        result.v1_ = value;
        return this;
      }
      /// <summary>
      /// Stores the message that Build() returns for the given builder.
      /// </summary>
      public Builder SetV1(global::SELNEVEX.TProtoContinuous.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasV1 = true;
        result.v1_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When V1 is already present and is not the shared default, the two are combined field by
      /// field into a new message with value's set fields winning. Otherwise value replaces it.
      /// Either way V1 ends up present.
      /// </summary>
      public Builder MergeV1(global::SELNEVEX.TProtoContinuous value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasV1 &&
            result.v1_ != global::SELNEVEX.TProtoContinuous.DefaultInstance) {
            result.v1_ = global::SELNEVEX.TProtoContinuous.CreateBuilder(result.v1_).MergeFrom(value).BuildPartial();
        } else {
          // Reached when V1 is unset or is the default instance, since merging into an empty
          // message would give value anyway; value is stored by reference.
          result.v1_ = value;
        }
        result.hasV1 = true;
        return this;
      }
      /// <summary>
      /// Setting null makes the getter fall back to TProtoContinuous.DefaultInstance again.
      /// </summary>
      public Builder ClearV1() {
        PrepareBuilder();
        result.hasV1 = false;
        result.v1_ = null;
        return this;
      }

      public bool HasV2 {
       get { return result.hasV2; }
      }
      public global::SELNEVEX.TProtoSuddenChange V2 {
        get { return result.V2; }
        set { SetV2(value); }
      }
      public Builder SetV2(global::SELNEVEX.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasV2 = true;
        result.v2_ = value;
        return this;
      }
      public Builder SetV2(global::SELNEVEX.TProtoSuddenChange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasV2 = true;
        result.v2_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as MergeV1, applied to the TProtoSuddenChange in field 2.
      /// </summary>
      public Builder MergeV2(global::SELNEVEX.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasV2 &&
            result.v2_ != global::SELNEVEX.TProtoSuddenChange.DefaultInstance) {
            result.v2_ = global::SELNEVEX.TProtoSuddenChange.CreateBuilder(result.v2_).MergeFrom(value).BuildPartial();
        } else {
          result.v2_ = value;
        }
        result.hasV2 = true;
        return this;
      }
      public Builder ClearV2() {
        PrepareBuilder();
        result.hasV2 = false;
        result.v2_ = null;
        return this;
      }

      /// <summary>
      /// Returns result's own list after PrepareBuilder, so edits made through it go straight into
      /// the message being built until the next BuildPartial freezes it.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TProtoBiasDeviateCond> V3List {
        get { return PrepareBuilder().v3_; }
      }
      /// <summary>
      /// Counts from result without copying a shared message.
      /// </summary>
      public int V3Count {
        get { return result.V3Count; }
      }
      public global::SELNEVEX.TProtoBiasDeviateCond GetV3(int index) {
        return result.GetV3(index);
      }
      /// <summary>
      /// Replaces an existing element, so index must be in 0 to V3Count - 1. A null value throws
      /// before any copy.
      /// </summary>
      public Builder SetV3(int index, global::SELNEVEX.TProtoBiasDeviateCond value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.v3_[index] = value;
        return this;
      }
      /// <summary>
      /// Stores the message that Build() returns for the given builder at that index.
      /// </summary>
      public Builder SetV3(int index, global::SELNEVEX.TProtoBiasDeviateCond.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.v3_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Appends at the end, after the null check.
      /// </summary>
      public Builder AddV3(global::SELNEVEX.TProtoBiasDeviateCond value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.v3_.Add(value);
        return this;
      }
      public Builder AddV3(global::SELNEVEX.TProtoBiasDeviateCond.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.v3_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the elements of values in their order, after the existing ones.
      /// </summary>
      public Builder AddRangeV3(scg::IEnumerable<global::SELNEVEX.TProtoBiasDeviateCond> values) {
        PrepareBuilder();
        result.v3_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the list, so field 3 is no longer written.
      /// </summary>
      public Builder ClearV3() {
        PrepareBuilder();
        result.v3_.Clear();
        return this;
      }

      public bool HasV4 {
       get { return result.hasV4; }
      }
      public global::SELNEVEX.TProtoSuddenChange V4 {
        get { return result.V4; }
        set { SetV4(value); }
      }
      public Builder SetV4(global::SELNEVEX.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasV4 = true;
        result.v4_ = value;
        return this;
      }
      public Builder SetV4(global::SELNEVEX.TProtoSuddenChange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasV4 = true;
        result.v4_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines with an existing non-default V4, or otherwise stores value as it is.
      /// </summary>
      public Builder MergeV4(global::SELNEVEX.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasV4 &&
            result.v4_ != global::SELNEVEX.TProtoSuddenChange.DefaultInstance) {
            result.v4_ = global::SELNEVEX.TProtoSuddenChange.CreateBuilder(result.v4_).MergeFrom(value).BuildPartial();
        } else {
          result.v4_ = value;
        }
        result.hasV4 = true;
        return this;
      }
      /// <summary>
      /// Clearing sets the value to null and the flag to false, so V4 reads as the default and is
      /// not written.
      /// </summary>
      public Builder ClearV4() {
        PrepareBuilder();
        result.hasV4 = false;
        result.v4_ = null;
        return this;
      }

      public bool HasV5 {
       get { return result.hasV5; }
      }
      public global::SELNEVEX.TProtoRestVolSuddenly V5 {
        get { return result.V5; }
        set { SetV5(value); }
      }
      public Builder SetV5(global::SELNEVEX.TProtoRestVolSuddenly value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasV5 = true;
        result.v5_ = value;
        return this;
      }
      public Builder SetV5(global::SELNEVEX.TProtoRestVolSuddenly.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasV5 = true;
        result.v5_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule, with the TProtoRestVolSuddenly builder.
      /// </summary>
      public Builder MergeV5(global::SELNEVEX.TProtoRestVolSuddenly value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasV5 &&
            result.v5_ != global::SELNEVEX.TProtoRestVolSuddenly.DefaultInstance) {
            result.v5_ = global::SELNEVEX.TProtoRestVolSuddenly.CreateBuilder(result.v5_).MergeFrom(value).BuildPartial();
        } else {
          result.v5_ = value;
        }
        result.hasV5 = true;
        return this;
      }
      public Builder ClearV5() {
        PrepareBuilder();
        result.hasV5 = false;
        result.v5_ = null;
        return this;
      }

      public bool HasV6 {
       get { return result.hasV6; }
      }
      public global::SELNEVEX.TProtoSuddenChange V6 {
        get { return result.V6; }
        set { SetV6(value); }
      }
      public Builder SetV6(global::SELNEVEX.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasV6 = true;
        result.v6_ = value;
        return this;
      }
      public Builder SetV6(global::SELNEVEX.TProtoSuddenChange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasV6 = true;
        result.v6_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for field 6.
      /// </summary>
      public Builder MergeV6(global::SELNEVEX.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasV6 &&
            result.v6_ != global::SELNEVEX.TProtoSuddenChange.DefaultInstance) {
            result.v6_ = global::SELNEVEX.TProtoSuddenChange.CreateBuilder(result.v6_).MergeFrom(value).BuildPartial();
        } else {
          result.v6_ = value;
        }
        result.hasV6 = true;
        return this;
      }
      public Builder ClearV6() {
        PrepareBuilder();
        result.hasV6 = false;
        result.v6_ = null;
        return this;
      }

      public bool HasV7 {
       get { return result.hasV7; }
      }
      public global::SELNEVEX.TProtoSuperDiff V7 {
        get { return result.V7; }
        set { SetV7(value); }
      }
      public Builder SetV7(global::SELNEVEX.TProtoSuperDiff value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasV7 = true;
        result.v7_ = value;
        return this;
      }
      public Builder SetV7(global::SELNEVEX.TProtoSuperDiff.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasV7 = true;
        result.v7_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule, with the TProtoSuperDiff builder.
      /// </summary>
      public Builder MergeV7(global::SELNEVEX.TProtoSuperDiff value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasV7 &&
            result.v7_ != global::SELNEVEX.TProtoSuperDiff.DefaultInstance) {
            result.v7_ = global::SELNEVEX.TProtoSuperDiff.CreateBuilder(result.v7_).MergeFrom(value).BuildPartial();
        } else {
          result.v7_ = value;
        }
        result.hasV7 = true;
        return this;
      }
      public Builder ClearV7() {
        PrepareBuilder();
        result.hasV7 = false;
        result.v7_ = null;
        return this;
      }

      public bool HasT1 {
       get { return result.hasT1; }
      }
      public global::SELNEVEX.TProtoContinuous T1 {
        get { return result.T1; }
        set { SetT1(value); }
      }
      public Builder SetT1(global::SELNEVEX.TProtoContinuous value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasT1 = true;
        result.t1_ = value;
        return this;
      }
      public Builder SetT1(global::SELNEVEX.TProtoContinuous.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasT1 = true;
        result.t1_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as MergeV1; T1 shares its TProtoContinuous type.
      /// </summary>
      public Builder MergeT1(global::SELNEVEX.TProtoContinuous value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasT1 &&
            result.t1_ != global::SELNEVEX.TProtoContinuous.DefaultInstance) {
            result.t1_ = global::SELNEVEX.TProtoContinuous.CreateBuilder(result.t1_).MergeFrom(value).BuildPartial();
        } else {
          result.t1_ = value;
        }
        result.hasT1 = true;
        return this;
      }
      public Builder ClearT1() {
        PrepareBuilder();
        result.hasT1 = false;
        result.t1_ = null;
        return this;
      }

      public bool HasT2 {
       get { return result.hasT2; }
      }
      public global::SELNEVEX.TProtoSuddenChange T2 {
        get { return result.T2; }
        set { SetT2(value); }
      }
      public Builder SetT2(global::SELNEVEX.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasT2 = true;
        result.t2_ = value;
        return this;
      }
      public Builder SetT2(global::SELNEVEX.TProtoSuddenChange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasT2 = true;
        result.t2_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for field 9.
      /// </summary>
      public Builder MergeT2(global::SELNEVEX.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasT2 &&
            result.t2_ != global::SELNEVEX.TProtoSuddenChange.DefaultInstance) {
            result.t2_ = global::SELNEVEX.TProtoSuddenChange.CreateBuilder(result.t2_).MergeFrom(value).BuildPartial();
        } else {
          result.t2_ = value;
        }
        result.hasT2 = true;
        return this;
      }
      public Builder ClearT2() {
        PrepareBuilder();
        result.hasT2 = false;
        result.t2_ = null;
        return this;
      }

      public bool HasT3 {
       get { return result.hasT3; }
      }
      public global::SELNEVEX.TProtoSuddenChange T3 {
        get { return result.T3; }
        set { SetT3(value); }
      }
      public Builder SetT3(global::SELNEVEX.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasT3 = true;
        result.t3_ = value;
        return this;
      }
      public Builder SetT3(global::SELNEVEX.TProtoSuddenChange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasT3 = true;
        result.t3_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for field 10.
      /// </summary>
      public Builder MergeT3(global::SELNEVEX.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasT3 &&
            result.t3_ != global::SELNEVEX.TProtoSuddenChange.DefaultInstance) {
            result.t3_ = global::SELNEVEX.TProtoSuddenChange.CreateBuilder(result.t3_).MergeFrom(value).BuildPartial();
        } else {
          result.t3_ = value;
        }
        result.hasT3 = true;
        return this;
      }
      public Builder ClearT3() {
        PrepareBuilder();
        result.hasT3 = false;
        result.t3_ = null;
        return this;
      }

      public bool HasT4 {
       get { return result.hasT4; }
      }
      public global::SELNEVEX.TProtoSuddenChange T4 {
        get { return result.T4; }
        set { SetT4(value); }
      }
      public Builder SetT4(global::SELNEVEX.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasT4 = true;
        result.t4_ = value;
        return this;
      }
      public Builder SetT4(global::SELNEVEX.TProtoSuddenChange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasT4 = true;
        result.t4_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for field 11.
      /// </summary>
      public Builder MergeT4(global::SELNEVEX.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasT4 &&
            result.t4_ != global::SELNEVEX.TProtoSuddenChange.DefaultInstance) {
            result.t4_ = global::SELNEVEX.TProtoSuddenChange.CreateBuilder(result.t4_).MergeFrom(value).BuildPartial();
        } else {
          result.t4_ = value;
        }
        result.hasT4 = true;
        return this;
      }
      public Builder ClearT4() {
        PrepareBuilder();
        result.hasT4 = false;
        result.t4_ = null;
        return this;
      }

      public bool HasP1 {
       get { return result.hasP1; }
      }
      public global::SELNEVEX.TProtoSuddenChange P1 {
        get { return result.P1; }
        set { SetP1(value); }
      }
      public Builder SetP1(global::SELNEVEX.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasP1 = true;
        result.p1_ = value;
        return this;
      }
      public Builder SetP1(global::SELNEVEX.TProtoSuddenChange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasP1 = true;
        result.p1_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for field 12.
      /// </summary>
      public Builder MergeP1(global::SELNEVEX.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasP1 &&
            result.p1_ != global::SELNEVEX.TProtoSuddenChange.DefaultInstance) {
            result.p1_ = global::SELNEVEX.TProtoSuddenChange.CreateBuilder(result.p1_).MergeFrom(value).BuildPartial();
        } else {
          result.p1_ = value;
        }
        result.hasP1 = true;
        return this;
      }
      public Builder ClearP1() {
        PrepareBuilder();
        result.hasP1 = false;
        result.p1_ = null;
        return this;
      }

      public bool HasP2 {
       get { return result.hasP2; }
      }
      public global::SELNEVEX.TProtoSuddenChange P2 {
        get { return result.P2; }
        set { SetP2(value); }
      }
      public Builder SetP2(global::SELNEVEX.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasP2 = true;
        result.p2_ = value;
        return this;
      }
      public Builder SetP2(global::SELNEVEX.TProtoSuddenChange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasP2 = true;
        result.p2_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for field 13.
      /// </summary>
      public Builder MergeP2(global::SELNEVEX.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasP2 &&
            result.p2_ != global::SELNEVEX.TProtoSuddenChange.DefaultInstance) {
            result.p2_ = global::SELNEVEX.TProtoSuddenChange.CreateBuilder(result.p2_).MergeFrom(value).BuildPartial();
        } else {
          result.p2_ = value;
        }
        result.hasP2 = true;
        return this;
      }
      public Builder ClearP2() {
        PrepareBuilder();
        result.hasP2 = false;
        result.p2_ = null;
        return this;
      }

      public bool HasS1 {
       get { return result.hasS1; }
      }
      public global::SELNEVEX.TProtoSuddenChangeUint S1 {
        get { return result.S1; }
        set { SetS1(value); }
      }
      /// <summary>
      /// Stores the TProtoSuddenChangeUint by reference; null throws.
      /// </summary>
      public Builder SetS1(global::SELNEVEX.TProtoSuddenChangeUint value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasS1 = true;
        result.s1_ = value;
        return this;
      }
      public Builder SetS1(global::SELNEVEX.TProtoSuddenChangeUint.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasS1 = true;
        result.s1_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule, with the TProtoSuddenChangeUint builder.
      /// </summary>
      public Builder MergeS1(global::SELNEVEX.TProtoSuddenChangeUint value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasS1 &&
            result.s1_ != global::SELNEVEX.TProtoSuddenChangeUint.DefaultInstance) {
            result.s1_ = global::SELNEVEX.TProtoSuddenChangeUint.CreateBuilder(result.s1_).MergeFrom(value).BuildPartial();
        } else {
          result.s1_ = value;
        }
        result.hasS1 = true;
        return this;
      }
      /// <summary>
      /// After clearing, S1 reads as TProtoSuddenChangeUint.DefaultInstance and field 14 is left
      /// out when writing.
      /// </summary>
      public Builder ClearS1() {
        PrepareBuilder();
        result.hasS1 = false;
        result.s1_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
