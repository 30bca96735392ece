// Written in the style of the protobuf-csharp-port classes beside it (message TProtoPlcStatus_Air of PlcStatusInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoPlcStatus_Air : pb::GeneratedMessage<TProtoPlcStatus_Air, TProtoPlcStatus_Air.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// The shared, frozen empty message. Each new Builder shares it until its first change.
    /// </summary>
    private static readonly TProtoPlcStatus_Air defaultInstance = new TProtoPlcStatus_Air().MakeReadOnly();
    /// <summary>
    /// Ordinal sorting puts "Fix" before "Whole", so index 0 holds field 2 and index 1 holds field
    /// 1.
    /// </summary>
    private static readonly string[] _tProtoPlcStatus_AirFieldNames = new string[] { "Fix", "Whole" };
    /// <summary>
    /// Fix is field 2, so (2&lt;&lt;3)|2 = 18. Whole is field 1, so (1&lt;&lt;3)|2 = 10. Both are
    /// length-delimited messages.
    /// </summary>
    private static readonly uint[] _tProtoPlcStatus_AirFieldTags = new uint[] { 18, 10 };
    public static TProtoPlcStatus_Air DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoPlcStatus_Air DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoPlcStatus_Air ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.PlcStatusInfo.internal__static_SELNEVEX_TProtoPlcStatus_Air__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoPlcStatus_Air, TProtoPlcStatus_Air.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.PlcStatusInfo.internal__static_SELNEVEX_TProtoPlcStatus_Air__FieldAccessorTable; }
    }

    public const int WholeFieldNumber = 1;
    /// <summary>
    /// Presence of Whole is tracked by this flag, not by whether whole_ is null.
    /// </summary>
    private bool hasWhole;
    private global::SELNEVEX.TProtoAirWholeStatus whole_;
    public bool HasWhole {
      get { return hasWhole; }
    }
    public global::SELNEVEX.TProtoAirWholeStatus Whole {
      // This never returns null. An unset or cleared field reads as the default instance, so only
      // HasWhole tells whether the field is absent.
      get { return whole_ ?? global::SELNEVEX.TProtoAirWholeStatus.DefaultInstance; }
    }

    public const int FixFieldNumber = 2;
    /// <summary>
    /// MakeReadOnly freezes this list when the message is built.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TProtoAirStatus> fix_ = new pbc::PopsicleList<global::SELNEVEX.TProtoAirStatus>();
    public scg::IList<global::SELNEVEX.TProtoAirStatus> FixList {
      get { return fix_; }
    }
    public int FixCount {
      get { return fix_.Count; }
    }
    public global::SELNEVEX.TProtoAirStatus GetFix(int index) {
      return fix_[index];
    }

    /// <summary>
    /// This returns true without checking Whole or the Fix elements.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Whole is written only when its flag is set, and Fix only when it has elements.
    /// field_names[1] is "Whole" because of the sorted table order.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoPlcStatus_AirFieldNames;
      if (hasWhole) {
        output.WriteMessage(1, field_names[1], Whole);
      }
      if (fix_.Count > 0) {
        output.WriteMessageArray(2, field_names[0], fix_);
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
    /// The size is cached after the first call. For example, a 4-byte Whole and one 2-byte Fix
    /// element give (1 + 1 + 4) + (1 + 1 + 2) = 10, plus any unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasWhole) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, Whole);
      }
      foreach (global::SELNEVEX.TProtoAirStatus element in FixList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each parse entry point runs the same builder merge and differs only in its input source and
    /// optional registry.
    /// </summary>
    public static TProtoPlcStatus_Air ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoPlcStatus_Air ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoPlcStatus_Air ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoPlcStatus_Air ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoPlcStatus_Air ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoPlcStatus_Air ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoPlcStatus_Air ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoPlcStatus_Air ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// A length prefix is read first, so consecutive messages in one stream can be separated.
    /// </summary>
    public static TProtoPlcStatus_Air ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoPlcStatus_Air ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Only the list needs freezing. Whole is a separate message and stays as it was stored.
    /// </summary>
    private TProtoPlcStatus_Air MakeReadOnly() {
      fix_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoPlcStatus_Air prototype) {
      return new Builder(prototype);
    }

    private TProtoPlcStatus_Air() { }
    static TProtoPlcStatus_Air() {
      // Reading the PlcStatusInfo descriptor makes sure that class's static setup has run before
      // this type uses it.
      object.ReferenceEquals(global::SELNEVEX.PlcStatusInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoPlcStatus_Air, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoPlcStatus_Air cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TProtoPlcStatus_Air result;

      /// <summary>
      /// This copies a shared result into a fresh instance before any write. Merging the old
      /// contents runs MergeWhole and appends the Fix elements, so the copy starts with the same
      /// data.
      /// </summary>
      private TProtoPlcStatus_Air PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoPlcStatus_Air original = result;
          result = new TProtoPlcStatus_Air();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoPlcStatus_Air MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Clear goes back to the default instance instead of emptying fields in place.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is handed over as is. A private one is merged so the new builder gets its
      /// own list.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoPlcStatus_Air.Descriptor; }
      }

      public override TProtoPlcStatus_Air DefaultInstanceForType {
        get { return TProtoPlcStatus_Air.DefaultInstance; }
      }

      /// <summary>
      /// This freezes the Fix list and marks result shared, so a later change on this builder
      /// copies first.
      /// </summary>
      public override TProtoPlcStatus_Air BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoPlcStatus_Air) {
          return MergeFrom((TProtoPlcStatus_Air) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Whole is combined through MergeWhole instead of being overwritten. Fix elements are
      /// appended after the ones already here.
      /// </summary>
      public override Builder MergeFrom(TProtoPlcStatus_Air other) {
        if (other == TProtoPlcStatus_Air.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasWhole) {
          MergeWhole(other.Whole);
        }
        if (other.fix_.Count != 0) {
          result.fix_.Add(other.fix_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Tags are read until the input ends or an end-group tag closes this message. Fields 1 and 2
      /// are decoded, and all others are kept as unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A named field such as "Whole" is mapped through the sorted table to tag 10.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoPlcStatus_AirFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoPlcStatus_AirFieldTags[field_ordinal];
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
              // A zero tag with no name cannot be dispatched, so the input is rejected.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group, leaving the rest of
              // the input to the enclosing reader.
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
              // If Whole is already set, the incoming bytes are merged on top of it. Two Whole
              // entries in the input therefore combine instead of the last one replacing the
              // first.
              global::SELNEVEX.TProtoAirWholeStatus.Builder subBuilder = global::SELNEVEX.TProtoAirWholeStatus.CreateBuilder();
              if (result.hasWhole) {
                subBuilder.MergeFrom(Whole);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the property calls SetWhole, which also sets the has-flag.
              Whole = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              // Elements are parsed as TProtoAirStatus and appended to fix_ in input order.
              input.ReadMessageArray(tag, field_name, result.fix_, global::SELNEVEX.TProtoAirStatus.DefaultInstance, extensionRegistry);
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
      /// Reads go to result directly without making a copy.
      /// </summary>
      public bool HasWhole {
       get { return result.hasWhole; }
      }
      public global::SELNEVEX.TProtoAirWholeStatus Whole {
        get { return result.Whole; }
        set { SetWhole(value); }
      }
      /// <summary>
      /// This replaces any existing Whole outright. Use MergeWhole to combine the two instead.
      /// </summary>
      public Builder SetWhole(global::SELNEVEX.TProtoAirWholeStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasWhole = true;
        result.whole_ = value;
        return this;
      }
      /// <summary>
      /// The message built from builderForValue at call time is stored.
      /// </summary>
      public Builder SetWhole(global::SELNEVEX.TProtoAirWholeStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasWhole = true;
        result.whole_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If Whole is already set to something other than the default instance, value is merged into
      /// a copy of it, so fields set in value win and the others are kept. Otherwise value is
      /// stored as is.
      /// </summary>
      public Builder MergeWhole(global::SELNEVEX.TProtoAirWholeStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasWhole &&
            result.whole_ != global::SELNEVEX.TProtoAirWholeStatus.DefaultInstance) {
            result.whole_ = global::SELNEVEX.TProtoAirWholeStatus.CreateBuilder(result.whole_).MergeFrom(value).BuildPartial();
        } else {
          result.whole_ = value;
        }
        result.hasWhole = true;
        return this;
      }
      /// <summary>
      /// whole_ becomes null and the flag is cleared, so Whole reads as the default instance and is
      /// not written.
      /// </summary>
      public Builder ClearWhole() {
        PrepareBuilder();
        result.hasWhole = false;
        result.whole_ = null;
        return this;
      }

      /// <summary>
      /// PrepareBuilder runs first, so changes made through the returned list stay in this
      /// builder's copy.
      /// </summary>
      public pbc::IPopsicleList<global::SELNEVEX.TProtoAirStatus> FixList {
        get { return PrepareBuilder().fix_; }
      }
      public int FixCount {
        get { return result.FixCount; }
      }
      public global::SELNEVEX.TProtoAirStatus GetFix(int index) {
        return result.GetFix(index);
      }
      /// <summary>
      /// This replaces an element at an index that already exists. It does not extend the list.
      /// </summary>
      public Builder SetFix(int index, global::SELNEVEX.TProtoAirStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.fix_[index] = value;
        return this;
      }
      public Builder SetFix(int index, global::SELNEVEX.TProtoAirStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.fix_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddFix(global::SELNEVEX.TProtoAirStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.fix_.Add(value);
        return this;
      }
      public Builder AddFix(global::SELNEVEX.TProtoAirStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.fix_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Items of values are appended in order after the current elements.
      /// </summary>
      public Builder AddRangeFix(scg::IEnumerable<global::SELNEVEX.TProtoAirStatus> values) {
        PrepareBuilder();
        result.fix_.Add(values);
        return this;
      }
      /// <summary>
      /// This empties only the builder's copy. Messages built earlier keep their Fix elements.
      /// </summary>
      public Builder ClearFix() {
        PrepareBuilder();
        result.fix_.Clear();
        return this;
      }

    }
  }

}

#endregion Designer generated code
