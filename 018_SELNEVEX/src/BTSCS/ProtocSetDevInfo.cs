// Written in the style of the protobuf-csharp-port classes beside it (message ProtocSetDevInfo of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocSetDevInfo : pb::GeneratedMessage<ProtocSetDevInfo, ProtocSetDevInfo.Builder>, global::SELNEVEX.ProtoInterface {
    private static readonly ProtocSetDevInfo defaultInstance = new ProtocSetDevInfo().MakeReadOnly();
    /// <summary>
    /// Names are in ordinal sort order for the binary search in MergeFrom, and the tags line up
    /// with them by index. DevID is field 2 as a varint: (2&lt;&lt;3)|0 = 16. DevType is field 1:
    /// (1&lt;&lt;3)|0 = 8. Remark is field 3, length-delimited: (3&lt;&lt;3)|2 = 26. Reordering one
    /// array without the other maps names to the wrong field.
    /// </summary>
    private static readonly string[] _protocSetDevInfoFieldNames = new string[] { "DevID", "DevType", "Remark" };
    private static readonly uint[] _protocSetDevInfoFieldTags = new uint[] { 16, 8, 26 };
    public static ProtocSetDevInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocSetDevInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocSetDevInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocSetDevInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocSetDevInfo, ProtocSetDevInfo.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocSetDevInfo__FieldAccessorTable; }
    }

    /// <summary>
    /// Each field keeps a has-flag beside its value, so an explicit 0 can be told apart from a
    /// field that was never set. Only set fields are written, sized or merged.
    /// </summary>
    public const int DevTypeFieldNumber = 1;
    private bool hasDevType;
    private int devType_;
    public bool HasDevType {
      get { return hasDevType; }
    }
    public int DevType {
      get { return devType_; }
    }

    public const int DevIDFieldNumber = 2;
    private bool hasDevID;
    private int devID_;
    public bool HasDevID {
      get { return hasDevID; }
    }
    public int DevID {
      get { return devID_; }
    }

    public const int RemarkFieldNumber = 3;
    private bool hasRemark;
    /// <summary>
    /// Starts as the empty string rather than null, so Remark never returns null, even when the
    /// field is absent.
    /// </summary>
    private string remark_ = "";
    public bool HasRemark {
      get { return hasRemark; }
    }
    public string Remark {
      get { return remark_; }
    }

    /// <summary>
    /// All three fields are optional, so any instance passes.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order 1, 2, 3. The name table is indexed by sorted
    /// position, so DevType uses index 1 and DevID uses index 0. Unset fields are skipped, and kept
    /// unknown fields are appended last.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _protocSetDevInfoFieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[1], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[0], DevID);
      }
      if (hasRemark) {
        output.WriteString(3, field_names[2], Remark);
      }
      UnknownFields.WriteTo(output);
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Adds the tag-plus-value size of each set field. Example: DevType 5 and DevID 300 with no
    /// Remark give 1+1 bytes for field 1 and 1+2 bytes for field 2, 5 bytes in all. A negative
    /// int32 takes 10 value bytes.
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
      if (hasRemark) {
        size += pb::CodedOutputStream.ComputeStringSize(3, Remark);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// A fresh builder reads the input. Fields missing from the input keep their has-flags false,
    /// and their getters return the defaults.
    /// </summary>
    public static ProtocSetDevInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocSetDevInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocSetDevInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocSetDevInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocSetDevInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocSetDevInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocSetDevInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocSetDevInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads one length-prefixed message and leaves the stream positioned at the next one.
    /// </summary>
    public static ProtocSetDevInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocSetDevInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the instance unchanged; once built, it is never edited because the builder copies
    /// before any change.
    /// </summary>
    private ProtocSetDevInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocSetDevInfo prototype) {
      return new Builder(prototype);
    }

    private ProtocSetDevInfo() { }
    /// <summary>
    /// Forces the Protoc class to initialize before this message's descriptor is used.
    /// </summary>
    static ProtocSetDevInfo() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocSetDevInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ProtocSetDevInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private ProtocSetDevInfo result;

      /// <summary>
      /// After the copy, the merge transfers only the set fields of the shared original, so
      /// has-flags carry over exactly.
      /// </summary>
      private ProtocSetDevInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocSetDevInfo original = result;
          result = new ProtocSetDevInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocSetDevInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets every field at once by sharing the default again, instead of clearing the three
      /// fields one by one.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Sharing a read-only result is possible because either builder will copy it before editing.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocSetDevInfo.Descriptor; }
      }

      public override ProtocSetDevInfo DefaultInstanceForType {
        get { return ProtocSetDevInfo.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only before returning it. Later setters then copy it instead of
      /// changing the message the caller holds.
      /// </summary>
      public override ProtocSetDevInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocSetDevInfo) {
          return MergeFrom((ProtocSetDevInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Fields set in other overwrite the ones here, and fields unset in other leave this
      /// builder's values alone. Example: this builder has DevType 3 and Remark "a", and other has
      /// only DevType 7; the result is DevType 7 with Remark "a".
      /// </summary>
      public override Builder MergeFrom(ProtocSetDevInfo other) {
        if (other == ProtocSetDevInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.HasRemark) {
          Remark = other.Remark;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Tags 8, 16 and 26 read straight into result, which PrepareBuilder has already made
      /// private. A field that appears twice keeps its last value. A known field number sent with
      /// another wire type, such as field 1 as length-delimited (tag 10), falls to the default case
      /// and is kept as unknown.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocSetDevInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocSetDevInfoFieldTags[field_ordinal];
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
              // ReadInt32 fills the value through ref, and its return value becomes the has-flag.
              result.hasDevType = input.ReadInt32(ref result.devType_);
              break;
            }
            case 16: {
              result.hasDevID = input.ReadInt32(ref result.devID_);
              break;
            }
            case 26: {
              result.hasRemark = input.ReadString(ref result.remark_);
              break;
            }
          }
        }

        // Stores the unknown fields collected during this read, keeping any that were there
        // before.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDevType {
        get { return result.hasDevType; }
      }
      /// <summary>
      /// Getters read result without calling PrepareBuilder, so reading never causes a copy.
      /// </summary>
      public int DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }
      /// <summary>
      /// Every setter and clear method calls PrepareBuilder first, so a shared result (default,
      /// prototype or built message) is never modified.
      /// </summary>
      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so the field is left out of output, size and later
      /// merges.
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
      public Builder SetDevID(int value) {
        PrepareBuilder();
        result.hasDevID = true;
        result.devID_ = value;
        return this;
      }
      public Builder ClearDevID() {
        PrepareBuilder();
        result.hasDevID = false;
        result.devID_ = 0;
        return this;
      }

      public bool HasRemark {
        get { return result.hasRemark; }
      }
      public string Remark {
        get { return result.Remark; }
        set { SetRemark(value); }
      }
      /// <summary>
      /// Null is rejected before any copy is made, so a failed call leaves the builder unchanged.
      /// </summary>
      public Builder SetRemark(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRemark = true;
        result.remark_ = value;
        return this;
      }
      /// <summary>
      /// Restores the same empty default the field starts with, so Remark reads as empty rather
      /// than null.
      /// </summary>
      public Builder ClearRemark() {
        PrepareBuilder();
        result.hasRemark = false;
        result.remark_ = "";
        return this;
      }

    }
  }

}

#endregion Designer generated code
