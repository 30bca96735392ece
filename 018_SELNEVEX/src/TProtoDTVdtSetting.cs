// Written in the style of the protobuf-csharp-port classes beside it (message TProtoDTVdtSetting of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoDTVdtSetting : pb::GeneratedMessage<TProtoDTVdtSetting, TProtoDTVdtSetting.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message that every new builder starts from and that Clear returns to. MergeFrom
    /// compares against it by reference and returns early, since it has no fields set.
    /// </summary>
    private static readonly TProtoDTVdtSetting defaultInstance = new TProtoDTVdtSetting().MakeReadOnly();
    /// <summary>
    /// Names must stay in ordinal order because MergeFrom looks them up with Array.BinarySearch.
    /// "TheDV" sorts before "Timedt" because 'h' precedes 'i'. The name at index k pairs with the
    /// tag at index k in the array below.
    /// </summary>
    private static readonly string[] _tProtoDTVdtSettingFieldNames = new string[] { "TheDV", "Timedt" };
    /// <summary>
    /// A wire tag is the field number shifted left three bits plus the wire type. Field 1 as a
    /// fixed 32-bit float gives (1&lt;&lt;3)|5 = 13, and field 2 as a varint gives (2&lt;&lt;3)|0 =
    /// 16.
    /// </summary>
    private static readonly uint[] _tProtoDTVdtSettingFieldTags = new uint[] { 13, 16 };
    public static TProtoDTVdtSetting DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoDTVdtSetting DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoDTVdtSetting ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor and accessor table are held by StepInfo. The static constructor below reads
    /// StepInfo.Descriptor so that class is initialized before these are used.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoDTVdtSetting__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoDTVdtSetting, TProtoDTVdtSetting.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoDTVdtSetting__FieldAccessorTable; }
    }

    public const int TheDVFieldNumber = 1;
    /// <summary>
    /// The presence flag is kept apart from the value so that an explicit 0 and an unset field can
    /// be told apart. WriteTo and CalcSerializedSize emit the field only when the flag is true.
    /// </summary>
    private bool hasTheDV;
    private float theDV_;
    public bool HasTheDV {
      get { return hasTheDV; }
    }
    public float TheDV {
      get { return theDV_; }
    }

    public const int TimedtFieldNumber = 2;
    private bool hasTimedt;
    private uint timedt_;
    public bool HasTimedt {
      get { return hasTimedt; }
    }
    /// <summary>
    /// CLSCompliant(false) is required because uint is not a CLS type.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint Timedt {
      get { return timedt_; }
    }

    /// <summary>
    /// No field is required, so every instance counts as initialized, and Builder.IsInitialized is
    /// likewise always true.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order, each only when its presence flag is set, followed
    /// by any unknown fields kept from parsing. The size pass runs first and fills
    /// memoizedSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoDTVdtSettingFieldNames;
      if (hasTheDV) {
        output.WriteFloat(1, field_names[0], TheDV);
      }
      if (hasTimedt) {
        output.WriteUInt32(2, field_names[1], Timedt);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet; a real size is zero or more.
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
    /// Adds the encoded size of each present field plus the unknown fields, then caches the total.
    /// Example: TheDV set and Timedt = 300 gives 5 (one tag byte plus four float bytes) plus 3 (one
    /// tag byte plus a two-byte varint), so 8 bytes before unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasTheDV) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, TheDV);
      }
      if (hasTimedt) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, Timedt);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload makes a fresh builder, merges the whole input into it and finishes
    /// with BuildParsed. The cast is to the type CreateBuilder already returns.
    /// </summary>
    public static TProtoDTVdtSetting ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoDTVdtSetting ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoDTVdtSetting ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoDTVdtSetting ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoDTVdtSetting ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoDTVdtSetting ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoDTVdtSetting ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoDTVdtSetting ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited form reads a varint length prefix, then only that many bytes, so several
    /// messages can sit one after another on one stream.
    /// </summary>
    public static TProtoDTVdtSetting ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoDTVdtSetting ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance. Read-only status is tracked by the builder's resultIsReadOnly
    /// flag, not by this call.
    /// </summary>
    private TProtoDTVdtSetting MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoDTVdtSetting prototype) {
      return new Builder(prototype);
    }

    private TProtoDTVdtSetting() { }
    /// <summary>
    /// Reading StepInfo.Descriptor forces StepInfo's static initialization; the comparison result
    /// itself is discarded.
    /// </summary>
    static TProtoDTVdtSetting() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoDTVdtSetting, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// A new builder shares DefaultInstance and marks it read-only, so nothing is allocated until
      /// the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the given message instead of copying it. PrepareBuilder copies it on the first
      /// write, so the prototype itself is not changed through this builder.
      /// </summary>
      internal Builder(TProtoDTVdtSetting cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may also be held elsewhere: the default instance, a prototype, or a
      /// message already returned by BuildPartial. Every write must pass through PrepareBuilder
      /// first.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoDTVdtSetting result;

      /// <summary>
      /// Copy-on-write: replaces a shared result with a fresh instance and merges the old fields
      /// into it. Later writes then touch only this builder's own copy. Each setter and merge calls
      /// this before writing.
      /// </summary>
      private TProtoDTVdtSetting PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoDTVdtSetting original = result;
          result = new TProtoDTVdtSetting();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoDTVdtSetting MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default instead of zeroing fields, so clearing allocates
      /// nothing.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can safely be shared by both builders. A writable one is copied through
      /// MergeFrom so the two builders never write into the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoDTVdtSetting.Descriptor; }
      }

      public override TProtoDTVdtSetting DefaultInstanceForType {
        get { return TProtoDTVdtSetting.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only and returns it. A later change on this builder copies it first,
      /// so the returned message keeps its values.
      /// </summary>
      public override TProtoDTVdtSetting BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go to the base class merge; this type takes the field-by-field
      /// path below.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoDTVdtSetting) {
          return MergeFrom((TProtoDTVdtSetting) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields set on the other message overwrite values here; unset ones leave existing
      /// values alone. Unknown fields are combined rather than replaced.
      /// </summary>
      public override Builder MergeFrom(TProtoDTVdtSetting other) {
        if (other == TProtoDTVdtSetting.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasTheDV) {
          TheDV = other.TheDV;
        }
        if (other.HasTimedt) {
          Timedt = other.Timedt;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Unknown fields are collected
      /// in a builder created on first need and seeded from the current unknown fields, so earlier
      /// ones survive; it is stored back before returning. A field that appears twice keeps its
      /// last value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name is produced by a reader that identifies fields by
          // name. The name is mapped to its numeric tag through the paired arrays; a name not
          // found is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoDTVdtSettingFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoDTVdtSettingFieldTags[field_ordinal];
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
              // Tag 0 without a name is never a valid field, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group inside an outer message.
              // Parsing returns so the outer parser can continue.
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
              // ReadFloat writes straight into the result's field. Its return value, whether a
              // value was read, becomes the presence flag.
              result.hasTheDV = input.ReadFloat(ref result.theDV_);
              break;
            }
            case 16: {
              result.hasTimedt = input.ReadUInt32(ref result.timedt_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasTheDV {
        get { return result.hasTheDV; }
      }
      public float TheDV {
        get { return result.TheDV; }
        set { SetTheDV(value); }
      }
      /// <summary>
      /// PrepareBuilder runs before the write so a shared or already built message is never
      /// altered.
      /// </summary>
      public Builder SetTheDV(float value) {
        PrepareBuilder();
        result.hasTheDV = true;
        result.theDV_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to 0 as well as the flag, so the getter returns the same 0 as for a field
      /// never set. Only HasTheDV tells the two apart.
      /// </summary>
      public Builder ClearTheDV() {
        PrepareBuilder();
        result.hasTheDV = false;
        result.theDV_ = 0F;
        return this;
      }

      public bool HasTimedt {
        get { return result.hasTimedt; }
      }
      [global::System.CLSCompliant(false)]
      public uint Timedt {
        get { return result.Timedt; }
        set { SetTimedt(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTimedt(uint value) {
        PrepareBuilder();
        result.hasTimedt = true;
        result.timedt_ = value;
        return this;
      }
      public Builder ClearTimedt() {
        PrepareBuilder();
        result.hasTimedt = false;
        result.timedt_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
