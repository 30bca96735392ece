// Stand-in for the message and builder bases of the protobuf-csharp-port runtime (IMessage,
// IBuilder, GeneratedMessage<,>, GeneratedBuilder<,>), written from what the generated classes in
// 018_SELNEVEX override and call and from what their callers use (ParseFrom, Build, ToByteArray,
// WriteTo, SerializedSize). Each generated class writes and reads its own fields; these bases add
// the entry points over byte arrays, ByteStrings and streams.
using System;
using System.IO;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;

namespace Google.ProtocolBuffers {
    public interface IMessage {
        int SerializedSize { get; }
        bool IsInitialized { get; }
        UnknownFieldSet UnknownFields { get; }
        MessageDescriptor DescriptorForType { get; }
        void WriteTo(ICodedOutputStream output);
        void WriteTo(Stream output);
        byte[] ToByteArray();
        ByteString ToByteString();
        IBuilder WeakCreateBuilderForType();
        IBuilder WeakToBuilder();
    }

    public interface IBuilder {
        bool IsInitialized { get; }
        IBuilder WeakMergeFrom(ICodedInputStream input, ExtensionRegistry registry);
        IMessage WeakBuild();
        IMessage WeakBuildPartial();
    }

    public abstract class GeneratedMessage<TMessage, TBuilder> : IMessage
        where TMessage : GeneratedMessage<TMessage, TBuilder>
        where TBuilder : GeneratedBuilder<TMessage, TBuilder>, new() {
        private UnknownFieldSet unknownFields = UnknownFieldSet.DefaultInstance;

        protected abstract TMessage ThisMessage { get; }
        protected abstract FieldAccessorTable<TMessage, TBuilder> InternalFieldAccessors { get; }
        public abstract TMessage DefaultInstanceForType { get; }
        public abstract bool IsInitialized { get; }
        public abstract int SerializedSize { get; }
        public abstract void WriteTo(ICodedOutputStream output);
        public abstract TBuilder ToBuilder();
        public abstract TBuilder CreateBuilderForType();

        public MessageDescriptor DescriptorForType {
            get { return InternalFieldAccessors.Descriptor; }
        }

        public UnknownFieldSet UnknownFields {
            get { return unknownFields; }
        }

        internal void SetUnknownFields(UnknownFieldSet fields) {
            unknownFields = fields;
        }

        public void WriteTo(Stream output) {
            CodedOutputStream codedOutput = CodedOutputStream.CreateInstance(output);
            WriteTo(codedOutput);
            codedOutput.Flush();
        }

        public void WriteDelimitedTo(Stream output) {
            CodedOutputStream codedOutput = CodedOutputStream.CreateInstance(output);
            codedOutput.WriteRawVarint32((uint)SerializedSize);
            WriteTo(codedOutput);
            codedOutput.Flush();
        }

        public byte[] ToByteArray() {
            byte[] result = new byte[SerializedSize];
            CodedOutputStream output = CodedOutputStream.CreateInstance(result);
            WriteTo(output);
            output.CheckNoSpaceLeft();
            return result;
        }

        public ByteString ToByteString() {
            return ByteString.Unsafe.FromBytes(ToByteArray());
        }

        IBuilder IMessage.WeakCreateBuilderForType() {
            return CreateBuilderForType();
        }

        IBuilder IMessage.WeakToBuilder() {
            return ToBuilder();
        }

        /// <summary>
        /// Two messages are equal when they are of one type and encode to the same bytes: fields
        /// are written in field-number order, so equal contents give equal encodings.
        /// </summary>
        public override bool Equals(object obj) {
            TMessage other = obj as TMessage;
            return other != null && other.GetType() == GetType() && ToByteString().Equals(other.ToByteString());
        }

        public override int GetHashCode() {
            return GetType().GetHashCode() ^ ToByteString().GetHashCode();
        }
    }

    public abstract class GeneratedBuilder<TMessage, TBuilder> : IBuilder
        where TMessage : GeneratedMessage<TMessage, TBuilder>
        where TBuilder : GeneratedBuilder<TMessage, TBuilder>, new() {
        protected abstract TBuilder ThisBuilder { get; }
        protected abstract TMessage MessageBeingBuilt { get; }
        public abstract bool IsInitialized { get; }
        public abstract MessageDescriptor DescriptorForType { get; }
        public abstract TMessage DefaultInstanceForType { get; }
        public abstract TBuilder Clear();
        public abstract TBuilder Clone();
        public abstract TMessage BuildPartial();

        /// <summary>Generated builders override this field by field; the base goes through the wire encoding.</summary>
        public virtual TBuilder MergeFrom(TMessage other) {
            return MergeFrom(other.ToByteString());
        }

        public abstract TBuilder MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry);

        public virtual TBuilder MergeFrom(ICodedInputStream input) {
            return MergeFrom(input, ExtensionRegistry.Empty);
        }

        /// <summary>A message of another type is merged through its wire encoding.</summary>
        public virtual TBuilder MergeFrom(IMessage other) {
            // Any message is merged here through its bytes, whatever its type; the library's
            // builder instead throws an ArgumentException when the other message's descriptor is
            // not this builder's.
            return MergeFrom(other.ToByteString());
        }

        public TBuilder MergeFrom(ByteString data) {
            return MergeFrom(data, ExtensionRegistry.Empty);
        }

        public TBuilder MergeFrom(ByteString data, ExtensionRegistry extensionRegistry) {
            return MergeFrom(ByteString.Unsafe.GetBuffer(data), extensionRegistry);
        }

        public TBuilder MergeFrom(byte[] data) {
            return MergeFrom(data, ExtensionRegistry.Empty);
        }

        public TBuilder MergeFrom(byte[] data, ExtensionRegistry extensionRegistry) {
            CodedInputStream input = CodedInputStream.CreateInstance(data);
            MergeFrom(input, extensionRegistry);
            return ThisBuilder;
        }

        public TBuilder MergeFrom(Stream input) {
            return MergeFrom(input, ExtensionRegistry.Empty);
        }

        public TBuilder MergeFrom(Stream input, ExtensionRegistry extensionRegistry) {
            MergeFrom(CodedInputStream.CreateInstance(input), extensionRegistry);
            return ThisBuilder;
        }

        public TBuilder MergeDelimitedFrom(Stream input) {
            return MergeDelimitedFrom(input, ExtensionRegistry.Empty);
        }

        /// <summary>Reads a varint length and then exactly that many bytes as one message.</summary>
        public TBuilder MergeDelimitedFrom(Stream input, ExtensionRegistry extensionRegistry) {
            int size = 0;
            for (int shift = 0; ; shift += 7) {
                int b = input.ReadByte();
                if (b < 0 || shift >= 35) {
                    throw InvalidProtocolBufferException.TruncatedMessage();
                }
                size |= (b & 0x7F) << shift;
                if ((b & 0x80) == 0) {
                    break;
                }
            }
            byte[] data = new byte[size];
            int read = 0;
            while (read < size) {
                int n = input.Read(data, read, size - read);
                if (n <= 0) {
                    throw InvalidProtocolBufferException.TruncatedMessage();
                }
                read += n;
            }
            return MergeFrom(data, extensionRegistry);
        }

        public TMessage Build() {
            TMessage message = BuildPartial();
            if (!message.IsInitialized) {
                throw new UninitializedMessageException(message);
            }
            return message;
        }

        /// <summary>As Build, but a missing required field is a fault in the data read.</summary>
        public TMessage BuildParsed() {
            TMessage message = BuildPartial();
            if (!message.IsInitialized) {
                throw new InvalidProtocolBufferException("Message " + typeof(TMessage).Name + " is missing required fields.");
            }
            return message;
        }

        public UnknownFieldSet UnknownFields {
            get { return MessageBeingBuilt.UnknownFields; }
            set { MessageBeingBuilt.SetUnknownFields(value); }
        }

        public TBuilder MergeUnknownFields(UnknownFieldSet unknownFields) {
            if (unknownFields.SerializedSize > 0) {
                UnknownFields = UnknownFieldSet.CreateBuilder(UnknownFields).MergeFrom(unknownFields).Build();
            }
            return ThisBuilder;
        }

        protected virtual bool ParseUnknownField(ICodedInputStream input, UnknownFieldSet.Builder unknownFields,
                                                 ExtensionRegistry extensionRegistry, uint tag, string fieldName) {
            return unknownFields.MergeFieldFrom(tag, input);
        }

        IBuilder IBuilder.WeakMergeFrom(ICodedInputStream input, ExtensionRegistry registry) {
            return MergeFrom(input, registry);
        }

        IMessage IBuilder.WeakBuild() {
            return Build();
        }

        IMessage IBuilder.WeakBuildPartial() {
            return BuildPartial();
        }
    }
}
