// Written in the style of the protobuf-csharp-port classes beside it (message TProtoCtrlBtsInfoItem of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoCtrlBtsInfoItem : pb::GeneratedMessage<TProtoCtrlBtsInfoItem, TProtoCtrlBtsInfoItem.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared instance with no field set, returned by DefaultInstance. New builders point at it
    /// until their first change, and Builder.MergeFrom recognises it by reference and skips it.
    /// </summary>
    private static readonly TProtoCtrlBtsInfoItem defaultInstance = new TProtoCtrlBtsInfoItem().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal order so Builder.MergeFrom can binary-search them.
    /// _tProtoCtrlBtsInfoItemFieldTags holds the tag for each name at the same index. A new field
    /// needs its name inserted in sorted position and its tag at the matching index.
    /// </summary>
    private static readonly string[] _tProtoCtrlBtsInfoItemFieldNames = new string[] { "Index", "SetValue" };
    /// <summary>
    /// Each tag is the field number shifted left three bits, plus the wire type. 8 is field 1 as a
    /// varint (1&lt;&lt;3|0) and 18 is field 2 length-delimited (2&lt;&lt;3|2). These values must
    /// match the case labels in Builder.MergeFrom.
    /// </summary>
    private static readonly uint[] _tProtoCtrlBtsInfoItemFieldTags = new uint[] { 8, 18 };
    public static TProtoCtrlBtsInfoItem DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoCtrlBtsInfoItem DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoCtrlBtsInfoItem ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor and the field accessor table both come from StepInfo, whose static setup the
    /// static constructor below forces to run.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoCtrlBtsInfoItem__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoCtrlBtsInfoItem, TProtoCtrlBtsInfoItem.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoCtrlBtsInfoItem__FieldAccessorTable; }
    }

    public const int IndexFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value, so an Index explicitly set to 0 is still written
    /// by WriteTo, while an unset one is not.
    /// </summary>
    private bool hasIndex;
    private uint index_;
    public bool HasIndex {
      get { return hasIndex; }
    }
    [global::System.CLSCompliant(false)]
    public uint Index {
      get { return index_; }
    }

    public const int SetValueFieldNumber = 2;
    private bool hasSetValue;
    /// <summary>
    /// Starts as an empty string rather than null, so the SetValue getter never returns null;
    /// SetSetValue refuses null.
    /// </summary>
    private string setValue_ = "";
    public bool HasSetValue {
      get { return hasSetValue; }
    }
    public string SetValue {
      get { return setValue_; }
    }

    /// <summary>
    /// No field is required, so this returns true whatever is set.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes the present fields in field-number order, then any unknown fields kept from parsing,
    /// so data read with extra fields is written back out with them.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // The returned size is not used here; the call only fills memoizedSerializedSize before
      // writing.
      CalcSerializedSize();
      string[] field_names = _tProtoCtrlBtsInfoItemFieldNames;
      if (hasIndex) {
        output.WriteUInt32(1, field_names[0], Index);
      }
      if (hasSetValue) {
        output.WriteString(2, field_names[1], SetValue);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed. Nothing shown resets it, so the first computed value
    /// is kept for the life of this instance.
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
    /// Sums the encoded size of each present field plus the unknown fields. For example, Index =
    /// 300 with no SetValue gives 1 tag byte plus 2 varint bytes, so 3.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Index);
      }
      if (hasSetValue) {
        size += pb::CodedOutputStream.ComputeStringSize(2, SetValue);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload fills a fresh Builder through MergeFrom and then calls BuildParsed.
    /// The overloads with extensionRegistry pass the registry down to unknown-field parsing.
    /// </summary>
    public static TProtoCtrlBtsInfoItem ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoCtrlBtsInfoItem ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoCtrlBtsInfoItem ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoCtrlBtsInfoItem ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoCtrlBtsInfoItem ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoCtrlBtsInfoItem ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoCtrlBtsInfoItem ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoCtrlBtsInfoItem ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a length prefix before the message, so several messages can be
    /// read one after another from one stream.
    /// </summary>
    public static TProtoCtrlBtsInfoItem ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoCtrlBtsInfoItem ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// There are no list fields to freeze, so this only returns the instance. BuildPartial still
    /// calls it to mark the builder's result as finished.
    /// </summary>
    private TProtoCtrlBtsInfoItem MakeReadOnly() {
      return this;
    }

    /// <summary>
    /// CreateBuilder(prototype) and ToBuilder share the existing message until the builder's first
    /// change, so a builder that is only read never copies.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoCtrlBtsInfoItem prototype) {
      return new Builder(prototype);
    }

    private TProtoCtrlBtsInfoItem() { }
    /// <summary>
    /// Reading StepInfo.Descriptor makes that class finish its static setup before this type's
    /// descriptor or accessor table is used; the comparison result is discarded.
    /// </summary>
    static TProtoCtrlBtsInfoItem() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoCtrlBtsInfoItem, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out sharing DefaultInstance, marked read-only; PrepareBuilder makes a private copy
      /// on the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoCtrlBtsInfoItem cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared (the default instance, a prototype or an already built
      /// message) and must not be written. False once result is a private copy owned by this
      /// builder.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoCtrlBtsInfoItem result;

      /// <summary>
      /// Copy-on-write step run before every change: if result is shared, a new empty message
      /// replaces it and the old contents are merged in. resultIsReadOnly must be cleared before
      /// MergeFrom(original), because MergeFrom and the setters it uses call PrepareBuilder again
      /// and would otherwise recurse without end. When original is DefaultInstance the merge
      /// returns at once and the copy stays empty.
      /// </summary>
      private TProtoCtrlBtsInfoItem PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoCtrlBtsInfoItem original = result;
          result = new TProtoCtrlBtsInfoItem();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoCtrlBtsInfoItem MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at DefaultInstance, dropping the working copy, so no copy is made until the
      /// next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is handed to the new builder as it is, since neither builder writes to
      /// it. A private result is merged into a fresh builder, so each builder has its own copy.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoCtrlBtsInfoItem.Descriptor; }
      }

      public override TProtoCtrlBtsInfoItem DefaultInstanceForType {
        get { return TProtoCtrlBtsInfoItem.DefaultInstance; }
      }

      /// <summary>
      /// Marks result finished and returns it without copying. The builder then shares it and
      /// copies again before any further change, so later edits never reach the returned message.
      /// Calling this twice returns the same instance.
      /// </summary>
      public override TProtoCtrlBtsInfoItem BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Only a TProtoCtrlBtsInfoItem takes the typed path below; any other message is passed to
      /// the base class's MergeFrom.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoCtrlBtsInfoItem) {
          return MergeFrom((TProtoCtrlBtsInfoItem) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields the other message has set, overwriting this builder's values for
      /// them. For example, merging {Index = 5} into {Index = 2, SetValue = "a"} gives {Index = 5,
      /// SetValue = "a"}. The DefaultInstance check skips even PrepareBuilder when there is nothing
      /// to merge.
      /// </summary>
      public override Builder MergeFrom(TProtoCtrlBtsInfoItem other) {
        if (other == TProtoCtrlBtsInfoItem.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasIndex) {
          // Goes through the builder's property setter, which calls PrepareBuilder and sets
          // hasIndex.
          Index = other.Index;
        }
        if (other.HasSetValue) {
          SetValue = other.SetValue;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag closes an enclosing group. Known tags
      /// are written straight into result. Anything else goes into unknownFields, which is created
      /// only when first needed, from the current UnknownFields, and assigned back at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Inputs that identify fields by name yield tag 0 and a name. The name is looked up in
          // the sorted names array and replaced by its tag, so "SetValue" at index 1 becomes 18.
          // Names not found are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoCtrlBtsInfoItemFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoCtrlBtsInfoItemFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // 0 is never a valid tag, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was nested inside a group. Unknown fields
              // gathered so far are stored before returning to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Covers unknown field numbers and known numbers sent with an unexpected wire type.
              // For example, field 1 arriving as a fixed 32-bit value (tag 13) does not match case
              // 8, so it is kept as unknown and Index is left as it was.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The read writes straight into the field and returns whether a value was read,
              // which becomes the presence flag. A second occurrence of the field overwrites the
              // first.
              result.hasIndex = input.ReadUInt32(ref result.index_);
              break;
            }
            case 18: {
              result.hasSetValue = input.ReadString(ref result.setValue_);
              break;
            }
          }
        }

        // Assigned only when something unknown was seen, so a parse with only known fields leaves
        // UnknownFields as it was.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasIndex {
        get { return result.hasIndex; }
      }
      [global::System.CLSCompliant(false)]
      public uint Index {
        get { return result.Index; }
        set { SetIndex(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetIndex(uint value) {
        PrepareBuilder();
        result.hasIndex = true;
        result.index_ = value;
        return this;
      }
      /// <summary>
      /// Clearing drops presence and zeroes the value, so WriteTo omits field 1 afterwards.
      /// </summary>
      public Builder ClearIndex() {
        PrepareBuilder();
        result.hasIndex = false;
        result.index_ = 0;
        return this;
      }

      public bool HasSetValue {
        get { return result.hasSetValue; }
      }
      public string SetValue {
        get { return result.SetValue; }
        set { SetSetValue(value); }
      }
      /// <summary>
      /// Null is refused before PrepareBuilder runs, so a failed call leaves the builder untouched
      /// and makes no copy. An empty string is accepted and counts as present.
      /// </summary>
      public Builder SetSetValue(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSetValue = true;
        result.setValue_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to the one the field starts with and clears presence.
      /// </summary>
      public Builder ClearSetValue() {
        PrepareBuilder();
        result.hasSetValue = false;
        result.setValue_ = "";
        return this;
      }

    }
  }

}

#endregion Designer generated code
