// Written in the style of the protobuf-csharp-port classes beside it (message TProtoVWResetOne of ChlCtrl.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoVWResetOne : pb::GeneratedMessage<TProtoVWResetOne, TProtoVWResetOne.Builder>, global::SELNEVEX.ProtoInterface {
    private static readonly TProtoVWResetOne defaultInstance = new TProtoVWResetOne().MakeReadOnly();
    /// <summary>
    /// Field names are kept in ordinal sort order because the stream parser looks names up with
    /// Array.BinarySearch. A name added out of order would make those lookups miss.
    /// </summary>
    private static readonly string[] _tProtoVWResetOneFieldNames = new string[] { "ChNo", "State" };
    /// <summary>
    /// Wire tags match the names array by index. Each tag is the field number shifted left three
    /// bits plus varint wire type 0, so ChNo (field 1) is 8 and State (field 2) is 16.
    /// </summary>
    private static readonly uint[] _tProtoVWResetOneFieldTags = new uint[] { 8, 16 };
    public static TProtoVWResetOne DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoVWResetOne DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoVWResetOne ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.ChlCtrl.internal__static_SELNEVEX_TProtoVWResetOne__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoVWResetOne, TProtoVWResetOne.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.ChlCtrl.internal__static_SELNEVEX_TProtoVWResetOne__FieldAccessorTable; }
    }

    public const int ChNoFieldNumber = 1;
    /// <summary>
    /// Presence is stored apart from the value. A ChNo explicitly set to 0 is still written, while
    /// an unset one is skipped.
    /// </summary>
    private bool hasChNo;
    private uint chNo_;
    public bool HasChNo {
      get { return hasChNo; }
    }
    [global::System.CLSCompliant(false)]
    public uint ChNo {
      get { return chNo_; }
    }

    public const int StateFieldNumber = 2;
    private bool hasState;
    private uint state_;
    public bool HasState {
      get { return hasState; }
    }
    [global::System.CLSCompliant(false)]
    public uint State {
      get { return state_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // The size is computed here only to fill memoizedSerializedSize before writing. The returned
      // value is discarded.
      CalcSerializedSize();
      string[] field_names = _tProtoVWResetOneFieldNames;
      // Fields are written in field-number order and only when present, so an empty message writes
      // just its unknown fields.
      if (hasChNo) {
        output.WriteUInt32(1, field_names[0], ChNo);
      }
      if (hasState) {
        output.WriteUInt32(2, field_names[1], State);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet, since a real size is never negative. Nothing in
    /// this class resets the cache, so a cached size stays correct only while the fields do not
    /// change.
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

      size = 0;
      if (hasChNo) {
        // Each present uint32 costs a one-byte tag plus a 1 to 5 byte varint. For example, ChNo =
        // 300 takes 1 + 2 = 3 bytes.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ChNo);
      }
      if (hasState) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, State);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload takes the same path: a fresh builder merges the input, then
    /// BuildParsed returns the finished message. ParseDelimitedFrom first reads a length prefix, so
    /// several messages can follow each other in one stream.
    /// </summary>
    public static TProtoVWResetOne ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoVWResetOne ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoVWResetOne ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoVWResetOne ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoVWResetOne ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoVWResetOne ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoVWResetOne ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoVWResetOne ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoVWResetOne ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoVWResetOne ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged. Whether a message may be written to is tracked only by
    /// the builder's resultIsReadOnly flag.
    /// </summary>
    private TProtoVWResetOne MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoVWResetOne prototype) {
      return new Builder(prototype);
    }

    private TProtoVWResetOne() { }
    /// <summary>
    /// Reading ChlCtrl.Descriptor triggers that class's static initialisation. That way the
    /// descriptor and accessor table returned above exist before first use.
    /// </summary>
    static TProtoVWResetOne() {
      object.ReferenceEquals(global::SELNEVEX.ChlCtrl.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoVWResetOne, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoVWResetOne cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When true, result may be shared with others (the default instance, a prototype, or an
      /// already built message) and must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoVWResetOne result;

      /// <summary>
      /// Every mutator calls this copy-on-write step first. A shared result is swapped for a new
      /// private instance filled by MergeFrom, so messages already handed out never change.
      /// </summary>
      private TProtoVWResetOne PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoVWResetOne original = result;
          result = new TProtoVWResetOne();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        // Always true here, because IsInitialized on the message has no required fields to check.
        get { return result.IsInitialized; }
      }

      protected override TProtoVWResetOne MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared again by the clone. A private one is copied so two
      /// builders never write into the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoVWResetOne.Descriptor; }
      }

      public override TProtoVWResetOne DefaultInstanceForType {
        get { return TProtoVWResetOne.DefaultInstance; }
      }

      /// <summary>
      /// Returns result and marks it shared, so the next setter on this builder copies it instead
      /// of altering the message just returned.
      /// </summary>
      public override TProtoVWResetOne BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // Messages of any other type go to the base class's generic, descriptor-driven merge.
        if (other is TProtoVWResetOne) {
          return MergeFrom((TProtoVWResetOne) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoVWResetOne other) {
        // Merging the empty default would change nothing, so the reference check returns early and
        // skips PrepareBuilder's copy.
        if (other == TProtoVWResetOne.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields present in other overwrite this builder. For example, merging {State=3} into
        // {ChNo=1, State=0} gives {ChNo=1, State=3}.
        if (other.HasChNo) {
          ChNo = other.ChNo;
        }
        if (other.HasState) {
          State = other.State;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // This builder is created only when the first unrecognised field appears, seeded with the
        // unknown fields already held. Input with no unknown fields allocates nothing.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag returns false at the end of input, which ends the loop normally.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from a name-keyed reader. The name is mapped to its
          // numeric tag, or stored as an unknown field if it is not listed.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoVWResetOneFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoVWResetOneFieldTags[field_ordinal];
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
              // A zero tag with no name can never be a valid field, so parsing stops with an
              // error.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group. Parsing stops here and
              // the rest of the input is left to the caller.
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
              // ReadUInt32 stores into the field, and its return value becomes the presence flag.
              // A repeated tag overwrites the earlier value.
              result.hasChNo = input.ReadUInt32(ref result.chNo_);
              break;
            }
            case 16: {
              result.hasState = input.ReadUInt32(ref result.state_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasChNo {
        get { return result.hasChNo; }
      }
      [global::System.CLSCompliant(false)]
      public uint ChNo {
        get { return result.ChNo; }
        // The setter goes through SetChNo so the copy-on-write step runs before the write.
        set { SetChNo(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChNo(uint value) {
        PrepareBuilder();
        result.hasChNo = true;
        result.chNo_ = value;
        return this;
      }
      public Builder ClearChNo() {
        PrepareBuilder();
        result.hasChNo = false;
        // Clearing resets both the flag and the value, so a cleared field reads 0 and is not
        // serialized.
        result.chNo_ = 0;
        return this;
      }

      public bool HasState {
        get { return result.hasState; }
      }
      [global::System.CLSCompliant(false)]
      public uint State {
        get { return result.State; }
        set { SetState(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetState(uint value) {
        PrepareBuilder();
        result.hasState = true;
        result.state_ = value;
        return this;
      }
      public Builder ClearState() {
        PrepareBuilder();
        result.hasState = false;
        result.state_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
