// Written in the style of the protobuf-csharp-port classes beside it (message ProtocFlushDf of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocFlushDf : pb::GeneratedMessage<ProtocFlushDf, ProtocFlushDf.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared instance with neither field set. New and cleared builders point at it, and MergeFrom
    /// skips it by reference. MakeReadOnly returns the object unchanged, because freezing here just
    /// means the builder stops writing to it.
    /// </summary>
    private static readonly ProtocFlushDf defaultInstance = new ProtocFlushDf().MakeReadOnly();
    /// <summary>
    /// Names are in ordinal order, "DevID" before "DevType" because 'I' sorts before 'T', which
    /// Array.BinarySearch requires. The tag array is parallel: 16 is field 2 shifted left by 3 with
    /// varint wire type 0, and 8 is field 1. Adding a field means inserting its name in sorted
    /// position and its tag at the same index.
    /// </summary>
    private static readonly string[] _protocFlushDfFieldNames = new string[] { "DevID", "DevType" };
    private static readonly uint[] _protocFlushDfFieldTags = new uint[] { 16, 8 };
    public static ProtocFlushDf DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocFlushDf DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocFlushDf ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocFlushDf__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocFlushDf, ProtocFlushDf.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocFlushDf__FieldAccessorTable; }
    }

    /// <summary>
    /// Field number 1 on the wire; 1 &lt;&lt; 3 gives the tag 8 that the parser switches on.
    /// </summary>
    public const int DevTypeFieldNumber = 1;
    /// <summary>
    /// The presence flag separates "not set" from an explicit 0. Both leave devType_ at 0, but only
    /// a set field is written or merged.
    /// </summary>
    private bool hasDevType;
    private int devType_;
    public bool HasDevType {
      get { return hasDevType; }
    }
    public int DevType {
      get { return devType_; }
    }

    /// <summary>
    /// Field number 2 on the wire, which gives tag 16.
    /// </summary>
    public const int DevIDFieldNumber = 2;
    private bool hasDevID;
    private int devID_;
    public bool HasDevID {
      get { return hasDevID; }
    }
    public int DevID {
      get { return devID_; }
    }

    /// <summary>
    /// Neither field is required, so every instance is initialized, even one with no fields set.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes the fields in field-number order, DevType then DevID, and then the preserved unknown
    /// fields. The name arguments index the sorted array: DevType is at [1] and DevID is at [0].
    /// The size is computed first so it is cached before output.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _protocFlushDfFieldNames;
      // An unset field writes nothing, while a field explicitly set to 0 still writes its tag and
      // value.
      if (hasDevType) {
        output.WriteInt32(1, field_names[1], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[0], DevID);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed. The cached value is never cleared, so it assumes
    /// the message does not change after it is built.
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
    /// Adds one tag byte plus the varint length of each set field, then the unknown fields' size.
    /// For example, DevType=1 and DevID=300 give (1+1) + (1+2) = 5 bytes. A negative int32 takes 10
    /// value bytes, so DevType=-1 alone costs 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasDevType) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, DevType);
      }
      if (hasDevID) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, DevID);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload creates a builder, merges the whole input and freezes the result.
    /// Bad input, such as a zero tag, throws from the merge.
    /// </summary>
    public static ProtocFlushDf ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocFlushDf ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocFlushDf ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocFlushDf ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocFlushDf ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocFlushDf ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocFlushDf ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocFlushDf ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first, then only that many bytes, so consecutive messages in one
    /// stream can be read one by one.
    /// </summary>
    public static ProtocFlushDf ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocFlushDf ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Nothing is frozen here. Immutability comes from builders marking the instance read-only and
    /// copying it before any further write.
    /// </summary>
    private ProtocFlushDf MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Hands this instance to a builder without copying it. A copy is made only when that builder
    /// is first edited.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocFlushDf prototype) {
      return new Builder(prototype);
    }

    private ProtocFlushDf() { }
    /// <summary>
    /// Touching Protoc.Descriptor runs the Protoc class's static setup, so the descriptor and
    /// accessor table exist before Descriptor or InternalFieldAccessors read them. The comparison
    /// result itself is discarded.
    /// </summary>
    static ProtocFlushDf() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocFlushDf, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out sharing the default instance, marked read-only, so nothing is allocated until a
      /// setter or merge runs.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the given message; the first edit copies it, so the prototype is never changed.
      /// </summary>
      internal Builder(ProtocFlushDf cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with other code, so any write must go through
      /// PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;
      private ProtocFlushDf result;

      /// <summary>
      /// Copy-on-write: allocates a fresh message and copies the shared one's set fields and
      /// unknown fields into it. The flag is cleared before MergeFrom because MergeFrom and the
      /// setters it calls run PrepareBuilder again; leaving the flag set would recurse without end.
      /// </summary>
      private ProtocFlushDf PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocFlushDf original = result;
          result = new ProtocFlushDf();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocFlushDf MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops back to the shared default without allocating. Both fields then read as unset with
      /// value 0.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can safely be shared by the clone. A mutable one is copied into a new
      /// builder, so later edits on either builder do not affect the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocFlushDf.Descriptor; }
      }

      public override ProtocFlushDf DefaultInstanceForType {
        get { return ProtocFlushDf.DefaultInstance; }
      }

      /// <summary>
      /// Returns the message and marks it read-only. A later SetDevID on this builder therefore
      /// copies first, and the returned message keeps its values.
      /// </summary>
      public override ProtocFlushDf BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this exact type use the typed merge; any other message is merged by the base
      /// class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocFlushDf) {
          return MergeFrom((ProtocFlushDf) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields set in the other message overwrite this builder's values. For example, merging
      /// {DevID=7} into {DevType=3, DevID=5} gives {DevType=3, DevID=7}. The default instance is
      /// skipped by reference.
      /// </summary>
      public override Builder MergeFrom(ProtocFlushDf other) {
        if (other == ProtocFlushDf.DefaultInstance) return this;
        PrepareBuilder();
        // These assignments go through the setters, which call PrepareBuilder again; that call is
        // a no-op here because the copy was already made.
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Tags 8 and 16 fill the
      /// fields, and anything else is kept as unknown data. A field repeated in the input keeps its
      /// last value, because each read overwrites the earlier one.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag together with a name means the reader identified the field by name. For
          // example, "DevType" is found at index 1 and maps to tag 8, while an unknown name is
          // stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocFlushDfFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocFlushDfFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag is never valid on the wire, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message inside an enclosing group. The unknown fields
              // collected so far are saved, and the caller resumes after the tag.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // The unknown-field set is created only when first needed, and it starts from the
              // current unknown fields so earlier ones are not lost.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Reads directly into result's fields, which is safe only because PrepareBuilder at
            // the top made result private to this builder. The value ReadInt32 returns becomes the
            // presence flag.
            case 8: {
              result.hasDevType = input.ReadInt32(ref result.devType_);
              break;
            }
            case 16: {
              result.hasDevID = input.ReadInt32(ref result.devID_);
              break;
            }
          }
        }

        // The unknown-field set is replaced only if at least one unknown field was read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads result without PrepareBuilder, so checking or reading a field never triggers a copy.
      /// </summary>
      public bool HasDevType {
        get { return result.hasDevType; }
      }
      public int DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }
      /// <summary>
      /// Copies a shared result before writing, then marks the field present. SetDevType(0) still
      /// makes HasDevType true and adds 2 bytes to the output.
      /// </summary>
      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }
      /// <summary>
      /// Clears the presence flag and resets the value to 0, so the field is left out of the output
      /// and of later merges.
      /// </summary>
      public Builder ClearDevType() {
        PrepareBuilder();
        result.hasDevType = false;
        result.devType_ = 0;
        return this;
      }

      public bool HasDevID {
        get { return result.hasDevID; }
      }
      public int DevID {
        get { return result.DevID; }
        set { SetDevID(value); }
      }
      /// <summary>
      /// Copies a shared result before writing, then marks DevID present, even when the value is 0.
      /// </summary>
      public Builder SetDevID(int value) {
        PrepareBuilder();
        result.hasDevID = true;
        result.devID_ = value;
        return this;
      }
      /// <summary>
      /// Clears the presence flag and resets the value to 0, so the field is no longer written or
      /// merged.
      /// </summary>
      public Builder ClearDevID() {
        PrepareBuilder();
        result.hasDevID = false;
        result.devID_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
