// Written in the style of the protobuf-csharp-port classes beside it (message TProtoCycleCap of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoCycleCap : pb::GeneratedMessage<TProtoCycleCap, TProtoCycleCap.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// This frozen empty message is shared as the default instance, and MergeFrom treats it as
    /// having nothing to merge.
    /// </summary>
    private static readonly TProtoCycleCap defaultInstance = new TProtoCycleCap().MakeReadOnly();
    /// <summary>
    /// Sorted by ordinal comparison ("Cap" before "CycleMode"), as the Array.BinarySearch in
    /// MergeFrom requires.
    /// </summary>
    private static readonly string[] _tProtoCycleCapFieldNames = new string[] { "Cap", "CycleMode" };
    /// <summary>
    /// In the same order as the names: 21 is field 2 with wire type 5 (2*8+5, fixed 32 bits, used
    /// for float), and 8 is field 1 with wire type 0 (varint).
    /// </summary>
    private static readonly uint[] _tProtoCycleCapFieldTags = new uint[] { 21, 8 };
    public static TProtoCycleCap DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoCycleCap DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoCycleCap ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoCycleCap__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoCycleCap, TProtoCycleCap.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoCycleCap__FieldAccessorTable; }
    }

    public const int CycleModeFieldNumber = 1;
    /// <summary>
    /// The presence flags let a set value of 0 or 0F be told apart from an unset field; only set
    /// fields are written.
    /// </summary>
    private bool hasCycleMode;
    private uint cycleMode_;
    public bool HasCycleMode {
      get { return hasCycleMode; }
    }
    [global::System.CLSCompliant(false)]
    public uint CycleMode {
      get { return cycleMode_; }
    }

    public const int CapFieldNumber = 2;
    private bool hasCap;
    /// <summary>
    /// Stored on the wire as 4 raw bytes, so the field's size never depends on its value.
    /// </summary>
    private float cap_;
    public bool HasCap {
      get { return hasCap; }
    }
    public float Cap {
      get { return cap_; }
    }

    /// <summary>
    /// There are no required fields, so this is true for every instance.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size first, so later SerializedSize calls reuse the cached value.
      CalcSerializedSize();
      string[] field_names = _tProtoCycleCapFieldNames;
      if (hasCycleMode) {
        // Index 1 of the sorted name array is "CycleMode", which is field 1.
        output.WriteUInt32(1, field_names[1], CycleMode);
      }
      if (hasCap) {
        // Written as the one-byte tag 21 followed by 4 fixed bytes.
        output.WriteFloat(2, field_names[0], Cap);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed.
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
    /// Example: CycleMode = 3 costs 2 bytes (tag 8 plus one varint byte), while CycleMode = 300
    /// would cost 3, since its varint needs two bytes. A set Cap always costs 5 (tag 21 plus 4
    /// bytes). So CycleMode = 3 with a set Cap and no unknown fields gives 7, and with neither
    /// field set the total is 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCycleMode) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, CycleMode);
      }
      if (hasCap) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, Cap);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload fills a new builder from the input and ends with BuildParsed, so
    /// the returned message is frozen.
    /// </summary>
    public static TProtoCycleCap ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoCycleCap ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoCycleCap ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoCycleCap ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoCycleCap ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoCycleCap ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoCycleCap ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoCycleCap ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Expects a varint length before the message bytes and reads only that many bytes.
    /// </summary>
    public static TProtoCycleCap ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoCycleCap ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// There is nothing to freeze, because the type has no repeated fields and only a builder
    /// holding an unshared copy changes its scalars.
    /// </summary>
    private TProtoCycleCap MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoCycleCap prototype) {
      return new Builder(prototype);
    }

    private TProtoCycleCap() { }
    /// <summary>
    /// Reading StepInfo.Descriptor forces StepInfo's type initialization, so the descriptor tables
    /// this class reads are ready.
    /// </summary>
    static TProtoCycleCap() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoCycleCap, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Shares the default instance until something is set.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoCycleCap cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be seen by others: the default instance, a prototype, or a message
      /// already returned by BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoCycleCap result;

      /// <summary>
      /// Before the first change, replaces a shared result with a private copy made by MergeFrom.
      /// The flag is cleared first because MergeFrom calls back into this method, and a still-set
      /// flag would make it copy again endlessly.
      /// </summary>
      private TProtoCycleCap PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoCycleCap original = result;
          result = new TProtoCycleCap();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Goes through PrepareBuilder because the base class may change the instance it gets.
      /// </summary>
      protected override TProtoCycleCap MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the default rather than resetting fields, since resetting in place would
      /// alter a message already built.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A frozen result is shared by both builders. An unfrozen one is copied, so later edits on
      /// one builder don't show in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoCycleCap.Descriptor; }
      }

      public override TProtoCycleCap DefaultInstanceForType {
        get { return TProtoCycleCap.DefaultInstance; }
      }

      /// <summary>
      /// Marks result as shared before returning it, so the next setter call copies instead of
      /// changing the returned message.
      /// </summary>
      public override TProtoCycleCap BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoCycleCap) {
          return MergeFrom((TProtoCycleCap) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only set fields are taken: a set CycleMode or Cap in other replaces this builder's value,
      /// while unset ones leave it as it is. Unknown fields are merged in as well.
      /// </summary>
      public override Builder MergeFrom(TProtoCycleCap other) {
        if (other == TProtoCycleCap.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCycleMode) {
          CycleMode = other.CycleMode;
        }
        if (other.HasCap) {
          Cap = other.Cap;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops over tags until the input ends or an end-group tag appears. A tag of 0 with a field
      /// name is mapped through the sorted arrays; for example, "Cap" is found at index 0 and
      /// becomes tag 21. Unrecognised tags and names are collected into unknown fields, which start
      /// from the existing ones and are stored when the loop exits.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoCycleCapFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoCycleCapFieldTags[field_ordinal];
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
              // Tag 0 without a field name cannot be a field, so the input is rejected with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it was read as a group, and collected
              // unknown fields are stored before returning.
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
              // The presence flag takes the return value of ReadUInt32.
              result.hasCycleMode = input.ReadUInt32(ref result.cycleMode_);
              break;
            }
            case 21: {
              // Reads 4 bytes as a float, and the bool result sets hasCap.
              result.hasCap = input.ReadFloat(ref result.cap_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasCycleMode {
        get { return result.hasCycleMode; }
      }
      [global::System.CLSCompliant(false)]
      public uint CycleMode {
        get { return result.CycleMode; }
        set { SetCycleMode(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCycleMode(uint value) {
        PrepareBuilder();
        result.hasCycleMode = true;
        result.cycleMode_ = value;
        return this;
      }
      /// <summary>
      /// Clears presence and resets the value, so CycleMode then reads 0 and is left out of the
      /// output.
      /// </summary>
      public Builder ClearCycleMode() {
        PrepareBuilder();
        result.hasCycleMode = false;
        result.cycleMode_ = 0;
        return this;
      }

      public bool HasCap {
        get { return result.hasCap; }
      }
      public float Cap {
        get { return result.Cap; }
        set { SetCap(value); }
      }
      /// <summary>
      /// Any float, including negative values or NaN, is stored as given with no range check.
      /// </summary>
      public Builder SetCap(float value) {
        PrepareBuilder();
        result.hasCap = true;
        result.cap_ = value;
        return this;
      }
      /// <summary>
      /// After this, Cap reads 0F and is left out of serialization.
      /// </summary>
      public Builder ClearCap() {
        PrepareBuilder();
        result.hasCap = false;
        result.cap_ = 0F;
        return this;
      }

    }
  }

}

#endregion Designer generated code
