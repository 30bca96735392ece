// Stand-in for Google.ProtocolBuffers.Descriptors of the protobuf-csharp-port runtime, written from
// what the generated descriptor holders in 018_SELNEVEX call: a holder hands over its serialized
// FileDescriptorProto and the holders of the files it imports; the file is parsed, its field types
// are resolved against itself and those imports, and the holder's assigner then takes the message
// descriptors by index.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Google.ProtocolBuffers.Descriptors {
    public class DescriptorValidationException : Exception {
        public DescriptorValidationException(string message) : base(message) {
        }
    }

    public sealed class FileDescriptor {
        public delegate ExtensionRegistry InternalDescriptorAssigner(FileDescriptor descriptor);

        private readonly List<MessageDescriptor> messageTypes = new List<MessageDescriptor>();
        private readonly List<EnumDescriptor> enumTypes = new List<EnumDescriptor>();
        private readonly List<string> dependencyNames = new List<string>();
        private readonly FileDescriptor[] dependencies;

        public string Name { get; private set; }
        public string Package { get; private set; }

        public IList<MessageDescriptor> MessageTypes {
            get { return new ReadOnlyCollection<MessageDescriptor>(messageTypes); }
        }

        public IList<EnumDescriptor> EnumTypes {
            get { return new ReadOnlyCollection<EnumDescriptor>(enumTypes); }
        }

        public IList<FileDescriptor> Dependencies {
            get { return new ReadOnlyCollection<FileDescriptor>(dependencies); }
        }

        private FileDescriptor(byte[] data, FileDescriptor[] dependencies) {
            this.dependencies = dependencies;
            Name = "";
            Package = "";
            CodedInputStream input = CodedInputStream.CreateInstance(data);
            uint tag;
            string unusedName;
            while (input.ReadTag(out tag, out unusedName)) {
                switch (tag) {
                    case 10: Name = DescriptorReader.String(input); break;
                    case 18: Package = DescriptorReader.String(input); break;
                    case 26: dependencyNames.Add(DescriptorReader.String(input)); break;
                    case 34: messageTypes.Add(new MessageDescriptor(DescriptorReader.Nested(input), this, Package)); break;
                    case 42: enumTypes.Add(new EnumDescriptor(DescriptorReader.Nested(input), this, Package)); break;
                    // This stub skips file options, services, top-level extensions and the public
                    // and weak import lists, so none of them can be read from it. The library's
                    // FileDescriptor keeps and exposes services, extensions and options.
                    default: DescriptorReader.Skip(input, tag); break;
                }
            }
        }

        public static FileDescriptor InternalBuildGeneratedFileFrom(byte[] descriptorData, FileDescriptor[] dependencies,
                                                                    InternalDescriptorAssigner descriptorAssigner) {
            FileDescriptor result = new FileDescriptor(descriptorData, dependencies);
            result.CrossLink();
            // This stub drops the ExtensionRegistry that the assigner returns. The library uses a
            // non-null registry to parse the descriptor data again with extensions, so custom
            // options are never seen here.
            descriptorAssigner(result);
            return result;
        }

        /// <summary>
        /// The imports handed over must be the files the schema names, in its order, and every
        /// message or enum type that a field names must be found in this file or in them.
        /// </summary>
        private void CrossLink() {
            if (dependencies.Length != dependencyNames.Count) {
                throw new DescriptorValidationException(Name + ": " + dependencyNames.Count + " imports expected, " + dependencies.Length + " given.");
            }
            for (int i = 0; i < dependencies.Length; i++) {
                if (dependencies[i] == null || dependencies[i].Name != dependencyNames[i]) {
                    throw new DescriptorValidationException(Name + ": import " + dependencyNames[i] + " was not given at index " + i + ".");
                }
            }
            Dictionary<string, object> types = new Dictionary<string, object>();
            AddTypes(types);
            foreach (FileDescriptor dependency in dependencies) {
                dependency.AddTypes(types);
            }
            foreach (MessageDescriptor message in AllMessages()) {
                foreach (FieldDescriptor field in message.Fields) {
                    if (field.TypeName == null) {
                        continue;
                    }
                    object type;
                    // Only the leading dot is stripped, and the rest must equal a full name
                    // exactly. The library also resolves relative type names by searching outward
                    // from the field's scope. Because the dictionary is filled by plain
                    // assignment, a full name added twice silently keeps its last entry, where the
                    // library rejects a name defined twice in one file.
                    if (!types.TryGetValue(field.TypeName.TrimStart('.'), out type)) {
                        throw new DescriptorValidationException(message.FullName + "." + field.Name + ": type " + field.TypeName + " is not defined.");
                    }
                    field.MessageType = type as MessageDescriptor;
                    field.EnumType = type as EnumDescriptor;
                }
            }
        }

        private IEnumerable<MessageDescriptor> AllMessages() {
            Stack<MessageDescriptor> pending = new Stack<MessageDescriptor>(messageTypes);
            while (pending.Count > 0) {
                MessageDescriptor message = pending.Pop();
                yield return message;
                foreach (MessageDescriptor nested in message.NestedTypes) {
                    pending.Push(nested);
                }
            }
        }

        private void AddTypes(Dictionary<string, object> types) {
            foreach (MessageDescriptor message in AllMessages()) {
                types[message.FullName] = message;
                foreach (EnumDescriptor nested in message.EnumTypes) {
                    types[nested.FullName] = nested;
                }
            }
            foreach (EnumDescriptor e in enumTypes) {
                types[e.FullName] = e;
            }
        }
    }

    public sealed class MessageDescriptor {
        private readonly List<FieldDescriptor> fields = new List<FieldDescriptor>();
        private readonly List<MessageDescriptor> nestedTypes = new List<MessageDescriptor>();
        private readonly List<EnumDescriptor> enumTypes = new List<EnumDescriptor>();

        public string Name { get; private set; }
        public string FullName { get; private set; }
        public FileDescriptor File { get; private set; }

        public IList<FieldDescriptor> Fields {
            get { return new ReadOnlyCollection<FieldDescriptor>(fields); }
        }

        public IList<MessageDescriptor> NestedTypes {
            get { return new ReadOnlyCollection<MessageDescriptor>(nestedTypes); }
        }

        public IList<EnumDescriptor> EnumTypes {
            get { return new ReadOnlyCollection<EnumDescriptor>(enumTypes); }
        }

        internal MessageDescriptor(CodedInputStream input, FileDescriptor file, string scope) {
            File = file;
            uint tag;
            string unusedName;
            List<CodedInputStream> pendingNested = new List<CodedInputStream>();
            while (input.ReadTag(out tag, out unusedName)) {
                switch (tag) {
                    case 10: Name = DescriptorReader.String(input); break;
                    case 18: fields.Add(new FieldDescriptor(DescriptorReader.Nested(input), this)); break;
                    case 26: pendingNested.Add(DescriptorReader.Nested(input)); break;
                    case 34: enumTypes.Add(new EnumDescriptor(DescriptorReader.Nested(input), file, null)); break;
                    // This stub skips a message's nested extensions, extension ranges and options,
                    // while the library's MessageDescriptor exposes its extensions and options.
                    default: DescriptorReader.Skip(input, tag); break;
                }
            }
            FullName = string.IsNullOrEmpty(scope) ? Name : scope + "." + Name;
            foreach (CodedInputStream nested in pendingNested) {
                if (nested != null) {
                    nestedTypes.Add(new MessageDescriptor(nested, file, FullName));
                }
            }
            foreach (EnumDescriptor e in enumTypes) {
                e.SetScope(FullName);
            }
        }

        public FieldDescriptor FindFieldByNumber(int number) {
            return fields.Find(f => f.FieldNumber == number);
        }

        public FieldDescriptor FindFieldByName(string name) {
            return fields.Find(f => f.Name == name);
        }
    }

    public sealed class FieldDescriptor {
        public string Name { get; private set; }
        public int FieldNumber { get; private set; }
        /// <summary>1 optional, 2 required, 3 repeated (FieldDescriptorProto.Label).</summary>
        public int Label { get; private set; }
        /// <summary>FieldDescriptorProto.Type: 2 float, 5 int32, 9 string, 11 message, 12 bytes, 13 uint32, 14 enum...</summary>
        public int FieldType { get; private set; }
        public string TypeName { get; private set; }
        public MessageDescriptor ContainingType { get; private set; }
        public MessageDescriptor MessageType { get; internal set; }
        public EnumDescriptor EnumType { get; internal set; }

        public bool IsRepeated {
            get { return Label == 3; }
        }

        internal FieldDescriptor(CodedInputStream input, MessageDescriptor containingType) {
            ContainingType = containingType;
            uint tag;
            string unusedName;
            while (input.ReadTag(out tag, out unusedName)) {
                switch (tag) {
                    case 10: Name = DescriptorReader.String(input); break;
                    case 24: FieldNumber = DescriptorReader.Int(input); break;
                    case 32: Label = DescriptorReader.Int(input); break;
                    case 40: FieldType = DescriptorReader.Int(input); break;
                    case 50: TypeName = DescriptorReader.String(input); break;
                    // This stub skips default_value, extendee and options, so these descriptors
                    // carry no default values or options. The library's FieldDescriptor exposes
                    // both DefaultValue and Options.
                    default: DescriptorReader.Skip(input, tag); break;
                }
            }
        }
    }

    public sealed class EnumDescriptor {
        private readonly Dictionary<string, int> values = new Dictionary<string, int>();
        private readonly string name;

        public string Name {
            get { return name; }
        }

        public string FullName { get; private set; }
        public FileDescriptor File { get; private set; }

        /// <summary>
        /// In this stub, Values is a map from value name to number, so a repeated name keeps only
        /// its last number. The library's EnumDescriptor.Values is a list of EnumValueDescriptor
        /// objects.
        /// </summary>
        public IDictionary<string, int> Values {
            get { return values; }
        }

        internal EnumDescriptor(CodedInputStream input, FileDescriptor file, string scope) {
            File = file;
            uint tag;
            string unusedName;
            while (input.ReadTag(out tag, out unusedName)) {
                if (tag == 10) {
                    name = DescriptorReader.String(input);
                } else if (tag == 18) {
                    CodedInputStream value = DescriptorReader.Nested(input);
                    string valueName = null;
                    int number = 0;
                    while (value.ReadTag(out tag, out unusedName)) {
                        if (tag == 10) valueName = DescriptorReader.String(value);
                        else if (tag == 16) number = DescriptorReader.Int(value);
                        else DescriptorReader.Skip(value, tag);
                    }
                    values[valueName] = number;
                } else {
                    DescriptorReader.Skip(input, tag);
                }
            }
            SetScope(scope);
        }

        internal void SetScope(string scope) {
            FullName = string.IsNullOrEmpty(scope) ? name : scope + "." + name;
        }
    }

    internal static class DescriptorReader {
        internal static string String(CodedInputStream input) {
            string value = null;
            input.ReadString(ref value);
            return value;
        }

        internal static int Int(CodedInputStream input) {
            int value = 0;
            input.ReadInt32(ref value);
            return value;
        }

        internal static CodedInputStream Nested(CodedInputStream input) {
            ByteString bytes = null;
            input.ReadBytes(ref bytes);
            return CodedInputStream.CreateInstance(ByteString.Unsafe.GetBuffer(bytes));
        }

        internal static void Skip(CodedInputStream input, uint tag) {
            input.ReadRawField(tag);
        }
    }
}
