// Written in the style of the protobuf-csharp-port classes beside it (message TPacketLighten of ChlCtrl.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketLighten : pb::GeneratedMessage<TPacketLighten, TPacketLighten.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared, frozen, empty instance that new builders start from and Clear returns to. MergeFrom
    /// skips it by reference comparison.
    /// </summary>
    private static readonly TPacketLighten defaultInstance = new TPacketLighten().MakeReadOnly();
    /// <summary>
    /// Holds a single entry, so the binary search in MergeFrom either finds "Light" at index 0 or
    /// fails.
    /// </summary>
    private static readonly string[] _tPacketLightenFieldNames = new string[] { "Light" };
    /// <summary>
    /// Field 1 with wire type 2 (length-delimited), because each element is a nested message: (1
    /// &lt;&lt; 3) | 2 = 10.
    /// </summary>
    private static readonly uint[] _tPacketLightenFieldTags = new uint[] { 10 };
    public static TPacketLighten DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketLighten DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketLighten ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.ChlCtrl.internal__static_SELNEVEX_TPacketLighten__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketLighten, TPacketLighten.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.ChlCtrl.internal__static_SELNEVEX_TPacketLighten__FieldAccessorTable; }
    }

    public const int LightFieldNumber = 1;
    private pbc::PopsicleList<global::SELNEVEX.TProtoLightenOne> light_ = new pbc::PopsicleList<global::SELNEVEX.TProtoLightenOne>();
    /// <summary>
    /// Returns light_ itself without a read-only wrapper. Once MakeReadOnly has frozen it, changes
    /// made through this list are refused.
    /// </summary>
    public scg::IList<global::SELNEVEX.TProtoLightenOne> LightList {
      get { return light_; }
    }
    public int LightCount {
      get { return light_.Count; }
    }
    public global::SELNEVEX.TProtoLightenOne GetLight(int index) {
      return light_[index];
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Each element is written as tag 10, a length prefix and the element's bytes. Nothing is
    /// written when the list is empty.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketLightenFieldNames;
      if (light_.Count > 0) {
        output.WriteMessageArray(1, field_names[0], light_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; after the first computation, the cached value is
    /// returned.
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
    /// For each element, ComputeMessageSize counts the tag byte, the varint length prefix and the
    /// element's own serialized size. Example: an element of 5 bytes adds 1 + 1 + 5 = 7; one of 200
    /// bytes needs a two-byte length, adding 203.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      foreach (global::SELNEVEX.TProtoLightenOne element in LightList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      // Unknown fields kept from parsing are written by WriteTo, so their size is included.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload starts a fresh builder, merges all input into it and returns the
    /// frozen message from BuildParsed.
    /// </summary>
    public static TPacketLighten ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketLighten ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketLighten ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketLighten ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketLighten ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketLighten ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketLighten ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketLighten ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix and then only that many bytes, so messages can be stored back
    /// to back in one stream.
    /// </summary>
    public static TPacketLighten ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TPacketLighten ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the list, after which Add or Set on it is refused. BuildPartial calls this before
    /// handing the message out.
    /// </summary>
    private TPacketLighten MakeReadOnly() {
      light_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketLighten prototype) {
      return new Builder(prototype);
    }

    private TPacketLighten() { }
    /// <summary>
    /// Reading ChlCtrl.Descriptor forces that class's static setup, so Descriptor and
    /// InternalFieldAccessors have their values before first use.
    /// </summary>
    static TPacketLighten() {
      object.ReferenceEquals(global::SELNEVEX.ChlCtrl.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketLighten, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Shares the frozen default until the first change makes PrepareBuilder copy it.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the prototype passed to ToBuilder; the read-only flag ensures it is copied rather
      /// than changed.
      /// </summary>
      internal Builder(TPacketLighten cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared or already built and must be copied before any change.
      /// </summary>
      private bool resultIsReadOnly;
      private TPacketLighten result;

      /// <summary>
      /// Copy-on-write: replaces a read-only result with a new message and merges the old contents
      /// in. The nested PrepareBuilder call inside MergeFrom sees the flag already cleared and
      /// returns at once.
      /// </summary>
      private TPacketLighten PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketLighten original = result;
          result = new TPacketLighten();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketLighten MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A frozen result may be shared. A mutable one is copied so the clone and this builder do
      /// not share a list.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TPacketLighten.Descriptor; }
      }

      public override TPacketLighten DefaultInstanceForType {
        get { return TPacketLighten.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result and marks it read-only, so later edits on this builder work on a copy and
      /// never alter the returned message.
      /// </summary>
      public override TPacketLighten BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketLighten) {
          return MergeFrom((TPacketLighten) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Appends other's elements after the existing ones, then merges unknown fields; the default
      /// instance is skipped without copying.
      /// </summary>
      public override Builder MergeFrom(TPacketLighten other) {
        if (other == TPacketLighten.DefaultInstance) return this;
        PrepareBuilder();
        if (other.light_.Count != 0) {
          result.light_.Add(other.light_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops over tags until the input ends or an end-group tag closes this message as a nested
      /// group. The unknown-field builder is made lazily from the current set.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A name with tag 0 comes from input that names fields. "Light" maps to tag 10; any
          // other name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketLightenFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketLightenFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // Tag 0 throws. End-group returns early after storing the unknown fields. Other unlisted
          // tags go to the unknown fields.
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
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
            // Only tag 10 is recognised. It parses TProtoLightenOne elements against its
            // DefaultInstance, with the same extension registry, and appends them to light_.
            case 10: {
              input.ReadMessageArray(tag, field_name, result.light_, global::SELNEVEX.TProtoLightenOne.DefaultInstance, extensionRegistry);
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
      /// Returns the builder's own mutable list after any needed copy, so changes to it go straight
      /// into the message being built.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TProtoLightenOne> LightList {
        get { return PrepareBuilder().light_; }
      }
      public int LightCount {
        // Reads result directly, so neither counting nor GetLight triggers a copy.
        get { return result.LightCount; }
      }
      public global::SELNEVEX.TProtoLightenOne GetLight(int index) {
        return result.GetLight(index);
      }
      public Builder SetLight(int index, global::SELNEVEX.TProtoLightenOne value) {
        // Null is rejected before PrepareBuilder, so a failed call leaves the builder unchanged.
        // index must already exist, as Set does not grow the list.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.light_[index] = value;
        return this;
      }
      /// <summary>
      /// Calls Build on builderForValue and stores the resulting message at an existing index.
      /// </summary>
      public Builder SetLight(int index, global::SELNEVEX.TProtoLightenOne.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.light_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddLight(global::SELNEVEX.TProtoLightenOne value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.light_.Add(value);
        return this;
      }
      /// <summary>
      /// Calls Build on builderForValue and appends the resulting message.
      /// </summary>
      public Builder AddLight(global::SELNEVEX.TProtoLightenOne.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.light_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends each value in order after the current elements.
      /// </summary>
      public Builder AddRangeLight(scg::IEnumerable<global::SELNEVEX.TProtoLightenOne> values) {
        PrepareBuilder();
        result.light_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the builder's own copy of the list, making that copy first if result is still
      /// shared.
      /// </summary>
      public Builder ClearLight() {
        PrepareBuilder();
        result.light_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
