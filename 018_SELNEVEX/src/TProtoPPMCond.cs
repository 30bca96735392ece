// Written in the style of the protobuf-csharp-port classes beside it (message TProtoPPMCond of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoPPMCond : pb::GeneratedMessage<TProtoPPMCond, TProtoPPMCond.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message: every field unset and each getter falls back to the sub-message type's
    /// own DefaultInstance. New builders point at it and copy it before their first edit, so it is
    /// never changed.
    /// </summary>
    private static readonly TProtoPPMCond defaultInstance = new TProtoPPMCond().MakeReadOnly();
    /// <summary>
    /// Must stay in ordinal sort order, because MergeFrom(ICodedInputStream) binary-searches it by
    /// name. Index i here lines up with index i of the tag array below.
    /// </summary>
    private static readonly string[] _tProtoPPMCondFieldNames = new string[] { "F1", "F2", "F3", "F4", "F5" };
    /// <summary>
    /// Tags come from (field number &lt;&lt; 3) | wire type 2, the length-delimited type. For
    /// example, field 1 gives 8 | 2 = 10 and field 5 gives 40 | 2 = 42. These values must match the
    /// case labels in the builder's parse loop.
    /// </summary>
    private static readonly uint[] _tProtoPPMCondFieldTags = new uint[] { 10, 18, 26, 34, 42 };
    public static TProtoPPMCond DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoPPMCond DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoPPMCond ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Reads from StepInfo statics; the static constructor of this class touches
    /// StepInfo.Descriptor first so that StepInfo's type initializer has already run.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoPPMCond__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoPPMCond, TProtoPPMCond.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoPPMCond__FieldAccessorTable; }
    }

    public const int F1FieldNumber = 1;
    private bool hasF1;
    private global::SELNEVEX.TProtoUpLowerLimit f1_;
    /// <summary>
    /// Separate flag from the value, so callers can tell an unset field from one explicitly set to
    /// an empty sub-message. The F1 getter alone cannot show this because it never returns null.
    /// </summary>
    public bool HasF1 {
      get { return hasF1; }
    }
    /// <summary>
    /// Falls back to the shared default when f1_ is null. That happens on a fresh message and after
    /// ClearF1, so reading an unset field gives an empty message rather than null.
    /// </summary>
    public global::SELNEVEX.TProtoUpLowerLimit F1 {
      get { return f1_ ?? global::SELNEVEX.TProtoUpLowerLimit.DefaultInstance; }
    }

    public const int F2FieldNumber = 2;
    private bool hasF2;
    private global::SELNEVEX.TProtoUpLowerLimit f2_;
    public bool HasF2 {
      get { return hasF2; }
    }
    public global::SELNEVEX.TProtoUpLowerLimit F2 {
      get { return f2_ ?? global::SELNEVEX.TProtoUpLowerLimit.DefaultInstance; }
    }

    public const int F3FieldNumber = 3;
    private bool hasF3;
    private global::SELNEVEX.TProtoContinuous f3_;
    public bool HasF3 {
      get { return hasF3; }
    }
    public global::SELNEVEX.TProtoContinuous F3 {
      get { return f3_ ?? global::SELNEVEX.TProtoContinuous.DefaultInstance; }
    }

    public const int F4FieldNumber = 4;
    private bool hasF4;
    private global::SELNEVEX.TProtoSuddenChange f4_;
    public bool HasF4 {
      get { return hasF4; }
    }
    public global::SELNEVEX.TProtoSuddenChange F4 {
      get { return f4_ ?? global::SELNEVEX.TProtoSuddenChange.DefaultInstance; }
    }

    public const int F5FieldNumber = 5;
    private bool hasF5;
    private global::SELNEVEX.TProtoSuddenChange f5_;
    public bool HasF5 {
      get { return hasF5; }
    }
    public global::SELNEVEX.TProtoSuddenChange F5 {
      get { return f5_ ?? global::SELNEVEX.TProtoSuddenChange.DefaultInstance; }
    }

    /// <summary>
    /// Returns true without looking at any sub-message, so Build never rejects this message here
    /// for missing content.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields are written only when their has-flag is set, in ascending field number. Unset fields
    /// produce no bytes, even though their getters return default instances.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // The return value is discarded; the call fills memoizedSerializedSize before any bytes are
      // written.
      CalcSerializedSize();
      string[] field_names = _tProtoPPMCondFieldNames;
      if (hasF1) {
        output.WriteMessage(1, field_names[0], F1);
      }
      if (hasF2) {
        output.WriteMessage(2, field_names[1], F2);
      }
      if (hasF3) {
        output.WriteMessage(3, field_names[2], F3);
      }
      if (hasF4) {
        output.WriteMessage(4, field_names[3], F4);
      }
      if (hasF5) {
        output.WriteMessage(5, field_names[4], F5);
      }
      // Unknown fields kept from parsing are written last, so data this type does not recognise
      // survives a parse-then-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not yet computed". The cache is not reset anywhere, which holds because a message
    /// handed out by a builder is copied before any further edit instead of being changed in place.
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
    /// Each set field adds its tag, its length prefix and its body size, as computed by
    /// CodedOutputStream.ComputeMessageSize. An all-unset message with no unknown fields gives 0,
    /// and 0 is cached like any other value.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasF1) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, F1);
      }
      if (hasF2) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, F2);
      }
      if (hasF3) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, F3);
      }
      if (hasF4) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, F4);
      }
      if (hasF5) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, F5);
      }
      // Unknown fields count toward the size because WriteTo emits them too. Leaving them out
      // would make the cached size disagree with the written bytes.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// All ParseFrom overloads create an empty builder, merge the input into it and build. Fields
    /// absent from the input therefore stay unset, not defaulted.
    /// </summary>
    public static TProtoPPMCond ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoPPMCond ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoPPMCond ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoPPMCond ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoPPMCond ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoPPMCond ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoPPMCond ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoPPMCond ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Unlike ParseFrom, the delimited form expects a varint length before the message bytes. This
    /// lets several messages share one stream and be read one at a time.
    /// </summary>
    public static TProtoPPMCond ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoPPMCond ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns this without changing any state. Read-only status lives only in the builder's
    /// resultIsReadOnly flag, not in the message.
    /// </summary>
    private TProtoPPMCond MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The builder shares the prototype instance instead of copying it; a copy is made only when
    /// the builder is first asked to change something.
    /// </summary>
    public static Builder CreateBuilder(TProtoPPMCond prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so outside code gets instances only through DefaultInstance, ParseFrom or a
    /// builder.
    /// </summary>
    private TProtoPPMCond() { }
    static TProtoPPMCond() {
      // The comparison result is thrown away. Evaluating StepInfo.Descriptor is what matters: it
      // runs StepInfo's type initializer before this type's descriptor and accessor properties
      // read StepInfo statics.
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoPPMCond, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts on the shared default in read-only mode, so a builder that is never changed
      /// allocates no message of its own.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoPPMCond cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be seen outside this builder, either as the shared default, a
      /// prototype, or a message already returned by BuildPartial. Any change must go through
      /// PrepareBuilder first.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoPPMCond result;

      /// <summary>
      /// Copy-on-write step. When result is read-only it is swapped for a new private instance and
      /// the old contents are merged in. Sub-messages are taken over by reference, not deep-copied,
      /// because each MergeFx finds its field unset and assigns value directly.
      /// </summary>
      private TProtoPPMCond PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoPPMCond original = result;
          result = new TProtoPPMCond();
          resultIsReadOnly = false;
          // The flag is cleared before this call, so the PrepareBuilder inside MergeFrom returns
          // at once instead of recursing. If original is the default instance, MergeFrom returns
          // without copying anything.
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base library edits the message through this property, so reading it also triggers the
      /// copy-on-write.
      /// </summary>
      protected override TProtoPPMCond MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default instead of clearing fields one by one. This also drops
      /// unknown fields and gives up any message returned earlier without changing it.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared between both builders, since each copies before editing.
      /// A private result has to be merged into a fresh builder so the two builders never change
      /// the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoPPMCond.Descriptor; }
      }

      public override TProtoPPMCond DefaultInstanceForType {
        get { return TProtoPPMCond.DefaultInstance; }
      }

      /// <summary>
      /// Marks result as shared and returns it. Calling it twice without edits returns the same
      /// instance, and any later edit on this builder works on a copy, leaving the returned message
      /// unchanged.
      /// </summary>
      public override TProtoPPMCond BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Merges of the same type take the typed path below. Any other message type goes to the base
      /// library's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoPPMCond) {
          return MergeFrom((TProtoPPMCond) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoPPMCond other) {
        // Reference comparison: merging the shared default changes nothing, so it returns before
        // PrepareBuilder and avoids a needless copy.
        if (other == TProtoPPMCond.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasF1) {
          MergeF1(other.F1);
        }
        if (other.HasF2) {
          MergeF2(other.F2);
        }
        if (other.HasF3) {
          MergeF3(other.F3);
        }
        if (other.HasF4) {
          MergeF4(other.F4);
        }
        if (other.HasF5) {
          MergeF5(other.F5);
        }
        // Unknown fields from other are added to this builder's set, so a merged message still
        // writes what either input did not recognise.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag is found. Each recognised field is
      /// merged into any value already present, so a field that appears twice in the input combines
      /// both occurrences instead of keeping only the last.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unrecognised field turns up, starting from the current
        // unknown fields. Inputs with only known fields never allocate it.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 with a name comes from readers that identify fields by name. The name is
          // turned into its numeric tag; for example, "F3" is found at index 2 and becomes tag 26.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoPPMCondFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoPPMCondFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // Any tag that was never remapped ends up here. Numeric tags other than the five known
          // ones, including known field numbers sent with an unexpected wire type, are kept as
          // unknown fields.
          switch (tag) {
            // A zero tag with no usable name is invalid in the wire format, so parsing stops with
            // an exception rather than looping.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Ends parsing when this message is embedded as a group. Unknown fields collected so
              // far are stored before returning, just as at the normal end below.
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
              global::SELNEVEX.TProtoUpLowerLimit.Builder subBuilder = global::SELNEVEX.TProtoUpLowerLimit.CreateBuilder();
              // Seeds the sub-builder with the current F1 so the incoming bytes merge into it.
              // Without this, a second occurrence of field 1 would discard what the first one set.
              if (result.hasF1) {
                subBuilder.MergeFrom(F1);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Goes through the F1 setter, that is SetF1, which sets hasF1 even if the embedded
              // message was empty.
              F1 = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::SELNEVEX.TProtoUpLowerLimit.Builder subBuilder = global::SELNEVEX.TProtoUpLowerLimit.CreateBuilder();
              if (result.hasF2) {
                subBuilder.MergeFrom(F2);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              F2 = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::SELNEVEX.TProtoContinuous.Builder subBuilder = global::SELNEVEX.TProtoContinuous.CreateBuilder();
              if (result.hasF3) {
                subBuilder.MergeFrom(F3);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              F3 = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::SELNEVEX.TProtoSuddenChange.Builder subBuilder = global::SELNEVEX.TProtoSuddenChange.CreateBuilder();
              if (result.hasF4) {
                subBuilder.MergeFrom(F4);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              F4 = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              global::SELNEVEX.TProtoSuddenChange.Builder subBuilder = global::SELNEVEX.TProtoSuddenChange.CreateBuilder();
              if (result.hasF5) {
                subBuilder.MergeFrom(F5);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              F5 = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Unknown fields are written back only when some were seen, so a parse with nothing
        // unknown leaves the existing set untouched.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasF1 {
       get { return result.hasF1; }
      }
      /// <summary>
      /// Reading gives the same fallback as the message getter, so an unset field shows as a
      /// default instance here too.
      /// </summary>
      public global::SELNEVEX.TProtoUpLowerLimit F1 {
        get { return result.F1; }
        set { SetF1(value); }
      }
      /// <summary>
      /// Replaces the field, unlike MergeF1, which combines. Null is rejected before
      /// PrepareBuilder, so a failed call leaves the builder and any shared result untouched.
      /// </summary>
      public Builder SetF1(global::SELNEVEX.TProtoUpLowerLimit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasF1 = true;
        result.f1_ = value;
        return this;
      }
      /// <summary>
      /// Stores the message the given builder produces at this moment, not the builder itself.
      /// </summary>
      public Builder SetF1(global::SELNEVEX.TProtoUpLowerLimit.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasF1 = true;
        result.f1_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When F1 already holds a non-default message, both are combined through a sub-builder, with
      /// value's set fields taking priority under the sub-type's merge rules. Otherwise value is
      /// stored as is.
      /// </summary>
      public Builder MergeF1(global::SELNEVEX.TProtoUpLowerLimit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // This is a reference test against the default instance. If F1 is set to the default,
        // value is assigned directly instead of merged, because merging into an empty message
        // would give the same contents.
        if (result.hasF1 &&
            result.f1_ != global::SELNEVEX.TProtoUpLowerLimit.DefaultInstance) {
            result.f1_ = global::SELNEVEX.TProtoUpLowerLimit.CreateBuilder(result.f1_).MergeFrom(value).BuildPartial();
        } else {
          result.f1_ = value;
        }
        result.hasF1 = true;
        return this;
      }
      /// <summary>
      /// Nulling the field as well as the flag means the getter falls back to the default and
      /// WriteTo skips field 1.
      /// </summary>
      public Builder ClearF1() {
        PrepareBuilder();
        result.hasF1 = false;
        result.f1_ = null;
        return this;
      }

      public bool HasF2 {
       get { return result.hasF2; }
      }
      public global::SELNEVEX.TProtoUpLowerLimit F2 {
        get { return result.F2; }
        set { SetF2(value); }
      }
      public Builder SetF2(global::SELNEVEX.TProtoUpLowerLimit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasF2 = true;
        result.f2_ = value;
        return this;
      }
      public Builder SetF2(global::SELNEVEX.TProtoUpLowerLimit.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasF2 = true;
        result.f2_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same combine-or-assign rule as MergeF1, applied to field 2.
      /// </summary>
      public Builder MergeF2(global::SELNEVEX.TProtoUpLowerLimit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasF2 &&
            result.f2_ != global::SELNEVEX.TProtoUpLowerLimit.DefaultInstance) {
            result.f2_ = global::SELNEVEX.TProtoUpLowerLimit.CreateBuilder(result.f2_).MergeFrom(value).BuildPartial();
        } else {
          result.f2_ = value;
        }
        result.hasF2 = true;
        return this;
      }
      public Builder ClearF2() {
        PrepareBuilder();
        result.hasF2 = false;
        result.f2_ = null;
        return this;
      }

      public bool HasF3 {
       get { return result.hasF3; }
      }
      public global::SELNEVEX.TProtoContinuous F3 {
        get { return result.F3; }
        set { SetF3(value); }
      }
      /// <summary>
      /// Same null check and copy-on-write order as SetF1, applied to field 3's type.
      /// </summary>
      public Builder SetF3(global::SELNEVEX.TProtoContinuous value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasF3 = true;
        result.f3_ = value;
        return this;
      }
      public Builder SetF3(global::SELNEVEX.TProtoContinuous.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasF3 = true;
        result.f3_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Field 3 merges the same way as F1. Its current value is combined with value only when it
      /// is set and not the shared default.
      /// </summary>
      public Builder MergeF3(global::SELNEVEX.TProtoContinuous value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasF3 &&
            result.f3_ != global::SELNEVEX.TProtoContinuous.DefaultInstance) {
            result.f3_ = global::SELNEVEX.TProtoContinuous.CreateBuilder(result.f3_).MergeFrom(value).BuildPartial();
        } else {
          result.f3_ = value;
        }
        result.hasF3 = true;
        return this;
      }
      public Builder ClearF3() {
        PrepareBuilder();
        result.hasF3 = false;
        result.f3_ = null;
        return this;
      }

      public bool HasF4 {
       get { return result.hasF4; }
      }
      public global::SELNEVEX.TProtoSuddenChange F4 {
        get { return result.F4; }
        set { SetF4(value); }
      }
      /// <summary>
      /// Field 4 and field 5 hold the same sub-message type but are separate fields. Setting one
      /// never changes the other's flag or value.
      /// </summary>
      public Builder SetF4(global::SELNEVEX.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasF4 = true;
        result.f4_ = value;
        return this;
      }
      public Builder SetF4(global::SELNEVEX.TProtoSuddenChange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasF4 = true;
        result.f4_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines into the existing F4 only when it is set and not the default instance; otherwise
      /// value becomes F4 as is.
      /// </summary>
      public Builder MergeF4(global::SELNEVEX.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasF4 &&
            result.f4_ != global::SELNEVEX.TProtoSuddenChange.DefaultInstance) {
            result.f4_ = global::SELNEVEX.TProtoSuddenChange.CreateBuilder(result.f4_).MergeFrom(value).BuildPartial();
        } else {
          result.f4_ = value;
        }
        result.hasF4 = true;
        return this;
      }
      public Builder ClearF4() {
        PrepareBuilder();
        result.hasF4 = false;
        result.f4_ = null;
        return this;
      }

      public bool HasF5 {
       get { return result.hasF5; }
      }
      public global::SELNEVEX.TProtoSuddenChange F5 {
        get { return result.F5; }
        set { SetF5(value); }
      }
      public Builder SetF5(global::SELNEVEX.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasF5 = true;
        result.f5_ = value;
        return this;
      }
      public Builder SetF5(global::SELNEVEX.TProtoSuddenChange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasF5 = true;
        result.f5_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same rule for field 5. After the call, hasF5 is true even when value is an empty message,
      /// so WriteTo will emit field 5.
      /// </summary>
      public Builder MergeF5(global::SELNEVEX.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasF5 &&
            result.f5_ != global::SELNEVEX.TProtoSuddenChange.DefaultInstance) {
            result.f5_ = global::SELNEVEX.TProtoSuddenChange.CreateBuilder(result.f5_).MergeFrom(value).BuildPartial();
        } else {
          result.f5_ = value;
        }
        result.hasF5 = true;
        return this;
      }
      /// <summary>
      /// Resets only field 5. The other fields and the unknown-field set keep their values, and a
      /// message built earlier is untouched because PrepareBuilder copies it first.
      /// </summary>
      public Builder ClearF5() {
        PrepareBuilder();
        result.hasF5 = false;
        result.f5_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
