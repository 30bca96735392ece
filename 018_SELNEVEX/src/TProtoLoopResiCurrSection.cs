// Written in the style of the protobuf-csharp-port classes beside it (message TProtoLoopResiCurrSection of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoLoopResiCurrSection : pb::GeneratedMessage<TProtoLoopResiCurrSection, TProtoLoopResiCurrSection.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty section, returned by DefaultInstance and used as the element prototype when
    /// TProtoLoopResi parses its CurrSections list. Builder.MergeFrom skips a reference to this
    /// exact object.
    /// </summary>
    private static readonly TProtoLoopResiCurrSection defaultInstance = new TProtoLoopResiCurrSection().MakeReadOnly();
    /// <summary>
    /// Names in ordinal order ("CurrLower" &lt; "CurrUpper" &lt; "IR") and parallel to the tag
    /// array below. So index 0 is field 2, index 1 is field 1 and index 2 is field 3. The parser's
    /// binary search depends on this order.
    /// </summary>
    private static readonly string[] _tProtoLoopResiCurrSectionFieldNames = new string[] { "CurrLower", "CurrUpper", "IR" };
    /// <summary>
    /// All three fields are fixed 32-bit floats (wire type 5). Field 1 gives 8 + 5 = 13, field 2
    /// gives 16 + 5 = 21, and field 3 gives 24 + 5 = 29.
    /// </summary>
    private static readonly uint[] _tProtoLoopResiCurrSectionFieldTags = new uint[] { 21, 13, 29 };
    public static TProtoLoopResiCurrSection DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoLoopResiCurrSection DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoLoopResiCurrSection ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoLoopResiCurrSection__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoLoopResiCurrSection, TProtoLoopResiCurrSection.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.StepInfo.internal__static_SELNEVEX_TProtoLoopResiCurrSection__FieldAccessorTable; }
    }

    public const int CurrUpperFieldNumber = 1;
    /// <summary>
    /// Each float keeps a flag beside it, so a 0F that was set explicitly is still written; an
    /// unset float also reads 0F.
    /// </summary>
    private bool hasCurrUpper;
    private float currUpper_;
    public bool HasCurrUpper {
      get { return hasCurrUpper; }
    }
    public float CurrUpper {
      get { return currUpper_; }
    }

    public const int CurrLowerFieldNumber = 2;
    private bool hasCurrLower;
    private float currLower_;
    public bool HasCurrLower {
      get { return hasCurrLower; }
    }
    public float CurrLower {
      get { return currLower_; }
    }

    public const int IRFieldNumber = 3;
    private bool hasIR;
    private float iR_;
    public bool HasIR {
      get { return hasIR; }
    }
    public float IR {
      get { return iR_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes the three floats in field-number order, each as a one-byte tag plus four value bytes,
    /// then the unknown fields. Names come from the sorted array, so CurrUpper (field 1) uses index
    /// 1 and CurrLower (field 2) uses index 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoLoopResiCurrSectionFieldNames;
      if (hasCurrUpper) {
        output.WriteFloat(1, field_names[1], CurrUpper);
      }
      if (hasCurrLower) {
        output.WriteFloat(2, field_names[0], CurrLower);
      }
      if (hasIR) {
        output.WriteFloat(3, field_names[2], IR);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet; once stored, it is returned directly and never
    /// recomputed.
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
    /// With all three floats set, the size is 3 × 5 = 15 bytes plus the unknown fields. With none
    /// set and no unknown fields, it is 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCurrUpper) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, CurrUpper);
      }
      if (hasCurrLower) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, CurrLower);
      }
      if (hasIR) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, IR);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static TProtoLoopResiCurrSection ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoLoopResiCurrSection ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoLoopResiCurrSection ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoLoopResiCurrSection ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoLoopResiCurrSection ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoLoopResiCurrSection ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoLoopResiCurrSection ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoLoopResiCurrSection ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoLoopResiCurrSection ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoLoopResiCurrSection ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// There is nothing to freeze, because the message holds only value fields. Returning this lets
    /// the default instance and BuildPartial use the same call as the outer message.
    /// </summary>
    private TProtoLoopResiCurrSection MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoLoopResiCurrSection prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Instances are created only here, through the default instance and PrepareBuilder; callers
    /// obtain one through CreateBuilder.
    /// </summary>
    private TProtoLoopResiCurrSection() { }
    /// <summary>
    /// Forces StepInfo's type initialiser to run before this class's descriptor members are used.
    /// </summary>
    static TProtoLoopResiCurrSection() {
      object.ReferenceEquals(global::SELNEVEX.StepInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoLoopResiCurrSection, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoLoopResiCurrSection cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TProtoLoopResiCurrSection result;

      /// <summary>
      /// Copy-on-write step before each change. The flag is cleared before MergeFrom(original),
      /// because MergeFrom calls back into this method and would otherwise copy again without end.
      /// </summary>
      private TProtoLoopResiCurrSection PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoLoopResiCurrSection original = result;
          result = new TProtoLoopResiCurrSection();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoLoopResiCurrSection MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Sharing a read-only result is harmless, since each builder copies before writing; a
      /// mutable result is copied into the clone by merging.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoLoopResiCurrSection.Descriptor; }
      }

      public override TProtoLoopResiCurrSection DefaultInstanceForType {
        get { return TProtoLoopResiCurrSection.DefaultInstance; }
      }

      /// <summary>
      /// Returns the builder's own instance and marks it read-only, so a later setter call copies
      /// it first and the returned section stays as built.
      /// </summary>
      public override TProtoLoopResiCurrSection BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoLoopResiCurrSection) {
          return MergeFrom((TProtoLoopResiCurrSection) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Each float set in other overwrites the current one; unset floats leave current values
      /// alone. So merging a section with only IR set changes only IR.
      /// </summary>
      public override Builder MergeFrom(TProtoLoopResiCurrSection other) {
        // This is a reference check: a different but empty section goes through the merge and
        // changes nothing.
        if (other == TProtoLoopResiCurrSection.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCurrUpper) {
          CurrUpper = other.CurrUpper;
        }
        if (other.HasCurrLower) {
          CurrLower = other.CurrLower;
        }
        if (other.HasIR) {
          IR = other.IR;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// A name-only tag such as "IR" is mapped through the sorted names to tag 29. Tags 13, 21 and
      /// 29 read floats and tag 0 is rejected. An end-group tag returns early, and any other tag is
      /// kept as an unknown field, added to the existing set.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoLoopResiCurrSectionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoLoopResiCurrSectionFieldTags[field_ordinal];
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
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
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
            case 13: {
              // The presence flag takes ReadFloat's result. A repeated occurrence of the same tag
              // overwrites the earlier float rather than merging with it.
              result.hasCurrUpper = input.ReadFloat(ref result.currUpper_);
              break;
            }
            case 21: {
              result.hasCurrLower = input.ReadFloat(ref result.currLower_);
              break;
            }
            case 29: {
              result.hasIR = input.ReadFloat(ref result.iR_);
              break;
            }
          }
        }

        // Unknown fields are stored only if at least one was read, leaving UnknownFields untouched
        // otherwise.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Getters read result without calling PrepareBuilder, so inspecting a builder never copies.
      /// </summary>
      public bool HasCurrUpper {
        get { return result.hasCurrUpper; }
      }
      public float CurrUpper {
        get { return result.CurrUpper; }
        set { SetCurrUpper(value); }
      }
      public Builder SetCurrUpper(float value) {
        PrepareBuilder();
        result.hasCurrUpper = true;
        result.currUpper_ = value;
        return this;
      }
      /// <summary>
      /// Resets both flag and value, so CurrUpper reads 0F and is left out of the output.
      /// </summary>
      public Builder ClearCurrUpper() {
        PrepareBuilder();
        result.hasCurrUpper = false;
        result.currUpper_ = 0F;
        return this;
      }

      public bool HasCurrLower {
        get { return result.hasCurrLower; }
      }
      public float CurrLower {
        get { return result.CurrLower; }
        set { SetCurrLower(value); }
      }
      public Builder SetCurrLower(float value) {
        PrepareBuilder();
        result.hasCurrLower = true;
        result.currLower_ = value;
        return this;
      }
      public Builder ClearCurrLower() {
        PrepareBuilder();
        result.hasCurrLower = false;
        result.currLower_ = 0F;
        return this;
      }

      public bool HasIR {
        get { return result.hasIR; }
      }
      public float IR {
        get { return result.IR; }
        set { SetIR(value); }
      }
      public Builder SetIR(float value) {
        PrepareBuilder();
        result.hasIR = true;
        result.iR_ = value;
        return this;
      }
      public Builder ClearIR() {
        PrepareBuilder();
        result.hasIR = false;
        result.iR_ = 0F;
        return this;
      }

    }
  }

}

#endregion Designer generated code
