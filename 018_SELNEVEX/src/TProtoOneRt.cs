// Written in the style of the protobuf-csharp-port classes beside it (message TProtoOneRt of RtData.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoOneRt : pb::GeneratedMessage<TProtoOneRt, TProtoOneRt.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty instance with all three lists frozen; it stands for "no fields set" in builders
    /// and in MergeFrom.
    /// </summary>
    private static readonly TProtoOneRt defaultInstance = new TProtoOneRt().MakeReadOnly();
    /// <summary>
    /// Ordinally sorted so the parser can use BinarySearch; "AuxRt" comes first and "SmbusRt" last,
    /// which is why the order differs from the field numbers.
    /// </summary>
    private static readonly string[] _tProtoOneRtFieldNames = new string[] { "AuxRt", "ChNo", "DbcRt", "MainRt", "SmbusRt" };
    /// <summary>
    /// Index-aligned with the names: ChNo is field 1 with varint wire type 0, giving (1 &lt;&lt; 3)
    /// | 0 = 8, while the message fields use wire type 2, e.g. MainRt gives (2 &lt;&lt; 3) | 2 =
    /// 18.
    /// </summary>
    private static readonly uint[] _tProtoOneRtFieldTags = new uint[] { 26, 8, 34, 18, 42 };
    public static TProtoOneRt DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoOneRt DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoOneRt ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.RtData.internal__static_SELNEVEX_TProtoOneRt__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoOneRt, TProtoOneRt.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.RtData.internal__static_SELNEVEX_TProtoOneRt__FieldAccessorTable; }
    }

    /// <summary>
    /// Unlike the other fields, this one is a plain unsigned number with its own presence flag, not
    /// a nested message.
    /// </summary>
    public const int ChNoFieldNumber = 1;
    private bool hasChNo;
    /// <summary>
    /// Holds 0 when unset; only hasChNo tells an explicit 0 from a missing value.
    /// </summary>
    private uint chNo_;
    public bool HasChNo {
      get { return hasChNo; }
    }
    /// <summary>
    /// Marked non-CLS-compliant because the value is exposed as uint.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint ChNo {
      get { return chNo_; }
    }

    public const int MainRtFieldNumber = 2;
    private bool hasMainRt;
    private global::SELNEVEX.TProtoMainRt mainRt_;
    public bool HasMainRt {
      get { return hasMainRt; }
    }
    /// <summary>
    /// Falls back to the default TProtoMainRt while unset or cleared, so reading it never gives
    /// null.
    /// </summary>
    public global::SELNEVEX.TProtoMainRt MainRt {
      get { return mainRt_ ?? global::SELNEVEX.TProtoMainRt.DefaultInstance; }
    }

    public const int AuxRtFieldNumber = 3;
    /// <summary>
    /// Repeated TProtoAuxRt entries; the list is editable only until the owning builder builds the
    /// message.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TProtoAuxRt> auxRt_ = new pbc::PopsicleList<global::SELNEVEX.TProtoAuxRt>();
    public scg::IList<global::SELNEVEX.TProtoAuxRt> AuxRtList {
      get { return auxRt_; }
    }
    public int AuxRtCount {
      get { return auxRt_.Count; }
    }
    public global::SELNEVEX.TProtoAuxRt GetAuxRt(int index) {
      return auxRt_[index];
    }

    /// <summary>
    /// DbcRt and SmbusRt both hold TProtoDbcRt elements and are told apart only by field number, 4
    /// versus 5.
    /// </summary>
    public const int DbcRtFieldNumber = 4;
    private pbc::PopsicleList<global::SELNEVEX.TProtoDbcRt> dbcRt_ = new pbc::PopsicleList<global::SELNEVEX.TProtoDbcRt>();
    public scg::IList<global::SELNEVEX.TProtoDbcRt> DbcRtList {
      get { return dbcRt_; }
    }
    public int DbcRtCount {
      get { return dbcRt_.Count; }
    }
    public global::SELNEVEX.TProtoDbcRt GetDbcRt(int index) {
      return dbcRt_[index];
    }

    public const int SmbusRtFieldNumber = 5;
    private pbc::PopsicleList<global::SELNEVEX.TProtoDbcRt> smbusRt_ = new pbc::PopsicleList<global::SELNEVEX.TProtoDbcRt>();
    public scg::IList<global::SELNEVEX.TProtoDbcRt> SmbusRtList {
      get { return smbusRt_; }
    }
    public int SmbusRtCount {
      get { return smbusRt_.Count; }
    }
    /// <summary>
    /// An index outside 0..SmbusRtCount-1 fails in the list indexer.
    /// </summary>
    public global::SELNEVEX.TProtoDbcRt GetSmbusRt(int index) {
      return smbusRt_[index];
    }

    /// <summary>
    /// No required fields are checked, so this is always true.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Emits ChNo as a varint, MainRt when flagged, each non-empty list as a run of length-prefixed
    /// entries, then the preserved unknown fields.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing starts; the returned number is not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoOneRtFieldNames;
      if (hasChNo) {
        // ChNo is field 1 but sits at index 1 of the sorted names; the other calls pick their
        // names by sorted index in the same way.
        output.WriteUInt32(1, field_names[1], ChNo);
      }
      if (hasMainRt) {
        output.WriteMessage(2, field_names[3], MainRt);
      }
      if (auxRt_.Count > 0) {
        output.WriteMessageArray(3, field_names[0], auxRt_);
      }
      if (dbcRt_.Count > 0) {
        output.WriteMessageArray(4, field_names[2], dbcRt_);
      }
      if (smbusRt_.Count > 0) {
        output.WriteMessageArray(5, field_names[4], smbusRt_);
      }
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
    /// Mirrors WriteTo's conditions field by field so that the cached size equals the written byte
    /// count.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasChNo) {
        // A varint takes 1 to 5 bytes depending on its value; e.g. ChNo = 300 needs 2 value bytes
        // plus the 1-byte tag, adding 3.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ChNo);
      }
      if (hasMainRt) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, MainRt);
      }
      foreach (global::SELNEVEX.TProtoAuxRt element in AuxRtList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      foreach (global::SELNEVEX.TProtoDbcRt element in DbcRtList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      // Counted with the same per-element cost as the DbcRt list, since both hold TProtoDbcRt
      // values.
      foreach (global::SELNEVEX.TProtoDbcRt element in SmbusRtList) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, element);
      }
      size += UnknownFields.SerializedSize;
      // Stored for reuse by SerializedSize and by later WriteTo calls.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every overload parses into a fresh builder, so two calls never share lists.
    /// </summary>
    public static TProtoOneRt ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoOneRt ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoOneRt ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoOneRt ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoOneRt ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoOneRt ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoOneRt ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoOneRt ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Expects a length prefix before the message bytes, allowing several messages to follow one
    /// another in one stream.
    /// </summary>
    public static TProtoOneRt ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoOneRt ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes all three lists; the scalar and the singular message need nothing, since only
    /// builders assign them.
    /// </summary>
    private TProtoOneRt MakeReadOnly() {
      auxRt_.MakeReadOnly();
      dbcRt_.MakeReadOnly();
      smbusRt_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoOneRt prototype) {
      return new Builder(prototype);
    }

    private TProtoOneRt() { }
    /// <summary>
    /// Forces RtData's static initialisation first; the comparison's result is not used.
    /// </summary>
    static TProtoOneRt() {
      object.ReferenceEquals(global::SELNEVEX.RtData.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoOneRt, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts on the shared default and copies it only when something is changed.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the prototype until the first change, which then copies it, so the prototype is
      /// never altered.
      /// </summary>
      internal Builder(TProtoOneRt cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TProtoOneRt result;

      /// <summary>
      /// When result is shared it makes a new instance, clears the flag, then merges the old values
      /// in; clearing the flag first keeps MergeFrom's own PrepareBuilder call from copying a
      /// second time.
      /// </summary>
      private TProtoOneRt PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoOneRt original = result;
          result = new TProtoOneRt();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Reflective access through the base builder goes here, so it also gets a private copy.
      /// </summary>
      protected override TProtoOneRt MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the default rather than emptying lists in place, so messages built earlier
      /// keep their data.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared safely because both builders copy before writing; a
      /// mutable one is merged into a new builder instead.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoOneRt.Descriptor; }
      }

      public override TProtoOneRt DefaultInstanceForType {
        get { return TProtoOneRt.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only before freezing and returning it, so the next change copies rather
      /// than altering the returned message.
      /// </summary>
      public override TProtoOneRt BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types go to the base class's descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoOneRt) {
          return MergeFrom((TProtoOneRt) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// ChNo is overwritten when other has it, MainRt is merged field by field, and all three
      /// lists are appended, e.g. 1 AuxRt here plus 2 in other gives 3.
      /// </summary>
      public override Builder MergeFrom(TProtoOneRt other) {
        if (other == TProtoOneRt.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasChNo) {
          // Goes through the property setter, which also sets hasChNo.
          ChNo = other.ChNo;
        }
        if (other.HasMainRt) {
          MergeMainRt(other.MainRt);
        }
        // Elements are appended by reference after the existing ones.
        if (other.auxRt_.Count != 0) {
          result.auxRt_.Add(other.auxRt_);
        }
        if (other.dbcRt_.Count != 0) {
          result.dbcRt_.Add(other.dbcRt_);
        }
        if (other.smbusRt_.Count != 0) {
          result.smbusRt_.Add(other.smbusRt_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops over tags until the input ends or an end-group tag is reached; a name reported with
      /// tag 0 is first turned into a tag through the sorted tables, and unrecognised input is kept
      /// as unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            // For example "DbcRt" is found at index 2, which gives tag 34 and field 4.
            int field_ordinal = global::System.Array.BinarySearch(_tProtoOneRtFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoOneRtFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // An unknown name is kept, and continue skips the switch.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag with no name is not valid input, so parsing stops with an error.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Reaching an end-group tag ends this message when it was embedded as a group;
              // pending unknown fields are saved first.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unhandled tags, including a known field number with a different wire type, become
              // unknown fields.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // Reads a varint into chNo_ and stores the returned flag as presence; if the field
              // appears twice, the later value replaces the earlier one.
              result.hasChNo = input.ReadUInt32(ref result.chNo_);
              break;
            }
            case 18: {
              global::SELNEVEX.TProtoMainRt.Builder subBuilder = global::SELNEVEX.TProtoMainRt.CreateBuilder();
              // An existing MainRt is merged with the newly read bytes instead of being replaced.
              if (result.hasMainRt) {
                subBuilder.MergeFrom(MainRt);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // The setter sets hasMainRt and rejects null.
              MainRt = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              input.ReadMessageArray(tag, field_name, result.auxRt_, global::SELNEVEX.TProtoAuxRt.DefaultInstance, extensionRegistry);
              break;
            }
            case 34: {
              input.ReadMessageArray(tag, field_name, result.dbcRt_, global::SELNEVEX.TProtoDbcRt.DefaultInstance, extensionRegistry);
              break;
            }
            case 42: {
              // Uses the TProtoDbcRt default as the prototype because this list holds the same
              // element type as DbcRt.
              input.ReadMessageArray(tag, field_name, result.smbusRt_, global::SELNEVEX.TProtoDbcRt.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Stored only when at least one unknown field was met.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasChNo {
        get { return result.hasChNo; }
      }
      [global::System.CLSCompliant(false)]
      public uint ChNo {
        get { return result.ChNo; }
        set { SetChNo(value); }
      }
      /// <summary>
      /// Any uint value is accepted, including 0, and hasChNo is set to true either way.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetChNo(uint value) {
        PrepareBuilder();
        result.hasChNo = true;
        result.chNo_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to 0 along with the flag, so the getter reads 0 and WriteTo skips the
      /// field.
      /// </summary>
      public Builder ClearChNo() {
        PrepareBuilder();
        result.hasChNo = false;
        result.chNo_ = 0;
        return this;
      }

      public bool HasMainRt {
       get { return result.hasMainRt; }
      }
      public global::SELNEVEX.TProtoMainRt MainRt {
        get { return result.MainRt; }
        set { SetMainRt(value); }
      }
      /// <summary>
      /// Replaces any current MainRt; null is rejected before the builder copies anything.
      /// </summary>
      public Builder SetMainRt(global::SELNEVEX.TProtoMainRt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMainRt = true;
        result.mainRt_ = value;
        return this;
      }
      /// <summary>
      /// Calls Build on the given builder straight away, so later edits to that builder are not
      /// seen here.
      /// </summary>
      public Builder SetMainRt(global::SELNEVEX.TProtoMainRt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMainRt = true;
        result.mainRt_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into an existing non-default MainRt through a new builder; otherwise the argument
      /// is stored as it is.
      /// </summary>
      public Builder MergeMainRt(global::SELNEVEX.TProtoMainRt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMainRt &&
            result.mainRt_ != global::SELNEVEX.TProtoMainRt.DefaultInstance) {
            result.mainRt_ = global::SELNEVEX.TProtoMainRt.CreateBuilder(result.mainRt_).MergeFrom(value).BuildPartial();
        } else {
          result.mainRt_ = value;
        }
        result.hasMainRt = true;
        return this;
      }
      /// <summary>
      /// The null reference makes the getter fall back to the default instance.
      /// </summary>
      public Builder ClearMainRt() {
        PrepareBuilder();
        result.hasMainRt = false;
        result.mainRt_ = null;
        return this;
      }

      /// <summary>
      /// Gives direct access to the private copy's list; read it again after building instead of
      /// keeping the old reference.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TProtoAuxRt> AuxRtList {
        get { return PrepareBuilder().auxRt_; }
      }
      public int AuxRtCount {
        get { return result.AuxRtCount; }
      }
      public global::SELNEVEX.TProtoAuxRt GetAuxRt(int index) {
        return result.GetAuxRt(index);
      }
      /// <summary>
      /// Overwrites an existing position only and never grows the list.
      /// </summary>
      public Builder SetAuxRt(int index, global::SELNEVEX.TProtoAuxRt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.auxRt_[index] = value;
        return this;
      }
      public Builder SetAuxRt(int index, global::SELNEVEX.TProtoAuxRt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.auxRt_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddAuxRt(global::SELNEVEX.TProtoAuxRt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.auxRt_.Add(value);
        return this;
      }
      public Builder AddAuxRt(global::SELNEVEX.TProtoAuxRt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.auxRt_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the items in enumeration order, with no null check beforehand as the single-item
      /// Add methods make.
      /// </summary>
      public Builder AddRangeAuxRt(scg::IEnumerable<global::SELNEVEX.TProtoAuxRt> values) {
        PrepareBuilder();
        result.auxRt_.Add(values);
        return this;
      }
      public Builder ClearAuxRt() {
        PrepareBuilder();
        result.auxRt_.Clear();
        return this;
      }

      /// <summary>
      /// Editable list for field 4; it shares its element type with SmbusRtList, so choose by
      /// field, not by type.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TProtoDbcRt> DbcRtList {
        get { return PrepareBuilder().dbcRt_; }
      }
      public int DbcRtCount {
        get { return result.DbcRtCount; }
      }
      public global::SELNEVEX.TProtoDbcRt GetDbcRt(int index) {
        return result.GetDbcRt(index);
      }
      public Builder SetDbcRt(int index, global::SELNEVEX.TProtoDbcRt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dbcRt_[index] = value;
        return this;
      }
      public Builder SetDbcRt(int index, global::SELNEVEX.TProtoDbcRt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dbcRt_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddDbcRt(global::SELNEVEX.TProtoDbcRt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dbcRt_.Add(value);
        return this;
      }
      public Builder AddDbcRt(global::SELNEVEX.TProtoDbcRt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dbcRt_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Adds the values after any existing DbcRt entries.
      /// </summary>
      public Builder AddRangeDbcRt(scg::IEnumerable<global::SELNEVEX.TProtoDbcRt> values) {
        PrepareBuilder();
        result.dbcRt_.Add(values);
        return this;
      }
      public Builder ClearDbcRt() {
        PrepareBuilder();
        result.dbcRt_.Clear();
        return this;
      }

      /// <summary>
      /// Editable list for field 5, with the same copy-on-write behaviour as the other lists.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TProtoDbcRt> SmbusRtList {
        get { return PrepareBuilder().smbusRt_; }
      }
      public int SmbusRtCount {
        get { return result.SmbusRtCount; }
      }
      public global::SELNEVEX.TProtoDbcRt GetSmbusRt(int index) {
        return result.GetSmbusRt(index);
      }
      /// <summary>
      /// The index must already be within the list.
      /// </summary>
      public Builder SetSmbusRt(int index, global::SELNEVEX.TProtoDbcRt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.smbusRt_[index] = value;
        return this;
      }
      public Builder SetSmbusRt(int index, global::SELNEVEX.TProtoDbcRt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.smbusRt_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddSmbusRt(global::SELNEVEX.TProtoDbcRt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.smbusRt_.Add(value);
        return this;
      }
      public Builder AddSmbusRt(global::SELNEVEX.TProtoDbcRt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.smbusRt_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends in enumeration order without checking values for null first.
      /// </summary>
      public Builder AddRangeSmbusRt(scg::IEnumerable<global::SELNEVEX.TProtoDbcRt> values) {
        PrepareBuilder();
        result.smbusRt_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's copy; a message built earlier keeps its SmbusRt entries.
      /// </summary>
      public Builder ClearSmbusRt() {
        PrepareBuilder();
        result.smbusRt_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
