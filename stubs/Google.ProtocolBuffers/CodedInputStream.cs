// Stand-in for Google.ProtocolBuffers.ICodedInputStream / CodedInputStream of the
// protobuf-csharp-port runtime, written from what the generated classes in 018_SELNEVEX call:
// reads the protobuf wire format (varints, fixed32/64, length-delimited fields, nested messages).
// Repeated scalars are accepted both packed and unpacked.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Google.ProtocolBuffers {
    /// <summary>
    /// Only part of the runtime's ICodedInputStream is declared here: readers such as ReadFixed32,
    /// ReadSFixed32, ReadSFixed64, ReadSInt32 and ReadGroup are absent, as is the public SkipField.
    /// </summary>
    public interface ICodedInputStream {
        bool ReadTag(out uint fieldTag, out string fieldName);
        bool ReadDouble(ref double value);
        bool ReadFloat(ref float value);
        bool ReadUInt64(ref ulong value);
        bool ReadInt64(ref long value);
        bool ReadInt32(ref int value);
        bool ReadUInt32(ref uint value);
        bool ReadBool(ref bool value);
        bool ReadFixed64(ref ulong value);
        bool ReadSInt64(ref long value);
        bool ReadString(ref string value);
        bool ReadBytes(ref ByteString value);
        bool ReadEnum<T>(ref T value, out object unknown) where T : struct, IComparable, IFormattable;
        void ReadMessage(IBuilder builder, ExtensionRegistry extensionRegistry);
        void ReadUInt32Array(uint fieldTag, string fieldName, ICollection<uint> list);
        void ReadInt32Array(uint fieldTag, string fieldName, ICollection<int> list);
        void ReadUInt64Array(uint fieldTag, string fieldName, ICollection<ulong> list);
        void ReadInt64Array(uint fieldTag, string fieldName, ICollection<long> list);
        void ReadFloatArray(uint fieldTag, string fieldName, ICollection<float> list);
        void ReadDoubleArray(uint fieldTag, string fieldName, ICollection<double> list);
        void ReadBoolArray(uint fieldTag, string fieldName, ICollection<bool> list);
        void ReadStringArray(uint fieldTag, string fieldName, ICollection<string> list);
        void ReadBytesArray(uint fieldTag, string fieldName, ICollection<ByteString> list);
        void ReadEnumArray<T>(uint fieldTag, string fieldName, ICollection<T> list, out ICollection<object> unknown) where T : struct, IComparable, IFormattable;
        void ReadMessageArray<T>(uint fieldTag, string fieldName, ICollection<T> list, T messageType, ExtensionRegistry registry) where T : IMessage;
        bool IsAtEnd { get; }
    }

    public sealed class CodedInputStream : ICodedInputStream {
        private const int RecursionLimit = 64;
        private readonly byte[] buffer;
        private int pos;
        private int limit;
        private int depth;

        private CodedInputStream(byte[] buffer, int offset, int length) {
            this.buffer = buffer;
            pos = offset;
            limit = offset + length;
        }

        public static CodedInputStream CreateInstance(byte[] buffer) {
            return new CodedInputStream(buffer, 0, buffer.Length);
        }

        public static CodedInputStream CreateInstance(byte[] buffer, int offset, int length) {
            return new CodedInputStream(buffer, offset, length);
        }

        /// <summary>The stream is read to its end first; the messages here are small.</summary>
        public static CodedInputStream CreateInstance(Stream input) {
            MemoryStream copy = new MemoryStream();
            input.CopyTo(copy);
            return CreateInstance(copy.ToArray());
        }

        public bool IsAtEnd {
            get { return pos >= limit; }
        }

        public bool ReadTag(out uint fieldTag, out string fieldName) {
            fieldName = null;
            if (IsAtEnd) {
                fieldTag = 0;
                return false;
            }
            fieldTag = ReadRawVarint32();
            if (fieldTag == 0) {
                throw InvalidProtocolBufferException.InvalidTag();
            }
            return true;
        }

        public bool ReadDouble(ref double value) {
            value = BitConverter.Int64BitsToDouble((long)ReadRawLittleEndian64());
            return true;
        }

        public bool ReadFloat(ref float value) {
            byte[] raw = BitConverter.GetBytes(ReadRawLittleEndian32());
            value = BitConverter.ToSingle(raw, 0);
            return true;
        }

        public bool ReadUInt64(ref ulong value) {
            value = ReadRawVarint64();
            return true;
        }

        public bool ReadInt64(ref long value) {
            value = (long)ReadRawVarint64();
            return true;
        }

        public bool ReadInt32(ref int value) {
            value = (int)ReadRawVarint64();
            return true;
        }

        public bool ReadUInt32(ref uint value) {
            value = ReadRawVarint32();
            return true;
        }

        public bool ReadBool(ref bool value) {
            value = ReadRawVarint64() != 0;
            return true;
        }

        public bool ReadFixed64(ref ulong value) {
            value = ReadRawLittleEndian64();
            return true;
        }

        /// <summary>ZigZag: 0, -1, 1, -2 ... are sent as 0, 1, 2, 3 ...</summary>
        public bool ReadSInt64(ref long value) {
            ulong raw = ReadRawVarint64();
            value = (long)(raw >> 1) ^ -(long)(raw & 1);
            return true;
        }

        public bool ReadString(ref string value) {
            int size = ReadLength();
            value = Encoding.UTF8.GetString(buffer, pos, size);
            pos += size;
            return true;
        }

        public bool ReadBytes(ref ByteString value) {
            int size = ReadLength();
            value = ByteString.CopyFrom(buffer, pos, size);
            pos += size;
            return true;
        }

        /// <summary>
        /// The schemas are proto3, whose enums are open: a number the C# enum does not name is kept
        /// in the field as it is (and written back unchanged), so unknown is never set.
        /// </summary>
        public bool ReadEnum<T>(ref T value, out object unknown) where T : struct, IComparable, IFormattable {
            // The runtime's ReadEnum instead returns false and hands an undefined number back in
            // unknown, leaving value as it was; here any number is cast into T and true is
            // returned.
            value = (T)Enum.ToObject(typeof(T), (int)ReadRawVarint64());
            unknown = null;
            return true;
        }

        public void ReadMessage(IBuilder builder, ExtensionRegistry extensionRegistry) {
            int length = ReadLength();
            if (++depth > RecursionLimit) {
                throw InvalidProtocolBufferException.RecursionLimitExceeded();
            }
            int oldLimit = limit;
            limit = pos + length;
            builder.WeakMergeFrom(this, extensionRegistry);
            if (pos != limit) {
                throw InvalidProtocolBufferException.TruncatedMessage();
            }
            limit = oldLimit;
            depth--;
        }

        private delegate T Reader<T>();

        /// <summary>Packed (one length-delimited run) or unpacked (one element per tag).</summary>
        private void ReadArray<T>(uint fieldTag, ICollection<T> list, Reader<T> read) {
            if (WireFormat.GetTagWireType(fieldTag) == WireFormat.WireType.LengthDelimited) {
                int length = ReadLength();
                int oldLimit = limit;
                limit = pos + length;
                while (!IsAtEnd) {
                    list.Add(read());
                }
                limit = oldLimit;
            } else {
                // Unpacked reads take one element per call, whereas the runtime's array readers
                // keep reading while the next tag repeats fieldTag; here each further element
                // arrives through its own tag.
                list.Add(read());
            }
        }

        public void ReadUInt32Array(uint fieldTag, string fieldName, ICollection<uint> list) {
            ReadArray(fieldTag, list, ReadRawVarint32);
        }

        public void ReadInt32Array(uint fieldTag, string fieldName, ICollection<int> list) {
            ReadArray(fieldTag, list, delegate { return (int)ReadRawVarint64(); });
        }

        public void ReadUInt64Array(uint fieldTag, string fieldName, ICollection<ulong> list) {
            ReadArray(fieldTag, list, ReadRawVarint64);
        }

        public void ReadInt64Array(uint fieldTag, string fieldName, ICollection<long> list) {
            ReadArray(fieldTag, list, delegate { return (long)ReadRawVarint64(); });
        }

        public void ReadFloatArray(uint fieldTag, string fieldName, ICollection<float> list) {
            ReadArray(fieldTag, list, delegate { float v = 0; ReadFloat(ref v); return v; });
        }

        public void ReadDoubleArray(uint fieldTag, string fieldName, ICollection<double> list) {
            ReadArray(fieldTag, list, delegate { double v = 0; ReadDouble(ref v); return v; });
        }

        public void ReadBoolArray(uint fieldTag, string fieldName, ICollection<bool> list) {
            ReadArray(fieldTag, list, delegate { return ReadRawVarint64() != 0; });
        }

        public void ReadStringArray(uint fieldTag, string fieldName, ICollection<string> list) {
            // Reads a single string per call, unlike the runtime, which continues while the
            // following tag equals fieldTag.
            string value = null;
            ReadString(ref value);
            list.Add(value);
        }

        public void ReadBytesArray(uint fieldTag, string fieldName, ICollection<ByteString> list) {
            // Reads a single value per call, as ReadStringArray does, where the runtime continues
            // over repeated tags.
            ByteString value = null;
            ReadBytes(ref value);
            list.Add(value);
        }

        public void ReadEnumArray<T>(uint fieldTag, string fieldName, ICollection<T> list, out ICollection<object> unknown) where T : struct, IComparable, IFormattable {
            // The runtime collects numbers the enum does not define into unknown; this stub adds
            // them to list as cast values and always sets unknown to null.
            ReadArray(fieldTag, list, delegate { return (T)Enum.ToObject(typeof(T), (int)ReadRawVarint64()); });
            unknown = null;
        }

        public void ReadMessageArray<T>(uint fieldTag, string fieldName, ICollection<T> list, T messageType, ExtensionRegistry registry) where T : IMessage {
            // Reads one message per call, where the runtime goes on while the next tag repeats
            // fieldTag.
            IBuilder builder = messageType.WeakCreateBuilderForType();
            ReadMessage(builder, registry);
            list.Add((T)builder.WeakBuildPartial());
        }

        /// <summary>
        /// Reads the value of a field whose tag was just read and hands back its raw bytes, so an
        /// unknown field can be written back unchanged.
        /// </summary>
        internal byte[] ReadRawField(uint tag) {
            int start = pos;
            SkipField(tag);
            byte[] raw = new byte[pos - start];
            Buffer.BlockCopy(buffer, start, raw, 0, raw.Length);
            return raw;
        }

        private void SkipField(uint tag) {
            switch (WireFormat.GetTagWireType(tag)) {
                case WireFormat.WireType.Varint:
                    ReadRawVarint64();
                    break;
                case WireFormat.WireType.Fixed64:
                    SkipRaw(8);
                    break;
                case WireFormat.WireType.Fixed32:
                    SkipRaw(4);
                    break;
                case WireFormat.WireType.LengthDelimited:
                    SkipRaw(ReadLength());
                    break;
                case WireFormat.WireType.StartGroup:
                    int field = WireFormat.GetTagFieldNumber(tag);
                    while (true) {
                        if (IsAtEnd) {
                            throw InvalidProtocolBufferException.TruncatedMessage();
                        }
                        uint inner = ReadRawVarint32();
                        if (WireFormat.IsEndGroupTag(inner) && WireFormat.GetTagFieldNumber(inner) == field) {
                            break;
                        }
                        SkipField(inner);
                    }
                    break;
                // A stray end-group tag lands here and throws InvalidWireType, whereas the
                // runtime's SkipField returns false for it.
                default:
                    throw InvalidProtocolBufferException.InvalidWireType();
            }
        }

        private void SkipRaw(int count) {
            if (count > limit - pos) {
                throw InvalidProtocolBufferException.TruncatedMessage();
            }
            pos += count;
        }

        private int ReadLength() {
            int size = (int)ReadRawVarint32();
            if (size < 0) {
                throw InvalidProtocolBufferException.NegativeSize();
            }
            if (size > limit - pos) {
                throw InvalidProtocolBufferException.TruncatedMessage();
            }
            return size;
        }

        private byte ReadRawByte() {
            if (pos >= limit) {
                throw InvalidProtocolBufferException.TruncatedMessage();
            }
            return buffer[pos++];
        }

        /// <summary>Keeps the low 32 bits of a longer varint, as a negative int32 is sent.</summary>
        public uint ReadRawVarint32() {
            return (uint)ReadRawVarint64();
        }

        public ulong ReadRawVarint64() {
            ulong result = 0;
            for (int shift = 0; shift < 70; shift += 7) {
                byte b = ReadRawByte();
                result |= (ulong)(b & 0x7F) << shift;
                if ((b & 0x80) == 0) {
                    return result;
                }
            }
            throw InvalidProtocolBufferException.MalformedVarint();
        }

        public uint ReadRawLittleEndian32() {
            SkipRaw(4);
            return (uint)(buffer[pos - 4] | buffer[pos - 3] << 8 | buffer[pos - 2] << 16 | buffer[pos - 1] << 24);
        }

        public ulong ReadRawLittleEndian64() {
            ulong low = ReadRawLittleEndian32();
            ulong high = ReadRawLittleEndian32();
            return low | high << 32;
        }
    }
}
