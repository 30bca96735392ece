// Written in the style of the protobuf-csharp-port classes beside it (message TRespCali of DevList.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespCali : pb::GeneratedMessage<TRespCali, TRespCali.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Created once and shared. New builders start from this instance and only copy it when first
    /// changed. MergeFrom compares against it by reference and skips it as a no-op, so this
    /// instance must never be changed.
    /// </summary>
    private static readonly TRespCali defaultInstance = new TRespCali().MakeReadOnly();
    /// <summary>
    /// Parallel to the tag array below: the entry at index i is the tag for the field named at
    /// index i. The name array has to stay in ordinal order because MergeFrom looks names up with
    /// Array.BinarySearch.
    /// </summary>
    private static readonly string[] _tRespCaliFieldNames = new string[] { "Buf" };
    /// <summary>
    /// A protobuf tag is (field number &lt;&lt; 3) | wire type. Buf is field 1 and bytes are
    /// length-delimited (wire type 2), so its tag is (1 &lt;&lt; 3) | 2 = 10.
    /// </summary>
    private static readonly uint[] _tRespCaliFieldTags = new uint[] { 10 };
    public static TRespCali DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespCali DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespCali ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TRespCali__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespCali, TRespCali.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TRespCali__FieldAccessorTable; }
    }

    public const int BufFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value. While hasBuf is false, Buf still returns
    /// ByteString.Empty, but nothing is written or counted for the field.
    /// </summary>
    private bool hasBuf;
    private pb::ByteString buf_ = pb::ByteString.Empty;
    public bool HasBuf {
      get { return hasBuf; }
    }
    public pb::ByteString Buf {
      get { return buf_; }
    }

    /// <summary>
    /// The message has no required fields, so there is nothing to check and the result is true.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size memo before any bytes are written.
      CalcSerializedSize();
      string[] field_names = _tRespCaliFieldNames;
      // Output depends on the presence flag, not on the content. A Buf that was set to an empty
      // ByteString is still written as tag 10 with length 0.
      if (hasBuf) {
        output.WriteBytes(1, field_names[0], Buf);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. The first computed value is cached and returned
    /// unchanged from then on.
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
      if (hasBuf) {
        // The count includes the tag and the length prefix as well as the data. For example, a
        // 3-byte Buf counts 1 tag byte, 1 length byte and 3 data bytes, for 5 in total.
        size += pb::CodedOutputStream.ComputeBytesSize(1, Buf);
      }
      // Unknown fields kept from parsing are written back out by WriteTo, so their bytes count
      // here too.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload makes a fresh builder, merges the input into it and builds the
    /// result. None of them touch DefaultInstance.
    /// </summary>
    public static TRespCali ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespCali ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespCali ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespCali ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespCali ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespCali ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespCali ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespCali ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited forms first read a varint length and then parse only that many bytes. This
    /// lets several messages follow one another on one stream.
    /// </summary>
    public static TRespCali ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TRespCali ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Nothing needs freezing here because the message has no repeated fields. Compare
    /// TRespChlLock, which freezes its list at this point.
    /// </summary>
    private TRespCali MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TRespCali prototype) {
      return new Builder(prototype);
    }

    private TRespCali() { }
    /// <summary>
    /// The comparison result is thrown away. Its only effect is to read DevList.Descriptor, which
    /// makes that type initialize before this class is used.
    /// </summary>
    static TRespCali() {
      object.ReferenceEquals(global::SELNEVEX.DevList.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespCali, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out sharing DefaultInstance in read-only mode, so a builder that is never changed
      /// allocates nothing.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TRespCali cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TRespCali result;

      /// <summary>
      /// Copy-on-write. The flag is cleared before MergeFrom(original) because MergeFrom calls
      /// PrepareBuilder again; if the flag were still set, the two calls would recurse without end.
      /// When the original is DefaultInstance, MergeFrom returns at once and the fresh instance
      /// stays empty.
      /// </summary>
      private TRespCali PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespCali original = result;
          result = new TRespCali();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespCali MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default instead of clearing fields in place, because the current
      /// result may already have been handed out by BuildPartial.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared by both builders. A result that is still being changed
        // must be copied, or edits through one builder would show in the other.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TRespCali.Descriptor; }
      }

      public override TRespCali DefaultInstanceForType {
        get { return TRespCali.DefaultInstance; }
      }

      public override TRespCali BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // Marks the result read-only so that later setters copy it first instead of changing the
        // message just returned. Calling this again without changes returns the same instance.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespCali) {
          return MergeFrom((TRespCali) other);
        } else {
          // Messages of another type go to the base class merge.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TRespCali other) {
        // A reference check, not a value comparison: a separate empty instance still goes through
        // the merge.
        if (other == TRespCali.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields present in other overwrite this builder; fields missing from other keep
        // their current values.
        if (other.HasBuf) {
          Buf = other.Buf;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Parsing merges into the current content, so fields already set stay unless the input
        // sets them again.
        PrepareBuilder();
        // Created only when the first unknown field appears. It is seeded with the existing
        // unknown fields, so they add up instead of being replaced.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from readers that report fields by name. The name is
          // turned into the matching binary tag so the switch below can handle it.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespCaliFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespCaliFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is never valid, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside an enclosing
              // message. Any unknown fields gathered so far are stored before returning.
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
              // ReadBytes reports whether a value was read. That result becomes the presence flag.
              // A repeated tag 10 replaces the earlier value.
              result.hasBuf = input.ReadBytes(ref result.buf_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasBuf {
        get { return result.hasBuf; }
      }
      public pb::ByteString Buf {
        get { return result.Buf; }
        set { SetBuf(value); }
      }
      public Builder SetBuf(pb::ByteString value) {
        // Null is refused. An empty ByteString is accepted and still marks the field as present.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBuf = true;
        result.buf_ = value;
        return this;
      }
      public Builder ClearBuf() {
        // Puts back the default value and clears presence, so WriteTo leaves the field out again.
        PrepareBuilder();
        result.hasBuf = false;
        result.buf_ = pb::ByteString.Empty;
        return this;
      }

    }
  }

}

#endregion Designer generated code
