// Written in the style of the protobuf-csharp-port classes beside it (message TProtoPlcStatus_AU of PlcStatusInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoPlcStatus_AU : pb::GeneratedMessage<TProtoPlcStatus_AU, TProtoPlcStatus_AU.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// The shared, frozen empty message. Builders start from it and the typed MergeFrom skips it by
    /// reference.
    /// </summary>
    private static readonly TProtoPlcStatus_AU defaultInstance = new TProtoPlcStatus_AU().MakeReadOnly();
    /// <summary>
    /// Ordinal sorting puts "ColdFix" before "Fix", so the table is in reverse field-number order:
    /// index 0 is field 2 and index 1 is field 1.
    /// </summary>
    private static readonly string[] _tProtoPlcStatus_AUFieldNames = new string[] { "ColdFix", "Fix" };
    /// <summary>
    /// The tags line up with the sorted names. ColdFix is field 2, so (2&lt;&lt;3)|2 = 18, and Fix
    /// is field 1, so (1&lt;&lt;3)|2 = 10. Both are length-delimited message fields.
    /// </summary>
    private static readonly uint[] _tProtoPlcStatus_AUFieldTags = new uint[] { 18, 10 };
    public static TProtoPlcStatus_AU DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoPlcStatus_AU DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoPlcStatus_AU ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.PlcStatusInfo.internal__static_SELNEVEX_TProtoPlcStatus_AU__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoPlcStatus_AU, TProtoPlcStatus_AU.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.PlcStatusInfo.internal__static_SELNEVEX_TProtoPlcStatus_AU__FieldAccessorTable; }
    }

    public const int FixFieldNumber = 1;
    /// <summary>
    /// MakeReadOnly freezes this list when a message is built. A builder treats a frozen list as
    /// shared and copies it before changing anything.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TProtoAUStatus> fix_ = new pbc::PopsicleList<global::SELNEVEX.TProtoAUStatus>();
    /// <summary>
    /// This returns the backing list itself, not a copy.
    /// </summary>
    public scg::IList<global::SELNEVEX.TProtoAUStatus> FixList {
      get { return fix_; }
    }
    public int FixCount {
      get { return fix_.Count; }
    }
    /// <summary>
    /// Valid indexes run from 0 to FixCount - 1.
    /// </summary>
    public global::SELNEVEX.TProtoAUStatus GetFix(int index) {
      return fix_[index];
    }

    public const int ColdFixFieldNumber = 2;
    /// <summary>
    /// ColdFix has the same element type and handling as Fix. Only its field number and tag differ.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TProtoAUStatus> coldFix_ = new pbc::PopsicleList<global::SELNEVEX.TProtoAUStatus>();
    public scg::IList<global::SELNEVEX.TProtoAUStatus> ColdFixList {
      get { return coldFix_; }
    }
    public int ColdFixCount {
      get { return coldFix_.Count; }
    }
    public global::SELNEVEX.TProtoAUStatus GetColdFix(int index) {
      return coldFix_[index];
    }

    /// <summary>
    /// This returns true without looking at any list element, so nested messages are not checked
    /// here.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Field 1 is written with field_names[1] because the name table is in sorted order, not field
    /// order. An empty list writes nothing, so an empty list and an absent field look the same on
    /// the wire.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoPlcStatus_AUFieldNames;
      if (fix_.Count > 0) {
        output.WriteMessageArray(1, field_names[1], fix_);
      }
      if (coldFix_.Count > 0) {
        // ColdFix always follows Fix in the output, keeping field-number order.
        output.WriteMessageArray(2, field_names[0], coldFix_);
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
    /// Each element adds its tag, its length prefix and its body. For example, two Fix elements of
    /// 3 bytes each cost 2 × (1 + 1 + 3) = 10, and a message with no elements and no unknown fields
    /// has size 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      foreach (global::SELNEVEX.TProtoAUStatus element in FixList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      foreach (global::SELNEVEX.TProtoAUStatus element in ColdFixList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// The ParseFrom overloads differ only in where the bytes come from and in whether an extension
    /// registry is passed to the builder.
    /// </summary>
    public static TProtoPlcStatus_AU ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoPlcStatus_AU ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoPlcStatus_AU ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoPlcStatus_AU ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoPlcStatus_AU ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoPlcStatus_AU ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoPlcStatus_AU ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoPlcStatus_AU ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// A length prefix is expected ahead of the message, so one stream can carry several messages
    /// back to back.
    /// </summary>
    public static TProtoPlcStatus_AU ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoPlcStatus_AU ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Both lists are frozen at build time. From then on the builder treats this instance as
    /// shared, and any further change goes to a copy.
    /// </summary>
    private TProtoPlcStatus_AU MakeReadOnly() {
      fix_.MakeReadOnly();
      coldFix_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The returned builder shares this message and copies it on its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoPlcStatus_AU prototype) {
      return new Builder(prototype);
    }

    private TProtoPlcStatus_AU() { }
    static TProtoPlcStatus_AU() {
      // Reading the PlcStatusInfo descriptor runs that class's static setup before this type looks
      // up its descriptor tables.
      object.ReferenceEquals(global::SELNEVEX.PlcStatusInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoPlcStatus_AU, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// A prototype is shared the same way as the default instance. It is not copied until the
      /// builder first writes.
      /// </summary>
      internal Builder(TProtoPlcStatus_AU cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TProtoPlcStatus_AU result;

      /// <summary>
      /// When result is shared, a fresh instance with empty lists replaces it and the old elements
      /// are appended to those lists. The builder's lists are then its own, and changes through
      /// FixList never reach the shared message.
      /// </summary>
      private TProtoPlcStatus_AU PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoPlcStatus_AU original = result;
          result = new TProtoPlcStatus_AU();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoPlcStatus_AU MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Clear swaps back to the default instance, so any message already built keeps its lists
      /// untouched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be passed on directly. A private one is merged into a new builder so
      /// the two builders hold separate lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoPlcStatus_AU.Descriptor; }
      }

      public override TProtoPlcStatus_AU DefaultInstanceForType {
        get { return TProtoPlcStatus_AU.DefaultInstance; }
      }

      /// <summary>
      /// This marks result shared and freezes its lists. A later AddFix on this builder copies
      /// first, so the built message keeps its elements.
      /// </summary>
      public override TProtoPlcStatus_AU BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Only exact TProtoPlcStatus_AU instances take the list-appending path below. Other message
      /// types use the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoPlcStatus_AU) {
          return MergeFrom((TProtoPlcStatus_AU) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Lists are appended to, never replaced. A builder with 2 Fix entries that merges a message
      /// with 3 ends up with 5, its own first and then the other's in their order.
      /// </summary>
      public override Builder MergeFrom(TProtoPlcStatus_AU other) {
        if (other == TProtoPlcStatus_AU.DefaultInstance) return this;
        PrepareBuilder();
        if (other.fix_.Count != 0) {
          result.fix_.Add(other.fix_);
        }
        if (other.coldFix_.Count != 0) {
          result.coldFix_.Add(other.coldFix_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// This loop reads until the input runs out or an end-group tag appears. Fix and ColdFix
      /// elements go into the lists, and everything else is kept as unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A named field maps to its tag through the sorted table. For example, "ColdFix" is
          // found at index 0 and becomes 18.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoPlcStatus_AUFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoPlcStatus_AUFieldTags[field_ordinal];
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
              // Zero is never a valid tag, so it is rejected rather than skipped.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // When this message is being read as a group, its end marker stops the loop. Unknown
              // fields gathered so far are kept first.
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
              // Elements are parsed as TProtoAUStatus, starting from that type's default instance,
              // and appended to fix_, so they keep their input order.
              input.ReadMessageArray(tag, field_name, result.fix_, global::SELNEVEX.TProtoAUStatus.DefaultInstance, extensionRegistry);
              break;
            }
            case 18: {
              // ColdFix elements are read the same way into their own list. Tag 18 never touches
              // fix_.
              input.ReadMessageArray(tag, field_name, result.coldFix_, global::SELNEVEX.TProtoAUStatus.DefaultInstance, extensionRegistry);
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
      /// This calls PrepareBuilder because the caller may change the returned list directly. Those
      /// changes land in this builder's private copy.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TProtoAUStatus> FixList {
        get { return PrepareBuilder().fix_; }
      }
      /// <summary>
      /// Counting and indexing change nothing, so they read result without making a copy.
      /// </summary>
      public int FixCount {
        get { return result.FixCount; }
      }
      public global::SELNEVEX.TProtoAUStatus GetFix(int index) {
        return result.GetFix(index);
      }
      /// <summary>
      /// This replaces the element at an index that already exists. It does not grow the list.
      /// </summary>
      public Builder SetFix(int index, global::SELNEVEX.TProtoAUStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.fix_[index] = value;
        return this;
      }
      /// <summary>
      /// The message built from builderForValue at call time is stored.
      /// </summary>
      public Builder SetFix(int index, global::SELNEVEX.TProtoAUStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.fix_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddFix(global::SELNEVEX.TProtoAUStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.fix_.Add(value);
        return this;
      }
      public Builder AddFix(global::SELNEVEX.TProtoAUStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.fix_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Every item of values is appended in order after the existing elements.
      /// </summary>
      public Builder AddRangeFix(scg::IEnumerable<global::SELNEVEX.TProtoAUStatus> values) {
        PrepareBuilder();
        result.fix_.Add(values);
        return this;
      }
      /// <summary>
      /// This empties the builder's private list. A message built earlier keeps its elements.
      /// </summary>
      public Builder ClearFix() {
        PrepareBuilder();
        result.fix_.Clear();
        return this;
      }

      /// <summary>
      /// This works like FixList, but for ColdFix. A private copy is made before the list is handed
      /// out.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TProtoAUStatus> ColdFixList {
        get { return PrepareBuilder().coldFix_; }
      }
      public int ColdFixCount {
        get { return result.ColdFixCount; }
      }
      public global::SELNEVEX.TProtoAUStatus GetColdFix(int index) {
        return result.GetColdFix(index);
      }
      /// <summary>
      /// This replaces an existing ColdFix element. The index must already be in range.
      /// </summary>
      public Builder SetColdFix(int index, global::SELNEVEX.TProtoAUStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.coldFix_[index] = value;
        return this;
      }
      public Builder SetColdFix(int index, global::SELNEVEX.TProtoAUStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.coldFix_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddColdFix(global::SELNEVEX.TProtoAUStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.coldFix_.Add(value);
        return this;
      }
      public Builder AddColdFix(global::SELNEVEX.TProtoAUStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.coldFix_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Items are appended after any existing ColdFix elements. Fix is untouched.
      /// </summary>
      public Builder AddRangeColdFix(scg::IEnumerable<global::SELNEVEX.TProtoAUStatus> values) {
        PrepareBuilder();
        result.coldFix_.Add(values);
        return this;
      }
      /// <summary>
      /// This empties only ColdFix. Fix and any unknown fields stay as they are.
      /// </summary>
      public Builder ClearColdFix() {
        PrepareBuilder();
        result.coldFix_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
