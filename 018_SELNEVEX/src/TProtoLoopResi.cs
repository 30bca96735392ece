// Written in the style of the protobuf-csharp-port classes beside it (message TProtoLoopResi of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoLoopResi : pb::GeneratedMessage<TProtoLoopResi, TProtoLoopResi.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message, returned by DefaultInstance and by the wrapper-field getters when
    /// nothing is stored. MakeReadOnly freezes its currSections_ list. Builder.MergeFrom treats a
    /// reference to this exact object as having nothing to merge.
    /// </summary>
    private static readonly TProtoLoopResi defaultInstance = new TProtoLoopResi().MakeReadOnly();
    /// <summary>
    /// Field names in ordinal sort order, kept parallel to _tProtoLoopResiFieldTags. The builder's
    /// parser binary-searches this array, so a name inserted out of order, or without its tag at
    /// the same index, would map names to the wrong tags.
    /// </summary>
    private static readonly string[] _tProtoLoopResiFieldNames = new string[] { "CurrSections", "LoopResi", "LoopResiDelay", "LoopResiDetalVol", "LoopResiDiffCur", "LoopResiDiffVol" };
    /// <summary>
    /// Each tag is (field number &lt;&lt; 3) | wire type. LoopResi is field 1, a fixed 32-bit value
    /// (type 5), so 8 + 5 = 13. CurrSections is field 5, length-delimited (type 2), so 40 + 2 = 42.
    /// The same rule gives 18, 26, 34 and 50 for fields 2, 3, 4 and 6.
    /// </summary>
    private static readonly uint[] _tProtoLoopResiFieldTags = new uint[] { 42, 13, 50, 18, 34, 26 };
    public static TProtoLoopResi DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoLoopResi DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoLoopResi ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoLoopResi__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoLoopResi, TProtoLoopResi.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoLoopResi__FieldAccessorTable; }
    }

    public const int LoopResiFieldNumber = 1;
    /// <summary>
    /// A value equal to its default (0F, or an empty wrapper) may still have been set explicitly.
    /// So presence is tracked by this separate flag, and only the flag decides whether WriteTo and
    /// CalcSerializedSize include the field.
    /// </summary>
    private bool hasLoopResi;
    private float loopResi_;
    public bool HasLoopResi {
      get { return hasLoopResi; }
    }
    public float LoopResi {
      get { return loopResi_; }
    }

    public const int LoopResiDetalVolFieldNumber = 2;
    private bool hasLoopResiDetalVol;
    private global::google.protobuf.FloatValue loopResiDetalVol_;
    public bool HasLoopResiDetalVol {
      get { return hasLoopResiDetalVol; }
    }
    /// <summary>
    /// Returns the shared FloatValue.DefaultInstance when the field was never set or was cleared to
    /// null, so callers never receive null. Check HasLoopResiDetalVol to tell an unset field from a
    /// set but empty one.
    /// </summary>
    public global::google.protobuf.FloatValue LoopResiDetalVol {
      get { return loopResiDetalVol_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int LoopResiDiffVolFieldNumber = 3;
    private bool hasLoopResiDiffVol;
    private global::google.protobuf.FloatValue loopResiDiffVol_;
    public bool HasLoopResiDiffVol {
      get { return hasLoopResiDiffVol; }
    }
    public global::google.protobuf.FloatValue LoopResiDiffVol {
      get { return loopResiDiffVol_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int LoopResiDiffCurFieldNumber = 4;
    private bool hasLoopResiDiffCur;
    private global::google.protobuf.FloatValue loopResiDiffCur_;
    public bool HasLoopResiDiffCur {
      get { return hasLoopResiDiffCur; }
    }
    public global::google.protobuf.FloatValue LoopResiDiffCur {
      get { return loopResiDiffCur_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int CurrSectionsFieldNumber = 5;
    /// <summary>
    /// Starts as an empty list rather than null, so counting, iterating and writing need no null
    /// checks. Once MakeReadOnly freezes it, edits happen only on a builder's own copy.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TProtoLoopResiCurrSection> currSections_ = new pbc::PopsicleList<global::SELNEVEX.TProtoLoopResiCurrSection>();
    public scg::IList<global::SELNEVEX.TProtoLoopResiCurrSection> CurrSectionsList {
      get { return currSections_; }
    }
    public int CurrSectionsCount {
      get { return currSections_.Count; }
    }
    /// <summary>
    /// The index goes straight to the list indexer with no range check of its own.
    /// </summary>
    public global::SELNEVEX.TProtoLoopResiCurrSection GetCurrSections(int index) {
      return currSections_[index];
    }

    public const int LoopResiDelayFieldNumber = 6;
    private bool hasLoopResiDelay;
    private global::google.protobuf.UInt32Value loopResiDelay_;
    public bool HasLoopResiDelay {
      get { return hasLoopResiDelay; }
    }
    public global::google.protobuf.UInt32Value LoopResiDelay {
      get { return loopResiDelay_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Always true, so Build and BuildParsed never reject this message over which presence flags
    /// are set.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes the present fields in ascending field-number order, 1 to 6, then any unknown fields.
    /// CalcSerializedSize runs first, so this message's size is cached in memoizedSerializedSize
    /// before anything is written. The name passed with each field is looked up by its position in
    /// the sorted name array, not by field number. For example, field 2 uses index 3, which is
    /// "LoopResiDetalVol".
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoLoopResiFieldNames;
      if (hasLoopResi) {
        output.WriteFloat(1, field_names[1], LoopResi);
      }
      if (hasLoopResiDetalVol) {
        output.WriteMessage(2, field_names[3], LoopResiDetalVol);
      }
      if (hasLoopResiDiffVol) {
        output.WriteMessage(3, field_names[5], LoopResiDiffVol);
      }
      if (hasLoopResiDiffCur) {
        output.WriteMessage(4, field_names[4], LoopResiDiffCur);
      }
      // Repeated fields carry no presence flag, so an empty list writes nothing at all.
      if (currSections_.Count > 0) {
        output.WriteMessageArray(5, field_names[0], currSections_);
      }
      if (hasLoopResiDelay) {
        output.WriteMessage(6, field_names[2], LoopResiDelay);
      }
      // Unknown fields go last, after every known field, so data this class does not recognise is
      // passed on rather than dropped.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet, since a real size is never negative. The cached
    /// value is never reset. That holds only while a message is not changed after its size is read,
    /// which is why the builder copies a read-only result before any write.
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
    /// Sums the encoded size of each present field plus the unknown fields, then caches the total.
    /// For LoopResi, ComputeFloatSize gives one tag byte plus four value bytes, 5 in all. A wrapper
    /// field adds its tag byte, a length prefix and the nested size. For a 5-byte nested message
    /// that is 1 + 1 + 5 = 7.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasLoopResi) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, LoopResi);
      }
      if (hasLoopResiDetalVol) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, LoopResiDetalVol);
      }
      if (hasLoopResiDiffVol) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, LoopResiDiffVol);
      }
      if (hasLoopResiDiffCur) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, LoopResiDiffCur);
      }
      // Each list element pays for its own tag and length prefix. So three sections of 5 bytes
      // each add 3 × 7 = 21 bytes.
      foreach (global::SELNEVEX.TProtoLoopResiCurrSection element in CurrSectionsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, element);
      }
      if (hasLoopResiDelay) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, LoopResiDelay);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload starts from a fresh builder, merges the whole input into it and
    /// freezes the result with BuildParsed. The overloads differ only in input type and in whether
    /// an extension registry is passed.
    /// </summary>
    public static TProtoLoopResi ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoLoopResi ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoLoopResi ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoLoopResi ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoLoopResi ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoLoopResi ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoLoopResi ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoLoopResi ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Unlike ParseFrom, this first reads a length prefix and then consumes only that many bytes,
    /// so several messages can be read one after another from one stream.
    /// </summary>
    public static TProtoLoopResi ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoLoopResi ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the repeated list so neither a built message nor the builder that produced it can
    /// change it. It is called for the shared default instance and from BuildPartial.
    /// </summary>
    private TProtoLoopResi MakeReadOnly() {
      currSections_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance read-only and copies it only on its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoLoopResi prototype) {
      return new Builder(prototype);
    }

    private TProtoLoopResi() { }
    /// <summary>
    /// Reading StepInfo.Descriptor forces StepInfo's type initialiser to run before this class's
    /// members are used. The result of the comparison itself is unused.
    /// </summary>
    static TProtoLoopResi() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoLoopResi, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// A new builder points at the shared DefaultInstance, marked read-only. Nothing is allocated
      /// until the first change calls PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoLoopResi cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When true, result may be shared with others (the default instance, a prototype, or a
      /// message already returned by BuildPartial) and must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoLoopResi result;

      /// <summary>
      /// Copy-on-write step that runs before every change: it swaps in a fresh message and merges
      /// the old one into it. The flag is cleared before MergeFrom because MergeFrom itself calls
      /// PrepareBuilder. If the flag were still set, that call would copy again and recurse without
      /// end. Merging from DefaultInstance returns at once, so a fresh builder gets an empty
      /// message.
      /// </summary>
      private TProtoLoopResi PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoLoopResi original = result;
          result = new TProtoLoopResi();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoLoopResi MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Discards pending changes by pointing back at the shared default instance instead of
      /// clearing fields one by one. A message already returned by BuildPartial is left as it was.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders, because each one copies before writing.
      /// A mutable result must be copied into the clone by merging, or edits through one builder
      /// would show in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoLoopResi.Descriptor; }
      }

      public override TProtoLoopResi DefaultInstanceForType {
        get { return TProtoLoopResi.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result itself, not a copy, and marks it read-only so the next change through
      /// this builder copies first. Building twice with no change in between returns the same
      /// instance.
      /// </summary>
      public override TProtoLoopResi BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoLoopResi) {
          return MergeFrom((TProtoLoopResi) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars set in other overwrite this builder's values, and set wrapper fields are merged
      /// into the current ones. List entries are appended, so merging a message with 2 sections
      /// into one with 3 gives 5. Fields unset in other leave this builder's values alone.
      /// </summary>
      public override Builder MergeFrom(TProtoLoopResi other) {
        // This is a reference check only: an empty message that is not the shared instance still
        // goes through the full merge, with the same end result.
        if (other == TProtoLoopResi.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasLoopResi) {
          LoopResi = other.LoopResi;
        }
        if (other.HasLoopResiDetalVol) {
          MergeLoopResiDetalVol(other.LoopResiDetalVol);
        }
        if (other.HasLoopResiDiffVol) {
          MergeLoopResiDiffVol(other.LoopResiDiffVol);
        }
        if (other.HasLoopResiDiffCur) {
          MergeLoopResiDiffCur(other.LoopResiDiffCur);
        }
        if (other.currSections_.Count != 0) {
          result.currSections_.Add(other.currSections_);
        }
        if (other.HasLoopResiDelay) {
          MergeLoopResiDelay(other.LoopResiDelay);
        }
        // Unknown fields from other are merged as well, so data this class cannot read survives
        // the merge.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag reports the end of input. A reader may return tag 0 together with
      /// a field name; the name is then binary-searched in the sorted name array and replaced by
      /// the tag at the same index. For example, "LoopResiDiffCur" is found at index 4 and becomes
      /// tag 34. Unrecognised names and tags are collected in an unknown-field builder, created on
      /// first need from the existing UnknownFields so earlier entries are kept.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoLoopResiFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoLoopResiFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 with no name cannot identify any field, so the input is rejected.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group inside another
              // message. Unknown fields collected so far are stored before returning early.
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
              // The float is written straight into the field through the ref argument, and
              // ReadFloat's return value becomes the presence flag.
              result.hasLoopResi = input.ReadFloat(ref result.loopResi_);
              break;
            }
            case 18: {
              // Any existing value is loaded into the sub-builder first, so when the same field
              // appears twice in the input the second occurrence is merged into the first instead
              // of replacing it. Assigning through the property sets the presence flag.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasLoopResiDetalVol) {
                subBuilder.MergeFrom(LoopResiDetalVol);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LoopResiDetalVol = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasLoopResiDiffVol) {
                subBuilder.MergeFrom(LoopResiDiffVol);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LoopResiDiffVol = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasLoopResiDiffCur) {
                subBuilder.MergeFrom(LoopResiDiffCur);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LoopResiDiffCur = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              // Each occurrence of tag 42 adds parsed sections to the list, using the section
              // default instance as the prototype; entries read earlier are kept.
              input.ReadMessageArray(tag, field_name, result.currSections_, global::SELNEVEX.TProtoLoopResiCurrSection.DefaultInstance, extensionRegistry);
              break;
            }
            case 50: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasLoopResiDelay) {
                subBuilder.MergeFrom(LoopResiDelay);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LoopResiDelay = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Unknown fields are assigned once, after the loop, and only if any were seen. Input with
        // no unknown fields leaves UnknownFields as it was.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasLoopResi {
        get { return result.hasLoopResi; }
      }
      /// <summary>
      /// Getters read result without calling PrepareBuilder, so inspecting a builder never copies
      /// the shared instance.
      /// </summary>
      public float LoopResi {
        get { return result.LoopResi; }
        set { SetLoopResi(value); }
      }
      public Builder SetLoopResi(float value) {
        PrepareBuilder();
        result.hasLoopResi = true;
        result.loopResi_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so after clearing, LoopResi reads 0F and the field is
      /// left out of the output.
      /// </summary>
      public Builder ClearLoopResi() {
        PrepareBuilder();
        result.hasLoopResi = false;
        result.loopResi_ = 0F;
        return this;
      }

      public bool HasLoopResiDetalVol {
       get { return result.hasLoopResiDetalVol; }
      }
      public global::google.protobuf.FloatValue LoopResiDetalVol {
        get { return result.LoopResiDetalVol; }
        set { SetLoopResiDetalVol(value); }
      }
      /// <summary>
      /// Null is rejected for message-typed values, and the given instance is stored by reference.
      /// </summary>
      public Builder SetLoopResiDetalVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLoopResiDetalVol = true;
        result.loopResiDetalVol_ = value;
        return this;
      }
      public Builder SetLoopResiDetalVol(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLoopResiDetalVol = true;
        result.loopResiDetalVol_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges only when a value other than the shared default is already present; otherwise value
      /// is stored as given. The reference comparison with DefaultInstance lets an unset or default
      /// field take value directly, without building a merged copy.
      /// </summary>
      public Builder MergeLoopResiDetalVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLoopResiDetalVol &&
            result.loopResiDetalVol_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.loopResiDetalVol_ = global::google.protobuf.FloatValue.CreateBuilder(result.loopResiDetalVol_).MergeFrom(value).BuildPartial();
        } else {
          result.loopResiDetalVol_ = value;
        }
        result.hasLoopResiDetalVol = true;
        return this;
      }
      /// <summary>
      /// Storing null is enough here, because the getter maps null back to the default instance.
      /// </summary>
      public Builder ClearLoopResiDetalVol() {
        PrepareBuilder();
        result.hasLoopResiDetalVol = false;
        result.loopResiDetalVol_ = null;
        return this;
      }

      public bool HasLoopResiDiffVol {
       get { return result.hasLoopResiDiffVol; }
      }
      public global::google.protobuf.FloatValue LoopResiDiffVol {
        get { return result.LoopResiDiffVol; }
        set { SetLoopResiDiffVol(value); }
      }
      public Builder SetLoopResiDiffVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLoopResiDiffVol = true;
        result.loopResiDiffVol_ = value;
        return this;
      }
      public Builder SetLoopResiDiffVol(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLoopResiDiffVol = true;
        result.loopResiDiffVol_ = builderForValue.Build();
        return this;
      }
      public Builder MergeLoopResiDiffVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLoopResiDiffVol &&
            result.loopResiDiffVol_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.loopResiDiffVol_ = global::google.protobuf.FloatValue.CreateBuilder(result.loopResiDiffVol_).MergeFrom(value).BuildPartial();
        } else {
          result.loopResiDiffVol_ = value;
        }
        result.hasLoopResiDiffVol = true;
        return this;
      }
      public Builder ClearLoopResiDiffVol() {
        PrepareBuilder();
        result.hasLoopResiDiffVol = false;
        result.loopResiDiffVol_ = null;
        return this;
      }

      public bool HasLoopResiDiffCur {
       get { return result.hasLoopResiDiffCur; }
      }
      public global::google.protobuf.FloatValue LoopResiDiffCur {
        get { return result.LoopResiDiffCur; }
        set { SetLoopResiDiffCur(value); }
      }
      public Builder SetLoopResiDiffCur(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLoopResiDiffCur = true;
        result.loopResiDiffCur_ = value;
        return this;
      }
      public Builder SetLoopResiDiffCur(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLoopResiDiffCur = true;
        result.loopResiDiffCur_ = builderForValue.Build();
        return this;
      }
      public Builder MergeLoopResiDiffCur(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLoopResiDiffCur &&
            result.loopResiDiffCur_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.loopResiDiffCur_ = global::google.protobuf.FloatValue.CreateBuilder(result.loopResiDiffCur_).MergeFrom(value).BuildPartial();
        } else {
          result.loopResiDiffCur_ = value;
        }
        result.hasLoopResiDiffCur = true;
        return this;
      }
      public Builder ClearLoopResiDiffCur() {
        PrepareBuilder();
        result.hasLoopResiDiffCur = false;
        result.loopResiDiffCur_ = null;
        return this;
      }

      /// <summary>
      /// Calls PrepareBuilder, so the returned list belongs to this builder's own message and may
      /// be edited directly. BuildPartial freezes that same list along with the message, so a list
      /// fetched before building must not be edited afterwards.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TProtoLoopResiCurrSection> CurrSectionsList {
        get { return PrepareBuilder().currSections_; }
      }
      public int CurrSectionsCount {
        get { return result.CurrSectionsCount; }
      }
      public global::SELNEVEX.TProtoLoopResiCurrSection GetCurrSections(int index) {
        return result.GetCurrSections(index);
      }
      /// <summary>
      /// Replaces the entry at an existing index in place; this never grows the list.
      /// </summary>
      public Builder SetCurrSections(int index, global::SELNEVEX.TProtoLoopResiCurrSection value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.currSections_[index] = value;
        return this;
      }
      public Builder SetCurrSections(int index, global::SELNEVEX.TProtoLoopResiCurrSection.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.currSections_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddCurrSections(global::SELNEVEX.TProtoLoopResiCurrSection value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.currSections_.Add(value);
        return this;
      }
      public Builder AddCurrSections(global::SELNEVEX.TProtoLoopResiCurrSection.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.currSections_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends every element of values, in order, to the end of the list.
      /// </summary>
      public Builder AddRangeCurrSections(scg::IEnumerable<global::SELNEVEX.TProtoLoopResiCurrSection> values) {
        PrepareBuilder();
        result.currSections_.Add(values);
        return this;
      }
      public Builder ClearCurrSections() {
        PrepareBuilder();
        result.currSections_.Clear();
        return this;
      }

      public bool HasLoopResiDelay {
       get { return result.hasLoopResiDelay; }
      }
      public global::google.protobuf.UInt32Value LoopResiDelay {
        get { return result.LoopResiDelay; }
        set { SetLoopResiDelay(value); }
      }
      public Builder SetLoopResiDelay(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLoopResiDelay = true;
        result.loopResiDelay_ = value;
        return this;
      }
      public Builder SetLoopResiDelay(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLoopResiDelay = true;
        result.loopResiDelay_ = builderForValue.Build();
        return this;
      }
      public Builder MergeLoopResiDelay(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLoopResiDelay &&
            result.loopResiDelay_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.loopResiDelay_ = global::google.protobuf.UInt32Value.CreateBuilder(result.loopResiDelay_).MergeFrom(value).BuildPartial();
        } else {
          result.loopResiDelay_ = value;
        }
        result.hasLoopResiDelay = true;
        return this;
      }
      public Builder ClearLoopResiDelay() {
        PrepareBuilder();
        result.hasLoopResiDelay = false;
        result.loopResiDelay_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
