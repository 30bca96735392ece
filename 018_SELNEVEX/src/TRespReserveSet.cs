// Written in the style of the protobuf-csharp-port classes beside it (message TRespReserveSet of ChlCtrl.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespReserveSet : pb::GeneratedMessage<TRespReserveSet, TRespReserveSet.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared instance with no field set. Every new Builder starts from it and copies it only on
    /// the first change, so it is never modified.
    /// </summary>
    private static readonly TRespReserveSet defaultInstance = new TRespReserveSet().MakeReadOnly();
    /// <summary>
    /// This array runs parallel to _tRespReserveSetFieldTags: the name at index i maps to the tag
    /// at index i. The names must stay in ordinal order, because the parser looks them up with
    /// Array.BinarySearch.
    /// </summary>
    private static readonly string[] _tRespReserveSetFieldNames = new string[] { "Operation" };
    /// <summary>
    /// Tag 8 is field number 1 with the varint wire type: (1 &lt;&lt; 3) | 0.
    /// </summary>
    private static readonly uint[] _tRespReserveSetFieldTags = new uint[] { 8 };
    public static TRespReserveSet DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespReserveSet DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespReserveSet ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.ChlCtrl.internal__static_SELNEVEX_TRespReserveSet__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespReserveSet, TRespReserveSet.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.ChlCtrl.internal__static_SELNEVEX_TRespReserveSet__FieldAccessorTable; }
    }

    public const int OperationFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from operation_, so an explicit 0 is still written while an unset
    /// field is not.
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

    /// <summary>
    /// Returns true without checking anything, and the Builder's IsInitialized forwards here.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// CalcSerializedSize is called first only to fill memoizedSerializedSize, and its return value
    /// is dropped. Operation goes out under field 1 only when hasOperation is set. Unknown fields
    /// read earlier are then written back after it.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tRespReserveSetFieldNames;
      if (hasOperation) {
        output.WriteUInt32(1, field_names[0], Operation);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size has not been worked out yet. Once set, the same value is
    /// returned on every later call.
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
    /// The size is one tag byte plus the varint of Operation when present, plus the unknown fields.
    /// For example, Operation 300 gives 1 + 2 = 3 bytes. Operation 0 with hasOperation set still
    /// gives 1 + 1 = 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasOperation) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Operation);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload fills a fresh Builder through MergeFrom and finishes with
    /// BuildParsed.
    /// </summary>
    public static TRespReserveSet ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespReserveSet ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespReserveSet ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespReserveSet ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespReserveSet ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespReserveSet ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespReserveSet ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespReserveSet ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Same as ParseFrom, but reads through MergeDelimitedFrom, which expects a length prefix
    /// before the message.
    /// </summary>
    public static TRespReserveSet ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TRespReserveSet ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// There is nothing to freeze, since the only field is a scalar. BuildPartial still calls this
    /// when it hands out the result.
    /// </summary>
    private TRespReserveSet MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TRespReserveSet prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// The constructor is private, so instances come only from the static default or from a
    /// Builder.
    /// </summary>
    private TRespReserveSet() { }
    static TRespReserveSet() {
      // Reading ChlCtrl.Descriptor forces that class's static initialization before this type's
      // members are used. The comparison result is discarded.
      object.ReferenceEquals(global::SELNEVEX.ChlCtrl.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespReserveSet, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Shares the default instance and marks it read-only, so nothing is copied until the first
        // change.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TRespReserveSet cloneFrom) {
        // Shares cloneFrom the same way. ToBuilder goes through here, so the source message is
        // never altered by the builder.
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TRespReserveSet result;

      /// <summary>
      /// Copy-on-write step run before every change: while result is shared, it is replaced by a
      /// new instance and the old contents are merged in. resultIsReadOnly is cleared before
      /// MergeFrom(original) because MergeFrom calls PrepareBuilder again and would otherwise loop.
      /// </summary>
      private TRespReserveSet PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespReserveSet original = result;
          result = new TRespReserveSet();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespReserveSet MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops whatever was built and points back at the shared default, so no copy is made here.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the copy. A mutable one is merged into a new Builder
      /// so the two builders never share a changeable instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TRespReserveSet.Descriptor; }
      }

      public override TRespReserveSet DefaultInstanceForType {
        get { return TRespReserveSet.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only and hands it out. Any later change on this builder copies first, so
      /// the returned message stays as it was.
      /// </summary>
      public override TRespReserveSet BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespReserveSet) {
          return MergeFrom((TRespReserveSet) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TRespReserveSet other) {
        // This is a reference test against the default. Merging it is a no-op, which also means
        // PrepareBuilder on a fresh builder copies nothing.
        if (other == TRespReserveSet.DefaultInstance) return this;
        PrepareBuilder();
        // Operation is overwritten only when other has it set. For example, a builder holding 5
        // merged with an unset other keeps 5, but merged with other holding 0 it ends with 0.
        if (other.HasOperation) {
          Operation = other.Operation;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag returns false. A field reported by name with tag 0 is mapped to
      /// its numeric tag through the sorted name table. Unmatched names and unexpected tags go into
      /// unknownFields, which is created lazily from the current UnknownFields so earlier ones
      /// survive.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespReserveSetFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespReserveSetFieldTags[field_ordinal];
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
              // A numeric tag of 0 is rejected outright.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group, so the gathered
              // unknown fields are stored before the early return.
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
              // hasOperation takes the read's return value, so presence follows what ReadUInt32
              // reports.
              result.hasOperation = input.ReadUInt32(ref result.operation_);
              break;
            }
          }
        }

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
        set { SetOperation(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetOperation(uint value) {
        PrepareBuilder();
        result.hasOperation = true;
        result.operation_ = value;
        return this;
      }
      /// <summary>
      /// Clears presence and resets the value to 0, so WriteTo leaves the field out.
      /// </summary>
      public Builder ClearOperation() {
        PrepareBuilder();
        result.hasOperation = false;
        result.operation_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
