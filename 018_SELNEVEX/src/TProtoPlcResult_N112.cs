// Written in the style of the protobuf-csharp-port classes beside it (message TProtoPlcResult_N112 of PlcResult.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoPlcResult_N112 : pb::GeneratedMessage<TProtoPlcResult_N112, TProtoPlcResult_N112.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message; new builders point at it, and MergeFrom skips it by reference
    /// comparison.
    /// </summary>
    private static readonly TProtoPlcResult_N112 defaultInstance = new TProtoPlcResult_N112().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally (A, L, R) for the BinarySearch in the stream parser, so AllNG, field 2,
    /// comes first here.
    /// </summary>
    private static readonly string[] _tProtoPlcResult_N112FieldNames = new string[] { "AllNG", "LevelNo", "Result" };
    /// <summary>
    /// Same order as the names: AllNG, field 2 as varint, gives 2 &lt;&lt; 3 = 16; Result, field 3
    /// with wire type 2 (length-delimited bytes), gives 3 &lt;&lt; 3 | 2 = 26.
    /// </summary>
    private static readonly uint[] _tProtoPlcResult_N112FieldTags = new uint[] { 16, 8, 26 };
    public static TProtoPlcResult_N112 DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoPlcResult_N112 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoPlcResult_N112 ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.PlcResult.internal__static_SELNEVEX_TProtoPlcResult_N112__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoPlcResult_N112, TProtoPlcResult_N112.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.PlcResult.internal__static_SELNEVEX_TProtoPlcResult_N112__FieldAccessorTable; }
    }

    public const int LevelNoFieldNumber = 1;
    private bool hasLevelNo;
    private uint levelNo_;
    public bool HasLevelNo {
      get { return hasLevelNo; }
    }
    [global::System.CLSCompliant(false)]
    public uint LevelNo {
      get { return levelNo_; }
    }

    public const int AllNGFieldNumber = 2;
    /// <summary>
    /// Set only when AllNG was assigned or parsed, so 0 sent on the wire is told apart from absent.
    /// </summary>
    private bool hasAllNG;
    private uint allNG_;
    public bool HasAllNG {
      get { return hasAllNG; }
    }
    [global::System.CLSCompliant(false)]
    public uint AllNG {
      get { return allNG_; }
    }

    public const int ResultFieldNumber = 3;
    private bool hasResult;
    /// <summary>
    /// Starts as the empty ByteString rather than null, so Result can be read before it is ever
    /// set.
    /// </summary>
    private pb::ByteString result_ = pb::ByteString.Empty;
    public bool HasResult {
      get { return hasResult; }
    }
    public pb::ByteString Result {
      get { return result_; }
    }

    /// <summary>
    /// With no required fields this returns true unconditionally, even when nothing is set.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the cached size before output begins.
      CalcSerializedSize();
      // Indices follow the sorted name array: LevelNo uses index 1, AllNG index 0 and Result index
      // 2.
      string[] field_names = _tProtoPlcResult_N112FieldNames;
      if (hasLevelNo) {
        output.WriteUInt32(1, field_names[1], LevelNo);
      }
      if (hasAllNG) {
        output.WriteUInt32(2, field_names[0], AllNG);
      }
      if (hasResult) {
        // Written as a length-prefixed block whenever its flag is set, even if it holds zero
        // bytes.
        output.WriteBytes(3, field_names[2], Result);
      }
      // Unknown fields read earlier are written back after the known fields.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed.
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
    /// Adds tag and payload size for each set field: LevelNo = 1 costs 2 bytes, a 10-byte Result
    /// costs tag 1 + length 1 + 10 = 12, so the total is 14 plus any unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasLevelNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, LevelNo);
      }
      if (hasAllNG) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, AllNG);
      }
      if (hasResult) {
        size += pb::CodedOutputStream.ComputeBytesSize(3, Result);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every overload parses into a fresh builder and returns BuildParsed's message.
    /// </summary>
    public static TProtoPlcResult_N112 ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoPlcResult_N112 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoPlcResult_N112 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoPlcResult_N112 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoPlcResult_N112 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoPlcResult_N112 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoPlcResult_N112 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoPlcResult_N112 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first, so several messages can follow each other in one stream.
    /// </summary>
    public static TProtoPlcResult_N112 ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoPlcResult_N112 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance; read-only status is tracked by the builder, not by the message.
    /// </summary>
    private TProtoPlcResult_N112 MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The builder shares this message until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoPlcResult_N112 prototype) {
      return new Builder(prototype);
    }

    private TProtoPlcResult_N112() { }
    /// <summary>
    /// Touching PlcResult.Descriptor makes that class initialize first; the comparison result is
    /// unused.
    /// </summary>
    static TProtoPlcResult_N112() {
      object.ReferenceEquals(global::SELNEVEX.PlcResult.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoPlcResult_N112, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Shares the default instance until something is set.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoPlcResult_N112 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// While true, result may be referenced elsewhere and is copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoPlcResult_N112 result;

      /// <summary>
      /// Replaces a shared result with a new instance filled by MergeFrom. The flag drops before
      /// MergeFrom, since MergeFrom calls PrepareBuilder again and would otherwise keep copying
      /// without end.
      /// </summary>
      private TProtoPlcResult_N112 PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoPlcResult_N112 original = result;
          result = new TProtoPlcResult_N112();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Reading this copies a shared result first, so the caller gets a writable instance.
      /// </summary>
      protected override TProtoPlcResult_N112 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default rather than clearing fields that a built message may
      /// still hold.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared again; a writable one is copied so the two builders stay
      /// independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoPlcResult_N112.Descriptor; }
      }

      public override TProtoPlcResult_N112 DefaultInstanceForType {
        get { return TProtoPlcResult_N112.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result before returning it; later setters on this builder copy it first, leaving
      /// the returned message unchanged.
      /// </summary>
      public override TProtoPlcResult_N112 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Any other message type is handed to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoPlcResult_N112) {
          return MergeFrom((TProtoPlcResult_N112) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoPlcResult_N112 other) {
        // Merging the shared empty message is a no-op, detected by reference.
        if (other == TProtoPlcResult_N112.DefaultInstance) return this;
        PrepareBuilder();
        // Fields set in other overwrite this builder's values; a set Result replaces the current
        // bytes whole rather than appending to them.
        if (other.HasLevelNo) {
          LevelNo = other.LevelNo;
        }
        if (other.HasAllNG) {
          AllNG = other.AllNG;
        }
        if (other.HasResult) {
          Result = other.Result;
        }
        // Unknown fields from other are added to this builder's set.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Result must be writable, as the cases below assign its fields directly.
        PrepareBuilder();
        // Built lazily from the existing unknown fields on the first unrecognized field.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-based input gives tag 0 plus a name; a matching name is turned into its binary
          // tag, an unmatched one is stored as unknown and the loop moves on.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoPlcResult_N112FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoPlcResult_N112FieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // Default may sit before the numbered cases; it still matches only tags other than 0, 8,
          // 16 and 26.
          switch (tag) {
            case 0: {
              // A zero tag cannot start a binary field, so parsing fails here.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Stops at an end group tag when this message is nested as a group, storing unknown
              // fields first.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unrecognized tags are kept, not dropped: Result sent as a varint gives tag 24
              // instead of 26 and is stored as unknown.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              result.hasLevelNo = input.ReadUInt32(ref result.levelNo_);
              break;
            }
            case 16: {
              result.hasAllNG = input.ReadUInt32(ref result.allNG_);
              break;
            }
            case 26: {
              // ReadBytes fills result_ with the length-delimited payload and its return value
              // sets the has flag.
              result.hasResult = input.ReadBytes(ref result.result_);
              break;
            }
          }
        }

        // Collected unknown fields are stored once input ends.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads the current result without copying it.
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
      /// Unsets LevelNo and zeroes it so it matches a fresh message and is skipped on output.
      /// </summary>
      public Builder ClearLevelNo() {
        PrepareBuilder();
        result.hasLevelNo = false;
        result.levelNo_ = 0;
        return this;
      }

      public bool HasAllNG {
        get { return result.hasAllNG; }
      }
      [global::System.CLSCompliant(false)]
      public uint AllNG {
        get { return result.AllNG; }
        set { SetAllNG(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetAllNG(uint value) {
        PrepareBuilder();
        result.hasAllNG = true;
        result.allNG_ = value;
        return this;
      }
      /// <summary>
      /// After this HasAllNG is false and AllNG is left out of WriteTo and the size.
      /// </summary>
      public Builder ClearAllNG() {
        PrepareBuilder();
        result.hasAllNG = false;
        result.allNG_ = 0;
        return this;
      }

      public bool HasResult {
        get { return result.hasResult; }
      }
      public pb::ByteString Result {
        get { return result.Result; }
        set { SetResult(value); }
      }
      public Builder SetResult(pb::ByteString value) {
        // A null value is rejected before PrepareBuilder, so a rejected call leaves the builder
        // unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasResult = true;
        result.result_ = value;
        return this;
      }
      /// <summary>
      /// Resets to ByteString.Empty rather than null, matching a fresh message, and drops the field
      /// from output.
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
