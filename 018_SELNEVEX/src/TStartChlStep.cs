// Written in the style of the protobuf-csharp-port classes beside it (message TStartChlStep of StartInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TStartChlStep : pb::GeneratedMessage<TStartChlStep, TStartChlStep.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// This is the shared empty instance that builders start from and return to on Clear, and that
    /// MergeFrom skips by reference.
    /// </summary>
    private static readonly TStartChlStep defaultInstance = new TStartChlStep().MakeReadOnly();
    /// <summary>
    /// Names are sorted for the parser's Array.BinarySearch, so "Chs" (field 2) comes before
    /// "StepGuid" (field 1).
    /// </summary>
    private static readonly string[] _tStartChlStepFieldNames = new string[] { "Chs", "StepGuid" };
    /// <summary>
    /// These tags run parallel to the names: 18 is field 2 length-delimited and 10 is field 1
    /// length-delimited. Both fields use wire type 2, the first as bytes and the second as nested
    /// messages.
    /// </summary>
    private static readonly uint[] _tStartChlStepFieldTags = new uint[] { 18, 10 };
    public static TStartChlStep DefaultInstance {
      get { return defaultInstance; }
    }

    public override TStartChlStep DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TStartChlStep ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TStartChlStep__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TStartChlStep, TStartChlStep.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TStartChlStep__FieldAccessorTable; }
    }

    public const int StepGuidFieldNumber = 1;
    private bool hasStepGuid;
    /// <summary>
    /// It starts empty instead of null so StepGuid is always readable.
    /// </summary>
    private pb::ByteString stepGuid_ = pb::ByteString.Empty;
    public bool HasStepGuid {
      get { return hasStepGuid; }
    }
    public pb::ByteString StepGuid {
      get { return stepGuid_; }
    }

    public const int ChsFieldNumber = 2;
    /// <summary>
    /// Each instance gets its own list. MakeReadOnly freezes it once the message is built, and a
    /// builder's copy receives a new list from this initializer.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TStartChl> chs_ = new pbc::PopsicleList<global::SELNEVEX.TStartChl>();
    /// <summary>
    /// The message hands out its own list rather than a copy. After the message is built, the list
    /// has been frozen by MakeReadOnly.
    /// </summary>
    public scg::IList<global::SELNEVEX.TStartChl> ChsList {
      get { return chs_; }
    }
    public int ChsCount {
      get { return chs_.Count; }
    }
    /// <summary>
    /// The index must be in the range 0 to ChsCount-1; it is passed straight to the list.
    /// </summary>
    public global::SELNEVEX.TStartChl GetChs(int index) {
      return chs_[index];
    }

    /// <summary>
    /// There are no required fields, so parsing and building never fail because something is
    /// missing.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // The size cache is filled before anything is written; the return value is unused. StepGuid
      // goes first, then every Chs element as its own field-2 entry, then unknown fields.
      CalcSerializedSize();
      string[] field_names = _tStartChlStepFieldNames;
      if (hasStepGuid) {
        output.WriteBytes(1, field_names[1], StepGuid);
      }
      // An empty list writes nothing, and a list with n elements writes n separate field-2
      // entries.
      if (chs_.Count > 0) {
        output.WriteMessageArray(2, field_names[0], chs_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; all real sizes are zero or more.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      // StepGuid adds tag, length and data bytes. Each element adds tag, length and its own size.
      // For example, one TStartChl of size 7 adds 1 + 1 + 7 = 9.
      size = 0;
      if (hasStepGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, StepGuid);
      }
      // Each element contributes separately, so an empty list adds 0.
      foreach (global::SELNEVEX.TStartChl element in ChsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload merges the input into a new builder and calls BuildParsed; they
    /// differ only in the input source and the extension registry.
    /// </summary>
    public static TStartChlStep ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TStartChlStep ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TStartChlStep ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TStartChlStep ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TStartChlStep ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TStartChlStep ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TStartChlStep ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TStartChlStep ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// A length prefix comes first, so consecutive messages on one stream can be read one by one.
    /// </summary>
    public static TStartChlStep ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TStartChlStep ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private TStartChlStep MakeReadOnly() {
      // This freezes the Chs list when the message is built, so the finished message's list cannot
      // be changed.
      chs_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TStartChlStep prototype) {
      return new Builder(prototype);
    }

    private TStartChlStep() { }
    static TStartChlStep() {
      // Reading StartInfo.Descriptor triggers that class's static setup before this type's
      // descriptor or accessors are used.
      object.ReferenceEquals(global::SELNEVEX.StartInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TStartChlStep, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // The builder begins by sharing the default instance and copies it on the first change.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TStartChlStep cloneFrom) {
        // The prototype and its frozen list are shared until PrepareBuilder copies them.
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// This is true while result, or its list, may also be held elsewhere and must not be changed
      /// in place.
      /// </summary>
      private bool resultIsReadOnly;
      private TStartChlStep result;

      /// <summary>
      /// On first change this creates a new instance with a fresh list and merges the old one in.
      /// The element messages themselves are carried over by reference.
      /// </summary>
      private TStartChlStep PrepareBuilder() {
        if (resultIsReadOnly) {
          TStartChlStep original = result;
          result = new TStartChlStep();
          // The flag is cleared before MergeFrom, which calls PrepareBuilder itself; otherwise the
          // copy would recurse.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TStartChlStep MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Pointing back at the default instance also drops all Chs elements, with no allocation
        // until the next change.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared. A mutable one is merged into a new builder, which gets its
      /// own list, so adding elements to one builder does not show in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TStartChlStep.Descriptor; }
      }

      public override TStartChlStep DefaultInstanceForType {
        get { return TStartChlStep.DefaultInstance; }
      }

      public override TStartChlStep BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // Marking result read-only and freezing its list means later builder changes happen on a
        // copy, so the returned message stays as it was.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Only a TStartChlStep is merged field by field; other message types go to the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TStartChlStep) {
          return MergeFrom((TStartChlStep) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TStartChlStep other) {
        // Merging the default instance is skipped by reference, as nothing would change.
        if (other == TStartChlStep.DefaultInstance) return this;
        PrepareBuilder();
        // A set StepGuid in other replaces this one.
        if (other.HasStepGuid) {
          StepGuid = other.StepGuid;
        }
        // Repeated elements are appended, not replaced. Merging a message with 2 elements into a
        // builder with 3 gives 5, in that order.
        if (other.chs_.Count != 0) {
          result.chs_.Add(other.chs_);
        }
        // Unknown fields from other are added to those already held.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Result is made mutable first because the cases below write into its fields and list
        // directly.
        PrepareBuilder();
        // This starts from the unknown fields already held, so they are kept when more arrive.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A field given by name with tag 0 is turned into its binary tag through the sorted
          // arrays. A name not found is stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tStartChlStepFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tStartChlStepFieldTags[field_ordinal];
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
              // A zero tag that no name lookup resolved is invalid input.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group, and collected
              // unknown fields are saved first.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unrecognised tags are kept so WriteTo writes them back out.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // Tag 10 is field 1, length-delimited; a later occurrence replaces the earlier
              // value.
              result.hasStepGuid = input.ReadBytes(ref result.stepGuid_);
              break;
            }
            case 18: {
              // Each field-2 entry is parsed as a TStartChl, using the extension registry, and
              // appended to the list. Entries spread across the input all accumulate in arrival
              // order.
              input.ReadMessageArray(tag, field_name, result.chs_, global::SELNEVEX.TStartChl.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Unknown fields are stored when the input ends normally rather than at an end-group tag.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasStepGuid {
        get { return result.hasStepGuid; }
      }
      public pb::ByteString StepGuid {
        get { return result.StepGuid; }
        set { SetStepGuid(value); }
      }
      public Builder SetStepGuid(pb::ByteString value) {
        // Null is rejected before the copy-on-write step, so a failed call leaves the builder as
        // it was.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepGuid = true;
        result.stepGuid_ = value;
        return this;
      }
      public Builder ClearStepGuid() {
        PrepareBuilder();
        result.hasStepGuid = false;
        // This restores the empty default so StepGuid never reads as null.
        result.stepGuid_ = pb::ByteString.Empty;
        return this;
      }

      /// <summary>
      /// This makes result mutable first, so the list handed out is this builder's own and can be
      /// changed directly.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TStartChl> ChsList {
        get { return PrepareBuilder().chs_; }
      }
      /// <summary>
      /// The read goes straight to result without copying, since reading does not need a private
      /// copy.
      /// </summary>
      public int ChsCount {
        get { return result.ChsCount; }
      }
      public global::SELNEVEX.TStartChl GetChs(int index) {
        return result.GetChs(index);
      }
      /// <summary>
      /// This replaces the element at an existing index in the range 0 to ChsCount-1; it does not
      /// grow the list.
      /// </summary>
      public Builder SetChs(int index, global::SELNEVEX.TStartChl value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chs_[index] = value;
        return this;
      }
      /// <summary>
      /// The given builder is built at call time, so later changes to that builder do not reach
      /// this list.
      /// </summary>
      public Builder SetChs(int index, global::SELNEVEX.TStartChl.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chs_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddChs(global::SELNEVEX.TStartChl value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chs_.Add(value);
        return this;
      }
      /// <summary>
      /// The element is taken from builderForValue.Build() at the time of the call and appended at
      /// the end.
      /// </summary>
      public Builder AddChs(global::SELNEVEX.TStartChl.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chs_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Elements are appended after any already present, in the order the sequence yields them.
      /// </summary>
      public Builder AddRangeChs(scg::IEnumerable<global::SELNEVEX.TStartChl> values) {
        PrepareBuilder();
        result.chs_.Add(values);
        return this;
      }
      public Builder ClearChs() {
        PrepareBuilder();
        // This empties only this builder's own list. Messages built earlier keep their frozen
        // lists.
        result.chs_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
