// Written in the style of the protobuf-csharp-port classes beside it (message TRespStart of StartInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespStart : pb::GeneratedMessage<TRespStart, TRespStart.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared default with TestId unset. Builders point at it and copy before changing anything, so
    /// it stays empty.
    /// </summary>
    private static readonly TRespStart defaultInstance = new TRespStart().MakeReadOnly();
    /// <summary>
    /// "TestId" maps to tag 8, which is field number 1 shifted left three bits with wire type 0
    /// (varint): (1 &lt;&lt; 3) | 0 = 8. Both arrays must stay in ordinal name order for the binary
    /// search in MergeFrom.
    /// </summary>
    private static readonly string[] _tRespStartFieldNames = new string[] { "TestId" };
    private static readonly uint[] _tRespStartFieldTags = new uint[] { 8 };
    public static TRespStart DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespStart DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespStart ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Taken from the StartInfo class, whose static setup is forced by this class's static
    /// constructor.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TRespStart__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespStart, TRespStart.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TRespStart__FieldAccessorTable; }
    }

    /// <summary>
    /// hasTestId records whether TestId was set, apart from its value. An explicit 0 is therefore
    /// still written, while an unset field is left out.
    /// </summary>
    public const int TestIdFieldNumber = 1;
    private bool hasTestId;
    private uint testId_;
    public bool HasTestId {
      get { return hasTestId; }
    }
    [global::System.CLSCompliant(false)]
    public uint TestId {
      get { return testId_; }
    }

    /// <summary>
    /// TestId is optional, so there is nothing to check and the result is always true.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// The size is computed first so the cache is filled. TestId goes out as field 1 only when it
    /// is set, followed by any unknown fields.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tRespStartFieldNames;
      if (hasTestId) {
        output.WriteUInt32(1, field_names[0], TestId);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed. Any real size is 0 or more, and once stored it is
    /// returned directly.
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
    /// Sums the tag and varint bytes of TestId when set, plus the unknown-field bytes. For example,
    /// TestId 300 costs 1 tag byte plus 2 varint bytes = 3, TestId 5 costs 2, and an unset TestId
    /// costs 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasTestId) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, TestId);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload creates a builder, merges the input into it and finishes with
    /// BuildParsed.
    /// </summary>
    public static TRespStart ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespStart ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespStart ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespStart ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespStart ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespStart ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespStart ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespStart ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// A varint length prefix is read first and only that many bytes are parsed, so messages can be
    /// stacked on one stream.
    /// </summary>
    public static TRespStart ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TRespStart ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns this unchanged. It is the builder's read-only flag that stops writes to a message it
    /// has handed out.
    /// </summary>
    private TRespStart MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TRespStart prototype) {
      return new Builder(prototype);
    }

    private TRespStart() { }
    /// <summary>
    /// Reading StartInfo.Descriptor triggers that class's static initialization, so the descriptor
    /// and accessor table exist before first use.
    /// </summary>
    static TRespStart() {
      object.ReferenceEquals(global::SELNEVEX.StartInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespStart, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Begins by sharing the default instance, marked read-only so the first setter copies it.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the prototype given to ToBuilder or CreateBuilder until a change is made.
      /// </summary>
      internal Builder(TRespStart cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TRespStart result;

      /// <summary>
      /// Copies a shared result before it is written. The flag is cleared before
      /// MergeFrom(original) because MergeFrom calls PrepareBuilder again, and with the flag still
      /// set it would recurse without end.
      /// </summary>
      private TRespStart PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespStart original = result;
          result = new TRespStart();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespStart MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Goes back to the shared default instead of resetting fields, so a message already returned
      /// keeps its TestId.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is safe to share because neither builder writes to it without copying.
      /// A writable result is copied through MergeFrom.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TRespStart.Descriptor; }
      }

      public override TRespStart DefaultInstanceForType {
        get { return TRespStart.DefaultInstance; }
      }

      /// <summary>
      /// After this, the returned message is marked read-only, and the next setter on this builder
      /// copies it first. An untouched builder returns the shared default.
      /// </summary>
      public override TRespStart BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types are merged by the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespStart) {
          return MergeFrom((TRespStart) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Merging the default changes nothing, so the method returns early. TestId is copied only
      /// when the other message has it, so an unset field never clears a value here; for example, 5
      /// merged with an unset TestId stays 5.
      /// </summary>
      public override Builder MergeFrom(TRespStart other) {
        if (other == TRespStart.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasTestId) {
          TestId = other.TestId;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag is reached. Tag 8 fills TestId and
      /// every other non-zero tag is kept as an unknown field.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when an unknown field appears, starting from the existing unknown fields so
        // they are kept. It is written back at the end.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Inputs that give field names report tag 0 with the name. A name such as "TestId" is
          // turned into tag 8 and handled by the switch below, while an unknown name is kept as an
          // unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespStartFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespStartFieldTags[field_ordinal];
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
              // A zero tag with no name is not valid protobuf, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // The end-group tag belongs to an enclosing group. Returning here leaves the rest of
              // the stream to that group's reader.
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
            // The order of cases in a C# switch has no effect. ReadUInt32 writes straight into the
            // result, and its bool return sets the has-flag. A repeated tag 8 simply overwrites
            // the earlier value.
            case 8: {
              result.hasTestId = input.ReadUInt32(ref result.testId_);
              break;
            }
          }
        }

        // The input is exhausted. Pending unknown fields are saved before returning.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads the current result without copying it.
      /// </summary>
      public bool HasTestId {
        get { return result.hasTestId; }
      }
      [global::System.CLSCompliant(false)]
      public uint TestId {
        get { return result.TestId; }
        set { SetTestId(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTestId(uint value) {
        PrepareBuilder();
        result.hasTestId = true;
        result.testId_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so TestId reads 0 and is no longer written.
      /// </summary>
      public Builder ClearTestId() {
        PrepareBuilder();
        result.hasTestId = false;
        result.testId_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
