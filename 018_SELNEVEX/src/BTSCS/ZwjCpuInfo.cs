// Written in the style of the protobuf-csharp-port classes beside it (message ZwjCpuInfo of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ZwjCpuInfo : pb::GeneratedMessage<ZwjCpuInfo, ZwjCpuInfo.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// The one shared empty instance. Builders start from it and copy it before any write, so its
    /// Rate stays absent and 0.
    /// </summary>
    private static readonly ZwjCpuInfo defaultInstance = new ZwjCpuInfo().MakeReadOnly();
    /// <summary>
    /// Parallel lookup tables for name-keyed input. The name at an index maps to the wire tag at
    /// the same index, and the name array must stay in ordinal order for the binary search in
    /// MergeFrom.
    /// </summary>
    private static readonly string[] _zwjCpuInfoFieldNames = new string[] { "Rate" };
    /// <summary>
    /// 13 is field 1 with wire type 5, the 32-bit fixed encoding a float uses: (1 &lt;&lt; 3) | 5 =
    /// 13.
    /// </summary>
    private static readonly uint[] _zwjCpuInfoFieldTags = new uint[] { 13 };
    public static ZwjCpuInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override ZwjCpuInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ZwjCpuInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ZwjCpuInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ZwjCpuInfo, ZwjCpuInfo.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ZwjCpuInfo__FieldAccessorTable; }
    }

    public const int RateFieldNumber = 1;
    /// <summary>
    /// The presence flag is kept apart from the value, so a Rate explicitly set to 0 is still
    /// written while an unset one is skipped.
    /// </summary>
    private bool hasRate;
    private float rate_;
    public bool HasRate {
      get { return hasRate; }
    }
    public float Rate {
      get { return rate_; }
    }

    /// <summary>
    /// Returns true with no check, so no mix of present and absent fields makes this message count
    /// as incomplete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Only fills the size cache; the returned value is not used here.
      CalcSerializedSize();
      string[] field_names = _zwjCpuInfoFieldNames;
      if (hasRate) {
        // Written only when the flag is set. Unknown fields read during parsing are written after
        // it, so they survive a parse-and-write round trip.
        output.WriteFloat(1, field_names[0], Rate);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; any real size is 0 or more.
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
    /// Sums the encoded size of the present fields plus the retained unknown fields, then stores it
    /// so later calls return the cached number. With Rate present and no unknown fields this is 5
    /// bytes: one tag byte and four float bytes. With nothing present it is 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasRate) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, Rate);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload starts a fresh builder, merges the input into the empty default and builds the
    /// result, so fields absent from the input keep their defaults.
    /// </summary>
    public static ZwjCpuInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ZwjCpuInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ZwjCpuInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ZwjCpuInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ZwjCpuInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ZwjCpuInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ZwjCpuInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ZwjCpuInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes as the message, so several
    /// messages can follow one another in one stream.
    /// </summary>
    public static ZwjCpuInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ZwjCpuInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged. Read-only state is tracked by the builder's
    /// resultIsReadOnly flag rather than by the message itself.
    /// </summary>
    private ZwjCpuInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ZwjCpuInfo prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from the builder, the parse methods or the shared default.
    /// </summary>
    private ZwjCpuInfo() { }
    static ZwjCpuInfo() {
      // Reading Protoc.Descriptor forces Protoc's static initialization to run before this type's
      // descriptor accessors are used; the comparison result is discarded.
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ZwjCpuInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing the default rather than allocating; the first write triggers the copy in
      /// PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the given message without copying it and treats it as read-only until the first
      /// write.
      /// </summary>
      internal Builder(ZwjCpuInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private ZwjCpuInfo result;

      /// <summary>
      /// Copy-on-write: when result is shared, a new instance is made and the old values are merged
      /// into it. resultIsReadOnly must be cleared before MergeFrom, because MergeFrom calls back
      /// into this method and would otherwise copy again without end.
      /// </summary>
      private ZwjCpuInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          ZwjCpuInfo original = result;
          result = new ZwjCpuInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ZwjCpuInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops any edits by pointing back at the shared default, so nothing is allocated until the
      /// next setter.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared again. A private one is copied by merging, so later
      /// edits on either builder do not reach the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ZwjCpuInfo.Descriptor; }
      }

      public override ZwjCpuInfo DefaultInstanceForType {
        get { return ZwjCpuInfo.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it shared, so any later setter on this builder copies first
      /// instead of changing the message already returned.
      /// </summary>
      public override ZwjCpuInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go to the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ZwjCpuInfo) {
          return MergeFrom((ZwjCpuInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ZwjCpuInfo other) {
        // A reference check only: merging the shared default is skipped because it carries no
        // fields.
        if (other == ZwjCpuInfo.DefaultInstance) return this;
        PrepareBuilder();
        // Only present fields overwrite. For example, merging a message without Rate into a
        // builder holding 0.5 leaves 0.5 in place.
        if (other.HasRate) {
          Rate = other.Rate;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag appears. Known tags fill result
      /// directly, and every other tag is kept in an unknown-field set seeded from the current
      /// unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 together with a name means the input supplied a field name rather than a number.
          // The name is mapped to its tag, and an unmatched name is stored as unknown.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_zwjCpuInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _zwjCpuInfoFieldTags[field_ordinal];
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
              // A plain tag 0 is never valid on the wire.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message inside an enclosing group. Unknown fields
              // gathered so far are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag is kept as unknown rather than read into Rate. This includes field 1
              // sent with a non-float wire type, such as tag 8.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 13: {
              // ReadFloat's return value becomes the presence flag.
              result.hasRate = input.ReadFloat(ref result.rate_);
              break;
            }
          }
        }

        // The set is built only if something unknown was seen, so a parse with only known tags
        // leaves UnknownFields untouched.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasRate {
        get { return result.hasRate; }
      }
      public float Rate {
        // Reading does not copy; only the setter goes through PrepareBuilder.
        get { return result.Rate; }
        set { SetRate(value); }
      }
      public Builder SetRate(float value) {
        PrepareBuilder();
        result.hasRate = true;
        result.rate_ = value;
        return this;
      }
      public Builder ClearRate() {
        PrepareBuilder();
        result.hasRate = false;
        // Resets both flag and value, so the field is not written and reads back as 0.
        result.rate_ = 0F;
        return this;
      }

    }
  }

}

#endregion Designer generated code
