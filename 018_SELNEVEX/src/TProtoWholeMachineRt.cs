// Written in the style of the protobuf-csharp-port classes beside it (message TProtoWholeMachineRt of RtData.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoWholeMachineRt : pb::GeneratedMessage<TProtoWholeMachineRt, TProtoWholeMachineRt.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty instance whose two lists MakeReadOnly freezes; builders start from it and copy
    /// before any element is added.
    /// </summary>
    private static readonly TProtoWholeMachineRt defaultInstance = new TProtoWholeMachineRt().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally for the name lookup in the stream-reading MergeFrom and paired by position
    /// with the tag array, so "DraughtFan" maps to 16 and "FanStatus" maps to 8.
    /// </summary>
    private static readonly string[] _tProtoWholeMachineRtFieldNames = new string[] { "DraughtFan", "FanStatus" };
    /// <summary>
    /// These are the unpacked varint tags: field 2 gives 2*8+0 = 16 and field 1 gives 1*8+0 = 8. A
    /// name lookup always yields these forms, although the reader also accepts the packed tags 18
    /// and 10.
    /// </summary>
    private static readonly uint[] _tProtoWholeMachineRtFieldTags = new uint[] { 16, 8 };
    public static TProtoWholeMachineRt DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoWholeMachineRt DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoWholeMachineRt ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.RtData.internal__static_SELNEVEX_TProtoWholeMachineRt__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoWholeMachineRt, TProtoWholeMachineRt.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.RtData.internal__static_SELNEVEX_TProtoWholeMachineRt__FieldAccessorTable; }
    }

    public const int FanStatusFieldNumber = 1;
    /// <summary>
    /// A repeated field held as a list. The list stays writable inside a builder and is frozen once
    /// the message is built; an empty list means the field is absent.
    /// </summary>
    private pbc::PopsicleList<uint> fanStatus_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> FanStatusList {
      // Callers get a read-only view, so the contents of a built message cannot be changed through
      // this property.
      get { return pbc::Lists.AsReadOnly(fanStatus_); }
    }
    public int FanStatusCount {
      get { return fanStatus_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetFanStatus(int index) {
      return fanStatus_[index];
    }

    public const int DraughtFanFieldNumber = 2;
    private pbc::PopsicleList<uint> draughtFan_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> DraughtFanList {
      get { return pbc::Lists.AsReadOnly(draughtFan_); }
    }
    public int DraughtFanCount {
      get { return draughtFan_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetDraughtFan(int index) {
      return draughtFan_[index];
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes each list only when it has elements, in field-number order. Because the names are
    /// sorted, field_names[1] is "FanStatus" and field_names[0] is "DraughtFan".
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoWholeMachineRtFieldNames;
      if (fanStatus_.Count > 0) {
        output.WriteUInt32Array(1, field_names[1], fanStatus_);
      }
      if (draughtFan_.Count > 0) {
        output.WriteUInt32Array(2, field_names[0], draughtFan_);
      }
      UnknownFields.WriteTo(output);
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Sums each element's varint length, then adds one tag byte per element, since every element
    /// is written with its own one-byte tag. For FanStatus [1, 300], the data takes 1 + 2 = 3 bytes
    /// and the tags take 2, giving 5. Empty lists add nothing.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      {
        int dataSize = 0;
        foreach (uint element in FanStatusList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * fanStatus_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in DraughtFanList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * draughtFan_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TProtoWholeMachineRt ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoWholeMachineRt ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoWholeMachineRt ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoWholeMachineRt ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoWholeMachineRt ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoWholeMachineRt ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoWholeMachineRt ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoWholeMachineRt ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoWholeMachineRt ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoWholeMachineRt ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes both lists so that code holding a reference to them cannot change the built message;
    /// BuildPartial runs this when it hands out a result.
    /// </summary>
    private TProtoWholeMachineRt MakeReadOnly() {
      fanStatus_.MakeReadOnly();
      draughtFan_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoWholeMachineRt prototype) {
      return new Builder(prototype);
    }

    private TProtoWholeMachineRt() { }
    /// <summary>
    /// Touching RtData.Descriptor forces RtData's static initialisation before this type's
    /// Descriptor or accessor table is read; the comparison result is discarded.
    /// </summary>
    static TProtoWholeMachineRt() {
      object.ReferenceEquals(global::SELNEVEX.RtData.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoWholeMachineRt, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoWholeMachineRt cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TProtoWholeMachineRt result;

      /// <summary>
      /// While result is shared (the default, a prototype or an already built message, each with
      /// frozen lists), the first change swaps in a new message with writable lists and merges the
      /// old elements into it. The flag is cleared first because MergeFrom calls back into this
      /// method.
      /// </summary>
      private TProtoWholeMachineRt PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoWholeMachineRt original = result;
          result = new TProtoWholeMachineRt();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoWholeMachineRt MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared empty default rather than emptying the lists, so a message built
      /// earlier keeps its elements.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared read-only result can be shared again. A private one is copied element by element
      /// through MergeFrom, so the two builders never share writable lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoWholeMachineRt.Descriptor; }
      }

      public override TProtoWholeMachineRt DefaultInstanceForType {
        get { return TProtoWholeMachineRt.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the lists on the first build and marks result read-only. A second build with no
      /// changes in between returns the same object, and any later change copies first.
      /// </summary>
      public override TProtoWholeMachineRt BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoWholeMachineRt) {
          return MergeFrom((TProtoWholeMachineRt) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Appends rather than replaces: merging an other with FanStatus [3] into a builder holding
      /// [1, 2] gives [1, 2, 3]. Empty lists are skipped, and merging the default instance returns
      /// before a copy is forced.
      /// </summary>
      public override Builder MergeFrom(TProtoWholeMachineRt other) {
        if (other == TProtoWholeMachineRt.DefaultInstance) return this;
        PrepareBuilder();
        if (other.fanStatus_.Count != 0) {
          result.fanStatus_.Add(other.fanStatus_);
        }
        if (other.draughtFan_.Count != 0) {
          result.draughtFan_.Add(other.draughtFan_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads until the input ends and appends each element found to result's lists. A tag not
      /// handled below, or an unmatched field name, is kept in an unknown-field set created on
      /// first need.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 together with a name is resolved through the sorted name array; a name that is
          // not found becomes an unknown field and reading moves on.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoWholeMachineRtFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoWholeMachineRtFieldTags[field_ordinal];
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
              // An end-group tag returns at once with the unknown fields saved, leaving the rest
              // of the input to the caller that is reading the enclosing group.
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
            // Tag 8 carries one varint element, and tag 10 (wire type 2) carries a length-prefixed
            // packed run. ReadUInt32Array is given the tag so it can read either form and append
            // the values.
            case 8:
            case 10: {
              input.ReadUInt32Array(tag, field_name, result.fanStatus_);
              break;
            }
            // Field 2 takes the same two forms: 16 for a single varint element, 18 for a packed
            // run.
            case 16:
            case 18: {
              input.ReadUInt32Array(tag, field_name, result.draughtFan_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> FanStatusList {
        // Returns the builder's own writable list after any needed copy, so edits made through it
        // go straight into the message being built.
        get { return PrepareBuilder().fanStatus_; }
      }
      /// <summary>
      /// Reads result without copying, since counting changes nothing.
      /// </summary>
      public int FanStatusCount {
        get { return result.FanStatusCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetFanStatus(int index) {
        return result.GetFanStatus(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFanStatus(int index, uint value) {
        PrepareBuilder();
        result.fanStatus_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddFanStatus(uint value) {
        PrepareBuilder();
        result.fanStatus_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeFanStatus(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.fanStatus_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's private list after the copy; messages built earlier keep their
      /// own frozen lists.
      /// </summary>
      public Builder ClearFanStatus() {
        PrepareBuilder();
        result.fanStatus_.Clear();
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> DraughtFanList {
        get { return PrepareBuilder().draughtFan_; }
      }
      public int DraughtFanCount {
        get { return result.DraughtFanCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetDraughtFan(int index) {
        return result.GetDraughtFan(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetDraughtFan(int index, uint value) {
        PrepareBuilder();
        result.draughtFan_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddDraughtFan(uint value) {
        PrepareBuilder();
        result.draughtFan_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeDraughtFan(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.draughtFan_.Add(values);
        return this;
      }
      public Builder ClearDraughtFan() {
        PrepareBuilder();
        result.draughtFan_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
