// Written in the style of the protobuf-csharp-port classes beside it (message TPacketParallel of ChlCtrl.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketParallel : pb::GeneratedMessage<TPacketParallel, TPacketParallel.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message that DefaultInstance, parsing and each new Builder start from; it is
    /// not mutated, because Builder copies it in PrepareBuilder before any change.
    /// </summary>
    private static readonly TPacketParallel defaultInstance = new TPacketParallel().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal order so the parse loop can BinarySearch them, and each index
    /// pairs with the tag at the same index in _tPacketParallelFieldTags, so both arrays must be
    /// reordered together.
    /// </summary>
    private static readonly string[] _tPacketParallelFieldNames = new string[] { "Operation", "Parallel" };
    /// <summary>
    /// A tag is the field number shifted left by three plus the wire type: Operation is
    /// 1&lt;&lt;3|0 = 8 (varint) and Parallel is 2&lt;&lt;3|2 = 18 (length-delimited).
    /// </summary>
    private static readonly uint[] _tPacketParallelFieldTags = new uint[] { 8, 18 };
    public static TPacketParallel DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketParallel DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketParallel ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.ChlCtrl.internal__static_SELNEVEX_TPacketParallel__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketParallel, TPacketParallel.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.ChlCtrl.internal__static_SELNEVEX_TPacketParallel__FieldAccessorTable; }
    }

    public const int OperationFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value, so an explicitly set Operation of 0 is still
    /// written, while an unset one is skipped by WriteTo.
    /// </summary>
    private bool hasOperation;
    private uint operation_;
    public bool HasOperation {
      get { return hasOperation; }
    }
    [global::System.CLSCompliant(false)]
    public uint Operation {
      get { return operation_; }
    }

    public const int ParallelFieldNumber = 2;
    private bool hasParallel;
    private global::SELNEVEX.TParallelMap parallel_;
    public bool HasParallel {
      get { return hasParallel; }
    }
    public global::SELNEVEX.TParallelMap Parallel {
      // When the field is unset or was cleared to null, readers get TParallelMap.DefaultInstance
      // instead of null.
      get { return parallel_ ?? global::SELNEVEX.TParallelMap.DefaultInstance; }
    }

    public override bool IsInitialized {
      get {
        // No field is checked here, so this message reports itself complete in every state.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before anything is written; the instance is not changed after
      // the builder hands it out, so the cached figure stays valid.
      CalcSerializedSize();
      string[] field_names = _tPacketParallelFieldNames;
      if (hasOperation) {
        // field_names[0] is "Operation" because indices follow the sorted name array, not field
        // numbers.
        output.WriteUInt32(1, field_names[0], Operation);
      }
      if (hasParallel) {
        output.WriteMessage(2, field_names[1], Parallel);
      }
      // Unknown fields kept from parsing are written after the known ones, so a parse-and-write
      // round trip keeps fields this type does not declare.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not computed yet; a real size is zero or more.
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
    /// Adds the tag-plus-value size of each present field and the unknown fields, then caches the
    /// sum; a message with nothing set and no unknown fields gives 0, and Operation = 300 alone
    /// gives one tag byte plus a two-byte varint, 3 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasOperation) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Operation);
      }
      if (hasParallel) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Parallel);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TPacketParallel ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload merges the input into a fresh builder, and BuildParsed turns that
      // builder's state into the finished message.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketParallel ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketParallel ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketParallel ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketParallel ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketParallel ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketParallel ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketParallel ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited forms read a length prefix before the message, so several messages can follow
    /// one another on one stream.
    /// </summary>
    public static TPacketParallel ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TPacketParallel ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// There are no collection fields to freeze, so this only returns the same instance for
    /// chaining.
    /// </summary>
    private TPacketParallel MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketParallel prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from the builder, from parsing or from defaultInstance.
    /// </summary>
    private TPacketParallel() { }
    static TPacketParallel() {
      // The comparison result is discarded; reading ChlCtrl.Descriptor forces that class's static
      // setup, so the descriptor and accessor table used above exist before first use.
      object.ReferenceEquals(global::SELNEVEX.ChlCtrl.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketParallel, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out sharing DefaultInstance read-only; the first mutation triggers the copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom without copying it; PrepareBuilder copies only when a setter or merge
      /// actually runs.
      /// </summary>
      internal Builder(TPacketParallel cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with DefaultInstance or with a message already handed out;
      /// every mutator calls PrepareBuilder first because of this.
      /// </summary>
      private bool resultIsReadOnly;
      private TPacketParallel result;

      /// <summary>
      /// Copy-on-write: a shared read-only result is swapped for a new instance and the old
      /// contents are merged into it. resultIsReadOnly is cleared before MergeFrom because
      /// MergeFrom calls PrepareBuilder again and would otherwise recurse without end.
      /// </summary>
      private TPacketParallel PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketParallel original = result;
          result = new TPacketParallel();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketParallel MessageBeingBuilt {
        // Reading this also triggers the copy, so changes made through it never reach a shared
        // instance.
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Drops every change by pointing back at the shared default; nothing is copied until the
        // next mutation.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared by both builders, but a mutable one is copied, or the
        // two builders would write into one instance.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TPacketParallel.Descriptor; }
      }

      public override TPacketParallel DefaultInstanceForType {
        get { return TPacketParallel.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only before returning it, so a later setter on this builder copies
      /// instead of changing the returned message; two calls in a row return the same instance.
      /// </summary>
      public override TPacketParallel BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketParallel) {
          return MergeFrom((TPacketParallel) other);
        } else {
          // Messages of any other type go to the base class merge.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketParallel other) {
        // Merging the shared empty default changes nothing, so the copy in PrepareBuilder is
        // skipped as well.
        if (other == TPacketParallel.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasOperation) {
          // Scalars overwrite: when both sides have Operation, the value from other wins.
          Operation = other.Operation;
        }
        if (other.HasParallel) {
          // The sub-message is merged field by field into any existing value rather than replaced.
          MergeParallel(other.Parallel);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag returns false at the end of input; inputs that carry field names report tag 0
        // with a name, and the tag is then looked up by name.
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketParallelFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketParallelFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // A name missing from the table is kept as an unknown field instead of failing the
              // parse.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag with no name is not a valid field, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group, leaving the
              // rest of the stream to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Created only when first needed and seeded with the existing unknown fields, so
              // earlier ones are not lost.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              result.hasOperation = input.ReadUInt32(ref result.operation_);
              break;
            }
            case 18: {
              global::SELNEVEX.TParallelMap.Builder subBuilder = global::SELNEVEX.TParallelMap.CreateBuilder();
              // When the field was already seen, the new occurrence is merged into the earlier
              // value, so a repeated Parallel accumulates instead of replacing.
              if (result.hasParallel) {
                subBuilder.MergeFrom(Parallel);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Goes through SetParallel, which also sets hasParallel.
              Parallel = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Unknown fields collected during the loop are stored when input ends normally.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasOperation {
        get { return result.hasOperation; }
      }
      [global::System.CLSCompliant(false)]
      public uint Operation {
        get { return result.Operation; }
        // Routed through SetOperation so the copy-on-write check in PrepareBuilder runs.
        set { SetOperation(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetOperation(uint value) {
        PrepareBuilder();
        result.hasOperation = true;
        result.operation_ = value;
        return this;
      }
      public Builder ClearOperation() {
        PrepareBuilder();
        result.hasOperation = false;
        // The value is reset to 0 as well as the flag, so Operation reads 0 after clearing.
        result.operation_ = 0;
        return this;
      }

      public bool HasParallel {
       get { return result.hasParallel; }
      }
      public global::SELNEVEX.TParallelMap Parallel {
        get { return result.Parallel; }
        set { SetParallel(value); }
      }
      public Builder SetParallel(global::SELNEVEX.TParallelMap value) {
        // null is rejected here; ClearParallel is the way to unset the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasParallel = true;
        result.parallel_ = value;
        return this;
      }
      public Builder SetParallel(global::SELNEVEX.TParallelMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasParallel = true;
        // Stores the message built from builderForValue, not the builder itself.
        result.parallel_ = builderForValue.Build();
        return this;
      }
      public Builder MergeParallel(global::SELNEVEX.TParallelMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Merges into an existing non-default value; when the field is unset or holds the default,
        // value is stored as is with no merge.
        if (result.hasParallel &&
            result.parallel_ != global::SELNEVEX.TParallelMap.DefaultInstance) {
            result.parallel_ = global::SELNEVEX.TParallelMap.CreateBuilder(result.parallel_).MergeFrom(value).BuildPartial();
        } else {
          result.parallel_ = value;
        }
        result.hasParallel = true;
        return this;
      }
      public Builder ClearParallel() {
        PrepareBuilder();
        result.hasParallel = false;
        // null makes the Parallel getter fall back to TParallelMap.DefaultInstance.
        result.parallel_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
