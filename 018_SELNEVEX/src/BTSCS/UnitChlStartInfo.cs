// Written in the style of the protobuf-csharp-port classes beside it (message UnitChlStartInfo of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class UnitChlStartInfo : pb::GeneratedMessage<UnitChlStartInfo, UnitChlStartInfo.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared instance with all three presence flags false. New builders and Clear point at it, and
    /// MergeFrom returns at once when given it.
    /// </summary>
    private static readonly UnitChlStartInfo defaultInstance = new UnitChlStartInfo().MakeReadOnly();
    /// <summary>
    /// Must stay in ordinal sort order for the Array.BinarySearch in MergeFrom.
    /// _unitChlStartInfoFieldTags matches by index, so "ChlID"→16, "TestID"→24 and "UnitID"→8.
    /// </summary>
    private static readonly string[] _unitChlStartInfoFieldNames = new string[] { "ChlID", "TestID", "UnitID" };
    /// <summary>
    /// Tag is field number &lt;&lt; 3 with varint wire type 0: 1→8, 2→16, 3→24. Reordering this
    /// array without reordering the names would send named fields into the wrong slots.
    /// </summary>
    private static readonly uint[] _unitChlStartInfoFieldTags = new uint[] { 16, 24, 8 };
    public static UnitChlStartInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override UnitChlStartInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override UnitChlStartInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_UnitChlStartInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<UnitChlStartInfo, UnitChlStartInfo.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_UnitChlStartInfo__FieldAccessorTable; }
    }

    public const int UnitIDFieldNumber = 1;
    /// <summary>
    /// Each has* flag marks whether its field was set, so 0 can be stored and still written. Unset
    /// fields are skipped by WriteTo and by the size count.
    /// </summary>
    private bool hasUnitID;
    private int unitID_;
    public bool HasUnitID {
      get { return hasUnitID; }
    }
    public int UnitID {
      get { return unitID_; }
    }

    public const int ChlIDFieldNumber = 2;
    private bool hasChlID;
    /// <summary>
    /// An int here, read with ReadInt32, while UnitChl64Info stores ChlID at the same field number
    /// as a ulong.
    /// </summary>
    private int chlID_;
    public bool HasChlID {
      get { return hasChlID; }
    }
    public int ChlID {
      get { return chlID_; }
    }

    public const int TestIDFieldNumber = 3;
    private bool hasTestID;
    private int testID_;
    public bool HasTestID {
      get { return hasTestID; }
    }
    public int TestID {
      get { return testID_; }
    }

    /// <summary>
    /// No field is checked, so the message reports itself complete whether or not any field is set.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes are written; the returned size is discarded.
      CalcSerializedSize();
      // Indexes follow the sorted names, so field 1 uses [2] "UnitID", field 2 uses [0] "ChlID",
      // and field 3 uses [1] "TestID".
      string[] field_names = _unitChlStartInfoFieldNames;
      if (hasUnitID) {
        output.WriteInt32(1, field_names[2], UnitID);
      }
      if (hasChlID) {
        output.WriteInt32(2, field_names[0], ChlID);
      }
      if (hasTestID) {
        output.WriteInt32(3, field_names[1], TestID);
      }
      // Fields the parser did not recognise are appended after the known ones and so are kept on
      // re-serialisation.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 stands for "not computed yet"; a computed size is at least 0.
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
    /// For example, UnitID 1, ChlID 2 and TestID 3 each take a one-byte tag plus a one-byte varint,
    /// totalling 6. If TestID were -1 instead, its varint would take 10 bytes, because negative
    /// int32 values are sign-extended, raising the total to 15.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasUnitID) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, UnitID);
      }
      if (hasChlID) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, ChlID);
      }
      if (hasTestID) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, TestID);
      }
      size += UnknownFields.SerializedSize;
      // Stored once and never cleared here. Later builder edits work on a new copy made by
      // PrepareBuilder, not on this instance.
      memoizedSerializedSize = size;
      return size;
    }
    public static UnitChlStartInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static UnitChlStartInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static UnitChlStartInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static UnitChlStartInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static UnitChlStartInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static UnitChlStartInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static UnitChlStartInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static UnitChlStartInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length first and then only that many bytes, which lets a stream carry several
    /// messages in a row.
    /// </summary>
    public static UnitChlStartInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static UnitChlStartInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns this unchanged; whether a builder may edit the instance is tracked by the builder's
    /// resultIsReadOnly flag.
    /// </summary>
    private UnitChlStartInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(UnitChlStartInfo prototype) {
      return new Builder(prototype);
    }

    private UnitChlStartInfo() { }
    /// <summary>
    /// Touching Protoc.Descriptor runs Protoc's static initialization, which Descriptor and
    /// InternalFieldAccessors above depend on.
    /// </summary>
    static UnitChlStartInfo() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<UnitChlStartInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out sharing DefaultInstance as read-only, so no instance is allocated until
      /// something is set or merged.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(UnitChlStartInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// While true, result may be seen by others (the default, a prototype, or a built message),
      /// and PrepareBuilder must copy it before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private UnitChlStartInfo result;

      /// <summary>
      /// The first edit replaces a shared result with a new instance and pulls the old values in
      /// through MergeFrom. Clearing the flag first stops that MergeFrom, which calls
      /// PrepareBuilder, from copying a second time.
      /// </summary>
      private UnitChlStartInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          UnitChlStartInfo original = result;
          result = new UnitChlStartInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override UnitChlStartInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default without allocating; the old result is left untouched for
      /// anyone holding it.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is handed to the clone as is. A writable one is merged into a fresh
      /// builder, so the two builders never write to the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return UnitChlStartInfo.Descriptor; }
      }

      public override UnitChlStartInfo DefaultInstanceForType {
        get { return UnitChlStartInfo.DefaultInstance; }
      }

      /// <summary>
      /// After this call result counts as shared, so a later setter makes a copy and the returned
      /// message keeps its values.
      /// </summary>
      public override UnitChlStartInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type are merged by the base class's generic, descriptor-based path.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is UnitChlStartInfo) {
          return MergeFrom((UnitChlStartInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(UnitChlStartInfo other) {
        if (other == UnitChlStartInfo.DefaultInstance) return this;
        PrepareBuilder();
        // Each field set in other overwrites ours, and unset ones are left as they are. For
        // example, merging {TestID 9} into {UnitID 1, ChlID 2} gives UnitID 1, ChlID 2 and TestID
        // 9.
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
        if (other.HasTestID) {
          TestID = other.TestID;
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
          // A zero tag paired with a name comes from name-keyed input. A known name is swapped for
          // its wire tag, and an unknown one is parsed into the unknown fields and skipped.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_unitChlStartInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _unitChlStartInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is never a valid field, so parsing stops with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was nested as a group. Reading stops here, and
              // the enclosing parser continues from the next tag.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // The unknown-field builder is created only when first needed, starting from the
              // fields already held, and is stored back on every exit path.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // Presence follows the read result, so a field read as 0 is still marked set.
              result.hasUnitID = input.ReadInt32(ref result.unitID_);
              break;
            }
            case 16: {
              result.hasChlID = input.ReadInt32(ref result.chlID_);
              break;
            }
            case 24: {
              result.hasTestID = input.ReadInt32(ref result.testID_);
              break;
            }
          }
        }

        // End of input without an end-group tag: the collected unknown fields are saved here.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasUnitID {
        get { return result.hasUnitID; }
      }
      public int UnitID {
        get { return result.UnitID; }
        set { SetUnitID(value); }
      }
      public Builder SetUnitID(int value) {
        PrepareBuilder();
        result.hasUnitID = true;
        result.unitID_ = value;
        return this;
      }
      /// <summary>
      /// Dropping the flag as well as the value keeps the field out of WriteTo and SerializedSize.
      /// </summary>
      public Builder ClearUnitID() {
        PrepareBuilder();
        result.hasUnitID = false;
        result.unitID_ = 0;
        return this;
      }

      public bool HasChlID {
        get { return result.hasChlID; }
      }
      public int ChlID {
        get { return result.ChlID; }
        set { SetChlID(value); }
      }
      public Builder SetChlID(int value) {
        PrepareBuilder();
        result.hasChlID = true;
        result.chlID_ = value;
        return this;
      }
      public Builder ClearChlID() {
        PrepareBuilder();
        result.hasChlID = false;
        result.chlID_ = 0;
        return this;
      }

      public bool HasTestID {
        get { return result.hasTestID; }
      }
      public int TestID {
        get { return result.TestID; }
        set { SetTestID(value); }
      }
      /// <summary>
      /// Setting any value, 0 included, marks TestID present, so it is written as 2 bytes for
      /// values 0 to 127.
      /// </summary>
      public Builder SetTestID(int value) {
        PrepareBuilder();
        result.hasTestID = true;
        result.testID_ = value;
        return this;
      }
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
