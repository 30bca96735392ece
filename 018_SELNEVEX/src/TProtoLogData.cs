// Written in the style of the protobuf-csharp-port classes beside it (message TProtoLogData of DevList.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoLogData : pb::GeneratedMessage<TProtoLogData, TProtoLogData.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Empty instance with LogSerial unset; new builders and Clear start from it.
    /// </summary>
    private static readonly TProtoLogData defaultInstance = new TProtoLogData().MakeReadOnly();
    /// <summary>
    /// Name table searched by the parse loop when the input names its fields; with a single entry
    /// it is trivially sorted.
    /// </summary>
    private static readonly string[] _tProtoLogDataFieldNames = new string[] { "LogSerial" };
    /// <summary>
    /// LogSerial is field 1 encoded as a varint, so its tag is 1*8+0 = 8.
    /// </summary>
    private static readonly uint[] _tProtoLogDataFieldTags = new uint[] { 8 };
    public static TProtoLogData DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoLogData DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoLogData ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // Comes from DevList's static fields, which the static constructor below makes sure are
      // initialized.
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TProtoLogData__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoLogData, TProtoLogData.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TProtoLogData__FieldAccessorTable; }
    }

    public const int LogSerialFieldNumber = 1;
    /// <summary>
    /// Set when LogSerial was assigned or parsed, so a LogSerial of 0 that was sent can be told
    /// from one that was not.
    /// </summary>
    private bool hasLogSerial;
    private uint logSerial_;
    public bool HasLogSerial {
      get { return hasLogSerial; }
    }
    [global::System.CLSCompliant(false)]
    public uint LogSerial {
      get { return logSerial_; }
    }

    public override bool IsInitialized {
      get {
        // Nothing is checked, so a message without LogSerial still counts as complete.
        return true;
      }
    }

    /// <summary>
    /// Writes LogSerial only when its flag is set, followed by unknown fields kept from parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoLogDataFieldNames;
      if (hasLogSerial) {
        output.WriteUInt32(1, field_names[0], LogSerial);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Cached size, where -1 means it has not been computed yet.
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
    /// For example, LogSerial 1000 takes 1 tag byte + 2 varint bytes (1000 is above 127), so 3
    /// bytes plus any unknown fields. An unset LogSerial with no unknown fields gives 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasLogSerial) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, LogSerial);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// All ParseFrom overloads merge the input into a fresh builder and finish with BuildParsed.
    /// </summary>
    public static TProtoLogData ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoLogData ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoLogData ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoLogData ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoLogData ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoLogData ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoLogData ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoLogData ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first, so one message can be taken from a stream holding several.
    /// </summary>
    public static TProtoLogData ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoLogData ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Does nothing; the builder's resultIsReadOnly flag is what protects built messages.
    /// </summary>
    private TProtoLogData MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoLogData prototype) {
      return new Builder(prototype);
    }

    private TProtoLogData() { }
    static TProtoLogData() {
      // Reading DevList.Descriptor runs DevList's static initialization before Descriptor or
      // InternalFieldAccessors are used.
      object.ReferenceEquals(global::SELNEVEX.DevList.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoLogData, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Begins by sharing DefaultInstance, marked read-only.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoLogData cloneFrom) {
        // Begins by sharing the given message; ToBuilder reaches this through
        // CreateBuilder(prototype).
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TProtoLogData result;

      /// <summary>
      /// On the first mutation after sharing, it allocates a new message and clears the flag
      /// (MergeFrom calls back here). It then copies the old LogSerial in.
      /// </summary>
      private TProtoLogData PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoLogData original = result;
          result = new TProtoLogData();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoLogData MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Releases the current result by reference only, leaving any message already handed out
        // intact.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // Clones share a read-only result; a writable one is copied, so the builders stay
        // independent.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoLogData.Descriptor; }
      }

      public override TProtoLogData DefaultInstanceForType {
        get { return TProtoLogData.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it read-only, so further changes go to a new copy.
      /// </summary>
      public override TProtoLogData BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoLogData) {
          return MergeFrom((TProtoLogData) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies LogSerial only if other has it, then merges unknown fields; DefaultInstance is
      /// skipped outright.
      /// </summary>
      public override Builder MergeFrom(TProtoLogData other) {
        if (other == TProtoLogData.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasLogSerial) {
          LogSerial = other.LogSerial;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops over tags. Tag 8 reads LogSerial, 0 throws and an end-group tag returns; anything
      /// else is kept in unknownFields, seeded from the existing ones.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // The field is given by name and looked up; unknown names go to unknownFields and the
          // loop continues.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoLogDataFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoLogDataFieldTags[field_ordinal];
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
              // Ends this message at the close of an enclosing group, keeping unknown fields read
              // so far.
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
              // Reads straight into the private copy made by PrepareBuilder; if the tag repeats,
              // the last value wins.
              result.hasLogSerial = input.ReadUInt32(ref result.logSerial_);
              break;
            }
          }
        }

        // Assigned only when something unknown was read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasLogSerial {
        get { return result.hasLogSerial; }
      }
      [global::System.CLSCompliant(false)]
      public uint LogSerial {
        get { return result.LogSerial; }
        set { SetLogSerial(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetLogSerial(uint value) {
        PrepareBuilder();
        result.hasLogSerial = true;
        result.logSerial_ = value;
        return this;
      }
      /// <summary>
      /// Resets both flag and value, so LogSerial reads 0 and is omitted from output and from the
      /// computed size.
      /// </summary>
      public Builder ClearLogSerial() {
        PrepareBuilder();
        result.hasLogSerial = false;
        result.logSerial_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
