// Written in the style of the protobuf-csharp-port classes beside it (message TRespStartInfo of StartInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespStartInfo : pb::GeneratedMessage<TRespStartInfo, TRespStartInfo.Builder>, global::SELNEVEX.ProtoInterface {
    private static readonly TRespStartInfo defaultInstance = new TRespStartInfo().MakeReadOnly();
    /// <summary>
    /// Must stay sorted in ordinal string order, because MergeFrom looks names up with
    /// Array.BinarySearch; entry i pairs with entry i of the tag array below.
    /// </summary>
    private static readonly string[] _tRespStartInfoFieldNames = new string[] { "ChAndStep" };
    /// <summary>
    /// Tag 10 is field 1 with wire type 2 (length-delimited): (1 &lt;&lt; 3) | 2 = 10.
    /// </summary>
    private static readonly uint[] _tRespStartInfoFieldTags = new uint[] { 10 };
    public static TRespStartInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespStartInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespStartInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TRespStartInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespStartInfo, TRespStartInfo.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TRespStartInfo__FieldAccessorTable; }
    }

    public const int ChAndStepFieldNumber = 1;
    /// <summary>
    /// Holds the repeated elements. Once MakeReadOnly has run on the message the list is frozen, so
    /// additions go through the Builder instead.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TStartChlStepResult> chAndStep_ = new pbc::PopsicleList<global::SELNEVEX.TStartChlStepResult>();
    /// <summary>
    /// Returns the message's own list rather than a copy.
    /// </summary>
    public scg::IList<global::SELNEVEX.TStartChlStepResult> ChAndStepList {
      get { return chAndStep_; }
    }
    public int ChAndStepCount {
      get { return chAndStep_.Count; }
    }
    /// <summary>
    /// index must lie in 0 to ChAndStepCount - 1.
    /// </summary>
    public global::SELNEVEX.TStartChlStepResult GetChAndStep(int index) {
      return chAndStep_[index];
    }

    public override bool IsInitialized {
      get {
        // Reports true without checking whether the contained elements are themselves initialized.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Runs first so the cached size is filled before any bytes are written.
      CalcSerializedSize();
      string[] field_names = _tRespStartInfoFieldNames;
      // An empty list writes nothing for field 1, so a message with no elements and no unknown
      // fields serializes to zero bytes.
      if (chAndStep_.Count > 0) {
        output.WriteMessageArray(1, field_names[0], chAndStep_);
      }
      // Unknown fields kept during parsing are written back after the known field, so they survive
      // a parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; any real size is 0 or more.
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
    /// Computes the size once and caches it, which holds only while the message is not changed
    /// afterwards.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      foreach (global::SELNEVEX.TStartChlStepResult element in ChAndStepList) {
        // Each element costs one tag byte, a varint length and its own bytes: a 5-byte element
        // adds 1 + 1 + 5 = 7, and two such elements add 14.
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload merges the input into a fresh builder and then builds the result
    /// from it.
    /// </summary>
    public static TRespStartInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespStartInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespStartInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespStartInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespStartInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespStartInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespStartInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespStartInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and parses only that many bytes, so several messages can
    /// follow one another in one stream.
    /// </summary>
    public static TRespStartInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TRespStartInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private TRespStartInfo MakeReadOnly() {
      // Freezes the list; this runs on the shared default instance and on each message returned by
      // BuildPartial.
      chAndStep_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TRespStartInfo prototype) {
      return new Builder(prototype);
    }

    private TRespStartInfo() { }
    static TRespStartInfo() {
      // Reading StartInfo.Descriptor forces that class's static setup to run before this type's
      // descriptor or accessor table is used; the comparison result itself is discarded.
      object.ReferenceEquals(global::SELNEVEX.StartInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespStartInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts by sharing DefaultInstance; the read-only flag makes PrepareBuilder copy it
        // before the first change.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TRespStartInfo cloneFrom) {
        // Shares the given message without copying it; the first change makes a copy, so cloneFrom
        // is never altered.
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TRespStartInfo result;

      /// <summary>
      /// Copy-on-write. The flag is cleared before MergeFrom(original) because MergeFrom itself
      /// calls PrepareBuilder; with the flag still set, that call would start another copy, and so
      /// on without end.
      /// </summary>
      private TRespStartInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespStartInfo original = result;
          result = new TRespStartInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespStartInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Drops pending changes by pointing back at the shared default, with no allocation.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared by both builders, because each copies before writing; a
        // mutable one must be copied, or edits in one builder would show up in the other.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TRespStartInfo.Descriptor; }
      }

      public override TRespStartInfo DefaultInstanceForType {
        get { return TRespStartInfo.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only and freezes it. Later edits through this builder copy first, so
      /// the returned message stays unchanged, and a second call with no edits in between returns
      /// the same instance.
      /// </summary>
      public override TRespStartInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespStartInfo) {
          return MergeFrom((TRespStartInfo) other);
        } else {
          // Messages of any other type fall back to the base class's descriptor-driven merge.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TRespStartInfo other) {
        // Reference comparison: merging the shared empty message changes nothing, so the copy in
        // PrepareBuilder is skipped.
        if (other == TRespStartInfo.DefaultInstance) return this;
        PrepareBuilder();
        // Repeated elements are appended, not replaced: a builder holding 2 elements, merged with
        // a message holding 3, ends up with 5.
        if (other.chAndStep_.Count != 0) {
          result.chAndStep_.Add(other.chAndStep_);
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
        // ReadTag returns false at the end of input, which ends the loop.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from readers that identify fields by name. The name is
          // mapped to its numeric tag, and a name not in the table is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespStartInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespStartInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                // Created only when first needed, seeded with the unknown fields already held, so
                // earlier ones are not lost.
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag without a name is not valid protocol buffer data.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group; unknown fields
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
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // Appends every occurrence to the list, using the default instance as the prototype
              // for parsing, so repeated occurrences accumulate.
              input.ReadMessageArray(tag, field_name, result.chAndStep_, global::SELNEVEX.TStartChlStepResult.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // UnknownFields is replaced only if something unknown was read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public pbc::IPopsicleList<global::SELNEVEX.TStartChlStepResult> ChAndStepList {
        // Calls PrepareBuilder first, so the returned list is this builder's own mutable copy and
        // changes to it affect only what this builder builds.
        get { return PrepareBuilder().chAndStep_; }
      }
      public int ChAndStepCount {
        // Reads result directly without copying, so this may be the shared instance.
        get { return result.ChAndStepCount; }
      }
      public global::SELNEVEX.TStartChlStepResult GetChAndStep(int index) {
        return result.GetChAndStep(index);
      }
      public Builder SetChAndStep(int index, global::SELNEVEX.TStartChlStepResult value) {
        // Null is rejected before PrepareBuilder, so a failed call leaves the builder untouched.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // index must name an existing element; this replaces that element and never grows the
        // list.
        result.chAndStep_[index] = value;
        return this;
      }
      public Builder SetChAndStep(int index, global::SELNEVEX.TStartChlStepResult.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Build takes a snapshot, so later changes to builderForValue do not reach this list.
        result.chAndStep_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddChAndStep(global::SELNEVEX.TStartChlStepResult value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chAndStep_.Add(value);
        return this;
      }
      public Builder AddChAndStep(global::SELNEVEX.TStartChlStepResult.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chAndStep_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeChAndStep(scg::IEnumerable<global::SELNEVEX.TStartChlStepResult> values) {
        PrepareBuilder();
        // Appends the values in order, after the existing elements.
        result.chAndStep_.Add(values);
        return this;
      }
      public Builder ClearChAndStep() {
        PrepareBuilder();
        // Empties only this builder's copy; messages built earlier keep their elements.
        result.chAndStep_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
