// Written in the style of the protobuf-csharp-port classes beside it (message PlcStatusMTWInfo of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PlcStatusMTWInfo : pb::GeneratedMessage<PlcStatusMTWInfo, PlcStatusMTWInfo.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// The shared empty instance is frozen as soon as the type initializes, so its Status list can
    /// never grow. Builders start from it and copy before their first change, and Builder.MergeFrom
    /// skips it as a source.
    /// </summary>
    private static readonly PlcStatusMTWInfo defaultInstance = new PlcStatusMTWInfo().MakeReadOnly();
    /// <summary>
    /// MergeFrom binary-searches this array when an input reader reports a field by name instead of
    /// by number. It must stay in ordinal order and line up index for index with
    /// _plcStatusMTWInfoFieldTags.
    /// </summary>
    private static readonly string[] _plcStatusMTWInfoFieldNames = new string[] { "Status" };
    /// <summary>
    /// 8 is (1 &lt;&lt; 3) | 0: field 1 with the varint wire type, which is the form WriteTo emits.
    /// A name found in MergeFrom becomes this tag and is then read by the case 8 branch.
    /// </summary>
    private static readonly uint[] _plcStatusMTWInfoFieldTags = new uint[] { 8 };
    public static PlcStatusMTWInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override PlcStatusMTWInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PlcStatusMTWInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // The value is a static field of Protoc that is filled by its static constructor. The static
      // constructor of this class touches Protoc.Descriptor so that the field is set before this
      // getter can run.
      get { return global::BTSCS.Protoc.internal__static_BTSCS_PlcStatusMTWInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<PlcStatusMTWInfo, PlcStatusMTWInfo.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_PlcStatusMTWInfo__FieldAccessorTable; }
    }

    public const int StatusFieldNumber = 1;
    /// <summary>
    /// Holds the repeated values in arrival order, keeping duplicates and negative numbers as they
    /// are. After MakeReadOnly the list refuses changes, which is why the Builder copies the
    /// message before writing.
    /// </summary>
    private pbc::PopsicleList<int> status_ = new pbc::PopsicleList<int>();
    public scg::IList<int> StatusList {
      // The read-only wrapper stops callers from appending through a message's public list,
      // whether or not the message has been frozen yet.
      get { return pbc::Lists.AsReadOnly(status_); }
    }
    public int StatusCount {
      get { return status_.Count; }
    }
    public int GetStatus(int index) {
      // The index must lie in 0..StatusCount-1; no range check is done here beyond whatever the
      // list indexer does.
      return status_[index];
    }

    public override bool IsInitialized {
      get {
        // Returns true unconditionally, so an initialization check made while parsing or building
        // never rejects this type as incomplete.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and stores the memoized size before any bytes are written, so later
      // SerializedSize reads are answered from the cache.
      CalcSerializedSize();
      string[] field_names = _plcStatusMTWInfoFieldNames;
      // An empty list writes nothing, not even a tag. An empty message with no unknown fields
      // therefore serializes to zero bytes.
      if (status_.Count > 0) {
        // Each element is written with its own tag 8 rather than as one packed block.
        // CalcSerializedSize counts one tag byte per element to match.
        output.WriteInt32Array(1, field_names[0], status_);
      }
      // Unknown fields kept from parsing are written after Status, so a parse-then-write round
      // trip keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet; any real size is zero or more.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        // Once cached, the size is returned without walking the list again.
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      // Worked example with Status [1, 300, -1]: the element sizes are 1 + 2 + 10 = 13 bytes (a
      // negative int32 always takes ten varint bytes), plus 3 tag bytes, for 16 in all.
      size = 0;
      {
        int dataSize = 0;
        foreach (int element in StatusList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // One byte per tag holds because field number 1 with any wire type fits in a single-byte
        // tag.
        size += 1 * status_.Count;
      }
      size += UnknownFields.SerializedSize;
      // Storing the result lets WriteTo and SerializedSize share one computation.
      memoizedSerializedSize = size;
      return size;
    }
    public static PlcStatusMTWInfo ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload works the same way: it creates a fresh builder, merges the whole
      // input into it, and returns the frozen message from BuildParsed. The registry overloads
      // pass their registry on to unknown-field parsing.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static PlcStatusMTWInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PlcStatusMTWInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static PlcStatusMTWInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PlcStatusMTWInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static PlcStatusMTWInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static PlcStatusMTWInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static PlcStatusMTWInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static PlcStatusMTWInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited form first reads a varint length prefix and then exactly that many bytes as
      // the message. This lets several messages be read one after another from the same stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static PlcStatusMTWInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private PlcStatusMTWInfo MakeReadOnly() {
      // Freezing the list is what makes a built message immutable, and the Builder relies on it
      // through resultIsReadOnly.
      status_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance and copies it only on its first mutation, so ToBuilder
    /// itself costs no copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PlcStatusMTWInfo prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances only come from the default instance, from builders or from parsing.
    /// </summary>
    private PlcStatusMTWInfo() { }
    static PlcStatusMTWInfo() {
      // The comparison result is thrown away. Reading Protoc.Descriptor is what forces Protoc's
      // static constructor to run, which fills the descriptor and accessor-table fields before
      // this class reads them.
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<PlcStatusMTWInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // A new builder points at the shared default instance and is flagged read-only, so it
        // never writes into that instance.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(PlcStatusMTWInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared: with the default instance, with a prototype, or with a
      /// message already returned by BuildPartial. Every mutator goes through PrepareBuilder, which
      /// copies when this flag is set.
      /// </summary>
      private bool resultIsReadOnly;
      private PlcStatusMTWInfo result;

      private PlcStatusMTWInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          PlcStatusMTWInfo original = result;
          // Copy on write: a fresh mutable instance, into which MergeFrom(original) copies Status
          // and the unknown fields. The flag must be cleared before that merge, because MergeFrom
          // calls PrepareBuilder again and would otherwise recurse without end.
          result = new PlcStatusMTWInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override PlcStatusMTWInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Clearing only points the builder back at the shared default instance; nothing is copied
        // or emptied.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        if (resultIsReadOnly) {
          // A read-only result can be shared by both builders, because either one copies before it
          // writes.
          return new Builder(result);
        } else {
          // A result that is still mutable must be copied through MergeFrom, so that the two
          // builders do not write into one list.
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return PlcStatusMTWInfo.Descriptor; }
      }

      public override PlcStatusMTWInfo DefaultInstanceForType {
        get { return PlcStatusMTWInfo.DefaultInstance; }
      }

      public override PlcStatusMTWInfo BuildPartial() {
        if (resultIsReadOnly) {
          // Calling build twice with no change in between returns the same instance.
          return result;
        }
        // Setting the flag before freezing means any later change on this builder first copies,
        // leaving the returned message untouched.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PlcStatusMTWInfo) {
          return MergeFrom((PlcStatusMTWInfo) other);
        } else {
          // Messages of any other type go through the base class's general merge.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(PlcStatusMTWInfo other) {
        // Merging the empty default instance changes nothing, and returning early also avoids a
        // needless copy.
        if (other == PlcStatusMTWInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.status_.Count != 0) {
          // Merging appends rather than replaces: merging [1, 2] into a builder that holds [3]
          // gives [3, 1, 2].
          result.status_.Add(other.status_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // The unknown-field builder is created only on first need, seeded from the unknown fields
        // already present so that earlier ones are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name means the reader identifies fields by name. A known
          // name is turned into its tag; an unknown name is stored as an unknown field and the
          // loop moves on.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_plcStatusMTWInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _plcStatusMTWInfoFieldTags[field_ordinal];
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
              // A zero tag with no name is not a valid field, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group inside another
              // message. Unknown fields gathered so far are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag is kept as an unknown field rather than dropped, and WriteTo later
              // writes it back out.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8:
            // Both encodings are accepted: 8 carries one unpacked value per tag, and 10 ((1 << 3)
            // | 2) carries a length-prefixed packed run. ReadInt32Array appends either kind to the
            // list.
            case 10: {
              input.ReadInt32Array(tag, field_name, result.status_);
              break;
            }
          }
        }

        // Unknown fields collected up to the end of the input are stored here.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public pbc::IPopsicleList<int> StatusList {
        // Returns the builder's live list after the copy-on-write step, so changes made through it
        // land directly in the message being built until BuildPartial freezes it.
        get { return PrepareBuilder().status_; }
      }
      public int StatusCount {
        // Reads need no copy, so they go straight to result, which may still be a shared instance.
        get { return result.StatusCount; }
      }
      public int GetStatus(int index) {
        return result.GetStatus(index);
      }
      public Builder SetStatus(int index, int value) {
        PrepareBuilder();
        // Replaces an existing element in place; use AddStatus to make the list longer.
        result.status_[index] = value;
        return this;
      }
      public Builder AddStatus(int value) {
        PrepareBuilder();
        result.status_.Add(value);
        return this;
      }
      public Builder AddRangeStatus(scg::IEnumerable<int> values) {
        PrepareBuilder();
        // Appends the values in enumeration order after any that are already present.
        result.status_.Add(values);
        return this;
      }
      public Builder ClearStatus() {
        PrepareBuilder();
        // Empties only the builder's private copy; the shared default instance is not touched.
        result.status_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
