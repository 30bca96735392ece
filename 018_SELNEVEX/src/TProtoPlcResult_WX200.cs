// Written in the style of the protobuf-csharp-port classes beside it (message TProtoPlcResult_WX200 of PlcResult.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoPlcResult_WX200 : pb::GeneratedMessage<TProtoPlcResult_WX200, TProtoPlcResult_WX200.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// The shared, read-only empty message. Each new Builder starts by sharing it, and the typed
    /// MergeFrom compares against it by reference to skip a merge that would add nothing.
    /// </summary>
    private static readonly TProtoPlcResult_WX200 defaultInstance = new TProtoPlcResult_WX200().MakeReadOnly();
    /// <summary>
    /// These names are kept in ordinal sort order because MergeFrom looks them up with
    /// Array.BinarySearch. Entry i matches the tag at index i of the next array.
    /// </summary>
    private static readonly string[] _tProtoPlcResult_WX200FieldNames = new string[] { "LevelNo", "Result" };
    /// <summary>
    /// Each wire tag is the field number shifted left three bits plus the wire type. LevelNo is
    /// field 1 varint, so (1&lt;&lt;3)|0 = 8. Result is field 2 length-delimited, so (2&lt;&lt;3)|2
    /// = 18.
    /// </summary>
    private static readonly uint[] _tProtoPlcResult_WX200FieldTags = new uint[] { 8, 18 };
    public static TProtoPlcResult_WX200 DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoPlcResult_WX200 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoPlcResult_WX200 ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.PlcResult.internal__static_SELNEVEX_TProtoPlcResult_WX200__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoPlcResult_WX200, TProtoPlcResult_WX200.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.PlcResult.internal__static_SELNEVEX_TProtoPlcResult_WX200__FieldAccessorTable; }
    }

    public const int LevelNoFieldNumber = 1;
    /// <summary>
    /// Presence is kept apart from the value. A LevelNo that was explicitly set to 0 is still
    /// written, while an unset one is skipped.
    /// </summary>
    private bool hasLevelNo;
    private uint levelNo_;
    public bool HasLevelNo {
      get { return hasLevelNo; }
    }
    [global::System.CLSCompliant(false)]
    public uint LevelNo {
      get { return levelNo_; }
    }

    public const int ResultFieldNumber = 2;
    private bool hasResult;
    /// <summary>
    /// This starts as the empty ByteString, not null, so Result never returns null, even when
    /// HasResult is false.
    /// </summary>
    private pb::ByteString result_ = pb::ByteString.Empty;
    public bool HasResult {
      get { return hasResult; }
    }
    public pb::ByteString Result {
      get { return result_; }
    }

    /// <summary>
    /// No field is checked here, so any content counts as complete and parsing never rejects a
    /// message for unset fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Only fields whose has-flag is set are written, in field-number order. Any unknown fields
    /// kept from parsing follow, so they survive a round trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // This fills the size cache before any bytes are written. The returned value is not used
      // here.
      CalcSerializedSize();
      string[] field_names = _tProtoPlcResult_WX200FieldNames;
      if (hasLevelNo) {
        output.WriteUInt32(1, field_names[0], LevelNo);
      }
      if (hasResult) {
        output.WriteBytes(2, field_names[1], Result);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been worked out yet. A real size is never negative, so -1 cannot
    /// be mistaken for one.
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
    /// The size is the tagged size of each present field plus the unknown fields, and it is cached
    /// on first use. For example, LevelNo = 5 alone gives one tag byte and one varint byte, 2 in
    /// total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasLevelNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, LevelNo);
      }
      if (hasResult) {
        size += pb::CodedOutputStream.ComputeBytesSize(2, Result);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload takes the same path. A fresh Builder merges the input, then
    /// BuildParsed returns the finished message.
    /// </summary>
    public static TProtoPlcResult_WX200 ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoPlcResult_WX200 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoPlcResult_WX200 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoPlcResult_WX200 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoPlcResult_WX200 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoPlcResult_WX200 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoPlcResult_WX200 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoPlcResult_WX200 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// A length prefix is read first, and only that many bytes are consumed. This lets several
    /// messages be read one after another from one stream.
    /// </summary>
    public static TProtoPlcResult_WX200 ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoPlcResult_WX200 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// No field holds a collection, so there is nothing to freeze and the instance is returned
    /// unchanged.
    /// </summary>
    private TProtoPlcResult_WX200 MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance and copies it only on its first change, so this message
    /// itself is never altered.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoPlcResult_WX200 prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// The constructor is private, so instances come only from DefaultInstance, from parsing or
    /// from a Builder.
    /// </summary>
    private TProtoPlcResult_WX200() { }
    static TProtoPlcResult_WX200() {
      // Reading PlcResult.Descriptor runs that class's static setup before this type reads its
      // descriptor tables. The comparison result is thrown away.
      object.ReferenceEquals(global::SELNEVEX.PlcResult.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoPlcResult_WX200, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// The builder starts by sharing the default instance, and nothing is allocated until the
      /// first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoPlcResult_WX200 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// This is true while result may be seen outside this builder (the default instance, a
      /// prototype or an already built message), so it must not be written to.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoPlcResult_WX200 result;

      /// <summary>
      /// This copy-on-write step comes first in each mutating method. If result is shared, it is
      /// swapped for a fresh instance and the old contents are merged into it. Merging the default
      /// instance returns at once, so a new builder ends up with an empty message.
      /// </summary>
      private TProtoPlcResult_WX200 PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoPlcResult_WX200 original = result;
          result = new TProtoPlcResult_WX200();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoPlcResult_WX200 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Clear goes back to sharing the default instance instead of clearing fields in place,
      /// because a message built earlier may still be the old result.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can go to the new builder as is, because both builders copy before
      /// writing. A private result is merged into a fresh builder so the two never write to one
      /// instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoPlcResult_WX200.Descriptor; }
      }

      public override TProtoPlcResult_WX200 DefaultInstanceForType {
        get { return TProtoPlcResult_WX200.DefaultInstance; }
      }

      /// <summary>
      /// This returns result itself and marks it shared. Any later change on this builder then
      /// copies first, so the returned message stays as it was.
      /// </summary>
      public override TProtoPlcResult_WX200 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of this exact type takes the typed merge below. Any other IMessage goes to the
      /// base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoPlcResult_WX200) {
          return MergeFrom((TProtoPlcResult_WX200) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Set fields of other overwrite the ones here, and unset fields leave these values alone.
      /// For example, if this has LevelNo 3 and other has only Result set, LevelNo stays 3 and
      /// Result is replaced.
      /// </summary>
      public override Builder MergeFrom(TProtoPlcResult_WX200 other) {
        if (other == TProtoPlcResult_WX200.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasLevelNo) {
          LevelNo = other.LevelNo;
        }
        if (other.HasResult) {
          Result = other.Result;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Tags are read until the input ends or an end-group tag closes this message. Each tag is
      /// handled by the switch, and tags with no case are stored as unknown fields instead of being
      /// dropped.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // This is created only when the first unknown field appears, seeded with the unknown
        // fields already held, and stored back once reading stops.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag paired with a name means the input gave a field name instead of a number.
          // The name is mapped to its tag through the sorted table, so "Result" becomes 18.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoPlcResult_WX200FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoPlcResult_WX200FieldTags[field_ordinal];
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
              // Zero is not a valid field tag, so input that reaches here is rejected with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // This path is taken when the message is read as a group. The end marker finishes
              // it, and the enclosing reader carries on from there.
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
              // ReadUInt32 writes straight into the field, and its return value becomes the
              // has-flag. A second LevelNo in the input overwrites the first.
              result.hasLevelNo = input.ReadUInt32(ref result.levelNo_);
              break;
            }
            case 18: {
              // The bytes replace any earlier Result; repeated occurrences do not concatenate.
              result.hasResult = input.ReadBytes(ref result.result_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads go to result directly without PrepareBuilder, since looking at a value needs no
      /// private copy.
      /// </summary>
      public bool HasLevelNo {
        get { return result.hasLevelNo; }
      }
      [global::System.CLSCompliant(false)]
      public uint LevelNo {
        get { return result.LevelNo; }
        set { SetLevelNo(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetLevelNo(uint value) {
        PrepareBuilder();
        result.hasLevelNo = true;
        result.levelNo_ = value;
        return this;
      }
      /// <summary>
      /// Both the flag and the value go back to their defaults, so the field is skipped on write
      /// and LevelNo reads 0.
      /// </summary>
      public Builder ClearLevelNo() {
        PrepareBuilder();
        result.hasLevelNo = false;
        result.levelNo_ = 0;
        return this;
      }

      public bool HasResult {
        get { return result.hasResult; }
      }
      public pb::ByteString Result {
        get { return result.Result; }
        set { SetResult(value); }
      }
      /// <summary>
      /// A null value is rejected before anything changes. Use ClearResult to remove the field.
      /// </summary>
      public Builder SetResult(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasResult = true;
        result.result_ = value;
        return this;
      }
      /// <summary>
      /// After this, Result reads as the empty ByteString and HasResult is false, matching a
      /// message where the field was never set.
      /// </summary>
      public Builder ClearResult() {
        PrepareBuilder();
        result.hasResult = false;
        result.result_ = pb::ByteString.Empty;
        return this;
      }

    }
  }

}

#endregion Designer generated code
