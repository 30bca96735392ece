// Written in the style of the protobuf-csharp-port classes beside it (message TPacketRestart of DevList.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketRestart : pb::GeneratedMessage<TPacketRestart, TPacketRestart.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared immutable empty message. DefaultInstance returns it, a new Builder starts from it,
    /// Clear goes back to it, and MergeFrom treats it as a source that adds nothing.
    /// </summary>
    private static readonly TPacketRestart defaultInstance = new TPacketRestart().MakeReadOnly();
    /// <summary>
    /// Field names and wire tags are kept as parallel arrays. The name branch of the parse loop
    /// binary-searches this array, so it must stay in ordinal order, and each tag must sit at the
    /// same index as its name.
    /// </summary>
    private static readonly string[] _tPacketRestartFieldNames = new string[] { "StartType" };
    /// <summary>
    /// Tag 8 is field number 1 shifted left three bits with wire type 0 (varint): 1 &lt;&lt; 3 | 0
    /// = 8.
    /// </summary>
    private static readonly uint[] _tPacketRestartFieldTags = new uint[] { 8 };
    public static TPacketRestart DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketRestart DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketRestart ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // The static constructor below has already touched DevList.Descriptor before this getter can
      // run, so the descriptor holder is initialised by then.
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TPacketRestart__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketRestart, TPacketRestart.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.DevList.internal__static_SELNEVEX_TPacketRestart__FieldAccessorTable; }
    }

    public const int StartTypeFieldNumber = 1;
    /// <summary>
    /// The presence flag is separate from the value. A StartType explicitly set to 0 is still
    /// written, while an unset one is left out, even though both read back as 0.
    /// </summary>
    private bool hasStartType;
    private uint startType_;
    public bool HasStartType {
      get { return hasStartType; }
    }
    [global::System.CLSCompliant(false)]
    public uint StartType {
      get { return startType_; }
    }

    /// <summary>
    /// No field is required, so this returns true unconditionally. The initialisation check made
    /// when building or parsing therefore cannot fail for this type.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes go out, so a later SerializedSize read is
      // served from the cache.
      CalcSerializedSize();
      string[] field_names = _tPacketRestartFieldNames;
      // Only a set field is written. After SetStartType(5) the output is tag byte 8 then value
      // byte 5, while an unset field adds nothing.
      if (hasStartType) {
        output.WriteUInt32(1, field_names[0], StartType);
      }
      // Unknown fields kept from parsing are written after the known field, so data this type does
      // not recognise survives a parse and re-serialise round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not computed yet" because real sizes are never negative. The cache stays valid
    /// because the builder changes only its own fresh copy, never an already built message.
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
      if (hasStartType) {
        // Tag byte plus the varint of the value. StartType 300 needs two varint bytes, giving 3;
        // StartType 0 gives 2.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, StartType);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TPacketRestart ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload starts an empty builder, merges the input and calls BuildParsed.
      // BuildParsed reports a failed initialisation check as an InvalidProtocolBufferException
      // rather than the usual build exception.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketRestart ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketRestart ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TPacketRestart ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TPacketRestart ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketRestart ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketRestart ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TPacketRestart ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TPacketRestart ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited variants first read a varint length prefix and then consume only that many
      // bytes, so several messages can follow each other on one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TPacketRestart ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// There is nothing to freeze because the only field is a scalar. It returns this so the
    /// default instance initialiser and BuildPartial can use the call as a value.
    /// </summary>
    private TPacketRestart MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketRestart prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from the default instance and from PrepareBuilder in
    /// Builder.
    /// </summary>
    private TPacketRestart() { }
    static TPacketRestart() {
      // The comparison result is discarded. Reading DevList.Descriptor forces that class's static
      // initialisation before this type's descriptor or accessor table is used.
      object.ReferenceEquals(global::SELNEVEX.DevList.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketRestart, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// A new builder points at the shared default instance and marks it read-only, so no message
      /// is allocated until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TPacketRestart cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TPacketRestart result;

      /// <summary>
      /// Copy-on-write: before the first change, the read-only result is swapped for a new message
      /// and the old contents are merged in. resultIsReadOnly must be cleared before
      /// MergeFrom(original) because MergeFrom calls PrepareBuilder again; with the flag still set,
      /// that call would recurse without end.
      /// </summary>
      private TPacketRestart PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketRestart original = result;
          result = new TPacketRestart();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketRestart MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the clone. A mutable one is copied through MergeFrom,
      /// so the two builders never change the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TPacketRestart.Descriptor; }
      }

      public override TPacketRestart DefaultInstanceForType {
        get { return TPacketRestart.DefaultInstance; }
      }

      /// <summary>
      /// Returns the current message and marks it read-only, so the next setter call copies first
      /// instead of altering the message just handed out. Two calls with no change in between
      /// return the same instance.
      /// </summary>
      public override TPacketRestart BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketRestart) {
          return MergeFrom((TPacketRestart) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketRestart other) {
        // Merging the default instance changes nothing, so the copy is skipped. This is also why
        // PrepareBuilder on a new builder returns at once after creating its empty message.
        if (other == TPacketRestart.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasStartType) {
          // A set scalar in other overwrites the value here; an unset one leaves the current value
          // as it is.
          StartType = other.StartType;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Called first so the loop below can write straight into result's private fields without
        // each case copying.
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from readers that identify fields by name. The name is
          // mapped to its tag through the sorted name table, and a name not in the table is kept
          // as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketRestartFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketRestartFieldTags[field_ordinal];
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
              // A zero tag with no name is not a valid protobuf tag, so the parse aborts with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group inside another
              // message. Unknown fields gathered so far are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Created lazily from the current UnknownFields, so unknown data merged earlier is
              // kept alongside what this parse adds.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32 writes the varint into startType_ through ref, and its return value
              // sets the presence flag. If tag 8 appears more than once, the last value read wins.
              result.hasStartType = input.ReadUInt32(ref result.startType_);
              break;
            }
          }
        }

        // Unknown fields are built and attached only if any were seen; a parse with none leaves
        // UnknownFields unchanged.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasStartType {
        get { return result.hasStartType; }
      }
      [global::System.CLSCompliant(false)]
      public uint StartType {
        get { return result.StartType; }
        set { SetStartType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetStartType(uint value) {
        PrepareBuilder();
        result.hasStartType = true;
        result.startType_ = value;
        return this;
      }
      public Builder ClearStartType() {
        PrepareBuilder();
        result.hasStartType = false;
        // Resetting the value to 0 as well as clearing the flag makes a cleared field read exactly
        // like one that was never set.
        result.startType_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
