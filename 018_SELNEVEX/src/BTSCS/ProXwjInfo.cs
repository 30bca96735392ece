// Written in the style of the protobuf-csharp-port classes beside it (message ProXwjInfo of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProXwjInfo : pb::GeneratedMessage<ProXwjInfo, ProXwjInfo.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// The shared empty default instance. Its MakeReadOnly does nothing because both fields are
    /// plain values, so its immutability comes from builders never writing into a read-only result.
    /// </summary>
    private static readonly ProXwjInfo defaultInstance = new ProXwjInfo().MakeReadOnly();
    /// <summary>
    /// Binary search needs ordinal order, and "XwjNo" sorts before "XwjVer" because 'N' &lt; 'V'.
    /// Index i here must match index i in _proXwjInfoFieldTags.
    /// </summary>
    private static readonly string[] _proXwjInfoFieldNames = new string[] { "XwjNo", "XwjVer" };
    /// <summary>
    /// 8 is (1 &lt;&lt; 3) | 0, field 1 as a varint. 18 is (2 &lt;&lt; 3) | 2, field 2 as
    /// length-delimited bytes.
    /// </summary>
    private static readonly uint[] _proXwjInfoFieldTags = new uint[] { 8, 18 };
    public static ProXwjInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProXwjInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProXwjInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProXwjInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProXwjInfo, ProXwjInfo.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProXwjInfo__FieldAccessorTable; }
    }

    public const int XwjNoFieldNumber = 1;
    /// <summary>
    /// The presence flag is kept apart from the value, so an explicit 0 can be told from an unset
    /// field. Only the flag decides whether WriteTo emits field 1.
    /// </summary>
    private bool hasXwjNo;
    private int xwjNo_;
    public bool HasXwjNo {
      get { return hasXwjNo; }
    }
    public int XwjNo {
      get { return xwjNo_; }
    }

    public const int XwjVerFieldNumber = 2;
    private bool hasXwjVer;
    /// <summary>
    /// Starts as the empty ByteString, so XwjVer is never null even while hasXwjVer is false.
    /// </summary>
    private pb::ByteString xwjVer_ = pb::ByteString.Empty;
    public bool HasXwjVer {
      get { return hasXwjVer; }
    }
    public pb::ByteString XwjVer {
      get { return xwjVer_; }
    }

    public override bool IsInitialized {
      get {
        // Returns true unconditionally, so an initialization check never rejects this type.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and stores the memoized size before writing.
      CalcSerializedSize();
      string[] field_names = _proXwjInfoFieldNames;
      // A field is written only when its flag is set. XwjNo explicitly set to 0 costs 2 bytes,
      // while an unset XwjNo costs none.
      if (hasXwjNo) {
        output.WriteInt32(1, field_names[0], XwjNo);
      }
      if (hasXwjVer) {
        output.WriteBytes(2, field_names[1], XwjVer);
      }
      // Unknown fields from parsing go out last, so a round trip keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size is not yet computed.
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

      // Worked example with XwjNo = 5 and a 3-byte XwjVer: field 1 costs 1 tag byte + 1 value byte
      // = 2, and field 2 costs 1 tag byte + 1 length byte + 3 data bytes = 5, for 7 in all. XwjNo
      // = -1 alone would take 11 bytes, because a negative int32 takes ten varint bytes.
      size = 0;
      if (hasXwjNo) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, XwjNo);
      }
      if (hasXwjVer) {
        size += pb::CodedOutputStream.ComputeBytesSize(2, XwjVer);
      }
      size += UnknownFields.SerializedSize;
      // Caching lets WriteTo and SerializedSize share one computation.
      memoizedSerializedSize = size;
      return size;
    }
    public static ProXwjInfo ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload creates a fresh builder, merges the entire input, and returns the
      // frozen result from BuildParsed.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProXwjInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProXwjInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProXwjInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProXwjInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProXwjInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProXwjInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProXwjInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProXwjInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a varint length prefix and then exactly that many bytes, so consecutive messages can
      // be read from one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProXwjInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private ProXwjInfo MakeReadOnly() {
      // Nothing needs freezing because neither field is a collection, so this only returns the
      // instance.
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProXwjInfo prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances only come from the default instance, from builders or from parsing.
    /// </summary>
    private ProXwjInfo() { }
    static ProXwjInfo() {
      // The result is discarded. Reading Protoc.Descriptor runs Protoc's static constructor, which
      // sets the descriptor fields this class returns.
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProXwjInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts on the shared default instance, flagged so that it is copied before any write.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ProXwjInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with the default instance, a prototype, or a message already
      /// returned by BuildPartial. Every setter and clear method goes through PrepareBuilder, which
      /// copies first when this is set.
      /// </summary>
      private bool resultIsReadOnly;
      private ProXwjInfo result;

      private ProXwjInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          ProXwjInfo original = result;
          // The copy is made by merging the old instance into a fresh one. The flag is cleared
          // before the merge because MergeFrom calls PrepareBuilder again and would otherwise
          // recurse.
          result = new ProXwjInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProXwjInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Clearing just points back at the shared default instance; nothing is reset field by
        // field.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        if (resultIsReadOnly) {
          // A read-only result can be shared because either builder copies before it writes; a
          // mutable one is copied through MergeFrom.
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProXwjInfo.Descriptor; }
      }

      public override ProXwjInfo DefaultInstanceForType {
        get { return ProXwjInfo.DefaultInstance; }
      }

      public override ProXwjInfo BuildPartial() {
        if (resultIsReadOnly) {
          // Building again with no change in between returns the same instance.
          return result;
        }
        // After this, a further change on the builder copies first, so the returned message keeps
        // its values.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProXwjInfo) {
          return MergeFrom((ProXwjInfo) other);
        } else {
          // Messages of any other type use the base class's general merge.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ProXwjInfo other) {
        // Merging the empty default instance changes nothing and avoids a copy.
        if (other == ProXwjInfo.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields that are present in other overwrite this builder's fields. An unset field in
        // other leaves the builder's value alone, so merging {XwjNo = 7} into {XwjNo = 3, XwjVer =
        // v} gives {XwjNo = 7, XwjVer = v}.
        if (other.HasXwjNo) {
          XwjNo = other.XwjNo;
        }
        if (other.HasXwjVer) {
          XwjVer = other.XwjVer;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // The unknown-field builder is made only on first need, seeded with the existing unknown
        // fields so they are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name comes from readers that identify fields by name. The
          // name is mapped to its tag, or stored as an unknown field if it is not listed.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_proXwjInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _proXwjInfoFieldTags[field_ordinal];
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
              // A zero tag with no name cannot be a field, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group. Unknown fields
              // gathered so far are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Unrecognized tags are kept as unknown fields rather than dropped.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The flag returned by the read becomes hasXwjNo, so a value read from input counts
              // as present even when it is 0.
              result.hasXwjNo = input.ReadInt32(ref result.xwjNo_);
              break;
            }
            // Only the length-delimited form of field 2 lands here. Field 2 sent as a varint has
            // tag 16, which falls to the default branch as an unknown field.
            case 18: {
              result.hasXwjVer = input.ReadBytes(ref result.xwjVer_);
              break;
            }
          }
        }

        // Unknown fields gathered up to the end of the input are stored here.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasXwjNo {
        // A read needs no copy, so it goes straight to result.
        get { return result.hasXwjNo; }
      }
      public int XwjNo {
        get { return result.XwjNo; }
        // The setter routes through SetXwjNo so the copy-on-write step applies.
        set { SetXwjNo(value); }
      }
      public Builder SetXwjNo(int value) {
        PrepareBuilder();
        // Setting the flag marks the field as present even for 0, so WriteTo will emit it.
        result.hasXwjNo = true;
        result.xwjNo_ = value;
        return this;
      }
      public Builder ClearXwjNo() {
        PrepareBuilder();
        result.hasXwjNo = false;
        // The flag goes back to false and the value back to 0, so XwjNo reads 0 and WriteTo skips
        // field 1.
        result.xwjNo_ = 0;
        return this;
      }

      public bool HasXwjVer {
        get { return result.hasXwjVer; }
      }
      public pb::ByteString XwjVer {
        get { return result.XwjVer; }
        set { SetXwjVer(value); }
      }
      public Builder SetXwjVer(pb::ByteString value) {
        // Null is rejected before PrepareBuilder runs, so a failed call leaves the builder
        // uncopied and unchanged. An empty ByteString is accepted and counts as present.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasXwjVer = true;
        result.xwjVer_ = value;
        return this;
      }
      public Builder ClearXwjVer() {
        PrepareBuilder();
        result.hasXwjVer = false;
        // Resets to the empty ByteString rather than null, so the XwjVer getter stays non-null.
        result.xwjVer_ = pb::ByteString.Empty;
        return this;
      }

    }
  }

}

#endregion Designer generated code
