// Written in the style of the protobuf-csharp-port classes beside it (message ZwjSizeInfo of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ZwjSizeInfo : pb::GeneratedMessage<ZwjSizeInfo, ZwjSizeInfo.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// The shared empty instance that new and cleared builders point at. Builders never write into
    /// it because they copy before the first change.
    /// </summary>
    private static readonly ZwjSizeInfo defaultInstance = new ZwjSizeInfo().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order ("Total" before "Used") because MergeFrom looks names up by binary
    /// search. Each name's tag sits at the same index in the array below.
    /// </summary>
    private static readonly string[] _zwjSizeInfoFieldNames = new string[] { "Total", "Used" };
    /// <summary>
    /// Both fields use wire type 0 (varint): field 1 gives (1 &lt;&lt; 3) | 0 = 8, and field 2
    /// gives 16.
    /// </summary>
    private static readonly uint[] _zwjSizeInfoFieldTags = new uint[] { 8, 16 };
    public static ZwjSizeInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override ZwjSizeInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ZwjSizeInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ZwjSizeInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ZwjSizeInfo, ZwjSizeInfo.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ZwjSizeInfo__FieldAccessorTable; }
    }

    public const int TotalFieldNumber = 1;
    /// <summary>
    /// The flag records presence separately, so Total explicitly set to 0 is encoded while an unset
    /// Total is left out.
    /// </summary>
    private bool hasTotal;
    private ulong total_;
    public bool HasTotal {
      get { return hasTotal; }
    }
    /// <summary>
    /// ulong is not CLS-compliant, hence the attribute on every ulong member.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public ulong Total {
      get { return total_; }
    }

    public const int UsedFieldNumber = 2;
    private bool hasUsed;
    private ulong used_;
    public bool HasUsed {
      get { return hasUsed; }
    }
    [global::System.CLSCompliant(false)]
    public ulong Used {
      get { return used_; }
    }

    /// <summary>
    /// Returns true without inspecting either field, so a message with neither Total nor Used still
    /// counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Called only to fill the cached size; its result is ignored.
      CalcSerializedSize();
      string[] field_names = _zwjSizeInfoFieldNames;
      // Fields are written in field-number order and only when present, followed by any unknown
      // fields carried over from parsing.
      if (hasTotal) {
        output.WriteUInt64(1, field_names[0], Total);
      }
      if (hasUsed) {
        output.WriteUInt64(2, field_names[1], Used);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 is the "not computed" marker, since no encoded size is negative.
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
    /// Adds each present field's varint size and the unknown fields' size, then caches the total.
    /// For example, Total = 300 takes one tag byte plus two value bytes = 3, and Used = 0 (present)
    /// takes 1 + 1 = 2, giving 5. The largest ulong needs ten value bytes, so 11 per field.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasTotal) {
        size += pb::CodedOutputStream.ComputeUInt64Size(1, Total);
      }
      if (hasUsed) {
        size += pb::CodedOutputStream.ComputeUInt64Size(2, Used);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every overload parses into a fresh builder seeded with the empty default, so a missing Total
    /// or Used reads as absent and 0.
    /// </summary>
    public static ZwjSizeInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ZwjSizeInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ZwjSizeInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ZwjSizeInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ZwjSizeInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ZwjSizeInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ZwjSizeInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ZwjSizeInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Expects a varint byte count before the message body and stops reading after that many bytes,
    /// which lets one stream carry a sequence of messages.
    /// </summary>
    public static ZwjSizeInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ZwjSizeInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same object unchanged; whether it may still be changed is decided by the owning
    /// builder's resultIsReadOnly flag.
    /// </summary>
    private ZwjSizeInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ZwjSizeInfo prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so outside code gets instances only through the builder, the parse methods or
    /// DefaultInstance.
    /// </summary>
    private ZwjSizeInfo() { }
    static ZwjSizeInfo() {
      // Touching Protoc.Descriptor runs Protoc's static setup, which the Descriptor and
      // accessor-table properties read from; the comparison itself is thrown away.
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ZwjSizeInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// No allocation here: result is the shared default until a setter forces a private copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Uses the given message directly and marks it read-only, so ToBuilder costs nothing until
      /// the first change.
      /// </summary>
      internal Builder(ZwjSizeInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private ZwjSizeInfo result;

      /// <summary>
      /// Copies a shared result into a new private instance before any change. The flag is cleared
      /// first because MergeFrom calls back into this method; with the flag still set, each call
      /// would copy again.
      /// </summary>
      private ZwjSizeInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          ZwjSizeInfo original = result;
          result = new ZwjSizeInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ZwjSizeInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to the shared default, discarding edits; the next setter copies again.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// If result is shared, the clone shares it too. Otherwise the clone gets its own merged
      /// copy, so the two builders never change the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ZwjSizeInfo.Descriptor; }
      }

      public override ZwjSizeInfo DefaultInstanceForType {
        get { return ZwjSizeInfo.DefaultInstance; }
      }

      /// <summary>
      /// Marks result shared before returning it, so further setters on this builder make a new
      /// copy rather than altering the built message.
      /// </summary>
      public override ZwjSizeInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Any other message type is handed to the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ZwjSizeInfo) {
          return MergeFrom((ZwjSizeInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ZwjSizeInfo other) {
        // Compared by reference; merging the shared default has nothing to add.
        if (other == ZwjSizeInfo.DefaultInstance) return this;
        PrepareBuilder();
        // Fields are copied only when present in other. For example, other with only Used = 7
        // changes Used to 7 and keeps this builder's Total.
        if (other.HasTotal) {
          Total = other.Total;
        }
        if (other.HasUsed) {
          Used = other.Used;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops over tags until input is exhausted or an end-group tag closes this message. Fields 1
      /// and 2 are read straight into result; anything else is collected into an unknown-field
      /// builder created on first need from the current UnknownFields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag paired with a name comes from name-keyed input. "Used" is found at index 1
          // and becomes tag 16; a name not in the table is stored as unknown and reading
          // continues.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_zwjSizeInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _zwjSizeInfoFieldTags[field_ordinal];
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
              // A bare zero tag is rejected as malformed.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Reaching an end-group tag means this message was nested in a group and is
              // finished, so collected unknown fields are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Unrecognised tags are kept, not dropped, so they are written back out by WriteTo.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The reader's return value doubles as the presence flag for Total.
              result.hasTotal = input.ReadUInt64(ref result.total_);
              break;
            }
            case 16: {
              result.hasUsed = input.ReadUInt64(ref result.used_);
              break;
            }
          }
        }

        // Replaces UnknownFields only when something was collected.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasTotal {
        get { return result.hasTotal; }
      }
      [global::System.CLSCompliant(false)]
      public ulong Total {
        // The getter reads result without copying; only writes go through PrepareBuilder.
        get { return result.Total; }
        set { SetTotal(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTotal(ulong value) {
        PrepareBuilder();
        result.hasTotal = true;
        result.total_ = value;
        return this;
      }
      public Builder ClearTotal() {
        PrepareBuilder();
        // Clearing both the flag and the value makes the field read as 0 and leaves it out of the
        // encoding.
        result.hasTotal = false;
        result.total_ = 0UL;
        return this;
      }

      public bool HasUsed {
        get { return result.hasUsed; }
      }
      [global::System.CLSCompliant(false)]
      public ulong Used {
        get { return result.Used; }
        set { SetUsed(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetUsed(ulong value) {
        PrepareBuilder();
        result.hasUsed = true;
        result.used_ = value;
        return this;
      }
      public Builder ClearUsed() {
        PrepareBuilder();
        result.hasUsed = false;
        result.used_ = 0UL;
        return this;
      }

    }
  }

}

#endregion Designer generated code
