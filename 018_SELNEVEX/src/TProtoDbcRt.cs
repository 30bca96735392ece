// Written in the style of the protobuf-csharp-port classes beside it (message TProtoDbcRt of RtData.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoDbcRt : pb::GeneratedMessage<TProtoDbcRt, TProtoDbcRt.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Empty shared instance used as the starting point for builders and by Clear. MergeFrom
    /// short-circuits when handed it.
    /// </summary>
    private static readonly TProtoDbcRt defaultInstance = new TProtoDbcRt().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order for Array.BinarySearch in MergeFrom ("AuxChlNo" before "DbcBuf" since
    /// 'A' &lt; 'D'). Each index matches the tag array below.
    /// </summary>
    private static readonly string[] _tProtoDbcRtFieldNames = new string[] { "AuxChlNo", "DbcBuf" };
    /// <summary>
    /// 8 is field 1 as a varint: (1&lt;&lt;3)|0. 18 is field 2 as a length-delimited value:
    /// (2&lt;&lt;3)|2.
    /// </summary>
    private static readonly uint[] _tProtoDbcRtFieldTags = new uint[] { 8, 18 };
    public static TProtoDbcRt DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoDbcRt DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoDbcRt ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor and accessor table come from RtData; the static constructor makes sure RtData
    /// is initialized first.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.RtData.internal__static_SELNEVEX_TProtoDbcRt__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoDbcRt, TProtoDbcRt.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.RtData.internal__static_SELNEVEX_TProtoDbcRt__FieldAccessorTable; }
    }

    public const int AuxChlNoFieldNumber = 1;
    /// <summary>
    /// Presence flag for AuxChlNo, so a channel number of 0 can still be written. Output includes
    /// the field only when this is true.
    /// </summary>
    private bool hasAuxChlNo;
    private uint auxChlNo_;
    public bool HasAuxChlNo {
      get { return hasAuxChlNo; }
    }
    /// <summary>
    /// uint is outside the CLS, hence CLSCompliant(false).
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint AuxChlNo {
      get { return auxChlNo_; }
    }

    public const int DbcBufFieldNumber = 2;
    private bool hasDbcBuf;
    /// <summary>
    /// Starts as ByteString.Empty, so DbcBuf is never null even when the field is unset.
    /// </summary>
    private pb::ByteString dbcBuf_ = pb::ByteString.Empty;
    public bool HasDbcBuf {
      get { return hasDbcBuf; }
    }
    public pb::ByteString DbcBuf {
      get { return dbcBuf_; }
    }

    /// <summary>
    /// With no required fields, every message of this type is initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// After caching the size, writes AuxChlNo then DbcBuf, each only if present, and finally any
    /// unknown fields carried over from parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoDbcRtFieldNames;
      if (hasAuxChlNo) {
        output.WriteUInt32(1, field_names[0], AuxChlNo);
      }
      if (hasDbcBuf) {
        output.WriteBytes(2, field_names[1], DbcBuf);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 signals that no size has been computed yet.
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
    /// Sums the encoded sizes of the present fields and the unknown fields, and caches the total.
    /// Example: AuxChlNo = 5 takes 2 bytes (tag plus one-byte varint), and a 10-byte DbcBuf takes
    /// 12 (tag, one length byte, 10 data bytes), for 14.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasAuxChlNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, AuxChlNo);
      }
      if (hasDbcBuf) {
        size += pb::CodedOutputStream.ComputeBytesSize(2, DbcBuf);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload builds a new builder, merges the full input and completes it with BuildParsed;
    /// the cast restates the type CreateBuilder returns.
    /// </summary>
    public static TProtoDbcRt ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoDbcRt ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoDbcRt ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoDbcRt ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoDbcRt ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoDbcRt ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoDbcRt ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoDbcRt ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix and then exactly that many bytes, so messages can be streamed
    /// back to back.
    /// </summary>
    public static TProtoDbcRt ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoDbcRt ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns itself. Whether the instance may still be written is tracked by the builder's
    /// resultIsReadOnly flag.
    /// </summary>
    private TProtoDbcRt MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoDbcRt prototype) {
      return new Builder(prototype);
    }

    private TProtoDbcRt() { }
    /// <summary>
    /// Accessing RtData.Descriptor forces RtData's static initialization; the comparison's value is
    /// ignored.
    /// </summary>
    static TProtoDbcRt() {
      object.ReferenceEquals(global::SELNEVEX.RtData.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoDbcRt, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Begins by sharing the read-only DefaultInstance, so no message is allocated until a setter
      /// or merge runs.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Keeps a reference to the prototype; PrepareBuilder copies it before the first write,
      /// leaving the prototype unchanged.
      /// </summary>
      internal Builder(TProtoDbcRt cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Set while result may be shared with other code; PrepareBuilder must copy it before any
      /// field is written.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoDbcRt result;

      /// <summary>
      /// If result is shared, replaces it with a new instance and merges the old values in. Every
      /// setter and merge calls this before writing, so shared messages are not modified.
      /// </summary>
      private TProtoDbcRt PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoDbcRt original = result;
          result = new TProtoDbcRt();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoDbcRt MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Reverts to the shared default instance instead of clearing fields one by one.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result may be shared by the clone. A writable one is copied by merging into a
      /// new builder so later writes stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoDbcRt.Descriptor; }
      }

      public override TProtoDbcRt DefaultInstanceForType {
        get { return TProtoDbcRt.DefaultInstance; }
      }

      /// <summary>
      /// Returns result after marking it read-only; further edits on this builder will then work on
      /// a fresh copy.
      /// </summary>
      public override TProtoDbcRt BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of another type is passed to the base class merge; a TProtoDbcRt uses the typed
      /// overload.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoDbcRt) {
          return MergeFrom((TProtoDbcRt) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Fields absent on other leave this builder's values untouched; present ones replace them.
      /// Unknown fields from other are added.
      /// </summary>
      public override Builder MergeFrom(TProtoDbcRt other) {
        if (other == TProtoDbcRt.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasAuxChlNo) {
          AuxChlNo = other.AuxChlNo;
        }
        if (other.HasDbcBuf) {
          DbcBuf = other.DbcBuf;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Consumes tags until the input ends or an end-group tag closes the message. Unknown fields
      /// go into a builder made on first need from the current unknown fields and are saved back
      /// before returning. If a field repeats, the last value read is kept.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A name-based reader yields tag 0 plus a field name. A known name is converted to its
          // wire tag via the paired arrays; an unknown one is stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoDbcRtFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoDbcRtFieldTags[field_ordinal];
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
              // Tag 0 without a name cannot be a field, so parsing fails with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends a message read as a group, so control returns to the
              // caller's parser.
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
              result.hasAuxChlNo = input.ReadUInt32(ref result.auxChlNo_);
              break;
            }
            case 18: {
              // ReadBytes fills the result's buffer field, and its return value sets the presence
              // flag.
              result.hasDbcBuf = input.ReadBytes(ref result.dbcBuf_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasAuxChlNo {
        get { return result.hasAuxChlNo; }
      }
      [global::System.CLSCompliant(false)]
      public uint AuxChlNo {
        get { return result.AuxChlNo; }
        set { SetAuxChlNo(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetAuxChlNo(uint value) {
        PrepareBuilder();
        result.hasAuxChlNo = true;
        result.auxChlNo_ = value;
        return this;
      }
      public Builder ClearAuxChlNo() {
        PrepareBuilder();
        result.hasAuxChlNo = false;
        result.auxChlNo_ = 0;
        return this;
      }

      public bool HasDbcBuf {
        get { return result.hasDbcBuf; }
      }
      public pb::ByteString DbcBuf {
        get { return result.DbcBuf; }
        set { SetDbcBuf(value); }
      }
      public Builder SetDbcBuf(pb::ByteString value) {
        // A null value is rejected before PrepareBuilder runs, so a failed call leaves the builder
        // unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDbcBuf = true;
        result.dbcBuf_ = value;
        return this;
      }
      public Builder ClearDbcBuf() {
        // Drops the presence flag and restores ByteString.Empty rather than null, matching the
        // field's initial state.
        PrepareBuilder();
        result.hasDbcBuf = false;
        result.dbcBuf_ = pb::ByteString.Empty;
        return this;
      }

    }
  }

}

#endregion Designer generated code
