/*
 * These are builder operations for nine optional message-typed fields of TProtoStepProtect.
 * PowUpLow gets merge and clear here, and each other field gets a presence check, a value
 * property, set overloads for a message or a builder, a merge, and a clear. Every operation reads
 * or writes the builder's shared result message together with that field's has-flag, and the two
 * always change together. Each mutator validates its argument first, then calls PrepareBuilder,
 * and only then writes to result. Each mutator returns the same builder, so calls can be chained
 * before the message is finally built.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.Linq;
using global::System.Text;
using global::Google.ProtocolBuffers;
using global::Google.ProtocolBuffers.Descriptors;

namespace SELNEVEX
{
    public sealed partial class TProtoStepProtect : GeneratedMessage<TProtoStepProtect, TProtoStepProtect.Builder>, ProtoInterface
    {
        public sealed partial class Builder : GeneratedBuilder<TProtoStepProtect, Builder>
        {
            /// <summary>
            /// Combines value into any PowUpLow already held instead of replacing it. Null is
            /// rejected before PrepareBuilder runs, so a failed call leaves the builder as it was.
            /// </summary>
            public Builder MergePowUpLow(TProtoGlobalPowUpLow value)
            {
                ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                // The stored message is combined with the argument only when the field is marked
                // present and holds something other than the shared DefaultInstance. An unset
                // field, or one holding the default, simply takes the argument.
                if (result.hasPowUpLow && result.powUpLow_ != global::SELNEVEX.TProtoGlobalPowUpLow.DefaultInstance)
                {
                    // Seeds a fresh builder from the current sub-message, applies protobuf merge
                    // rules and builds with BuildPartial, which skips the required-field check.
                    // For example, a stored message with field A set, merged with one that has
                    // only B set, ends up with both A and B.
                    result.powUpLow_ = global::SELNEVEX.TProtoGlobalPowUpLow.CreateBuilder(result.powUpLow_)
                        .MergeFrom(value)
                        .BuildPartial();
                }
                else
                {
                    // Either the field was absent or it held the default instance, so the argument
                    // is stored as it stands with nothing to combine.
                    result.powUpLow_ = value;
                }
                // Both branches mark the field present, so after any successful merge the matching
                // Has property reads true.
                result.hasPowUpLow = true;
                return this;
            }

            /// <summary>
            /// Clearing resets the has-flag and also nulls the backing field, so a later merge
            /// takes the else branch and stores its argument directly.
            /// </summary>
            public Builder ClearPowUpLow()
            {
                PrepareBuilder();
                result.hasPowUpLow = false;
                result.powUpLow_ = null;
                return this;
            }

            /// <summary>
            /// Reflects the has-flag only, not the stored value, so a field set to a wrapper
            /// holding zero still reports present.
            /// </summary>
            public bool HasStepStartCurrLowerDelay
            {
                get { return result.hasStepStartCurrLowerDelay; }
            }
            /// <summary>
            /// The setter goes through SetStepStartCurrLowerDelay, so assigning null through this
            /// property throws just as the method does.
            /// </summary>
            public global::google.protobuf.Int32Value StepStartCurrLowerDelay
            {
                get { return result.StepStartCurrLowerDelay; }
                set { SetStepStartCurrLowerDelay(value); }
            }
            /// <summary>
            /// Replaces any earlier value outright, with no merging. Calling this twice leaves only
            /// the second argument.
            /// </summary>
            public Builder SetStepStartCurrLowerDelay(global::google.protobuf.Int32Value value)
            {
                ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                result.hasStepStartCurrLowerDelay = true;
                result.stepStartCurrLowerDelay_ = value;
                return this;
            }

            /// <summary>
            /// Build runs at the moment of this call and the resulting message is stored. Later
            /// edits to builderForValue do not reach this field unless it is set again.
            /// </summary>
            public Builder SetStepStartCurrLowerDelay(global::google.protobuf.Int32Value.Builder builderForValue)
            {
                ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
                PrepareBuilder();
                result.hasStepStartCurrLowerDelay = true;
                result.stepStartCurrLowerDelay_ = builderForValue.Build();
                return this;
            }

            /// <summary>
            /// Merges an Int32Value wrapper into the stored one. Under protobuf merge rules, a set
            /// scalar in the argument overwrites the stored scalar, so merging 250 into a stored
            /// 100 yields 250.
            /// </summary>
            public Builder MergeStepStartCurrLowerDelay(global::google.protobuf.Int32Value value)
            {
                ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                // The condition is the same presence and default-instance test used for PowUpLow.
                // Both parts must hold before the stored wrapper is rebuilt.
                if (result.hasStepStartCurrLowerDelay &&
                    result.stepStartCurrLowerDelay_ !=
                    global::google.protobuf.Int32Value.DefaultInstance)
                {
                    result.stepStartCurrLowerDelay_ =
                        global::google.protobuf.Int32Value
                              .CreateBuilder(result.stepStartCurrLowerDelay_)
                              .MergeFrom(value)
                              .BuildPartial();
                }
                else
                {
                    // A first merge into an empty field behaves exactly like
                    // SetStepStartCurrLowerDelay.
                    result.stepStartCurrLowerDelay_ = value;
                }
                result.hasStepStartCurrLowerDelay = true;
                return this;
            }

            /// <summary>
            /// After this call, HasStepStartCurrLowerDelay is false until a set or a merge is made
            /// again.
            /// </summary>
            public Builder ClearStepStartCurrLowerDelay()
            {
                PrepareBuilder();
                result.hasStepStartCurrLowerDelay = false;
                result.stepStartCurrLowerDelay_ = null;
                return this;
            }

            /// <summary>
            /// Reads the has-flag that SetCapEngBaseValue, MergeCapEngBaseValue and
            /// ClearCapEngBaseValue maintain.
            /// </summary>
            public bool HasCapEngBaseValue
            {
                get { return result.hasCapEngBaseValue; }
            }
            public TProtoCapEngBaseValue CapEngBaseValue
            {
                get { return result.CapEngBaseValue; }
                set { SetCapEngBaseValue(value); }
            }
            /// <summary>
            /// Stores the given TProtoCapEngBaseValue as the whole field value, discarding whatever
            /// was there.
            /// </summary>
            public Builder SetCapEngBaseValue(TProtoCapEngBaseValue value)
            {
                ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                result.hasCapEngBaseValue = true;
                result.capEngBaseValue_ = value;
                return this;
            }

            /// <summary>
            /// The builder overload stores a message built from builderForValue. A null builder is
            /// rejected before any state changes.
            /// </summary>
            public Builder SetCapEngBaseValue(TProtoCapEngBaseValue.Builder builderForValue)
            {
                ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
                PrepareBuilder();
                result.hasCapEngBaseValue = true;
                result.capEngBaseValue_ = builderForValue.Build();
                return this;
            }

            /// <summary>
            /// Uses field-wise merging for the nested TProtoCapEngBaseValue. Sub-fields set only in
            /// the existing value survive, and sub-fields set in the argument win.
            /// </summary>
            public Builder MergeCapEngBaseValue(TProtoCapEngBaseValue value)
            {
                ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                if (result.hasCapEngBaseValue &&
                    result.capEngBaseValue_ !=
                    global::SELNEVEX.TProtoCapEngBaseValue.DefaultInstance)
                {
                    result.capEngBaseValue_ =
                        global::SELNEVEX.TProtoCapEngBaseValue
                              .CreateBuilder(result.capEngBaseValue_)
                              .MergeFrom(value)
                              .BuildPartial();
                }
                else
                {
                    result.capEngBaseValue_ = value;
                }
                result.hasCapEngBaseValue = true;
                return this;
            }

            /// <summary>
            /// Drops the CapEngBaseValue sub-message and its presence mark together, so the two
            /// stay consistent.
            /// </summary>
            public Builder ClearCapEngBaseValue()
            {
                PrepareBuilder();
                result.hasCapEngBaseValue = false;
                result.capEngBaseValue_ = null;
                return this;
            }

            /// <summary>
            /// Presence flag for the second voltage-jump float wrapper, maintained by the set,
            /// merge and clear methods below.
            /// </summary>
            public bool HasVolJumpValue2
            {
                get { return result.hasVolJumpValue2; }
            }
            /// <summary>
            /// Property access is routed through the same null-checking setter as SetVolJumpValue2.
            /// </summary>
            public global::google.protobuf.FloatValue VolJumpValue2
            {
                get { return result.VolJumpValue2; }
                set { SetVolJumpValue2(value); }
            }
            /// <summary>
            /// Assigns the FloatValue directly. For example, setting 1.5 after 3.0 leaves 1.5,
            /// because set replaces rather than merges.
            /// </summary>
            public Builder SetVolJumpValue2(global::google.protobuf.FloatValue value)
            {
                ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                result.hasVolJumpValue2 = true;
                result.volJumpValue2_ = value;
                return this;
            }

            /// <summary>
            /// The wrapper is built from builderForValue when this method is called, and only the
            /// built message is kept.
            /// </summary>
            public Builder SetVolJumpValue2(global::google.protobuf.FloatValue.Builder builderForValue)
            {
                ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
                PrepareBuilder();
                result.hasVolJumpValue2 = true;
                result.volJumpValue2_ = builderForValue.Build();
                return this;
            }

            /// <summary>
            /// The merge path for a float wrapper. Merging 2.0 into a stored 3.5 gives 2.0, because
            /// the argument's scalar replaces the stored one.
            /// </summary>
            public Builder MergeVolJumpValue2(global::google.protobuf.FloatValue value)
            {
                ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                if (result.hasVolJumpValue2 &&
                    result.volJumpValue2_ !=
                    global::google.protobuf.FloatValue.DefaultInstance)
                {
                    // Rebuilds the wrapper through CreateBuilder, MergeFrom and BuildPartial, the
                    // same sequence used for every field in this builder.
                    result.volJumpValue2_ =
                        global::google.protobuf.FloatValue
                              .CreateBuilder(result.volJumpValue2_)
                              .MergeFrom(value)
                              .BuildPartial();
                }
                else
                {
                    result.volJumpValue2_ = value;
                }
                result.hasVolJumpValue2 = true;
                return this;
            }

            /// <summary>
            /// Resets presence and nulls the float wrapper, so the next merge assigns its argument
            /// without combining.
            /// </summary>
            public Builder ClearVolJumpValue2()
            {
                PrepareBuilder();
                result.hasVolJumpValue2 = false;
                result.volJumpValue2_ = null;
                return this;
            }

            /// <summary>
            /// Reports whether a TProtoRateValueOnTime sub-message has been supplied.
            /// </summary>
            public bool HasRateValueOnTime
            {
                get { return result.hasRateValueOnTime; }
            }
            public TProtoRateValueOnTime RateValueOnTime
            {
                get { return result.RateValueOnTime; }
                set { SetRateValueOnTime(value); }
            }
            /// <summary>
            /// A null argument throws before PrepareBuilder, and otherwise the field is overwritten
            /// and marked present.
            /// </summary>
            public Builder SetRateValueOnTime(TProtoRateValueOnTime value)
            {
                ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                result.hasRateValueOnTime = true;
                result.rateValueOnTime_ = value;
                return this;
            }

            /// <summary>
            /// Takes a builder, builds it once at the time of the call, and stores the result.
            /// </summary>
            public Builder SetRateValueOnTime(TProtoRateValueOnTime.Builder builderForValue)
            {
                ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
                PrepareBuilder();
                result.hasRateValueOnTime = true;
                result.rateValueOnTime_ = builderForValue.Build();
                return this;
            }

            /// <summary>
            /// Combines the argument with an existing non-default TProtoRateValueOnTime. If the
            /// field is unset, the argument is simply stored.
            /// </summary>
            public Builder MergeRateValueOnTime(TProtoRateValueOnTime value)
            {
                ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                if (result.hasRateValueOnTime &&
                    result.rateValueOnTime_ !=
                    global::SELNEVEX.TProtoRateValueOnTime.DefaultInstance)
                {
                    result.rateValueOnTime_ =
                        global::SELNEVEX.TProtoRateValueOnTime
                              .CreateBuilder(result.rateValueOnTime_)
                              .MergeFrom(value)
                              .BuildPartial();
                }
                else
                {
                    result.rateValueOnTime_ = value;
                }
                result.hasRateValueOnTime = true;
                return this;
            }

            public Builder ClearRateValueOnTime()
            {
                PrepareBuilder();
                result.hasRateValueOnTime = false;
                result.rateValueOnTime_ = null;
                return this;
            }

            /// <summary>
            /// Presence flag for the VoltGreaterOnTime sub-message of type TProtoVoltOnTime.
            /// </summary>
            public bool HasVoltGreaterOnTime
            {
                get { return result.hasVoltGreaterOnTime; }
            }
            public TProtoVoltOnTime VoltGreaterOnTime
            {
                get { return result.VoltGreaterOnTime; }
                set { SetVoltGreaterOnTime(value); }
            }
            /// <summary>
            /// Direct replacement of the VoltGreaterOnTime value, with a null check placed ahead of
            /// any builder state change.
            /// </summary>
            public Builder SetVoltGreaterOnTime(TProtoVoltOnTime value)
            {
                ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                result.hasVoltGreaterOnTime = true;
                result.voltGreaterOnTime_ = value;
                return this;
            }

            public Builder SetVoltGreaterOnTime(TProtoVoltOnTime.Builder builderForValue)
            {
                ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
                PrepareBuilder();
                result.hasVoltGreaterOnTime = true;
                result.voltGreaterOnTime_ = builderForValue.Build();
                return this;
            }

            /// <summary>
            /// The merge keeps the existing TProtoVoltOnTime content and overlays the sub-fields
            /// set in value. It falls back to plain assignment when the field holds nothing or
            /// holds the default instance.
            /// </summary>
            public Builder MergeVoltGreaterOnTime(TProtoVoltOnTime value)
            {
                ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                if (result.hasVoltGreaterOnTime &&
                    result.voltGreaterOnTime_ !=
                    global::SELNEVEX.TProtoVoltOnTime.DefaultInstance)
                {
                    result.voltGreaterOnTime_ =
                        global::SELNEVEX.TProtoVoltOnTime
                              .CreateBuilder(result.voltGreaterOnTime_)
                              .MergeFrom(value)
                              .BuildPartial();
                }
                else
                {
                    result.voltGreaterOnTime_ = value;
                }
                result.hasVoltGreaterOnTime = true;
                return this;
            }

            /// <summary>
            /// Clears VoltGreaterOnTime by resetting its flag and its reference together.
            /// </summary>
            public Builder ClearVoltGreaterOnTime()
            {
                PrepareBuilder();
                result.hasVoltGreaterOnTime = false;
                result.voltGreaterOnTime_ = null;
                return this;
            }

            /// <summary>
            /// Presence flag for the VoltWiringPrt float wrapper.
            /// </summary>
            public bool HasVoltWiringPrt
            {
                get { return result.hasVoltWiringPrt; }
            }
            public global::google.protobuf.FloatValue VoltWiringPrt
            {
                get { return result.VoltWiringPrt; }
                set { SetVoltWiringPrt(value); }
            }
            /// <summary>
            /// Overwrites VoltWiringPrt and marks it present. Passing null throws and leaves the
            /// field unchanged.
            /// </summary>
            public Builder SetVoltWiringPrt(global::google.protobuf.FloatValue value)
            {
                ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                result.hasVoltWiringPrt = true;
                result.voltWiringPrt_ = value;
                return this;
            }

            public Builder SetVoltWiringPrt(global::google.protobuf.FloatValue.Builder builderForValue)
            {
                ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
                PrepareBuilder();
                result.hasVoltWiringPrt = true;
                result.voltWiringPrt_ = builderForValue.Build();
                return this;
            }

            /// <summary>
            /// Float-wrapper merge. A stored value that is the DefaultInstance is replaced by the
            /// argument directly rather than merged.
            /// </summary>
            public Builder MergeVoltWiringPrt(global::google.protobuf.FloatValue value)
            {
                ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                if (result.hasVoltWiringPrt &&
                    result.voltWiringPrt_ !=
                    global::google.protobuf.FloatValue.DefaultInstance)
                {
                    result.voltWiringPrt_ =
                        global::google.protobuf.FloatValue
                              .CreateBuilder(result.voltWiringPrt_)
                              .MergeFrom(value)
                              .BuildPartial();
                }
                else
                {
                    result.voltWiringPrt_ = value;
                }
                result.hasVoltWiringPrt = true;
                return this;
            }

            public Builder ClearVoltWiringPrt()
            {
                PrepareBuilder();
                result.hasVoltWiringPrt = false;
                result.voltWiringPrt_ = null;
                return this;
            }

            /// <summary>
            /// Presence flag for the CCDCPortDiffVolt float wrapper, and the only public way to
            /// tell set from unset here.
            /// </summary>
            public bool HasCCDCPortDiffVolt
            {
                get { return result.hasCCDCPortDiffVolt; }
            }
            public global::google.protobuf.FloatValue CCDCPortDiffVolt
            {
                get { return result.CCDCPortDiffVolt; }
                set { SetCCDCPortDiffVolt(value); }
            }
            /// <summary>
            /// Straight assignment of CCDCPortDiffVolt after the null check and PrepareBuilder, in
            /// that order.
            /// </summary>
            public Builder SetCCDCPortDiffVolt(global::google.protobuf.FloatValue value)
            {
                ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                result.hasCCDCPortDiffVolt = true;
                result.cCDCPortDiffVolt_ = value;
                return this;
            }

            public Builder SetCCDCPortDiffVolt(global::google.protobuf.FloatValue.Builder builderForValue)
            {
                ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
                PrepareBuilder();
                result.hasCCDCPortDiffVolt = true;
                result.cCDCPortDiffVolt_ = builderForValue.Build();
                return this;
            }

            /// <summary>
            /// Same merge rule as the other float wrappers. A set scalar in value takes precedence
            /// over the stored one.
            /// </summary>
            public Builder MergeCCDCPortDiffVolt(global::google.protobuf.FloatValue value)
            {
                ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                if (result.hasCCDCPortDiffVolt &&
                    result.cCDCPortDiffVolt_ !=
                    global::google.protobuf.FloatValue.DefaultInstance)
                {
                    result.cCDCPortDiffVolt_ =
                        global::google.protobuf.FloatValue
                              .CreateBuilder(result.cCDCPortDiffVolt_)
                              .MergeFrom(value)
                              .BuildPartial();
                }
                else
                {
                    result.cCDCPortDiffVolt_ = value;
                }
                result.hasCCDCPortDiffVolt = true;
                return this;
            }

            public Builder ClearCCDCPortDiffVolt()
            {
                PrepareBuilder();
                result.hasCCDCPortDiffVolt = false;
                result.cCDCPortDiffVolt_ = null;
                return this;
            }

            /// <summary>
            /// Reports whether an air-pressure range sub-message of type TProtoAirPressRangeProtect
            /// is present.
            /// </summary>
            public bool HasAirPressRP
            {
                get { return result.hasAirPressRP; }
            }
            public TProtoAirPressRangeProtect AirPressRP
            {
                get { return result.AirPressRP; }
                set { SetAirPressRP(value); }
            }
            /// <summary>
            /// Replaces the TProtoAirPressRangeProtect value entirely. Use MergeAirPressRP instead
            /// to keep existing sub-fields.
            /// </summary>
            public Builder SetAirPressRP(TProtoAirPressRangeProtect value)
            {
                ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                result.hasAirPressRP = true;
                result.airPressRP_ = value;
                return this;
            }

            /// <summary>
            /// The message is built from builderForValue when this is called and stored as the
            /// AirPressRP value.
            /// </summary>
            public Builder SetAirPressRP(TProtoAirPressRangeProtect.Builder builderForValue)
            {
                ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
                PrepareBuilder();
                result.hasAirPressRP = true;
                result.airPressRP_ = builderForValue.Build();
                return this;
            }

            /// <summary>
            /// Nested merge for the range sub-message. For example, a stored range with a low bound
            /// set, merged with one that has only a high bound set, keeps both bounds.
            /// </summary>
            public Builder MergeAirPressRP(TProtoAirPressRangeProtect value)
            {
                ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                if (result.hasAirPressRP &&
                    result.airPressRP_ !=
                    global::SELNEVEX.TProtoAirPressRangeProtect.DefaultInstance)
                {
                    result.airPressRP_ =
                        global::SELNEVEX.TProtoAirPressRangeProtect
                              .CreateBuilder(result.airPressRP_)
                              .MergeFrom(value)
                              .BuildPartial();
                }
                else
                {
                    result.airPressRP_ = value;
                }
                result.hasAirPressRP = true;
                return this;
            }

            /// <summary>
            /// Removes AirPressRP by clearing both its flag and its reference, like every other
            /// clear method in this builder.
            /// </summary>
            public Builder ClearAirPressRP()
            {
                PrepareBuilder();
                result.hasAirPressRP = false;
                result.airPressRP_ = null;
                return this;
            }
        }
    }
}
