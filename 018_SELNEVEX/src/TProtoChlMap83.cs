// Written in the style of the protobuf-csharp-port classes beside it (message TProtoChlMap83 of DevInfo83.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoChlMap83 : pb::GeneratedMessage<TProtoChlMap83, TProtoChlMap83.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// The shared empty message, with no has-flag set and every value zero. Builders start from it
    /// and Clear returns to it. MergeFrom compares against it by reference to skip merges that
    /// would change nothing.
    /// </summary>
    private static readonly TProtoChlMap83 defaultInstance = new TProtoChlMap83().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sort order so MergeFrom can binary-search them.
    /// _tProtoChlMap83FieldTags runs parallel to this array and gives each name its wire tag; for
    /// example, "ChlType" at index 2 maps to 24.
    /// </summary>
    private static readonly string[] _tProtoChlMap83FieldNames = new string[] { "AuxID", "ChlID", "ChlType", "RealChlID", "UnitID" };
    /// <summary>
    /// Each tag is the field number shifted left three bits, with wire type 0 (varint) in the low
    /// bits. UnitID is field 1, so its tag is 1&lt;&lt;3 | 0 = 8; AuxID is field 5, giving 40.
    /// </summary>
    private static readonly uint[] _tProtoChlMap83FieldTags = new uint[] { 40, 16, 24, 32, 8 };
    public static TProtoChlMap83 DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoChlMap83 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoChlMap83 ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // Comes from the static tables in DevInfo83. The static constructor below reads
      // DevInfo83.Descriptor first, so these tables are set up before use.
      get { return global::SELNEVEX.Proto.DevInfo83.internal__static_SELNEVEX_TProtoChlMap83__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoChlMap83, TProtoChlMap83.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.Proto.DevInfo83.internal__static_SELNEVEX_TProtoChlMap83__FieldAccessorTable; }
    }

    /// <summary>
    /// Each field pairs a value with a has-flag, and the flag, not a nonzero value, decides whether
    /// the field is written. So an explicit 0 set through the builder is kept and sent, while an
    /// unset field reads as 0 and is left out.
    /// </summary>
    public const int UnitIDFieldNumber = 1;
    private bool hasUnitID;
    private uint unitID_;
    public bool HasUnitID {
      get { return hasUnitID; }
    }
    [global::System.CLSCompliant(false)]
    public uint UnitID {
      get { return unitID_; }
    }

    public const int ChlIDFieldNumber = 2;
    private bool hasChlID;
    private uint chlID_;
    public bool HasChlID {
      get { return hasChlID; }
    }
    [global::System.CLSCompliant(false)]
    public uint ChlID {
      get { return chlID_; }
    }

    public const int ChlTypeFieldNumber = 3;
    private bool hasChlType;
    private uint chlType_;
    public bool HasChlType {
      get { return hasChlType; }
    }
    [global::System.CLSCompliant(false)]
    public uint ChlType {
      get { return chlType_; }
    }

    public const int RealChlIDFieldNumber = 4;
    private bool hasRealChlID;
    private uint realChlID_;
    public bool HasRealChlID {
      get { return hasRealChlID; }
    }
    [global::System.CLSCompliant(false)]
    public uint RealChlID {
      get { return realChlID_; }
    }

    public const int AuxIDFieldNumber = 5;
    private bool hasAuxID;
    private uint auxID_;
    public bool HasAuxID {
      get { return hasAuxID; }
    }
    [global::System.CLSCompliant(false)]
    public uint AuxID {
      get { return auxID_; }
    }

    /// <summary>
    /// No field is required, so any mix of set and unset fields counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing, so the cached size is already in place by the
      // time bytes go out.
      CalcSerializedSize();
      string[] field_names = _tProtoChlMap83FieldNames;
      // Fields go out in field-number order, 1 to 5, followed by unknown fields. Names are taken
      // from the sorted array, which is why the indices look shuffled: UnitID is index 4 and AuxID
      // is index 0.
      if (hasUnitID) {
        output.WriteUInt32(1, field_names[4], UnitID);
      }
      if (hasChlID) {
        output.WriteUInt32(2, field_names[1], ChlID);
      }
      if (hasChlType) {
        output.WriteUInt32(3, field_names[2], ChlType);
      }
      if (hasRealChlID) {
        output.WriteUInt32(4, field_names[3], RealChlID);
      }
      if (hasAuxID) {
        output.WriteUInt32(5, field_names[0], AuxID);
      }
      // Unknown fields kept by a parse are written back, so a message that is read and rewritten
      // keeps fields this class does not recognise.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. The cache is never reset here. It stays correct
    /// because a builder in this file copies an instance before changing it once that instance has
    /// been handed out (see Builder.PrepareBuilder and BuildPartial).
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
    /// Sums the tag-plus-varint size of each set field, then adds the unknown fields. Example: with
    /// only UnitID = 5 set, the size is one tag byte (8) plus one value byte, 2 in total; UnitID =
    /// 300 needs a two-byte varint, giving 3.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasUnitID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, UnitID);
      }
      if (hasChlID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, ChlID);
      }
      if (hasChlType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, ChlType);
      }
      if (hasRealChlID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, RealChlID);
      }
      if (hasAuxID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, AuxID);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TProtoChlMap83 ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload merges the input into a new builder and returns the read-only
      // message from BuildParsed. Fields absent from the input stay unset.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoChlMap83 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoChlMap83 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoChlMap83 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoChlMap83 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoChlMap83 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoChlMap83 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoChlMap83 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoChlMap83 ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a length prefix and then exactly that many bytes as one message, so several messages
      // can follow one another in a single stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoChlMap83 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged. Read-only status is tracked by the builder's
    /// resultIsReadOnly flag, not by the message itself.
    /// </summary>
    private TProtoChlMap83 MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first change, at which point PrepareBuilder
    /// copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoChlMap83 prototype) {
      return new Builder(prototype);
    }

    private TProtoChlMap83() { }
    static TProtoChlMap83() {
      // The comparison's outcome is discarded. Reading DevInfo83.Descriptor runs DevInfo83's
      // static initialisation before this type relies on its descriptor and accessor tables.
      object.ReferenceEquals(global::SELNEVEX.Proto.DevInfo83.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoChlMap83, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts read-only on the shared default, so a builder that is never changed allocates no
      /// message.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom instead of copying it. The read-only flag makes the first change copy it,
      /// so cloneFrom itself is never altered.
      /// </summary>
      internal Builder(TProtoChlMap83 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be visible outside this builder: the default, a prototype or an
      /// already built message. Every write must then go through PrepareBuilder first.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoChlMap83 result;

      /// <summary>
      /// Copy-on-write: swaps in a fresh instance and merges the old one's set fields and unknown
      /// fields into it. The flag is cleared before MergeFrom because MergeFrom and the setters
      /// call PrepareBuilder again. If the flag were still true, each of those calls would start
      /// another copy without end.
      /// </summary>
      private TProtoChlMap83 PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoChlMap83 original = result;
          result = new TProtoChlMap83();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoChlMap83 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all values by pointing back at the shared default; no copy is made until the next
      /// change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders, because either one copies before
      /// writing. A writable result must be copied, or both builders would edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoChlMap83.Descriptor; }
      }

      public override TProtoChlMap83 DefaultInstanceForType {
        get { return TProtoChlMap83.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it read-only, so a later setter on this builder copies instead
      /// of changing the message already returned. Calling this twice with no changes in between
      /// returns the same instance.
      /// </summary>
      public override TProtoChlMap83 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go to the base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoChlMap83) {
          return MergeFrom((TProtoChlMap83) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Fields set in other overwrite this builder's values; fields unset in other leave them
      /// alone. Example: if this holds UnitID 3 and ChlID 7, and other holds only ChlID 9, the
      /// result is UnitID 3 and ChlID 9. The reference check against the default skips the copy
      /// when there is nothing to merge.
      /// </summary>
      public override Builder MergeFrom(TProtoChlMap83 other) {
        if (other == TProtoChlMap83.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
        if (other.HasChlType) {
          ChlType = other.ChlType;
        }
        if (other.HasRealChlID) {
          RealChlID = other.RealChlID;
        }
        if (other.HasAuxID) {
          AuxID = other.AuxID;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag returns false. The unknown-field builder is created only when
      /// first needed, seeded with the unknown fields already held, and stored on every way out of
      /// the loop.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from readers that identify fields by name. The name is
          // looked up in the sorted name array and replaced by its tag; a name that is not found
          // is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoChlMap83FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoChlMap83FieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 is never valid in the binary format, so it is rejected rather than read as a
            // field.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group inside another
              // message. Unknown fields gathered so far must be stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is kept as an unknown field, including a known field number sent
              // with the wrong wire type. Example: tag 13 is field 1 as a 32-bit fixed value, so
              // it is not read into UnitID.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32 fills the field through ref and returns whether it read a value, and
              // that becomes the has-flag. A field seen twice keeps its last value. Writing result
              // directly is allowed because PrepareBuilder above made it private to this builder.
              result.hasUnitID = input.ReadUInt32(ref result.unitID_);
              break;
            }
            case 16: {
              result.hasChlID = input.ReadUInt32(ref result.chlID_);
              break;
            }
            case 24: {
              result.hasChlType = input.ReadUInt32(ref result.chlType_);
              break;
            }
            case 32: {
              result.hasRealChlID = input.ReadUInt32(ref result.realChlID_);
              break;
            }
            case 40: {
              result.hasAuxID = input.ReadUInt32(ref result.auxID_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasUnitID {
        get { return result.hasUnitID; }
      }
      [global::System.CLSCompliant(false)]
      public uint UnitID {
        get { return result.UnitID; }
        set { SetUnitID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetUnitID(uint value) {
        PrepareBuilder();
        result.hasUnitID = true;
        result.unitID_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so the field reads 0 and is no longer written.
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
      public uint ChlID {
        get { return result.ChlID; }
        set { SetChlID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChlID(uint value) {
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

      public bool HasChlType {
        get { return result.hasChlType; }
      }
      [global::System.CLSCompliant(false)]
      public uint ChlType {
        get { return result.ChlType; }
        set { SetChlType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChlType(uint value) {
        PrepareBuilder();
        result.hasChlType = true;
        result.chlType_ = value;
        return this;
      }
      public Builder ClearChlType() {
        PrepareBuilder();
        result.hasChlType = false;
        result.chlType_ = 0;
        return this;
      }

      public bool HasRealChlID {
        get { return result.hasRealChlID; }
      }
      [global::System.CLSCompliant(false)]
      public uint RealChlID {
        get { return result.RealChlID; }
        set { SetRealChlID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetRealChlID(uint value) {
        PrepareBuilder();
        result.hasRealChlID = true;
        result.realChlID_ = value;
        return this;
      }
      public Builder ClearRealChlID() {
        PrepareBuilder();
        result.hasRealChlID = false;
        result.realChlID_ = 0;
        return this;
      }

      public bool HasAuxID {
        get { return result.hasAuxID; }
      }
      [global::System.CLSCompliant(false)]
      public uint AuxID {
        get { return result.AuxID; }
        set { SetAuxID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetAuxID(uint value) {
        PrepareBuilder();
        result.hasAuxID = true;
        result.auxID_ = value;
        return this;
      }
      public Builder ClearAuxID() {
        PrepareBuilder();
        result.hasAuxID = false;
        result.auxID_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
