// Written in the style of the protobuf-csharp-port classes beside it (message LightenUnitChl of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class LightenUnitChl : pb::GeneratedMessage<LightenUnitChl, LightenUnitChl.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message behind DefaultInstance. MergeFrom(LightenUnitChl) returns early for
    /// this exact reference, and builders start from it, so nothing may write into it.
    /// </summary>
    private static readonly LightenUnitChl defaultInstance = new LightenUnitChl().MakeReadOnly();
    /// <summary>
    /// Ordinal order "ChlID" &lt; "Lighten" &lt; "UnitID" is required because the parser finds
    /// names with Array.BinarySearch; adding a name out of order would break lookups.
    /// </summary>
    private static readonly string[] _lightenUnitChlFieldNames = new string[] { "ChlID", "Lighten", "UnitID" };
    /// <summary>
    /// Tag for the name at the same index, computed as field number times 8 with varint wire type
    /// 0: ChlID (2) is 16, Lighten (3) is 24 and UnitID (1) is 8.
    /// </summary>
    private static readonly uint[] _lightenUnitChlFieldTags = new uint[] { 16, 24, 8 };
    public static LightenUnitChl DefaultInstance {
      get { return defaultInstance; }
    }

    public override LightenUnitChl DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override LightenUnitChl ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_LightenUnitChl__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<LightenUnitChl, LightenUnitChl.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_LightenUnitChl__FieldAccessorTable; }
    }

    public const int UnitIDFieldNumber = 1;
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
    /// Unsigned 64-bit, unlike the int channel field of ConfirmChl, so a builder value cannot be
    /// copied between the two without conversion.
    /// </summary>
    private ulong chlID_;
    public bool HasChlID {
      get { return hasChlID; }
    }
    /// <summary>
    /// Marked non-CLS-compliant because ulong is not a CLS type.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public ulong ChlID {
      get { return chlID_; }
    }

    public const int LightenFieldNumber = 3;
    private bool hasLighten;
    private ulong lighten_;
    public bool HasLighten {
      get { return hasLighten; }
    }
    [global::System.CLSCompliant(false)]
    public ulong Lighten {
      get { return lighten_; }
    }

    /// <summary>
    /// Always true because nothing is checked here, so parsing never fails on missing fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes present fields in field-number order. Name indexes follow the sorted array: UnitID
    /// uses 2, ChlID uses 0 and Lighten uses 1.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; the returned value is discarded.
      CalcSerializedSize();
      string[] field_names = _lightenUnitChlFieldNames;
      if (hasUnitID) {
        output.WriteInt32(1, field_names[2], UnitID);
      }
      if (hasChlID) {
        output.WriteUInt64(2, field_names[0], ChlID);
      }
      if (hasLighten) {
        output.WriteUInt64(3, field_names[1], Lighten);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed, since a real size is never negative.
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
    /// Sums tag and varint bytes for each present field plus the unknown fields, then caches the
    /// result. ChlID = 300 costs 1 tag byte plus 2 value bytes, 3 in all, while Lighten =
    /// ulong.MaxValue costs 1 + 10 = 11. Unsigned values grow only with magnitude, unlike the
    /// sign-extended negative UnitID, which also costs 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasUnitID) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, UnitID);
      }
      if (hasChlID) {
        size += pb::CodedOutputStream.ComputeUInt64Size(2, ChlID);
      }
      if (hasLighten) {
        size += pb::CodedOutputStream.ComputeUInt64Size(3, Lighten);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload builds through a fresh builder: merge all input, then BuildParsed.
    /// Only the input type and the optional extension registry vary.
    /// </summary>
    public static LightenUnitChl ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static LightenUnitChl ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static LightenUnitChl ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static LightenUnitChl ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static LightenUnitChl ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static LightenUnitChl ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static LightenUnitChl ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static LightenUnitChl ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix before the message body, so messages can be read one after another
    /// from the same stream.
    /// </summary>
    public static LightenUnitChl ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static LightenUnitChl ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns this unchanged. Read-only status lives in the builder's resultIsReadOnly flag.
    /// </summary>
    private LightenUnitChl MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(LightenUnitChl prototype) {
      return new Builder(prototype);
    }

    private LightenUnitChl() { }
    /// <summary>
    /// Touching Protoc.Descriptor forces that class's static initialization before this message's
    /// descriptor and accessor table are read; the comparison result is unused.
    /// </summary>
    static LightenUnitChl() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<LightenUnitChl, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Shares the default instance until the first write copies it.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Keeps a reference to the prototype rather than a copy; the read-only flag guarantees the
      /// prototype is copied before any change.
      /// </summary>
      internal Builder(LightenUnitChl cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True whenever result may also be referenced elsewhere: the default, a prototype, or a
      /// message already returned by BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;
      private LightenUnitChl result;

      /// <summary>
      /// Replaces a shared result with a fresh message and merges the old contents in. The flag is
      /// cleared before MergeFrom so that call's own PrepareBuilder returns immediately instead of
      /// copying again.
      /// </summary>
      private LightenUnitChl PrepareBuilder() {
        if (resultIsReadOnly) {
          LightenUnitChl original = result;
          result = new LightenUnitChl();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        // No copy is made just to check.
        get { return result.IsInitialized; }
      }

      protected override LightenUnitChl MessageBeingBuilt {
        // The base builder writes through this property, so it goes through the copy-on-write
        // step.
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to the shared default, discarding fields and unknown fields without allocating.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Shares a read-only result between both builders but copies a mutable one, so later writes
      /// on either builder stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return LightenUnitChl.Descriptor; }
      }

      public override LightenUnitChl DefaultInstanceForType {
        get { return LightenUnitChl.DefaultInstance; }
      }

      /// <summary>
      /// Marks the current message read-only and returns it; a further write on this builder copies
      /// first, so the returned message stays unchanged.
      /// </summary>
      public override LightenUnitChl BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types are handled by the base implementation.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is LightenUnitChl) {
          return MergeFrom((LightenUnitChl) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(LightenUnitChl other) {
        // Skips only the exact default reference; other empty messages are merged normally, which
        // has no effect on fields.
        if (other == LightenUnitChl.DefaultInstance) return this;
        PrepareBuilder();
        // Presence, not value, decides what overwrites. Merging a message with only Lighten = 0
        // set into one holding UnitID = 1, ChlID = 2 and Lighten = 3 gives UnitID = 1, ChlID = 2
        // and Lighten = 0.
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
        if (other.HasLighten) {
          Lighten = other.Lighten;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops until ReadTag reports no more input, filling result directly and collecting
      /// unrecognized tags in a lazily created unknown-field builder seeded from the current
      /// unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-keyed input gives a zero tag with a name. A known name is turned into its tag and
          // falls through to the switch; an unknown name is stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_lightenUnitChlFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _lightenUnitChlFieldTags[field_ordinal];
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
              // A zero tag with no name is rejected with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is read as a nested group; collected
              // unknown fields are saved before the early return.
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
              // Field 1 as a signed varint. The read's return value sets the presence flag, and
              // direct writes are fine because PrepareBuilder already ran.
              result.hasUnitID = input.ReadInt32(ref result.unitID_);
              break;
            }
            case 16: {
              // Field 2 is read as an unsigned 64-bit varint into the channel value.
              result.hasChlID = input.ReadUInt64(ref result.chlID_);
              break;
            }
            case 24: {
              // Field 3 is read the same way into the lighten value.
              result.hasLighten = input.ReadUInt64(ref result.lighten_);
              break;
            }
          }
        }

        // Commits unknown fields once, after the loop, replacing the old set with the merged one.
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
      /// Unsets the field and zeroes it, so it is omitted from WriteTo and from size.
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
      [global::System.CLSCompliant(false)]
      public ulong ChlID {
        get { return result.ChlID; }
        set { SetChlID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChlID(ulong value) {
        PrepareBuilder();
        result.hasChlID = true;
        result.chlID_ = value;
        return this;
      }
      /// <summary>
      /// Uses an unsigned zero to match the field's ulong type; afterwards the field is unset and
      /// skipped on write.
      /// </summary>
      public Builder ClearChlID() {
        PrepareBuilder();
        result.hasChlID = false;
        result.chlID_ = 0UL;
        return this;
      }

      public bool HasLighten {
        get { return result.hasLighten; }
      }
      [global::System.CLSCompliant(false)]
      public ulong Lighten {
        get { return result.Lighten; }
        set { SetLighten(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetLighten(ulong value) {
        PrepareBuilder();
        result.hasLighten = true;
        result.lighten_ = value;
        return this;
      }
      /// <summary>
      /// Same reset for the lighten value: absent and zero.
      /// </summary>
      public Builder ClearLighten() {
        PrepareBuilder();
        result.hasLighten = false;
        result.lighten_ = 0UL;
        return this;
      }

    }
  }

}

#endregion Designer generated code
