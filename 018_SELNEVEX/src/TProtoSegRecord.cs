// Written in the style of the protobuf-csharp-port classes beside it (message TProtoSegRecord of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoSegRecord : pb::GeneratedMessage<TProtoSegRecord, TProtoSegRecord.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message: every has-flag is false and every wrapper field is null. New builders
    /// start from it, and MergeFrom checks by reference whether another message is this very
    /// instance.
    /// </summary>
    private static readonly TProtoSegRecord defaultInstance = new TProtoSegRecord().MakeReadOnly();
    /// <summary>
    /// These names must stay in ordinal sorted order, because the parsing loop looks them up with
    /// Array.BinarySearch. An array index is not a field number: TimeUpper, field 1, sits at index
    /// 6, and WriteTo indexes this array to match.
    /// </summary>
    private static readonly string[] _tProtoSegRecordFieldNames = new string[] { "CurLower", "CurUpper", "DetalCur", "DetalVol", "Interval", "TimeLower", "TimeUpper", "VolLower", "VolUpper" };
    /// <summary>
    /// Parallel to the names array: each entry is the wire tag for the name at the same index. The
    /// tag is field number * 8 + 2, the length-delimited wire type. For example, CurLower is field
    /// 4, so 4 * 8 + 2 = 34. Reordering one array without the other maps a name to the wrong field.
    /// </summary>
    private static readonly uint[] _tProtoSegRecordFieldTags = new uint[] { 34, 26, 66, 74, 58, 18, 10, 50, 42 };
    public static TProtoSegRecord DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoSegRecord DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoSegRecord ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Reads a static field of StepInfo. The static constructor of this class forces StepInfo to
    /// initialize first, so this field is set before it is read.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoSegRecord__Descriptor; }
    }

    /// <summary>
    /// Table used by the reflection-driven members of the base class, such as the base.MergeFrom
    /// path taken for messages of other types.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<TProtoSegRecord, TProtoSegRecord.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoSegRecord__FieldAccessorTable; }
    }

    /// <summary>
    /// Field 1, wire tag 10. Each of the nine fields repeats this pattern: a number constant, a
    /// presence flag, a nullable wrapper backing field and a getter.
    /// </summary>
    public const int TimeUpperFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value. WriteTo, CalcSerializedSize and the builder's
    /// MergeFrom consult only this flag, never whether timeUpper_ is null.
    /// </summary>
    private bool hasTimeUpper;
    private global::google.protobuf.UInt32Value timeUpper_;
    public bool HasTimeUpper {
      get { return hasTimeUpper; }
    }
    /// <summary>
    /// Falls back to UInt32Value.DefaultInstance when the field was never set or was cleared, so
    /// callers never receive null. Use HasTimeUpper to tell an unset field from a default value.
    /// </summary>
    public global::google.protobuf.UInt32Value TimeUpper {
      get { return timeUpper_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 2, wire tag 18, holding the same UInt32Value wrapper as TimeUpper.
    /// </summary>
    public const int TimeLowerFieldNumber = 2;
    private bool hasTimeLower;
    private global::google.protobuf.UInt32Value timeLower_;
    public bool HasTimeLower {
      get { return hasTimeLower; }
    }
    public global::google.protobuf.UInt32Value TimeLower {
      get { return timeLower_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 3, wire tag 26. This field and the next three wrap a float in FloatValue rather than
    /// UInt32Value.
    /// </summary>
    public const int CurUpperFieldNumber = 3;
    private bool hasCurUpper;
    private global::google.protobuf.FloatValue curUpper_;
    public bool HasCurUpper {
      get { return hasCurUpper; }
    }
    public global::google.protobuf.FloatValue CurUpper {
      get { return curUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 4, wire tag 34.
    /// </summary>
    public const int CurLowerFieldNumber = 4;
    private bool hasCurLower;
    private global::google.protobuf.FloatValue curLower_;
    public bool HasCurLower {
      get { return hasCurLower; }
    }
    public global::google.protobuf.FloatValue CurLower {
      get { return curLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 5, wire tag 42.
    /// </summary>
    public const int VolUpperFieldNumber = 5;
    private bool hasVolUpper;
    private global::google.protobuf.FloatValue volUpper_;
    public bool HasVolUpper {
      get { return hasVolUpper; }
    }
    public global::google.protobuf.FloatValue VolUpper {
      get { return volUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 6, wire tag 50.
    /// </summary>
    public const int VolLowerFieldNumber = 6;
    private bool hasVolLower;
    private global::google.protobuf.FloatValue volLower_;
    public bool HasVolLower {
      get { return hasVolLower; }
    }
    public global::google.protobuf.FloatValue VolLower {
      get { return volLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 7, wire tag 58. Like the two time fields, it wraps an unsigned 32-bit value.
    /// </summary>
    public const int IntervalFieldNumber = 7;
    private bool hasInterval;
    private global::google.protobuf.UInt32Value interval_;
    public bool HasInterval {
      get { return hasInterval; }
    }
    public global::google.protobuf.UInt32Value Interval {
      get { return interval_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 8, wire tag 66, a FloatValue.
    /// </summary>
    public const int DetalCurFieldNumber = 8;
    private bool hasDetalCur;
    private global::google.protobuf.FloatValue detalCur_;
    public bool HasDetalCur {
      get { return hasDetalCur; }
    }
    public global::google.protobuf.FloatValue DetalCur {
      get { return detalCur_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 9, wire tag 74, the highest field number. Adding a field means updating both static
    /// arrays, WriteTo, CalcSerializedSize, both typed MergeFrom overloads, the parse switch and
    /// the builder accessors.
    /// </summary>
    public const int DetalVolFieldNumber = 9;
    private bool hasDetalVol;
    private global::google.protobuf.FloatValue detalVol_;
    public bool HasDetalVol {
      get { return hasDetalVol; }
    }
    public global::google.protobuf.FloatValue DetalVol {
      get { return detalVol_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// No field is required, so every instance, including the empty default, reports itself
    /// initialized. Any check that depends on this property always passes.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes only the fields whose has-flag is set, in ascending field number, followed by any
    /// unknown fields. An empty message with no unknown fields writes nothing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes are written. The returned size is not used
      // here.
      CalcSerializedSize();
      // Each write passes the field's name as well as its number. The index into the sorted name
      // array differs from the field number: field 3, CurUpper, uses index 1.
      string[] field_names = _tProtoSegRecordFieldNames;
      if (hasTimeUpper) {
        output.WriteMessage(1, field_names[6], TimeUpper);
      }
      if (hasTimeLower) {
        output.WriteMessage(2, field_names[5], TimeLower);
      }
      if (hasCurUpper) {
        output.WriteMessage(3, field_names[1], CurUpper);
      }
      if (hasCurLower) {
        output.WriteMessage(4, field_names[0], CurLower);
      }
      if (hasVolUpper) {
        output.WriteMessage(5, field_names[8], VolUpper);
      }
      if (hasVolLower) {
        output.WriteMessage(6, field_names[7], VolLower);
      }
      if (hasInterval) {
        output.WriteMessage(7, field_names[4], Interval);
      }
      if (hasDetalCur) {
        output.WriteMessage(8, field_names[2], DetalCur);
      }
      if (hasDetalVol) {
        output.WriteMessage(9, field_names[3], DetalVol);
      }
      // Unknown fields kept from parsing or merging go out after the known ones, so data this
      // class does not model survives a parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// The value -1 marks the size as not yet computed. A computed size is never negative, so it
    /// cannot be mistaken for the marker.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Returns the cached size when present; otherwise it computes the size and caches it.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Adds ComputeMessageSize for each present field, which counts the tag, the length prefix and
    /// the nested wrapper's bytes. The total is stored for later calls. For example, a message with
    /// only Interval set and no unknown fields has a size equal to ComputeMessageSize(7, Interval).
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasTimeUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, TimeUpper);
      }
      if (hasTimeLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, TimeLower);
      }
      if (hasCurUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, CurUpper);
      }
      if (hasCurLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, CurLower);
      }
      if (hasVolUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, VolUpper);
      }
      if (hasVolLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, VolLower);
      }
      if (hasInterval) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, Interval);
      }
      if (hasDetalCur) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, DetalCur);
      }
      if (hasDetalVol) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, DetalVol);
      }
      // Unknown fields are counted because WriteTo emits them too, so the size matches the bytes
      // actually written.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload follows the same path: a fresh builder, a merge of the input, then
    /// BuildParsed. The overloads that take an ExtensionRegistry pass it on to the nested message
    /// reads.
    /// </summary>
    public static TProtoSegRecord ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoSegRecord ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoSegRecord ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoSegRecord ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoSegRecord ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoSegRecord ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoSegRecord ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoSegRecord ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix, then exactly that many bytes. This lets several messages
    /// written back to back be read one at a time from a single stream.
    /// </summary>
    public static TProtoSegRecord ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoSegRecord ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same object without freezing anything. Immutability after building rests on the
    /// Builder setting resultIsReadOnly, which forces a copy before any further change.
    /// </summary>
    private TProtoSegRecord MakeReadOnly() {
      return this;
    }

    /// <summary>
    /// ToBuilder and CreateBuilder(prototype) share the given instance read-only. A copy is made
    /// only when the builder first changes something.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoSegRecord prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from the static default and from Builder.PrepareBuilder.
    /// </summary>
    private TProtoSegRecord() { }
    /// <summary>
    /// Reading StepInfo.Descriptor triggers StepInfo's static initialization, so the descriptor and
    /// accessor-table fields used by Descriptor and InternalFieldAccessors are ready. The
    /// comparison result is thrown away.
    /// </summary>
    static TProtoSegRecord() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoSegRecord, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out sharing DefaultInstance as read-only, so nothing is allocated until the first
      /// change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the prototype. The prototype is never written to, because the first change copies
      /// it.
      /// </summary>
      internal Builder(TProtoSegRecord cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared and must not be written to: the default instance, a prototype,
      /// or a message already handed out by BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoSegRecord result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. When result is shared, it allocates a
      /// new instance and copies the set fields and unknown fields of the old one into it. The flag
      /// is cleared before MergeFrom(original) because MergeFrom calls PrepareBuilder itself; with
      /// the flag still true, it would copy again without end. If original is DefaultInstance,
      /// MergeFrom returns at once and the new instance stays empty.
      /// </summary>
      private TProtoSegRecord PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoSegRecord original = result;
          result = new TProtoSegRecord();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Base-class code that reaches the message through this property always gets the writable
      /// copy, never the shared instance.
      /// </summary>
      protected override TProtoSegRecord MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the reference instead of clearing fields in place, so a message built earlier keeps
      /// its values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can safely be shared by both builders. A writable one is copied into a
      /// new builder; otherwise edits made through either builder would show up in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoSegRecord.Descriptor; }
      }

      public override TProtoSegRecord DefaultInstanceForType {
        get { return TProtoSegRecord.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only and hands it out. The next mutator call on this builder copies
      /// first, so the returned message keeps its values. Calling it twice with no change in
      /// between returns the same instance.
      /// </summary>
      public override TProtoSegRecord BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go through the base class, which copies through the descriptor
      /// and the field accessor table.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoSegRecord) {
          return MergeFrom((TProtoSegRecord) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Applies only the fields set in other, each through its MergeX method, so a wrapper already
      /// present is merged rather than simply replaced. The reference check against DefaultInstance
      /// skips an empty source before PrepareBuilder runs, so this builder can stay shared.
      /// </summary>
      public override Builder MergeFrom(TProtoSegRecord other) {
        if (other == TProtoSegRecord.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasTimeUpper) {
          MergeTimeUpper(other.TimeUpper);
        }
        if (other.HasTimeLower) {
          MergeTimeLower(other.TimeLower);
        }
        if (other.HasCurUpper) {
          MergeCurUpper(other.CurUpper);
        }
        if (other.HasCurLower) {
          MergeCurLower(other.CurLower);
        }
        if (other.HasVolUpper) {
          MergeVolUpper(other.VolUpper);
        }
        if (other.HasVolLower) {
          MergeVolLower(other.VolLower);
        }
        if (other.HasInterval) {
          MergeInterval(other.Interval);
        }
        if (other.HasDetalCur) {
          MergeDetalCur(other.DetalCur);
        }
        if (other.HasDetalVol) {
          MergeDetalVol(other.DetalVol);
        }
        // Appends the other message's unknown fields to the ones this builder already holds.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// With an empty registry, no extensions are recognized while reading.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag reports the end of input or an end-group tag appears. Known tags
      /// fill fields through the switch; anything else is kept in the unknown-field set.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily from the current unknown fields, and only when an unknown field appears,
        // so input containing only known fields allocates no set.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from readers that identify fields by name. The name is
          // turned into its binary tag through the sorted array. For example, "Interval" is found
          // at index 4, giving tag 58, which the switch then handles exactly as if it came from
          // binary input.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoSegRecordFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoSegRecordFieldTags[field_ordinal];
            else {
              // A name missing from the array is kept as an unknown field, and continue skips the
              // switch for it.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag with no name is not a valid field key, so parsing stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group. The unknown
              // fields gathered so far are saved before returning, because the end-of-input path
              // below is not reached.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other unrecognized tag is stored so WriteTo can emit it again.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Tag 10 is field 1, length-delimited. When the field is already present, its current
            // value is loaded into subBuilder first, so a repeated occurrence merges into it
            // instead of replacing it. Assigning to TimeUpper then runs SetTimeUpper, which also
            // sets the has-flag.
            case 10: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasTimeUpper) {
                subBuilder.MergeFrom(TimeUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TimeUpper = subBuilder.BuildPartial();
              break;
            }
            // Tag 18, TimeLower, read with the same load-then-merge sequence.
            case 18: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasTimeLower) {
                subBuilder.MergeFrom(TimeLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TimeLower = subBuilder.BuildPartial();
              break;
            }
            // Tag 26, CurUpper; from here on the nested type is FloatValue.
            case 26: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCurUpper) {
                subBuilder.MergeFrom(CurUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CurUpper = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCurLower) {
                subBuilder.MergeFrom(CurLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CurLower = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVolUpper) {
                subBuilder.MergeFrom(VolUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolUpper = subBuilder.BuildPartial();
              break;
            }
            case 50: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVolLower) {
                subBuilder.MergeFrom(VolLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolLower = subBuilder.BuildPartial();
              break;
            }
            // Tag 58, Interval, which switches back to a UInt32Value builder.
            case 58: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasInterval) {
                subBuilder.MergeFrom(Interval);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Interval = subBuilder.BuildPartial();
              break;
            }
            case 66: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasDetalCur) {
                subBuilder.MergeFrom(DetalCur);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DetalCur = subBuilder.BuildPartial();
              break;
            }
            // Tag 74, DetalVol, the last known field.
            case 74: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasDetalVol) {
                subBuilder.MergeFrom(DetalVol);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DetalVol = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Reached when the input runs out. Unknown fields collected along the way replace the
        // builder's set.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder reads go straight to result, which may still be shared; reading never triggers a
      /// copy.
      /// </summary>
      public bool HasTimeUpper {
       get { return result.hasTimeUpper; }
      }
      /// <summary>
      /// The setter goes through SetTimeUpper, so assigning null throws.
      /// </summary>
      public global::google.protobuf.UInt32Value TimeUpper {
        get { return result.TimeUpper; }
        set { SetTimeUpper(value); }
      }
      /// <summary>
      /// Null is rejected before PrepareBuilder runs, so a failed call leaves the builder unchanged
      /// and still shared. The whole wrapper is replaced, and presence is set even if value equals
      /// the default.
      /// </summary>
      public Builder SetTimeUpper(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTimeUpper = true;
        result.timeUpper_ = value;
        return this;
      }
      /// <summary>
      /// Builds builderForValue at call time and stores the resulting message.
      /// </summary>
      public Builder SetTimeUpper(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTimeUpper = true;
        result.timeUpper_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When a value is already present and is not the shared UInt32Value.DefaultInstance, the two
      /// are combined through a builder seeded with the current value. Otherwise value is stored as
      /// is. Either way the field ends up marked present.
      /// </summary>
      public Builder MergeTimeUpper(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTimeUpper &&
            result.timeUpper_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.timeUpper_ = global::google.protobuf.UInt32Value.CreateBuilder(result.timeUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.timeUpper_ = value;
        }
        result.hasTimeUpper = true;
        return this;
      }
      /// <summary>
      /// Removes both presence and value. The getter then falls back to
      /// UInt32Value.DefaultInstance, and WriteTo leaves field 1 out.
      /// </summary>
      public Builder ClearTimeUpper() {
        PrepareBuilder();
        result.hasTimeUpper = false;
        result.timeUpper_ = null;
        return this;
      }

      public bool HasTimeLower {
       get { return result.hasTimeLower; }
      }
      public global::google.protobuf.UInt32Value TimeLower {
        get { return result.TimeLower; }
        set { SetTimeLower(value); }
      }
      /// <summary>
      /// Same replace semantics as SetTimeUpper, applied to field 2.
      /// </summary>
      public Builder SetTimeLower(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTimeLower = true;
        result.timeLower_ = value;
        return this;
      }
      public Builder SetTimeLower(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTimeLower = true;
        result.timeLower_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When TimeLower is unset, or holds the default instance itself, the incoming value is
      /// stored directly with no builder created.
      /// </summary>
      public Builder MergeTimeLower(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTimeLower &&
            result.timeLower_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.timeLower_ = global::google.protobuf.UInt32Value.CreateBuilder(result.timeLower_).MergeFrom(value).BuildPartial();
        } else {
          result.timeLower_ = value;
        }
        result.hasTimeLower = true;
        return this;
      }
      public Builder ClearTimeLower() {
        PrepareBuilder();
        result.hasTimeLower = false;
        result.timeLower_ = null;
        return this;
      }

      public bool HasCurUpper {
       get { return result.hasCurUpper; }
      }
      public global::google.protobuf.FloatValue CurUpper {
        get { return result.CurUpper; }
        set { SetCurUpper(value); }
      }
      /// <summary>
      /// Stores a FloatValue for field 3. A null value throws before the builder is touched.
      /// </summary>
      public Builder SetCurUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurUpper = true;
        result.curUpper_ = value;
        return this;
      }
      public Builder SetCurUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurUpper = true;
        result.curUpper_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines an existing FloatValue with the incoming one through FloatValue.CreateBuilder,
      /// seeded with the current value.
      /// </summary>
      public Builder MergeCurUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCurUpper &&
            result.curUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.curUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.curUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.curUpper_ = value;
        }
        result.hasCurUpper = true;
        return this;
      }
      public Builder ClearCurUpper() {
        PrepareBuilder();
        result.hasCurUpper = false;
        result.curUpper_ = null;
        return this;
      }

      public bool HasCurLower {
       get { return result.hasCurLower; }
      }
      public global::google.protobuf.FloatValue CurLower {
        get { return result.CurLower; }
        set { SetCurLower(value); }
      }
      public Builder SetCurLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurLower = true;
        result.curLower_ = value;
        return this;
      }
      public Builder SetCurLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurLower = true;
        result.curLower_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Field 4 merge. The reference comparison with FloatValue.DefaultInstance means a separately
      /// built wrapper that happens to hold a default value still takes the builder path.
      /// </summary>
      public Builder MergeCurLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCurLower &&
            result.curLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.curLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.curLower_).MergeFrom(value).BuildPartial();
        } else {
          result.curLower_ = value;
        }
        result.hasCurLower = true;
        return this;
      }
      public Builder ClearCurLower() {
        PrepareBuilder();
        result.hasCurLower = false;
        result.curLower_ = null;
        return this;
      }

      public bool HasVolUpper {
       get { return result.hasVolUpper; }
      }
      public global::google.protobuf.FloatValue VolUpper {
        get { return result.VolUpper; }
        set { SetVolUpper(value); }
      }
      public Builder SetVolUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolUpper = true;
        result.volUpper_ = value;
        return this;
      }
      public Builder SetVolUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolUpper = true;
        result.volUpper_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Field 5 merge. The presence flag is set after the value is stored, on both branches.
      /// </summary>
      public Builder MergeVolUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolUpper &&
            result.volUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.volUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.volUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.volUpper_ = value;
        }
        result.hasVolUpper = true;
        return this;
      }
      public Builder ClearVolUpper() {
        PrepareBuilder();
        result.hasVolUpper = false;
        result.volUpper_ = null;
        return this;
      }

      public bool HasVolLower {
       get { return result.hasVolLower; }
      }
      public global::google.protobuf.FloatValue VolLower {
        get { return result.VolLower; }
        set { SetVolLower(value); }
      }
      public Builder SetVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolLower = true;
        result.volLower_ = value;
        return this;
      }
      public Builder SetVolLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolLower = true;
        result.volLower_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Field 6 merge, following the same presence rules as the other float wrappers.
      /// </summary>
      public Builder MergeVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolLower &&
            result.volLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.volLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.volLower_).MergeFrom(value).BuildPartial();
        } else {
          result.volLower_ = value;
        }
        result.hasVolLower = true;
        return this;
      }
      public Builder ClearVolLower() {
        PrepareBuilder();
        result.hasVolLower = false;
        result.volLower_ = null;
        return this;
      }

      public bool HasInterval {
       get { return result.hasInterval; }
      }
      public global::google.protobuf.UInt32Value Interval {
        get { return result.Interval; }
        set { SetInterval(value); }
      }
      /// <summary>
      /// Replaces Interval, field 7, with an unsigned 32-bit wrapper.
      /// </summary>
      public Builder SetInterval(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasInterval = true;
        result.interval_ = value;
        return this;
      }
      public Builder SetInterval(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasInterval = true;
        result.interval_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Field 7 merge, performed through UInt32Value.CreateBuilder when both values are present.
      /// </summary>
      public Builder MergeInterval(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasInterval &&
            result.interval_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.interval_ = global::google.protobuf.UInt32Value.CreateBuilder(result.interval_).MergeFrom(value).BuildPartial();
        } else {
          result.interval_ = value;
        }
        result.hasInterval = true;
        return this;
      }
      public Builder ClearInterval() {
        PrepareBuilder();
        result.hasInterval = false;
        result.interval_ = null;
        return this;
      }

      public bool HasDetalCur {
       get { return result.hasDetalCur; }
      }
      public global::google.protobuf.FloatValue DetalCur {
        get { return result.DetalCur; }
        set { SetDetalCur(value); }
      }
      public Builder SetDetalCur(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDetalCur = true;
        result.detalCur_ = value;
        return this;
      }
      public Builder SetDetalCur(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDetalCur = true;
        result.detalCur_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Field 8 merge. A parsed repeat of tag 66 arrives at the same combined result, by the
      /// load-then-merge sequence in the parse loop.
      /// </summary>
      public Builder MergeDetalCur(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDetalCur &&
            result.detalCur_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.detalCur_ = global::google.protobuf.FloatValue.CreateBuilder(result.detalCur_).MergeFrom(value).BuildPartial();
        } else {
          result.detalCur_ = value;
        }
        result.hasDetalCur = true;
        return this;
      }
      public Builder ClearDetalCur() {
        PrepareBuilder();
        result.hasDetalCur = false;
        result.detalCur_ = null;
        return this;
      }

      public bool HasDetalVol {
       get { return result.hasDetalVol; }
      }
      public global::google.protobuf.FloatValue DetalVol {
        get { return result.DetalVol; }
        set { SetDetalVol(value); }
      }
      /// <summary>
      /// Sets field 9. Null is refused before any copy is made.
      /// </summary>
      public Builder SetDetalVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDetalVol = true;
        result.detalVol_ = value;
        return this;
      }
      public Builder SetDetalVol(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDetalVol = true;
        result.detalVol_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Field 9 merge, matching the other wrapper merges.
      /// </summary>
      public Builder MergeDetalVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDetalVol &&
            result.detalVol_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.detalVol_ = global::google.protobuf.FloatValue.CreateBuilder(result.detalVol_).MergeFrom(value).BuildPartial();
        } else {
          result.detalVol_ = value;
        }
        result.hasDetalVol = true;
        return this;
      }
      /// <summary>
      /// Clears field 9, so it is omitted from WriteTo and from CalcSerializedSize until it is set
      /// again.
      /// </summary>
      public Builder ClearDetalVol() {
        PrepareBuilder();
        result.hasDetalVol = false;
        result.detalVol_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
