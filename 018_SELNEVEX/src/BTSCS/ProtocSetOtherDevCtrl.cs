// Written in the style of the protobuf-csharp-port classes beside it (message ProtocSetOtherDevCtrl of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocSetOtherDevCtrl : pb::GeneratedMessage<ProtocSetOtherDevCtrl, ProtocSetOtherDevCtrl.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Frozen instance with no scalar set and an empty, read-only ID list. Every new builder starts
    /// from it.
    /// </summary>
    private static readonly ProtocSetOtherDevCtrl defaultInstance = new ProtocSetOtherDevCtrl().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order ("CtrlType" &lt; "DevID" &lt; "DevType" &lt; "OtherDevIDs" &lt;
    /// "OtherDevType") because MergeFrom looks names up with Array.BinarySearch. A name added out
    /// of order would make that lookup miss.
    /// </summary>
    private static readonly string[] _protocSetOtherDevCtrlFieldNames = new string[] { "CtrlType", "DevID", "DevType", "OtherDevIDs", "OtherDevType" };
    /// <summary>
    /// Wire tags matched to the names above by index. Each tag is the field number shifted left by
    /// 3 with wire type 0. CtrlType is field 4, so 4 &lt;&lt; 3 = 32, and OtherDevIDs is field 5,
    /// giving 40.
    /// </summary>
    private static readonly uint[] _protocSetOtherDevCtrlFieldTags = new uint[] { 32, 16, 8, 40, 24 };
    public static ProtocSetOtherDevCtrl DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocSetOtherDevCtrl DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocSetOtherDevCtrl ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocSetOtherDevCtrl__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocSetOtherDevCtrl, ProtocSetOtherDevCtrl.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocSetOtherDevCtrl__FieldAccessorTable; }
    }

    public const int DevTypeFieldNumber = 1;
    /// <summary>
    /// The presence flag is kept apart from the value so that an explicit 0 can be told from an
    /// unset field. DevID, OtherDevType and CtrlType follow the same pattern.
    /// </summary>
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

    public const int OtherDevTypeFieldNumber = 3;
    private bool hasOtherDevType;
    private int otherDevType_;
    public bool HasOtherDevType {
      get { return hasOtherDevType; }
    }
    public int OtherDevType {
      get { return otherDevType_; }
    }

    public const int CtrlTypeFieldNumber = 4;
    private bool hasCtrlType;
    private int ctrlType_;
    public bool HasCtrlType {
      get { return hasCtrlType; }
    }
    public int CtrlType {
      get { return ctrlType_; }
    }

    public const int OtherDevIDsFieldNumber = 5;
    /// <summary>
    /// Writable while a builder owns this message. MakeReadOnly freezes it once the message is
    /// built.
    /// </summary>
    private pbc::PopsicleList<int> otherDevIDs_ = new pbc::PopsicleList<int>();
    public scg::IList<int> OtherDevIDsList {
      // Hands out a read-only view, so callers of a built message cannot change the list.
      get { return pbc::Lists.AsReadOnly(otherDevIDs_); }
    }
    public int OtherDevIDsCount {
      get { return otherDevIDs_.Count; }
    }
    public int GetOtherDevIDs(int index) {
      return otherDevIDs_[index];
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields go out in field-number order 1 to 5, each only when present. The field_names index
    /// differs from the field number because the names array is sorted alphabetically; for example,
    /// DevType (field 1) uses index 2.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _protocSetOtherDevCtrlFieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[2], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[1], DevID);
      }
      if (hasOtherDevType) {
        output.WriteInt32(3, field_names[4], OtherDevType);
      }
      if (hasCtrlType) {
        output.WriteInt32(4, field_names[0], CtrlType);
      }
      // An empty list writes nothing, not even a tag.
      if (otherDevIDs_.Count > 0) {
        output.WriteInt32Array(5, field_names[3], otherDevIDs_);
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
    /// Adds tag plus varint size for each present scalar. DevType = 5 costs 1 tag byte plus 1 value
    /// byte. 300 costs 1 + 2 bytes. A negative value costs 1 + 10 bytes, because int32 varints are
    /// sign-extended to 64 bits. The total is cached after the first call.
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
      if (hasOtherDevType) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, OtherDevType);
      }
      if (hasCtrlType) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, CtrlType);
      }
      {
        // OtherDevIDs is sized unpacked, with a separate tag on every element. For IDs [1, 300],
        // dataSize is 1 + 2 = 3, the tags add 2, and the field totals 5 bytes.
        int dataSize = 0;
        foreach (int element in OtherDevIDsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // The multiplier is 1 because tag 40 is below 128 and so fits in one varint byte.
        size += 1 * otherDevIDs_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload goes through a new builder and BuildParsed, so parsing always
    /// yields a new, frozen message.
    /// </summary>
    public static ProtocSetOtherDevCtrl ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocSetOtherDevCtrl ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocSetOtherDevCtrl ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocSetOtherDevCtrl ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocSetOtherDevCtrl ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocSetOtherDevCtrl ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocSetOtherDevCtrl ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocSetOtherDevCtrl ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first and stops after that many bytes, so messages can be read one
    /// after another from a shared stream.
    /// </summary>
    public static ProtocSetOtherDevCtrl ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocSetOtherDevCtrl ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezing the list is what keeps a built message fixed. The scalars have no setters on the
    /// message itself.
    /// </summary>
    private ProtocSetOtherDevCtrl MakeReadOnly() {
      otherDevIDs_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocSetOtherDevCtrl prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from the default instance, builders and parsing.
    /// </summary>
    private ProtocSetOtherDevCtrl() { }
    /// <summary>
    /// Touching Protoc.Descriptor makes the BTSCS.Protoc type initialize before this message is
    /// used. The comparison result is thrown away.
    /// </summary>
    static ProtocSetOtherDevCtrl() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocSetOtherDevCtrl, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Shares the frozen default until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom as read-only, so changes through this builder never reach it.
      /// </summary>
      internal Builder(ProtocSetOtherDevCtrl cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// While true, result may be shared with other builders or callers and must not be written.
      /// </summary>
      private bool resultIsReadOnly;
      private ProtocSetOtherDevCtrl result;

      /// <summary>
      /// Before any write, replaces a shared result with a new instance and merges the old one in.
      /// That merge appends the old IDs into the new, empty list, so the copy owns its own list.
      /// The flag is cleared first because MergeFrom calls PrepareBuilder again; clearing it stops
      /// that inner call from recursing.
      /// </summary>
      private ProtocSetOtherDevCtrl PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocSetOtherDevCtrl original = result;
          result = new ProtocSetOtherDevCtrl();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocSetOtherDevCtrl MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets by pointing back at the default instance. Nothing is cleared in place, so messages
      /// already built are unaffected.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A frozen result can be shared between the two builders. A writable one is copied through a
      /// merge so they do not share a list.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocSetOtherDevCtrl.Descriptor; }
      }

      public override ProtocSetOtherDevCtrl DefaultInstanceForType {
        get { return ProtocSetOtherDevCtrl.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the list through MakeReadOnly and marks the result read-only. Any later change
      /// through this builder works on a fresh copy.
      /// </summary>
      public override ProtocSetOtherDevCtrl BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// The typed merge below handles this exact type. Any other message goes to the base
      /// implementation.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocSetOtherDevCtrl) {
          return MergeFrom((ProtocSetOtherDevCtrl) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars present in other overwrite this builder's values, and unset ones leave them alone.
      /// IDs are appended rather than replaced. Example: DevType 1, DevID 7, IDs [1,2], merged with
      /// DevType 2, IDs [3], gives DevType 2, DevID 7, IDs [1,2,3].
      /// </summary>
      public override Builder MergeFrom(ProtocSetOtherDevCtrl other) {
        // A reference check against the default skips the copy and all field checks when other
        // carries nothing.
        if (other == ProtocSetOtherDevCtrl.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDevType) {
          // Assigning through the builder property calls PrepareBuilder again. That call is
          // harmless because the result is already writable.
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.HasOtherDevType) {
          OtherDevType = other.OtherDevType;
        }
        if (other.HasCtrlType) {
          CtrlType = other.CtrlType;
        }
        if (other.otherDevIDs_.Count != 0) {
          result.otherDevIDs_.Add(other.otherDevIDs_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag closes an enclosing group. Known tags
      /// fill the fields, and anything else is kept as unknown data.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A name-keyed reader reports tag 0 with a field name. The name is turned into its wire
          // tag through the sorted names array, and unmatched names are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocSetOtherDevCtrlFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocSetOtherDevCtrlFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 is never valid on the wire, so it aborts the parse.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was nested as a group. Returning here hands
              // the rest of the stream back to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Created lazily and seeded with the unknown fields already held, so earlier unknown
              // data survives the merge.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // ReadInt32 stores into the field by reference and returns whether a value was read,
            // so the presence flag and the value update together. If the tag repeats, the last
            // value wins.
            case 8: {
              result.hasDevType = input.ReadInt32(ref result.devType_);
              break;
            }
            case 16: {
              result.hasDevID = input.ReadInt32(ref result.devID_);
              break;
            }
            case 24: {
              result.hasOtherDevType = input.ReadInt32(ref result.otherDevType_);
              break;
            }
            case 32: {
              result.hasCtrlType = input.ReadInt32(ref result.ctrlType_);
              break;
            }
            // Tag 40 is field 5 with one varint per tag. Tag 42 is the same field with wire type
            // 2, the packed length-delimited form. ReadInt32Array receives the tag so it can read
            // either form, and it appends to the existing list.
            case 40:
            case 42: {
              input.ReadInt32Array(tag, field_name, result.otherDevIDs_);
              break;
            }
          }
        }

        // Unknown fields are stored back only if some were read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// The builder's getters read result directly without PrepareBuilder, so reading never forces
      /// a copy.
      /// </summary>
      public bool HasDevType {
        get { return result.hasDevType; }
      }
      public int DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }
      /// <summary>
      /// Copies a shared result first, then sets value and presence together. Returns the builder
      /// so calls can be chained.
      /// </summary>
      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }
      /// <summary>
      /// Clears both the flag and the value, so the field is left out of output and reads as 0.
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

      public bool HasOtherDevType {
        get { return result.hasOtherDevType; }
      }
      public int OtherDevType {
        get { return result.OtherDevType; }
        set { SetOtherDevType(value); }
      }
      public Builder SetOtherDevType(int value) {
        PrepareBuilder();
        result.hasOtherDevType = true;
        result.otherDevType_ = value;
        return this;
      }
      public Builder ClearOtherDevType() {
        PrepareBuilder();
        result.hasOtherDevType = false;
        result.otherDevType_ = 0;
        return this;
      }

      public bool HasCtrlType {
        get { return result.hasCtrlType; }
      }
      public int CtrlType {
        get { return result.CtrlType; }
        set { SetCtrlType(value); }
      }
      public Builder SetCtrlType(int value) {
        PrepareBuilder();
        result.hasCtrlType = true;
        result.ctrlType_ = value;
        return this;
      }
      public Builder ClearCtrlType() {
        PrepareBuilder();
        result.hasCtrlType = false;
        result.ctrlType_ = 0;
        return this;
      }

      /// <summary>
      /// Unlike the other getters, this calls PrepareBuilder because it hands out the mutable list.
      /// Even a pure read through it copies a shared result.
      /// </summary>
      public pbc::IPopsicleList<int> OtherDevIDsList {
        get { return PrepareBuilder().otherDevIDs_; }
      }
      public int OtherDevIDsCount {
        get { return result.OtherDevIDsCount; }
      }
      public int GetOtherDevIDs(int index) {
        return result.GetOtherDevIDs(index);
      }
      /// <summary>
      /// Copies a shared result first, then replaces the element at index. It does not add to the
      /// list.
      /// </summary>
      public Builder SetOtherDevIDs(int index, int value) {
        PrepareBuilder();
        result.otherDevIDs_[index] = value;
        return this;
      }
      public Builder AddOtherDevIDs(int value) {
        PrepareBuilder();
        result.otherDevIDs_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends all values in enumeration order after any existing entries.
      /// </summary>
      public Builder AddRangeOtherDevIDs(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.otherDevIDs_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the list. WriteTo then skips field 5 entirely.
      /// </summary>
      public Builder ClearOtherDevIDs() {
        PrepareBuilder();
        result.otherDevIDs_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
