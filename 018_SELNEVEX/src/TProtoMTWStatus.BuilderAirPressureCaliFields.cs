/*
 * Builder mutators for four optional wrapped unsigned-integer fields of TProtoMTWStatus, each kept
 * as a presence flag plus a value on the shared result object. Every setter, merger and clearer
 * first calls PrepareBuilder, then writes the flag and the field together, so a Has check and the
 * stored value never disagree. Each method returns the same builder, so calls can be chained.
 * Properties read through result and write through the matching Set method.
 */
using pb = global::Google.ProtocolBuffers;
namespace SELNEVEX {
public sealed partial class TProtoMTWStatus : pb::GeneratedMessage<TProtoMTWStatus, TProtoMTWStatus.Builder>, ProtoInterface {
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoMTWStatus, Builder> {
        /// <summary>
        /// Builds the given builder at this moment and stores the message it returns, so later
        /// edits to builderForValue are not part of this call.
        /// </summary>
        public Builder SetAirPressure(google.protobuf.UInt32Value.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasAirPressure = true;
          result.airPressure_ = builderForValue.Build();
          return this;
        }
          /// <summary>
          /// Combines value into any air pressure already present instead of replacing it outright.
          /// </summary>
          public Builder MergeAirPressure(google.protobuf.UInt32Value value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            // Merging happens only when the field is flagged present and holds something other
            // than the shared default instance. Otherwise the incoming message is stored as it is.
            if (result.hasAirPressure &&
                result.airPressure_ != google.protobuf.UInt32Value.DefaultInstance) {
              // A new builder seeded from the current value receives value's fields. BuildPartial
              // then produces the message without the initialization check that Build performs.
              result.airPressure_ = google.protobuf.UInt32Value.CreateBuilder(result.airPressure_).MergeFrom(value).BuildPartial();
            } else {
              result.airPressure_ = value;
            }
            // Set in both branches, so a merge into an absent field leaves it present.
            result.hasAirPressure = true;
            return this;
          }
          /// <summary>
          /// Resets presence and drops the stored reference. A later Merge call then takes the
          /// plain store branch.
          /// </summary>
          public Builder ClearAirPressure() {
            PrepareBuilder();
            result.hasAirPressure = false;
            result.airPressure_ = null;
            return this;
          }
            /// <summary>
            /// Reports the presence flag only, not whether the stored message has non-default
            /// content.
            /// </summary>
            public bool HasVacuumCtrlInfo {
              get { return result.hasVacuumCtrlInfo; }
            }
            public global::google.protobuf.UInt32Value VacuumCtrlInfo {
                get { return result.VacuumCtrlInfo; }
                // Assignment goes through SetVacuumCtrlInfo, so assigning null throws just as a
                // direct call would.
                set { SetVacuumCtrlInfo(value); }
            }
            /// <summary>
            /// Rejects null before PrepareBuilder runs, so a failed call leaves result untouched.
            /// </summary>
            public Builder SetVacuumCtrlInfo(global::google.protobuf.UInt32Value value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              result.hasVacuumCtrlInfo = true;
              result.vacuumCtrlInfo_ = value;
              return this;
            }
            public Builder SetVacuumCtrlInfo(global::google.protobuf.UInt32Value.Builder builderForValue) {
              pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
              PrepareBuilder();
              result.hasVacuumCtrlInfo = true;
              result.vacuumCtrlInfo_ = builderForValue.Build();
              return this;
            }
            /// <summary>
            /// Same two-way choice as MergeAirPressure: merge into an existing non-default value,
            /// or take value directly.
            /// </summary>
            public Builder MergeVacuumCtrlInfo(global::google.protobuf.UInt32Value value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              if (result.hasVacuumCtrlInfo &&
                result.vacuumCtrlInfo_ != global::google.protobuf.UInt32Value.DefaultInstance) {
                result.vacuumCtrlInfo_ = global::google.protobuf.UInt32Value.CreateBuilder(result.vacuumCtrlInfo_).MergeFrom(value).BuildPartial();
              } else {
                result.vacuumCtrlInfo_ = value;
              }
              result.hasVacuumCtrlInfo = true;
              return this;
            }
            /// <summary>
            /// Clearing leaves the Has flag false. What the VacuumCtrlInfo getter then returns
            /// depends on the result property, not on this builder.
            /// </summary>
            public Builder ClearVacuumCtrlInfo() {
              PrepareBuilder();
              result.hasVacuumCtrlInfo = false;
              result.vacuumCtrlInfo_ = null;
              return this;
            }
            /// <summary>
            /// Mirrors result's calibration-status flag, which only SetCaliStatus, MergeCaliStatus
            /// and ClearCaliStatus change here.
            /// </summary>
            public bool HasCaliStatus {
              get { return result.hasCaliStatus; }
            }
            public global::google.protobuf.UInt32Value CaliStatus {
                get { return result.CaliStatus; }
                set { SetCaliStatus(value); }
            }
            /// <summary>
            /// Stores the given message reference itself, unlike the overload below, which calls
            /// Build on a builder.
            /// </summary>
            public Builder SetCaliStatus(global::google.protobuf.UInt32Value value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              result.hasCaliStatus = true;
              result.caliStatus_ = value;
              return this;
            }
            public Builder SetCaliStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
              pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
              PrepareBuilder();
              result.hasCaliStatus = true;
              result.caliStatus_ = builderForValue.Build();
              return this;
            }
            /// <summary>
            /// For example, calling this after ClearCaliStatus finds hasCaliStatus false and stores
            /// value unchanged.
            /// </summary>
            public Builder MergeCaliStatus(global::google.protobuf.UInt32Value value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              if (result.hasCaliStatus &&
                result.caliStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
                result.caliStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.caliStatus_).MergeFrom(value).BuildPartial();
              } else {
                result.caliStatus_ = value;
              }
              result.hasCaliStatus = true;
              return this;
            }
            /// <summary>
            /// Drops the calibration status so that HasCaliStatus reports false.
            /// </summary>
            public Builder ClearCaliStatus() {
              PrepareBuilder();
              result.hasCaliStatus = false;
              result.caliStatus_ = null;
              return this;
            }
            /// <summary>
            /// Presence flag for the calibration result, kept in step with caliResult_ by every
            /// mutator below.
            /// </summary>
            public bool HasCaliResult {
              get { return result.hasCaliResult; }
            }
            /// <summary>
            /// The setter forwards to SetCaliResult(value), so null is rejected.
            /// </summary>
            public global::google.protobuf.UInt32Value CaliResult {
                get { return result.CaliResult; }
                set { SetCaliResult(value); }
            }
            public Builder SetCaliResult(global::google.protobuf.UInt32Value value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              result.hasCaliResult = true;
              result.caliResult_ = value;
              return this;
            }
            public Builder SetCaliResult(global::google.protobuf.UInt32Value.Builder builderForValue) {
              pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
              PrepareBuilder();
              result.hasCaliResult = true;
              result.caliResult_ = builderForValue.Build();
              return this;
            }
            /// <summary>
            /// Merges only into a present, non-default calibration result. Otherwise value replaces
            /// it.
            /// </summary>
            public Builder MergeCaliResult(global::google.protobuf.UInt32Value value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              if (result.hasCaliResult &&
                result.caliResult_ != global::google.protobuf.UInt32Value.DefaultInstance) {
                result.caliResult_ = global::google.protobuf.UInt32Value.CreateBuilder(result.caliResult_).MergeFrom(value).BuildPartial();
              } else {
                result.caliResult_ = value;
              }
              result.hasCaliResult = true;
              return this;
            }
            /// <summary>
            /// Resets the last of the four fields in the same way as the others: flag false,
            /// reference null.
            /// </summary>
            public Builder ClearCaliResult() {
              PrepareBuilder();
              result.hasCaliResult = false;
              result.caliResult_ = null;
              return this;
            }
        }
    }
}
