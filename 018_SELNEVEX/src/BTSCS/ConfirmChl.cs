// Written in the style of the protobuf-csharp-port classes beside it (message ConfirmChl of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ConfirmChl : pb::GeneratedMessage<ConfirmChl, ConfirmChl.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message returned by DefaultInstance. Builders start from it, and
    /// MergeFrom(ConfirmChl) returns early when handed this exact reference, so it must never be
    /// mutated.
    /// </summary>
    private static readonly ConfirmChl defaultInstance = new ConfirmChl().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sort order because the stream parser looks them up with
    /// Array.BinarySearch. "ChlID" sorts before "UnitID", so it sits at index 0.
    /// </summary>
    private static readonly string[] _confirmChlFieldNames = new string[] { "ChlID", "UnitID" };
    /// <summary>
    /// Parallel to the name array: each entry is the wire tag for the name at the same index. That
    /// is the field number shifted left three bits with varint wire type 0, so ChlID (field 2) maps
    /// to 16 and UnitID (field 1) maps to 8.
    /// </summary>
    private static readonly uint[] _confirmChlFieldTags = new uint[] { 16, 8 };
    public static ConfirmChl DefaultInstance {
      get { return defaultInstance; }
    }

    public override ConfirmChl DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ConfirmChl ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ConfirmChl__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ConfirmChl, ConfirmChl.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ConfirmChl__FieldAccessorTable; }
    }

    public const int UnitIDFieldNumber = 1;
    /// <summary>
    /// The presence flag is kept apart from the value. An explicitly set 0 is still written and
    /// merged, while an unset field reads as 0 but is skipped.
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
    private int chlID_;
    public bool HasChlID {
      get { return hasChlID; }
    }
    public int ChlID {
      get { return chlID_; }
    }

    /// <summary>
    /// Always true because nothing is checked here, so BuildParsed in the ParseFrom methods has no
    /// missing field to reject.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order. The name argument indexes the sorted name array,
    /// so UnitID uses index 1 and ChlID uses index 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the memoized size before anything is written; the returned value is discarded.
      CalcSerializedSize();
      string[] field_names = _confirmChlFieldNames;
      if (hasUnitID) {
        output.WriteInt32(1, field_names[1], UnitID);
      }
      if (hasChlID) {
        output.WriteInt32(2, field_names[0], ChlID);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks a size not yet computed. Real sizes are zero or more, so the sentinel cannot
    /// collide with one.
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
    /// Adds the tag-plus-varint cost of each present field and of the unknown fields, then caches
    /// the total. For example UnitID = 1 costs one tag byte plus one value byte, 2 in all; UnitID =
    /// 300 costs 3; a negative UnitID costs 11 because negative int32 values are sign-extended to
    /// ten varint bytes.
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
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload creates a fresh builder, merges the whole input and finishes with
    /// BuildParsed. They differ only in input type and in whether an extension registry is passed
    /// on.
    /// </summary>
    public static ConfirmChl ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ConfirmChl ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ConfirmChl ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ConfirmChl ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ConfirmChl ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ConfirmChl ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ConfirmChl ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ConfirmChl ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Unlike ParseFrom, this reads a length prefix first, so several messages can follow one
    /// another on one stream.
    /// </summary>
    public static ConfirmChl ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ConfirmChl ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged. Built messages stay fixed because of the builder's
    /// resultIsReadOnly flag, not because of this method.
    /// </summary>
    private ConfirmChl MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ConfirmChl prototype) {
      return new Builder(prototype);
    }

    private ConfirmChl() { }
    /// <summary>
    /// Reading Protoc.Descriptor runs that class's static initialization before any descriptor of
    /// this message is used; the comparison result itself is discarded.
    /// </summary>
    static ConfirmChl() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ConfirmChl, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts by sharing the default instance; the first write makes a private copy through
        // PrepareBuilder.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the prototype instead of copying it and marks it read-only, so any later setter
      /// works on a private copy.
      /// </summary>
      internal Builder(ConfirmChl cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// While true, result may be shared with DefaultInstance, with a prototype or with a message
      /// already returned by BuildPartial, so it must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private ConfirmChl result;

      /// <summary>
      /// Copy-on-write: swaps in a new mutable message and merges the old one into it. The flag is
      /// cleared first so the nested MergeFrom's own PrepareBuilder call does not recurse. Every
      /// setter, clear and merge calls this before writing.
      /// </summary>
      private ConfirmChl PrepareBuilder() {
        if (resultIsReadOnly) {
          ConfirmChl original = result;
          result = new ConfirmChl();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        // Reads result directly without PrepareBuilder, so checking does not force a copy.
        get { return result.IsInitialized; }
      }

      protected override ConfirmChl MessageBeingBuilt {
        // The base builder reaches the message through this property, so any such access triggers
        // the copy.
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops everything, unknown fields included, by pointing back at the shared default; nothing
      /// is allocated until the next write.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A mutable one is copied by merging, so
      /// the two builders never write to the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ConfirmChl.Descriptor; }
      }

      public override ConfirmChl DefaultInstanceForType {
        get { return ConfirmChl.DefaultInstance; }
      }

      /// <summary>
      /// Hands out the current message and flags it read-only, so a later setter on this builder
      /// copies first and the returned message does not change afterwards. Calling it twice with no
      /// writes in between returns the same reference.
      /// </summary>
      public override ConfirmChl BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go to the base implementation.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ConfirmChl) {
          return MergeFrom((ConfirmChl) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ConfirmChl other) {
        // This is a reference check only; an empty message that is a distinct object still goes
        // through the merge below.
        if (other == ConfirmChl.DefaultInstance) return this;
        PrepareBuilder();
        // Only present fields overwrite. Merging a message holding just ChlID = 9 into one holding
        // UnitID = 5 and ChlID = 7 gives UnitID = 5 and ChlID = 9.
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag reports no more input. Known tags go into result fields;
      /// everything else goes into an unknown-field builder, created lazily from the existing
      /// unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from name-keyed input. The name is mapped to its binary
          // tag, or kept as an unknown field when it matches neither field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_confirmChlFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _confirmChlFieldTags[field_ordinal];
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
              // A zero tag without a name cannot be valid, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group. Pending unknown
              // fields are saved before returning.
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
            // Field 1 arrives as a varint. ReadInt32's return value becomes the presence flag, and
            // writing straight into result is allowed because PrepareBuilder ran at the top.
            case 8: {
              result.hasUnitID = input.ReadInt32(ref result.unitID_);
              break;
            }
            case 16: {
              result.hasChlID = input.ReadInt32(ref result.chlID_);
              break;
            }
          }
        }

        // Unknown fields are committed only at the end, replacing the previous set with the merged
        // one.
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
      /// Resets both flag and value, so the field reads 0 and is skipped when serialized.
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

    }
  }

}

#endregion Designer generated code
