// Written in the style of the protobuf-csharp-port classes beside it (message ProtocSetOtherDevCtrlResp of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocSetOtherDevCtrlResp : pb::GeneratedMessage<ProtocSetOtherDevCtrlResp, ProtocSetOtherDevCtrlResp.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Frozen instance with OtherDevType unset. Builders start from it, and MergeFrom compares
    /// against it by reference.
    /// </summary>
    private static readonly ProtocSetOtherDevCtrlResp defaultInstance = new ProtocSetOtherDevCtrlResp().MakeReadOnly();
    /// <summary>
    /// A single entry, so the binary search in MergeFrom either matches it exactly or sends the
    /// name to unknown fields.
    /// </summary>
    private static readonly string[] _protocSetOtherDevCtrlRespFieldNames = new string[] { "OtherDevType" };
    /// <summary>
    /// Field 1 with varint wire type 0: 1 &lt;&lt; 3 = 8.
    /// </summary>
    private static readonly uint[] _protocSetOtherDevCtrlRespFieldTags = new uint[] { 8 };
    public static ProtocSetOtherDevCtrlResp DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocSetOtherDevCtrlResp DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocSetOtherDevCtrlResp ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocSetOtherDevCtrlResp__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocSetOtherDevCtrlResp, ProtocSetOtherDevCtrlResp.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocSetOtherDevCtrlResp__FieldAccessorTable; }
    }

    public const int OtherDevTypeFieldNumber = 1;
    /// <summary>
    /// Separate presence flag, so an explicit 0 is still written and can be told from an unset
    /// field.
    /// </summary>
    private bool hasOtherDevType;
    private int otherDevType_;
    public bool HasOtherDevType {
      get { return hasOtherDevType; }
    }
    public int OtherDevType {
      get { return otherDevType_; }
    }

    /// <summary>
    /// OtherDevType is optional, so this always returns true.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fills the size cache, then writes field 1 only if set, followed by any unknown fields kept
    /// from input.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _protocSetOtherDevCtrlRespFieldNames;
      if (hasOtherDevType) {
        output.WriteInt32(1, field_names[0], OtherDevType);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed. A real size is never negative.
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
    /// If set, the field costs one tag byte plus its varint. OtherDevType 3 gives 2 bytes, 200
    /// gives 3, and any negative value gives 11 because int32 is sign-extended to 64 bits. Unknown
    /// fields are then added and the total is cached.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasOtherDevType) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, OtherDevType);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// All ParseFrom overloads parse into a new builder and finish with BuildParsed. No existing
    /// instance is changed.
    /// </summary>
    public static ProtocSetOtherDevCtrlResp ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocSetOtherDevCtrlResp ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocSetOtherDevCtrlResp ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocSetOtherDevCtrlResp ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocSetOtherDevCtrlResp ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocSetOtherDevCtrlResp ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocSetOtherDevCtrlResp ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocSetOtherDevCtrlResp ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix and stops after that many bytes, so several messages can share one
    /// stream.
    /// </summary>
    public static ProtocSetOtherDevCtrlResp ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocSetOtherDevCtrlResp ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// No repeated field exists to freeze, so this just returns the instance for chaining.
    /// </summary>
    private ProtocSetOtherDevCtrlResp MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocSetOtherDevCtrlResp prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come from the default instance, builders or parsing only.
    /// </summary>
    private ProtocSetOtherDevCtrlResp() { }
    /// <summary>
    /// Touching Protoc.Descriptor forces the BTSCS.Protoc type to initialize first. The comparison
    /// result is unused.
    /// </summary>
    static ProtocSetOtherDevCtrlResp() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocSetOtherDevCtrlResp, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Shares the frozen default until something is changed.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Keeps cloneFrom shared and read-only, so edits through this builder never reach it.
      /// </summary>
      internal Builder(ProtocSetOtherDevCtrlResp cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// While true, result may be shared and must be copied before writing.
      /// </summary>
      private bool resultIsReadOnly;
      private ProtocSetOtherDevCtrlResp result;

      /// <summary>
      /// On first write, swaps the shared result for a new instance and merges the old value in.
      /// The flag goes false before MergeFrom because that merge calls back here; otherwise the
      /// call would recurse.
      /// </summary>
      private ProtocSetOtherDevCtrlResp PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocSetOtherDevCtrlResp original = result;
          result = new ProtocSetOtherDevCtrlResp();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocSetOtherDevCtrlResp MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default rather than resetting in place, so messages already
      /// built stay intact.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A frozen result is shared between the builders. A writable one is copied through a merge
      /// so later edits stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocSetOtherDevCtrlResp.Descriptor; }
      }

      public override ProtocSetOtherDevCtrlResp DefaultInstanceForType {
        get { return ProtocSetOtherDevCtrlResp.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only before returning it. A later change through this builder then
      /// works on a copy.
      /// </summary>
      public override ProtocSetOtherDevCtrlResp BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Exact-type messages take the typed merge. Others are passed to the base implementation.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocSetOtherDevCtrlResp) {
          return MergeFrom((ProtocSetOtherDevCtrlResp) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// OtherDevType from other replaces this builder's value only when other has it set. Unknown
      /// fields are merged after it.
      /// </summary>
      public override Builder MergeFrom(ProtocSetOtherDevCtrlResp other) {
        if (other == ProtocSetOtherDevCtrlResp.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasOtherDevType) {
          OtherDevType = other.OtherDevType;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops over tags until the input ends or an end-group tag appears. Tag 8 fills
      /// OtherDevType, and every other valid tag is kept as an unknown field.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A name-keyed reader supplies tag 0 plus a name. "OtherDevType" maps to tag 8, and any
          // other name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocSetOtherDevCtrlRespFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocSetOtherDevCtrlRespFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 cannot appear on the wire, so the parse fails here.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // End of an enclosing group. Results so far are kept and control returns to the
              // caller.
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
            // ReadInt32 fills the field by reference and reports whether it read a value, which
            // becomes the presence flag. A repeated tag overwrites the earlier value.
            case 8: {
              result.hasOtherDevType = input.ReadInt32(ref result.otherDevType_);
              break;
            }
          }
        }

        // The unknown-field set is replaced only when the loop collected something.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads result directly, so no copy is made just to query it.
      /// </summary>
      public bool HasOtherDevType {
        get { return result.hasOtherDevType; }
      }
      public int OtherDevType {
        get { return result.OtherDevType; }
        set { SetOtherDevType(value); }
      }
      /// <summary>
      /// Copies a shared result first, then sets the value and marks it present. Returns the
      /// builder for chaining.
      /// </summary>
      public Builder SetOtherDevType(int value) {
        PrepareBuilder();
        result.hasOtherDevType = true;
        result.otherDevType_ = value;
        return this;
      }
      /// <summary>
      /// Resets the flag and the value to 0, so the field is no longer written.
      /// </summary>
      public Builder ClearOtherDevType() {
        PrepareBuilder();
        result.hasOtherDevType = false;
        result.otherDevType_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
