// Written in the style of the protobuf-csharp-port classes beside it (message TPacketGetVersionInfo of DevListReq.proto; request 0x20C, reply TRespGetVersionInfo).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketGetVersionInfo : pb::GeneratedMessage<TPacketGetVersionInfo, TPacketGetVersionInfo.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message that new builders start from and Clear returns to. MergeFrom compares
    /// against this exact reference to skip empty merges, so it must never be written to.
    /// </summary>
    private static readonly TPacketGetVersionInfo defaultInstance = new TPacketGetVersionInfo().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order ("ChlID" before "TestID", since 'C' &lt; 'T') for the BinarySearch in
    /// the stream parser. The tags line up by index: ChlID is (1 &lt;&lt; 3) | 0 = 8 and TestID is
    /// (2 &lt;&lt; 3) | 0 = 16, both varints.
    /// </summary>
    private static readonly string[] _tPacketGetVersionInfoFieldNames = new string[] { "ChlID", "TestID" };
    private static readonly uint[] _tPacketGetVersionInfoFieldTags = new uint[] { 8, 16 };
    public static TPacketGetVersionInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketGetVersionInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketGetVersionInfo ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor is held in DevListReq; the static constructor below makes sure DevListReq is
    /// initialized before this getter is read.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.DevListReq.internal__static_SELNEVEX_TPacketGetVersionInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketGetVersionInfo, TPacketGetVersionInfo.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.DevListReq.internal__static_SELNEVEX_TPacketGetVersionInfo__FieldAccessorTable; }
    }

    /// <summary>
    /// Each field has its own presence flag, so a ChlID of 0 that was set explicitly is written,
    /// while an unset one is skipped.
    /// </summary>
    public const int ChlIDFieldNumber = 1;
    private bool hasChlID;
    private uint chlID_;
    public bool HasChlID {
      get { return hasChlID; }
    }
    /// <summary>
    /// uint is not a CLS type, hence the attribute. The value reads as 0 when unset; check HasChlID
    /// to tell "absent" from "sent as 0".
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint ChlID {
      get { return chlID_; }
    }

    /// <summary>
    /// Field 2 works the same way as field 1, with its own flag, and is read back under tag 16.
    /// </summary>
    public const int TestIDFieldNumber = 2;
    private bool hasTestID;
    private uint testID_;
    public bool HasTestID {
      get { return hasTestID; }
    }
    /// <summary>
    /// Reads as 0 when unset; HasTestID tells "absent" from "sent as 0".
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint TestID {
      get { return testID_; }
    }

    /// <summary>
    /// Neither field is required, so this is always true and initialization checks on this type
    /// never fail.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// The size is computed before writing, so it is already cached for any later SerializedSize
    /// read. Fields go out in number order, 1 then 2, each only if its flag is set, followed by any
    /// unknown fields kept from parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketGetVersionInfoFieldNames;
      if (hasChlID) {
        // field_names[0] is "ChlID" and field_names[1] is "TestID"; the names travel with the
        // numbers for output streams that label fields by name.
        output.WriteUInt32(1, field_names[0], ChlID);
      }
      if (hasTestID) {
        output.WriteUInt32(2, field_names[1], TestID);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not yet computed"; any real size is 0 or more.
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
    /// Each present field costs 1 tag byte plus its varint length, and the total is cached.
    /// Example: ChlID 1 and TestID 200 give (1 + 1) + (1 + 2) = 5, because 200 is over 127 and
    /// needs 2 varint bytes. With neither field set the size is 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasChlID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ChlID);
      }
      if (hasTestID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, TestID);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload creates a builder sharing the default instance, merges the given bytes, stream
    /// or coded stream into it, and returns BuildParsed's result. The registry overloads pass
    /// extensionRegistry on for unknown fields.
    /// </summary>
    public static TPacketGetVersionInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketGetVersionInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketGetVersionInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketGetVersionInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketGetVersionInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketGetVersionInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketGetVersionInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketGetVersionInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// A varint length prefix is read first, and only that many bytes are then parsed. Several
    /// requests can therefore sit back to back in one stream.
    /// </summary>
    public static TPacketGetVersionInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TPacketGetVersionInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the instance as is. The Builder's resultIsReadOnly flag, not the message, is what
    /// stops later writes.
    /// </summary>
    private TPacketGetVersionInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// ToBuilder shares this instance with the new builder; a copy is made only when the builder is
    /// first changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketGetVersionInfo prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// With the constructor private, instances come only from the static default or from a Builder.
    /// </summary>
    private TPacketGetVersionInfo() { }
    /// <summary>
    /// Reading DevListReq.Descriptor runs DevListReq's static initialization before Descriptor or
    /// InternalFieldAccessors read its internal__static fields. The comparison result is discarded.
    /// </summary>
    static TPacketGetVersionInfo() {
      object.ReferenceEquals(global::SELNEVEX.DevListReq.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketGetVersionInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts from the shared default marked read-only, so building a message nobody edits
      /// allocates nothing.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Wraps the given message read-only; the first edit copies it, so the message passed in
      /// never changes.
      /// </summary>
      internal Builder(TPacketGetVersionInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared (default, prototype, or already built) and must be copied
      /// before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private TPacketGetVersionInfo result;

      /// <summary>
      /// Copy-on-write guard at the head of every mutator. The flag has to be cleared before
      /// MergeFrom(original), because MergeFrom calls back into PrepareBuilder and would otherwise
      /// loop forever. Copying from DefaultInstance stops at MergeFrom's early return and leaves a
      /// fresh empty message.
      /// </summary>
      private TPacketGetVersionInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketGetVersionInfo original = result;
          result = new TPacketGetVersionInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Base-class code reaches the message through PrepareBuilder, so it never writes into a
      /// shared instance.
      /// </summary>
      protected override TPacketGetVersionInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default with no allocation. Messages built earlier keep their
      /// values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared, since both builders copy before writing. A writable one
      /// is copied into a new builder so the two builders evolve apart.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TPacketGetVersionInfo.Descriptor; }
      }

      public override TPacketGetVersionInfo DefaultInstanceForType {
        get { return TPacketGetVersionInfo.DefaultInstance; }
      }

      /// <summary>
      /// Marks result final before handing it out, so a later setter on this builder works on a
      /// copy. Repeated calls with no edits in between return the same instance.
      /// </summary>
      public override TPacketGetVersionInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// An exact TPacketGetVersionInfo takes the typed merge below; any other message goes to the
      /// base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketGetVersionInfo) {
          return MergeFrom((TPacketGetVersionInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields set in other are copied over. Example: a builder with ChlID 3 and TestID 4,
      /// merged with a message carrying only TestID 9, ends with ChlID 3 and TestID 9. Merging
      /// DefaultInstance returns before any copy is made.
      /// </summary>
      public override Builder MergeFrom(TPacketGetVersionInfo other) {
        if (other == TPacketGetVersionInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
        if (other.HasTestID) {
          TestID = other.TestID;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// Uses the empty registry when none is given.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Made writable first, because the cases below write straight into result's fields.
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A named field arrives as tag 0 plus its name, and the name is turned into a tag.
          // Example: "TestID" is found at index 1 and becomes tag 16. A name not found goes to the
          // unknown fields and the loop moves on.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketGetVersionInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketGetVersionInfoFieldTags[field_ordinal];
            else {
              // Built only when first needed, and seeded with the existing UnknownFields so
              // earlier unknown data is kept.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A bare tag 0 is rejected with an exception; fields already read stay in the
              // builder.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group and ends here. Unknown
              // fields gathered so far are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any tag other than 8 or 16 — for example field 3 as a varint, tag 24 — is kept as
              // an unknown field and written back out by WriteTo.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // Writes straight into result; the read's return value becomes the presence flag. A
              // repeated field 1 keeps the last value read.
              result.hasChlID = input.ReadUInt32(ref result.chlID_);
              break;
            }
            case 16: {
              // Field 2 is handled the same way; the last TestID in the input wins.
              result.hasTestID = input.ReadUInt32(ref result.testID_);
              break;
            }
          }
        }

        // UnknownFields is replaced only when unknown data was actually met.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads go straight to result without PrepareBuilder, so inspecting the builder never
      /// copies.
      /// </summary>
      public bool HasChlID {
        get { return result.hasChlID; }
      }
      [global::System.CLSCompliant(false)]
      public uint ChlID {
        get { return result.ChlID; }
        set { SetChlID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChlID(uint value) {
        // Copies the shared message first if needed, then stores value and flag, and returns the
        // builder for chaining.
        PrepareBuilder();
        result.hasChlID = true;
        result.chlID_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets both flag and value to 0, so the field is dropped from the output and
      /// reads as 0.
      /// </summary>
      public Builder ClearChlID() {
        PrepareBuilder();
        result.hasChlID = false;
        result.chlID_ = 0;
        return this;
      }

      /// <summary>
      /// Presence of TestID in the message being built, read without making a copy.
      /// </summary>
      public bool HasTestID {
        get { return result.hasTestID; }
      }
      [global::System.CLSCompliant(false)]
      public uint TestID {
        get { return result.TestID; }
        set { SetTestID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTestID(uint value) {
        // Copies first if result is shared, then marks TestID present with the new value.
        PrepareBuilder();
        result.hasTestID = true;
        result.testID_ = value;
        return this;
      }
      /// <summary>
      /// Resets TestID to absent and 0, so WriteTo skips field 2.
      /// </summary>
      public Builder ClearTestID() {
        PrepareBuilder();
        result.hasTestID = false;
        result.testID_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
