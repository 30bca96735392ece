// Written in the style of the protobuf-csharp-port classes beside it (message ProtocHisContinueMapResp of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocHisContinueMapResp : pb::GeneratedMessage<ProtocHisContinueMapResp, ProtocHisContinueMapResp.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// A frozen instance with hasTestID false and TestID 0. The builders share it, and MergeFrom
    /// returns early when handed this exact reference.
    /// </summary>
    private static readonly ProtocHisContinueMapResp defaultInstance = new ProtocHisContinueMapResp().MakeReadOnly();
    /// <summary>
    /// There is a single name, so the table used for binary search is sorted by default.
    /// </summary>
    private static readonly string[] _protocHisContinueMapRespFieldNames = new string[] { "TestID" };
    /// <summary>
    /// Tag 8 is field 1 shifted left three bits with wire type 0 (varint): 1&lt;&lt;3|0 = 8.
    /// </summary>
    private static readonly uint[] _protocHisContinueMapRespFieldTags = new uint[] { 8 };
    public static ProtocHisContinueMapResp DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocHisContinueMapResp DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocHisContinueMapResp ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocHisContinueMapResp__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocHisContinueMapResp, ProtocHisContinueMapResp.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocHisContinueMapResp__FieldAccessorTable; }
    }

    public const int TestIDFieldNumber = 1;
    /// <summary>
    /// This presence flag is kept apart from the value so that an explicit 0 can be told apart from
    /// an unset field. TestID alone returns 0 in both cases.
    /// </summary>
    private bool hasTestID;
    private int testID_;
    public bool HasTestID {
      get { return hasTestID; }
    }
    public int TestID {
      get { return testID_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// The field is written only when its flag is set, so TestID set to 0 is still written and an
    /// unset one is not. Unknown fields follow it.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _protocHisContinueMapRespFieldNames;
      if (hasTestID) {
        output.WriteInt32(1, field_names[0], TestID);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// The value -1 marks the size as not yet computed.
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
    /// The size is the tag byte plus the value's varint length. For example, TestID 300 needs 1 + 2
    /// = 3 bytes, and a negative value is sign-extended to a 10-byte varint, giving 11. The result
    /// is cached in memoizedSerializedSize.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasTestID) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, TestID);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload creates a Builder, merges the input and calls BuildParsed.
    /// </summary>
    public static ProtocHisContinueMapResp ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocHisContinueMapResp ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocHisContinueMapResp ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocHisContinueMapResp ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocHisContinueMapResp ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocHisContinueMapResp ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocHisContinueMapResp ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocHisContinueMapResp ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocHisContinueMapResp ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocHisContinueMapResp ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// There is no list to freeze, so this only returns the instance. BuildPartial and the default
    /// instance still call it, as in the other messages.
    /// </summary>
    private ProtocHisContinueMapResp MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocHisContinueMapResp prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Instances come only from the default instance, from PrepareBuilder, or through a Builder.
    /// </summary>
    private ProtocHisContinueMapResp() { }
    /// <summary>
    /// Reading Protoc.Descriptor forces the file descriptor to initialize before Descriptor or the
    /// accessor table is used.
    /// </summary>
    static ProtocHisContinueMapResp() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocHisContinueMapResp, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing DefaultInstance. Nothing is allocated until the first setter calls
      /// PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the prototype. The read-only flag makes the first change copy it instead of
      /// altering the caller's message.
      /// </summary>
      internal Builder(ProtocHisContinueMapResp cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private ProtocHisContinueMapResp result;

      /// <summary>
      /// Copy-on-write. The flag is cleared before MergeFrom(original), so that merge's own
      /// PrepareBuilder call does not recurse, and the merge copies TestID only if it was set.
      /// </summary>
      private ProtocHisContinueMapResp PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocHisContinueMapResp original = result;
          result = new ProtocHisContinueMapResp();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocHisContinueMapResp MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets to the shared default instance without allocating.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A frozen result can be shared with the new builder. A mutable one is copied through
      /// MergeFrom so that later setters on one builder do not affect the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocHisContinueMapResp.Descriptor; }
      }

      public override ProtocHisContinueMapResp DefaultInstanceForType {
        get { return ProtocHisContinueMapResp.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only before returning it, so a later SetTestID on this builder
      /// copies first and the returned message keeps its value.
      /// </summary>
      public override ProtocHisContinueMapResp BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocHisContinueMapResp) {
          return MergeFrom((ProtocHisContinueMapResp) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// A scalar field is overwritten only when other has it set. For example, a builder with
      /// TestID 5 merging a message with TestID 7 ends with 7, while merging one without TestID
      /// keeps 5.
      /// </summary>
      public override Builder MergeFrom(ProtocHisContinueMapResp other) {
        if (other == ProtocHisContinueMapResp.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasTestID) {
          TestID = other.TestID;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops over tags until the input ends. A tag of 0 with a field name is resolved through the
      /// name table. A bare tag of 0 throws. An end-group tag returns early. Fields it does not
      /// recognize go into an unknown-field builder that is created only when first needed.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocHisContinueMapRespFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocHisContinueMapRespFieldTags[field_ordinal];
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
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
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
              // ReadInt32 fills testID_ through the reference, and its boolean result becomes the
              // presence flag. A later tag 8 overwrites an earlier one.
              result.hasTestID = input.ReadInt32(ref result.testID_);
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
      /// Reads the flag from the current result without copying it.
      /// </summary>
      public bool HasTestID {
        get { return result.hasTestID; }
      }
      public int TestID {
        get { return result.TestID; }
        set { SetTestID(value); }
      }
      /// <summary>
      /// Sets the flag together with the value, so any int, including 0, counts as present and will
      /// be written.
      /// </summary>
      public Builder SetTestID(int value) {
        PrepareBuilder();
        result.hasTestID = true;
        result.testID_ = value;
        return this;
      }
      /// <summary>
      /// Restores the value to 0 and clears the flag, so WriteTo and CalcSerializedSize skip the
      /// field.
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
