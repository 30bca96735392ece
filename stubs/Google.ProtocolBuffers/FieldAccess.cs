// Stand-in for Google.ProtocolBuffers.FieldAccess of the protobuf-csharp-port runtime, written
// from the generated classes in 018_SELNEVEX: they build one table per message type; nothing
// reads fields through it (no reflection is used), so it only keeps the descriptor and names.
using Google.ProtocolBuffers.Descriptors;

namespace Google.ProtocolBuffers.FieldAccess {
    public sealed class FieldAccessorTable<TMessage, TBuilder>
        where TMessage : GeneratedMessage<TMessage, TBuilder>
        where TBuilder : GeneratedBuilder<TMessage, TBuilder>, new() {
        private readonly MessageDescriptor descriptor;
        private readonly string[] propertyNames;

        public FieldAccessorTable(MessageDescriptor descriptor, string[] propertyNames) {
            this.descriptor = descriptor;
            this.propertyNames = propertyNames;
        }

        public MessageDescriptor Descriptor {
            get { return descriptor; }
        }

        internal string[] PropertyNames {
            get { return propertyNames; }
        }
    }
}
