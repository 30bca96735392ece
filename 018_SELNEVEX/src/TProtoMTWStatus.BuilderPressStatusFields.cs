// Written in the style of the protobuf-csharp-port classes beside it (the members of TProtoMTWStatus that its other pieces lack: field storage, has-flags, builder accessors).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  public sealed partial class TProtoMTWStatus : pb::GeneratedMessage<TProtoMTWStatus, TProtoMTWStatus.Builder>, ProtoInterface {



    public sealed partial class Builder : pb::GeneratedBuilder<TProtoMTWStatus, Builder> {

      /// <summary>
      /// Gives TProtoMTWStatus.Builder its per-field accessors, and each one reads from or writes
      /// into the message instance held in result. Readers (the Has flags, Count, Get and property
      /// getters) read result directly. Every writer first calls PrepareBuilder, only then changes
      /// result, and returns the builder so calls can be chained. Singular fields pair a stored
      /// value with a hasX flag that Set and Merge raise and Clear lowers. Repeated fields are
      /// lists edited in place with no flag, so an empty list is their only absent state. The
      /// UInt32Value setters refuse null before any state is touched, and Merge combines a new
      /// value with a present, non-default one under the protobuf merge rules.
      /// </summary>
      public bool HasFixLevel {
        get { return result.hasFixLevel; }
      }

      /// <summary>
      /// uint is not a CLS-compliant type, so the attribute marks this property as outside the CLS.
      /// Code limited to CLS types cannot use it. The Has and Count members return bool and int and
      /// so need no such attribute.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public uint FixLevel {
        // Returns the stored number whether or not the flag is set. A cleared field and one
        // explicitly set to 0 both read as 0 here, and only HasFixLevel tells them apart.
        get { return result.FixLevel; }
        // Assignment is routed to SetFixLevel, so `builder.FixLevel = 0` prepares the builder and
        // marks the field present exactly as the method call does.
        set { SetFixLevel(value); }
      }

      /// <summary>
      /// The attribute is needed again here because the parameter type is uint.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetFixLevel(uint value) {
        // PrepareBuilder runs before result is touched, and result is read only afterwards. Both
        // writes below therefore land in whatever instance result refers to once preparation is
        // done.
        PrepareBuilder();
        // The flag and the value are written as a pair. SetFixLevel(0) leaves hasFixLevel true and
        // fixLevel_ at 0, which is a present zero and differs from the never-set state where the
        // flag is false.
        result.hasFixLevel = true;
        result.fixLevel_ = value;
        return this;
      }

      /// <summary>
      /// Lowers the flag and also zeroes the stored value. After SetFixLevel(9) then ClearFixLevel,
      /// hasFixLevel is false and fixLevel_ holds 0 rather than a stale 9.
      /// </summary>
      public Builder ClearFixLevel() {
        PrepareBuilder();
        result.hasFixLevel = false;
        result.fixLevel_ = 0;
        return this;
      }

      /// <summary>
      /// Hands out the list field itself, not a copy, so adding to or clearing the returned list
      /// changes the message being built. PrepareBuilder is called here, unlike in the Count and
      /// Get readers, because a caller may write through this reference.
      /// </summary>
      public pbc::IPopsicleList<float> SetPressList {
        get { return PrepareBuilder().setPress_; }
      }

      /// <summary>
      /// Reads the length through the message without preparing the builder. Repeated fields have
      /// no has-flag, so a count of 0 is the only way this field is absent.
      /// </summary>
      public int SetPressCount {
        get { return result.SetPressCount; }
      }

      /// <summary>
      /// index must lie in 0..SetPressCount-1. The read goes through the message's own accessor and
      /// never calls PrepareBuilder.
      /// </summary>
      public float GetSetPress(int index) {
        return result.GetSetPress(index);
      }

      /// <summary>
      /// Overwrites an element that already exists and never grows the list. With [1.5, 2.0],
      /// SetSetPress(1, 3.0f) yields [1.5, 3.0], while index 2 is past the end; use AddSetPress to
      /// extend the list.
      /// </summary>
      public Builder SetSetPress(int index, float value) {
        PrepareBuilder();
        result.setPress_[index] = value;
        return this;
      }

      /// <summary>
      /// Appends at the end, so call order becomes element order.
      /// AddSetPress(1.5f).AddSetPress(2.0f) on an empty list gives [1.5, 2.0] and a SetPressCount
      /// of 2.
      /// </summary>
      public Builder AddSetPress(float value) {
        PrepareBuilder();
        result.setPress_.Add(value);
        return this;
      }

      /// <summary>
      /// Appends every element of values, in enumeration order, after the existing ones instead of
      /// replacing them. For example, [1.0] plus {2.0, 3.0} becomes [1.0, 2.0, 3.0]. Call
      /// ClearSetPress first when the goal is to replace the list.
      /// </summary>
      public Builder AddRangeSetPress(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.setPress_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties the list in place. There is no flag to lower, so afterwards SetPressCount reads 0
      /// and the field counts as absent.
      /// </summary>
      public Builder ClearSetPress() {
        PrepareBuilder();
        result.setPress_.Clear();
        return this;
      }

      /// <summary>
      /// Live reference to realPress_, which is stored apart from setPress_. Nothing in these
      /// accessors keeps the two float lists the same length, so index i in one need not match
      /// index i in the other.
      /// </summary>
      public pbc::IPopsicleList<float> RealPressList {
        get { return PrepareBuilder().realPress_; }
      }

      /// <summary>
      /// Counts realPress_ only; elements added through the SetPress members do not change it.
      /// </summary>
      public int RealPressCount {
        get { return result.RealPressCount; }
      }

      /// <summary>
      /// A read-only path through result with no preparation, so it can be called between writes
      /// without side effects on the builder.
      /// </summary>
      public float GetRealPress(int index) {
        return result.GetRealPress(index);
      }

      /// <summary>
      /// Replaces in place, so the index must already exist. For example, index 0 is valid only
      /// after at least one AddRealPress.
      /// </summary>
      public Builder SetRealPress(int index, float value) {
        PrepareBuilder();
        result.realPress_[index] = value;
        return this;
      }

      /// <summary>
      /// Returns this, so a reading can be appended inside a chain such as
      /// builder.AddRealPress(0.8f).AddSetPress(1.0f).
      /// </summary>
      public Builder AddRealPress(float value) {
        PrepareBuilder();
        result.realPress_.Add(value);
        return this;
      }

      /// <summary>
      /// Bulk form of AddRealPress that appends each item of values in order. An empty sequence
      /// adds nothing and leaves RealPressCount unchanged.
      /// </summary>
      public Builder AddRangeRealPress(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.realPress_.Add(values);
        return this;
      }

      /// <summary>
      /// Removes every element and leaves RealPressCount at 0. The SetPress list is not touched.
      /// </summary>
      public Builder ClearRealPress() {
        PrepareBuilder();
        result.realPress_.Clear();
        return this;
      }

      /// <summary>
      /// Reports only the flag. After SetAutoStatus(UInt32Value.DefaultInstance) it is true even
      /// though the stored message is the default one, so presence and content are separate
      /// questions.
      /// </summary>
      public bool HasAutoStatus {
       get { return result.hasAutoStatus; }
      }

      /// <summary>
      /// Typed as a UInt32Value wrapper message rather than a bare uint. The field therefore has
      /// presence through hasAutoStatus on top of whatever number the wrapper carries.
      /// </summary>
      public global::google.protobuf.UInt32Value AutoStatus {
        get { return result.AutoStatus; }
        // Goes through SetAutoStatus, so assigning null throws just as the method call does, and
        // null is never stored this way.
        set { SetAutoStatus(value); }
      }

      /// <summary>
      /// Replaces any current value outright; MergeAutoStatus is the member that combines with it
      /// instead.
      /// </summary>
      public Builder SetAutoStatus(global::google.protobuf.UInt32Value value) {
        // The null check comes before PrepareBuilder. A null argument therefore aborts with
        // nothing prepared and no field or flag changed.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAutoStatus = true;
        // Stores the caller's message reference as given.
        result.autoStatus_ = value;
        return this;
      }

      /// <summary>
      /// Overload for callers that hold a builder. Only the builder argument is checked for null
      /// here.
      /// </summary>
      public Builder SetAutoStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAutoStatus = true;
        // Build is called once, at this point, and only the message it returns is stored.
        // builderForValue itself is not kept in the message.
        result.autoStatus_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combines value with the current AutoStatus instead of replacing it, but only when there is
      /// a real current value to combine with.
      /// </summary>
      public Builder MergeAutoStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Both tests decide the branch. Merging needs a present field whose value is not the
        // DefaultInstance; a missing field, or one holding the default, falls through to a plain
        // store.
        if (result.hasAutoStatus &&
            result.autoStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            // Copies the current wrapper into a new builder, merges value over it, and finishes
            // with BuildPartial, which skips the required-field check that Build applies. Under
            // protobuf merge rules a field that value has set overwrites the current one, so a
            // current 5 merged with a value carrying 7 ends as 7. Fields that value leaves unset
            // keep their current content.
            result.autoStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.autoStatus_).MergeFrom(value).BuildPartial();
        } else {
          // There is nothing worth merging into, so value is stored as is. On a fresh builder,
          // MergeAutoStatus therefore behaves like SetAutoStatus.
          result.autoStatus_ = value;
        }
        // Raised after either branch, so merging into an absent field makes it present.
        result.hasAutoStatus = true;
        return this;
      }

      /// <summary>
      /// Lowers the flag and sets the reference to null rather than to the DefaultInstance. A later
      /// MergeAutoStatus then takes the else branch and stores its argument directly.
      /// </summary>
      public Builder ClearAutoStatus() {
        PrepareBuilder();
        result.hasAutoStatus = false;
        result.autoStatus_ = null;
        return this;
      }

      /// <summary>
      /// Same presence scheme as HasAutoStatus, backed by its own hasFixShield flag; clearing one
      /// wrapper field leaves every other flag alone.
      /// </summary>
      public bool HasFixShield {
       get { return result.hasFixShield; }
      }

      /// <summary>
      /// Reads through result.FixShield. Check HasFixShield first whenever an absent field and a
      /// present one must be told apart.
      /// </summary>
      public global::google.protobuf.UInt32Value FixShield {
        get { return result.FixShield; }
        set { SetFixShield(value); }
      }

      /// <summary>
      /// Writes hasFixShield and fixShield_ together after the null check and preparation.
      /// builder.SetFixShield(w).ClearFixShield() ends with the flag false and fixShield_ null.
      /// </summary>
      public Builder SetFixShield(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixShield = true;
        result.fixShield_ = value;
        return this;
      }

      /// <summary>
      /// Checks builderForValue for null, not the message it builds, before preparing.
      /// </summary>
      public Builder SetFixShield(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixShield = true;
        result.fixShield_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merge order matters here. The existing fixShield_ is the base and value is applied on top,
      /// so for any field both carry, the argument wins.
      /// </summary>
      public Builder MergeFixShield(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // If SetFixShield(UInt32Value.DefaultInstance) ran earlier, the flag is true but the
        // second condition fails, and value simply replaces the default.
        if (result.hasFixShield &&
            result.fixShield_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            // The merged copy returned by BuildPartial becomes the new fixShield_, and the field
            // no longer refers to the previous message object.
            result.fixShield_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixShield_).MergeFrom(value).BuildPartial();
        } else {
          result.fixShield_ = value;
        }
        result.hasFixShield = true;
        return this;
      }

      /// <summary>
      /// Afterwards HasFixShield is false and fixShield_ is null, so the next set or merge starts
      /// from the never-set state.
      /// </summary>
      public Builder ClearFixShield() {
        PrepareBuilder();
        result.hasFixShield = false;
        result.fixShield_ = null;
        return this;
      }

      /// <summary>
      /// True from the first SetSmokeAlarm or MergeSmokeAlarm until ClearSmokeAlarm runs.
      /// </summary>
      public bool HasSmokeAlarm {
       get { return result.hasSmokeAlarm; }
      }

      public global::google.protobuf.UInt32Value SmokeAlarm {
        get { return result.SmokeAlarm; }
        set { SetSmokeAlarm(value); }
      }

      /// <summary>
      /// SetSmokeAlarm(a) followed by SetSmokeAlarm(b) leaves b stored. The second call does not
      /// merge; it overwrites.
      /// </summary>
      public Builder SetSmokeAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSmokeAlarm = true;
        result.smokeAlarm_ = value;
        return this;
      }

      /// <summary>
      /// Stores whatever Build returns at this moment. Passing the same builder in two calls stores
      /// each Build result in turn, and the later one replaces the earlier.
      /// </summary>
      public Builder SetSmokeAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSmokeAlarm = true;
        result.smokeAlarm_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// SetSmokeAlarm(a) followed by MergeSmokeAlarm(b), with a not the default, stores the
      /// message BuildPartial returns from a copy of a with b merged on top.
      /// </summary>
      public Builder MergeSmokeAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // hasSmokeAlarm is tested first, so when the field is absent the DefaultInstance
        // comparison is never evaluated.
        if (result.hasSmokeAlarm &&
            result.smokeAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.smokeAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.smokeAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.smokeAlarm_ = value;
        }
        result.hasSmokeAlarm = true;
        return this;
      }

      /// <summary>
      /// Returns the field to its never-set state, with the flag false and the reference null.
      /// </summary>
      public Builder ClearSmokeAlarm() {
        PrepareBuilder();
        result.hasSmokeAlarm = false;
        result.smokeAlarm_ = null;
        return this;
      }

      /// <summary>
      /// Flag-only check. It says nothing about the number inside fixStatus_.
      /// </summary>
      public bool HasFixStatus {
       get { return result.hasFixStatus; }
      }

      /// <summary>
      /// Returns the wrapper message; the number itself is read from the returned UInt32Value.
      /// </summary>
      public global::google.protobuf.UInt32Value FixStatus {
        get { return result.FixStatus; }
        set { SetFixStatus(value); }
      }

      /// <summary>
      /// Null is rejected through ThrowHelper before any change, the same guard every UInt32Value
      /// setter in this builder uses.
      /// </summary>
      public Builder SetFixStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixStatus = true;
        result.fixStatus_ = value;
        return this;
      }

      public Builder SetFixStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixStatus = true;
        result.fixStatus_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// In builder.MergeFixStatus(x).MergeFixStatus(y), the first call stores x because the field
      /// is absent. The second stores x with y merged over it, provided x is not the default
      /// instance.
      /// </summary>
      public Builder MergeFixStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixStatus &&
            result.fixStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.fixStatus_ = value;
        }
        result.hasFixStatus = true;
        return this;
      }

      /// <summary>
      /// Setting fixStatus_ to null keeps the merge test honest: after a clear the flag is false,
      /// so no stale message can be merged into.
      /// </summary>
      public Builder ClearFixStatus() {
        PrepareBuilder();
        result.hasFixStatus = false;
        result.fixStatus_ = null;
        return this;
      }

      public bool HasMaterial {
       get { return result.hasMaterial; }
      }

      /// <summary>
      /// The getter does not prepare the builder; only the setter path through SetMaterial does.
      /// </summary>
      public global::google.protobuf.UInt32Value Material {
        get { return result.Material; }
        set { SetMaterial(value); }
      }

      /// <summary>
      /// Overwrites material_ with value and discards any earlier merge result.
      /// </summary>
      public Builder SetMaterial(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMaterial = true;
        result.material_ = value;
        return this;
      }

      public Builder SetMaterial(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMaterial = true;
        result.material_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merging UInt32Value.DefaultInstance into a present, non-default material_ leaves its
      /// content as it was, because the default message sets no fields that could overwrite.
      /// </summary>
      public Builder MergeMaterial(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMaterial &&
            result.material_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            // CreateBuilder(result.material_) starts from the stored value, and the argument is
            // merged onto that copy, not the other way round.
            result.material_ = global::google.protobuf.UInt32Value.CreateBuilder(result.material_).MergeFrom(value).BuildPartial();
        } else {
          result.material_ = value;
        }
        result.hasMaterial = true;
        return this;
      }

      /// <summary>
      /// Clear does not prepare a new value. It only lowers hasMaterial and drops material_ to
      /// null.
      /// </summary>
      public Builder ClearMaterial() {
        PrepareBuilder();
        result.hasMaterial = false;
        result.material_ = null;
        return this;
      }

      /// <summary>
      /// Reports whether a FixTempRange value is present, independent of the number it wraps.
      /// </summary>
      public bool HasFixTempRange {
       get { return result.hasFixTempRange; }
      }

      public global::google.protobuf.UInt32Value FixTempRange {
        get { return result.FixTempRange; }
        set { SetFixTempRange(value); }
      }

      /// <summary>
      /// After builder.SetFixTempRange(v), HasFixTempRange is true and fixTempRange_ refers to v.
      /// </summary>
      public Builder SetFixTempRange(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixTempRange = true;
        result.fixTempRange_ = value;
        return this;
      }

      /// <summary>
      /// Convenience for a caller still holding a builder, which avoids a separate Build call at
      /// the call site.
      /// </summary>
      public Builder SetFixTempRange(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixTempRange = true;
        result.fixTempRange_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// When merged with the very message already stored, the content comes out the same, since
      /// every field it sets is set again to the same value.
      /// </summary>
      public Builder MergeFixTempRange(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixTempRange &&
            result.fixTempRange_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixTempRange_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixTempRange_).MergeFrom(value).BuildPartial();
        } else {
          result.fixTempRange_ = value;
        }
        result.hasFixTempRange = true;
        return this;
      }

      /// <summary>
      /// Lowers only the FixTempRange flag; the other fields of the message under construction keep
      /// their state.
      /// </summary>
      public Builder ClearFixTempRange() {
        PrepareBuilder();
        result.hasFixTempRange = false;
        result.fixTempRange_ = null;
        return this;
      }

      /// <summary>
      /// Flag reported straight from result.hasRequest.
      /// </summary>
      public bool HasRequest {
       get { return result.hasRequest; }
      }

      /// <summary>
      /// Property form of the Request accessors; assigning it is equivalent to calling SetRequest.
      /// </summary>
      public global::google.protobuf.UInt32Value Request {
        get { return result.Request; }
        set { SetRequest(value); }
      }

      /// <summary>
      /// Replaces request_; value must not be null.
      /// </summary>
      public Builder SetRequest(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRequest = true;
        result.request_ = value;
        return this;
      }

      public Builder SetRequest(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRequest = true;
        result.request_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// If ClearRequest ran earlier, request_ is null and hasRequest false, so this merge takes
      /// the direct-store branch and stores value unchanged.
      /// </summary>
      public Builder MergeRequest(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRequest &&
            result.request_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.request_ = global::google.protobuf.UInt32Value.CreateBuilder(result.request_).MergeFrom(value).BuildPartial();
        } else {
          result.request_ = value;
        }
        // The flag is set even when value is the default instance, so merging the default into an
        // absent field still makes HasRequest true.
        result.hasRequest = true;
        return this;
      }

      public Builder ClearRequest() {
        PrepareBuilder();
        result.hasRequest = false;
        result.request_ = null;
        return this;
      }

      /// <summary>
      /// The list holds uint elements, so this property is marked as outside the CLS.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> PressChangeList {
        // Live pressChange_ list of the prepared instance, so changes made through it show up in
        // PressChangeCount.
        get { return PrepareBuilder().pressChange_; }
      }

      /// <summary>
      /// Returns int, so unlike the uint members around it no CLSCompliant attribute is needed.
      /// </summary>
      public int PressChangeCount {
        get { return result.PressChangeCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetPressChange(int index) {
        return result.GetPressChange(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetPressChange(int index, uint value) {
        // Writes to an existing slot. For example, on [4, 7], SetPressChange(0, 9) gives [9, 7].
        PrepareBuilder();
        result.pressChange_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddPressChange(uint value) {
        // Appends one value; PressChangeCount grows by one.
        PrepareBuilder();
        result.pressChange_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangePressChange(scg::IEnumerable<uint> values) {
        // Appends all of values after the current elements, keeping their enumeration order.
        PrepareBuilder();
        result.pressChange_.Add(values);
        return this;
      }

      /// <summary>
      /// No uint appears in this signature, so this member carries no CLS attribute.
      /// </summary>
      public Builder ClearPressChange() {
        PrepareBuilder();
        result.pressChange_.Clear();
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> WorkFinishList {
        // Returns workFinish_ itself; edits made through it and through AddWorkFinish reach the
        // same list.
        get { return PrepareBuilder().workFinish_; }
      }

      /// <summary>
      /// Reads the element count without calling PrepareBuilder.
      /// </summary>
      public int WorkFinishCount {
        get { return result.WorkFinishCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetWorkFinish(int index) {
        // Element read by position through result.
        return result.GetWorkFinish(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetWorkFinish(int index, uint value) {
        // Replaces the element at index, which must already exist; the count stays the same.
        PrepareBuilder();
        result.workFinish_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddWorkFinish(uint value) {
        // Adds one element at the end; an earlier AddWorkFinish(1) followed by AddWorkFinish(2)
        // gives [1, 2].
        PrepareBuilder();
        result.workFinish_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeWorkFinish(scg::IEnumerable<uint> values) {
        // Bulk append. Elements already present stay ahead of the new ones.
        PrepareBuilder();
        result.workFinish_.Add(values);
        return this;
      }

      /// <summary>
      /// Leaves workFinish_ empty with WorkFinishCount at 0.
      /// </summary>
      public Builder ClearWorkFinish() {
        PrepareBuilder();
        result.workFinish_.Clear();
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> HeartList {
        // Live heart_ list reached through PrepareBuilder, so the builder is prepared even when
        // the caller only means to read through it.
        get { return PrepareBuilder().heart_; }
      }

      /// <summary>
      /// A count of 0 is the absent state, since heart has no has-flag.
      /// </summary>
      public int HeartCount {
        get { return result.HeartCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetHeart(int index) {
        return result.GetHeart(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetHeart(int index, uint value) {
        // Overwrites by index and leaves the length unchanged; use AddHeart to grow the list.
        PrepareBuilder();
        result.heart_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddHeart(uint value) {
        // Appends and returns this; builder.AddHeart(1).AddHeart(1) keeps both copies, since
        // duplicates are not filtered.
        PrepareBuilder();
        result.heart_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeHeart(scg::IEnumerable<uint> values) {
        // Appends every item in enumeration order; existing elements are not replaced.
        PrepareBuilder();
        result.heart_.Add(values);
        return this;
      }

      /// <summary>
      /// Clears heart_ only. The scalar and wrapper fields are unaffected.
      /// </summary>
      public Builder ClearHeart() {
        PrepareBuilder();
        result.heart_.Clear();
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> RunStatusList {
        // Live runStatus_ list of the prepared instance.
        get { return PrepareBuilder().runStatus_; }
      }

      public int RunStatusCount {
        get { return result.RunStatusCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetRunStatus(int index) {
        // Reads through result without preparation.
        return result.GetRunStatus(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetRunStatus(int index, uint value) {
        PrepareBuilder();
        // In-place replacement at an existing index.
        result.runStatus_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRunStatus(uint value) {
        PrepareBuilder();
        // Appends a single status value.
        result.runStatus_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeRunStatus(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        // For example, with [0] present, adding {1, 2} yields [0, 1, 2].
        result.runStatus_.Add(values);
        return this;
      }

      public Builder ClearRunStatus() {
        // Empties runStatus_ so RunStatusCount reads 0.
        PrepareBuilder();
        result.runStatus_.Clear();
        return this;
      }

      /// <summary>
      /// Backed by hasCaliTrigger; SetCaliTrigger and MergeCaliTrigger raise it and
      /// ClearCaliTrigger lowers it.
      /// </summary>
      public bool HasCaliTrigger {
       get { return result.hasCaliTrigger; }
      }

      public global::google.protobuf.UInt32Value CaliTrigger {
        get { return result.CaliTrigger; }
        set { SetCaliTrigger(value); }
      }

      /// <summary>
      /// Replaces caliTrigger_ outright after refusing null.
      /// </summary>
      public Builder SetCaliTrigger(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCaliTrigger = true;
        result.caliTrigger_ = value;
        return this;
      }

      /// <summary>
      /// The builder overload stores the built message, not the builder.
      /// </summary>
      public Builder SetCaliTrigger(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCaliTrigger = true;
        result.caliTrigger_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combines with caliTrigger_ only when it is present and not the default instance; otherwise
      /// value is stored as is.
      /// </summary>
      public Builder MergeCaliTrigger(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCaliTrigger &&
            result.caliTrigger_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.caliTrigger_ = global::google.protobuf.UInt32Value.CreateBuilder(result.caliTrigger_).MergeFrom(value).BuildPartial();
        } else {
          result.caliTrigger_ = value;
        }
        result.hasCaliTrigger = true;
        return this;
      }

      /// <summary>
      /// Resets caliTrigger_ to null and lowers its flag.
      /// </summary>
      public Builder ClearCaliTrigger() {
        PrepareBuilder();
        result.hasCaliTrigger = false;
        result.caliTrigger_ = null;
        return this;
      }

      /// <summary>
      /// Flag for caliFinish_ only.
      /// </summary>
      public bool HasCaliFinish {
       get { return result.hasCaliFinish; }
      }

      public global::google.protobuf.UInt32Value CaliFinish {
        get { return result.CaliFinish; }
        set { SetCaliFinish(value); }
      }

      /// <summary>
      /// After SetCaliFinish(v), a following MergeCaliFinish(w) builds a merged copy with w over v,
      /// unless v is the default instance.
      /// </summary>
      public Builder SetCaliFinish(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCaliFinish = true;
        result.caliFinish_ = value;
        return this;
      }

      public Builder SetCaliFinish(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCaliFinish = true;
        result.caliFinish_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// For fields both messages carry, the argument's value is the one kept after the merge.
      /// </summary>
      public Builder MergeCaliFinish(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCaliFinish &&
            result.caliFinish_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.caliFinish_ = global::google.protobuf.UInt32Value.CreateBuilder(result.caliFinish_).MergeFrom(value).BuildPartial();
        } else {
          result.caliFinish_ = value;
        }
        result.hasCaliFinish = true;
        return this;
      }

      /// <summary>
      /// Once cleared, a subsequent MergeCaliFinish behaves like SetCaliFinish.
      /// </summary>
      public Builder ClearCaliFinish() {
        PrepareBuilder();
        result.hasCaliFinish = false;
        result.caliFinish_ = null;
        return this;
      }

      /// <summary>
      /// Reports presence of pressErrStop_.
      /// </summary>
      public bool HasPressErrStop {
       get { return result.hasPressErrStop; }
      }

      public global::google.protobuf.UInt32Value PressErrStop {
        get { return result.PressErrStop; }
        set { SetPressErrStop(value); }
      }

      /// <summary>
      /// Null-checked store; the check precedes PrepareBuilder, so a failure leaves the builder as
      /// it was.
      /// </summary>
      public Builder SetPressErrStop(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPressErrStop = true;
        result.pressErrStop_ = value;
        return this;
      }

      public Builder SetPressErrStop(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPressErrStop = true;
        result.pressErrStop_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merge keeps fields that value leaves unset, taking them from the current pressErrStop_.
      /// </summary>
      public Builder MergePressErrStop(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPressErrStop &&
            result.pressErrStop_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.pressErrStop_ = global::google.protobuf.UInt32Value.CreateBuilder(result.pressErrStop_).MergeFrom(value).BuildPartial();
        } else {
          result.pressErrStop_ = value;
        }
        result.hasPressErrStop = true;
        return this;
      }

      /// <summary>
      /// Clears only this wrapper field.
      /// </summary>
      public Builder ClearPressErrStop() {
        PrepareBuilder();
        result.hasPressErrStop = false;
        result.pressErrStop_ = null;
        return this;
      }

      /// <summary>
      /// uint element type again, hence the CLS attribute.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> Move2List {
        // Returns move2_ itself; a caller holding it sees later AddMove2 calls reflected in it as
        // long as result still refers to the same list.
        get { return PrepareBuilder().move2_; }
      }

      public int Move2Count {
        get { return result.Move2Count; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetMove2(int index) {
        // Index must be below Move2Count.
        return result.GetMove2(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetMove2(int index, uint value) {
        PrepareBuilder();
        // Replaces one existing element.
        result.move2_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddMove2(uint value) {
        PrepareBuilder();
        // Appends and grows Move2Count by one.
        result.move2_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeMove2(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        // Appends the sequence in order after what is already stored.
        result.move2_.Add(values);
        return this;
      }

      public Builder ClearMove2() {
        // Empties move2_; there is no flag to reset.
        PrepareBuilder();
        result.move2_.Clear();
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> FanStatusList {
        // Live fanStatus_ list; writes through it skip the Add and Set methods but still land in
        // the message being built.
        get { return PrepareBuilder().fanStatus_; }
      }

      public int FanStatusCount {
        // Length of fanStatus_, read without preparation.
        get { return result.FanStatusCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetFanStatus(int index) {
        return result.GetFanStatus(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetFanStatus(int index, uint value) {
        PrepareBuilder();
        // For example, on [1, 1, 0], SetFanStatus(2, 1) gives [1, 1, 1].
        result.fanStatus_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddFanStatus(uint value) {
        PrepareBuilder();
        // Appends a single value at the end.
        result.fanStatus_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeFanStatus(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        // Bulk append keeping enumeration order.
        result.fanStatus_.Add(values);
        return this;
      }

      public Builder ClearFanStatus() {
        // Removes every element of fanStatus_.
        PrepareBuilder();
        result.fanStatus_.Clear();
        return this;
      }

      /// <summary>
      /// Presence of forecast_ through hasForecast.
      /// </summary>
      public bool HasForecast {
       get { return result.hasForecast; }
      }

      public global::google.protobuf.UInt32Value Forecast {
        get { return result.Forecast; }
        set { SetForecast(value); }
      }

      /// <summary>
      /// Replaces forecast_ and marks it present.
      /// </summary>
      public Builder SetForecast(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasForecast = true;
        result.forecast_ = value;
        return this;
      }

      public Builder SetForecast(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasForecast = true;
        result.forecast_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// On an absent field the argument is stored directly; on a present, non-default one a merged
      /// copy is built.
      /// </summary>
      public Builder MergeForecast(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasForecast &&
            result.forecast_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.forecast_ = global::google.protobuf.UInt32Value.CreateBuilder(result.forecast_).MergeFrom(value).BuildPartial();
        } else {
          result.forecast_ = value;
        }
        result.hasForecast = true;
        return this;
      }

      /// <summary>
      /// The flag goes down and the reference becomes null.
      /// </summary>
      public Builder ClearForecast() {
        PrepareBuilder();
        result.hasForecast = false;
        result.forecast_ = null;
        return this;
      }

      /// <summary>
      /// True once SpotCheckStart has been set or merged.
      /// </summary>
      public bool HasSpotCheckStart {
       get { return result.hasSpotCheckStart; }
      }

      public global::google.protobuf.UInt32Value SpotCheckStart {
        get { return result.SpotCheckStart; }
        set { SetSpotCheckStart(value); }
      }

      /// <summary>
      /// Writes happen only after the null check passes and PrepareBuilder has run.
      /// </summary>
      public Builder SetSpotCheckStart(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSpotCheckStart = true;
        result.spotCheckStart_ = value;
        return this;
      }

      public Builder SetSpotCheckStart(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSpotCheckStart = true;
        result.spotCheckStart_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// BuildPartial finishes the merged wrapper without checking required fields.
      /// </summary>
      public Builder MergeSpotCheckStart(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSpotCheckStart &&
            result.spotCheckStart_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.spotCheckStart_ = global::google.protobuf.UInt32Value.CreateBuilder(result.spotCheckStart_).MergeFrom(value).BuildPartial();
        } else {
          result.spotCheckStart_ = value;
        }
        result.hasSpotCheckStart = true;
        return this;
      }

      /// <summary>
      /// Clears spotCheckStart_ back to null.
      /// </summary>
      public Builder ClearSpotCheckStart() {
        PrepareBuilder();
        result.hasSpotCheckStart = false;
        result.spotCheckStart_ = null;
        return this;
      }

      /// <summary>
      /// Flag read straight from result.
      /// </summary>
      public bool HasSpotCheckResult {
       get { return result.hasSpotCheckResult; }
      }

      public global::google.protobuf.UInt32Value SpotCheckResult {
        get { return result.SpotCheckResult; }
        set { SetSpotCheckResult(value); }
      }

      /// <summary>
      /// Overwrites spotCheckResult_; an earlier merged value is lost.
      /// </summary>
      public Builder SetSpotCheckResult(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSpotCheckResult = true;
        result.spotCheckResult_ = value;
        return this;
      }

      public Builder SetSpotCheckResult(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSpotCheckResult = true;
        result.spotCheckResult_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// If SetSpotCheckResult(UInt32Value.DefaultInstance) came first, this merge replaces the
      /// default with value rather than merging.
      /// </summary>
      public Builder MergeSpotCheckResult(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSpotCheckResult &&
            result.spotCheckResult_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.spotCheckResult_ = global::google.protobuf.UInt32Value.CreateBuilder(result.spotCheckResult_).MergeFrom(value).BuildPartial();
        } else {
          result.spotCheckResult_ = value;
        }
        result.hasSpotCheckResult = true;
        return this;
      }

      /// <summary>
      /// Leaves HasSpotCheckResult false.
      /// </summary>
      public Builder ClearSpotCheckResult() {
        PrepareBuilder();
        result.hasSpotCheckResult = false;
        result.spotCheckResult_ = null;
        return this;
      }

      /// <summary>
      /// Presence of spotCheckDoing_.
      /// </summary>
      public bool HasSpotCheckDoing {
       get { return result.hasSpotCheckDoing; }
      }

      public global::google.protobuf.UInt32Value SpotCheckDoing {
        get { return result.SpotCheckDoing; }
        set { SetSpotCheckDoing(value); }
      }

      /// <summary>
      /// The stored reference is the caller's value.
      /// </summary>
      public Builder SetSpotCheckDoing(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSpotCheckDoing = true;
        result.spotCheckDoing_ = value;
        return this;
      }

      public Builder SetSpotCheckDoing(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSpotCheckDoing = true;
        result.spotCheckDoing_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merging into a present, non-default spotCheckDoing_ builds a new copy; otherwise value is
      /// stored as passed.
      /// </summary>
      public Builder MergeSpotCheckDoing(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSpotCheckDoing &&
            result.spotCheckDoing_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.spotCheckDoing_ = global::google.protobuf.UInt32Value.CreateBuilder(result.spotCheckDoing_).MergeFrom(value).BuildPartial();
        } else {
          result.spotCheckDoing_ = value;
        }
        result.hasSpotCheckDoing = true;
        return this;
      }

      /// <summary>
      /// Both the flag and the reference are reset.
      /// </summary>
      public Builder ClearSpotCheckDoing() {
        PrepareBuilder();
        result.hasSpotCheckDoing = false;
        result.spotCheckDoing_ = null;
        return this;
      }

      /// <summary>
      /// Reports hasTempHeartStop.
      /// </summary>
      public bool HasTempHeartStop {
       get { return result.hasTempHeartStop; }
      }

      public global::google.protobuf.UInt32Value TempHeartStop {
        get { return result.TempHeartStop; }
        set { SetTempHeartStop(value); }
      }

      /// <summary>
      /// Refuses null, then stores and marks present.
      /// </summary>
      public Builder SetTempHeartStop(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTempHeartStop = true;
        result.tempHeartStop_ = value;
        return this;
      }

      /// <summary>
      /// Calls Build on the supplied builder exactly once.
      /// </summary>
      public Builder SetTempHeartStop(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTempHeartStop = true;
        result.tempHeartStop_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// The flag ends true whichever branch runs.
      /// </summary>
      public Builder MergeTempHeartStop(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTempHeartStop &&
            result.tempHeartStop_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.tempHeartStop_ = global::google.protobuf.UInt32Value.CreateBuilder(result.tempHeartStop_).MergeFrom(value).BuildPartial();
        } else {
          result.tempHeartStop_ = value;
        }
        result.hasTempHeartStop = true;
        return this;
      }

      /// <summary>
      /// Returns TempHeartStop to the never-set state.
      /// </summary>
      public Builder ClearTempHeartStop() {
        PrepareBuilder();
        result.hasTempHeartStop = false;
        result.tempHeartStop_ = null;
        return this;
      }

      /// <summary>
      /// Flag for fixPolarity_.
      /// </summary>
      public bool HasFixPolarity {
       get { return result.hasFixPolarity; }
      }

      public global::google.protobuf.UInt32Value FixPolarity {
        get { return result.FixPolarity; }
        set { SetFixPolarity(value); }
      }

      /// <summary>
      /// Replacing store; no merging takes place.
      /// </summary>
      public Builder SetFixPolarity(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixPolarity = true;
        result.fixPolarity_ = value;
        return this;
      }

      public Builder SetFixPolarity(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixPolarity = true;
        result.fixPolarity_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combines with fixPolarity_ under protobuf merge rules when a non-default value is present.
      /// </summary>
      public Builder MergeFixPolarity(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixPolarity &&
            result.fixPolarity_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixPolarity_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixPolarity_).MergeFrom(value).BuildPartial();
        } else {
          result.fixPolarity_ = value;
        }
        result.hasFixPolarity = true;
        return this;
      }

      /// <summary>
      /// Resets fixPolarity_ and its flag.
      /// </summary>
      public Builder ClearFixPolarity() {
        PrepareBuilder();
        result.hasFixPolarity = false;
        result.fixPolarity_ = null;
        return this;
      }

      /// <summary>
      /// Presence of fixAbnormalAlarm_.
      /// </summary>
      public bool HasFixAbnormalAlarm {
       get { return result.hasFixAbnormalAlarm; }
      }

      public global::google.protobuf.UInt32Value FixAbnormalAlarm {
        get { return result.FixAbnormalAlarm; }
        set { SetFixAbnormalAlarm(value); }
      }

      /// <summary>
      /// Rejects null before touching the builder.
      /// </summary>
      public Builder SetFixAbnormalAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixAbnormalAlarm = true;
        result.fixAbnormalAlarm_ = value;
        return this;
      }

      public Builder SetFixAbnormalAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixAbnormalAlarm = true;
        result.fixAbnormalAlarm_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// The argument's set fields override the stored ones; unset ones keep the stored values.
      /// </summary>
      public Builder MergeFixAbnormalAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixAbnormalAlarm &&
            result.fixAbnormalAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixAbnormalAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixAbnormalAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.fixAbnormalAlarm_ = value;
        }
        result.hasFixAbnormalAlarm = true;
        return this;
      }

      /// <summary>
      /// Clears the FixAbnormalAlarm flag and reference.
      /// </summary>
      public Builder ClearFixAbnormalAlarm() {
        PrepareBuilder();
        result.hasFixAbnormalAlarm = false;
        result.fixAbnormalAlarm_ = null;
        return this;
      }

      /// <summary>
      /// Flag for particleSmokeAlarm_, independent of the other alarm fields.
      /// </summary>
      public bool HasParticleSmokeAlarm {
       get { return result.hasParticleSmokeAlarm; }
      }

      public global::google.protobuf.UInt32Value ParticleSmokeAlarm {
        get { return result.ParticleSmokeAlarm; }
        set { SetParticleSmokeAlarm(value); }
      }

      /// <summary>
      /// Setting this alarm does not affect SmokeAlarm or COSmokeAlarm; each has its own storage
      /// and flag.
      /// </summary>
      public Builder SetParticleSmokeAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasParticleSmokeAlarm = true;
        result.particleSmokeAlarm_ = value;
        return this;
      }

      public Builder SetParticleSmokeAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasParticleSmokeAlarm = true;
        result.particleSmokeAlarm_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// An absent or default current value means value is stored directly.
      /// </summary>
      public Builder MergeParticleSmokeAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasParticleSmokeAlarm &&
            result.particleSmokeAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.particleSmokeAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.particleSmokeAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.particleSmokeAlarm_ = value;
        }
        result.hasParticleSmokeAlarm = true;
        return this;
      }

      /// <summary>
      /// Resets only particleSmokeAlarm_.
      /// </summary>
      public Builder ClearParticleSmokeAlarm() {
        PrepareBuilder();
        result.hasParticleSmokeAlarm = false;
        result.particleSmokeAlarm_ = null;
        return this;
      }

      /// <summary>
      /// Presence of cOSmokeAlarm_.
      /// </summary>
      public bool HasCOSmokeAlarm {
       get { return result.hasCOSmokeAlarm; }
      }

      public global::google.protobuf.UInt32Value COSmokeAlarm {
        get { return result.COSmokeAlarm; }
        set { SetCOSmokeAlarm(value); }
      }

      /// <summary>
      /// Null-checked replacing store into cOSmokeAlarm_.
      /// </summary>
      public Builder SetCOSmokeAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCOSmokeAlarm = true;
        result.cOSmokeAlarm_ = value;
        return this;
      }

      public Builder SetCOSmokeAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCOSmokeAlarm = true;
        result.cOSmokeAlarm_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges into a copy of cOSmokeAlarm_ when it is present and not the default.
      /// </summary>
      public Builder MergeCOSmokeAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCOSmokeAlarm &&
            result.cOSmokeAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.cOSmokeAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.cOSmokeAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.cOSmokeAlarm_ = value;
        }
        result.hasCOSmokeAlarm = true;
        return this;
      }

      /// <summary>
      /// Clears cOSmokeAlarm_ to null and lowers its flag.
      /// </summary>
      public Builder ClearCOSmokeAlarm() {
        PrepareBuilder();
        result.hasCOSmokeAlarm = false;
        result.cOSmokeAlarm_ = null;
        return this;
      }

      /// <summary>
      /// Flag for allowFeed_.
      /// </summary>
      public bool HasAllowFeed {
       get { return result.hasAllowFeed; }
      }

      public global::google.protobuf.UInt32Value AllowFeed {
        get { return result.AllowFeed; }
        set { SetAllowFeed(value); }
      }

      /// <summary>
      /// Replaces allowFeed_; assigning the AllowFeed property takes the same path.
      /// </summary>
      public Builder SetAllowFeed(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAllowFeed = true;
        result.allowFeed_ = value;
        return this;
      }

      public Builder SetAllowFeed(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAllowFeed = true;
        result.allowFeed_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// On a fresh builder this stores value directly.
      /// </summary>
      public Builder MergeAllowFeed(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAllowFeed &&
            result.allowFeed_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.allowFeed_ = global::google.protobuf.UInt32Value.CreateBuilder(result.allowFeed_).MergeFrom(value).BuildPartial();
        } else {
          result.allowFeed_ = value;
        }
        result.hasAllowFeed = true;
        return this;
      }

      /// <summary>
      /// AllowFeed becomes absent again.
      /// </summary>
      public Builder ClearAllowFeed() {
        PrepareBuilder();
        result.hasAllowFeed = false;
        result.allowFeed_ = null;
        return this;
      }

      /// <summary>
      /// Presence of volCurCheck_.
      /// </summary>
      public bool HasVolCurCheck {
       get { return result.hasVolCurCheck; }
      }

      public global::google.protobuf.UInt32Value VolCurCheck {
        get { return result.VolCurCheck; }
        set { SetVolCurCheck(value); }
      }

      /// <summary>
      /// Refuses null and then stores.
      /// </summary>
      public Builder SetVolCurCheck(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolCurCheck = true;
        result.volCurCheck_ = value;
        return this;
      }

      public Builder SetVolCurCheck(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolCurCheck = true;
        result.volCurCheck_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// The merged result replaces volCurCheck_; the branch depends on presence and the
      /// default-instance test.
      /// </summary>
      public Builder MergeVolCurCheck(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolCurCheck &&
            result.volCurCheck_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.volCurCheck_ = global::google.protobuf.UInt32Value.CreateBuilder(result.volCurCheck_).MergeFrom(value).BuildPartial();
        } else {
          result.volCurCheck_ = value;
        }
        result.hasVolCurCheck = true;
        return this;
      }

      /// <summary>
      /// Resets volCurCheck_.
      /// </summary>
      public Builder ClearVolCurCheck() {
        PrepareBuilder();
        result.hasVolCurCheck = false;
        result.volCurCheck_ = null;
        return this;
      }

      /// <summary>
      /// Flag for fire1230_.
      /// </summary>
      public bool HasFire1230 {
       get { return result.hasFire1230; }
      }

      public global::google.protobuf.UInt32Value Fire1230 {
        get { return result.Fire1230; }
        set { SetFire1230(value); }
      }

      /// <summary>
      /// Replacing store into fire1230_.
      /// </summary>
      public Builder SetFire1230(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFire1230 = true;
        result.fire1230_ = value;
        return this;
      }

      public Builder SetFire1230(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFire1230 = true;
        result.fire1230_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// The merge follows the same two-branch rule as the other wrapper fields.
      /// </summary>
      public Builder MergeFire1230(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFire1230 &&
            result.fire1230_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fire1230_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fire1230_).MergeFrom(value).BuildPartial();
        } else {
          result.fire1230_ = value;
        }
        result.hasFire1230 = true;
        return this;
      }

      /// <summary>
      /// Clears fire1230_ and its flag.
      /// </summary>
      public Builder ClearFire1230() {
        PrepareBuilder();
        result.hasFire1230 = false;
        result.fire1230_ = null;
        return this;
      }

      /// <summary>
      /// Presence of fireSprayStart_.
      /// </summary>
      public bool HasFireSprayStart {
       get { return result.hasFireSprayStart; }
      }

      public global::google.protobuf.UInt32Value FireSprayStart {
        get { return result.FireSprayStart; }
        set { SetFireSprayStart(value); }
      }

      /// <summary>
      /// Overwrites fireSprayStart_ after the null check.
      /// </summary>
      public Builder SetFireSprayStart(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFireSprayStart = true;
        result.fireSprayStart_ = value;
        return this;
      }

      public Builder SetFireSprayStart(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFireSprayStart = true;
        result.fireSprayStart_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// A merge into a present, non-default value keeps the fields that value does not set.
      /// </summary>
      public Builder MergeFireSprayStart(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFireSprayStart &&
            result.fireSprayStart_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fireSprayStart_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fireSprayStart_).MergeFrom(value).BuildPartial();
        } else {
          result.fireSprayStart_ = value;
        }
        result.hasFireSprayStart = true;
        return this;
      }

      /// <summary>
      /// FireSprayStart returns to absent.
      /// </summary>
      public Builder ClearFireSprayStart() {
        PrepareBuilder();
        result.hasFireSprayStart = false;
        result.fireSprayStart_ = null;
        return this;
      }

      /// <summary>
      /// Live envTemp_ float list, separate from the SetPress and RealPress lists.
      /// </summary>
      public pbc::IPopsicleList<float> EnvTempList {
        get { return PrepareBuilder().envTemp_; }
      }

      /// <summary>
      /// A count of 0 means no temperatures are stored.
      /// </summary>
      public int EnvTempCount {
        get { return result.EnvTempCount; }
      }

      /// <summary>
      /// Reads element index through result.
      /// </summary>
      public float GetEnvTemp(int index) {
        return result.GetEnvTemp(index);
      }

      /// <summary>
      /// Replaces an existing element; for example, on [20.5, 21.0], SetEnvTemp(0, 19.5f) gives
      /// [19.5, 21.0].
      /// </summary>
      public Builder SetEnvTemp(int index, float value) {
        PrepareBuilder();
        result.envTemp_[index] = value;
        return this;
      }

      /// <summary>
      /// Appends one reading.
      /// </summary>
      public Builder AddEnvTemp(float value) {
        PrepareBuilder();
        result.envTemp_.Add(value);
        return this;
      }

      /// <summary>
      /// Appends the readings in enumeration order.
      /// </summary>
      public Builder AddRangeEnvTemp(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.envTemp_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties envTemp_.
      /// </summary>
      public Builder ClearEnvTemp() {
        PrepareBuilder();
        result.envTemp_.Clear();
        return this;
      }

      /// <summary>
      /// Flag for sysAirPressStatus_.
      /// </summary>
      public bool HasSysAirPressStatus {
       get { return result.hasSysAirPressStatus; }
      }

      public global::google.protobuf.UInt32Value SysAirPressStatus {
        get { return result.SysAirPressStatus; }
        set { SetSysAirPressStatus(value); }
      }

      /// <summary>
      /// Null-checked replacing store.
      /// </summary>
      public Builder SetSysAirPressStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSysAirPressStatus = true;
        result.sysAirPressStatus_ = value;
        return this;
      }

      public Builder SetSysAirPressStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSysAirPressStatus = true;
        result.sysAirPressStatus_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// The argument wins for fields both messages carry.
      /// </summary>
      public Builder MergeSysAirPressStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSysAirPressStatus &&
            result.sysAirPressStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.sysAirPressStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.sysAirPressStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.sysAirPressStatus_ = value;
        }
        result.hasSysAirPressStatus = true;
        return this;
      }

      /// <summary>
      /// Resets sysAirPressStatus_.
      /// </summary>
      public Builder ClearSysAirPressStatus() {
        PrepareBuilder();
        result.hasSysAirPressStatus = false;
        result.sysAirPressStatus_ = null;
        return this;
      }

      /// <summary>
      /// Presence of smokeExhaustFanStatus_.
      /// </summary>
      public bool HasSmokeExhaustFanStatus {
       get { return result.hasSmokeExhaustFanStatus; }
      }

      public global::google.protobuf.UInt32Value SmokeExhaustFanStatus {
        get { return result.SmokeExhaustFanStatus; }
        set { SetSmokeExhaustFanStatus(value); }
      }

      /// <summary>
      /// Stores value and marks it present.
      /// </summary>
      public Builder SetSmokeExhaustFanStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSmokeExhaustFanStatus = true;
        result.smokeExhaustFanStatus_ = value;
        return this;
      }

      public Builder SetSmokeExhaustFanStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSmokeExhaustFanStatus = true;
        result.smokeExhaustFanStatus_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// A direct store happens when the field is absent or holds the default instance.
      /// </summary>
      public Builder MergeSmokeExhaustFanStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSmokeExhaustFanStatus &&
            result.smokeExhaustFanStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.smokeExhaustFanStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.smokeExhaustFanStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.smokeExhaustFanStatus_ = value;
        }
        result.hasSmokeExhaustFanStatus = true;
        return this;
      }

      /// <summary>
      /// Clears smokeExhaustFanStatus_.
      /// </summary>
      public Builder ClearSmokeExhaustFanStatus() {
        PrepareBuilder();
        result.hasSmokeExhaustFanStatus = false;
        result.smokeExhaustFanStatus_ = null;
        return this;
      }

      /// <summary>
      /// Flag for lightActivatStatus_.
      /// </summary>
      public bool HasLightActivatStatus {
       get { return result.hasLightActivatStatus; }
      }

      public global::google.protobuf.UInt32Value LightActivatStatus {
        get { return result.LightActivatStatus; }
        set { SetLightActivatStatus(value); }
      }

      /// <summary>
      /// Replacing store after the null check.
      /// </summary>
      public Builder SetLightActivatStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLightActivatStatus = true;
        result.lightActivatStatus_ = value;
        return this;
      }

      public Builder SetLightActivatStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLightActivatStatus = true;
        result.lightActivatStatus_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Builds a merged copy over the current value when there is one worth merging into.
      /// </summary>
      public Builder MergeLightActivatStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLightActivatStatus &&
            result.lightActivatStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.lightActivatStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.lightActivatStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.lightActivatStatus_ = value;
        }
        result.hasLightActivatStatus = true;
        return this;
      }

      /// <summary>
      /// LightActivatStatus returns to absent.
      /// </summary>
      public Builder ClearLightActivatStatus() {
        PrepareBuilder();
        result.hasLightActivatStatus = false;
        result.lightActivatStatus_ = null;
        return this;
      }

      /// <summary>
      /// Presence of urgentPoweroff_.
      /// </summary>
      public bool HasUrgentPoweroff {
       get { return result.hasUrgentPoweroff; }
      }

      public global::google.protobuf.UInt32Value UrgentPoweroff {
        get { return result.UrgentPoweroff; }
        set { SetUrgentPoweroff(value); }
      }

      /// <summary>
      /// Null aborts before PrepareBuilder, leaving the builder unchanged.
      /// </summary>
      public Builder SetUrgentPoweroff(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUrgentPoweroff = true;
        result.urgentPoweroff_ = value;
        return this;
      }

      public Builder SetUrgentPoweroff(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasUrgentPoweroff = true;
        result.urgentPoweroff_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merging the default instance into an absent field still raises the flag.
      /// </summary>
      public Builder MergeUrgentPoweroff(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasUrgentPoweroff &&
            result.urgentPoweroff_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.urgentPoweroff_ = global::google.protobuf.UInt32Value.CreateBuilder(result.urgentPoweroff_).MergeFrom(value).BuildPartial();
        } else {
          result.urgentPoweroff_ = value;
        }
        result.hasUrgentPoweroff = true;
        return this;
      }

      /// <summary>
      /// Resets urgentPoweroff_ and its flag.
      /// </summary>
      public Builder ClearUrgentPoweroff() {
        PrepareBuilder();
        result.hasUrgentPoweroff = false;
        result.urgentPoweroff_ = null;
        return this;
      }

      /// <summary>
      /// Flag for needleBedStatus_.
      /// </summary>
      public bool HasNeedleBedStatus {
       get { return result.hasNeedleBedStatus; }
      }

      public global::google.protobuf.UInt32Value NeedleBedStatus {
        get { return result.NeedleBedStatus; }
        set { SetNeedleBedStatus(value); }
      }

      /// <summary>
      /// Overwrites needleBedStatus_.
      /// </summary>
      public Builder SetNeedleBedStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasNeedleBedStatus = true;
        result.needleBedStatus_ = value;
        return this;
      }

      public Builder SetNeedleBedStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasNeedleBedStatus = true;
        result.needleBedStatus_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule as the other wrappers: combine only with a present, non-default value.
      /// </summary>
      public Builder MergeNeedleBedStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasNeedleBedStatus &&
            result.needleBedStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.needleBedStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.needleBedStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.needleBedStatus_ = value;
        }
        result.hasNeedleBedStatus = true;
        return this;
      }

      /// <summary>
      /// Clears needleBedStatus_.
      /// </summary>
      public Builder ClearNeedleBedStatus() {
        PrepareBuilder();
        result.hasNeedleBedStatus = false;
        result.needleBedStatus_ = null;
        return this;
      }

      /// <summary>
      /// uint list, so it is marked as outside the CLS.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> NeedleBedEventList {
        // Live needleBedEvent_ list of the prepared instance.
        get { return PrepareBuilder().needleBedEvent_; }
      }

      /// <summary>
      /// Event count; 0 means no events are recorded.
      /// </summary>
      public int NeedleBedEventCount {
        get { return result.NeedleBedEventCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetNeedleBedEvent(int index) {
        // Reads by index, which must be within the count.
        return result.GetNeedleBedEvent(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetNeedleBedEvent(int index, uint value) {
        PrepareBuilder();
        // Overwrites an existing event without changing the count.
        result.needleBedEvent_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddNeedleBedEvent(uint value) {
        PrepareBuilder();
        // Appends an event; order of calls is kept.
        result.needleBedEvent_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeNeedleBedEvent(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        // Appends every event in values after the current ones.
        result.needleBedEvent_.Add(values);
        return this;
      }

      /// <summary>
      /// Removes all events.
      /// </summary>
      public Builder ClearNeedleBedEvent() {
        PrepareBuilder();
        result.needleBedEvent_.Clear();
        return this;
      }

      /// <summary>
      /// Presence of trayStatus_.
      /// </summary>
      public bool HasTrayStatus {
       get { return result.hasTrayStatus; }
      }

      public global::google.protobuf.UInt32Value TrayStatus {
        get { return result.TrayStatus; }
        set { SetTrayStatus(value); }
      }

      /// <summary>
      /// Replacing store into trayStatus_.
      /// </summary>
      public Builder SetTrayStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTrayStatus = true;
        result.trayStatus_ = value;
        return this;
      }

      public Builder SetTrayStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTrayStatus = true;
        result.trayStatus_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges or stores directly, then marks TrayStatus present.
      /// </summary>
      public Builder MergeTrayStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTrayStatus &&
            result.trayStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.trayStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.trayStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.trayStatus_ = value;
        }
        result.hasTrayStatus = true;
        return this;
      }

      /// <summary>
      /// Clears trayStatus_.
      /// </summary>
      public Builder ClearTrayStatus() {
        PrepareBuilder();
        result.hasTrayStatus = false;
        result.trayStatus_ = null;
        return this;
      }

      /// <summary>
      /// Flag for fireSpary_.
      /// </summary>
      public bool HasFireSpary {
       get { return result.hasFireSpary; }
      }

      public global::google.protobuf.UInt32Value FireSpary {
        get { return result.FireSpary; }
        set { SetFireSpary(value); }
      }

      /// <summary>
      /// Null-checked store into fireSpary_.
      /// </summary>
      public Builder SetFireSpary(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFireSpary = true;
        result.fireSpary_ = value;
        return this;
      }

      public Builder SetFireSpary(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFireSpary = true;
        result.fireSpary_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merging into a present, non-default fireSpary_ builds a new copy with value applied on
      /// top.
      /// </summary>
      public Builder MergeFireSpary(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFireSpary &&
            result.fireSpary_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fireSpary_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fireSpary_).MergeFrom(value).BuildPartial();
        } else {
          result.fireSpary_ = value;
        }
        result.hasFireSpary = true;
        return this;
      }

      /// <summary>
      /// Resets fireSpary_.
      /// </summary>
      public Builder ClearFireSpary() {
        PrepareBuilder();
        result.hasFireSpary = false;
        result.fireSpary_ = null;
        return this;
      }

      /// <summary>
      /// Presence of fireSparyFault_, kept apart from fireSpary_.
      /// </summary>
      public bool HasFireSparyFault {
       get { return result.hasFireSparyFault; }
      }

      public global::google.protobuf.UInt32Value FireSparyFault {
        get { return result.FireSparyFault; }
        set { SetFireSparyFault(value); }
      }

      /// <summary>
      /// Replaces fireSparyFault_.
      /// </summary>
      public Builder SetFireSparyFault(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFireSparyFault = true;
        result.fireSparyFault_ = value;
        return this;
      }

      public Builder SetFireSparyFault(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFireSparyFault = true;
        result.fireSparyFault_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Two-branch merge, as for the other wrapper fields.
      /// </summary>
      public Builder MergeFireSparyFault(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFireSparyFault &&
            result.fireSparyFault_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fireSparyFault_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fireSparyFault_).MergeFrom(value).BuildPartial();
        } else {
          result.fireSparyFault_ = value;
        }
        result.hasFireSparyFault = true;
        return this;
      }

      /// <summary>
      /// FireSparyFault returns to absent.
      /// </summary>
      public Builder ClearFireSparyFault() {
        PrepareBuilder();
        result.hasFireSparyFault = false;
        result.fireSparyFault_ = null;
        return this;
      }

      /// <summary>
      /// Flag for comStatus_.
      /// </summary>
      public bool HasComStatus {
       get { return result.hasComStatus; }
      }

      public global::google.protobuf.UInt32Value ComStatus {
        get { return result.ComStatus; }
        set { SetComStatus(value); }
      }

      /// <summary>
      /// Stores value after refusing null.
      /// </summary>
      public Builder SetComStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasComStatus = true;
        result.comStatus_ = value;
        return this;
      }

      public Builder SetComStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasComStatus = true;
        result.comStatus_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// If comStatus_ was cleared earlier, value is stored directly.
      /// </summary>
      public Builder MergeComStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasComStatus &&
            result.comStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.comStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.comStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.comStatus_ = value;
        }
        result.hasComStatus = true;
        return this;
      }

      /// <summary>
      /// Clears comStatus_ and its flag.
      /// </summary>
      public Builder ClearComStatus() {
        PrepareBuilder();
        result.hasComStatus = false;
        result.comStatus_ = null;
        return this;
      }

      /// <summary>
      /// Presence of needleBedClose_.
      /// </summary>
      public bool HasNeedleBedClose {
       get { return result.hasNeedleBedClose; }
      }

      public global::google.protobuf.UInt32Value NeedleBedClose {
        get { return result.NeedleBedClose; }
        set { SetNeedleBedClose(value); }
      }

      /// <summary>
      /// Replacing store into needleBedClose_.
      /// </summary>
      public Builder SetNeedleBedClose(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasNeedleBedClose = true;
        result.needleBedClose_ = value;
        return this;
      }

      public Builder SetNeedleBedClose(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasNeedleBedClose = true;
        result.needleBedClose_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combines with the current value only when it is present and not the default.
      /// </summary>
      public Builder MergeNeedleBedClose(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasNeedleBedClose &&
            result.needleBedClose_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.needleBedClose_ = global::google.protobuf.UInt32Value.CreateBuilder(result.needleBedClose_).MergeFrom(value).BuildPartial();
        } else {
          result.needleBedClose_ = value;
        }
        result.hasNeedleBedClose = true;
        return this;
      }

      /// <summary>
      /// Resets needleBedClose_.
      /// </summary>
      public Builder ClearNeedleBedClose() {
        PrepareBuilder();
        result.hasNeedleBedClose = false;
        result.needleBedClose_ = null;
        return this;
      }

      /// <summary>
      /// Flag for fireLevel_.
      /// </summary>
      public bool HasFireLevel {
       get { return result.hasFireLevel; }
      }

      public global::google.protobuf.UInt32Value FireLevel {
        get { return result.FireLevel; }
        set { SetFireLevel(value); }
      }

      /// <summary>
      /// Overwrites fireLevel_.
      /// </summary>
      public Builder SetFireLevel(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFireLevel = true;
        result.fireLevel_ = value;
        return this;
      }

      public Builder SetFireLevel(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFireLevel = true;
        result.fireLevel_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// The merged copy replaces fireLevel_ when a real current value exists.
      /// </summary>
      public Builder MergeFireLevel(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFireLevel &&
            result.fireLevel_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fireLevel_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fireLevel_).MergeFrom(value).BuildPartial();
        } else {
          result.fireLevel_ = value;
        }
        result.hasFireLevel = true;
        return this;
      }

      /// <summary>
      /// Clears fireLevel_.
      /// </summary>
      public Builder ClearFireLevel() {
        PrepareBuilder();
        result.hasFireLevel = false;
        result.fireLevel_ = null;
        return this;
      }

      /// <summary>
      /// Presence of volSuddenly_.
      /// </summary>
      public bool HasVolSuddenly {
       get { return result.hasVolSuddenly; }
      }

      public global::google.protobuf.UInt32Value VolSuddenly {
        get { return result.VolSuddenly; }
        set { SetVolSuddenly(value); }
      }

      /// <summary>
      /// Null-checked replacing store.
      /// </summary>
      public Builder SetVolSuddenly(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolSuddenly = true;
        result.volSuddenly_ = value;
        return this;
      }

      public Builder SetVolSuddenly(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolSuddenly = true;
        result.volSuddenly_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// On an absent field this behaves like SetVolSuddenly.
      /// </summary>
      public Builder MergeVolSuddenly(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolSuddenly &&
            result.volSuddenly_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.volSuddenly_ = global::google.protobuf.UInt32Value.CreateBuilder(result.volSuddenly_).MergeFrom(value).BuildPartial();
        } else {
          result.volSuddenly_ = value;
        }
        result.hasVolSuddenly = true;
        return this;
      }

      /// <summary>
      /// Resets volSuddenly_ and its flag.
      /// </summary>
      public Builder ClearVolSuddenly() {
        PrepareBuilder();
        result.hasVolSuddenly = false;
        result.volSuddenly_ = null;
        return this;
      }

      /// <summary>
      /// Flag for singleCellTempAlarm_, independent of multiCellTempAlarm_.
      /// </summary>
      public bool HasSingleCellTempAlarm {
       get { return result.hasSingleCellTempAlarm; }
      }

      public global::google.protobuf.UInt32Value SingleCellTempAlarm {
        get { return result.SingleCellTempAlarm; }
        set { SetSingleCellTempAlarm(value); }
      }

      /// <summary>
      /// Replaces singleCellTempAlarm_.
      /// </summary>
      public Builder SetSingleCellTempAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSingleCellTempAlarm = true;
        result.singleCellTempAlarm_ = value;
        return this;
      }

      public Builder SetSingleCellTempAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSingleCellTempAlarm = true;
        result.singleCellTempAlarm_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merge keeps the current fields that value leaves unset.
      /// </summary>
      public Builder MergeSingleCellTempAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSingleCellTempAlarm &&
            result.singleCellTempAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.singleCellTempAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.singleCellTempAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.singleCellTempAlarm_ = value;
        }
        result.hasSingleCellTempAlarm = true;
        return this;
      }

      /// <summary>
      /// SingleCellTempAlarm returns to absent.
      /// </summary>
      public Builder ClearSingleCellTempAlarm() {
        PrepareBuilder();
        result.hasSingleCellTempAlarm = false;
        result.singleCellTempAlarm_ = null;
        return this;
      }

      /// <summary>
      /// Presence of multiCellTempAlarm_.
      /// </summary>
      public bool HasMultiCellTempAlarm {
       get { return result.hasMultiCellTempAlarm; }
      }

      /// <summary>
      /// Property pair; the setter goes through SetMultiCellTempAlarm and so throws on null.
      /// </summary>
      public global::google.protobuf.UInt32Value MultiCellTempAlarm {
        get { return result.MultiCellTempAlarm; }
        set { SetMultiCellTempAlarm(value); }
      }

      /// <summary>
      /// Stores value and marks MultiCellTempAlarm present.
      /// </summary>
      public Builder SetMultiCellTempAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMultiCellTempAlarm = true;
        result.multiCellTempAlarm_ = value;
        return this;
      }

      /// <summary>
      /// Stores the result of builderForValue.Build().
      /// </summary>
      public Builder SetMultiCellTempAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMultiCellTempAlarm = true;
        result.multiCellTempAlarm_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges into a copy of a present, non-default multiCellTempAlarm_; otherwise value is
      /// stored directly, and the flag ends true either way.
      /// </summary>
      public Builder MergeMultiCellTempAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMultiCellTempAlarm &&
            result.multiCellTempAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.multiCellTempAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.multiCellTempAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.multiCellTempAlarm_ = value;
        }
        result.hasMultiCellTempAlarm = true;
        return this;
      }
    }
  }

}

#endregion Designer generated code
