// Written in the style of the protobuf-csharp-port classes beside it (message TRespGlobalPrt of StartInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespGlobalPrt : pb::GeneratedMessage<TRespGlobalPrt, TRespGlobalPrt.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message behind DefaultInstance. Builders start from it and switch to a new
    /// instance only on their first write, so it is never changed in place.
    /// </summary>
    private static readonly TRespGlobalPrt defaultInstance = new TRespGlobalPrt().MakeReadOnly();
    /// <summary>
    /// The parse loop reads these two tables together by index: a name found at index i by ordinal
    /// binary search maps to the tag at index i. The names must stay sorted ordinally, and each tag
    /// must stay aligned with its name.
    /// </summary>
    private static readonly string[] _tRespGlobalPrtFieldNames = new string[] { "RespGlobalPrt" };
    /// <summary>
    /// Tag 10 is field number 1 shifted left by three, with wire type 2 (length-delimited) in the
    /// low bits: (1 &lt;&lt; 3) | 2 = 10.
    /// </summary>
    private static readonly uint[] _tRespGlobalPrtFieldTags = new uint[] { 10 };
    public static TRespGlobalPrt DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespGlobalPrt DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespGlobalPrt ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TRespGlobalPrt__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespGlobalPrt, TRespGlobalPrt.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TRespGlobalPrt__FieldAccessorTable; }
    }

    public const int RespGlobalPrtFieldNumber = 1;
    /// <summary>
    /// The presence flag is kept apart from the reference because the getter hides a null reference
    /// behind the default instance. Only this flag tells an unset field from a set one.
    /// </summary>
    private bool hasRespGlobalPrt;
    private global::SELNEVEX.TPacketGlobalPrt respGlobalPrt_;
    public bool HasRespGlobalPrt {
      get { return hasRespGlobalPrt; }
    }
    public global::SELNEVEX.TPacketGlobalPrt RespGlobalPrt {
      // Never returns null: an unset or cleared field reads as TPacketGlobalPrt.DefaultInstance.
      // Callers must check HasRespGlobalPrt to know whether a value was present.
      get { return respGlobalPrt_ ?? global::SELNEVEX.TPacketGlobalPrt.DefaultInstance; }
    }

    public override bool IsInitialized {
      get {
        // Returns true without checking the nested message, so the initialization check during
        // build or parse always passes for this type.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // The size cache is filled before anything is written. The field is written only when its
      // flag is set, and unknown fields follow it so they survive a parse-and-write round trip.
      CalcSerializedSize();
      string[] field_names = _tRespGlobalPrtFieldNames;
      if (hasRespGlobalPrt) {
        output.WriteMessage(1, field_names[0], RespGlobalPrt);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Minus one marks the size as not yet computed. Once set, the value is reused for the life of
    /// the instance.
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
      if (hasRespGlobalPrt) {
        // Counts the tag, the length prefix and the nested message's own serialized size.
        size += pb::CodedOutputStream.ComputeMessageSize(1, RespGlobalPrt);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TRespGlobalPrt ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload takes the same path: a fresh builder, a merge from the input,
      // then BuildParsed.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespGlobalPrt ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespGlobalPrt ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespGlobalPrt ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespGlobalPrt ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespGlobalPrt ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespGlobalPrt ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespGlobalPrt ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespGlobalPrt ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a varint length prefix and then only that many bytes, so several messages can be
      // read one after another from one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TRespGlobalPrt ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Only returns the instance; read-only state is tracked by the builder's resultIsReadOnly
    /// flag.
    /// </summary>
    private TRespGlobalPrt MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TRespGlobalPrt prototype) {
      return new Builder(prototype);
    }

    private TRespGlobalPrt() { }
    static TRespGlobalPrt() {
      // The comparison result is discarded. Reading StartInfo.Descriptor runs that class's static
      // setup before this type's Descriptor or accessor table is used.
      object.ReferenceEquals(global::SELNEVEX.StartInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespGlobalPrt, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TRespGlobalPrt cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared: the default instance, a prototype, or a message already
      /// returned by BuildPartial. Every write must go through PrepareBuilder first.
      /// </summary>
      private bool resultIsReadOnly;
      private TRespGlobalPrt result;

      /// <summary>
      /// Copy-on-write step: a shared result is swapped for a new instance, and the old contents
      /// are merged in. The flag is cleared before the merge because MergeFrom calls back here and
      /// would otherwise loop. With the default instance as the old value, the merge returns at
      /// once.
      /// </summary>
      private TRespGlobalPrt PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespGlobalPrt original = result;
          result = new TRespGlobalPrt();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespGlobalPrt MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared by both builders, since each copies it before writing.
        // A result still being edited must be copied now.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TRespGlobalPrt.Descriptor; }
      }

      public override TRespGlobalPrt DefaultInstanceForType {
        get { return TRespGlobalPrt.DefaultInstance; }
      }

      public override TRespGlobalPrt BuildPartial() {
        // Marks result as shared, so the next write copies it instead of changing the message just
        // returned.
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespGlobalPrt) {
          return MergeFrom((TRespGlobalPrt) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TRespGlobalPrt other) {
        // Reference comparison: merging the default instance adds nothing, so PrepareBuilder is
        // skipped and a shared result stays shared.
        if (other == TRespGlobalPrt.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasRespGlobalPrt) {
          MergeRespGlobalPrt(other.RespGlobalPrt);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only on need, seeded from the unknown fields already held so those are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Some readers report a field by name with tag 0. The name is mapped to its tag through
          // the tables above, and an unmatched name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespGlobalPrtFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespGlobalPrtFieldTags[field_ordinal];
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
              // An end-group tag closes this message when it is nested as a group. Pending unknown
              // fields are stored here because the code after the loop is skipped.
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
              // A repeated occurrence of field 1 is merged into the value already read rather than
              // replacing it. The old value seeds the builder, the incoming bytes are merged over
              // it, and the setter also sets the presence flag.
              global::SELNEVEX.TPacketGlobalPrt.Builder subBuilder = global::SELNEVEX.TPacketGlobalPrt.CreateBuilder();
              if (result.hasRespGlobalPrt) {
                subBuilder.MergeFrom(RespGlobalPrt);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              RespGlobalPrt = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Reached when ReadTag reports the end of input.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasRespGlobalPrt {
       // Reads result directly, so queries never force a copy.
       get { return result.hasRespGlobalPrt; }
      }
      public global::SELNEVEX.TPacketGlobalPrt RespGlobalPrt {
        get { return result.RespGlobalPrt; }
        set { SetRespGlobalPrt(value); }
      }
      public Builder SetRespGlobalPrt(global::SELNEVEX.TPacketGlobalPrt value) {
        // Null is rejected; ClearRespGlobalPrt is the way to unset the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRespGlobalPrt = true;
        result.respGlobalPrt_ = value;
        return this;
      }
      public Builder SetRespGlobalPrt(global::SELNEVEX.TPacketGlobalPrt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRespGlobalPrt = true;
        result.respGlobalPrt_ = builderForValue.Build();
        return this;
      }
      public Builder MergeRespGlobalPrt(global::SELNEVEX.TPacketGlobalPrt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Only an explicitly set, non-default value is merged into; otherwise value is stored as
        // it is.
        if (result.hasRespGlobalPrt &&
            result.respGlobalPrt_ != global::SELNEVEX.TPacketGlobalPrt.DefaultInstance) {
            // A new builder is seeded from the held message, so that message itself is not
            // changed.
            result.respGlobalPrt_ = global::SELNEVEX.TPacketGlobalPrt.CreateBuilder(result.respGlobalPrt_).MergeFrom(value).BuildPartial();
        } else {
          result.respGlobalPrt_ = value;
        }
        result.hasRespGlobalPrt = true;
        return this;
      }
      public Builder ClearRespGlobalPrt() {
        PrepareBuilder();
        // Clears both flag and reference; the getter then falls back to the default instance.
        result.hasRespGlobalPrt = false;
        result.respGlobalPrt_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
