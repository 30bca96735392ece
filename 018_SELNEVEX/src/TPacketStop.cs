// Written in the style of the protobuf-csharp-port classes beside it (message TPacketStop of ChlCtrl.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketStop : pb::GeneratedMessage<TPacketStop, TPacketStop.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// A single empty message, frozen at type initialization. Builders start from it and compare
    /// against it by reference to skip no-op merges.
    /// </summary>
    private static readonly TPacketStop defaultInstance = new TPacketStop().MakeReadOnly();
    /// <summary>
    /// Field names and their wire tags are parallel arrays: the parser binary-searches the names
    /// with ordinal comparison, so the names must stay sorted and each tag must sit at the same
    /// index as its name. Tag 8 is field 1 with the varint wire type (1 &lt;&lt; 3 | 0).
    /// </summary>
    private static readonly string[] _tPacketStopFieldNames = new string[] { "ChNo" };
    private static readonly uint[] _tPacketStopFieldTags = new uint[] { 8 };
    public static TPacketStop DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketStop DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketStop ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.ChlCtrl.internal__static_SELNEVEX_TPacketStop__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketStop, TPacketStop.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.ChlCtrl.internal__static_SELNEVEX_TPacketStop__FieldAccessorTable; }
    }

    public const int ChNoFieldNumber = 1;
    /// <summary>
    /// The repeated ChNo values. The list stays mutable while a Builder fills it and is frozen by
    /// MakeReadOnly once the message is built.
    /// </summary>
    private pbc::PopsicleList<uint> chNo_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> ChNoList {
      // Callers get a read-only view, so a built message cannot be changed through this property.
      get { return pbc::Lists.AsReadOnly(chNo_); }
    }
    public int ChNoCount {
      get { return chNo_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetChNo(int index) {
      return chNo_[index];
    }

    public override bool IsInitialized {
      get {
        // The message has only a repeated field and no required ones, so it is complete even when
        // the list is empty.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes are written.
      CalcSerializedSize();
      string[] field_names = _tPacketStopFieldNames;
      if (chNo_.Count > 0) {
        // Writes each value with its own tag and no length prefix, so an empty list writes nothing
        // for field 1.
        output.WriteUInt32Array(1, field_names[0], chNo_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size has not been computed yet. Once set, the value is reused on
    /// every later call.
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
      {
        int dataSize = 0;
        // Each value costs its varint length. For example, {5, 300} gives 1 + 2 = 3 data bytes.
        foreach (uint element in ChNoList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Each element adds one tag byte, because tag 8 fits in a single varint byte. For {5, 300}
        // the total is 3 + 2 = 5 bytes, plus any unknown fields.
        size += 1 * chNo_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TPacketStop ParseFrom(pb::ByteString data) {
      // Each overload parses into a fresh builder and freezes the result with BuildParsed.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketStop ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketStop ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketStop ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketStop ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketStop ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketStop ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketStop ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketStop ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited forms first read a length prefix, then parse only that many bytes from the
      // stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TPacketStop ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private TPacketStop MakeReadOnly() {
      // Freezes the list in place and returns the same instance.
      chNo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketStop prototype) {
      return new Builder(prototype);
    }

    private TPacketStop() { }
    static TPacketStop() {
      // Reading ChlCtrl.Descriptor forces that class's static initialization to run first, so the
      // descriptor and accessor table used above exist before they are needed. The comparison
      // result is discarded.
      object.ReferenceEquals(global::SELNEVEX.ChlCtrl.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketStop, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // The builder shares the frozen default instance until the first change, which is
        // copy-on-write.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TPacketStop cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TPacketStop result;

      /// <summary>
      /// Before any write, this swaps a shared read-only result for a new private message and
      /// merges the old contents into it. Without this step, edits would land in a frozen or shared
      /// message.
      /// </summary>
      private TPacketStop PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketStop original = result;
          result = new TPacketStop();
          resultIsReadOnly = false;
          // When the original is the default instance, MergeFrom returns at once and the new
          // message stays empty.
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketStop MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Drops the current result without modifying it, so a message built earlier stays intact.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared safely by the clone. A mutable one is copied through
      /// MergeFrom, so the two builders never share a list.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TPacketStop.Descriptor; }
      }

      public override TPacketStop DefaultInstanceForType {
        get { return TPacketStop.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the result and marks it read-only. A later edit through this builder copies it
      /// first, so the returned message never changes afterwards.
      /// </summary>
      public override TPacketStop BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types go through the base class's field-by-field merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketStop) {
          return MergeFrom((TPacketStop) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketStop other) {
        // Reference check: merging the empty default adds nothing.
        if (other == TPacketStop.DefaultInstance) return this;
        PrepareBuilder();
        if (other.chNo_.Count != 0) {
          // Repeated values are appended, not replaced. For example, a builder holding {1, 2}
          // merged with {3} holds {1, 2, 3}.
          result.chNo_.Add(other.chNo_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when an unrecognised field shows up, and seeded with the fields already
        // known.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag paired with a name comes from input that identifies fields by name. The
          // name is mapped to its binary tag, and unmatched names are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketStopFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketStopFieldTags[field_ordinal];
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
              // Tag 0 outside the name-based path is not a valid field.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is parsed as a group. Collected unknown
              // fields are stored before returning.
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
            case 8:
            // Tag 10 is field 1 with the length-delimited wire type (1 << 3 | 2), which is the
            // packed form. Both forms append to the same list.
            case 10: {
              input.ReadUInt32Array(tag, field_name, result.chNo_);
              break;
            }
          }
        }

        // Reached at end of input. Unknown fields gathered along the way are saved onto the
        // builder.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> ChNoList {
        // Returns the live list of the private result, so changes made through it go straight into
        // the message being built.
        get { return PrepareBuilder().chNo_; }
      }
      public int ChNoCount {
        // Reads only, so no copy of a shared result is needed.
        get { return result.ChNoCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetChNo(int index) {
        return result.GetChNo(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChNo(int index, uint value) {
        // Copies a shared result first, so the assignment never touches a frozen list.
        PrepareBuilder();
        result.chNo_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddChNo(uint value) {
        PrepareBuilder();
        result.chNo_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeChNo(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        // Appends the values in enumeration order after any existing entries.
        result.chNo_.Add(values);
        return this;
      }
      public Builder ClearChNo() {
        PrepareBuilder();
        // Empties the list of the builder's own copy, leaving any previously built message
        // unchanged.
        result.chNo_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
