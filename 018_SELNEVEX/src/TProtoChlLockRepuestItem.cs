// Written in the style of the protobuf-csharp-port classes beside it (message TProtoChlLockRepuestItem of ChlLockRequest.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoChlLockRepuestItem : pb::GeneratedMessage<TProtoChlLockRepuestItem, TProtoChlLockRepuestItem.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message; new and cleared builders start from it and copy it before any write.
    /// </summary>
    private static readonly TProtoChlLockRepuestItem defaultInstance = new TProtoChlLockRepuestItem().MakeReadOnly();
    /// <summary>
    /// Sorted by ordinal comparison for Array.BinarySearch: "LockType" precedes "LockedTime"
    /// because uppercase 'T' sorts before 'e', and "UnitID" precedes "User" because 'n' sorts
    /// before 's'. The indexes WriteTo uses (4 for UnitID, 0 for ChlID, 3 for Reasion, 5 for User,
    /// 2 for LockedTime, 1 for LockType) follow this order.
    /// </summary>
    private static readonly string[] _tProtoChlLockRepuestItemFieldNames = new string[] { "ChlID", "LockType", "LockedTime", "Reasion", "UnitID", "User" };
    /// <summary>
    /// Entry i is the tag for name i: the field number shifted left three bits plus the wire type.
    /// The varint fields are UnitID 1&lt;&lt;3 = 8, ChlID 16 and LockType 48; the length-delimited
    /// strings are Reasion 3&lt;&lt;3|2 = 26, User 34 and LockedTime 42.
    /// </summary>
    private static readonly uint[] _tProtoChlLockRepuestItemFieldTags = new uint[] { 16, 48, 42, 26, 8, 34 };
    public static TProtoChlLockRepuestItem DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoChlLockRepuestItem DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoChlLockRepuestItem ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.ChlLockRequest.internal__static_SELNEVEX_TProtoChlLockRepuestItem__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoChlLockRepuestItem, TProtoChlLockRepuestItem.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.ChlLockRequest.internal__static_SELNEVEX_TProtoChlLockRepuestItem__FieldAccessorTable; }
    }

    public const int UnitIDFieldNumber = 1;
    private bool hasUnitID;
    private uint unitID_;
    public bool HasUnitID {
      get { return hasUnitID; }
    }
    [global::System.CLSCompliant(false)]
    public uint UnitID {
      get { return unitID_; }
    }

    public const int ChlIDFieldNumber = 2;
    private bool hasChlID;
    private uint chlID_;
    public bool HasChlID {
      get { return hasChlID; }
    }
    [global::System.CLSCompliant(false)]
    public uint ChlID {
      get { return chlID_; }
    }

    public const int ReasionFieldNumber = 3;
    private bool hasReasion;
    /// <summary>
    /// Strings default to "" rather than null, so the getters never return null. Presence is told
    /// by the flag, not by emptiness.
    /// </summary>
    private string reasion_ = "";
    public bool HasReasion {
      get { return hasReasion; }
    }
    public string Reasion {
      get { return reasion_; }
    }

    public const int UserFieldNumber = 4;
    private bool hasUser;
    private string user_ = "";
    public bool HasUser {
      get { return hasUser; }
    }
    public string User {
      get { return user_; }
    }

    public const int LockedTimeFieldNumber = 5;
    private bool hasLockedTime;
    private string lockedTime_ = "";
    public bool HasLockedTime {
      get { return hasLockedTime; }
    }
    public string LockedTime {
      get { return lockedTime_; }
    }

    public const int LockTypeFieldNumber = 6;
    private bool hasLockType;
    private int lockType_;
    public bool HasLockType {
      get { return hasLockType; }
    }
    public int LockType {
      get { return lockType_; }
    }

    /// <summary>
    /// Every instance passes, since no field is checked.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the cached size; the return value is not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoChlLockRepuestItemFieldNames;
      // Writes each present field in field-number order, 1 to 6, skipping absent ones, then any
      // unknown fields. Data this class does not know is passed through unchanged.
      if (hasUnitID) {
        output.WriteUInt32(1, field_names[4], UnitID);
      }
      if (hasChlID) {
        output.WriteUInt32(2, field_names[0], ChlID);
      }
      if (hasReasion) {
        output.WriteString(3, field_names[3], Reasion);
      }
      if (hasUser) {
        output.WriteString(4, field_names[5], User);
      }
      if (hasLockedTime) {
        output.WriteString(5, field_names[2], LockedTime);
      }
      if (hasLockType) {
        output.WriteInt32(6, field_names[1], LockType);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 stands for not yet computed. Nothing in the class resets it, so it stays correct only if
    /// fields don't change after the first size request.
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
    /// Example: UnitID 3 and ChlID 12 take 2 bytes each (tag plus one-byte varint), User "abc"
    /// takes 1 tag byte, 1 length byte and 3 UTF-8 bytes = 5, and LockType 1 takes 2, so those four
    /// fields total 11. A negative LockType is sign-extended to a 10-byte varint, so LockType -1
    /// alone costs 11 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasUnitID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, UnitID);
      }
      if (hasChlID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, ChlID);
      }
      if (hasReasion) {
        size += pb::CodedOutputStream.ComputeStringSize(3, Reasion);
      }
      if (hasUser) {
        size += pb::CodedOutputStream.ComputeStringSize(4, User);
      }
      if (hasLockedTime) {
        size += pb::CodedOutputStream.ComputeStringSize(5, LockedTime);
      }
      if (hasLockType) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, LockType);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom variant goes through a fresh Builder: MergeFrom over all the input, then
    /// BuildParsed. An ExtensionRegistry, when given, is handed to unknown-field parsing.
    /// </summary>
    public static TProtoChlLockRepuestItem ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoChlLockRepuestItem ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoChlLockRepuestItem ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoChlLockRepuestItem ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoChlLockRepuestItem ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoChlLockRepuestItem ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoChlLockRepuestItem ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoChlLockRepuestItem ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length first and consumes just that many bytes, which lets one stream carry a
    /// sequence of these items.
    /// </summary>
    public static TProtoChlLockRepuestItem ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoChlLockRepuestItem ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same object; immutability after building rests on the Builder's read-only flag.
    /// </summary>
    private TProtoChlLockRepuestItem MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoChlLockRepuestItem prototype) {
      return new Builder(prototype);
    }

    private TProtoChlLockRepuestItem() { }
    /// <summary>
    /// Reading ChlLockRequest.Descriptor forces that class's static setup to run first, which
    /// Descriptor and InternalFieldAccessors depend on. The comparison itself is discarded.
    /// </summary>
    static TProtoChlLockRepuestItem() {
      object.ReferenceEquals(global::SELNEVEX.ChlLockRequest.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoChlLockRepuestItem, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Begins by sharing DefaultInstance, marked read-only so the first change makes a copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Holds the prototype itself rather than a copy. PrepareBuilder copies it when a field is
      /// first changed, so the prototype is never written.
      /// </summary>
      internal Builder(TProtoChlLockRepuestItem cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True whenever result may be seen outside this builder: the default, a prototype, or a
      /// message returned by BuildPartial. Every write path goes through PrepareBuilder while it is
      /// set.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoChlLockRepuestItem result;

      /// <summary>
      /// Replaces a shared result with a new instance and copies the old field values in. Clearing
      /// the flag first matters, because MergeFrom calls PrepareBuilder, which would otherwise
      /// repeat this step endlessly.
      /// </summary>
      private TProtoChlLockRepuestItem PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoChlLockRepuestItem original = result;
          result = new TProtoChlLockRepuestItem();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoChlLockRepuestItem MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Re-points at the shared default instead of resetting fields in place, so items built
      /// earlier are untouched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared with the clone. A writable one is copied, so the two
      /// builders don't edit the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoChlLockRepuestItem.Descriptor; }
      }

      public override TProtoChlLockRepuestItem DefaultInstanceForType {
        get { return TProtoChlLockRepuestItem.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and flags it read-only, so the next edit on this builder works on a copy
      /// and the returned item does not change.
      /// </summary>
      public override TProtoChlLockRepuestItem BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of the same type take the field-by-field path below; anything else is left to the
      /// base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoChlLockRepuestItem) {
          return MergeFrom((TProtoChlLockRepuestItem) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoChlLockRepuestItem other) {
        // The default holds nothing, so merging it returns at once and avoids a copy.
        if (other == TProtoChlLockRepuestItem.DefaultInstance) return this;
        PrepareBuilder();
        // Present fields of other overwrite this builder's, and absent ones leave existing values.
        // Merging an item with only LockType 2 into a builder holding UnitID 1 and User "a" keeps
        // UnitID and User and sets LockType to 2.
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
        if (other.HasReasion) {
          Reasion = other.Reasion;
        }
        if (other.HasUser) {
          User = other.User;
        }
        if (other.HasLockedTime) {
          LockedTime = other.LockedTime;
        }
        if (other.HasLockType) {
          LockType = other.LockType;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag after tag until input ends. The six known tags are read straight into result,
      /// others are kept as unknown fields, and a field seen twice keeps the last value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A name-based reader yields tag 0 with a field name. The sorted names give the real
          // tag, and a name with no match is stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoChlLockRepuestItemFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoChlLockRepuestItemFieldTags[field_ordinal];
            else {
              // Created only when needed and seeded from the unknown fields already held, so none
              // are lost across merges.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 without a name is never valid, so the input is rejected.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this item when it was nested as a group; the remaining input
              // belongs to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any unlisted tag is kept here, including a known field number with the wrong wire
              // type (ChlID sent as fixed32 would be tag 21), and that field stays unset.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The read's return value sets the presence flag, so the field is marked present
              // only after a value was actually read.
              result.hasUnitID = input.ReadUInt32(ref result.unitID_);
              break;
            }
            case 16: {
              result.hasChlID = input.ReadUInt32(ref result.chlID_);
              break;
            }
            case 26: {
              // Reads a length-prefixed UTF-8 string into the field.
              result.hasReasion = input.ReadString(ref result.reasion_);
              break;
            }
            case 34: {
              result.hasUser = input.ReadString(ref result.user_);
              break;
            }
            case 42: {
              result.hasLockedTime = input.ReadString(ref result.lockedTime_);
              break;
            }
            case 48: {
              result.hasLockType = input.ReadInt32(ref result.lockType_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasUnitID {
        get { return result.hasUnitID; }
      }
      [global::System.CLSCompliant(false)]
      public uint UnitID {
        get { return result.UnitID; }
        set { SetUnitID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetUnitID(uint value) {
        // Copies away from any shared instance before writing.
        PrepareBuilder();
        result.hasUnitID = true;
        result.unitID_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to 0 along with the flag, so UnitID reads 0 and is not written out.
      /// </summary>
      public Builder ClearUnitID() {
        PrepareBuilder();
        result.hasUnitID = false;
        result.unitID_ = 0;
        return this;
      }

      public bool HasChlID {
        get { return result.hasChlID; }
      }
      [global::System.CLSCompliant(false)]
      public uint ChlID {
        get { return result.ChlID; }
        set { SetChlID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChlID(uint value) {
        PrepareBuilder();
        result.hasChlID = true;
        result.chlID_ = value;
        return this;
      }
      public Builder ClearChlID() {
        PrepareBuilder();
        result.hasChlID = false;
        result.chlID_ = 0;
        return this;
      }

      public bool HasReasion {
        get { return result.hasReasion; }
      }
      public string Reasion {
        get { return result.Reasion; }
        set { SetReasion(value); }
      }
      public Builder SetReasion(string value) {
        // Null is rejected before PrepareBuilder runs, so a failed call leaves the builder and any
        // shared instance unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasReasion = true;
        result.reasion_ = value;
        return this;
      }
      public Builder ClearReasion() {
        PrepareBuilder();
        result.hasReasion = false;
        // Resets to "" rather than null, keeping the getter non-null, and clears the flag so
        // Reasion is omitted from output.
        result.reasion_ = "";
        return this;
      }

      public bool HasUser {
        get { return result.hasUser; }
      }
      public string User {
        get { return result.User; }
        set { SetUser(value); }
      }
      public Builder SetUser(string value) {
        // Same null check as the other string setters; it runs before any copy is made.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUser = true;
        result.user_ = value;
        return this;
      }
      public Builder ClearUser() {
        PrepareBuilder();
        result.hasUser = false;
        result.user_ = "";
        return this;
      }

      public bool HasLockedTime {
        get { return result.hasLockedTime; }
      }
      public string LockedTime {
        get { return result.LockedTime; }
        set { SetLockedTime(value); }
      }
      public Builder SetLockedTime(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLockedTime = true;
        result.lockedTime_ = value;
        return this;
      }
      public Builder ClearLockedTime() {
        PrepareBuilder();
        result.hasLockedTime = false;
        result.lockedTime_ = "";
        return this;
      }

      public bool HasLockType {
        get { return result.hasLockType; }
      }
      public int LockType {
        get { return result.LockType; }
        set { SetLockType(value); }
      }
      /// <summary>
      /// Any int is accepted, including negatives, which serialize as 10-byte varints.
      /// </summary>
      public Builder SetLockType(int value) {
        PrepareBuilder();
        result.hasLockType = true;
        result.lockType_ = value;
        return this;
      }
      public Builder ClearLockType() {
        PrepareBuilder();
        result.hasLockType = false;
        // Zeroes the value and clears the flag, so LockType reads 0 and is not written.
        result.lockType_ = 0;
        return this;
      }

    }
  }

}

#endregion Designer generated code
