// Written in the style of the protobuf-csharp-port classes beside it (message TProtoLightenOne of ChlCtrl.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoLightenOne : pb::GeneratedMessage<TProtoLightenOne, TProtoLightenOne.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Empty message with neither field set. DefaultInstance returns it, and it is the starting
    /// point of every new or cleared builder.
    /// </summary>
    private static readonly TProtoLightenOne defaultInstance = new TProtoLightenOne().MakeReadOnly();
    /// <summary>
    /// The names are sorted ordinally for the binary search in the parse loop. ChNo already sorts
    /// before State, so each index equals its field number minus one.
    /// </summary>
    private static readonly string[] _tProtoLightenOneFieldNames = new string[] { "ChNo", "State" };
    /// <summary>
    /// Both fields are varints (wire type 0): ChNo is 1*8+0 = 8 and State is 2*8+0 = 16, listed in
    /// the same order as the names.
    /// </summary>
    private static readonly uint[] _tProtoLightenOneFieldTags = new uint[] { 8, 16 };
    public static TProtoLightenOne DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoLightenOne DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoLightenOne ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // Read from ChlCtrl's static fields, which ChlCtrl's static initialization fills in; the
      // static constructor below makes sure that has happened.
      get { return global::SELNEVEX.ChlCtrl.internal__static_SELNEVEX_TProtoLightenOne__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoLightenOne, TProtoLightenOne.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.ChlCtrl.internal__static_SELNEVEX_TProtoLightenOne__FieldAccessorTable; }
    }

    public const int ChNoFieldNumber = 1;
    /// <summary>
    /// Separates a ChNo that was set or parsed as 0 from one that is absent; both read back as 0.
    /// </summary>
    private bool hasChNo;
    private uint chNo_;
    public bool HasChNo {
      get { return hasChNo; }
    }
    [global::System.CLSCompliant(false)]
    public uint ChNo {
      get { return chNo_; }
    }

    public const int StateFieldNumber = 2;
    private bool hasState;
    private uint state_;
    public bool HasState {
      get { return hasState; }
    }
    [global::System.CLSCompliant(false)]
    public uint State {
      get { return state_; }
    }

    public override bool IsInitialized {
      get {
        // Nothing is checked, so any combination of set and unset fields is accepted.
        return true;
      }
    }

    /// <summary>
    /// Emits ChNo then State, each only when its has-flag is set, then any unknown fields. A
    /// message with nothing set writes only its unknown fields, which may be none.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size first; the value itself is not used.
      CalcSerializedSize();
      string[] field_names = _tProtoLightenOneFieldNames;
      if (hasChNo) {
        output.WriteUInt32(1, field_names[0], ChNo);
      }
      if (hasState) {
        output.WriteUInt32(2, field_names[1], State);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not computed yet; after the first computation the cached value is returned every
    /// time.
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
    /// For example, ChNo 3 takes 1 tag byte + 1 varint byte = 2, and State 200 takes 1 + 2 = 3
    /// because 200 needs two 7-bit groups. That gives 5, plus any unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasChNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ChNo);
      }
      if (hasState) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, State);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each parse entry point merges into an empty builder and finishes with BuildParsed.
    /// </summary>
    public static TProtoLightenOne ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoLightenOne ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoLightenOne ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoLightenOne ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoLightenOne ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoLightenOne ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoLightenOne ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoLightenOne ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Delimited parsing reads a length prefix and limits the read to that many bytes.
    /// </summary>
    public static TProtoLightenOne ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoLightenOne ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Leaves the instance unchanged; the builder's flag is what keeps built messages from being
    /// written to.
    /// </summary>
    private TProtoLightenOne MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoLightenOne prototype) {
      return new Builder(prototype);
    }

    private TProtoLightenOne() { }
    static TProtoLightenOne() {
      // Forces ChlCtrl's static initialization by reading its Descriptor before any member of this
      // type runs; the comparison result is thrown away.
      object.ReferenceEquals(global::SELNEVEX.ChlCtrl.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoLightenOne, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Shares DefaultInstance until the first change.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoLightenOne cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TProtoLightenOne result;

      /// <summary>
      /// Runs on the first change after construction, Clear or BuildPartial. It replaces the shared
      /// result with a new instance and copies the old fields in. The flag is cleared first, so the
      /// nested MergeFrom does not start this copy again.
      /// </summary>
      private TProtoLightenOne PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoLightenOne original = result;
          result = new TProtoLightenOne();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoLightenOne MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Only swaps the reference back to DefaultInstance; nothing is allocated until the next
        // change.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // Sharing is fine while the result is read-only; otherwise the clone gets its own copy
        // through merge.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoLightenOne.Descriptor; }
      }

      public override TProtoLightenOne DefaultInstanceForType {
        get { return TProtoLightenOne.DefaultInstance; }
      }

      /// <summary>
      /// Turns the flag on, so this builder never changes the returned object again; a second call
      /// with no edits in between returns the same object.
      /// </summary>
      public override TProtoLightenOne BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoLightenOne) {
          return MergeFrom((TProtoLightenOne) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Fields absent in other leave this builder's values untouched, and present ones overwrite
      /// them. Merging DefaultInstance is detected by reference and does nothing.
      /// </summary>
      public override Builder MergeFrom(TProtoLightenOne other) {
        if (other == TProtoLightenOne.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasChNo) {
          ChNo = other.ChNo;
        }
        if (other.HasState) {
          State = other.State;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Parses until the input ends or an end-group tag appears, mapping tag 8 to ChNo and tag 16
      /// to State. Any other tag, and any unmatched field name, lands in unknownFields, which
      /// starts from the builder's existing unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A named field arrives as tag 0 plus a name; a match in the sorted names swaps in the
          // real tag.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoLightenOneFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoLightenOneFieldTags[field_ordinal];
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
              // A plain zero tag is invalid input and throws.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Marks the end of an enclosing group, so parsing stops here and keeps the unknown
              // fields collected so far.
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
              // A later tag 8 in the same input overwrites the earlier value.
              result.hasChNo = input.ReadUInt32(ref result.chNo_);
              break;
            }
            case 16: {
              result.hasState = input.ReadUInt32(ref result.state_);
              break;
            }
          }
        }

        // UnknownFields stays untouched unless at least one unknown field was read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasChNo {
        get { return result.hasChNo; }
      }
      [global::System.CLSCompliant(false)]
      public uint ChNo {
        get { return result.ChNo; }
        set { SetChNo(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChNo(uint value) {
        PrepareBuilder();
        result.hasChNo = true;
        result.chNo_ = value;
        return this;
      }
      /// <summary>
      /// Clears both the flag and the value, so ChNo reads 0 and is no longer written.
      /// </summary>
      public Builder ClearChNo() {
        PrepareBuilder();
        result.hasChNo = false;
        result.chNo_ = 0;
        return this;
      }

      public bool HasState {
        get { return result.hasState; }
      }
      [global::System.CLSCompliant(false)]
      public uint State {
        get { return result.State; }
        set { SetState(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetState(uint value) {
        PrepareBuilder();
        result.hasState = true;
        result.state_ = value;
        return this;
      }
      /// <summary>
      /// Applies the same reset to State: it reads 0 and is left out of WriteTo and the size.
      /// </summary>
      public Builder ClearState() {
        PrepareBuilder();
        result.hasState = false;
        result.state_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
