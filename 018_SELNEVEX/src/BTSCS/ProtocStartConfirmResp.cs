// Written in the style of the protobuf-csharp-port classes beside it (message ProtocStartConfirmResp of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocStartConfirmResp : pb::GeneratedMessage<ProtocStartConfirmResp, ProtocStartConfirmResp.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Holds the shared empty instance behind DefaultInstance and every fresh or cleared builder.
    /// Its Chls list is frozen when the type loads.
    /// </summary>
    private static readonly ProtocStartConfirmResp defaultInstance = new ProtocStartConfirmResp().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal order for the BinarySearch in MergeFrom, so "Chls" comes before
    /// "Guid" even though Guid is field 1.
    /// </summary>
    private static readonly string[] _protocStartConfirmRespFieldNames = new string[] { "Chls", "Guid" };
    /// <summary>
    /// Tags line up with the names, not with the field numbers: 18 (2&lt;&lt;3|2) belongs to Chls
    /// and 10 (1&lt;&lt;3|2) to Guid.
    /// </summary>
    private static readonly uint[] _protocStartConfirmRespFieldTags = new uint[] { 18, 10 };
    public static ProtocStartConfirmResp DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocStartConfirmResp DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocStartConfirmResp ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocStartConfirmResp__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocStartConfirmResp, ProtocStartConfirmResp.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocStartConfirmResp__FieldAccessorTable; }
    }

    public const int GuidFieldNumber = 1;
    /// <summary>
    /// Records whether Guid was set, so an empty but present Guid is still serialized.
    /// </summary>
    private bool hasGuid;
    private pb::ByteString guid_ = pb::ByteString.Empty;
    public bool HasGuid {
      get { return hasGuid; }
    }
    public pb::ByteString Guid {
      get { return guid_; }
    }

    public const int ChlsFieldNumber = 2;
    /// <summary>
    /// The repeated Chls field is frozen by MakeReadOnly once the message is built.
    /// </summary>
    private pbc::PopsicleList<global::BTSCS.ConfirmChl> chls_ = new pbc::PopsicleList<global::BTSCS.ConfirmChl>();
    public scg::IList<global::BTSCS.ConfirmChl> ChlsList {
      get { return chls_; }
    }
    public int ChlsCount {
      get { return chls_.Count; }
    }
    public global::BTSCS.ConfirmChl GetChls(int index) {
      return chls_[index];
    }

    /// <summary>
    /// Always reports true; neither Guid nor any ConfirmChl entry is checked here.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache, including each ConfirmChl's size, before anything is written.
      CalcSerializedSize();
      string[] field_names = _protocStartConfirmRespFieldNames;
      if (hasGuid) {
        // Because of the sorted order, Guid's name sits at index 1 and Chls's at index 0, even
        // though field 1 is written first.
        output.WriteBytes(1, field_names[1], Guid);
      }
      // When Chls is empty, nothing is written for field 2.
      if (chls_.Count > 0) {
        output.WriteMessageArray(2, field_names[0], chls_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// The sentinel -1 marks a size that has not been computed; a computed size is stored and
    /// returned from then on.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasGuid) {
        // Includes the tag and length prefix: an 8-byte Guid adds 1 + 1 + 8 = 10.
        size += pb::CodedOutputStream.ComputeBytesSize(1, Guid);
      }
      foreach (global::BTSCS.ConfirmChl element in ChlsList) {
        // Adds one tagged, length-prefixed record per ConfirmChl.
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// All ParseFrom overloads create a builder, merge the input into it and freeze it with
    /// BuildParsed.
    /// </summary>
    public static ProtocStartConfirmResp ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocStartConfirmResp ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocStartConfirmResp ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocStartConfirmResp ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocStartConfirmResp ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocStartConfirmResp ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocStartConfirmResp ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocStartConfirmResp ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads one length-prefixed message, leaving the stream positioned at whatever follows it.
    /// </summary>
    public static ProtocStartConfirmResp ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocStartConfirmResp ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezing is in place; returning this lets the static initializer and BuildPartial use the
    /// call as an expression.
    /// </summary>
    private ProtocStartConfirmResp MakeReadOnly() {
      chls_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocStartConfirmResp prototype) {
      return new Builder(prototype);
    }

    private ProtocStartConfirmResp() { }
    static ProtocStartConfirmResp() {
      // Touching Protoc.Descriptor runs that class's static setup first, so the descriptor and
      // field accessor table this class returns are ready.
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocStartConfirmResp, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Begins read-only on the shared default, so an unused builder costs no message allocation.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Holds the prototype as-is; the first edit copies it, leaving the prototype unchanged.
      /// </summary>
      internal Builder(ProtocStartConfirmResp cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private ProtocStartConfirmResp result;

      /// <summary>
      /// If the result is still shared, swaps in a new message and copies the old contents over.
      /// Clearing resultIsReadOnly first keeps the nested MergeFrom call from copying again.
      /// </summary>
      private ProtocStartConfirmResp PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocStartConfirmResp original = result;
          result = new ProtocStartConfirmResp();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocStartConfirmResp MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Points back at the shared default instead of mutating a result that BuildPartial may
        // already have returned.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // Shares the result when it is frozen, and copies it when it is still being edited.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocStartConfirmResp.Descriptor; }
      }

      public override ProtocStartConfirmResp DefaultInstanceForType {
        get { return ProtocStartConfirmResp.DefaultInstance; }
      }

      public override ProtocStartConfirmResp BuildPartial() {
        // A frozen result is returned as-is; otherwise the Chls list is frozen and the builder
        // becomes read-only, so its next edit starts a new copy.
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocStartConfirmResp) {
          return MergeFrom((ProtocStartConfirmResp) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ProtocStartConfirmResp other) {
        // Identity check against the default, so merging an empty default does no work.
        if (other == ProtocStartConfirmResp.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasGuid) {
          // The incoming Guid overwrites this one; incoming Chls entries are added after the
          // existing ones.
          Guid = other.Guid;
        }
        if (other.chls_.Count != 0) {
          result.chls_.Add(other.chls_);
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
          // Name-keyed input gets its tag from the parallel arrays; an unmatched name is stored
          // among the unknown fields and the loop moves on.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocStartConfirmRespFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocStartConfirmRespFieldTags[field_ordinal];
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
              // A zero tag that carries no name cannot identify a field.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Reaching an end-group tag means this message was nested as a group; the loop stops
              // there after saving the unknown fields.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unrecognized tags are preserved rather than dropped, so WriteTo can emit them
              // again.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // A repeated Guid in the input leaves the last value read.
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
            case 18: {
              // Parsed ConfirmChl records are appended after any entries the builder already
              // holds.
              input.ReadMessageArray(tag, field_name, result.chls_, global::BTSCS.ConfirmChl.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Stores the collected unknown fields when the input ends normally.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasGuid {
        get { return result.hasGuid; }
      }
      public pb::ByteString Guid {
        get { return result.Guid; }
        set { SetGuid(value); }
      }
      public Builder SetGuid(pb::ByteString value) {
        // Throws on null before any copy is made.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }
      /// <summary>
      /// After this call, HasGuid is false and Guid is empty again.
      /// </summary>
      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        result.guid_ = pb::ByteString.Empty;
        return this;
      }

      public pbc::IPopsicleList<global::BTSCS.ConfirmChl> ChlsList {
        // Triggers the copy-on-write first, so edits through the returned list affect only this
        // builder's result.
        get { return PrepareBuilder().chls_; }
      }
      public int ChlsCount {
        // Count and indexed reads go to the result directly, with no copy.
        get { return result.ChlsCount; }
      }
      public global::BTSCS.ConfirmChl GetChls(int index) {
        return result.GetChls(index);
      }
      public Builder SetChls(int index, global::BTSCS.ConfirmChl value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chls_[index] = value;
        return this;
      }
      public Builder SetChls(int index, global::BTSCS.ConfirmChl.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Builds the passed builder now and stores the finished ConfirmChl.
        result.chls_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddChls(global::BTSCS.ConfirmChl value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chls_.Add(value);
        return this;
      }
      public Builder AddChls(global::BTSCS.ConfirmChl.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chls_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Adds the whole sequence in one call, with no null check of its own on values.
      /// </summary>
      public Builder AddRangeChls(scg::IEnumerable<global::BTSCS.ConfirmChl> values) {
        PrepareBuilder();
        result.chls_.Add(values);
        return this;
      }
      public Builder ClearChls() {
        PrepareBuilder();
        // Clears the builder's private copy, leaving previously built messages intact.
        result.chls_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
