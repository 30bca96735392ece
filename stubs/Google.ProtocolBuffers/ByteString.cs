// Stand-in for Google.ProtocolBuffers.ByteString of the protobuf-csharp-port runtime, written from
// what 018_SELNEVEX and its callers use: an immutable byte sequence for bytes fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace Google.ProtocolBuffers {
    public sealed class ByteString : IEnumerable<byte>, IEquatable<ByteString> {
        private static readonly ByteString empty = new ByteString(new byte[0]);
        private readonly byte[] bytes;

        private ByteString(byte[] bytes) {
            this.bytes = bytes;
        }

        public static ByteString Empty {
            get { return empty; }
        }

        public int Length {
            get { return bytes.Length; }
        }

        public bool IsEmpty {
            get { return bytes.Length == 0; }
        }

        public byte this[int index] {
            get { return bytes[index]; }
        }

        public static ByteString CopyFrom(byte[] bytes) {
            return new ByteString((byte[])bytes.Clone());
        }

        public static ByteString CopyFrom(byte[] bytes, int offset, int count) {
            byte[] copy = new byte[count];
            Buffer.BlockCopy(bytes, offset, copy, 0, count);
            return new ByteString(copy);
        }

        public static ByteString CopyFrom(string text, Encoding encoding) {
            return new ByteString(encoding.GetBytes(text));
        }

        public static ByteString CopyFromUtf8(string text) {
            return CopyFrom(text, Encoding.UTF8);
        }

        public byte[] ToByteArray() {
            return (byte[])bytes.Clone();
        }

        public string ToString(Encoding encoding) {
            return encoding.GetString(bytes, 0, bytes.Length);
        }

        public string ToStringUtf8() {
            return ToString(Encoding.UTF8);
        }

        public void CopyTo(byte[] array, int position) {
            Buffer.BlockCopy(bytes, 0, array, position, bytes.Length);
        }

        public IEnumerator<byte> GetEnumerator() {
            return ((IEnumerable<byte>)bytes).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

        public override bool Equals(object obj) {
            return Equals(obj as ByteString);
        }

        public bool Equals(ByteString other) {
            if (ReferenceEquals(other, null) || other.bytes.Length != bytes.Length) {
                return false;
            }
            for (int i = 0; i < bytes.Length; i++) {
                if (bytes[i] != other.bytes[i]) {
                    return false;
                }
            }
            return true;
        }

        public static bool operator ==(ByteString a, ByteString b) {
            return ReferenceEquals(a, b) || (!ReferenceEquals(a, null) && a.Equals(b));
        }

        public static bool operator !=(ByteString a, ByteString b) {
            return !(a == b);
        }

        public override int GetHashCode() {
            int hash = 23;
            foreach (byte b in bytes) {
                hash = hash * 31 + b;
            }
            return hash;
        }

        /// <summary>Access without copying: the caller promises not to change the array.</summary>
        public static class Unsafe {
            public static byte[] GetBuffer(ByteString value) {
                return value.bytes;
            }

            public static ByteString FromBytes(byte[] bytes) {
                return new ByteString(bytes);
            }
        }
    }
}
