// Written in the style of the protobuf-csharp-port classes beside it (message TProtoEnvironment of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoEnvironment : pb::GeneratedMessage<TProtoEnvironment, TProtoEnvironment.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared instance with no field set. Builder() and Clear() point at it. MergeFrom compares
    /// against it with == and returns at once when it is the source.
    /// </summary>
    private static readonly TProtoEnvironment defaultInstance = new TProtoEnvironment().MakeReadOnly();
    /// <summary>
    /// The names must stay in ordinal sort order because MergeFrom finds them with
    /// Array.BinarySearch. They must also stay index-aligned with _tProtoEnvironmentFieldTags, or a
    /// name would map to another field's tag.
    /// </summary>
    private static readonly string[] _tProtoEnvironmentFieldNames = new string[] { "AirPressure", "Bar", "Flow", "Press", "Temp" };
    /// <summary>
    /// Each tag is the field number shifted left three bits, or'd with wire type 2
    /// (length-delimited). For AirPressure that is 4 &lt;&lt; 3 | 2 = 34; for Temp it is 1 &lt;&lt;
    /// 3 | 2 = 10.
    /// </summary>
    private static readonly uint[] _tProtoEnvironmentFieldTags = new uint[] { 34, 42, 18, 26, 10 };
    public static TProtoEnvironment DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoEnvironment DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoEnvironment ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // The descriptor is held by StepInfo; the static constructor below makes sure StepInfo has
      // set it up before this getter is used.
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoEnvironment__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoEnvironment, TProtoEnvironment.Builder> InternalFieldAccessors {
      // The base class reads and writes fields by reflection through this accessor table, which
      // StepInfo also owns.
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoEnvironment__FieldAccessorTable; }
    }

    public const int TempFieldNumber = 1;
    /// <summary>
    /// Presence is tracked in hasTemp separately from temp_, which stays null until the Builder
    /// sets it.
    /// </summary>
    private bool hasTemp;
    private global::google.protobuf.FloatValue temp_;
    public bool HasTemp {
      get { return hasTemp; }
    }
    /// <summary>
    /// Never returns null: an unset or cleared field reads as FloatValue.DefaultInstance, so only
    /// HasTemp tells an absent value from an empty one.
    /// </summary>
    public global::google.protobuf.FloatValue Temp {
      get { return temp_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int FlowFieldNumber = 2;
    private bool hasFlow;
    private global::google.protobuf.FloatValue flow_;
    public bool HasFlow {
      get { return hasFlow; }
    }
    /// <summary>
    /// Same presence rule as Temp: check HasFlow, since the getter never returns null.
    /// </summary>
    public global::google.protobuf.FloatValue Flow {
      get { return flow_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int PressFieldNumber = 3;
    private bool hasPress;
    private global::google.protobuf.FloatValue press_;
    public bool HasPress {
      get { return hasPress; }
    }
    public global::google.protobuf.FloatValue Press {
      get { return press_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int AirPressureFieldNumber = 4;
    private bool hasAirPressure;
    private global::google.protobuf.FloatValue airPressure_;
    public bool HasAirPressure {
      get { return hasAirPressure; }
    }
    public global::google.protobuf.FloatValue AirPressure {
      get { return airPressure_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int BarFieldNumber = 5;
    private bool hasBar;
    private global::google.protobuf.FloatValue bar_;
    public bool HasBar {
      get { return hasBar; }
    }
    public global::google.protobuf.FloatValue Bar {
      get { return bar_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Always true, because this message checks no required fields, either its own or inside the
    /// nested FloatValue values.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order, not in the alphabetical order of the name array.
    /// Each call therefore picks its name by index: Temp is field_names[4], Flow [2], Press [3],
    /// AirPressure [0], Bar [1].
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes are written; the returned size is not used
      // here.
      CalcSerializedSize();
      string[] field_names = _tProtoEnvironmentFieldNames;
      if (hasTemp) {
        output.WriteMessage(1, field_names[4], Temp);
      }
      if (hasFlow) {
        output.WriteMessage(2, field_names[2], Flow);
      }
      if (hasPress) {
        output.WriteMessage(3, field_names[3], Press);
      }
      if (hasAirPressure) {
        output.WriteMessage(4, field_names[0], AirPressure);
      }
      if (hasBar) {
        output.WriteMessage(5, field_names[1], Bar);
      }
      // Unknown fields collected while parsing are written after the known ones, so unrecognized
      // data read in is written back out.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. Nothing here resets the cache. It stays correct
    /// because the Builder copies an instance before changing it once BuildPartial has handed that
    /// instance out.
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
    /// Adds the tag, length prefix and body size of each present field, plus the unknown fields,
    /// then caches the sum. Absent fields add nothing, so a message with nothing set and no unknown
    /// fields has size 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasTemp) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, Temp);
      }
      if (hasFlow) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Flow);
      }
      if (hasPress) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, Press);
      }
      if (hasAirPressure) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, AirPressure);
      }
      if (hasBar) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, Bar);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload starts from an empty builder, merges the input into it and finishes
    /// with BuildParsed. The overloads differ only in the input type and in whether an extension
    /// registry is passed on.
    /// </summary>
    public static TProtoEnvironment ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoEnvironment ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoEnvironment ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoEnvironment ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoEnvironment ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoEnvironment ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoEnvironment ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoEnvironment ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a length prefix before the message body, so several messages can
    /// be read one after another from one stream.
    /// </summary>
    public static TProtoEnvironment ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoEnvironment ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Does nothing but return this. Read-only state is kept by the Builder's resultIsReadOnly
    /// flag, not by the message itself.
    /// </summary>
    private TProtoEnvironment MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first change, which copies it, so this
    /// message is left as it is.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoEnvironment prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Instances are created only for defaultInstance and by Builder.PrepareBuilder.
    /// </summary>
    private TProtoEnvironment() { }
    static TProtoEnvironment() {
      // Reading StepInfo.Descriptor triggers StepInfo's static initialization, so the descriptor
      // and accessor-table fields used above are set before first use. The comparison result is
      // thrown away.
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoEnvironment, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out pointing at the shared default instance, marked read-only, so no message is
      /// allocated until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoEnvironment cloneFrom) {
        // The prototype is shared, not copied, until PrepareBuilder runs; CreateBuilder(prototype)
        // and Clone rely on this.
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// While true, result may be shared: the default instance, a prototype, or a message already
      /// returned by BuildPartial. It must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoEnvironment result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. resultIsReadOnly is cleared before
      /// MergeFrom(original) because MergeFrom calls PrepareBuilder itself; left true, that call
      /// would copy again and recurse without end. When original is the default instance, MergeFrom
      /// returns at once.
      /// </summary>
      private TProtoEnvironment PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoEnvironment original = result;
          result = new TProtoEnvironment();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoEnvironment MessageBeingBuilt {
        // The base class reaches the message only through PrepareBuilder, so it always gets a
        // writable instance owned by this builder.
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Discards every field by pointing back at the shared default instance rather than clearing
      /// fields one by one.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A writable one is copied through
      /// MergeFrom so that edits made on one builder do not show up in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoEnvironment.Descriptor; }
      }

      public override TProtoEnvironment DefaultInstanceForType {
        get { return TProtoEnvironment.DefaultInstance; }
      }

      /// <summary>
      /// Returns result and marks it read-only, so later setters on this builder copy first instead
      /// of changing the message already handed out. Two calls with no change in between return the
      /// same instance.
      /// </summary>
      public override TProtoEnvironment BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A TProtoEnvironment goes to the typed overload below; any other message type is passed to
      /// the base class's merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoEnvironment) {
          return MergeFrom((TProtoEnvironment) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields present in other are taken. Nested values are combined through MergeTemp and
      /// the other Merge methods rather than replaced, and other's unknown fields are added. The
      /// default-instance check skips even the copy in PrepareBuilder.
      /// </summary>
      public override Builder MergeFrom(TProtoEnvironment other) {
        if (other == TProtoEnvironment.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasTemp) {
          MergeTemp(other.Temp);
        }
        if (other.HasFlow) {
          MergeFlow(other.Flow);
        }
        if (other.HasPress) {
          MergePress(other.Press);
        }
        if (other.HasAirPressure) {
          MergeAirPressure(other.AirPressure);
        }
        if (other.HasBar) {
          MergeBar(other.Bar);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears; the end-group tag closes this
      /// message when it is nested as a group.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from a reader that reports fields by name. The name is
          // turned into its wire tag through the sorted arrays: "Flow" is found at index 2 and
          // becomes tag 18. A name not found is stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoEnvironmentFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoEnvironmentFieldTags[field_ordinal];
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
              // Tag 0 with no name is not a valid wire tag, so parsing stops with an exception.
              // Fields merged before that point remain in the builder.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            // Any other tag is kept in unknownFields. That builder is created only when first
            // needed, seeded with the current unknown fields so earlier ones are kept.
            default: {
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
            // A value already present is copied into the sub-builder first. A Temp that occurs
            // twice in the input is therefore merged, as protobuf requires for singular message
            // fields, rather than overwritten.
            case 10: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasTemp) {
                subBuilder.MergeFrom(Temp);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assignment goes through the Temp property setter, that is SetTemp, which also sets
              // hasTemp.
              Temp = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              // Tag 18, field 2: the same read-and-merge steps as Temp, applied to Flow.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasFlow) {
                subBuilder.MergeFrom(Flow);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Flow = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              // Tag 26, field 3: Press is read and merged the same way.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasPress) {
                subBuilder.MergeFrom(Press);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Press = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              // Tag 34, field 4: AirPressure is read and merged the same way.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAirPressure) {
                subBuilder.MergeFrom(AirPressure);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AirPressure = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              // Tag 42, field 5: Bar is read and merged the same way.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasBar) {
                subBuilder.MergeFrom(Bar);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Bar = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Unknown fields gathered in the loop replace the builder's set only here, at the end, and
        // only if any were seen.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasTemp {
       get { return result.hasTemp; }
      }
      public global::google.protobuf.FloatValue Temp {
        get { return result.Temp; }
        set { SetTemp(value); }
      }
      /// <summary>
      /// Replaces any current value outright. A null throws before PrepareBuilder runs, so a
      /// rejected call leaves the builder unchanged.
      /// </summary>
      public Builder SetTemp(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTemp = true;
        result.temp_ = value;
        return this;
      }
      /// <summary>
      /// Stores builderForValue.Build() rather than the builder, so the stored value is a finished
      /// message.
      /// </summary>
      public Builder SetTemp(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTemp = true;
        result.temp_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If Temp is already set and is not FloatValue's default instance, the old and new values
      /// are merged through a FloatValue builder; otherwise value is stored as is. In both cases
      /// HasTemp becomes true, even when value is the default instance.
      /// </summary>
      public Builder MergeTemp(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTemp &&
            result.temp_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.temp_ = global::google.protobuf.FloatValue.CreateBuilder(result.temp_).MergeFrom(value).BuildPartial();
        } else {
          result.temp_ = value;
        }
        result.hasTemp = true;
        return this;
      }
      /// <summary>
      /// Clears presence and nulls the field; the Temp getter then falls back to
      /// FloatValue.DefaultInstance.
      /// </summary>
      public Builder ClearTemp() {
        PrepareBuilder();
        result.hasTemp = false;
        result.temp_ = null;
        return this;
      }

      public bool HasFlow {
       get { return result.hasFlow; }
      }
      public global::google.protobuf.FloatValue Flow {
        get { return result.Flow; }
        set { SetFlow(value); }
      }
      /// <summary>
      /// Like SetTemp, but for field 2; null throws before any change.
      /// </summary>
      public Builder SetFlow(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFlow = true;
        result.flow_ = value;
        return this;
      }
      public Builder SetFlow(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFlow = true;
        result.flow_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as MergeTemp: the value is combined with an existing non-default Flow,
      /// otherwise stored directly.
      /// </summary>
      public Builder MergeFlow(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFlow &&
            result.flow_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.flow_ = global::google.protobuf.FloatValue.CreateBuilder(result.flow_).MergeFrom(value).BuildPartial();
        } else {
          result.flow_ = value;
        }
        result.hasFlow = true;
        return this;
      }
      /// <summary>
      /// After this, HasFlow is false and Flow reads as FloatValue.DefaultInstance.
      /// </summary>
      public Builder ClearFlow() {
        PrepareBuilder();
        result.hasFlow = false;
        result.flow_ = null;
        return this;
      }

      public bool HasPress {
       get { return result.hasPress; }
      }
      public global::google.protobuf.FloatValue Press {
        get { return result.Press; }
        set { SetPress(value); }
      }
      public Builder SetPress(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPress = true;
        result.press_ = value;
        return this;
      }
      public Builder SetPress(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPress = true;
        result.press_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as MergeTemp, applied to field 3.
      /// </summary>
      public Builder MergePress(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPress &&
            result.press_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.press_ = global::google.protobuf.FloatValue.CreateBuilder(result.press_).MergeFrom(value).BuildPartial();
        } else {
          result.press_ = value;
        }
        result.hasPress = true;
        return this;
      }
      /// <summary>
      /// After this, HasPress is false and Press reads as FloatValue.DefaultInstance.
      /// </summary>
      public Builder ClearPress() {
        PrepareBuilder();
        result.hasPress = false;
        result.press_ = null;
        return this;
      }

      public bool HasAirPressure {
       get { return result.hasAirPressure; }
      }
      public global::google.protobuf.FloatValue AirPressure {
        get { return result.AirPressure; }
        set { SetAirPressure(value); }
      }
      public Builder SetAirPressure(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAirPressure = true;
        result.airPressure_ = value;
        return this;
      }
      public Builder SetAirPressure(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAirPressure = true;
        result.airPressure_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as MergeTemp, applied to field 4.
      /// </summary>
      public Builder MergeAirPressure(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAirPressure &&
            result.airPressure_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.airPressure_ = global::google.protobuf.FloatValue.CreateBuilder(result.airPressure_).MergeFrom(value).BuildPartial();
        } else {
          result.airPressure_ = value;
        }
        result.hasAirPressure = true;
        return this;
      }
      /// <summary>
      /// After this, HasAirPressure is false and AirPressure reads as the FloatValue default.
      /// </summary>
      public Builder ClearAirPressure() {
        PrepareBuilder();
        result.hasAirPressure = false;
        result.airPressure_ = null;
        return this;
      }

      public bool HasBar {
       get { return result.hasBar; }
      }
      public global::google.protobuf.FloatValue Bar {
        get { return result.Bar; }
        set { SetBar(value); }
      }
      public Builder SetBar(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBar = true;
        result.bar_ = value;
        return this;
      }
      public Builder SetBar(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBar = true;
        result.bar_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as MergeTemp, applied to field 5; HasBar ends up true in both branches.
      /// </summary>
      public Builder MergeBar(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasBar &&
            result.bar_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.bar_ = global::google.protobuf.FloatValue.CreateBuilder(result.bar_).MergeFrom(value).BuildPartial();
        } else {
          result.bar_ = value;
        }
        result.hasBar = true;
        return this;
      }
      /// <summary>
      /// After this, HasBar is false and Bar reads as FloatValue.DefaultInstance; the other fields
      /// are not touched.
      /// </summary>
      public Builder ClearBar() {
        PrepareBuilder();
        result.hasBar = false;
        result.bar_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
