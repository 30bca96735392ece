// Stand-in for Google.ProtocolBuffers.UnknownFieldSet of the protobuf-csharp-port runtime, written
// from what the generated classes in 018_SELNEVEX call: fields a message does not know are kept as
// their raw wire bytes (tag and value) and written back unchanged after the known fields.
using System.Collections.Generic;

namespace Google.ProtocolBuffers {
    public sealed class UnknownFieldSet {
        private static readonly UnknownFieldSet defaultInstance = new UnknownFieldSet(new byte[0]);
        private readonly byte[] raw;

        private UnknownFieldSet(byte[] raw) {
            this.raw = raw;
        }

        public static UnknownFieldSet DefaultInstance {
            get { return defaultInstance; }
        }

        public int SerializedSize {
            get { return raw.Length; }
        }

        public void WriteTo(ICodedOutputStream output) {
            if (raw.Length > 0) {
                output.WriteRawBytes(raw);
            }
        }

        public byte[] ToByteArray() {
            return (byte[])raw.Clone();
        }

        public static Builder CreateBuilder() {
            return new Builder();
        }

        public static Builder CreateBuilder(UnknownFieldSet original) {
            return new Builder().MergeFrom(original);
        }

        public sealed class Builder {
            private readonly List<byte> raw = new List<byte>();

            public Builder MergeFrom(UnknownFieldSet other) {
                raw.AddRange(other.raw);
                return this;
            }

            /// <summary>Reads the value of the field whose tag was just read and keeps it.</summary>
            public bool MergeFieldFrom(uint tag, ICodedInputStream input) {
                AddVarint(tag);
                raw.AddRange(((CodedInputStream)input).ReadRawField(tag));
                return true;
            }

            public Builder MergeVarintField(int number, ulong value) {
                AddVarint(WireFormat.MakeTag(number, WireFormat.WireType.Varint));
                AddVarint(value);
                return this;
            }

            private void AddVarint(ulong value) {
                while (value > 0x7F) {
                    raw.Add((byte)((value & 0x7F) | 0x80));
                    value >>= 7;
                }
                raw.Add((byte)value);
            }

            public UnknownFieldSet Build() {
                return raw.Count == 0 ? defaultInstance : new UnknownFieldSet(raw.ToArray());
            }
        }
    }
}
