// Written in the style of the protobuf-csharp-port classes beside it (message BitItem of DbcBase.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class BitItem : pb::GeneratedMessage<BitItem, BitItem.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Single shared empty message: every Has flag is false and every value is its default.
    /// Builders start from it, and MergeFrom compares against it by reference.
    /// </summary>
    private static readonly BitItem defaultInstance = new BitItem().MakeReadOnly();
    /// <summary>
    /// The names are sorted in ordinal order so the parser can binary-search them. A name's index
    /// also picks its entry in _bitItemFieldTags, and WriteTo indexes this array by the same
    /// positions; for example, "Name" sits at index 10.
    /// </summary>
    private static readonly string[] _bitItemFieldNames = new string[] { "AuxID", "ByteOrder", "Comment", "DataPos", "Format", "GlobalVariable", "IsSigned", "Len", "MaxValue", "MinValue", "Name", "Offset", "Scale", "StartPos", "Unit" };
    /// <summary>
    /// Wire tags run parallel to the names above, each computed as field number times eight plus
    /// wire type. AuxID is field 14 as a varint, so 14*8+0 = 112. Scale is field 2 as a 64-bit
    /// double, so 2*8+1 = 17. Name is field 1 as a length-delimited string, so 1*8+2 = 10.
    /// </summary>
    private static readonly uint[] _bitItemFieldTags = new uint[] { 112, 72, 98, 120, 80, 104, 64, 40, 49, 57, 10, 25, 17, 32, 90 };
    public static BitItem DefaultInstance {
      get { return defaultInstance; }
    }

    /// <summary>
    /// Instance-level access to the same shared empty message, used where only an object of this
    /// type is at hand.
    /// </summary>
    public override BitItem DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override BitItem ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // The descriptor and the accessor table below live in the DbcBase class; the static
      // constructor makes sure that class is set up before they are read.
      get { return global::SELNEVEX.DbcBase.internal__static_SELNEVEX_BitItem__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<BitItem, BitItem.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.DbcBase.internal__static_SELNEVEX_BitItem__FieldAccessorTable; }
    }

    public const int NameFieldNumber = 1;
    /// <summary>
    /// Each field pairs a Has flag with its value. An explicitly set default, such as Scale = 0,
    /// still counts as present and is written, while a cleared field is left off the wire.
    /// </summary>
    private bool hasName;
    /// <summary>
    /// Strings start as "" rather than null, so the getter never returns null for an unset field.
    /// </summary>
    private string name_ = "";
    public bool HasName {
      get { return hasName; }
    }
    public string Name {
      get { return name_; }
    }

    public const int ScaleFieldNumber = 2;
    private bool hasScale;
    private double scale_;
    public bool HasScale {
      get { return hasScale; }
    }
    public double Scale {
      get { return scale_; }
    }

    public const int OffsetFieldNumber = 3;
    private bool hasOffset;
    private double offset_;
    public bool HasOffset {
      get { return hasOffset; }
    }
    public double Offset {
      get { return offset_; }
    }

    public const int StartPosFieldNumber = 4;
    private bool hasStartPos;
    /// <summary>
    /// Stored and written as a varint, so small positions take fewer bytes on the wire than large
    /// ones.
    /// </summary>
    private uint startPos_;
    public bool HasStartPos {
      get { return hasStartPos; }
    }
    [global::System.CLSCompliant(false)]
    public uint StartPos {
      get { return startPos_; }
    }

    public const int LenFieldNumber = 5;
    private bool hasLen;
    private uint len_;
    public bool HasLen {
      get { return hasLen; }
    }
    [global::System.CLSCompliant(false)]
    public uint Len {
      get { return len_; }
    }

    public const int MaxValueFieldNumber = 6;
    private bool hasMaxValue;
    private double maxValue_;
    public bool HasMaxValue {
      get { return hasMaxValue; }
    }
    public double MaxValue {
      get { return maxValue_; }
    }

    public const int MinValueFieldNumber = 7;
    private bool hasMinValue;
    private double minValue_;
    public bool HasMinValue {
      get { return hasMinValue; }
    }
    public double MinValue {
      get { return minValue_; }
    }

    public const int IsSignedFieldNumber = 8;
    private bool hasIsSigned;
    private bool isSigned_;
    public bool HasIsSigned {
      get { return hasIsSigned; }
    }
    public bool IsSigned {
      get { return isSigned_; }
    }

    public const int ByteOrderFieldNumber = 9;
    private bool hasByteOrder;
    private uint byteOrder_;
    public bool HasByteOrder {
      get { return hasByteOrder; }
    }
    [global::System.CLSCompliant(false)]
    public uint ByteOrder {
      get { return byteOrder_; }
    }

    public const int FormatFieldNumber = 10;
    private bool hasFormat;
    private uint format_;
    public bool HasFormat {
      get { return hasFormat; }
    }
    [global::System.CLSCompliant(false)]
    public uint Format {
      get { return format_; }
    }

    public const int UnitFieldNumber = 11;
    private bool hasUnit;
    private string unit_ = "";
    public bool HasUnit {
      get { return hasUnit; }
    }
    public string Unit {
      get { return unit_; }
    }

    public const int CommentFieldNumber = 12;
    private bool hasComment;
    private string comment_ = "";
    public bool HasComment {
      get { return hasComment; }
    }
    public string Comment {
      get { return comment_; }
    }

    public const int GlobalVariableFieldNumber = 13;
    private bool hasGlobalVariable;
    private uint globalVariable_;
    public bool HasGlobalVariable {
      get { return hasGlobalVariable; }
    }
    [global::System.CLSCompliant(false)]
    public uint GlobalVariable {
      get { return globalVariable_; }
    }

    public const int AuxIDFieldNumber = 14;
    private bool hasAuxID;
    private uint auxID_;
    public bool HasAuxID {
      get { return hasAuxID; }
    }
    [global::System.CLSCompliant(false)]
    public uint AuxID {
      get { return auxID_; }
    }

    public const int DataPosFieldNumber = 15;
    private bool hasDataPos;
    private uint dataPos_;
    public bool HasDataPos {
      get { return hasDataPos; }
    }
    [global::System.CLSCompliant(false)]
    public uint DataPos {
      get { return dataPos_; }
    }

    /// <summary>
    /// No field is required, so every instance counts as initialized, including one with nothing
    /// set.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields go out in field-number order, each only when its Has flag is set. Any unknown fields
    /// kept from parsing follow, so they survive a parse-and-write round trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before anything is written; the returned value is not used
      // here.
      CalcSerializedSize();
      string[] field_names = _bitItemFieldNames;
      if (hasName) {
        // The name comes from the sorted array, so position 10 is "Name" even though Name is field
        // 1.
        output.WriteString(1, field_names[10], Name);
      }
      if (hasScale) {
        output.WriteDouble(2, field_names[12], Scale);
      }
      if (hasOffset) {
        output.WriteDouble(3, field_names[11], Offset);
      }
      if (hasStartPos) {
        output.WriteUInt32(4, field_names[13], StartPos);
      }
      if (hasLen) {
        output.WriteUInt32(5, field_names[7], Len);
      }
      if (hasMaxValue) {
        output.WriteDouble(6, field_names[8], MaxValue);
      }
      if (hasMinValue) {
        output.WriteDouble(7, field_names[9], MinValue);
      }
      if (hasIsSigned) {
        output.WriteBool(8, field_names[6], IsSigned);
      }
      if (hasByteOrder) {
        output.WriteUInt32(9, field_names[1], ByteOrder);
      }
      if (hasFormat) {
        output.WriteUInt32(10, field_names[4], Format);
      }
      if (hasUnit) {
        output.WriteString(11, field_names[14], Unit);
      }
      if (hasComment) {
        output.WriteString(12, field_names[2], Comment);
      }
      if (hasGlobalVariable) {
        output.WriteUInt32(13, field_names[5], GlobalVariable);
      }
      if (hasAuxID) {
        output.WriteUInt32(14, field_names[0], AuxID);
      }
      if (hasDataPos) {
        output.WriteUInt32(15, field_names[3], DataPos);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks "not computed yet". Any real size is zero or more, so the check below cannot
    /// mistake a valid size for the marker.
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
    /// Adds tag bytes plus payload bytes for each present field, then unknown fields, and caches
    /// the total. A message with nothing set and no unknown fields sizes to 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasName) {
        size += pb::CodedOutputStream.ComputeStringSize(1, Name);
      }
      if (hasScale) {
        // A double always costs 9 bytes: one tag byte and eight data bytes.
        size += pb::CodedOutputStream.ComputeDoubleSize(2, Scale);
      }
      if (hasOffset) {
        size += pb::CodedOutputStream.ComputeDoubleSize(3, Offset);
      }
      if (hasStartPos) {
        // Varint sizes depend on the value. StartPos = 5 takes 1 tag byte + 1 data byte = 2, while
        // 300 needs 2 data bytes, for 3 in total.
        size += pb::CodedOutputStream.ComputeUInt32Size(4, StartPos);
      }
      if (hasLen) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, Len);
      }
      if (hasMaxValue) {
        size += pb::CodedOutputStream.ComputeDoubleSize(6, MaxValue);
      }
      if (hasMinValue) {
        size += pb::CodedOutputStream.ComputeDoubleSize(7, MinValue);
      }
      if (hasIsSigned) {
        // A bool always costs 2 bytes: one tag byte and one value byte.
        size += pb::CodedOutputStream.ComputeBoolSize(8, IsSigned);
      }
      if (hasByteOrder) {
        size += pb::CodedOutputStream.ComputeUInt32Size(9, ByteOrder);
      }
      if (hasFormat) {
        size += pb::CodedOutputStream.ComputeUInt32Size(10, Format);
      }
      if (hasUnit) {
        size += pb::CodedOutputStream.ComputeStringSize(11, Unit);
      }
      if (hasComment) {
        // String size includes a length prefix; for example, Comment "abc" costs 1 tag byte + 1
        // length byte + 3 = 5.
        size += pb::CodedOutputStream.ComputeStringSize(12, Comment);
      }
      if (hasGlobalVariable) {
        size += pb::CodedOutputStream.ComputeUInt32Size(13, GlobalVariable);
      }
      if (hasAuxID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(14, AuxID);
      }
      if (hasDataPos) {
        size += pb::CodedOutputStream.ComputeUInt32Size(15, DataPos);
      }
      size += UnknownFields.SerializedSize;
      // Cached on the instance, so later reads of SerializedSize, and the call at the start of
      // WriteTo, skip the recount.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload starts from an empty builder, merges the whole input and builds. The
    /// overloads with an ExtensionRegistry pass it through to unknown-field handling.
    /// </summary>
    public static BitItem ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static BitItem ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static BitItem ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static BitItem ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static BitItem ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static BitItem ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static BitItem ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static BitItem ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Delimited forms first read a varint length and then parse only that many bytes, so several
    /// messages can follow one another in one stream.
    /// </summary>
    public static BitItem ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static BitItem ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance. What keeps a built message from changing is the builder's
    /// resultIsReadOnly flag, which forces a copy before any later write.
    /// </summary>
    private BitItem MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// ToBuilder shares this instance with the new builder; no copy is made until the builder is
    /// first changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(BitItem prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from DefaultInstance, builders and parsing.
    /// </summary>
    private BitItem() { }
    static BitItem() {
      // Touching DbcBase.Descriptor runs that class's static setup before any BitItem descriptor
      // or accessor table is read. The comparison result itself is discarded.
      object.ReferenceEquals(global::SELNEVEX.DbcBase.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<BitItem, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // A new builder points at the shared default instance and marks it read-only, so an
        // untouched builder allocates nothing.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(BitItem cloneFrom) {
        // The prototype is shared, not copied; the read-only flag makes the first write copy it.
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with other code: the default instance, a prototype or an
      /// already built message. Every mutating method calls PrepareBuilder first.
      /// </summary>
      private bool resultIsReadOnly;
      private BitItem result;

      /// <summary>
      /// Copy-on-write: when result is shared, a fresh BitItem is swapped in and the old values are
      /// merged into it. resultIsReadOnly is cleared before MergeFrom runs, so the PrepareBuilder
      /// call inside MergeFrom does nothing and there is no recursion. Merging from the default
      /// instance returns at once and leaves the fresh message empty.
      /// </summary>
      private BitItem PrepareBuilder() {
        if (resultIsReadOnly) {
          BitItem original = result;
          result = new BitItem();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override BitItem MessageBeingBuilt {
        // Base-class code that asks for the message being built always gets a private copy,
        // because this goes through PrepareBuilder.
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets by pointing back at the default instance rather than clearing each field, so
      /// messages built earlier are not touched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders, since either one copies before writing.
      /// A private result is merged into a new builder so the two do not share mutable state.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return BitItem.Descriptor; }
      }

      public override BitItem DefaultInstanceForType {
        get { return BitItem.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only and hands it out; any later setter on this builder first copies it,
      /// so the returned message stays as it was. Calling this twice with no change in between
      /// returns the same instance.
      /// </summary>
      public override BitItem BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Another BitItem takes the typed path below; any other message goes to the base class's
      /// general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is BitItem) {
          return MergeFrom((BitItem) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields set on other overwrite this builder's values; fields unset on other keep their
      /// current values. Going through the property setters means the string null checks apply.
      /// Unknown fields are combined rather than replaced.
      /// </summary>
      public override Builder MergeFrom(BitItem other) {
        // The default instance has nothing set, so merging it is skipped, which also avoids an
        // unneeded copy.
        if (other == BitItem.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasName) {
          Name = other.Name;
        }
        if (other.HasScale) {
          Scale = other.Scale;
        }
        if (other.HasOffset) {
          Offset = other.Offset;
        }
        if (other.HasStartPos) {
          StartPos = other.StartPos;
        }
        if (other.HasLen) {
          Len = other.Len;
        }
        if (other.HasMaxValue) {
          MaxValue = other.MaxValue;
        }
        if (other.HasMinValue) {
          MinValue = other.MinValue;
        }
        if (other.HasIsSigned) {
          IsSigned = other.IsSigned;
        }
        if (other.HasByteOrder) {
          ByteOrder = other.ByteOrder;
        }
        if (other.HasFormat) {
          Format = other.Format;
        }
        if (other.HasUnit) {
          Unit = other.Unit;
        }
        if (other.HasComment) {
          Comment = other.Comment;
        }
        if (other.HasGlobalVariable) {
          GlobalVariable = other.GlobalVariable;
        }
        if (other.HasAuxID) {
          AuxID = other.AuxID;
        }
        if (other.HasDataPos) {
          DataPos = other.DataPos;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag after tag until the input ends or an end-group tag appears. Known tags store
      /// straight into result's fields. All others go into an UnknownFieldSet builder that is
      /// created on first need, seeded from the existing unknown fields and assigned back only if
      /// used. If the same field appears twice, the later value wins.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Must run before the loop, since the cases below write to result directly rather than
        // through the setters.
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Readers that report fields by name give tag 0 and a name. The name is mapped to its
          // wire tag through the sorted name array; for example, "Len" is found at index 7 and
          // becomes tag 40.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_bitItemFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _bitItemFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // A name that is not a BitItem field goes to unknown-field handling, and the loop
              // moves on to the next tag.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 without a name is never a valid field, so parsing stops with an error.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is embedded as a group. Unknown fields
              // gathered so far are saved before returning early.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Unrecognised tags are kept as unknown fields rather than dropped. This includes a
              // known field number sent with a different wire type, for example field 1 as a
              // varint (tag 8).
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // The read call's boolean result becomes the Has flag, and the value is written into
              // the field through ref.
              result.hasName = input.ReadString(ref result.name_);
              break;
            }
            case 17: {
              result.hasScale = input.ReadDouble(ref result.scale_);
              break;
            }
            case 25: {
              result.hasOffset = input.ReadDouble(ref result.offset_);
              break;
            }
            case 32: {
              result.hasStartPos = input.ReadUInt32(ref result.startPos_);
              break;
            }
            case 40: {
              result.hasLen = input.ReadUInt32(ref result.len_);
              break;
            }
            case 49: {
              result.hasMaxValue = input.ReadDouble(ref result.maxValue_);
              break;
            }
            case 57: {
              result.hasMinValue = input.ReadDouble(ref result.minValue_);
              break;
            }
            case 64: {
              result.hasIsSigned = input.ReadBool(ref result.isSigned_);
              break;
            }
            case 72: {
              result.hasByteOrder = input.ReadUInt32(ref result.byteOrder_);
              break;
            }
            case 80: {
              result.hasFormat = input.ReadUInt32(ref result.format_);
              break;
            }
            case 90: {
              result.hasUnit = input.ReadString(ref result.unit_);
              break;
            }
            case 98: {
              result.hasComment = input.ReadString(ref result.comment_);
              break;
            }
            case 104: {
              result.hasGlobalVariable = input.ReadUInt32(ref result.globalVariable_);
              break;
            }
            case 112: {
              result.hasAuxID = input.ReadUInt32(ref result.auxID_);
              break;
            }
            case 120: {
              result.hasDataPos = input.ReadUInt32(ref result.dataPos_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder getters read result directly and never copy, so reading from a builder that still
      /// shares the default instance costs nothing.
      /// </summary>
      public bool HasName {
        get { return result.hasName; }
      }
      public string Name {
        get { return result.Name; }
        set { SetName(value); }
      }
      /// <summary>
      /// A null string is rejected before PrepareBuilder, so a failed call leaves the builder and
      /// its shared result unchanged.
      /// </summary>
      public Builder SetName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasName = true;
        result.name_ = value;
        return this;
      }
      /// <summary>
      /// Clearing restores both the Has flag and the "" default, so the field is omitted on write
      /// and reads back as "".
      /// </summary>
      public Builder ClearName() {
        PrepareBuilder();
        result.hasName = false;
        result.name_ = "";
        return this;
      }

      public bool HasScale {
        get { return result.hasScale; }
      }
      public double Scale {
        get { return result.Scale; }
        set { SetScale(value); }
      }
      /// <summary>
      /// Numeric setters accept any value, including 0, NaN and infinities, and mark the field
      /// present.
      /// </summary>
      public Builder SetScale(double value) {
        PrepareBuilder();
        result.hasScale = true;
        result.scale_ = value;
        return this;
      }
      public Builder ClearScale() {
        PrepareBuilder();
        result.hasScale = false;
        result.scale_ = 0D;
        return this;
      }

      public bool HasOffset {
        get { return result.hasOffset; }
      }
      public double Offset {
        get { return result.Offset; }
        set { SetOffset(value); }
      }
      public Builder SetOffset(double value) {
        PrepareBuilder();
        result.hasOffset = true;
        result.offset_ = value;
        return this;
      }
      public Builder ClearOffset() {
        PrepareBuilder();
        result.hasOffset = false;
        result.offset_ = 0D;
        return this;
      }

      public bool HasStartPos {
        get { return result.hasStartPos; }
      }
      [global::System.CLSCompliant(false)]
      public uint StartPos {
        get { return result.StartPos; }
        set { SetStartPos(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetStartPos(uint value) {
        PrepareBuilder();
        result.hasStartPos = true;
        result.startPos_ = value;
        return this;
      }
      public Builder ClearStartPos() {
        PrepareBuilder();
        result.hasStartPos = false;
        result.startPos_ = 0;
        return this;
      }

      public bool HasLen {
        get { return result.hasLen; }
      }
      [global::System.CLSCompliant(false)]
      public uint Len {
        get { return result.Len; }
        set { SetLen(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetLen(uint value) {
        PrepareBuilder();
        result.hasLen = true;
        result.len_ = value;
        return this;
      }
      public Builder ClearLen() {
        PrepareBuilder();
        result.hasLen = false;
        result.len_ = 0;
        return this;
      }

      public bool HasMaxValue {
        get { return result.hasMaxValue; }
      }
      public double MaxValue {
        get { return result.MaxValue; }
        set { SetMaxValue(value); }
      }
      public Builder SetMaxValue(double value) {
        PrepareBuilder();
        result.hasMaxValue = true;
        result.maxValue_ = value;
        return this;
      }
      public Builder ClearMaxValue() {
        PrepareBuilder();
        result.hasMaxValue = false;
        result.maxValue_ = 0D;
        return this;
      }

      public bool HasMinValue {
        get { return result.hasMinValue; }
      }
      public double MinValue {
        get { return result.MinValue; }
        set { SetMinValue(value); }
      }
      public Builder SetMinValue(double value) {
        PrepareBuilder();
        result.hasMinValue = true;
        result.minValue_ = value;
        return this;
      }
      public Builder ClearMinValue() {
        PrepareBuilder();
        result.hasMinValue = false;
        result.minValue_ = 0D;
        return this;
      }

      public bool HasIsSigned {
        get { return result.hasIsSigned; }
      }
      public bool IsSigned {
        get { return result.IsSigned; }
        set { SetIsSigned(value); }
      }
      /// <summary>
      /// Setting false still marks the field present, so it is written as field 8 with value 0,
      /// costing 2 bytes.
      /// </summary>
      public Builder SetIsSigned(bool value) {
        PrepareBuilder();
        result.hasIsSigned = true;
        result.isSigned_ = value;
        return this;
      }
      public Builder ClearIsSigned() {
        PrepareBuilder();
        result.hasIsSigned = false;
        result.isSigned_ = false;
        return this;
      }

      public bool HasByteOrder {
        get { return result.hasByteOrder; }
      }
      [global::System.CLSCompliant(false)]
      public uint ByteOrder {
        get { return result.ByteOrder; }
        set { SetByteOrder(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetByteOrder(uint value) {
        PrepareBuilder();
        result.hasByteOrder = true;
        result.byteOrder_ = value;
        return this;
      }
      public Builder ClearByteOrder() {
        PrepareBuilder();
        result.hasByteOrder = false;
        result.byteOrder_ = 0;
        return this;
      }

      public bool HasFormat {
        get { return result.hasFormat; }
      }
      [global::System.CLSCompliant(false)]
      public uint Format {
        get { return result.Format; }
        set { SetFormat(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFormat(uint value) {
        PrepareBuilder();
        result.hasFormat = true;
        result.format_ = value;
        return this;
      }
      public Builder ClearFormat() {
        PrepareBuilder();
        result.hasFormat = false;
        result.format_ = 0;
        return this;
      }

      public bool HasUnit {
        get { return result.hasUnit; }
      }
      public string Unit {
        get { return result.Unit; }
        set { SetUnit(value); }
      }
      public Builder SetUnit(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUnit = true;
        result.unit_ = value;
        return this;
      }
      public Builder ClearUnit() {
        PrepareBuilder();
        result.hasUnit = false;
        result.unit_ = "";
        return this;
      }

      public bool HasComment {
        get { return result.hasComment; }
      }
      public string Comment {
        get { return result.Comment; }
        set { SetComment(value); }
      }
      public Builder SetComment(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasComment = true;
        result.comment_ = value;
        return this;
      }
      public Builder ClearComment() {
        PrepareBuilder();
        result.hasComment = false;
        result.comment_ = "";
        return this;
      }

      public bool HasGlobalVariable {
        get { return result.hasGlobalVariable; }
      }
      [global::System.CLSCompliant(false)]
      public uint GlobalVariable {
        get { return result.GlobalVariable; }
        set { SetGlobalVariable(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetGlobalVariable(uint value) {
        PrepareBuilder();
        result.hasGlobalVariable = true;
        result.globalVariable_ = value;
        return this;
      }
      public Builder ClearGlobalVariable() {
        PrepareBuilder();
        result.hasGlobalVariable = false;
        result.globalVariable_ = 0;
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

      public bool HasDataPos {
        get { return result.hasDataPos; }
      }
      [global::System.CLSCompliant(false)]
      public uint DataPos {
        get { return result.DataPos; }
        set { SetDataPos(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetDataPos(uint value) {
        PrepareBuilder();
        result.hasDataPos = true;
        result.dataPos_ = value;
        return this;
      }
      /// <summary>
      /// After this DataPos reads back 0 and is not written, the same as a field never set.
      /// </summary>
      public Builder ClearDataPos() {
        PrepareBuilder();
        result.hasDataPos = false;
        result.dataPos_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
