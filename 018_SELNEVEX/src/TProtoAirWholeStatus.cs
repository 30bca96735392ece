// Written in the style of the protobuf-csharp-port classes beside it (message TProtoAirWholeStatus of PlcStatusInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoAirWholeStatus : pb::GeneratedMessage<TProtoAirWholeStatus, TProtoAirWholeStatus.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// The shared empty instance comes from the private constructor, so every has-flag is false and
    /// every nested field is null; MakeReadOnly returns the same object. Builders start from this
    /// object and reset to it, and the typed MergeFrom returns at once when handed it.
    /// </summary>
    private static readonly TProtoAirWholeStatus defaultInstance = new TProtoAirWholeStatus().MakeReadOnly();
    /// <summary>
    /// Field names must stay in ordinal alphabetical order, because the stream MergeFrom finds a
    /// name with Array.BinarySearch. To add a field, insert its name at its sorted position and put
    /// its tag at the same index in the array below.
    /// </summary>
    private static readonly string[] _tProtoAirWholeStatusFieldNames = new string[] { "AlarmReset", "FixAbnormal", "Mode", "NearFireAlarm", "OnlineDetection", "SystemRun", "WholeAutoState", "WholeDoorStatus", "WholeHeart", "WholeProtect" };
    /// <summary>
    /// Wire tags, matched to the names above by index. Each is the field number times 8 plus wire
    /// type 2 (length-delimited). For example, AlarmReset is field 9, so 9 * 8 + 2 = 74;
    /// NearFireAlarm is field 1, so 1 * 8 + 2 = 10.
    /// </summary>
    private static readonly uint[] _tProtoAirWholeStatusFieldTags = new uint[] { 74, 18, 66, 10, 82, 58, 42, 26, 34, 50 };
    public static TProtoAirWholeStatus DefaultInstance {
      get { return defaultInstance; }
    }

    /// <summary>
    /// The same shared empty message, reached through an instance for base-class code that has an
    /// object but not the type.
    /// </summary>
    public override TProtoAirWholeStatus DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Lets the generic base class work on the concrete type without casts.
    /// </summary>
    protected override TProtoAirWholeStatus ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The schema for this message, held by PlcStatusInfo. The static constructor below touches
    /// that class first, so this property is ready before use.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.PlcStatusInfo.internal__static_SELNEVEX_TProtoAirWholeStatus__Descriptor; }
    }

    /// <summary>
    /// The field accessor table the base class uses to reach fields by descriptor, as on the
    /// generic merge path.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<TProtoAirWholeStatus, TProtoAirWholeStatus.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.PlcStatusInfo.internal__static_SELNEVEX_TProtoAirWholeStatus__FieldAccessorTable; }
    }

    /// <summary>
    /// Field 1 on the wire. Its tag, 10, appears in the tag array and in the parser's switch.
    /// </summary>
    public const int NearFireAlarmFieldNumber = 1;
    /// <summary>
    /// The presence flag, written only by the Builder. WriteTo and CalcSerializedSize test this
    /// flag, not the reference, to decide whether the field is emitted.
    /// </summary>
    private bool hasNearFireAlarm;
    /// <summary>
    /// Null until a value is set. ClearNearFireAlarm sets it back to null.
    /// </summary>
    private global::google.protobuf.UInt32Value nearFireAlarm_;
    public bool HasNearFireAlarm {
      get { return hasNearFireAlarm; }
    }
    /// <summary>
    /// Never returns null: when the field is unset it falls back to the shared empty UInt32Value.
    /// Callers must use HasNearFireAlarm to tell an unset field from one set to an empty wrapper.
    /// </summary>
    public global::google.protobuf.UInt32Value NearFireAlarm {
      get { return nearFireAlarm_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 2, tag 18. It follows the NearFireAlarm pattern: a flag for presence, a backing field
    /// that is null when unset, and a getter that falls back to the empty wrapper.
    /// </summary>
    public const int FixAbnormalFieldNumber = 2;
    private bool hasFixAbnormal;
    private global::google.protobuf.UInt32Value fixAbnormal_;
    public bool HasFixAbnormal {
      get { return hasFixAbnormal; }
    }
    public global::google.protobuf.UInt32Value FixAbnormal {
      get { return fixAbnormal_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 3, tag 26, with the same flag, backing field and fallback getter.
    /// </summary>
    public const int WholeDoorStatusFieldNumber = 3;
    private bool hasWholeDoorStatus;
    private global::google.protobuf.UInt32Value wholeDoorStatus_;
    public bool HasWholeDoorStatus {
      get { return hasWholeDoorStatus; }
    }
    public global::google.protobuf.UInt32Value WholeDoorStatus {
      get { return wholeDoorStatus_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 4, tag 34, with the same presence pattern.
    /// </summary>
    public const int WholeHeartFieldNumber = 4;
    private bool hasWholeHeart;
    private global::google.protobuf.UInt32Value wholeHeart_;
    public bool HasWholeHeart {
      get { return hasWholeHeart; }
    }
    public global::google.protobuf.UInt32Value WholeHeart {
      get { return wholeHeart_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 5, tag 42, with the same presence pattern.
    /// </summary>
    public const int WholeAutoStateFieldNumber = 5;
    private bool hasWholeAutoState;
    private global::google.protobuf.UInt32Value wholeAutoState_;
    public bool HasWholeAutoState {
      get { return hasWholeAutoState; }
    }
    public global::google.protobuf.UInt32Value WholeAutoState {
      get { return wholeAutoState_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 6, tag 50, with the same presence pattern.
    /// </summary>
    public const int WholeProtectFieldNumber = 6;
    private bool hasWholeProtect;
    private global::google.protobuf.UInt32Value wholeProtect_;
    public bool HasWholeProtect {
      get { return hasWholeProtect; }
    }
    public global::google.protobuf.UInt32Value WholeProtect {
      get { return wholeProtect_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 7, tag 58, with the same presence pattern.
    /// </summary>
    public const int SystemRunFieldNumber = 7;
    private bool hasSystemRun;
    private global::google.protobuf.UInt32Value systemRun_;
    public bool HasSystemRun {
      get { return hasSystemRun; }
    }
    public global::google.protobuf.UInt32Value SystemRun {
      get { return systemRun_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 8, tag 66, with the same presence pattern.
    /// </summary>
    public const int ModeFieldNumber = 8;
    private bool hasMode;
    private global::google.protobuf.UInt32Value mode_;
    public bool HasMode {
      get { return hasMode; }
    }
    public global::google.protobuf.UInt32Value Mode {
      get { return mode_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 9, tag 74, with the same presence pattern.
    /// </summary>
    public const int AlarmResetFieldNumber = 9;
    private bool hasAlarmReset;
    private global::google.protobuf.UInt32Value alarmReset_;
    public bool HasAlarmReset {
      get { return hasAlarmReset; }
    }
    public global::google.protobuf.UInt32Value AlarmReset {
      get { return alarmReset_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 10, tag 82, the highest field number here. Every tag of this message is below 128, so
    /// each one fits in a single varint byte.
    /// </summary>
    public const int OnlineDetectionFieldNumber = 10;
    private bool hasOnlineDetection;
    private global::google.protobuf.UInt32Value onlineDetection_;
    public bool HasOnlineDetection {
      get { return hasOnlineDetection; }
    }
    public global::google.protobuf.UInt32Value OnlineDetection {
      get { return onlineDetection_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Returns true unconditionally, so no field has to be set for the message to count as
    /// complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Emits each set field in ascending field-number order, then the unknown fields kept from
    /// parsing. A message read and written back therefore keeps data this class has no field for.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any byte is written. The return value is not used
      // here.
      CalcSerializedSize();
      // The names array is sorted by name, not by field number, so each write below picks its name
      // by index. For example, field 1 NearFireAlarm is at index 3 and field 9 AlarmReset is at
      // index 0.
      string[] field_names = _tProtoAirWholeStatusFieldNames;
      // An unset field produces no bytes. A field whose flag is set is written even when its value
      // is the empty wrapper.
      if (hasNearFireAlarm) {
        output.WriteMessage(1, field_names[3], NearFireAlarm);
      }
      if (hasFixAbnormal) {
        output.WriteMessage(2, field_names[1], FixAbnormal);
      }
      if (hasWholeDoorStatus) {
        output.WriteMessage(3, field_names[7], WholeDoorStatus);
      }
      if (hasWholeHeart) {
        output.WriteMessage(4, field_names[8], WholeHeart);
      }
      if (hasWholeAutoState) {
        output.WriteMessage(5, field_names[6], WholeAutoState);
      }
      if (hasWholeProtect) {
        output.WriteMessage(6, field_names[9], WholeProtect);
      }
      if (hasSystemRun) {
        output.WriteMessage(7, field_names[5], SystemRun);
      }
      if (hasMode) {
        output.WriteMessage(8, field_names[2], Mode);
      }
      if (hasAlarmReset) {
        output.WriteMessage(9, field_names[0], AlarmReset);
      }
      if (hasOnlineDetection) {
        output.WriteMessage(10, field_names[4], OnlineDetection);
      }
      // Unknown fields go after every known field.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet, since any real size is zero or more.
    /// CalcSerializedSize sets it once, and nothing in this class resets it.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Returns the cached size if there is one; otherwise it computes and caches it.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Sums the encoded length of each set field, plus the unknown fields. Each nested field adds
    /// its one-byte tag, a varint length and the nested body: a 2-byte body adds 1 + 1 + 2 = 4. A
    /// message with nothing set and no unknown fields gives 0.
    /// </summary>
    private int CalcSerializedSize() {
      // Repeats the cache check, so WriteTo can call this method directly without computing the
      // size twice.
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasNearFireAlarm) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, NearFireAlarm);
      }
      if (hasFixAbnormal) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, FixAbnormal);
      }
      if (hasWholeDoorStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, WholeDoorStatus);
      }
      if (hasWholeHeart) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, WholeHeart);
      }
      if (hasWholeAutoState) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, WholeAutoState);
      }
      if (hasWholeProtect) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, WholeProtect);
      }
      if (hasSystemRun) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, SystemRun);
      }
      if (hasMode) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, Mode);
      }
      if (hasAlarmReset) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, AlarmReset);
      }
      if (hasOnlineDetection) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, OnlineDetection);
      }
      // Unknown fields kept from parsing count toward the size, matching the last write in
      // WriteTo.
      size += UnknownFields.SerializedSize;
      // Cached here. Later SerializedSize reads and WriteTo calls stop at the check above.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload starts a fresh builder, merges the whole input into it and finishes
    /// with BuildParsed. The input is read to its end as one message, so use ParseDelimitedFrom
    /// when several messages share a stream.
    /// </summary>
    public static TProtoAirWholeStatus ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    /// <summary>
    /// The registry is handed down to every nested ReadMessage call in the Builder's stream
    /// MergeFrom.
    /// </summary>
    public static TProtoAirWholeStatus ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The byte-array form follows the same path as the ByteString form.
    /// </summary>
    public static TProtoAirWholeStatus ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoAirWholeStatus ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads the stream to its end and treats everything as a single message.
    /// </summary>
    public static TProtoAirWholeStatus ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoAirWholeStatus ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// For a caller that already holds a coded input stream, such as one positioned inside a larger
    /// message.
    /// </summary>
    public static TProtoAirWholeStatus ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoAirWholeStatus ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix and then only that many bytes, so several messages can be read
    /// one after another from the same stream.
    /// </summary>
    public static TProtoAirWholeStatus ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoAirWholeStatus ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same object and changes nothing. A built message stays unchanged because the
    /// Builder copies it before any further write (see PrepareBuilder).
    /// </summary>
    private TProtoAirWholeStatus MakeReadOnly() {
      return this;
    }

    /// <summary>
    /// A new builder starts out sharing the empty instance.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The builder shares this message until its first change, when it copies it, so this message
    /// itself is never altered.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// Works like ToBuilder: the prototype is held read-only inside the builder and copied on the
    /// first write.
    /// </summary>
    public static Builder CreateBuilder(TProtoAirWholeStatus prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from DefaultInstance, PrepareBuilder or parsing through the
    /// Builder.
    /// </summary>
    private TProtoAirWholeStatus() { }
    /// <summary>
    /// Reading PlcStatusInfo.Descriptor runs that class's static initialization before this type is
    /// used, so Descriptor and InternalFieldAccessors have their values. The comparison result is
    /// discarded.
    /// </summary>
    static TProtoAirWholeStatus() {
      object.ReferenceEquals(global::SELNEVEX.PlcStatusInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoAirWholeStatus, Builder> {
      /// <summary>
      /// Lets the base class's fluent methods return this concrete builder.
      /// </summary>
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing the empty instance. The read-only flag makes the first write allocate a
      /// fresh message instead of writing into the shared one.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom without copying it. It is marked read-only, so setters copy it first.
      /// </summary>
      internal Builder(TProtoAirWholeStatus cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be referenced elsewhere: the default instance, a prototype, or a
      /// message already returned by BuildPartial. Every write must then pass through
      /// PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;
      /// <summary>
      /// The message under construction. The setters below write its private fields directly.
      /// </summary>
      private TProtoAirWholeStatus result;

      /// <summary>
      /// The copy-on-write step. When result is shared, it is replaced with a new message that
      /// receives the old one's fields and unknown fields, and the new message is returned. After
      /// this call, result belongs to this builder alone.
      /// </summary>
      private TProtoAirWholeStatus PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoAirWholeStatus original = result;
          result = new TProtoAirWholeStatus();
          // The flag must be cleared before MergeFrom, because MergeFrom calls PrepareBuilder
          // itself. With the flag still set, that call would copy again and recurse without end.
          resultIsReadOnly = false;
          // Copies every set field of the shared message. When that message is the default
          // instance, MergeFrom returns at once and the new message stays empty.
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Delegates to the message, whose IsInitialized returns true.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Base-class code that reaches the message in progress triggers the copy step first, so it
      /// never writes into a shared instance.
      /// </summary>
      protected override TProtoAirWholeStatus MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops every field, unknown fields included, by pointing back at the shared empty instance.
      /// Nothing is allocated until the next write.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders, since each copies on its first write. A
      /// builder with a private result must give the clone its own copy through MergeFrom, or the
      /// two builders would write into one message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      /// <summary>
      /// The same schema the message type exposes.
      /// </summary>
      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoAirWholeStatus.Descriptor; }
      }

      /// <summary>
      /// The shared empty message, as on the message type.
      /// </summary>
      public override TProtoAirWholeStatus DefaultInstanceForType {
        get { return TProtoAirWholeStatus.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it shared, so later writes on this builder copy first and the
      /// returned message stays as it was. Two calls with no change in between return the same
      /// object.
      /// </summary>
      public override TProtoAirWholeStatus BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this type take the typed merge below; any other message goes to the base
      /// class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoAirWholeStatus) {
          return MergeFrom((TProtoAirWholeStatus) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies in each field that is set in other, merging nested values rather than replacing
      /// them, then adds other's unknown fields. Fields unset in other keep this builder's current
      /// values.
      /// </summary>
      public override Builder MergeFrom(TProtoAirWholeStatus other) {
        // The default instance has nothing set, so merging it changes nothing and also skips the
        // copy in PrepareBuilder.
        if (other == TProtoAirWholeStatus.DefaultInstance) return this;
        // Makes result private once, before any field is merged into it.
        PrepareBuilder();
        if (other.HasNearFireAlarm) {
          MergeNearFireAlarm(other.NearFireAlarm);
        }
        if (other.HasFixAbnormal) {
          MergeFixAbnormal(other.FixAbnormal);
        }
        if (other.HasWholeDoorStatus) {
          MergeWholeDoorStatus(other.WholeDoorStatus);
        }
        if (other.HasWholeHeart) {
          MergeWholeHeart(other.WholeHeart);
        }
        if (other.HasWholeAutoState) {
          MergeWholeAutoState(other.WholeAutoState);
        }
        if (other.HasWholeProtect) {
          MergeWholeProtect(other.WholeProtect);
        }
        if (other.HasSystemRun) {
          MergeSystemRun(other.SystemRun);
        }
        if (other.HasMode) {
          MergeMode(other.Mode);
        }
        if (other.HasAlarmReset) {
          MergeAlarmReset(other.AlarmReset);
        }
        if (other.HasOnlineDetection) {
          MergeOnlineDetection(other.OnlineDetection);
        }
        // Other's unknown fields are combined with those already held.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// Parses with an empty extension registry.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Known tags go to their
      /// fields; anything else goes into the unknown-field set, so data for fields this class lacks
      /// survives a round trip.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily from the current unknown fields, so those already present are kept. It is
        // stored back only if some tag needed it.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag returns false at the end of input. It fills field_name for input streams that
        // identify fields by name rather than by number.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from such a name-based stream. The name is mapped to its
          // binary tag: for example, "Mode" is found at index 2 and becomes tag 66.
          if(tag == 0 && field_name != null) {
            // Ordinal comparison matches the sort order of the names array. A negative result
            // means the name is not a field of this message.
            int field_ordinal = global::System.Array.BinarySearch(_tProtoAirWholeStatusFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoAirWholeStatusFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              // The unknown named field has already been consumed, so the switch is skipped for
              // it.
              continue;
            }
          }
          // Tags are the field number * 8 + 2. The order of case labels does not matter, including
          // the default placed ahead of them.
          switch (tag) {
            // A zero tag without a name is not valid encoding, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group inside another
              // message. The unknown fields collected so far are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is kept as an unknown field, including a known field number with
              // another wire type (field 1 with wire type 0 is tag 8, not 10).
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Field 1. When the field is already set, its current value goes into a fresh
            // sub-builder first, so a field that occurs twice in the input is merged rather than
            // replaced.
            case 10: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasNearFireAlarm) {
                subBuilder.MergeFrom(NearFireAlarm);
              }
              // Reads the varint length and then the nested message body into the sub-builder.
              input.ReadMessage(subBuilder, extensionRegistry);
              // Goes through the property setter, which calls SetNearFireAlarm and so
              // PrepareBuilder.
              NearFireAlarm = subBuilder.BuildPartial();
              break;
            }
            // Field 2, FixAbnormal: the same steps as field 1.
            case 18: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFixAbnormal) {
                subBuilder.MergeFrom(FixAbnormal);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixAbnormal = subBuilder.BuildPartial();
              break;
            }
            // Field 3, WholeDoorStatus: an existing value is merged with the one read.
            case 26: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasWholeDoorStatus) {
                subBuilder.MergeFrom(WholeDoorStatus);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              WholeDoorStatus = subBuilder.BuildPartial();
              break;
            }
            // Field 4, WholeHeart: the same merge-then-read steps.
            case 34: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasWholeHeart) {
                subBuilder.MergeFrom(WholeHeart);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              WholeHeart = subBuilder.BuildPartial();
              break;
            }
            // Field 5, WholeAutoState: the same merge-then-read steps.
            case 42: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasWholeAutoState) {
                subBuilder.MergeFrom(WholeAutoState);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              WholeAutoState = subBuilder.BuildPartial();
              break;
            }
            // Field 6, WholeProtect: the same merge-then-read steps.
            case 50: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasWholeProtect) {
                subBuilder.MergeFrom(WholeProtect);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              WholeProtect = subBuilder.BuildPartial();
              break;
            }
            // Field 7, SystemRun: the same merge-then-read steps.
            case 58: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSystemRun) {
                subBuilder.MergeFrom(SystemRun);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SystemRun = subBuilder.BuildPartial();
              break;
            }
            // Field 8, Mode: the same merge-then-read steps.
            case 66: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasMode) {
                subBuilder.MergeFrom(Mode);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Mode = subBuilder.BuildPartial();
              break;
            }
            // Field 9, AlarmReset: the same merge-then-read steps.
            case 74: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasAlarmReset) {
                subBuilder.MergeFrom(AlarmReset);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AlarmReset = subBuilder.BuildPartial();
              break;
            }
            // Field 10, OnlineDetection: the same merge-then-read steps.
            case 82: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasOnlineDetection) {
                subBuilder.MergeFrom(OnlineDetection);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              OnlineDetection = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Stores the unknown fields only if any were seen; otherwise the existing set is left as
        // it was.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reports presence in the message being built, whether or not that message is still shared.
      /// </summary>
      public bool HasNearFireAlarm {
       get { return result.hasNearFireAlarm; }
      }
      /// <summary>
      /// The getter returns the empty wrapper when the field is unset, like the message's own
      /// getter. The setter rejects null through SetNearFireAlarm.
      /// </summary>
      public global::google.protobuf.UInt32Value NearFireAlarm {
        get { return result.NearFireAlarm; }
        set { SetNearFireAlarm(value); }
      }
      /// <summary>
      /// Replaces any current value outright, unlike MergeNearFireAlarm. A null value throws before
      /// anything changes.
      /// </summary>
      public Builder SetNearFireAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasNearFireAlarm = true;
        result.nearFireAlarm_ = value;
        return this;
      }
      /// <summary>
      /// Builds the sub-builder's message at the time of the call and stores that result; the
      /// sub-builder itself is not kept.
      /// </summary>
      public Builder SetNearFireAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasNearFireAlarm = true;
        result.nearFireAlarm_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines value with the current one. If a non-empty value is already set, the fields set
      /// in value overwrite it through a nested builder; otherwise value is stored as it is. Either
      /// way the flag ends up true.
      /// </summary>
      public Builder MergeNearFireAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // An unset field, or one holding the shared empty wrapper, has nothing worth keeping, so a
        // plain assignment is enough.
        if (result.hasNearFireAlarm &&
            result.nearFireAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.nearFireAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.nearFireAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.nearFireAlarm_ = value;
        }
        result.hasNearFireAlarm = true;
        return this;
      }
      /// <summary>
      /// Resets the field to unset. The getter then returns the empty wrapper again, and WriteTo
      /// omits the field.
      /// </summary>
      public Builder ClearNearFireAlarm() {
        PrepareBuilder();
        result.hasNearFireAlarm = false;
        result.nearFireAlarm_ = null;
        return this;
      }

      /// <summary>
      /// FixAbnormal accessors follow the NearFireAlarm pattern: Set replaces, the builder overload
      /// stores a built snapshot, Merge combines with a non-empty current value, and Clear unsets.
      /// </summary>
      public bool HasFixAbnormal {
       get { return result.hasFixAbnormal; }
      }
      public global::google.protobuf.UInt32Value FixAbnormal {
        get { return result.FixAbnormal; }
        set { SetFixAbnormal(value); }
      }
      public Builder SetFixAbnormal(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixAbnormal = true;
        result.fixAbnormal_ = value;
        return this;
      }
      public Builder SetFixAbnormal(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixAbnormal = true;
        result.fixAbnormal_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into the current FixAbnormal only when it is set and not the empty wrapper;
      /// otherwise it stores value directly.
      /// </summary>
      public Builder MergeFixAbnormal(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixAbnormal &&
            result.fixAbnormal_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixAbnormal_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixAbnormal_).MergeFrom(value).BuildPartial();
        } else {
          result.fixAbnormal_ = value;
        }
        result.hasFixAbnormal = true;
        return this;
      }
      public Builder ClearFixAbnormal() {
        PrepareBuilder();
        result.hasFixAbnormal = false;
        result.fixAbnormal_ = null;
        return this;
      }

      /// <summary>
      /// WholeDoorStatus accessors, with the same Set, Merge and Clear rules as NearFireAlarm.
      /// </summary>
      public bool HasWholeDoorStatus {
       get { return result.hasWholeDoorStatus; }
      }
      public global::google.protobuf.UInt32Value WholeDoorStatus {
        get { return result.WholeDoorStatus; }
        set { SetWholeDoorStatus(value); }
      }
      public Builder SetWholeDoorStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasWholeDoorStatus = true;
        result.wholeDoorStatus_ = value;
        return this;
      }
      public Builder SetWholeDoorStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasWholeDoorStatus = true;
        result.wholeDoorStatus_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// The nested merge applies only when the current WholeDoorStatus is set and non-empty.
      /// </summary>
      public Builder MergeWholeDoorStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasWholeDoorStatus &&
            result.wholeDoorStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.wholeDoorStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.wholeDoorStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.wholeDoorStatus_ = value;
        }
        result.hasWholeDoorStatus = true;
        return this;
      }
      public Builder ClearWholeDoorStatus() {
        PrepareBuilder();
        result.hasWholeDoorStatus = false;
        result.wholeDoorStatus_ = null;
        return this;
      }

      /// <summary>
      /// WholeHeart accessors, with the same Set, Merge and Clear rules.
      /// </summary>
      public bool HasWholeHeart {
       get { return result.hasWholeHeart; }
      }
      public global::google.protobuf.UInt32Value WholeHeart {
        get { return result.WholeHeart; }
        set { SetWholeHeart(value); }
      }
      public Builder SetWholeHeart(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasWholeHeart = true;
        result.wholeHeart_ = value;
        return this;
      }
      public Builder SetWholeHeart(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasWholeHeart = true;
        result.wholeHeart_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// The nested merge applies only when the current WholeHeart is set and non-empty.
      /// </summary>
      public Builder MergeWholeHeart(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasWholeHeart &&
            result.wholeHeart_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.wholeHeart_ = global::google.protobuf.UInt32Value.CreateBuilder(result.wholeHeart_).MergeFrom(value).BuildPartial();
        } else {
          result.wholeHeart_ = value;
        }
        result.hasWholeHeart = true;
        return this;
      }
      public Builder ClearWholeHeart() {
        PrepareBuilder();
        result.hasWholeHeart = false;
        result.wholeHeart_ = null;
        return this;
      }

      /// <summary>
      /// WholeAutoState accessors, with the same Set, Merge and Clear rules.
      /// </summary>
      public bool HasWholeAutoState {
       get { return result.hasWholeAutoState; }
      }
      public global::google.protobuf.UInt32Value WholeAutoState {
        get { return result.WholeAutoState; }
        set { SetWholeAutoState(value); }
      }
      public Builder SetWholeAutoState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasWholeAutoState = true;
        result.wholeAutoState_ = value;
        return this;
      }
      public Builder SetWholeAutoState(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasWholeAutoState = true;
        result.wholeAutoState_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// The nested merge applies only when the current WholeAutoState is set and non-empty.
      /// </summary>
      public Builder MergeWholeAutoState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasWholeAutoState &&
            result.wholeAutoState_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.wholeAutoState_ = global::google.protobuf.UInt32Value.CreateBuilder(result.wholeAutoState_).MergeFrom(value).BuildPartial();
        } else {
          result.wholeAutoState_ = value;
        }
        result.hasWholeAutoState = true;
        return this;
      }
      public Builder ClearWholeAutoState() {
        PrepareBuilder();
        result.hasWholeAutoState = false;
        result.wholeAutoState_ = null;
        return this;
      }

      /// <summary>
      /// WholeProtect accessors, with the same Set, Merge and Clear rules.
      /// </summary>
      public bool HasWholeProtect {
       get { return result.hasWholeProtect; }
      }
      public global::google.protobuf.UInt32Value WholeProtect {
        get { return result.WholeProtect; }
        set { SetWholeProtect(value); }
      }
      public Builder SetWholeProtect(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasWholeProtect = true;
        result.wholeProtect_ = value;
        return this;
      }
      public Builder SetWholeProtect(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasWholeProtect = true;
        result.wholeProtect_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// The nested merge applies only when the current WholeProtect is set and non-empty.
      /// </summary>
      public Builder MergeWholeProtect(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasWholeProtect &&
            result.wholeProtect_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.wholeProtect_ = global::google.protobuf.UInt32Value.CreateBuilder(result.wholeProtect_).MergeFrom(value).BuildPartial();
        } else {
          result.wholeProtect_ = value;
        }
        result.hasWholeProtect = true;
        return this;
      }
      public Builder ClearWholeProtect() {
        PrepareBuilder();
        result.hasWholeProtect = false;
        result.wholeProtect_ = null;
        return this;
      }

      /// <summary>
      /// SystemRun accessors, with the same Set, Merge and Clear rules.
      /// </summary>
      public bool HasSystemRun {
       get { return result.hasSystemRun; }
      }
      public global::google.protobuf.UInt32Value SystemRun {
        get { return result.SystemRun; }
        set { SetSystemRun(value); }
      }
      public Builder SetSystemRun(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSystemRun = true;
        result.systemRun_ = value;
        return this;
      }
      public Builder SetSystemRun(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSystemRun = true;
        result.systemRun_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// The nested merge applies only when the current SystemRun is set and non-empty.
      /// </summary>
      public Builder MergeSystemRun(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSystemRun &&
            result.systemRun_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.systemRun_ = global::google.protobuf.UInt32Value.CreateBuilder(result.systemRun_).MergeFrom(value).BuildPartial();
        } else {
          result.systemRun_ = value;
        }
        result.hasSystemRun = true;
        return this;
      }
      public Builder ClearSystemRun() {
        PrepareBuilder();
        result.hasSystemRun = false;
        result.systemRun_ = null;
        return this;
      }

      /// <summary>
      /// Mode accessors, with the same Set, Merge and Clear rules.
      /// </summary>
      public bool HasMode {
       get { return result.hasMode; }
      }
      public global::google.protobuf.UInt32Value Mode {
        get { return result.Mode; }
        set { SetMode(value); }
      }
      public Builder SetMode(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMode = true;
        result.mode_ = value;
        return this;
      }
      public Builder SetMode(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMode = true;
        result.mode_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// The nested merge applies only when the current Mode is set and non-empty.
      /// </summary>
      public Builder MergeMode(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMode &&
            result.mode_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.mode_ = global::google.protobuf.UInt32Value.CreateBuilder(result.mode_).MergeFrom(value).BuildPartial();
        } else {
          result.mode_ = value;
        }
        result.hasMode = true;
        return this;
      }
      public Builder ClearMode() {
        PrepareBuilder();
        result.hasMode = false;
        result.mode_ = null;
        return this;
      }

      /// <summary>
      /// AlarmReset accessors, with the same Set, Merge and Clear rules.
      /// </summary>
      public bool HasAlarmReset {
       get { return result.hasAlarmReset; }
      }
      public global::google.protobuf.UInt32Value AlarmReset {
        get { return result.AlarmReset; }
        set { SetAlarmReset(value); }
      }
      public Builder SetAlarmReset(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAlarmReset = true;
        result.alarmReset_ = value;
        return this;
      }
      public Builder SetAlarmReset(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAlarmReset = true;
        result.alarmReset_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// The nested merge applies only when the current AlarmReset is set and non-empty.
      /// </summary>
      public Builder MergeAlarmReset(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAlarmReset &&
            result.alarmReset_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.alarmReset_ = global::google.protobuf.UInt32Value.CreateBuilder(result.alarmReset_).MergeFrom(value).BuildPartial();
        } else {
          result.alarmReset_ = value;
        }
        result.hasAlarmReset = true;
        return this;
      }
      public Builder ClearAlarmReset() {
        PrepareBuilder();
        result.hasAlarmReset = false;
        result.alarmReset_ = null;
        return this;
      }

      /// <summary>
      /// OnlineDetection accessors, with the same Set, Merge and Clear rules as the other nine
      /// fields.
      /// </summary>
      public bool HasOnlineDetection {
       get { return result.hasOnlineDetection; }
      }
      public global::google.protobuf.UInt32Value OnlineDetection {
        get { return result.OnlineDetection; }
        set { SetOnlineDetection(value); }
      }
      public Builder SetOnlineDetection(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasOnlineDetection = true;
        result.onlineDetection_ = value;
        return this;
      }
      public Builder SetOnlineDetection(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasOnlineDetection = true;
        result.onlineDetection_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// The nested merge applies only when the current OnlineDetection is set and non-empty.
      /// </summary>
      public Builder MergeOnlineDetection(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasOnlineDetection &&
            result.onlineDetection_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.onlineDetection_ = global::google.protobuf.UInt32Value.CreateBuilder(result.onlineDetection_).MergeFrom(value).BuildPartial();
        } else {
          result.onlineDetection_ = value;
        }
        result.hasOnlineDetection = true;
        return this;
      }
      /// <summary>
      /// After this call the field counts as unset, and neither WriteTo nor CalcSerializedSize
      /// includes it.
      /// </summary>
      public Builder ClearOnlineDetection() {
        PrepareBuilder();
        result.hasOnlineDetection = false;
        result.onlineDetection_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
