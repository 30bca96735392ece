// Written in the style of the protobuf-csharp-port classes beside it (message TAuxChlMap of DevInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TAuxChlMap : pb::GeneratedMessage<TAuxChlMap, TAuxChlMap.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty instance. Its MakeReadOnly also freezes its AuxChl list, so nothing can be
    /// added to the default's list.
    /// </summary>
    private static readonly TAuxChlMap defaultInstance = new TAuxChlMap().MakeReadOnly();
    /// <summary>
    /// Names are kept sorted for BinarySearch, so "AuxChl" comes first even though MainChlID is
    /// field 1. The tag array follows this name order, not field order.
    /// </summary>
    private static readonly string[] _tAuxChlMapFieldNames = new string[] { "AuxChl", "MainChlID" };
    /// <summary>
    /// 18 is field 2 with wire type 2, length-delimited (2&lt;&lt;3|2). 8 is field 1 as a varint.
    /// </summary>
    private static readonly uint[] _tAuxChlMapFieldTags = new uint[] { 18, 8 };
    public static TAuxChlMap DefaultInstance {
      get { return defaultInstance; }
    }

    public override TAuxChlMap DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TAuxChlMap ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.Proto.DevInfo.internal__static_SELNEVEX_TAuxChlMap__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TAuxChlMap, TAuxChlMap.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.Proto.DevInfo.internal__static_SELNEVEX_TAuxChlMap__FieldAccessorTable; }
    }

    public const int MainChlIDFieldNumber = 1;
    private bool hasMainChlID;
    private uint mainChlID_;
    public bool HasMainChlID {
      get { return hasMainChlID; }
    }
    [global::System.CLSCompliant(false)]
    public uint MainChlID {
      get { return mainChlID_; }
    }

    public const int AuxChlFieldNumber = 2;
    /// <summary>
    /// Each instance owns its own list. MakeReadOnly freezes it once the message is handed out.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TAuxChl> auxChl_ = new pbc::PopsicleList<global::SELNEVEX.TAuxChl>();
    /// <summary>
    /// Returns the list itself, not a copy; on a built message that list is frozen.
    /// </summary>
    public scg::IList<global::SELNEVEX.TAuxChl> AuxChlList {
      get { return auxChl_; }
    }
    public int AuxChlCount {
      get { return auxChl_.Count; }
    }
    /// <summary>
    /// index must lie in the range 0 to AuxChlCount-1, as for any list indexer.
    /// </summary>
    public global::SELNEVEX.TAuxChl GetAuxChl(int index) {
      return auxChl_[index];
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// field_names[1] is MainChlID because the names are sorted. The list is written only when it
    /// has elements, each as a separate length-delimited field 2 entry.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tAuxChlMapFieldNames;
      if (hasMainChlID) {
        output.WriteUInt32(1, field_names[1], MainChlID);
      }
      if (auxChl_.Count > 0) {
        output.WriteMessageArray(2, field_names[0], auxChl_);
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
    /// Each list element adds its tag, its length prefix and its own size. For example, MainChlID =
    /// 5 costs 2 bytes, and one TAuxChl holding only AuxChlID = 3 costs 1+1+2 = 4 bytes, so the
    /// total is 6.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasMainChlID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, MainChlID);
      }
      foreach (global::SELNEVEX.TAuxChl element in AuxChlList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TAuxChlMap ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TAuxChlMap ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TAuxChlMap ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TAuxChlMap ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TAuxChlMap ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TAuxChlMap ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TAuxChlMap ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TAuxChlMap ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TAuxChlMap ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TAuxChlMap ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the list, so a built message's elements can no longer be added, removed or replaced.
    /// </summary>
    private TAuxChlMap MakeReadOnly() {
      auxChl_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TAuxChlMap prototype) {
      return new Builder(prototype);
    }

    private TAuxChlMap() { }
    /// <summary>
    /// Runs DevInfo's static setup first, so the descriptor and accessor table exist before they
    /// are read.
    /// </summary>
    static TAuxChlMap() {
      object.ReferenceEquals(global::SELNEVEX.Proto.DevInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TAuxChlMap, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out sharing the default instance; the list is copied only on the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TAuxChlMap cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TAuxChlMap result;

      /// <summary>
      /// Copy on write. The MergeFrom call appends the old list into the new, empty one, so the
      /// copy gets its own list, and the frozen original is left alone.
      /// </summary>
      private TAuxChlMap PrepareBuilder() {
        if (resultIsReadOnly) {
          TAuxChlMap original = result;
          result = new TAuxChlMap();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TAuxChlMap MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops back to the shared default instead of emptying a list that a built message may still
      /// own.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. Otherwise the elements are copied by
      /// merging, so each builder gets its own list.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TAuxChlMap.Descriptor; }
      }

      public override TAuxChlMap DefaultInstanceForType {
        get { return TAuxChlMap.DefaultInstance; }
      }

      /// <summary>
      /// After this the list is frozen. The next change makes a new instance with a copied list, so
      /// the returned message stays fixed.
      /// </summary>
      public override TAuxChlMap BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TAuxChlMap) {
          return MergeFrom((TAuxChlMap) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// MainChlID is overwritten when set in other. AuxChl elements of other are appended after
      /// the existing ones, never replacing them, so merging the same map twice doubles the list.
      /// </summary>
      public override Builder MergeFrom(TAuxChlMap other) {
        if (other == TAuxChlMap.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasMainChlID) {
          MainChlID = other.MainChlID;
        }
        if (other.auxChl_.Count != 0) {
          result.auxChl_.Add(other.auxChl_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Each field 2 entry in the stream adds elements to the list. A repeated MainChlID keeps the
      /// last value read.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tAuxChlMapFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tAuxChlMapFieldTags[field_ordinal];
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
            case 8: {
              result.hasMainChlID = input.ReadUInt32(ref result.mainChlID_);
              break;
            }
            case 18: {
              // Parses TAuxChl messages, using the TAuxChl default instance as the prototype, and
              // appends them, so elements already in the list stay ahead of them.
              input.ReadMessageArray(tag, field_name, result.auxChl_, global::SELNEVEX.TAuxChl.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasMainChlID {
        get { return result.hasMainChlID; }
      }
      [global::System.CLSCompliant(false)]
      public uint MainChlID {
        get { return result.MainChlID; }
        set { SetMainChlID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMainChlID(uint value) {
        PrepareBuilder();
        result.hasMainChlID = true;
        result.mainChlID_ = value;
        return this;
      }
      public Builder ClearMainChlID() {
        PrepareBuilder();
        result.hasMainChlID = false;
        result.mainChlID_ = 0;
        return this;
      }

      /// <summary>
      /// Goes through PrepareBuilder, so the returned list belongs to this builder's private
      /// instance. Editing it changes what the next build returns.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TAuxChl> AuxChlList {
        get { return PrepareBuilder().auxChl_; }
      }
      /// <summary>
      /// Reads result directly without copying, so these never force a copy.
      /// </summary>
      public int AuxChlCount {
        get { return result.AuxChlCount; }
      }
      public global::SELNEVEX.TAuxChl GetAuxChl(int index) {
        return result.GetAuxChl(index);
      }
      /// <summary>
      /// Replaces an element that must already exist at index. Null is rejected before any copy is
      /// made.
      /// </summary>
      public Builder SetAuxChl(int index, global::SELNEVEX.TAuxChl value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.auxChl_[index] = value;
        return this;
      }
      /// <summary>
      /// Builds builderForValue now and stores that message. Later changes to that builder work on
      /// a copy, so they do not reach the stored element.
      /// </summary>
      public Builder SetAuxChl(int index, global::SELNEVEX.TAuxChl.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.auxChl_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Appends at the end of the list after the null check.
      /// </summary>
      public Builder AddAuxChl(global::SELNEVEX.TAuxChl value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.auxChl_.Add(value);
        return this;
      }
      public Builder AddAuxChl(global::SELNEVEX.TAuxChl.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.auxChl_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the elements of values in their enumeration order.
      /// </summary>
      public Builder AddRangeAuxChl(scg::IEnumerable<global::SELNEVEX.TAuxChl> values) {
        PrepareBuilder();
        result.auxChl_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the list on the builder's private copy. A message built earlier keeps its
      /// elements.
      /// </summary>
      public Builder ClearAuxChl() {
        PrepareBuilder();
        result.auxChl_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
