// Written in the style of the protobuf-csharp-port classes beside it (message ProtocXwjVerExResp of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocXwjVerExResp : pb::GeneratedMessage<ProtocXwjVerExResp, ProtocXwjVerExResp.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// One frozen empty instance, shared by DefaultInstance and by every new Builder. MakeReadOnly
    /// freezes its list, so nobody can add items to the shared object.
    /// </summary>
    private static readonly ProtocXwjVerExResp defaultInstance = new ProtocXwjVerExResp().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal order so MergeFrom can find a name with Array.BinarySearch. Each
    /// entry lines up by index with the tag in the next array.
    /// </summary>
    private static readonly string[] _protocXwjVerExRespFieldNames = new string[] { "XwjVer" };
    /// <summary>
    /// Tag 10 is field number 1 shifted left three bits plus wire type 2 (length-delimited): 1
    /// &lt;&lt; 3 | 2 = 10. Every embedded item of the list is read under this tag.
    /// </summary>
    private static readonly uint[] _protocXwjVerExRespFieldTags = new uint[] { 10 };
    public static ProtocXwjVerExResp DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocXwjVerExResp DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocXwjVerExResp ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor lives in the Protoc holder class, which the static constructor below
    /// initializes before this type is used.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocXwjVerExResp__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocXwjVerExResp, ProtocXwjVerExResp.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_ProtocXwjVerExResp__FieldAccessorTable; }
    }

    public const int XwjVerFieldNumber = 1;
    /// <summary>
    /// Repeated field holding the items. It stays mutable while a Builder owns this instance, and
    /// MakeReadOnly freezes it when the message is built.
    /// </summary>
    private pbc::PopsicleList<global::BTSCS.ProXwjInfo> xwjVer_ = new pbc::PopsicleList<global::BTSCS.ProXwjInfo>();
    /// <summary>
    /// Returns the list itself rather than a wrapper. On a built message the list is frozen, so
    /// changes have to go through a Builder.
    /// </summary>
    public scg::IList<global::BTSCS.ProXwjInfo> XwjVerList {
      get { return xwjVer_; }
    }
    public int XwjVerCount {
      get { return xwjVer_.Count; }
    }
    public global::BTSCS.ProXwjInfo GetXwjVer(int index) {
      return xwjVer_[index];
    }

    /// <summary>
    /// Returns true without inspecting the nested items, so building or parsing never rejects this
    /// message as incomplete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the memoized size before writing; the returned value is not used here.
      CalcSerializedSize();
      string[] field_names = _protocXwjVerExRespFieldNames;
      // An empty list writes nothing, so an empty message serializes to just its unknown fields,
      // or to zero bytes if there are none.
      if (xwjVer_.Count > 0) {
        output.WriteMessageArray(1, field_names[0], xwjVer_);
      }
      // Unknown fields kept from parsing are written after the known field, so data this type does
      // not recognize survives a parse and re-serialize.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks a size that has not been computed yet; any real size is zero or more.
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
    /// Adds each item's tag, length prefix and body through ComputeMessageSize, then the unknown
    /// fields. It stores the total so later calls return the cached value at once.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      foreach (global::BTSCS.ProXwjInfo element in XwjVerList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload creates a fresh Builder, merges the input into it and freezes the
    /// result through BuildParsed.
    /// </summary>
    public static ProtocXwjVerExResp ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocXwjVerExResp ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocXwjVerExResp ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ProtocXwjVerExResp ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ProtocXwjVerExResp ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocXwjVerExResp ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ProtocXwjVerExResp ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ProtocXwjVerExResp ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited form reads a length prefix first, so several messages can follow one another
    /// on one stream.
    /// </summary>
    public static ProtocXwjVerExResp ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ProtocXwjVerExResp ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the list in place and returns the same instance. It is used for the default instance
    /// and by BuildPartial.
    /// </summary>
    private ProtocXwjVerExResp MakeReadOnly() {
      xwjVer_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocXwjVerExResp prototype) {
      return new Builder(prototype);
    }

    private ProtocXwjVerExResp() { }
    /// <summary>
    /// Reading Protoc.Descriptor runs Protoc's static initialization before this type's members are
    /// used; the comparison result itself is discarded.
    /// </summary>
    static ProtocXwjVerExResp() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocXwjVerExResp, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// A new builder points at the shared default instance and marks it read-only, so nothing is
      /// copied until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ProtocXwjVerExResp cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private ProtocXwjVerExResp result;

      /// <summary>
      /// Copy-on-write step. If result is shared or already built, it is swapped for a new instance
      /// and the old contents are merged in, so messages built earlier stay unchanged. Every
      /// mutating member calls this first.
      /// </summary>
      private ProtocXwjVerExResp PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocXwjVerExResp original = result;
          result = new ProtocXwjVerExResp();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocXwjVerExResp MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the current result and goes back to the shared default instance instead of emptying
      /// the list in place.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the clone. A mutable one is copied through MergeFrom,
      /// so the two builders never edit the same list.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return ProtocXwjVerExResp.Descriptor; }
      }

      public override ProtocXwjVerExResp DefaultInstanceForType {
        get { return ProtocXwjVerExResp.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns the very object the builder holds. The next edit then passes through
      /// PrepareBuilder and works on a new copy, leaving the returned message untouched.
      /// </summary>
      public override ProtocXwjVerExResp BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type are merged by the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocXwjVerExResp) {
          return MergeFrom((ProtocXwjVerExResp) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ProtocXwjVerExResp other) {
        // Merging the default instance does nothing, which also keeps PrepareBuilder cheap while
        // the builder still holds the default.
        if (other == ProtocXwjVerExResp.DefaultInstance) return this;
        PrepareBuilder();
        if (other.xwjVer_.Count != 0) {
          // Items are appended after the existing ones, not replaced: merging a message with two
          // items into one with one item gives three.
          result.xwjVer_.Add(other.xwjVer_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. When the input reports a
      /// field by name, it gives tag 0 plus the name, and the name is mapped to its tag through the
      /// sorted table.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field appears, seeded from the fields already held
        // so earlier unknown data is kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocXwjVerExRespFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocXwjVerExRespFieldTags[field_ordinal];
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
              // Tag 0 without a name is not a valid field tag, so the input is rejected with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes the group this builder is reading; collected unknown
              // fields are stored before returning.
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
            case 10: {
              // Each occurrence of tag 10 appends one parsed item, so items spread across the
              // input keep their arrival order.
              input.ReadMessageArray(tag, field_name, result.xwjVer_, global::BTSCS.ProXwjInfo.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // The builder's unknown-field set is replaced only once, after the whole input has been
        // read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Returns the live list of this builder's private copy, so callers can edit it directly
      /// without affecting built messages.
      /// </summary>
      public pbc::IPopsicleList<global::BTSCS.ProXwjInfo> XwjVerList {
        get { return PrepareBuilder().xwjVer_; }
      }
      /// <summary>
      /// Reads go straight to result without PrepareBuilder, so counting or indexing never copies
      /// the message.
      /// </summary>
      public int XwjVerCount {
        get { return result.XwjVerCount; }
      }
      public global::BTSCS.ProXwjInfo GetXwjVer(int index) {
        return result.GetXwjVer(index);
      }
      /// <summary>
      /// Replaces the item at an index that must already exist in the list.
      /// </summary>
      public Builder SetXwjVer(int index, global::BTSCS.ProXwjInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.xwjVer_[index] = value;
        return this;
      }
      /// <summary>
      /// The sub-builder is built once here, and only the resulting message is stored.
      /// </summary>
      public Builder SetXwjVer(int index, global::BTSCS.ProXwjInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.xwjVer_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddXwjVer(global::BTSCS.ProXwjInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.xwjVer_.Add(value);
        return this;
      }
      public Builder AddXwjVer(global::BTSCS.ProXwjInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.xwjVer_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the values in their enumeration order after the existing items.
      /// </summary>
      public Builder AddRangeXwjVer(scg::IEnumerable<global::BTSCS.ProXwjInfo> values) {
        PrepareBuilder();
        result.xwjVer_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's own copy; a message already built keeps its items.
      /// </summary>
      public Builder ClearXwjVer() {
        PrepareBuilder();
        result.xwjVer_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
