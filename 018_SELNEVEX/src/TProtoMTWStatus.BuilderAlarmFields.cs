/*
 * Fluent builder methods that fill in or remove optional UInt32Value fields and two repeated float
 * lists on the status message held in result. Each optional field is a pair of a has-flag and a
 * backing reference, and every mutator writes both together. Set stores a value and raises the
 * flag, Merge combines the incoming value with the one already held, and Clear lowers the flag and
 * drops the reference. Each mutator calls PrepareBuilder before it writes to result and returns
 * the builder, so calls can be chained. Warnings 1591 (missing XML comments) and 0612 (use of
 * obsolete members) are silenced for the whole file.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {
  #region Messages

  public sealed partial class TProtoMTWStatus : pb::GeneratedMessage<TProtoMTWStatus, TProtoMTWStatus.Builder>, ProtoInterface {

    public sealed partial class Builder : pb::GeneratedBuilder<TProtoMTWStatus, Builder> {
      /// <summary>
      /// Lowers the presence flag and nulls the reference together, so HasMultiCellTempAlarm reads
      /// false afterwards and a later merge takes its plain-store branch.
      /// </summary>
      public Builder ClearMultiCellTempAlarm()
      {
          // Every mutator calls PrepareBuilder before touching result, so the write lands on a
          // message this builder is allowed to change.
          PrepareBuilder();
          result.hasMultiCellTempAlarm = false;
          result.multiCellTempAlarm_ = null;
          return this;
      }

      /// <summary>
      /// Only the flag is read here, not the value, so a field set to a wrapper holding zero still
      /// reports true.
      /// </summary>
      public bool HasSingleCellEarlyTempAlarm {
          get { return result.hasSingleCellEarlyTempAlarm; }
      }
      /// <summary>
      /// The setter forwards to SetSingleCellEarlyTempAlarm, so assigning null through the property
      /// throws exactly as the method does.
      /// </summary>
      public global::google.protobuf.UInt32Value SingleCellEarlyTempAlarm {
          get { return result.SingleCellEarlyTempAlarm; }
          set { SetSingleCellEarlyTempAlarm(value); }
      }
      public Builder SetSingleCellEarlyTempAlarm(global::google.protobuf.UInt32Value value) {
        // The null check runs before PrepareBuilder, so a rejected argument leaves the builder and
        // its flags unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSingleCellEarlyTempAlarm = true;
        result.singleCellEarlyTempAlarm_ = value;
        return this;
      }
      /// <summary>
      /// Only the message returned by builderForValue.Build() at this call is stored; the builder
      /// object itself is not kept.
      /// </summary>
      public Builder SetSingleCellEarlyTempAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSingleCellEarlyTempAlarm = true;
        result.singleCellEarlyTempAlarm_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Either combines the incoming wrapper into the one already held or simply stores it. For
      /// example, with the flag false the else branch stores value as is. After
      /// SetSingleCellEarlyTempAlarm(a), a call with b instead goes through
      /// CreateBuilder(a).MergeFrom(b).
      /// </summary>
      public Builder MergeSingleCellEarlyTempAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Both tests must hold before a merge. An absent field, or one holding the shared default
        // instance, just takes the incoming object, because merging into the default would give
        // the incoming fields anyway.
        if (result.hasSingleCellEarlyTempAlarm &&
            result.singleCellEarlyTempAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            // BuildPartial finishes the merged message without the initialization check that Build
            // performs.
            result.singleCellEarlyTempAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.singleCellEarlyTempAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.singleCellEarlyTempAlarm_ = value;
        }
        // Raised after both branches, so a merge into an absent field leaves Has true just as a
        // Set would.
        result.hasSingleCellEarlyTempAlarm = true;
        return this;
      }
      public Builder ClearSingleCellEarlyTempAlarm() {
        PrepareBuilder();
        result.hasSingleCellEarlyTempAlarm = false;
        result.singleCellEarlyTempAlarm_ = null;
        return this;
      }

      public bool HasFixAbnorStop {
          get { return result.hasFixAbnorStop; }
      }
      /// <summary>
      /// Reads the message's own property rather than fixAbnorStop_, so what comes back after a
      /// Clear is whatever that property returns for a null field.
      /// </summary>
      public global::google.protobuf.UInt32Value FixAbnorStop {
          get { return result.FixAbnorStop; }
          set { SetFixAbnorStop(value); }
      }
      public Builder SetFixAbnorStop(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixAbnorStop = true;
        result.fixAbnorStop_ = value;
        return this;
      }
      public Builder SetFixAbnorStop(global::google.protobuf.UInt32Value.Builder builderForValue) {
        // The check is on the builder argument. The message it builds is then stored as is, with
        // no second null check.
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixAbnorStop = true;
        result.fixAbnorStop_ = builderForValue.Build();
        return this;
      }
      public Builder MergeFixAbnorStop(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // The same two-part test as the other merges: a merge into a cleared or never-set
        // FixAbnorStop stores value directly.
        if (result.hasFixAbnorStop &&
            result.fixAbnorStop_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixAbnorStop_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixAbnorStop_).MergeFrom(value).BuildPartial();
        } else {
          result.fixAbnorStop_ = value;
        }
        result.hasFixAbnorStop = true;
        return this;
      }
      public Builder ClearFixAbnorStop() {
        PrepareBuilder();
        result.hasFixAbnorStop = false;
        // Nulling the reference here matches the lowered flag, so the pair never reports presence
        // without a value.
        result.fixAbnorStop_ = null;
        return this;
      }

      /// <summary>
      /// Move1 follows the same flag-and-reference pairing. Set, Merge and Clear each write both
      /// halves in one call, so HasMove1 and move1_ cannot drift apart through these methods.
      /// </summary>
      public bool HasMove1 {
          get { return result.hasMove1; }
      }
      public global::google.protobuf.UInt32Value Move1 {
          get { return result.Move1; }
          set { SetMove1(value); }
      }
      public Builder SetMove1(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMove1 = true;
        result.move1_ = value;
        return this;
      }
      public Builder SetMove1(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMove1 = true;
        result.move1_ = builderForValue.Build();
        return this;
      }
      public Builder MergeMove1(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // For example, SetMove1(UInt32Value.DefaultInstance) followed by MergeMove1(v) fails the
        // second test, so v replaces the default rather than being merged into it.
        if (result.hasMove1 &&
            result.move1_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.move1_ = global::google.protobuf.UInt32Value.CreateBuilder(result.move1_).MergeFrom(value).BuildPartial();
        } else {
          result.move1_ = value;
        }
        result.hasMove1 = true;
        return this;
      }
      /// <summary>
      /// Chaining shows the order rule: SetMove1(a).ClearMove1() ends with HasMove1 false, while
      /// ClearMove1().SetMove1(a) ends with a stored and the flag true.
      /// </summary>
      public Builder ClearMove1() {
        PrepareBuilder();
        result.hasMove1 = false;
        result.move1_ = null;
        return this;
      }

      /// <summary>
      /// TurnCap uses the same pattern. The flag alone decides presence, whatever number the
      /// wrapper holds.
      /// </summary>
      public bool HasTurnCap {
          get { return result.hasTurnCap; }
      }
      public global::google.protobuf.UInt32Value TurnCap {
          get { return result.TurnCap; }
          set { SetTurnCap(value); }
      }
      public Builder SetTurnCap(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTurnCap = true;
        result.turnCap_ = value;
        return this;
      }
      public Builder SetTurnCap(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTurnCap = true;
        result.turnCap_ = builderForValue.Build();
        return this;
      }
      public Builder MergeTurnCap(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTurnCap &&
            result.turnCap_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            // The existing wrapper is copied into a fresh builder and the result is written back
            // as a new object, so the old turnCap_ reference is replaced, not edited.
            result.turnCap_ = global::google.protobuf.UInt32Value.CreateBuilder(result.turnCap_).MergeFrom(value).BuildPartial();
        } else {
          result.turnCap_ = value;
        }
        result.hasTurnCap = true;
        return this;
      }
      public Builder ClearTurnCap() {
        PrepareBuilder();
        result.hasTurnCap = false;
        result.turnCap_ = null;
        return this;
      }

      public bool HasGlobalVolUp {
          get { return result.hasGlobalVolUp; }
      }
      /// <summary>
      /// The property get/set pair lets object-initializer style assignment go through
      /// SetGlobalVolUp and its null check.
      /// </summary>
      public global::google.protobuf.UInt32Value GlobalVolUp {
          get { return result.GlobalVolUp; }
          set { SetGlobalVolUp(value); }
      }
      public Builder SetGlobalVolUp(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGlobalVolUp = true;
        result.globalVolUp_ = value;
        return this;
      }
      public Builder SetGlobalVolUp(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasGlobalVolUp = true;
        result.globalVolUp_ = builderForValue.Build();
        return this;
      }
      public Builder MergeGlobalVolUp(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasGlobalVolUp &&
            result.globalVolUp_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            // The merged result from BuildPartial becomes the new globalVolUp_. The incoming value
            // object is read but not stored on this branch.
            result.globalVolUp_ = global::google.protobuf.UInt32Value.CreateBuilder(result.globalVolUp_).MergeFrom(value).BuildPartial();
        } else {
          result.globalVolUp_ = value;
        }
        result.hasGlobalVolUp = true;
        return this;
      }
      public Builder ClearGlobalVolUp() {
        PrepareBuilder();
        result.hasGlobalVolUp = false;
        result.globalVolUp_ = null;
        return this;
      }

      /// <summary>
      /// AccessDoor presence is tracked independently of every other field, so clearing it does not
      /// touch any other flag.
      /// </summary>
      public bool HasAccessDoor {
          get { return result.hasAccessDoor; }
      }
      public global::google.protobuf.UInt32Value AccessDoor {
          get { return result.AccessDoor; }
          set { SetAccessDoor(value); }
      }
      public Builder SetAccessDoor(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAccessDoor = true;
        result.accessDoor_ = value;
        return this;
      }
      public Builder SetAccessDoor(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAccessDoor = true;
        // Build() on builderForValue runs after PrepareBuilder, so an exception from Build leaves
        // the builder prepared but the field unchanged.
        result.accessDoor_ = builderForValue.Build();
        return this;
      }
      public Builder MergeAccessDoor(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAccessDoor &&
            result.accessDoor_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.accessDoor_ = global::google.protobuf.UInt32Value.CreateBuilder(result.accessDoor_).MergeFrom(value).BuildPartial();
        } else {
          result.accessDoor_ = value;
        }
        result.hasAccessDoor = true;
        return this;
      }
      public Builder ClearAccessDoor() {
        PrepareBuilder();
        result.hasAccessDoor = false;
        result.accessDoor_ = null;
        return this;
      }

      /// <summary>
      /// Same optional-wrapper pattern for TempChangeOK.
      /// </summary>
      public bool HasTempChangeOK {
          get { return result.hasTempChangeOK; }
      }
      public global::google.protobuf.UInt32Value TempChangeOK {
          get { return result.TempChangeOK; }
          set { SetTempChangeOK(value); }
      }
      public Builder SetTempChangeOK(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTempChangeOK = true;
        result.tempChangeOK_ = value;
        return this;
      }
      public Builder SetTempChangeOK(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTempChangeOK = true;
        result.tempChangeOK_ = builderForValue.Build();
        return this;
      }
      public Builder MergeTempChangeOK(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // With the flag false, whatever tempChangeOK_ holds is ignored and value is stored
        // directly.
        if (result.hasTempChangeOK &&
            result.tempChangeOK_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.tempChangeOK_ = global::google.protobuf.UInt32Value.CreateBuilder(result.tempChangeOK_).MergeFrom(value).BuildPartial();
        } else {
          result.tempChangeOK_ = value;
        }
        result.hasTempChangeOK = true;
        return this;
      }
      public Builder ClearTempChangeOK() {
        PrepareBuilder();
        result.hasTempChangeOK = false;
        result.tempChangeOK_ = null;
        return this;
      }

      public bool HasPressChangeOK {
          get { return result.hasPressChangeOK; }
      }
      /// <summary>
      /// Reads go straight to result without PrepareBuilder, since a read needs no writable state.
      /// </summary>
      public global::google.protobuf.UInt32Value PressChangeOK {
          get { return result.PressChangeOK; }
          set { SetPressChangeOK(value); }
      }
      public Builder SetPressChangeOK(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPressChangeOK = true;
        result.pressChangeOK_ = value;
        return this;
      }
      public Builder SetPressChangeOK(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPressChangeOK = true;
        result.pressChangeOK_ = builderForValue.Build();
        return this;
      }
      public Builder MergePressChangeOK(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPressChangeOK &&
            result.pressChangeOK_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            // Merge branch for PressChangeOK, where a present, non-default value already exists.
            result.pressChangeOK_ = global::google.protobuf.UInt32Value.CreateBuilder(result.pressChangeOK_).MergeFrom(value).BuildPartial();
        } else {
          result.pressChangeOK_ = value;
        }
        result.hasPressChangeOK = true;
        return this;
      }
      public Builder ClearPressChangeOK() {
        PrepareBuilder();
        result.hasPressChangeOK = false;
        result.pressChangeOK_ = null;
        return this;
      }

      /// <summary>
      /// PushPollInPlace and PushPollReset below are separate fields with their own flags. Setting
      /// one does not change the other.
      /// </summary>
      public bool HasPushPollInPlace {
          get { return result.hasPushPollInPlace; }
      }
      public global::google.protobuf.UInt32Value PushPollInPlace {
          get { return result.PushPollInPlace; }
          set { SetPushPollInPlace(value); }
      }
      public Builder SetPushPollInPlace(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPushPollInPlace = true;
        result.pushPollInPlace_ = value;
        return this;
      }
      public Builder SetPushPollInPlace(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPushPollInPlace = true;
        result.pushPollInPlace_ = builderForValue.Build();
        return this;
      }
      public Builder MergePushPollInPlace(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPushPollInPlace &&
            result.pushPollInPlace_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.pushPollInPlace_ = global::google.protobuf.UInt32Value.CreateBuilder(result.pushPollInPlace_).MergeFrom(value).BuildPartial();
        } else {
          // Stores the caller's object itself.
          result.pushPollInPlace_ = value;
        }
        result.hasPushPollInPlace = true;
        return this;
      }
      public Builder ClearPushPollInPlace() {
        PrepareBuilder();
        result.hasPushPollInPlace = false;
        result.pushPollInPlace_ = null;
        return this;
      }

      /// <summary>
      /// Same has-flag pairing as the fields above.
      /// </summary>
      public bool HasPushPollReset {
          get { return result.hasPushPollReset; }
      }
      public global::google.protobuf.UInt32Value PushPollReset {
          get { return result.PushPollReset; }
          set { SetPushPollReset(value); }
      }
      public Builder SetPushPollReset(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPushPollReset = true;
        result.pushPollReset_ = value;
        return this;
      }
      public Builder SetPushPollReset(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPushPollReset = true;
        result.pushPollReset_ = builderForValue.Build();
        return this;
      }
      public Builder MergePushPollReset(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPushPollReset &&
            result.pushPollReset_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.pushPollReset_ = global::google.protobuf.UInt32Value.CreateBuilder(result.pushPollReset_).MergeFrom(value).BuildPartial();
        } else {
          result.pushPollReset_ = value;
        }
        // The flag is raised only after the reference has been assigned in one of the two
        // branches.
        result.hasPushPollReset = true;
        return this;
      }
      public Builder ClearPushPollReset() {
        PrepareBuilder();
        result.hasPushPollReset = false;
        result.pushPollReset_ = null;
        return this;
      }

      /// <summary>
      /// The list is reached through PrepareBuilder's return value, so callers get the list of a
      /// result that is ready for writing and may add to or edit it directly.
      /// </summary>
      public pbc::IPopsicleList<float> LamTempList {
        get { return PrepareBuilder().lamTemp_; }
      }
      /// <summary>
      /// Count and element reads go to result without PrepareBuilder, matching the other getters.
      /// </summary>
      public int LamTempCount {
        get { return result.LamTempCount; }
      }
      public float GetLamTemp(int index) {
        return result.GetLamTemp(index);
      }
      /// <summary>
      /// Overwrites one existing element. The index must lie in 0..Count-1, because this does not
      /// grow the list. Repeated fields have no has-flag; an empty list has count 0.
      /// </summary>
      public Builder SetLamTemp(int index, float value) {
        PrepareBuilder();
        result.lamTemp_[index] = value;
        return this;
      }
      /// <summary>
      /// Appends at the end. For example, on an empty list AddLamTemp(20.5f) gives a LamTempCount
      /// of 1 and GetLamTemp(0) of 20.5.
      /// </summary>
      public Builder AddLamTemp(float value) {
        PrepareBuilder();
        result.lamTemp_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends each element of values in enumeration order after the existing entries. For
      /// example, [1] plus {2, 3} gives [1, 2, 3].
      /// </summary>
      public Builder AddRangeLamTemp(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.lamTemp_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the list in place rather than nulling it, so later Add calls work without any
      /// re-creation step.
      /// </summary>
      public Builder ClearLamTemp() {
        PrepareBuilder();
        result.lamTemp_.Clear();
        return this;
      }

      /// <summary>
      /// A second, separate float list that uses the same access pattern as LamTempList.
      /// </summary>
      public pbc::IPopsicleList<float> InspectionTempList {
        get { return PrepareBuilder().inspectionTemp_; }
      }
      public int InspectionTempCount {
        get { return result.InspectionTempCount; }
      }
      public float GetInspectionTemp(int index) {
        return result.GetInspectionTemp(index);
      }
      /// <summary>
      /// For example, with [1.0, 2.0] in the list, SetInspectionTemp(1, 5.0f) leaves [1.0, 5.0] and
      /// the count stays 2.
      /// </summary>
      public Builder SetInspectionTemp(int index, float value) {
        PrepareBuilder();
        result.inspectionTemp_[index] = value;
        return this;
      }
      public Builder AddInspectionTemp(float value) {
        PrepareBuilder();
        result.inspectionTemp_.Add(value);
        return this;
      }
      /// <summary>
      /// Like AddRangeLamTemp, but for this list only; the two lists never share entries.
      /// </summary>
      public Builder AddRangeInspectionTemp(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.inspectionTemp_.Add(values);
        return this;
      }
      public Builder ClearInspectionTemp() {
        PrepareBuilder();
        result.inspectionTemp_.Clear();
        return this;
      }

      /// <summary>
      /// ChlError is an optional wrapper field with the same Set, Merge and Clear rules.
      /// </summary>
      public bool HasChlError {
          get { return result.hasChlError; }
      }
      public global::google.protobuf.UInt32Value ChlError {
          get { return result.ChlError; }
          set { SetChlError(value); }
      }
      public Builder SetChlError(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasChlError = true;
        result.chlError_ = value;
        return this;
      }
      public Builder SetChlError(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasChlError = true;
        result.chlError_ = builderForValue.Build();
        return this;
      }
      public Builder MergeChlError(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // A ChlError still holding the default instance is replaced rather than merged into.
        if (result.hasChlError &&
            result.chlError_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.chlError_ = global::google.protobuf.UInt32Value.CreateBuilder(result.chlError_).MergeFrom(value).BuildPartial();
        } else {
          result.chlError_ = value;
        }
        result.hasChlError = true;
        return this;
      }
      public Builder ClearChlError() {
        PrepareBuilder();
        result.hasChlError = false;
        result.chlError_ = null;
        return this;
      }

      /// <summary>
      /// TrayShield follows the same pattern.
      /// </summary>
      public bool HasTrayShield {
          get { return result.hasTrayShield; }
      }
      public global::google.protobuf.UInt32Value TrayShield {
          get { return result.TrayShield; }
          set { SetTrayShield(value); }
      }
      public Builder SetTrayShield(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTrayShield = true;
        result.trayShield_ = value;
        return this;
      }
      public Builder SetTrayShield(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTrayShield = true;
        result.trayShield_ = builderForValue.Build();
        return this;
      }
      public Builder MergeTrayShield(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTrayShield &&
            result.trayShield_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            // A fresh builder is created from the current trayShield_, value is merged in, and the
            // partial build is written back.
            result.trayShield_ = global::google.protobuf.UInt32Value.CreateBuilder(result.trayShield_).MergeFrom(value).BuildPartial();
        } else {
          result.trayShield_ = value;
        }
        result.hasTrayShield = true;
        return this;
      }
      public Builder ClearTrayShield() {
        PrepareBuilder();
        result.hasTrayShield = false;
        result.trayShield_ = null;
        return this;
      }

      /// <summary>
      /// Chl5VError is kept apart from ChlError by its own flag and reference.
      /// </summary>
      public bool HasChl5VError {
          get { return result.hasChl5VError; }
      }
      public global::google.protobuf.UInt32Value Chl5VError {
          get { return result.Chl5VError; }
          set { SetChl5VError(value); }
      }
      public Builder SetChl5VError(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasChl5VError = true;
        result.chl5VError_ = value;
        return this;
      }
      public Builder SetChl5VError(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasChl5VError = true;
        result.chl5VError_ = builderForValue.Build();
        return this;
      }
      public Builder MergeChl5VError(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasChl5VError &&
            result.chl5VError_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.chl5VError_ = global::google.protobuf.UInt32Value.CreateBuilder(result.chl5VError_).MergeFrom(value).BuildPartial();
        } else {
          result.chl5VError_ = value;
        }
        result.hasChl5VError = true;
        return this;
      }
      /// <summary>
      /// Resets only the Chl5VError pair.
      /// </summary>
      public Builder ClearChl5VError() {
        PrepareBuilder();
        result.hasChl5VError = false;
        result.chl5VError_ = null;
        return this;
      }

      /// <summary>
      /// AirPressure presence is read from its flag, as with the other wrappers.
      /// </summary>
      public bool HasAirPressure {
          get { return result.hasAirPressure; }
      }
      public global::google.protobuf.UInt32Value AirPressure {
          get { return result.AirPressure; }
          set { SetAirPressure(value); }
      }
      /// <summary>
      /// Storing a non-null value raises hasAirPressure. A null value throws before PrepareBuilder
      /// runs.
      /// </summary>
      public Builder SetAirPressure(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAirPressure = true;
        result.airPressure_ = value;
        return this;
      }
    }
  }

  #endregion
}

#endregion Designer generated code
