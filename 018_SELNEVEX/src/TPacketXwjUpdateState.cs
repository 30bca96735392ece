// Written in the style of the protobuf-csharp-port classes beside it (message TPacketXwjUpdateState of DevList.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketXwjUpdateState : pb::GeneratedMessage<TPacketXwjUpdateState, TPacketXwjUpdateState.Builder>, global::SELNEVEX.ProtoInterface {
    private static readonly TPacketXwjUpdateState defaultInstance = new TPacketXwjUpdateState().MakeReadOnly();
    /// <summary>
    /// Ordinal sort puts "CurrXwjIndex", "ProcessPercent" and "XwjCount" in that order, which is
    /// not field-number order. The BinarySearch in MergeFrom depends on this sorting, so a new name
    /// must be inserted at its sorted position, with its tag at the same index below.
    /// </summary>
    private static readonly string[] _tPacketXwjUpdateStateFieldNames = new string[] { "CurrXwjIndex", "ProcessPercent", "XwjCount" };
    /// <summary>
    /// Each tag is field number &lt;&lt; 3 with varint wire type 0. CurrXwjIndex is field 2, giving
    /// 16; ProcessPercent is field 3, giving 24; XwjCount is field 1, giving 8. For example, the
    /// name "XwjCount" is found at index 2, maps to 8, and reaches case 8 of the switch.
    /// </summary>
    private static readonly uint[] _tPacketXwjUpdateStateFieldTags = new uint[] { 16, 24, 8 };
    public static TPacketXwjUpdateState DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketXwjUpdateState DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketXwjUpdateState ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TPacketXwjUpdateState__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketXwjUpdateState, TPacketXwjUpdateState.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TPacketXwjUpdateState__FieldAccessorTable; }
    }

    public const int XwjCountFieldNumber = 1;
    /// <summary>
    /// The has flag is kept apart from the value so that an explicit 0 can be told apart from a
    /// field that was never set. Only fields whose flag is set are written or counted in the size.
    /// </summary>
    private bool hasXwjCount;
    private uint xwjCount_;
    public bool HasXwjCount {
      get { return hasXwjCount; }
    }
    [global::System.CLSCompliant(false)]
    public uint XwjCount {
      get { return xwjCount_; }
    }

    public const int CurrXwjIndexFieldNumber = 2;
    private bool hasCurrXwjIndex;
    private uint currXwjIndex_;
    public bool HasCurrXwjIndex {
      get { return hasCurrXwjIndex; }
    }
    [global::System.CLSCompliant(false)]
    public uint CurrXwjIndex {
      get { return currXwjIndex_; }
    }

    public const int ProcessPercentFieldNumber = 3;
    private bool hasProcessPercent;
    private uint processPercent_;
    public bool HasProcessPercent {
      get { return hasProcessPercent; }
    }
    [global::System.CLSCompliant(false)]
    public uint ProcessPercent {
      get { return processPercent_; }
    }

    public override bool IsInitialized {
      get {
        // Returns true without checking fields, so a message with none of its three values set
        // still counts as complete.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the cached size before writing; the value returned here is not used.
      CalcSerializedSize();
      string[] field_names = _tPacketXwjUpdateStateFieldNames;
      if (hasXwjCount) {
        // field_names[2] is "XwjCount" because the name array is sorted, not ordered by field
        // number. The same applies to indexes 0 and 1 below.
        output.WriteUInt32(1, field_names[2], XwjCount);
      }
      if (hasCurrXwjIndex) {
        output.WriteUInt32(2, field_names[0], CurrXwjIndex);
      }
      if (hasProcessPercent) {
        output.WriteUInt32(3, field_names[1], ProcessPercent);
      }
      // Unknown fields read during parsing are written last, after the three known fields.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 marks the size as not yet computed. The first result is cached and then
    /// reused, which holds only while the message's fields stay fixed.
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
      if (hasXwjCount) {
        // ComputeUInt32Size counts the one-byte tag plus the varint value. For example, an
        // XwjCount of 300 needs two varint bytes, giving 3 bytes in total, while a value of 0 set
        // explicitly still costs 2.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, XwjCount);
      }
      if (hasCurrXwjIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, CurrXwjIndex);
      }
      if (hasProcessPercent) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, ProcessPercent);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TPacketXwjUpdateState ParseFrom(pb::ByteString data) {
      // Every ParseFrom variant follows the same path: a new builder merges the whole input, and
      // BuildParsed returns the resulting instance.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketXwjUpdateState ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketXwjUpdateState ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketXwjUpdateState ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketXwjUpdateState ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketXwjUpdateState ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketXwjUpdateState ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketXwjUpdateState ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketXwjUpdateState ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a length prefix first and then only that many bytes, so messages can be read one at
      // a time from a shared stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TPacketXwjUpdateState ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private TPacketXwjUpdateState MakeReadOnly() {
      // This message has no lists to freeze, so nothing needs doing. Immutability after building
      // comes from the builder's read-only flag alone.
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketXwjUpdateState prototype) {
      return new Builder(prototype);
    }

    private TPacketXwjUpdateState() { }
    static TPacketXwjUpdateState() {
      // The comparison result is discarded. Touching DevList.Descriptor makes DevList run its
      // static initialization before this type's descriptor or accessor table is read.
      object.ReferenceEquals(global::SELNEVEX.DevList.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketXwjUpdateState, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts out sharing the frozen default instance. The first setter call copies it through
        // PrepareBuilder.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TPacketXwjUpdateState cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TPacketXwjUpdateState result;

      private TPacketXwjUpdateState PrepareBuilder() {
        // Copy-on-write: the shared instance is replaced by a new one, and the old values are
        // merged back in. The flag is cleared before the merge, because MergeFrom calls
        // PrepareBuilder itself and would otherwise loop.
        if (resultIsReadOnly) {
          TPacketXwjUpdateState original = result;
          result = new TPacketXwjUpdateState();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketXwjUpdateState MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Clear points back at the shared default instead of resetting the has flags one by one.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A builder still sharing its instance hands that instance to the clone. A builder with a
        // private copy merges it into a new builder, so later edits to either builder do not
        // affect the other.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TPacketXwjUpdateState.Descriptor; }
      }

      public override TPacketXwjUpdateState DefaultInstanceForType {
        get { return TPacketXwjUpdateState.DefaultInstance; }
      }

      public override TPacketXwjUpdateState BuildPartial() {
        // If nothing has changed since the last build, the same instance is returned again.
        // Otherwise the flag is set, so any later setter copies first and the returned message
        // keeps its values.
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketXwjUpdateState) {
          return MergeFrom((TPacketXwjUpdateState) other);
        } else {
          // Messages of a different type are merged by the base class rather than field by field
          // here.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketXwjUpdateState other) {
        // The default instance carries nothing to merge, so it is skipped by a reference check.
        // Otherwise only fields that other has set are copied over, and they overwrite existing
        // values. For example, a builder with XwjCount 5 merged with a message carrying only
        // ProcessPercent 40 ends with both values.
        if (other == TPacketXwjUpdateState.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasXwjCount) {
          XwjCount = other.XwjCount;
        }
        if (other.HasCurrXwjIndex) {
          CurrXwjIndex = other.CurrXwjIndex;
        }
        if (other.HasProcessPercent) {
          ProcessPercent = other.ProcessPercent;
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
          // A zero tag paired with a name comes from input that names its fields. The name is
          // turned into the numeric tag via the parallel arrays; a name that is not found is
          // stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketXwjUpdateStateFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketXwjUpdateStateFieldTags[field_ordinal];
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
              // A zero tag without a name cannot be a field, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends the read when this message is nested as a group. Unknown
              // fields gathered so far are kept before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Created lazily and seeded from the current unknown fields, so fields merged
              // earlier are not lost.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32 reports whether a value was read, and that result becomes the has flag.
              // If the field appears more than once in the stream, the last value wins.
              result.hasXwjCount = input.ReadUInt32(ref result.xwjCount_);
              break;
            }
            case 16: {
              result.hasCurrXwjIndex = input.ReadUInt32(ref result.currXwjIndex_);
              break;
            }
            case 24: {
              result.hasProcessPercent = input.ReadUInt32(ref result.processPercent_);
              break;
            }
          }
        }

        // Commits any unknown fields gathered during the loop once the input is exhausted.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasXwjCount {
        // Read directly from result, so checking a flag never triggers a copy.
        get { return result.hasXwjCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint XwjCount {
        get { return result.XwjCount; }
        // The setter goes through SetXwjCount, so assigning the property also copies before
        // writing.
        set { SetXwjCount(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetXwjCount(uint value) {
        // Copies the shared instance if needed before the flag and value are written into the
        // private copy.
        PrepareBuilder();
        result.hasXwjCount = true;
        result.xwjCount_ = value;
        return this;
      }
      public Builder ClearXwjCount() {
        PrepareBuilder();
        result.hasXwjCount = false;
        // The value is reset to 0 as well as the flag, so the getter reads 0 after clearing.
        result.xwjCount_ = 0;
        return this;
      }

      public bool HasCurrXwjIndex {
        get { return result.hasCurrXwjIndex; }
      }
      [global::System.CLSCompliant(false)]
      public uint CurrXwjIndex {
        get { return result.CurrXwjIndex; }
        // Assignment goes through SetCurrXwjIndex and so gets the same copy-before-write handling.
        set { SetCurrXwjIndex(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCurrXwjIndex(uint value) {
        PrepareBuilder();
        result.hasCurrXwjIndex = true;
        result.currXwjIndex_ = value;
        return this;
      }
      public Builder ClearCurrXwjIndex() {
        PrepareBuilder();
        result.hasCurrXwjIndex = false;
        // Resets both the flag and the stored value, matching the state of a field that was never
        // set.
        result.currXwjIndex_ = 0;
        return this;
      }

      public bool HasProcessPercent {
        get { return result.hasProcessPercent; }
      }
      [global::System.CLSCompliant(false)]
      public uint ProcessPercent {
        get { return result.ProcessPercent; }
        // Assigning the property routes through SetProcessPercent, so the shared instance is
        // copied first.
        set { SetProcessPercent(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetProcessPercent(uint value) {
        PrepareBuilder();
        result.hasProcessPercent = true;
        result.processPercent_ = value;
        return this;
      }
      public Builder ClearProcessPercent() {
        PrepareBuilder();
        result.hasProcessPercent = false;
        // After clearing, HasProcessPercent is false and the getter returns 0, and the field is no
        // longer written.
        result.processPercent_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
