// Written in the style of the protobuf-csharp-port classes beside it (message TProtoOneDf of DevList.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoOneDf : pb::GeneratedMessage<TProtoOneDf, TProtoOneDf.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Frozen, empty shared instance: every field is unset and both lists are made read-only, so it
    /// can be returned by getters and new builders without ever being changed.
    /// </summary>
    private static readonly TProtoOneDf defaultInstance = new TProtoOneDf().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order because the stream parser looks names up with Array.BinarySearch
    /// using StringComparer.Ordinal; reordering this array without reordering the tag array beside
    /// it would map names to the wrong fields.
    /// </summary>
    private static readonly string[] _tProtoOneDfFieldNames = new string[] { "FreeData", "LogData", "MainData", "RunInfo", "TestInfo" };
    /// <summary>
    /// Parallel to the name array: each entry is the wire tag for the name at the same index,
    /// computed as (field number &lt;&lt; 3) | 2 for length-delimited messages, e.g. FreeData is
    /// field 5, so (5 &lt;&lt; 3) | 2 = 42.
    /// </summary>
    private static readonly uint[] _tProtoOneDfFieldTags = new uint[] { 42, 34, 26, 18, 10 };
    /// <summary>
    /// Builders start from this instance and MergeFrom compares against it to skip work, so it
    /// stands for "nothing set".
    /// </summary>
    public static TProtoOneDf DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoOneDf DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoOneDf ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TProtoOneDf__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoOneDf, TProtoOneDf.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TProtoOneDf__FieldAccessorTable; }
    }

    /// <summary>
    /// Field numbers 1 to 5 match the tags 10, 18, 26, 34 and 42 handled in the parser's switch.
    /// </summary>
    public const int TestInfoFieldNumber = 1;
    /// <summary>
    /// The presence flag is tracked separately from the reference, so an explicitly set
    /// default-valued message still counts as present and gets written.
    /// </summary>
    private bool hasTestInfo;
    /// <summary>
    /// Null while unset or after ClearTestInfo; the getter below substitutes the type's default
    /// instance, so callers never see null.
    /// </summary>
    private global::SELNEVEX.TProtoTestInfo testInfo_;
    public bool HasTestInfo {
      get { return hasTestInfo; }
    }
    /// <summary>
    /// Returns the default instance when unset; check HasTestInfo to tell "absent" from "present
    /// but empty".
    /// </summary>
    public global::SELNEVEX.TProtoTestInfo TestInfo {
      get { return testInfo_ ?? global::SELNEVEX.TProtoTestInfo.DefaultInstance; }
    }

    public const int RunInfoFieldNumber = 2;
    private bool hasRunInfo;
    private global::SELNEVEX.TProtoRunInfo runInfo_;
    public bool HasRunInfo {
      get { return hasRunInfo; }
    }
    public global::SELNEVEX.TProtoRunInfo RunInfo {
      get { return runInfo_ ?? global::SELNEVEX.TProtoRunInfo.DefaultInstance; }
    }

    public const int MainDataFieldNumber = 3;
    private bool hasMainData;
    private global::SELNEVEX.TProtoMainData mainData_;
    public bool HasMainData {
      get { return hasMainData; }
    }
    public global::SELNEVEX.TProtoMainData MainData {
      get { return mainData_ ?? global::SELNEVEX.TProtoMainData.DefaultInstance; }
    }

    public const int LogDataFieldNumber = 4;
    /// <summary>
    /// Repeated field: the list is mutable only while a builder owns this instance, and
    /// MakeReadOnly freezes it once the message is built.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TProtoLogData> logData_ = new pbc::PopsicleList<global::SELNEVEX.TProtoLogData>();
    /// <summary>
    /// Exposes the live list object, which is read-only after the message is built.
    /// </summary>
    public scg::IList<global::SELNEVEX.TProtoLogData> LogDataList {
      get { return logData_; }
    }
    public int LogDataCount {
      get { return logData_.Count; }
    }
    /// <summary>
    /// An index outside 0..LogDataCount-1 fails in the list indexer; there is no default for
    /// missing entries.
    /// </summary>
    public global::SELNEVEX.TProtoLogData GetLogData(int index) {
      return logData_[index];
    }

    public const int FreeDataFieldNumber = 5;
    private pbc::PopsicleList<global::SELNEVEX.TProtoFreeData> freeData_ = new pbc::PopsicleList<global::SELNEVEX.TProtoFreeData>();
    public scg::IList<global::SELNEVEX.TProtoFreeData> FreeDataList {
      get { return freeData_; }
    }
    public int FreeDataCount {
      get { return freeData_.Count; }
    }
    public global::SELNEVEX.TProtoFreeData GetFreeData(int index) {
      return freeData_[index];
    }

    /// <summary>
    /// Always true: this message has no required fields to check and it does not ask its nested
    /// messages either.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes the fields in field-number order: each singular message only when its presence flag
    /// is set, each list only when it is non-empty, then any preserved unknown fields.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes are written; the returned value itself is
      // not used here.
      CalcSerializedSize();
      // The indices into the sorted name array differ from the field numbers: TestInfo is field 1
      // but sits at index 4, so each call below picks its name by sorted position.
      string[] field_names = _tProtoOneDfFieldNames;
      if (hasTestInfo) {
        output.WriteMessage(1, field_names[4], TestInfo);
      }
      if (hasRunInfo) {
        output.WriteMessage(2, field_names[3], RunInfo);
      }
      if (hasMainData) {
        output.WriteMessage(3, field_names[2], MainData);
      }
      // Each element is written as its own tag-4 entry; an empty list writes nothing rather than
      // an empty entry.
      if (logData_.Count > 0) {
        output.WriteMessageArray(4, field_names[1], logData_);
      }
      if (freeData_.Count > 0) {
        output.WriteMessageArray(5, field_names[0], freeData_);
      }
      // Fields the parser did not recognise are written back unchanged, so a parse-then-write
      // round trip keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not computed yet"; a real size is never negative, so the value doubles as a flag.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Returns the cached size when present; the cache is safe only because a built message's
    /// fields no longer change.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Sums the encoded size of every field that WriteTo would emit, using the same presence and
    /// non-empty conditions, so the total matches the bytes actually written.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      // Example: with only TestInfo set and its encoded body 3 bytes long, this adds 1 tag byte +
      // 1 length byte + 3 = 5.
      size = 0;
      if (hasTestInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, TestInfo);
      }
      if (hasRunInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, RunInfo);
      }
      if (hasMainData) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, MainData);
      }
      // Every list element costs its own tag and length prefix, so ten entries add ten separate
      // headers.
      foreach (global::SELNEVEX.TProtoLogData element in LogDataList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      foreach (global::SELNEVEX.TProtoFreeData element in FreeDataList) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, element);
      }
      // Unknown fields count as well, because WriteTo emits them too.
      size += UnknownFields.SerializedSize;
      // Cached after the first call; later calls return this number without walking the fields
      // again.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload starts from a new empty builder, merges the whole input into it and
    /// finishes with BuildParsed, so the result never shares state with an earlier parse.
    /// </summary>
    public static TProtoOneDf ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoOneDf ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoOneDf ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoOneDf ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoOneDf ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoOneDf ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoOneDf ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoOneDf ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then parses only that many bytes, which allows
    /// several messages to sit one after another in a single stream.
    /// </summary>
    public static TProtoOneDf ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoOneDf ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes both lists in place and returns the same object; singular fields need no freezing
    /// because only builders assign them.
    /// </summary>
    private TProtoOneDf MakeReadOnly() {
      logData_.MakeReadOnly();
      freeData_.MakeReadOnly();
      return this;
    }

    /// <summary>
    /// Builders made here start read-only on DefaultInstance and copy only on their first change.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoOneDf prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private so that instances come only from builders and the static default.
    /// </summary>
    private TProtoOneDf() { }
    /// <summary>
    /// Touching DevList.Descriptor runs that class's static initialisation before this type is
    /// used; the comparison result is thrown away.
    /// </summary>
    static TProtoOneDf() {
      object.ReferenceEquals(global::SELNEVEX.DevList.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoOneDf, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// No copy is made yet: the builder points at the shared default and marks it read-only, so
      /// the first mutation triggers PrepareBuilder's copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the given message instead of copying it; because it is flagged read-only, any
      /// change first copies it, leaving the prototype untouched.
      /// </summary>
      internal Builder(TProtoOneDf cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with a built message or the default instance, and so must
      /// not be modified in place.
      /// </summary>
      private bool resultIsReadOnly;
      /// <summary>
      /// The single message instance this builder fills in; BuildPartial hands this same object
      /// out.
      /// </summary>
      private TProtoOneDf result;

      /// <summary>
      /// Copy-on-write step: when result is shared, it swaps in a new empty instance, clears the
      /// flag first and then merges the old values into it. Because the flag is cleared before
      /// MergeFrom runs, MergeFrom's own PrepareBuilder call does not copy again.
      /// </summary>
      private TProtoOneDf PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoOneDf original = result;
          result = new TProtoOneDf();
          resultIsReadOnly = false;
          // If original is DefaultInstance, MergeFrom returns at once and the new instance simply
          // stays empty.
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base builder reaches the message through this property, so reflective access also
      /// forces the private copy.
      /// </summary>
      protected override TProtoOneDf MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the current values by pointing back at the shared default rather than clearing
      /// lists, so a message built earlier keeps its data.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the clone, since both will copy before writing; a
      /// mutable one has to be merged into a fresh builder so the two do not edit the same lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoOneDf.Descriptor; }
      }

      public override TProtoOneDf DefaultInstanceForType {
        get { return TProtoOneDf.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result itself without checking IsInitialized; when result is already read-only,
      /// that shared instance is returned as is.
      /// </summary>
      public override TProtoOneDf BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // The flag is set before freezing, so the next mutation through this builder copies rather
        // than changing the message just returned.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of another type go to the base class's generic, descriptor-driven merge; a
      /// TProtoOneDf takes the typed path below.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoOneDf) {
          return MergeFrom((TProtoOneDf) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Merge rules: a singular message present in other is merged into this one field by field,
      /// both lists are appended (2 LogData entries here plus 3 in other gives 5), and unknown
      /// fields are combined.
      /// </summary>
      public override Builder MergeFrom(TProtoOneDf other) {
        // Merging the empty default changes nothing, so the copy in PrepareBuilder is skipped too.
        if (other == TProtoOneDf.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasTestInfo) {
          MergeTestInfo(other.TestInfo);
        }
        if (other.HasRunInfo) {
          MergeRunInfo(other.RunInfo);
        }
        if (other.HasMainData) {
          MergeMainData(other.MainData);
        }
        // Adds other's elements after the existing ones; the element objects are added by
        // reference, not cloned.
        if (other.logData_.Count != 0) {
          result.logData_.Add(other.logData_);
        }
        if (other.freeData_.Count != 0) {
          result.freeData_.Add(other.freeData_);
        }
        // Keeps fields this type does not know about from other.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Known tags fill fields on
      /// result, other tags are kept as unknown fields, and text-style inputs that report a field
      /// name with tag 0 are first mapped to a tag through the sorted name table.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily on the first unrecognised field, seeded with the fields already kept, and
        // stored back only if it was created.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag returns false at the end of the input, which ends the loop normally.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag together with a name comes from name-keyed inputs; the name decides the
          // field instead of a number.
          if(tag == 0 && field_name != null) {
            // For example "MainData" is found at index 2 of the sorted names, giving tag 26, which
            // the switch then treats as field 3.
            int field_ordinal = global::System.Array.BinarySearch(_tProtoOneDfFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoOneDfFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // A name not in the table is kept as an unknown field, and continue skips the switch
              // since there is no usable tag.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // The default branch sits before the numbered cases, but C# matches case labels
          // regardless of their order.
          switch (tag) {
            // Tag 0 without a name is not a legal field key, so parsing stops with an error.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was embedded as a group and its end has been
              // reached; pending unknown fields are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag, including a known field number with an unexpected wire type, is
              // stored as an unknown field rather than dropped.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Tag 10 is field 1 as a length-delimited message.
            case 10: {
              global::SELNEVEX.TProtoTestInfo.Builder subBuilder = global::SELNEVEX.TProtoTestInfo.CreateBuilder();
              // When TestInfo already holds a value, the new bytes are merged on top of it, so a
              // field that appears twice in the input combines both copies instead of the last
              // replacing the first.
              if (result.hasTestInfo) {
                subBuilder.MergeFrom(TestInfo);
              }
              // Reads the length prefix and merges exactly that many bytes into the sub-builder.
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the property goes via SetTestInfo, which also sets the presence
              // flag.
              TestInfo = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::SELNEVEX.TProtoRunInfo.Builder subBuilder = global::SELNEVEX.TProtoRunInfo.CreateBuilder();
              if (result.hasRunInfo) {
                subBuilder.MergeFrom(RunInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              RunInfo = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::SELNEVEX.TProtoMainData.Builder subBuilder = global::SELNEVEX.TProtoMainData.CreateBuilder();
              if (result.hasMainData) {
                subBuilder.MergeFrom(MainData);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MainData = subBuilder.BuildPartial();
              break;
            }
            // Each tag-34 entry adds one TProtoLogData to the end of the list; the default
            // instance serves as the prototype for new elements.
            case 34: {
              input.ReadMessageArray(tag, field_name, result.logData_, global::SELNEVEX.TProtoLogData.DefaultInstance, extensionRegistry);
              break;
            }
            case 42: {
              input.ReadMessageArray(tag, field_name, result.freeData_, global::SELNEVEX.TProtoFreeData.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Unknown fields are committed once at the end, so a run that meets none leaves the
        // existing set alone.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasTestInfo {
       get { return result.hasTestInfo; }
      }
      public global::SELNEVEX.TProtoTestInfo TestInfo {
        get { return result.TestInfo; }
        set { SetTestInfo(value); }
      }
      /// <summary>
      /// Replaces any earlier value outright (unlike MergeTestInfo) and rejects null through
      /// ThrowHelper before anything is changed.
      /// </summary>
      public Builder SetTestInfo(global::SELNEVEX.TProtoTestInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTestInfo = true;
        result.testInfo_ = value;
        return this;
      }
      /// <summary>
      /// Builds the given builder at once and stores the result, so later changes to that builder
      /// do not reach this message.
      /// </summary>
      public Builder SetTestInfo(global::SELNEVEX.TProtoTestInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTestInfo = true;
        result.testInfo_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// With no current value, or only the default instance, the argument is stored as it is;
      /// otherwise both are merged through a new builder, e.g. an existing value with one field set
      /// merged with a value setting another gives a message with both.
      /// </summary>
      public Builder MergeTestInfo(global::SELNEVEX.TProtoTestInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Compared by reference to the default instance: merging into the empty default would give
        // the argument's content anyway, so the builder round trip is skipped.
        if (result.hasTestInfo &&
            result.testInfo_ != global::SELNEVEX.TProtoTestInfo.DefaultInstance) {
            result.testInfo_ = global::SELNEVEX.TProtoTestInfo.CreateBuilder(result.testInfo_).MergeFrom(value).BuildPartial();
        } else {
          result.testInfo_ = value;
        }
        result.hasTestInfo = true;
        return this;
      }
      /// <summary>
      /// Sets the reference to null as well as clearing the flag, so the getter goes back to
      /// returning the default instance.
      /// </summary>
      public Builder ClearTestInfo() {
        PrepareBuilder();
        result.hasTestInfo = false;
        result.testInfo_ = null;
        return this;
      }

      public bool HasRunInfo {
       get { return result.hasRunInfo; }
      }
      public global::SELNEVEX.TProtoRunInfo RunInfo {
        get { return result.RunInfo; }
        set { SetRunInfo(value); }
      }
      public Builder SetRunInfo(global::SELNEVEX.TProtoRunInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRunInfo = true;
        result.runInfo_ = value;
        return this;
      }
      public Builder SetRunInfo(global::SELNEVEX.TProtoRunInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRunInfo = true;
        result.runInfo_ = builderForValue.Build();
        return this;
      }
      public Builder MergeRunInfo(global::SELNEVEX.TProtoRunInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRunInfo &&
            result.runInfo_ != global::SELNEVEX.TProtoRunInfo.DefaultInstance) {
            result.runInfo_ = global::SELNEVEX.TProtoRunInfo.CreateBuilder(result.runInfo_).MergeFrom(value).BuildPartial();
        } else {
          result.runInfo_ = value;
        }
        result.hasRunInfo = true;
        return this;
      }
      public Builder ClearRunInfo() {
        PrepareBuilder();
        result.hasRunInfo = false;
        result.runInfo_ = null;
        return this;
      }

      public bool HasMainData {
       get { return result.hasMainData; }
      }
      public global::SELNEVEX.TProtoMainData MainData {
        get { return result.MainData; }
        set { SetMainData(value); }
      }
      public Builder SetMainData(global::SELNEVEX.TProtoMainData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMainData = true;
        result.mainData_ = value;
        return this;
      }
      public Builder SetMainData(global::SELNEVEX.TProtoMainData.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMainData = true;
        result.mainData_ = builderForValue.Build();
        return this;
      }
      public Builder MergeMainData(global::SELNEVEX.TProtoMainData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMainData &&
            result.mainData_ != global::SELNEVEX.TProtoMainData.DefaultInstance) {
            result.mainData_ = global::SELNEVEX.TProtoMainData.CreateBuilder(result.mainData_).MergeFrom(value).BuildPartial();
        } else {
          result.mainData_ = value;
        }
        result.hasMainData = true;
        return this;
      }
      public Builder ClearMainData() {
        PrepareBuilder();
        result.hasMainData = false;
        result.mainData_ = null;
        return this;
      }

      /// <summary>
      /// Returns the list of the private copy for direct editing; after BuildPartial that list
      /// belongs to the frozen message, so read this property again instead of keeping the
      /// reference.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TProtoLogData> LogDataList {
        get { return PrepareBuilder().logData_; }
      }
      public int LogDataCount {
        get { return result.LogDataCount; }
      }
      public global::SELNEVEX.TProtoLogData GetLogData(int index) {
        return result.GetLogData(index);
      }
      /// <summary>
      /// Replaces an existing entry only; the index must already be within the list, since this
      /// never grows it.
      /// </summary>
      public Builder SetLogData(int index, global::SELNEVEX.TProtoLogData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.logData_[index] = value;
        return this;
      }
      public Builder SetLogData(int index, global::SELNEVEX.TProtoLogData.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.logData_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Appends to the end; null is rejected before the copy-on-write step, so a failed call
      /// leaves a shared result unshared.
      /// </summary>
      public Builder AddLogData(global::SELNEVEX.TProtoLogData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.logData_.Add(value);
        return this;
      }
      public Builder AddLogData(global::SELNEVEX.TProtoLogData.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.logData_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends every item of values in enumeration order; unlike the single-item Add methods, no
      /// null check is made here first.
      /// </summary>
      public Builder AddRangeLogData(scg::IEnumerable<global::SELNEVEX.TProtoLogData> values) {
        PrepareBuilder();
        result.logData_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's private copy; messages built earlier keep their frozen lists.
      /// </summary>
      public Builder ClearLogData() {
        PrepareBuilder();
        result.logData_.Clear();
        return this;
      }

      /// <summary>
      /// Same behaviour as LogDataList, for field 5.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TProtoFreeData> FreeDataList {
        get { return PrepareBuilder().freeData_; }
      }
      public int FreeDataCount {
        get { return result.FreeDataCount; }
      }
      public global::SELNEVEX.TProtoFreeData GetFreeData(int index) {
        return result.GetFreeData(index);
      }
      public Builder SetFreeData(int index, global::SELNEVEX.TProtoFreeData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.freeData_[index] = value;
        return this;
      }
      public Builder SetFreeData(int index, global::SELNEVEX.TProtoFreeData.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.freeData_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddFreeData(global::SELNEVEX.TProtoFreeData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.freeData_.Add(value);
        return this;
      }
      public Builder AddFreeData(global::SELNEVEX.TProtoFreeData.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.freeData_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeFreeData(scg::IEnumerable<global::SELNEVEX.TProtoFreeData> values) {
        PrepareBuilder();
        result.freeData_.Add(values);
        return this;
      }
      public Builder ClearFreeData() {
        PrepareBuilder();
        result.freeData_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
