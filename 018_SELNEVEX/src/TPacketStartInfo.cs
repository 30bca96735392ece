// Written in the style of the protobuf-csharp-port classes beside it (message TPacketStartInfo of StartInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketStartInfo : pb::GeneratedMessage<TPacketStartInfo, TPacketStartInfo.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Carries a Guid byte string and a repeated list of TStartChlStep entries, and converts them
    /// to and from protocol buffer wire format through the Google.ProtocolBuffers runtime. Edits go
    /// only through the nested Builder, which shares a read-only message until its first change and
    /// then works on a private copy. ParseFrom runs input through a fresh Builder's MergeFrom loop
    /// and then BuildParsed, while WriteTo and SerializedSize cover the same fields in field-number
    /// order. The static defaultInstance, with its list frozen, is the empty starting point that
    /// every new Builder shares.
    /// </summary>
    private static readonly TPacketStartInfo defaultInstance = new TPacketStartInfo().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order because the parser finds names with Array.BinarySearch; the tag array
    /// below is parallel to it, so index 0 "ChAndStep" maps to 18 and index 1 "Guid" maps to 10.
    /// </summary>
    private static readonly string[] _tPacketStartInfoFieldNames = new string[] { "ChAndStep", "Guid" };
    /// <summary>
    /// Each tag is the field number shifted left three bits plus wire type 2 (length-delimited): (1
    /// &lt;&lt; 3) | 2 = 10 for Guid and (2 &lt;&lt; 3) | 2 = 18 for ChAndStep.
    /// </summary>
    private static readonly uint[] _tPacketStartInfoFieldTags = new uint[] { 18, 10 };
    public static TPacketStartInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketStartInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketStartInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TPacketStartInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketStartInfo, TPacketStartInfo.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TPacketStartInfo__FieldAccessorTable; }
    }

    public const int GuidFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value, so a Guid set to an empty byte string is still
    /// written, while an unset one is skipped.
    /// </summary>
    private bool hasGuid;
    private pb::ByteString guid_ = pb::ByteString.Empty;
    public bool HasGuid {
      get { return hasGuid; }
    }
    public pb::ByteString Guid {
      get { return guid_; }
    }

    public const int ChAndStepFieldNumber = 2;
    private pbc::PopsicleList<global::SELNEVEX.TStartChlStep> chAndStep_ = new pbc::PopsicleList<global::SELNEVEX.TStartChlStep>();
    public scg::IList<global::SELNEVEX.TStartChlStep> ChAndStepList {
      get { return chAndStep_; }
    }
    public int ChAndStepCount {
      get { return chAndStep_.Count; }
    }
    public global::SELNEVEX.TStartChlStep GetChAndStep(int index) {
      return chAndStep_[index];
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes Guid only when present, the list only when non-empty, and unknown fields last;
    /// field_names is indexed by sorted position, so "Guid" is index 1, not 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketStartInfoFieldNames;
      if (hasGuid) {
        output.WriteBytes(1, field_names[1], Guid);
      }
      if (chAndStep_.Count > 0) {
        output.WriteMessageArray(2, field_names[0], chAndStep_);
      }
      UnknownFields.WriteTo(output);
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// The result is cached in memoizedSerializedSize, where -1 means not yet computed. Example: a
    /// 16-byte Guid costs 1 tag byte + 1 length byte + 16 = 18, and each list element adds a tag
    /// byte, a length varint and its own size.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, Guid);
      }
      foreach (global::SELNEVEX.TStartChlStep element in ChAndStepList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TPacketStartInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketStartInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketStartInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketStartInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketStartInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketStartInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketStartInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketStartInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix and then only that many bytes, so several messages can follow
    /// each other on one stream.
    /// </summary>
    public static TPacketStartInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TPacketStartInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private TPacketStartInfo MakeReadOnly() {
      chAndStep_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketStartInfo prototype) {
      return new Builder(prototype);
    }

    private TPacketStartInfo() { }
    /// <summary>
    /// Reading StartInfo.Descriptor forces that class's static setup, so the descriptor and
    /// accessor table returned by Descriptor and InternalFieldAccessors exist before this type is
    /// used; the comparison result is ignored.
    /// </summary>
    static TPacketStartInfo() {
      object.ReferenceEquals(global::SELNEVEX.StartInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketStartInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom without copying it; the read-only flag makes the first edit copy it, so
      /// the prototype given to ToBuilder stays unchanged.
      /// </summary>
      internal Builder(TPacketStartInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TPacketStartInfo result;

      /// <summary>
      /// Copy-on-write step: a shared result is replaced by a new instance, and the old fields are
      /// copied in through MergeFrom. The flag must be cleared before that call, because MergeFrom
      /// calls PrepareBuilder again and would otherwise recurse without end. If the original is
      /// DefaultInstance, MergeFrom returns at once and the copy stays empty.
      /// </summary>
      private TPacketStartInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketStartInfo original = result;
          result = new TPacketStartInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketStartInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TPacketStartInfo.Descriptor; }
      }

      public override TPacketStartInfo DefaultInstanceForType {
        get { return TPacketStartInfo.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and shares the result; the next edit makes PrepareBuilder copy it, so a returned
      /// message never changes. A second call with no edits in between returns the same instance.
      /// </summary>
      public override TPacketStartInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketStartInfo) {
          return MergeFrom((TPacketStartInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// DefaultInstance is skipped by reference. Otherwise Guid is overwritten when other has one,
      /// other's list is appended (two entries plus three gives five), and unknown fields are
      /// merged.
      /// </summary>
      public override Builder MergeFrom(TPacketStartInfo other) {
        if (other == TPacketStartInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasGuid) {
          Guid = other.Guid;
        }
        if (other.chAndStep_.Count != 0) {
          result.chAndStep_.Add(other.chAndStep_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag closes this message. A zero tag with a
      /// name comes from input that identifies fields by name; the sorted name array turns the name
      /// into its tag, and an unknown name is stored as an unknown field.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketStartInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketStartInfoFieldTags[field_ordinal];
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
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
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
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
            case 18: {
              // Appends each parsed entry, so repeated occurrences of field 2 accumulate rather
              // than replace each other.
              input.ReadMessageArray(tag, field_name, result.chAndStep_, global::SELNEVEX.TStartChlStep.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasGuid {
        get { return result.hasGuid; }
      }
      public pb::ByteString Guid {
        get { return result.Guid; }
        set { SetGuid(value); }
      }
      public Builder SetGuid(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }
      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        result.guid_ = pb::ByteString.Empty;
        return this;
      }

      /// <summary>
      /// This getter copies through PrepareBuilder because callers can edit the returned list
      /// directly; ChAndStepCount and GetChAndStep below read result and copy nothing.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TStartChlStep> ChAndStepList {
        get { return PrepareBuilder().chAndStep_; }
      }
      public int ChAndStepCount {
        get { return result.ChAndStepCount; }
      }
      public global::SELNEVEX.TStartChlStep GetChAndStep(int index) {
        return result.GetChAndStep(index);
      }
      public Builder SetChAndStep(int index, global::SELNEVEX.TStartChlStep value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chAndStep_[index] = value;
        return this;
      }
      /// <summary>
      /// Stores the message built from builderForValue at the time of the call, not the builder
      /// itself.
      /// </summary>
      public Builder SetChAndStep(int index, global::SELNEVEX.TStartChlStep.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chAndStep_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddChAndStep(global::SELNEVEX.TStartChlStep value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chAndStep_.Add(value);
        return this;
      }
      public Builder AddChAndStep(global::SELNEVEX.TStartChlStep.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chAndStep_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeChAndStep(scg::IEnumerable<global::SELNEVEX.TStartChlStep> values) {
        PrepareBuilder();
        result.chAndStep_.Add(values);
        return this;
      }
      public Builder ClearChAndStep() {
        PrepareBuilder();
        result.chAndStep_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
