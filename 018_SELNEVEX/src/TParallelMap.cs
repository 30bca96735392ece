// Written in the style of the protobuf-csharp-port classes beside it (message TParallelMap of DevInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TParallelMap : pb::GeneratedMessage<TParallelMap, TParallelMap.Builder>, global::SELNEVEX.ProtoInterface {
    private static readonly TParallelMap defaultInstance = new TParallelMap().MakeReadOnly();
    /// <summary>
    /// The names must stay in ordinal order for the BinarySearch in MergeFrom. Index 0 ("MainCh")
    /// pairs with tag 8, and index 1 ("ParallelCh") pairs with tag 16.
    /// </summary>
    private static readonly string[] _tParallelMapFieldNames = new string[] { "MainCh", "ParallelCh" };
    /// <summary>
    /// Field 1 as a varint gives (1 &lt;&lt; 3) | 0 = 8, and field 2 as a varint gives 16. Packed
    /// input for field 2 arrives under 18 instead, which the parser also accepts.
    /// </summary>
    private static readonly uint[] _tParallelMapFieldTags = new uint[] { 8, 16 };
    public static TParallelMap DefaultInstance {
      get { return defaultInstance; }
    }

    public override TParallelMap DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TParallelMap ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.Proto.DevInfo.internal__static_SELNEVEX_TParallelMap__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TParallelMap, TParallelMap.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.Proto.DevInfo.internal__static_SELNEVEX_TParallelMap__FieldAccessorTable; }
    }

    public const int MainChFieldNumber = 1;
    /// <summary>
    /// Separate has flag, so a MainCh of 0 that was set is still written, while an unset one is
    /// omitted.
    /// </summary>
    private bool hasMainCh;
    private uint mainCh_;
    public bool HasMainCh {
      get { return hasMainCh; }
    }
    [global::System.CLSCompliant(false)]
    public uint MainCh {
      get { return mainCh_; }
    }

    public const int ParallelChFieldNumber = 2;
    /// <summary>
    /// Backing list for the repeated channel values. It is frozen by MakeReadOnly once the message
    /// is built.
    /// </summary>
    private pbc::PopsicleList<uint> parallelCh_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> ParallelChList {
      // Callers receive a read-only wrapper rather than the backing list itself, so the message's
      // channels cannot be changed through this property.
      get { return pbc::Lists.AsReadOnly(parallelCh_); }
    }
    public int ParallelChCount {
      get { return parallelCh_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetParallelCh(int index) {
      // The index goes straight to the list, so a value outside 0..ParallelChCount-1 throws there.
      return parallelCh_[index];
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the cached size before any bytes are written; the return value is ignored.
      CalcSerializedSize();
      string[] field_names = _tParallelMapFieldNames;
      if (hasMainCh) {
        output.WriteUInt32(1, field_names[0], MainCh);
      }
      if (parallelCh_.Count > 0) {
        // The values are written unpacked, each under its own tag, which the size calculation
        // below accounts for.
        output.WriteUInt32Array(2, field_names[1], parallelCh_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means not yet computed. The first computed size is reused from then on, so it
    /// assumes the message's fields have stopped changing.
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
      if (hasMainCh) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, MainCh);
      }
      {
        // Sums only the varint bodies of the values; the tags are added separately below.
        int dataSize = 0;
        foreach (uint element in ParallelChList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Each value carries its own one-byte tag, because tag 16 fits in a single varint byte.
        // For example, the values {1, 300} give 1 + 2 = 3 data bytes plus 2 tag bytes, for 5 in
        // total. An empty list adds nothing.
        size += 1 * parallelCh_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TParallelMap ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload merges the input into a fresh builder, and BuildParsed then
      // returns the frozen message.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TParallelMap ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TParallelMap ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TParallelMap ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TParallelMap ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TParallelMap ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TParallelMap ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TParallelMap ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TParallelMap ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a length prefix before the body, so consecutive messages on one stream can be
      // separated.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TParallelMap ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private TParallelMap MakeReadOnly() {
      // Freezes the channel list. This runs for the default instance and whenever BuildPartial
      // hands out a message.
      parallelCh_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TParallelMap prototype) {
      return new Builder(prototype);
    }

    private TParallelMap() { }
    static TParallelMap() {
      // The comparison result is discarded. Reading the DevInfo descriptor triggers DevInfo's
      // static initialization before this type's descriptor is needed.
      object.ReferenceEquals(global::SELNEVEX.Proto.DevInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TParallelMap, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Begins by sharing the frozen default instance; the first edit copies it.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TParallelMap cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TParallelMap result;

      private TParallelMap PrepareBuilder() {
        // Copy-on-write: a new instance takes over, and the old contents are merged into it. The
        // flag must be cleared before MergeFrom, because MergeFrom calls PrepareBuilder and would
        // otherwise recurse.
        if (resultIsReadOnly) {
          TParallelMap original = result;
          result = new TParallelMap();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TParallelMap MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Clear swaps back to the shared default rather than emptying the list in place, so
        // earlier built messages keep their channels.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A builder still sharing its instance can pass it on directly. One with a private copy
        // merges it into a new builder, keeping the two builders independent.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TParallelMap.Descriptor; }
      }

      public override TParallelMap DefaultInstanceForType {
        get { return TParallelMap.DefaultInstance; }
      }

      public override TParallelMap BuildPartial() {
        // Returns the same instance again when nothing has changed. Otherwise it freezes the list
        // and sets the flag, so later edits copy first and leave the returned message unchanged.
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TParallelMap) {
          return MergeFrom((TParallelMap) other);
        } else {
          // Messages of any other type are merged by the base class.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TParallelMap other) {
        // A set MainCh in other overwrites the builder's value. Channels are appended rather than
        // replaced: a builder with {1, 2} merged with {3} ends up with {1, 2, 3}.
        if (other == TParallelMap.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasMainCh) {
          MainCh = other.MainCh;
        }
        if (other.parallelCh_.Count != 0) {
          result.parallelCh_.Add(other.parallelCh_);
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
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the input names its fields. The name is mapped to its tag
          // through the two arrays, and unknown names are stored as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tParallelMapFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tParallelMapFieldTags[field_ordinal];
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
              // A zero tag without a name is not a valid field, so parsing stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends the read when this message is a nested group. Unknown fields
              // gathered so far are saved first.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Created on first use and seeded with the existing unknown fields, so none are
              // lost.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The value ReadUInt32 returns becomes the has flag. A repeated occurrence
              // overwrites the earlier value.
              result.hasMainCh = input.ReadUInt32(ref result.mainCh_);
              break;
            }
            case 16:
            // Tag 16 carries one unpacked value, and tag 18 carries a length-delimited packed run
            // of values. Both are appended to the same list, so input in either encoding is
            // accepted.
            case 18: {
              input.ReadUInt32Array(tag, field_name, result.parallelCh_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasMainCh {
        get { return result.hasMainCh; }
      }
      [global::System.CLSCompliant(false)]
      public uint MainCh {
        get { return result.MainCh; }
        set { SetMainCh(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMainCh(uint value) {
        PrepareBuilder();
        result.hasMainCh = true;
        result.mainCh_ = value;
        return this;
      }
      public Builder ClearMainCh() {
        PrepareBuilder();
        result.hasMainCh = false;
        result.mainCh_ = 0;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> ParallelChList {
        // Returns the builder's own mutable list after copying if needed. Changes made through it
        // go straight into the message being built.
        get { return PrepareBuilder().parallelCh_; }
      }
      public int ParallelChCount {
        // Reads go to result without copying it.
        get { return result.ParallelChCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetParallelCh(int index) {
        return result.GetParallelCh(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetParallelCh(int index, uint value) {
        PrepareBuilder();
        // An index outside the current list range throws from the list; the copy has already
        // happened by then.
        result.parallelCh_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddParallelCh(uint value) {
        PrepareBuilder();
        result.parallelCh_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeParallelCh(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        // Each value is appended in enumeration order after the existing channels.
        result.parallelCh_.Add(values);
        return this;
      }
      public Builder ClearParallelCh() {
        PrepareBuilder();
        // Empties only the builder's private copy. Messages built earlier keep their frozen lists.
        result.parallelCh_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
