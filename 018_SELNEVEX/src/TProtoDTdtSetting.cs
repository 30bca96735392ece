// Written in the style of the protobuf-csharp-port classes beside it (message TProtoDTdtSetting of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoDTdtSetting : pb::GeneratedMessage<TProtoDTdtSetting, TProtoDTdtSetting.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Empty shared instance that builders start from and that Clear goes back to. MergeFrom checks
    /// for it by reference and returns immediately, because it carries no fields.
    /// </summary>
    private static readonly TProtoDTdtSetting defaultInstance = new TProtoDTdtSetting().MakeReadOnly();
    /// <summary>
    /// Must stay sorted by ordinal comparison for the Array.BinarySearch in MergeFrom. "TheDT"
    /// precedes "Timedt" because 'h' &lt; 'i'. Each index lines up with the same index in the tag
    /// array.
    /// </summary>
    private static readonly string[] _tProtoDTdtSettingFieldNames = new string[] { "TheDT", "Timedt" };
    /// <summary>
    /// 13 is field 1 with wire type 5, a fixed 32-bit float: (1&lt;&lt;3)|5. 16 is field 2 with
    /// wire type 0, a varint: (2&lt;&lt;3)|0.
    /// </summary>
    private static readonly uint[] _tProtoDTdtSettingFieldTags = new uint[] { 13, 16 };
    public static TProtoDTdtSetting DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoDTdtSetting DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoDTdtSetting ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor and accessor table belong to StepInfo, whose initialization the static
    /// constructor triggers before first use.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoDTdtSetting__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoDTdtSetting, TProtoDTdtSetting.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoDTdtSetting__FieldAccessorTable; }
    }

    public const int TheDTFieldNumber = 1;
    /// <summary>
    /// Tracks whether TheDT was set, independently of its value, so 0 can be sent explicitly.
    /// Serialization skips the field while this is false.
    /// </summary>
    private bool hasTheDT;
    private float theDT_;
    public bool HasTheDT {
      get { return hasTheDT; }
    }
    public float TheDT {
      get { return theDT_; }
    }

    public const int TimedtFieldNumber = 2;
    private bool hasTimedt;
    private uint timedt_;
    public bool HasTimedt {
      get { return hasTimedt; }
    }
    /// <summary>
    /// Marked not CLS-compliant because the property type is uint.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint Timedt {
      get { return timedt_; }
    }

    /// <summary>
    /// There are no required fields, so this is always true, and the builder's IsInitialized
    /// reports the same.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// The size is computed and cached before writing. Then each present field is written in
    /// field-number order, and unknown fields from parsing are appended.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoDTdtSettingFieldNames;
      if (hasTheDT) {
        output.WriteFloat(1, field_names[0], TheDT);
      }
      if (hasTimedt) {
        output.WriteUInt32(2, field_names[1], Timedt);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// The sentinel -1 stands for "not computed"; any computed size is at least 0.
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
    /// Returns the cached size when there is one. Otherwise it totals the present fields and
    /// unknown fields and stores the result. Example: TheDT set plus Timedt = 5 gives 5 (tag plus
    /// four bytes) plus 2 (tag plus one-byte varint), so 7 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasTheDT) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, TheDT);
      }
      if (hasTimedt) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, Timedt);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload creates a fresh builder, merges all input and finishes with
    /// BuildParsed. The cast only restates the Builder type CreateBuilder returns.
    /// </summary>
    public static TProtoDTdtSetting ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoDTdtSetting ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoDTdtSetting ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoDTdtSetting ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoDTdtSetting ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoDTdtSetting ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoDTdtSetting ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoDTdtSetting ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Expects a varint length before the message and reads just that many bytes, which lets
    /// consecutive messages share one stream.
    /// </summary>
    public static TProtoDTdtSetting ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoDTdtSetting ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Hands back the same object. Read-only status lives in the builder's resultIsReadOnly flag.
    /// </summary>
    private TProtoDTdtSetting MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoDTdtSetting prototype) {
      return new Builder(prototype);
    }

    private TProtoDTdtSetting() { }
    /// <summary>
    /// Touching StepInfo.Descriptor runs StepInfo's static initialization; the ReferenceEquals
    /// result is not used.
    /// </summary>
    static TProtoDTdtSetting() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoDTdtSetting, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out sharing DefaultInstance as read-only, deferring any allocation until a field is
      /// written.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Holds the given message by reference; the first write copies it through PrepareBuilder, so
      /// the prototype keeps its values.
      /// </summary>
      internal Builder(TProtoDTdtSetting cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When true, result may be referenced elsewhere and must be copied before any write. It is
      /// set by the constructors, Clear and BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoDTdtSetting result;

      /// <summary>
      /// Copy-on-write step: if result is shared, a new instance takes its place and receives the
      /// old field values by merge. Setters and merges call this before changing result.
      /// </summary>
      private TProtoDTdtSetting PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoDTdtSetting original = result;
          result = new TProtoDTdtSetting();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoDTdtSetting MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Restores the shared default rather than resetting each field, so no object is created.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// When result is read-only both builders may share it. Otherwise the clone gets its own copy
      /// via MergeFrom so the builders stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoDTdtSetting.Descriptor; }
      }

      public override TProtoDTdtSetting DefaultInstanceForType {
        get { return TProtoDTdtSetting.DefaultInstance; }
      }

      /// <summary>
      /// Flags result as read-only before returning it, so later changes on this builder go to a
      /// copy and not to the returned message.
      /// </summary>
      public override TProtoDTdtSetting BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Only TProtoDTdtSetting takes the direct path; any other message type is handed to the base
      /// class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoDTdtSetting) {
          return MergeFrom((TProtoDTdtSetting) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies across only the fields present on other, leaving the rest as they are, then merges
      /// unknown fields.
      /// </summary>
      public override Builder MergeFrom(TProtoDTdtSetting other) {
        if (other == TProtoDTdtSetting.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasTheDT) {
          TheDT = other.TheDT;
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
      /// Loops over tags until input is exhausted or an end-group tag ends the message.
      /// Unrecognized fields accumulate in a lazily created builder seeded from existing unknown
      /// fields, which is stored back on return. Repeated occurrences of a known field overwrite
      /// earlier values.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Readers that identify fields by name report tag 0 with a name. The name is translated
          // to its numeric tag via the paired arrays, and an unknown name is preserved as an
          // unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoDTdtSettingFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoDTdtSettingFieldTags[field_ordinal];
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
              // A bare tag 0 is invalid in the wire format and aborts parsing.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // End-group tag: this message was embedded as a group, so control returns to the
              // enclosing parser.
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
              // Reads directly into the result's field. The bool returned records whether TheDT is
              // now present.
              result.hasTheDT = input.ReadFloat(ref result.theDT_);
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

      public bool HasTheDT {
        get { return result.hasTheDT; }
      }
      public float TheDT {
        get { return result.TheDT; }
        set { SetTheDT(value); }
      }
      /// <summary>
      /// PrepareBuilder comes first so the write cannot reach a shared or already built instance.
      /// </summary>
      public Builder SetTheDT(float value) {
        PrepareBuilder();
        result.hasTheDT = true;
        result.theDT_ = value;
        return this;
      }
      /// <summary>
      /// Clears the flag and zeroes the value, making TheDT read 0 just as if it had never been
      /// set.
      /// </summary>
      public Builder ClearTheDT() {
        PrepareBuilder();
        result.hasTheDT = false;
        result.theDT_ = 0F;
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
