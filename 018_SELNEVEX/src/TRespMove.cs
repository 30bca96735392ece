// Written in the style of the protobuf-csharp-port classes beside it (message TRespMove of ChlCtrl.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespMove : pb::GeneratedMessage<TRespMove, TRespMove.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty instance. Every new Builder starts out pointing at it and allocates its own
    /// copy only when something changes. MergeFrom compares against it by reference to mean
    /// "nothing to merge".
    /// </summary>
    private static readonly TRespMove defaultInstance = new TRespMove().MakeReadOnly();
    /// <summary>
    /// Field names for input that reports fields by name; they are searched with an ordinal binary
    /// search. The list is empty here, so every named field read from such input is kept as an
    /// unknown field.
    /// </summary>
    private static readonly string[] _tRespMoveFieldNames = new string[] {  };
    /// <summary>
    /// Wire tags matching the name list index for index; empty for the same reason.
    /// </summary>
    private static readonly uint[] _tRespMoveFieldTags = new uint[] {  };
    public static TRespMove DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespMove DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespMove ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.ChlCtrl.internal__static_SELNEVEX_TRespMove__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespMove, TRespMove.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.ChlCtrl.internal__static_SELNEVEX_TRespMove__FieldAccessorTable; }
    }

    /// <summary>
    /// The message has no required fields, so any instance, including the default one, counts as
    /// complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fills the size cache first, then writes only the unknown fields, since no fields are
    /// declared. An instance with no unknown fields writes zero bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tRespMoveFieldNames;
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not computed yet". A real size is zero or more, so the marker cannot clash with
    /// one. The cache is never reset, which is correct only while a built instance is not changed
    /// afterwards.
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
    /// The size is just the serialized length of the unknown fields. For example, one unknown
    /// varint field 5 holding 1 costs 2 bytes: one tag byte and one value byte.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload takes the same path: make a fresh builder, merge the input into it,
    /// then finish with BuildParsed.
    /// </summary>
    public static TRespMove ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespMove ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespMove ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespMove ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespMove ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespMove ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespMove ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespMove ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix and then only that many bytes, so several messages can be read one
    /// after another from one stream.
    /// </summary>
    public static TRespMove ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TRespMove ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// There is nothing to freeze, since the message has no collection fields. Returning the same
    /// object lets BuildPartial hand out the builder's instance directly.
    /// </summary>
    private TRespMove MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TRespMove prototype) {
      return new Builder(prototype);
    }

    private TRespMove() { }
    /// <summary>
    /// Reading ChlCtrl.Descriptor runs that class's static initialization, so the descriptor and
    /// accessor table returned above exist before use. The comparison's result is thrown away.
    /// </summary>
    static TRespMove() {
      object.ReferenceEquals(global::SELNEVEX.ChlCtrl.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespMove, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Points at the shared default and marks it read-only, so the first change copies it instead
      /// of altering the shared object.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom rather than copying it. The read-only flag makes the first change copy
      /// it.
      /// </summary>
      internal Builder(TRespMove cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TRespMove result;

      /// <summary>
      /// Copy-on-write step that every changing path runs first. The flag is cleared before
      /// MergeFrom(original) so that MergeFrom's own PrepareBuilder call finds a writable result
      /// and does not recurse.
      /// </summary>
      private TRespMove PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespMove original = result;
          result = new TRespMove();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespMove MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops back to the shared default without allocating. A message already handed out by
      /// BuildPartial stays as it was.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by two builders. A writable one is copied through
      /// MergeFrom so the two builders do not change each other's message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TRespMove.Descriptor; }
      }

      public override TRespMove DefaultInstanceForType {
        get { return TRespMove.DefaultInstance; }
      }

      /// <summary>
      /// Once the result is marked read-only, any later change on this builder copies first, so the
      /// returned message never changes under its holder.
      /// </summary>
      public override TRespMove BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this exact type use the typed merge below; any other message goes to the base
      /// class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespMove) {
          return MergeFrom((TRespMove) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TRespMove other) {
        // Merging the shared default would add nothing, so the copy step is skipped too.
        if (other == TRespMove.DefaultInstance) return this;
        PrepareBuilder();
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag closes this message. A tag of 0 with
      /// a name comes from name-based input and is looked up in the name list; with no fields
      /// declared, each such name becomes an unknown field. A tag of 0 without a name throws.
      /// Unknown fields collect in a builder created on first need and seeded with the existing
      /// ones, so earlier unknown fields are kept, and it is stored back before returning.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespMoveFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespMoveFieldTags[field_ordinal];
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
              // An end-group tag means this message was being read as a group inside an outer one.
              // Reading stops here and the outer parser carries on.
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
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

    }
  }

}

#endregion Designer generated code
