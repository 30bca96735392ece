// Written in the style of the protobuf-csharp-port classes beside it (message TIdleVoltPress of StartInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TIdleVoltPress : pb::GeneratedMessage<TIdleVoltPress, TIdleVoltPress.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty message that builders start from and that MergeFrom recognizes by reference as
    /// nothing to merge.
    /// </summary>
    private static readonly TIdleVoltPress defaultInstance = new TIdleVoltPress().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally for the binary search in MergeFrom, so "Press" comes before "Volt" even
    /// though Volt is field 1. Throughout this class, index 0 is Press and index 1 is Volt.
    /// </summary>
    private static readonly string[] _tIdleVoltPressFieldNames = new string[] { "Press", "Volt" };
    /// <summary>
    /// Parallel to the names: Press is (2&lt;&lt;3)|5 = 21 and Volt is (1&lt;&lt;3)|5 = 13, where
    /// wire type 5 is a fixed 32-bit value.
    /// </summary>
    private static readonly uint[] _tIdleVoltPressFieldTags = new uint[] { 21, 13 };
    public static TIdleVoltPress DefaultInstance {
      get { return defaultInstance; }
    }

    public override TIdleVoltPress DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TIdleVoltPress ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TIdleVoltPress__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TIdleVoltPress, TIdleVoltPress.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StartInfo.internal__static_SELNEVEX_TIdleVoltPress__FieldAccessorTable; }
    }

    public const int VoltFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value, so a Volt of 0 that was set is still serialized
    /// while an unset one is not.
    /// </summary>
    private bool hasVolt;
    private float volt_;
    public bool HasVolt {
      get { return hasVolt; }
    }
    public float Volt {
      get { return volt_; }
    }

    public const int PressFieldNumber = 2;
    private bool hasPress;
    private float press_;
    public bool HasPress {
      get { return hasPress; }
    }
    public float Press {
      get { return press_; }
    }

    /// <summary>
    /// No field is required, so this is true even when neither value is present.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing.
      CalcSerializedSize();
      string[] field_names = _tIdleVoltPressFieldNames;
      if (hasVolt) {
        // Written in field-number order, so Volt takes field_names[1] and Press takes
        // field_names[0], matching the sorted name table.
        output.WriteFloat(1, field_names[1], Volt);
      }
      if (hasPress) {
        output.WriteFloat(2, field_names[0], Press);
      }
      // Writes back fields kept from parsing that this class does not know.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet.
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
      if (hasVolt) {
        // A float always takes 4 bytes after a one-byte tag, so each present field adds 5 whatever
        // its value. Both set gives 10, plus any unknown fields.
        size += pb::CodedOutputStream.ComputeFloatSize(1, Volt);
      }
      if (hasPress) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, Press);
      }
      size += UnknownFields.SerializedSize;
      // Later calls return this cached total, so the message must not change after it has been
      // measured.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload merges the input into a new builder and builds the result.
    /// </summary>
    public static TIdleVoltPress ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TIdleVoltPress ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TIdleVoltPress ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TIdleVoltPress ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TIdleVoltPress ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TIdleVoltPress ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TIdleVoltPress ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TIdleVoltPress ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Expects a length prefix before the message body, so the stream can carry several messages
    /// back to back.
    /// </summary>
    public static TIdleVoltPress ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TIdleVoltPress ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Hands back the same object. The builder's read-only flag is what stops later edits.
    /// </summary>
    private TIdleVoltPress MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TIdleVoltPress prototype) {
      return new Builder(prototype);
    }

    private TIdleVoltPress() { }
    /// <summary>
    /// Touching the StartInfo descriptor forces its static setup to run before this type's
    /// descriptor or accessor table is read.
    /// </summary>
    static TIdleVoltPress() {
      object.ReferenceEquals(global::SELNEVEX.StartInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TIdleVoltPress, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Shares the default instance until the first change forces a private copy.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TIdleVoltPress cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TIdleVoltPress result;

      /// <summary>
      /// If the result may be shared, a new instance is made and the old values merged into it. The
      /// flag is cleared before MergeFrom so the nested PrepareBuilder call does not copy a second
      /// time.
      /// </summary>
      private TIdleVoltPress PrepareBuilder() {
        if (resultIsReadOnly) {
          TIdleVoltPress original = result;
          result = new TIdleVoltPress();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TIdleVoltPress MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default instead of zeroing the current result, which may already
      /// belong to a built message.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Shares a read-only result with the clone, but copies a mutable one so later edits stay
      /// separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TIdleVoltPress.Descriptor; }
      }

      public override TIdleVoltPress DefaultInstanceForType {
        get { return TIdleVoltPress.DefaultInstance; }
      }

      /// <summary>
      /// After this call the next change on the builder copies first, so the returned message keeps
      /// its values.
      /// </summary>
      public override TIdleVoltPress BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TIdleVoltPress) {
          return MergeFrom((TIdleVoltPress) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies each field that other marks present, overwriting this builder's value. A Volt
      /// explicitly set to 0 in other therefore replaces a non-zero Volt here.
      /// </summary>
      public override Builder MergeFrom(TIdleVoltPress other) {
        if (other == TIdleVoltPress.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasVolt) {
          Volt = other.Volt;
        }
        if (other.HasPress) {
          Press = other.Press;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops over tags until the input ends or an end-group tag appears, then stores any unknown
      /// fields that were gathered.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            // A named field is mapped to its binary tag through the two sorted tables; for
            // example, "Press" is found at index 0 and becomes 21.
            int field_ordinal = global::System.Array.BinarySearch(_tIdleVoltPressFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tIdleVoltPressFieldTags[field_ordinal];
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
              // A zero tag without a name cannot be a field and aborts the parse.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Reaching an end-group tag hands control back to an enclosing message that is
              // reading this one as a group.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Tags this class does not know are kept, added to the current unknown fields,
              // instead of being dropped.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 13: {
              // Tag 13 is Volt and 21 is Press; the read's return value becomes the has flag.
              result.hasVolt = input.ReadFloat(ref result.volt_);
              break;
            }
            case 21: {
              result.hasPress = input.ReadFloat(ref result.press_);
              break;
            }
          }
        }

        // Unknown fields are committed once, after the loop.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasVolt {
        get { return result.hasVolt; }
      }
      public float Volt {
        get { return result.Volt; }
        set { SetVolt(value); }
      }
      public Builder SetVolt(float value) {
        // Copy-on-write before the write, so built messages stay as they were.
        PrepareBuilder();
        result.hasVolt = true;
        result.volt_ = value;
        return this;
      }
      public Builder ClearVolt() {
        PrepareBuilder();
        result.hasVolt = false;
        // Resetting to 0F and clearing the flag drops the field from output again.
        result.volt_ = 0F;
        return this;
      }

      public bool HasPress {
        get { return result.hasPress; }
      }
      public float Press {
        get { return result.Press; }
        set { SetPress(value); }
      }
      public Builder SetPress(float value) {
        PrepareBuilder();
        result.hasPress = true;
        result.press_ = value;
        return this;
      }
      public Builder ClearPress() {
        PrepareBuilder();
        result.hasPress = false;
        result.press_ = 0F;
        return this;
      }

    }
  }

}

#endregion Designer generated code
