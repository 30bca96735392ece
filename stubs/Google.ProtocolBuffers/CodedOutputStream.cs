// Stand-in for Google.ProtocolBuffers.ICodedOutputStream / CodedOutputStream of the
// protobuf-csharp-port runtime, written from what the generated classes in 018_SELNEVEX call:
// writes the protobuf wire format and computes the sizes (Compute*Size) the classes add up.
// Repeated fields are written unpacked (one tag per element), as the generated code expects.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Google.ProtocolBuffers {
    /// <summary>
    /// This stub's interface declares only part of the library's ICodedOutputStream. It has no
    /// writers for fixed32, sfixed32, sfixed64, sint32, groups, packed arrays or unknown fields, so
    /// a caller that needs one of those will not compile against it.
    /// </summary>
    public interface ICodedOutputStream {
        void WriteDouble(int fieldNumber, string fieldName, double value);
        void WriteFloat(int fieldNumber, string fieldName, float value);
        void WriteUInt64(int fieldNumber, string fieldName, ulong value);
        void WriteInt64(int fieldNumber, string fieldName, long value);
        void WriteInt32(int fieldNumber, string fieldName, int value);
        void WriteUInt32(int fieldNumber, string fieldName, uint value);
        void WriteBool(int fieldNumber, string fieldName, bool value);
        void WriteFixed64(int fieldNumber, string fieldName, ulong value);
        void WriteSInt64(int fieldNumber, string fieldName, long value);
        void WriteString(int fieldNumber, string fieldName, string value);
        void WriteBytes(int fieldNumber, string fieldName, ByteString value);
        void WriteEnum(int fieldNumber, string fieldName, int value, object rawValue);
        void WriteMessage(int fieldNumber, string fieldName, IMessage value);
        void WriteUInt32Array(int fieldNumber, string fieldName, IEnumerable<uint> list);
        void WriteInt32Array(int fieldNumber, string fieldName, IEnumerable<int> list);
        void WriteUInt64Array(int fieldNumber, string fieldName, IEnumerable<ulong> list);
        void WriteInt64Array(int fieldNumber, string fieldName, IEnumerable<long> list);
        void WriteFloatArray(int fieldNumber, string fieldName, IEnumerable<float> list);
        void WriteDoubleArray(int fieldNumber, string fieldName, IEnumerable<double> list);
        void WriteBoolArray(int fieldNumber, string fieldName, IEnumerable<bool> list);
        void WriteStringArray(int fieldNumber, string fieldName, IEnumerable<string> list);
        void WriteBytesArray(int fieldNumber, string fieldName, IEnumerable<ByteString> list);
        void WriteEnumArray<T>(int fieldNumber, string fieldName, IEnumerable<T> list) where T : struct, IComparable, IFormattable;
        void WriteMessageArray<T>(int fieldNumber, string fieldName, IEnumerable<T> list) where T : IMessage;
        void WriteRawBytes(byte[] value);
        void Flush();
    }

    public sealed class CodedOutputStream : ICodedOutputStream {
        private readonly Stream output;
        private readonly byte[] buffer;
        private int pos;

        private CodedOutputStream(Stream output, byte[] buffer) {
            this.output = output;
            this.buffer = buffer;
        }

        public static CodedOutputStream CreateInstance(Stream output) {
            return new CodedOutputStream(output, new byte[4096]);
        }

        /// <summary>Writes into the array; writing past its end throws.</summary>
        public static CodedOutputStream CreateInstance(byte[] flatArray) {
            return new CodedOutputStream(null, flatArray);
        }

        /// <summary>
        /// On a writer built over a Stream, this stub returns the room left in its internal
        /// 4096-byte buffer. The library throws InvalidOperationException there, because it allows
        /// SpaceLeft only on a writer built over a flat array.
        /// </summary>
        public int SpaceLeft {
            get { return buffer.Length - pos; }
        }

        public void CheckNoSpaceLeft() {
            if (SpaceLeft != 0) {
                throw new InvalidOperationException("Did not write as much data as expected.");
            }
        }

        public void Flush() {
            if (output != null && pos > 0) {
                output.Write(buffer, 0, pos);
                pos = 0;
            }
        }

        private void WriteRawByte(byte value) {
            if (pos == buffer.Length) {
                if (output == null) {
                    // This stub throws a plain IOException. The library throws
                    // OutOfSpaceException, which derives from IOException and carries this same
                    // message, so code that catches IOException behaves the same with either.
                    throw new IOException("CodedOutputStream was writing to a flat byte array and ran out of space.");
                }
                Flush();
            }
            buffer[pos++] = value;
        }

        public void WriteRawBytes(byte[] value) {
            WriteRawBytes(value, 0, value.Length);
        }

        public void WriteRawBytes(byte[] value, int offset, int length) {
            for (int i = 0; i < length; i++) {
                WriteRawByte(value[offset + i]);
            }
        }

        public void WriteRawVarint32(uint value) {
            WriteRawVarint64(value);
        }

        public void WriteRawVarint64(ulong value) {
            while (value > 0x7F) {
                WriteRawByte((byte)((value & 0x7F) | 0x80));
                value >>= 7;
            }
            WriteRawByte((byte)value);
        }

        public void WriteRawLittleEndian32(uint value) {
            WriteRawByte((byte)value);
            WriteRawByte((byte)(value >> 8));
            WriteRawByte((byte)(value >> 16));
            WriteRawByte((byte)(value >> 24));
        }

        public void WriteRawLittleEndian64(ulong value) {
            WriteRawLittleEndian32((uint)value);
            WriteRawLittleEndian32((uint)(value >> 32));
        }

        public void WriteTag(int fieldNumber, WireFormat.WireType type) {
            WriteRawVarint32(WireFormat.MakeTag(fieldNumber, type));
        }

        private void WriteDoubleNoTag(double value) {
            WriteRawLittleEndian64((ulong)BitConverter.DoubleToInt64Bits(value));
        }

        private void WriteFloatNoTag(float value) {
            WriteRawLittleEndian32(BitConverter.ToUInt32(BitConverter.GetBytes(value), 0));
        }

        private void WriteBytesNoTag(byte[] bytes) {
            WriteRawVarint32((uint)bytes.Length);
            WriteRawBytes(bytes);
        }

        public void WriteDouble(int fieldNumber, string fieldName, double value) {
            WriteTag(fieldNumber, WireFormat.WireType.Fixed64);
            WriteDoubleNoTag(value);
        }

        public void WriteFloat(int fieldNumber, string fieldName, float value) {
            WriteTag(fieldNumber, WireFormat.WireType.Fixed32);
            WriteFloatNoTag(value);
        }

        public void WriteUInt64(int fieldNumber, string fieldName, ulong value) {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteRawVarint64(value);
        }

        public void WriteInt64(int fieldNumber, string fieldName, long value) {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteRawVarint64((ulong)value);
        }

        /// <summary>A negative value is sign-extended to 64 bits, so it takes 10 bytes.</summary>
        public void WriteInt32(int fieldNumber, string fieldName, int value) {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteRawVarint64((ulong)(long)value);
        }

        public void WriteUInt32(int fieldNumber, string fieldName, uint value) {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteRawVarint32(value);
        }

        public void WriteBool(int fieldNumber, string fieldName, bool value) {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteRawByte(value ? (byte)1 : (byte)0);
        }

        public void WriteFixed64(int fieldNumber, string fieldName, ulong value) {
            WriteTag(fieldNumber, WireFormat.WireType.Fixed64);
            WriteRawLittleEndian64(value);
        }

        public void WriteSInt64(int fieldNumber, string fieldName, long value) {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteRawVarint64(EncodeZigZag64(value));
        }

        private static ulong EncodeZigZag64(long value) {
            return (ulong)((value << 1) ^ (value >> 63));
        }

        public void WriteString(int fieldNumber, string fieldName, string value) {
            WriteTag(fieldNumber, WireFormat.WireType.LengthDelimited);
            WriteBytesNoTag(Encoding.UTF8.GetBytes(value));
        }

        public void WriteBytes(int fieldNumber, string fieldName, ByteString value) {
            WriteTag(fieldNumber, WireFormat.WireType.LengthDelimited);
            WriteBytesNoTag(ByteString.Unsafe.GetBuffer(value));
        }

        public void WriteEnum(int fieldNumber, string fieldName, int value, object rawValue) {
            WriteInt32(fieldNumber, fieldName, value);
        }

        public void WriteMessage(int fieldNumber, string fieldName, IMessage value) {
            WriteTag(fieldNumber, WireFormat.WireType.LengthDelimited);
            WriteRawVarint32((uint)value.SerializedSize);
            value.WriteTo(this);
        }

        public void WriteUInt32Array(int fieldNumber, string fieldName, IEnumerable<uint> list) {
            foreach (uint value in list) WriteUInt32(fieldNumber, fieldName, value);
        }

        public void WriteInt32Array(int fieldNumber, string fieldName, IEnumerable<int> list) {
            foreach (int value in list) WriteInt32(fieldNumber, fieldName, value);
        }

        public void WriteUInt64Array(int fieldNumber, string fieldName, IEnumerable<ulong> list) {
            foreach (ulong value in list) WriteUInt64(fieldNumber, fieldName, value);
        }

        public void WriteInt64Array(int fieldNumber, string fieldName, IEnumerable<long> list) {
            foreach (long value in list) WriteInt64(fieldNumber, fieldName, value);
        }

        public void WriteFloatArray(int fieldNumber, string fieldName, IEnumerable<float> list) {
            foreach (float value in list) WriteFloat(fieldNumber, fieldName, value);
        }

        public void WriteDoubleArray(int fieldNumber, string fieldName, IEnumerable<double> list) {
            foreach (double value in list) WriteDouble(fieldNumber, fieldName, value);
        }

        public void WriteBoolArray(int fieldNumber, string fieldName, IEnumerable<bool> list) {
            foreach (bool value in list) WriteBool(fieldNumber, fieldName, value);
        }

        public void WriteStringArray(int fieldNumber, string fieldName, IEnumerable<string> list) {
            foreach (string value in list) WriteString(fieldNumber, fieldName, value);
        }

        public void WriteBytesArray(int fieldNumber, string fieldName, IEnumerable<ByteString> list) {
            foreach (ByteString value in list) WriteBytes(fieldNumber, fieldName, value);
        }

        public void WriteEnumArray<T>(int fieldNumber, string fieldName, IEnumerable<T> list) where T : struct, IComparable, IFormattable {
            foreach (T value in list) WriteInt32(fieldNumber, fieldName, Convert.ToInt32(value));
        }

        public void WriteMessageArray<T>(int fieldNumber, string fieldName, IEnumerable<T> list) where T : IMessage {
            foreach (T value in list) WriteMessage(fieldNumber, fieldName, value);
        }

        public static int ComputeRawVarint32Size(uint value) {
            return ComputeRawVarint64Size(value);
        }

        public static int ComputeRawVarint64Size(ulong value) {
            int size = 1;
            while (value > 0x7F) {
                value >>= 7;
                size++;
            }
            return size;
        }

        public static int ComputeTagSize(int fieldNumber) {
            return ComputeRawVarint32Size(WireFormat.MakeTag(fieldNumber, 0));
        }

        public static int ComputeDoubleSizeNoTag(double value) { return 8; }
        public static int ComputeFloatSizeNoTag(float value) { return 4; }
        public static int ComputeUInt64SizeNoTag(ulong value) { return ComputeRawVarint64Size(value); }
        public static int ComputeInt64SizeNoTag(long value) { return ComputeRawVarint64Size((ulong)value); }
        public static int ComputeInt32SizeNoTag(int value) { return value >= 0 ? ComputeRawVarint32Size((uint)value) : 10; }
        public static int ComputeUInt32SizeNoTag(uint value) { return ComputeRawVarint32Size(value); }
        public static int ComputeBoolSizeNoTag(bool value) { return 1; }
        public static int ComputeEnumSizeNoTag(int value) { return ComputeInt32SizeNoTag(value); }

        public static int ComputeStringSizeNoTag(string value) {
            int length = Encoding.UTF8.GetByteCount(value);
            return ComputeRawVarint32Size((uint)length) + length;
        }

        public static int ComputeBytesSizeNoTag(ByteString value) {
            return ComputeRawVarint32Size((uint)value.Length) + value.Length;
        }

        public static int ComputeMessageSizeNoTag(IMessage value) {
            int size = value.SerializedSize;
            return ComputeRawVarint32Size((uint)size) + size;
        }

        public static int ComputeDoubleSize(int fieldNumber, double value) { return ComputeTagSize(fieldNumber) + 8; }
        public static int ComputeFloatSize(int fieldNumber, float value) { return ComputeTagSize(fieldNumber) + 4; }
        public static int ComputeUInt64Size(int fieldNumber, ulong value) { return ComputeTagSize(fieldNumber) + ComputeUInt64SizeNoTag(value); }
        public static int ComputeInt64Size(int fieldNumber, long value) { return ComputeTagSize(fieldNumber) + ComputeInt64SizeNoTag(value); }
        public static int ComputeInt32Size(int fieldNumber, int value) { return ComputeTagSize(fieldNumber) + ComputeInt32SizeNoTag(value); }
        public static int ComputeUInt32Size(int fieldNumber, uint value) { return ComputeTagSize(fieldNumber) + ComputeUInt32SizeNoTag(value); }
        public static int ComputeFixed64Size(int fieldNumber, ulong value) { return ComputeTagSize(fieldNumber) + 8; }
        public static int ComputeSInt64Size(int fieldNumber, long value) { return ComputeTagSize(fieldNumber) + ComputeRawVarint64Size(EncodeZigZag64(value)); }
        public static int ComputeBoolSize(int fieldNumber, bool value) { return ComputeTagSize(fieldNumber) + 1; }
        public static int ComputeEnumSize(int fieldNumber, int value) { return ComputeTagSize(fieldNumber) + ComputeEnumSizeNoTag(value); }
        public static int ComputeStringSize(int fieldNumber, string value) { return ComputeTagSize(fieldNumber) + ComputeStringSizeNoTag(value); }
        public static int ComputeBytesSize(int fieldNumber, ByteString value) { return ComputeTagSize(fieldNumber) + ComputeBytesSizeNoTag(value); }
        public static int ComputeMessageSize(int fieldNumber, IMessage value) { return ComputeTagSize(fieldNumber) + ComputeMessageSizeNoTag(value); }
    }
}
