// Written in the style of the protobuf-csharp-port classes beside it (message TPacketVoiceWarmReset of ChlCtrl.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketVoiceWarmReset : pb::GeneratedMessage<TPacketVoiceWarmReset, TPacketVoiceWarmReset.Builder>, global::SELNEVEX.ProtoInterface {
    private static readonly TPacketVoiceWarmReset defaultInstance = new TPacketVoiceWarmReset().MakeReadOnly();
    /// <summary>
    /// Names used when the input stream identifies fields by name rather than number. The array
    /// must stay sorted in ordinal order because the builder's MergeFrom looks names up with
    /// Array.BinarySearch, and entry i must line up with entry i of the tag array below.
    /// </summary>
    private static readonly string[] _tPacketVoiceWarmResetFieldNames = new string[] { "VWSet" };
    /// <summary>
    /// Tag 10 is field number 1 shifted left three bits, combined with wire type 2
    /// (length-delimited): (1 &lt;&lt; 3) | 2 = 10. Each VWSet element is written under this tag.
    /// </summary>
    private static readonly uint[] _tPacketVoiceWarmResetFieldTags = new uint[] { 10 };
    public static TPacketVoiceWarmReset DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketVoiceWarmReset DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketVoiceWarmReset ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.ChlCtrl.internal__static_SELNEVEX_TPacketVoiceWarmReset__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketVoiceWarmReset, TPacketVoiceWarmReset.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.ChlCtrl.internal__static_SELNEVEX_TPacketVoiceWarmReset__FieldAccessorTable; }
    }

    public const int VWSetFieldNumber = 1;
    /// <summary>
    /// Backing list for the repeated field. MakeReadOnly freezes it when the message is built.
    /// VWSetList returns this same object, so callers holding that list cannot change a built
    /// message through it.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TProtoVWResetOne> vWSet_ = new pbc::PopsicleList<global::SELNEVEX.TProtoVWResetOne>();
    public scg::IList<global::SELNEVEX.TProtoVWResetOne> VWSetList {
      get { return vWSet_; }
    }
    public int VWSetCount {
      get { return vWSet_.Count; }
    }
    public global::SELNEVEX.TProtoVWResetOne GetVWSet(int index) {
      // The index goes straight to the list, so anything outside 0..VWSetCount-1 throws from the
      // list itself.
      return vWSet_[index];
    }

    public override bool IsInitialized {
      get {
        // Returns true without checking the VWSet elements.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before anything is written, so sizes are ready while the elements are
      // being emitted.
      CalcSerializedSize();
      string[] field_names = _tPacketVoiceWarmResetFieldNames;
      // An empty list writes nothing, so a message with no elements serializes to its unknown
      // fields alone.
      if (vWSet_.Count > 0) {
        output.WriteMessageArray(1, field_names[0], vWSet_);
      }
      // Unknown fields kept from parsing are written after the known field, so data this type does
      // not understand still passes through.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size has not been computed yet. After the first computation the
    /// cached value is returned unchanged, which assumes the message is no longer mutated.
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
      foreach (global::SELNEVEX.TProtoVWResetOne element in VWSetList) {
        // ComputeMessageSize counts the tag, the length prefix and the element body. Summing it
        // over all elements gives the bytes that WriteMessageArray produces.
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TPacketVoiceWarmReset ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload creates a fresh builder, merges the whole input into it, and then
      // calls BuildParsed to return the frozen message.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketVoiceWarmReset ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketVoiceWarmReset ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketVoiceWarmReset ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketVoiceWarmReset ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketVoiceWarmReset ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketVoiceWarmReset ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketVoiceWarmReset ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketVoiceWarmReset ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited form first reads a length prefix and then reads only that many bytes, so
      // several messages can sit back to back on one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TPacketVoiceWarmReset ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private TPacketVoiceWarmReset MakeReadOnly() {
      // Freezing the list is the only step needed here. It runs for the default instance and from
      // BuildPartial.
      vWSet_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketVoiceWarmReset prototype) {
      return new Builder(prototype);
    }

    private TPacketVoiceWarmReset() { }
    static TPacketVoiceWarmReset() {
      // The comparison result is thrown away. Reading ChlCtrl.Descriptor forces ChlCtrl's static
      // initialization, so the descriptor and accessor table exist before this type uses them.
      object.ReferenceEquals(global::SELNEVEX.ChlCtrl.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketVoiceWarmReset, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // The builder starts by sharing the frozen default instance. Nothing is copied until the
        // first mutation goes through PrepareBuilder.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TPacketVoiceWarmReset cloneFrom) {
        // cloneFrom is shared rather than copied. The read-only flag makes the first edit copy it,
        // so the prototype itself is never changed.
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TPacketVoiceWarmReset result;

      private TPacketVoiceWarmReset PrepareBuilder() {
        // Copy-on-write: a fresh instance replaces the shared one, and the old contents are merged
        // into it. The flag must be cleared before MergeFrom(original), because MergeFrom calls
        // PrepareBuilder again; with the flag still set, the two calls would recurse without end.
        if (resultIsReadOnly) {
          TPacketVoiceWarmReset original = result;
          result = new TPacketVoiceWarmReset();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketVoiceWarmReset MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Clear does not empty the list in place. It points the builder back at the shared
        // default, and any earlier built message keeps its own elements.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A builder that has not yet copied can share the same instance. A builder holding its own
        // mutable copy must have that copy merged into a new builder, so the two builders stay
        // independent.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TPacketVoiceWarmReset.Descriptor; }
      }

      public override TPacketVoiceWarmReset DefaultInstanceForType {
        get { return TPacketVoiceWarmReset.DefaultInstance; }
      }

      public override TPacketVoiceWarmReset BuildPartial() {
        // When the flag is already set, the current instance is returned again. Otherwise the flag
        // is set and the list frozen, so the next edit copies first and the message handed out
        // stays unchanged.
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketVoiceWarmReset) {
          return MergeFrom((TPacketVoiceWarmReset) other);
        } else {
          // Messages of any other type go through the base class's merge instead of the typed
          // overload below.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketVoiceWarmReset other) {
        // Elements from other are appended after the existing ones rather than replacing them. For
        // example, a builder holding 2 elements merged with a message holding 3 ends up with 5.
        if (other == TPacketVoiceWarmReset.DefaultInstance) return this;
        PrepareBuilder();
        if (other.vWSet_.Count != 0) {
          result.vWSet_.Add(other.vWSet_);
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
          // A zero tag that comes with a name means the stream names its fields. The name is
          // mapped to its numeric tag through the two parallel arrays; unmatched names become
          // unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketVoiceWarmResetFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketVoiceWarmResetFieldTags[field_ordinal];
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
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it was read as a nested group. Unknown
              // fields collected so far are committed before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // The unknown-field builder is created only when first needed. It is seeded with the
              // existing unknown fields, so earlier ones are kept.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // Elements are parsed against the TProtoVWResetOne default instance and appended to
              // the builder's private list.
              input.ReadMessageArray(tag, field_name, result.vWSet_, global::SELNEVEX.TProtoVWResetOne.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public pbc::IPopsicleList<global::SELNEVEX.TProtoVWResetOne> VWSetList {
        // Returns the mutable list of the builder's private copy. Changes made through it go
        // directly into the message being built.
        get { return PrepareBuilder().vWSet_; }
      }
      public int VWSetCount {
        // Reads go to result without PrepareBuilder, so querying the count never triggers a copy.
        get { return result.VWSetCount; }
      }
      public global::SELNEVEX.TProtoVWResetOne GetVWSet(int index) {
        return result.GetVWSet(index);
      }
      public Builder SetVWSet(int index, global::SELNEVEX.TProtoVWResetOne value) {
        // A null value is rejected before the copy, so a failed call leaves the builder untouched.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.vWSet_[index] = value;
        return this;
      }
      public Builder SetVWSet(int index, global::SELNEVEX.TProtoVWResetOne.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // The nested builder is built at this point, and the list stores the resulting message
        // rather than the builder.
        result.vWSet_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddVWSet(global::SELNEVEX.TProtoVWResetOne value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.vWSet_.Add(value);
        return this;
      }
      public Builder AddVWSet(global::SELNEVEX.TProtoVWResetOne.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.vWSet_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeVWSet(scg::IEnumerable<global::SELNEVEX.TProtoVWResetOne> values) {
        // Each value is appended in enumeration order after the existing elements.
        PrepareBuilder();
        result.vWSet_.Add(values);
        return this;
      }
      public Builder ClearVWSet() {
        PrepareBuilder();
        result.vWSet_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
