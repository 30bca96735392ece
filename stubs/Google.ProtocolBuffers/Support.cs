// Stand-in for small helpers of the protobuf-csharp-port runtime (ExtensionRegistry, ThrowHelper,
// the exceptions), written from what the generated classes in 018_SELNEVEX call.
using System;
using System.IO;

namespace Google.ProtocolBuffers {
    /// <summary>The schemas declare no extensions, so a registry only has to exist.</summary>
    public sealed class ExtensionRegistry {
        private static readonly ExtensionRegistry empty = new ExtensionRegistry(true);
        private readonly bool readOnly;

        private ExtensionRegistry(bool readOnly) {
            this.readOnly = readOnly;
        }

        public static ExtensionRegistry Empty {
            get { return empty; }
        }

        public static ExtensionRegistry CreateInstance() {
            return new ExtensionRegistry(false);
        }

        public ExtensionRegistry AsReadOnly() {
            return readOnly ? this : new ExtensionRegistry(true);
        }
    }

    public static class ThrowHelper {
        public static void ThrowIfNull(object value, string name) {
            if (value == null) {
                throw new ArgumentNullException(name);
            }
        }
    }

    public class InvalidProtocolBufferException : IOException {
        internal InvalidProtocolBufferException(string message) : base(message) {
        }

        public static InvalidProtocolBufferException InvalidTag() {
            return new InvalidProtocolBufferException("Protocol message contained an invalid tag (zero).");
        }

        internal static InvalidProtocolBufferException TruncatedMessage() {
            return new InvalidProtocolBufferException("While parsing a protocol message, the input ended unexpectedly in the middle of a field.");
        }

        internal static InvalidProtocolBufferException NegativeSize() {
            return new InvalidProtocolBufferException("A protocol message contained a field with a negative length.");
        }

        internal static InvalidProtocolBufferException MalformedVarint() {
            return new InvalidProtocolBufferException("A protocol message contained a malformed varint.");
        }

        internal static InvalidProtocolBufferException InvalidWireType() {
            return new InvalidProtocolBufferException("A protocol message contained a tag with an invalid wire type.");
        }

        internal static InvalidProtocolBufferException RecursionLimitExceeded() {
            return new InvalidProtocolBufferException("A protocol message had too many levels of nesting.");
        }
    }

    public class UninitializedMessageException : Exception {
        /// <summary>
        /// The text names only the message type; the library's message lists the missing required
        /// fields by name instead.
        /// </summary>
        public UninitializedMessageException(IMessage message)
            : base("Message " + message.GetType().Name + " is missing required fields.") {
        }
    }
}
