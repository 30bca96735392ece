/*
 * Carries a PLC control response as a protocol buffer message. TRespPlcCtrl holds a control type,
 * a process number and a repeated list of level numbers, and its nested Builder is how callers
 * create or change one. Parsing runs through Builder.MergeFrom, which reads tags from a coded
 * stream into the builder's private result, and BuildParsed then freezes that result. Writing goes
 * through WriteTo, which computes and caches the size before writing each set field. PlcCtrlType
 * builds a file descriptor from embedded bytes in its static constructor. TRespPlcCtrl reads its
 * own descriptor and accessor table from PlcContrl, whose static initialization it triggers first.
 */
#pragma warning disable 1591, 0612, 3021, 0414, 0169
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using System;
using System.Collections.Generic;
using System.IO;
namespace SELNEVEX {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class PlcCtrlType {

    #region Extension registration
    /// <summary>
    /// Adds nothing to the registry; the assigner in the static constructor calls it and returns
    /// the registry unchanged.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Descriptor
    /// <summary>
    /// The backing field is null until the static constructor's assigner runs, and C# runs that
    /// constructor before any static member is read, so callers see the built descriptor.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static PlcCtrlType() {
      // The decoded bytes are a serialized file descriptor, which InternalBuildGeneratedFileFrom
      // parses before calling the assigner with the resulting root.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChFQbGNDdHJsVHlwZS5wcm90bxIHQlRTUExVUyrZBgoMVFBsY0N0cmxUeXBl", 
            "EhEKDWN0cGN0Q3lsaW5kZXIQABIQCgxjdHBjdEhpZ2hBaXIQARIPCgtjdHBj", 
            "dExvd0FpchACEg8KC2N0cGN0V1pZQWlyEAMSDwoLY3RwY3RHYXBBaXIQBBIN", 
            "CgljdHBjdFRlbXAQBRIOCgpjdHBjdFByZXNzEAYSFAoQY3RwY3RDbGFtcFN0", 
            "YXR1cxAHEhEKDWN0cGN0TWF0ZXJpYWwQCBIUChBjdHBjdFRyYW5zcGxhbnQx", 
            "EAkSFAoQY3RwY3RTZW5kUmVxdWVzdBAKEhQKEGN0cGN0VHJhbnNwbGFudDIQ", 
            "CxIVChFjdHBjdEZvcm1hdFN0YXR1cxAMEhMKD2N0cGN0QXV0b1N0YXR1cxAN", 
            "EhQKEGN0cGN0TWF0ZXJpYWxFbmQQDhISCg5jdHBjdFByZXNzVGVtcBAPEhUK", 
            "EWN0cGN0QlRTRXJyb3JDb2RlEBASEwoPY3RwY3RDYWxpUmVzdWx0EBESFgoS", 
            "Y3RwY3RFeHBvcnREYXRhRW5kEBISGAoUY3RwY3RTcG90Q2hlY2tSZXN1bHQQ", 
            "ExIXChNjdHBjdFNwb3RDaGVja1N0YXJ0EBQSFwoTY3RwY3RQb2xhcml0eVJl", 
            "c3VsdBAVEhMKD2N0cGN0U21va2VBbGFybRAWEhUKEWN0cGN0U2V0Rml4U3Rh", 
            "dHVzEBcSFwoTY3RwY3RGaXJlQWNjZXNzRG9vchAYEhIKDmN0cGN0RmlyZVNw", 
            "cmF5EBkSHQoZY3RwY3RDbGVhclZvbFN1ZGRlbmx5RmxhZxAaEiEKHWN0cGN0", 
            "Q2xlYXJTaW5nbGVDZWxsVGVtcEFsYXJtEBsSHgoaY3RwY3RDbGVhck11bENl", 
            "bGxUZW1wQWxhcm0QHBImCiJjdHBjdENsZWFyRWFybHlTaW5nbGVDZWxsVGVt", 
            "cEFsYXJtEB0SFQoRY3RwY3RBZG9wdENvbm5lY3QQHhIeChpjdHBjdENsZWFy", 
            "R2xvYmFsVm9sVXBBbGFybRAfEhcKE2N0cGN0Tm90aWNlRml4U3RhcnQQIBIW", 
            "ChJjdHBjdE5vdGljZUZpeFN0b3AQIRIdChljdHBjdFN0b3BDaGVja1N0YXR1", 
            "c0luT0NQECISFwoTY3RwY3RBdXRvQ2FpbFN0YXR1cxAjYgZwcm90bzM="));
      // The assigner stores the root in the descriptor field before anything can read Descriptor,
      // then returns an extension registry that nothing is added to.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty array builds this descriptor with no dependency descriptors.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
    
  }

  #region Messages

  /// <summary>
  /// The shared DefaultInstance has no field set and an empty Level list, and MakeReadOnly freezes
  /// it so it is never changed.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TRespPlcCtrl : pb::GeneratedMessage<TRespPlcCtrl, TRespPlcCtrl.Builder>, ProtoInterface {
    private static readonly TRespPlcCtrl defaultInstance = new TRespPlcCtrl().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order because MergeFrom finds names here with Array.BinarySearch;
    /// reordering it breaks lookup by name.
    /// </summary>
    private static readonly string[] _tRespPlcCtrlFieldNames = new string[] { "CtrlType", "Level", "Process" };
    /// <summary>
    /// Parallel to the names array, each entry is the field number shifted left three bits plus
    /// wire type 0: Level is 3&lt;&lt;3|0 = 24 and Process is 2&lt;&lt;3|0 = 16, so both arrays
    /// must change together.
    /// </summary>
    private static readonly uint[] _tRespPlcCtrlFieldTags = new uint[] { 8, 24, 16 };
    
    public const int CtrlTypeFieldNumber = 1;
    /// <summary>
    /// The flag records presence, because the default value ctpctCylinder cannot tell an explicit
    /// value from an absent one.
    /// </summary>
    private bool hasCtrlType;
    private global::SELNEVEX.TPlcCtrlType ctrlType_ = global::SELNEVEX.TPlcCtrlType.ctpctCylinder;
    
    public const int ProcessFieldNumber = 2;
    private bool hasProcess;
    private uint process_;
    
    public const int LevelFieldNumber = 3;
    /// <summary>
    /// Level has no presence flag, so an empty list means absent; MakeReadOnly freezes this list
    /// along with the message.
    /// </summary>
    private pbc::PopsicleList<uint> level_ = new pbc::PopsicleList<uint>();
    
    /// <summary>
    /// Private, so instances come from DefaultInstance, the ParseFrom methods or a Builder.
    /// </summary>
    private TRespPlcCtrl() { }
    
    public static TRespPlcCtrl DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TRespPlcCtrl DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TRespPlcCtrl ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.PlcContrl.internal__static_SELNEVEX_TRespPlcCtrl__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TRespPlcCtrl, TRespPlcCtrl.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.PlcContrl.internal__static_SELNEVEX_TRespPlcCtrl__FieldAccessorTable; }
    }
    
    public bool HasCtrlType {
      get { return hasCtrlType; }
    }
    public global::SELNEVEX.TPlcCtrlType CtrlType {
      get { return ctrlType_; }
    }
    
    public bool HasProcess {
      get { return hasProcess; }
    }
    [global::System.CLSCompliant(false)]
    public uint Process {
      get { return process_; }
    }
    
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> LevelList {
      // Hands out a read-only view, so callers cannot alter the message through the returned list.
      get { return pbc::Lists.AsReadOnly(level_); }
    }
    public int LevelCount {
      get { return level_.Count; }
    }
    /// <summary>
    /// index must lie in 0..LevelCount-1.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint GetLevel(int index) {
      return level_[index];
    }
    
    /// <summary>
    /// Always true: there is no field whose absence would make the message incomplete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any field is written; the returned size is not used
      // here.
      CalcSerializedSize();
      // Indices follow the sorted name array, not field numbers: [0] is CtrlType, [1] is Level and
      // [2] is Process.
      string[] field_names = _tRespPlcCtrlFieldNames;
      if (hasCtrlType) {
        output.WriteEnum(1, field_names[0], (int) CtrlType, CtrlType);
      }
      if (hasProcess) {
        output.WriteUInt32(2, field_names[2], Process);
      }
      if (level_.Count > 0) {
        // Written unpacked, one tag per element, which is why CalcSerializedSize adds one tag byte
        // for each element.
        output.WriteUInt32Array(3, field_names[1], level_);
      }
      // Unknown fields kept from parsing are written back after the known ones.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means not yet computed; a real size is never negative, so the sentinel cannot clash with
    /// one.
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
    /// Worked example: a CtrlType whose value fits one varint byte adds 2 bytes, Process = 300 adds
    /// 1 tag byte plus 2 value bytes = 3, and Level {5, 300} adds data 1 + 2 = 3 plus 2 tag bytes =
    /// 5, for 10 before unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasCtrlType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) CtrlType);
      }
      if (hasProcess) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, Process);
      }
      {
        int dataSize = 0;
        foreach (uint element in LevelList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Tag 24 fits in a single varint byte, so each unpacked element costs exactly one tag
        // byte.
        size += 1 * level_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TRespPlcCtrl ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload starts a fresh builder, merges the input and freezes the result
      // with BuildParsed.
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static TRespPlcCtrl ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespPlcCtrl ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static TRespPlcCtrl ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TRespPlcCtrl ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static TRespPlcCtrl ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited form reads a length prefix first, so several messages can follow one another
    /// on one stream.
    /// </summary>
    public static TRespPlcCtrl ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TRespPlcCtrl ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static TRespPlcCtrl ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static TRespPlcCtrl ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the Level list and returns this same instance; BuildPartial calls it when handing
    /// out a result.
    /// </summary>
    private TRespPlcCtrl MakeReadOnly() {
      level_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first change copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TRespPlcCtrl prototype) {
      return new Builder(prototype);
    }
    static TRespPlcCtrl() {
      // Reading PlcContrl.Descriptor makes PlcContrl's static initialization run before this type
      // reads its descriptor and accessor-table fields; the comparison result itself is discarded.
      object.ReferenceEquals(global::SELNEVEX.PlcContrl.Descriptor, null);
    }
    
    /// <summary>
    /// A copy-on-write builder: result may be a shared read-only message, either the default
    /// instance or a prototype, until PrepareBuilder copies it on the first change.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TRespPlcCtrl, Builder> {
      private bool resultIsReadOnly;
      private TRespPlcCtrl result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TRespPlcCtrl cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Before the first change, swaps a shared read-only result for a new private message and
      /// merges the old values into it, so the default instance and any built message stay
      /// unchanged. resultIsReadOnly is cleared before MergeFrom, so the PrepareBuilder call inside
      /// MergeFrom does not copy again.
      /// </summary>
      private TRespPlcCtrl PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespPlcCtrl original = result;
          result = new TRespPlcCtrl();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TRespPlcCtrl MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Points back at the shared default instead of clearing fields in place, so a message built
      /// earlier is not touched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared; a mutable one is copied through MergeFrom so the two
      /// builders cannot change each other's message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::SELNEVEX.TRespPlcCtrl.Descriptor; }
      }
      
      public override TRespPlcCtrl DefaultInstanceForType {
        get { return global::SELNEVEX.TRespPlcCtrl.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes and returns the working message itself, not a copy. Any later change through this
      /// builder first copies it in PrepareBuilder, so the returned message keeps its values.
      /// </summary>
      public override TRespPlcCtrl BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of another type fall back to the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespPlcCtrl) {
          return MergeFrom((TRespPlcCtrl) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TRespPlcCtrl other) {
        // The default instance has nothing to contribute, so merging it is skipped; the check
        // compares references.
        if (other == global::SELNEVEX.TRespPlcCtrl.DefaultInstance) return this;
        PrepareBuilder();
        // Scalars overwrite only when set in other, while Level elements are appended after the
        // existing ones, so merging {1,2} into {3} gives {3,1,2}.
        if (other.HasCtrlType) {
          CtrlType = other.CtrlType;
        }
        if (other.HasProcess) {
          Process = other.Process;
        }
        if (other.level_.Count != 0) {
          result.level_.Add(other.level_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Loops until ReadTag reports end of input, or returns early on an end-group tag; either
      /// way, collected unknown fields are stored first.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily and seeded from the current unknown fields, then stored back only if
        // something was added.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input that identifies fields by name; the name is
          // mapped to its wire tag through the sorted names array, and an unmatched name goes to
          // the unknown-field set.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespPlcCtrlFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespPlcCtrlFieldTags[field_ordinal];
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
              // A zero tag with no name does not identify any field.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Unrecognised tags are kept as unknown fields so WriteTo can write them back.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // The schema is proto3, so the enum is open: a number TPlcCtrlType does not name is
              // kept in CtrlType as it is. The unknown-field branch stays for closed enums.
              if(input.ReadEnum(ref result.ctrlType_, out unknown)) {
                result.hasCtrlType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 16: {
              // hasProcess takes ReadUInt32's result, so it is set only when a value was actually
              // read.
              result.hasProcess = input.ReadUInt32(ref result.process_);
              break;
            }
            // Tag 24 is one unpacked varint and 26 (3<<3|2) is a packed, length-delimited run;
            // both cases append to level_ through ReadUInt32Array.
            case 24:
            case 26: {
              input.ReadUInt32Array(tag, field_name, result.level_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasCtrlType {
        get { return result.hasCtrlType; }
      }
      public global::SELNEVEX.TPlcCtrlType CtrlType {
        get { return result.CtrlType; }
        set { SetCtrlType(value); }
      }
      /// <summary>
      /// Marks the field present for every value, ctpctCylinder included, so WriteTo writes it.
      /// </summary>
      public Builder SetCtrlType(global::SELNEVEX.TPlcCtrlType value) {
        PrepareBuilder();
        result.hasCtrlType = true;
        result.ctrlType_ = value;
        return this;
      }
      /// <summary>
      /// Resets to the same default the field starts with and marks it absent, so WriteTo skips it.
      /// </summary>
      public Builder ClearCtrlType() {
        PrepareBuilder();
        result.hasCtrlType = false;
        result.ctrlType_ = global::SELNEVEX.TPlcCtrlType.ctpctCylinder;
        return this;
      }
      
      public bool HasProcess {
        get { return result.hasProcess; }
      }
      [global::System.CLSCompliant(false)]
      public uint Process {
        get { return result.Process; }
        set { SetProcess(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetProcess(uint value) {
        PrepareBuilder();
        result.hasProcess = true;
        result.process_ = value;
        return this;
      }
      public Builder ClearProcess() {
        PrepareBuilder();
        result.hasProcess = false;
        result.process_ = 0U;
        return this;
      }
      
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> LevelList {
        // Copies first if needed, then returns the working message's own mutable list, so changes
        // made through it land in the message being built.
        get { return PrepareBuilder().level_; }
      }
      public int LevelCount {
        get { return result.LevelCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetLevel(int index) {
        return result.GetLevel(index);
      }
      /// <summary>
      /// index must name an existing element; AddLevel is the way to grow the list.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetLevel(int index, uint value) {
        PrepareBuilder();
        result.level_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddLevel(uint value) {
        PrepareBuilder();
        result.level_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeLevel(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.level_.Add(values);
        return this;
      }
      public Builder ClearLevel() {
        PrepareBuilder();
        result.level_.Clear();
        return this;
      }
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
