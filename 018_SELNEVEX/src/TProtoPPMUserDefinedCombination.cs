// Written in the style of the protobuf-csharp-port classes beside it (message TProtoPPMUserDefinedCombination of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoPPMUserDefinedCombination : pb::GeneratedMessage<TProtoPPMUserDefinedCombination, TProtoPPMUserDefinedCombination.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message: every Has flag is false and every field reads as the empty
    /// TProtoPPMCond. Builders start from it and copy it before their first change, so this one
    /// instance is handed to many callers and is not written to.
    /// </summary>
    private static readonly TProtoPPMUserDefinedCombination defaultInstance = new TProtoPPMUserDefinedCombination().MakeReadOnly();
    /// <summary>
    /// Field names in ordinal sorted order, not field-number order, because MergeFrom looks them up
    /// with Array.BinarySearch. A new field's name must go in its sorted position, with its tag at
    /// the same index in the array below.
    /// </summary>
    private static readonly string[] _tProtoPPMUserDefinedCombinationFieldNames = new string[] { "DResi", "LResi", "Press", "RResi", "UResi" };
    /// <summary>
    /// Tags line up index by index with the names above. Each is the field number shifted left by
    /// 3, or'ed with wire type 2 (length-delimited). For example DResi is field 4, so 4 &lt;&lt; 3
    /// | 2 = 34, and Press is field 5, giving 42.
    /// </summary>
    private static readonly uint[] _tProtoPPMUserDefinedCombinationFieldTags = new uint[] { 34, 10, 42, 18, 26 };
    public static TProtoPPMUserDefinedCombination DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoPPMUserDefinedCombination DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoPPMUserDefinedCombination ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Descriptor is held by StepInfo, which the static constructor below forces to initialize.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoPPMUserDefinedCombination__Descriptor; }
    }

    /// <summary>
    /// Accessor table the base class uses to read and set fields through their descriptors.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<TProtoPPMUserDefinedCombination, TProtoPPMUserDefinedCombination.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoPPMUserDefinedCombination__FieldAccessorTable; }
    }

    public const int LResiFieldNumber = 1;
    /// <summary>
    /// Presence is kept apart from the reference. A field explicitly set to an empty TProtoPPMCond
    /// still counts as present and is still written.
    /// </summary>
    private bool hasLResi;
    private global::SELNEVEX.TProtoPPMCond lResi_;
    public bool HasLResi {
      get { return hasLResi; }
    }
    /// <summary>
    /// Never returns null. When unset or cleared, this falls back to the shared empty
    /// TProtoPPMCond, so callers must check HasLResi to tell absence from an empty value.
    /// </summary>
    public global::SELNEVEX.TProtoPPMCond LResi {
      get { return lResi_ ?? global::SELNEVEX.TProtoPPMCond.DefaultInstance; }
    }

    public const int RResiFieldNumber = 2;
    private bool hasRResi;
    private global::SELNEVEX.TProtoPPMCond rResi_;
    public bool HasRResi {
      get { return hasRResi; }
    }
    /// <summary>
    /// Same null fallback as LResi; HasRResi tells whether the field was set.
    /// </summary>
    public global::SELNEVEX.TProtoPPMCond RResi {
      get { return rResi_ ?? global::SELNEVEX.TProtoPPMCond.DefaultInstance; }
    }

    public const int UResiFieldNumber = 3;
    private bool hasUResi;
    private global::SELNEVEX.TProtoPPMCond uResi_;
    public bool HasUResi {
      get { return hasUResi; }
    }
    /// <summary>
    /// Same null fallback as LResi; HasUResi tells whether the field was set.
    /// </summary>
    public global::SELNEVEX.TProtoPPMCond UResi {
      get { return uResi_ ?? global::SELNEVEX.TProtoPPMCond.DefaultInstance; }
    }

    public const int DResiFieldNumber = 4;
    private bool hasDResi;
    private global::SELNEVEX.TProtoPPMCond dResi_;
    public bool HasDResi {
      get { return hasDResi; }
    }
    /// <summary>
    /// Same null fallback as LResi; HasDResi tells whether the field was set.
    /// </summary>
    public global::SELNEVEX.TProtoPPMCond DResi {
      get { return dResi_ ?? global::SELNEVEX.TProtoPPMCond.DefaultInstance; }
    }

    public const int PressFieldNumber = 5;
    private bool hasPress;
    private global::SELNEVEX.TProtoPPMCond press_;
    public bool HasPress {
      get { return hasPress; }
    }
    /// <summary>
    /// Same null fallback as LResi; HasPress tells whether the field was set.
    /// </summary>
    public global::SELNEVEX.TProtoPPMCond Press {
      get { return press_ ?? global::SELNEVEX.TProtoPPMCond.DefaultInstance; }
    }

    /// <summary>
    /// No field is checked here, so any mix of set and unset submessages counts as complete when
    /// building or parsing.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes the set fields in field-number order, 1 to 5. It then appends unknown fields kept
    /// from parsing, so data this class does not know survives a read and write round trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache first and discards the value. The nested sizes computed on the way
      // are then cached for the length prefixes that WriteMessage writes below.
      CalcSerializedSize();
      string[] field_names = _tProtoPPMUserDefinedCombinationFieldNames;
      if (hasLResi) {
        // field_names is in sorted order, so index 1 is "LResi". The name is passed along for
        // output streams that write field names.
        output.WriteMessage(1, field_names[1], LResi);
      }
      if (hasRResi) {
        output.WriteMessage(2, field_names[3], RResi);
      }
      if (hasUResi) {
        output.WriteMessage(3, field_names[4], UResi);
      }
      if (hasDResi) {
        output.WriteMessage(4, field_names[0], DResi);
      }
      if (hasPress) {
        output.WriteMessage(5, field_names[2], Press);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not computed yet". A real size of 0 (nothing set, no unknown fields) is cached as
    /// 0 and is not confused with the sentinel.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Returns the cached size once it exists; nothing in this class resets the cache after it is
    /// stored.
    /// </summary>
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

      size = 0;
      if (hasLResi) {
        // Each present submessage costs one tag byte, a varint length and its own encoded size.
        // For example, an LResi whose own encoding is 5 bytes adds 1 + 1 + 5 = 7.
        size += pb::CodedOutputStream.ComputeMessageSize(1, LResi);
      }
      if (hasRResi) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, RResi);
      }
      if (hasUResi) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, UResi);
      }
      if (hasDResi) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, DResi);
      }
      if (hasPress) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, Press);
      }
      // Unknown fields are counted because WriteTo emits them too; leaving them out would make the
      // size disagree with the bytes written.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload creates an empty builder, merges the whole input into it and returns
    /// the result of BuildParsed. The overloads that take a registry pass it down to nested reads.
    /// </summary>
    public static TProtoPPMUserDefinedCombination ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoPPMUserDefinedCombination ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoPPMUserDefinedCombination ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoPPMUserDefinedCombination ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoPPMUserDefinedCombination ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoPPMUserDefinedCombination ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoPPMUserDefinedCombination ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoPPMUserDefinedCombination ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Delimited parsing reads a varint length prefix and consumes only that many bytes, so several
    /// messages can be read one after another from the same stream.
    /// </summary>
    public static TProtoPPMUserDefinedCombination ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoPPMUserDefinedCombination ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns this instance unchanged. Freezing is tracked by the builder's resultIsReadOnly flag,
    /// not inside the message.
    /// </summary>
    private TProtoPPMUserDefinedCombination MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The returned builder shares this instance and copies it only on its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoPPMUserDefinedCombination prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from DefaultInstance, builders and parsing.
    /// </summary>
    private TProtoPPMUserDefinedCombination() { }
    /// <summary>
    /// Touching StepInfo.Descriptor forces StepInfo's static initialization, so the descriptor and
    /// accessor table returned above exist before any use. The comparison's result is ignored.
    /// </summary>
    static TProtoPPMUserDefinedCombination() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoPPMUserDefinedCombination, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Shares DefaultInstance read-only; PrepareBuilder makes a private copy on the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom read-only, so the prototype passed in is copied before the first write
      /// and never altered.
      /// </summary>
      internal Builder(TProtoPPMUserDefinedCombination cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be seen outside this builder (the default instance, a prototype, or
      /// a message already returned by BuildPartial). Such an instance must be copied before any
      /// write.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoPPMUserDefinedCombination result;

      /// <summary>
      /// Copy-on-write step that each mutator calls first: it swaps in a fresh instance and merges
      /// the old field values into it. The flag is cleared before MergeFrom because MergeFrom calls
      /// PrepareBuilder again; with the flag still set, that would recurse without end.
      /// </summary>
      private TProtoPPMUserDefinedCombination PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoPPMUserDefinedCombination original = result;
          result = new TProtoPPMUserDefinedCombination();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Delegates to the message, whose check is a constant true.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Goes through PrepareBuilder, so the base class always gets this builder's own writable
      /// instance.
      /// </summary>
      protected override TProtoPPMUserDefinedCombination MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the working instance without copying anything. The next change starts from a fresh
      /// copy of DefaultInstance.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders, since each copies before writing. A
      /// writable one is copied by merging, so the two builders never write to the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoPPMUserDefinedCombination.Descriptor; }
      }

      public override TProtoPPMUserDefinedCombination DefaultInstanceForType {
        get { return TProtoPPMUserDefinedCombination.DefaultInstance; }
      }

      /// <summary>
      /// Returns the working instance and marks it read-only. Later changes through this builder
      /// then copy it first and cannot alter a message already returned. Repeated calls with no
      /// change in between return the same object.
      /// </summary>
      public override TProtoPPMUserDefinedCombination BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type are merged by the base class through their descriptors.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoPPMUserDefinedCombination) {
          return MergeFrom((TProtoPPMUserDefinedCombination) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Returns at once for the shared default instance, which has nothing set, so no copy is
      /// made. Otherwise only fields present in other are taken, and each submessage is merged into
      /// the existing one rather than replacing it.
      /// </summary>
      public override Builder MergeFrom(TProtoPPMUserDefinedCombination other) {
        if (other == TProtoPPMUserDefinedCombination.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasLResi) {
          MergeLResi(other.LResi);
        }
        if (other.HasRResi) {
          MergeRResi(other.RResi);
        }
        if (other.HasUResi) {
          MergeUResi(other.UResi);
        }
        if (other.HasDResi) {
          MergeDResi(other.DResi);
        }
        if (other.HasPress) {
          MergePress(other.Press);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends. Streams keyed by name report tag 0 together with a field
      /// name, which is turned into a tag by binary search. For example, "Press" sits at index 2
      /// and maps to 42, field 5. Names that are not found are stored as unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created on first need from the current unknown fields. If no unknown data is met,
        // nothing is allocated and the existing set stays as it is.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoPPMUserDefinedCombinationFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoPPMUserDefinedCombinationFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag that arrives without a name is not a valid field, and parsing stops with
            // an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside another
              // message. Unknown fields gathered so far are saved before returning early.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Tags with no case here (other field numbers, or these numbers with another wire
              // type) are kept as unknown fields so WriteTo can emit them again.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // When LResi already has a value, the new bytes are merged into a copy of it. A
              // field that occurs twice in the input is therefore combined with the earlier
              // occurrence instead of replacing it.
              global::SELNEVEX.TProtoPPMCond.Builder subBuilder = global::SELNEVEX.TProtoPPMCond.CreateBuilder();
              if (result.hasLResi) {
                subBuilder.MergeFrom(LResi);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Stored through the property, which calls SetLResi and sets the presence flag.
              LResi = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              // Same read-and-merge handling as case 10, for field 2.
              global::SELNEVEX.TProtoPPMCond.Builder subBuilder = global::SELNEVEX.TProtoPPMCond.CreateBuilder();
              if (result.hasRResi) {
                subBuilder.MergeFrom(RResi);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              RResi = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::SELNEVEX.TProtoPPMCond.Builder subBuilder = global::SELNEVEX.TProtoPPMCond.CreateBuilder();
              if (result.hasUResi) {
                subBuilder.MergeFrom(UResi);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              UResi = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::SELNEVEX.TProtoPPMCond.Builder subBuilder = global::SELNEVEX.TProtoPPMCond.CreateBuilder();
              if (result.hasDResi) {
                subBuilder.MergeFrom(DResi);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DResi = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              // Same read-and-merge handling as case 10, for field 5.
              global::SELNEVEX.TProtoPPMCond.Builder subBuilder = global::SELNEVEX.TProtoPPMCond.CreateBuilder();
              if (result.hasPress) {
                subBuilder.MergeFrom(Press);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Press = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Unknown fields are saved only if any were met. The builder is returned, so the caller
        // still has to call BuildParsed or Build.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasLResi {
       // Reads the working instance without calling PrepareBuilder, so looking at fields never
       // causes a copy.
       get { return result.hasLResi; }
      }
      public global::SELNEVEX.TProtoPPMCond LResi {
        get { return result.LResi; }
        set { SetLResi(value); }
      }
      /// <summary>
      /// Rejects null and replaces any existing value outright, unlike MergeLResi.
      /// </summary>
      public Builder SetLResi(global::SELNEVEX.TProtoPPMCond value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLResi = true;
        result.lResi_ = value;
        return this;
      }
      /// <summary>
      /// Stores the message built from builderForValue at the time of this call.
      /// </summary>
      public Builder SetLResi(global::SELNEVEX.TProtoPPMCond.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLResi = true;
        result.lResi_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When a value other than the shared default is already stored, the two are combined field
      /// by field into a new message. When the field is unset or holds the default, value is stored
      /// as is, since there is nothing to combine with.
      /// </summary>
      public Builder MergeLResi(global::SELNEVEX.TProtoPPMCond value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLResi &&
            result.lResi_ != global::SELNEVEX.TProtoPPMCond.DefaultInstance) {
            result.lResi_ = global::SELNEVEX.TProtoPPMCond.CreateBuilder(result.lResi_).MergeFrom(value).BuildPartial();
        } else {
          result.lResi_ = value;
        }
        result.hasLResi = true;
        return this;
      }
      /// <summary>
      /// Null makes the getter fall back to the default instance, and the cleared flag keeps the
      /// field out of WriteTo and the size.
      /// </summary>
      public Builder ClearLResi() {
        PrepareBuilder();
        result.hasLResi = false;
        result.lResi_ = null;
        return this;
      }

      public bool HasRResi {
       get { return result.hasRResi; }
      }
      public global::SELNEVEX.TProtoPPMCond RResi {
        get { return result.RResi; }
        set { SetRResi(value); }
      }
      public Builder SetRResi(global::SELNEVEX.TProtoPPMCond value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRResi = true;
        result.rResi_ = value;
        return this;
      }
      public Builder SetRResi(global::SELNEVEX.TProtoPPMCond.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRResi = true;
        result.rResi_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as MergeLResi, applied to field 2.
      /// </summary>
      public Builder MergeRResi(global::SELNEVEX.TProtoPPMCond value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRResi &&
            result.rResi_ != global::SELNEVEX.TProtoPPMCond.DefaultInstance) {
            result.rResi_ = global::SELNEVEX.TProtoPPMCond.CreateBuilder(result.rResi_).MergeFrom(value).BuildPartial();
        } else {
          result.rResi_ = value;
        }
        result.hasRResi = true;
        return this;
      }
      public Builder ClearRResi() {
        PrepareBuilder();
        result.hasRResi = false;
        result.rResi_ = null;
        return this;
      }

      public bool HasUResi {
       get { return result.hasUResi; }
      }
      public global::SELNEVEX.TProtoPPMCond UResi {
        get { return result.UResi; }
        set { SetUResi(value); }
      }
      public Builder SetUResi(global::SELNEVEX.TProtoPPMCond value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUResi = true;
        result.uResi_ = value;
        return this;
      }
      public Builder SetUResi(global::SELNEVEX.TProtoPPMCond.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasUResi = true;
        result.uResi_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as MergeLResi, applied to field 3.
      /// </summary>
      public Builder MergeUResi(global::SELNEVEX.TProtoPPMCond value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasUResi &&
            result.uResi_ != global::SELNEVEX.TProtoPPMCond.DefaultInstance) {
            result.uResi_ = global::SELNEVEX.TProtoPPMCond.CreateBuilder(result.uResi_).MergeFrom(value).BuildPartial();
        } else {
          result.uResi_ = value;
        }
        result.hasUResi = true;
        return this;
      }
      public Builder ClearUResi() {
        PrepareBuilder();
        result.hasUResi = false;
        result.uResi_ = null;
        return this;
      }

      public bool HasDResi {
       get { return result.hasDResi; }
      }
      public global::SELNEVEX.TProtoPPMCond DResi {
        get { return result.DResi; }
        set { SetDResi(value); }
      }
      public Builder SetDResi(global::SELNEVEX.TProtoPPMCond value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDResi = true;
        result.dResi_ = value;
        return this;
      }
      public Builder SetDResi(global::SELNEVEX.TProtoPPMCond.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDResi = true;
        result.dResi_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as MergeLResi, applied to field 4.
      /// </summary>
      public Builder MergeDResi(global::SELNEVEX.TProtoPPMCond value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDResi &&
            result.dResi_ != global::SELNEVEX.TProtoPPMCond.DefaultInstance) {
            result.dResi_ = global::SELNEVEX.TProtoPPMCond.CreateBuilder(result.dResi_).MergeFrom(value).BuildPartial();
        } else {
          result.dResi_ = value;
        }
        result.hasDResi = true;
        return this;
      }
      public Builder ClearDResi() {
        PrepareBuilder();
        result.hasDResi = false;
        result.dResi_ = null;
        return this;
      }

      public bool HasPress {
       get { return result.hasPress; }
      }
      public global::SELNEVEX.TProtoPPMCond Press {
        get { return result.Press; }
        set { SetPress(value); }
      }
      public Builder SetPress(global::SELNEVEX.TProtoPPMCond value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPress = true;
        result.press_ = value;
        return this;
      }
      public Builder SetPress(global::SELNEVEX.TProtoPPMCond.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPress = true;
        result.press_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as MergeLResi, applied to field 5.
      /// </summary>
      public Builder MergePress(global::SELNEVEX.TProtoPPMCond value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPress &&
            result.press_ != global::SELNEVEX.TProtoPPMCond.DefaultInstance) {
            result.press_ = global::SELNEVEX.TProtoPPMCond.CreateBuilder(result.press_).MergeFrom(value).BuildPartial();
        } else {
          result.press_ = value;
        }
        result.hasPress = true;
        return this;
      }
      /// <summary>
      /// Clears field 5 the same way ClearLResi clears field 1.
      /// </summary>
      public Builder ClearPress() {
        PrepareBuilder();
        result.hasPress = false;
        result.press_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
