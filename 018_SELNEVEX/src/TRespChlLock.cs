// Written in the style of the protobuf-csharp-port classes beside it (message TRespChlLock of ChlLock.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespChlLock : pb::GeneratedMessage<TRespChlLock, TRespChlLock.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared, frozen default instance. Its empty list is made read-only too, so nothing can add
    /// items to the shared default.
    /// </summary>
    private static readonly TRespChlLock defaultInstance = new TRespChlLock().MakeReadOnly();
    /// <summary>
    /// Sorted in ordinal order for the binary search in MergeFrom, not by field number. "LockType"
    /// comes before "LockedChl" because 'T' sorts before 'e', which is why field 5 (LockedTime)
    /// sits at index 2 and field 3 (Reasion) at index 3.
    /// </summary>
    private static readonly string[] _tRespChlLockFieldNames = new string[] { "LockType", "LockedChl", "LockedTime", "Reasion", "User" };
    /// <summary>
    /// Each tag is (field number &lt;&lt; 3) | wire type, listed in the same order as the names.
    /// LockType (field 1, varint) gives 8. LockedChl gives (2 &lt;&lt; 3) | 2 = 18, LockedTime
    /// (field 5) gives 42, Reasion (field 3) gives 26 and User (field 4) gives 34.
    /// </summary>
    private static readonly uint[] _tRespChlLockFieldTags = new uint[] { 8, 18, 42, 26, 34 };
    public static TRespChlLock DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespChlLock DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespChlLock ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.ChlLock.internal__static_SELNEVEX_TRespChlLock__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespChlLock, TRespChlLock.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.ChlLock.internal__static_SELNEVEX_TRespChlLock__FieldAccessorTable; }
    }

    public const int LockTypeFieldNumber = 1;
    private bool hasLockType;
    /// <summary>
    /// Read as a varint. When the field is absent it is 0 and HasLockType is false.
    /// </summary>
    private int lockType_;
    public bool HasLockType {
      get { return hasLockType; }
    }
    public int LockType {
      get { return lockType_; }
    }

    public const int LockedChlFieldNumber = 2;
    /// <summary>
    /// A repeated field has no presence flag; an empty list means the field is absent. The list can
    /// be changed while the builder owns it and is frozen by MakeReadOnly when the message is
    /// built.
    /// </summary>
    private pbc::PopsicleList<global::SELNEVEX.TProtoChlLockItem> lockedChl_ = new pbc::PopsicleList<global::SELNEVEX.TProtoChlLockItem>();
    public scg::IList<global::SELNEVEX.TProtoChlLockItem> LockedChlList {
      get { return lockedChl_; }
    }
    public int LockedChlCount {
      get { return lockedChl_.Count; }
    }
    /// <summary>
    /// The index must be within the current count of LockedChlList.
    /// </summary>
    public global::SELNEVEX.TProtoChlLockItem GetLockedChl(int index) {
      return lockedChl_[index];
    }

    public const int ReasionFieldNumber = 3;
    private bool hasReasion;
    /// <summary>
    /// An absent string reads as "" rather than null. Use HasReasion to tell an empty value from a
    /// missing one.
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
    /// <summary>
    /// Like Reasion: defaults to "", with presence kept in hasUser.
    /// </summary>
    private string user_ = "";
    public bool HasUser {
      get { return hasUser; }
    }
    public string User {
      get { return user_; }
    }

    public const int LockedTimeFieldNumber = 5;
    private bool hasLockedTime;
    /// <summary>
    /// Kept as a string and written with wire type 2 under tag 42. The code neither parses nor
    /// checks its format.
    /// </summary>
    private string lockedTime_ = "";
    public bool HasLockedTime {
      get { return hasLockedTime; }
    }
    public string LockedTime {
      get { return lockedTime_; }
    }

    /// <summary>
    /// There are no required fields, and the list items are not checked here.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size, including the size of each list item, before any writing
      // starts.
      CalcSerializedSize();
      string[] field_names = _tRespChlLockFieldNames;
      if (hasLockType) {
        output.WriteInt32(1, field_names[0], LockType);
      }
      // Every item is written as its own length-delimited entry with tag 18, in list order.
      // Nothing is written when the list is empty.
      if (lockedChl_.Count > 0) {
        output.WriteMessageArray(2, field_names[1], lockedChl_);
      }
      if (hasReasion) {
        // The field name comes from sorted position 3 ("Reasion"), not from the field number.
        output.WriteString(3, field_names[3], Reasion);
      }
      if (hasUser) {
        output.WriteString(4, field_names[4], User);
      }
      if (hasLockedTime) {
        // Field 5 takes its name from sorted index 2, because "LockedTime" sorts before "Reasion"
        // and "User".
        output.WriteString(5, field_names[2], LockedTime);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. The first result is cached and returned from then on.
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
      if (hasLockType) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, LockType);
      }
      // Each list item counts its tag byte, its length prefix and its own serialized size. The
      // items' sizes are therefore computed here too.
      foreach (global::SELNEVEX.TProtoChlLockItem element in LockedChlList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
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
      // Unknown fields are written back by WriteTo, so they are part of the total.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload parses into a new builder and returns the message that builder builds.
    /// </summary>
    public static TRespChlLock ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespChlLock ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespChlLock ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TRespChlLock ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespChlLock ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespChlLock ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespChlLock ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TRespChlLock ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first, then parses only that many bytes, so further messages
    /// can follow on the same stream.
    /// </summary>
    public static TRespChlLock ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TRespChlLock ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    private TRespChlLock MakeReadOnly() {
      // Freezes the list when the message is built. A list reference fetched earlier from the
      // builder is this same object, so it becomes the built message's frozen list.
      lockedChl_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TRespChlLock prototype) {
      return new Builder(prototype);
    }

    private TRespChlLock() { }
    static TRespChlLock() {
      // The comparison result is thrown away. Reading ChlLock.Descriptor makes that type
      // initialize before this class is used.
      object.ReferenceEquals(global::SELNEVEX.ChlLock.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespChlLock, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Begins by sharing DefaultInstance in read-only mode; the first change triggers the copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TRespChlLock cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TRespChlLock result;

      /// <summary>
      /// Copy-on-write. The flag is cleared before MergeFrom(original), because MergeFrom calls
      /// back into PrepareBuilder. The original's list items are added to the new instance's own
      /// list, so the frozen list of the original is never changed.
      /// </summary>
      private TRespChlLock PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespChlLock original = result;
          result = new TRespChlLock();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespChlLock MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Switches back to the shared default instead of emptying the current result, which may be a
      /// message that was already built.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared. A result still being edited is copied, so the two builders
      /// do not change each other's list.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TRespChlLock.Descriptor; }
      }

      public override TRespChlLock DefaultInstanceForType {
        get { return TRespChlLock.DefaultInstance; }
      }

      /// <summary>
      /// After this call, further edits through the builder work on a copy. The message just
      /// returned, and its frozen list, stay as they are.
      /// </summary>
      public override TRespChlLock BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespChlLock) {
          return MergeFrom((TRespChlLock) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Skips the shared default by reference.
      /// </summary>
      public override Builder MergeFrom(TRespChlLock other) {
        if (other == TRespChlLock.DefaultInstance) return this;
        PrepareBuilder();
        // Scalar and string fields present in other overwrite the ones here.
        if (other.HasLockType) {
          LockType = other.LockType;
        }
        // Repeated items are appended, not replaced: merging 3 items into a builder holding 2
        // gives 5, in that order.
        if (other.lockedChl_.Count != 0) {
          result.lockedChl_.Add(other.lockedChl_);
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
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Merges into what the builder already holds. Repeated items read from the input are added
        // after any existing ones.
        PrepareBuilder();
        // Created on the first unknown field and seeded with the existing unknown fields, so they
        // are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Named fields are mapped to their binary tag with the sorted name array. Unknown names
          // go to the unknown-field set.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespChlLockFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespChlLockFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag is invalid unless a name came with it, and that case was handled above.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends a message nested as a group. Unknown fields are stored
              // before returning, because the code after the loop is not reached on this path.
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
              // The presence flag comes from the read result. A repeated tag 8 replaces the
              // earlier value.
              result.hasLockType = input.ReadInt32(ref result.lockType_);
              break;
            }
            case 18: {
              // Each occurrence of tag 18 parses one or more items, using
              // TProtoChlLockItem.DefaultInstance as the prototype, and appends them to the list.
              input.ReadMessageArray(tag, field_name, result.lockedChl_, global::SELNEVEX.TProtoChlLockItem.DefaultInstance, extensionRegistry);
              break;
            }
            case 26: {
              // Scalar string fields keep the last value seen when a tag appears more than once.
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
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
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
      /// Any int is accepted, including 0. Setting 0 still marks the field as present, so it is
      /// written.
      /// </summary>
      public Builder SetLockType(int value) {
        PrepareBuilder();
        result.hasLockType = true;
        result.lockType_ = value;
        return this;
      }
      /// <summary>
      /// Resets to 0 and clears presence, which is the same state as a freshly built message.
      /// </summary>
      public Builder ClearLockType() {
        PrepareBuilder();
        result.hasLockType = false;
        result.lockType_ = 0;
        return this;
      }

      public pbc::IPopsicleList<global::SELNEVEX.TProtoChlLockItem> LockedChlList {
        // Calls PrepareBuilder first, so the list handed back belongs to this builder's own copy.
        // Edits to it go straight into the message being built until BuildPartial freezes it.
        get { return PrepareBuilder().lockedChl_; }
      }
      public int LockedChlCount {
        // Reads do not need a private copy, so this does not call PrepareBuilder.
        get { return result.LockedChlCount; }
      }
      public global::SELNEVEX.TProtoChlLockItem GetLockedChl(int index) {
        return result.GetLockedChl(index);
      }
      public Builder SetLockedChl(int index, global::SELNEVEX.TProtoChlLockItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Replaces the item at an existing position; the index must be below LockedChlCount.
        result.lockedChl_[index] = value;
        return this;
      }
      public Builder SetLockedChl(int index, global::SELNEVEX.TProtoChlLockItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // The builder is built at call time. Later changes to builderForValue do not reach the
        // stored item.
        result.lockedChl_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddLockedChl(global::SELNEVEX.TProtoChlLockItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.lockedChl_.Add(value);
        return this;
      }
      public Builder AddLockedChl(global::SELNEVEX.TProtoChlLockItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.lockedChl_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the items in enumeration order to the current list.
      /// </summary>
      public Builder AddRangeLockedChl(scg::IEnumerable<global::SELNEVEX.TProtoChlLockItem> values) {
        PrepareBuilder();
        result.lockedChl_.Add(values);
        return this;
      }
      public Builder ClearLockedChl() {
        PrepareBuilder();
        // Empties only this builder's copy. A message built earlier keeps its own frozen list.
        result.lockedChl_.Clear();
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
        // Null is refused. "" is accepted and marks the field as present.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasReasion = true;
        result.reasion_ = value;
        return this;
      }
      public Builder ClearReasion() {
        PrepareBuilder();
        result.hasReasion = false;
        // Goes back to "" and clears presence, so the field is left out of the output.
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
        // Null is refused. An empty string still counts as present and is written under tag 34.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUser = true;
        result.user_ = value;
        return this;
      }
      public Builder ClearUser() {
        PrepareBuilder();
        result.hasUser = false;
        // Resets to the "" default with presence cleared.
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
        // Null is refused. The string is stored exactly as given, with no format check.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLockedTime = true;
        result.lockedTime_ = value;
        return this;
      }
      public Builder ClearLockedTime() {
        PrepareBuilder();
        // Clears presence so WriteTo leaves out tag 42.
        result.hasLockedTime = false;
        result.lockedTime_ = "";
        return this;
      }

    }
  }

}

#endregion Designer generated code
