/*
 * Declares three message types and the shared table that describes them: the static class below
 * turns an embedded serialized file descriptor into per-message descriptors and field accessor
 * tables once, when the class is first touched. TPacketChlLockRepuest is the one message whose
 * full code is here; its static constructor touches that class first so the tables exist before
 * any instance is used. Its builder starts by sharing a read-only message and copies it on the
 * first change. Parsing creates a builder, merges bytes or a stream into it, and builds the
 * result. TPacketChlLockRepuest declares no fields of its own, so everything it reads or writes is
 * kept in its unknown-field set.
 */
namespace SELNEVEX {
    /// <summary>
    /// Holds the descriptors for the three message types. The fields stay null until the static
    /// constructor's assigner runs, so message types read them only after forcing this class to
    /// initialize.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    public static class ChlLockRequest {
        /// <summary>
        /// Each message type has a descriptor/accessor-table pair, filled by position from the file
        /// descriptor's message list.
        /// </summary>
        internal static Google.ProtocolBuffers.Descriptors.MessageDescriptor internal__static_SELNEVEX_TPacketChlLockRepuest__Descriptor;
        internal static Google.ProtocolBuffers.FieldAccess.FieldAccessorTable<TPacketChlLockRepuest, TPacketChlLockRepuest.Builder> internal__static_SELNEVEX_TPacketChlLockRepuest__FieldAccessorTable;
        internal static Google.ProtocolBuffers.Descriptors.MessageDescriptor internal__static_SELNEVEX_TRespChlLockRepuest__Descriptor;
        internal static Google.ProtocolBuffers.FieldAccess.FieldAccessorTable<TRespChlLockRepuest, TRespChlLockRepuest.Builder> internal__static_SELNEVEX_TRespChlLockRepuest__FieldAccessorTable;
        internal static Google.ProtocolBuffers.Descriptors.MessageDescriptor internal__static_SELNEVEX_TProtoChlLockRepuestItem__Descriptor;
        internal static Google.ProtocolBuffers.FieldAccess.FieldAccessorTable<TProtoChlLockRepuestItem, TProtoChlLockRepuestItem.Builder> internal__static_SELNEVEX_TProtoChlLockRepuestItem__FieldAccessorTable;
        /// <summary>
        /// The root file descriptor. The assigner sets it while the descriptor data is built, and
        /// the Descriptor property returns it.
        /// </summary>
        private static Google.ProtocolBuffers.Descriptors.FileDescriptor descriptor;

        /// <summary>
        /// Registers nothing, so the registry that the assigner creates and returns stays empty.
        /// </summary>
        public static void RegisterAllExtensions(Google.ProtocolBuffers.ExtensionRegistry registry) {
        }

        public static Google.ProtocolBuffers.Descriptors.FileDescriptor Descriptor {
            get { return descriptor; }
        }

        /// <summary>
        /// Runs once, on the first use of this class. It decodes the embedded descriptor bytes and
        /// hands them to the library together with an assigner callback that fills every static
        /// field above.
        /// </summary>
        static ChlLockRequest() {
            // The pieces are joined before decoding because Base64 must be decoded as one
            // continuous string. A change to the message layout means replacing this data as a
            // whole.
            byte[] descriptorData = System.Convert.FromBase64String(string.Concat(new string[] {
                "ChRDaGxMb2NrUmVxdWVzdC5wcm90bxIHQlRTUExVUyIXChVUUGFja2V0Q2hs",
                "TG9ja1JlcHVlc3QiWAoTVFJlc3BDaGxMb2NrUmVwdWVzdBJBCgpMb2NrZWRD",
                "aGxzGAEgAygLMiEuQlRTUExVUy5UUHJvdG9DaGxMb2NrUmVwdWVzdEl0ZW1S",
                "CkxvY2tlZENobHMisgEKGFRQcm90b0NobExvY2tSZXB1ZXN0SXRlbRIWCgZV",
                "bml0SUQYASABKA1SBlVuaXRJRBIUCgVDaGxJRBgCIAEoDVIFQ2hsSUQSGAoH",
                "UmVhc2lvbhgDIAEoCVIHUmVhc2lvbhISCgRVc2VyGAQgASgJUgRVc2VyEh4K",
                "CkxvY2tlZFRpbWUYBSABKAlSCkxvY2tlZFRpbWUSGgoITG9ja1R5cGUYBiAB",
                "KAVSCExvY2tUeXBlYgZwcm90bzM="
            }));
            // The library calls this with the root descriptor it built. The accessor tables need
            // the message descriptors, so each descriptor is assigned before its table is built.
            Google.ProtocolBuffers.Descriptors.FileDescriptor.InternalDescriptorAssigner assigner = delegate (Google.ProtocolBuffers.Descriptors.FileDescriptor root) {
                descriptor = root;
                // Indexes 0, 1 and 2 must follow the order of messages in the descriptor data.
                // Reordering them would pair a type with another message's descriptor.
                internal__static_SELNEVEX_TPacketChlLockRepuest__Descriptor = Descriptor.MessageTypes[0];
                // The empty name list matches a message with no fields. The names in each table
                // are paired by position with the descriptor's fields.
                internal__static_SELNEVEX_TPacketChlLockRepuest__FieldAccessorTable = new Google.ProtocolBuffers.FieldAccess.FieldAccessorTable<TPacketChlLockRepuest, TPacketChlLockRepuest.Builder>(internal__static_SELNEVEX_TPacketChlLockRepuest__Descriptor, new string[] { });
                internal__static_SELNEVEX_TRespChlLockRepuest__Descriptor = Descriptor.MessageTypes[1];
                // The single name "LockedChls" stands for the response message's one field.
                internal__static_SELNEVEX_TRespChlLockRepuest__FieldAccessorTable = new Google.ProtocolBuffers.FieldAccess.FieldAccessorTable<TRespChlLockRepuest, TRespChlLockRepuest.Builder>(internal__static_SELNEVEX_TRespChlLockRepuest__Descriptor, new string[] { "LockedChls" });
                internal__static_SELNEVEX_TProtoChlLockRepuestItem__Descriptor = Descriptor.MessageTypes[2];
                // Six property names, one per item field, in the order the descriptor lists those
                // fields.
                internal__static_SELNEVEX_TProtoChlLockRepuestItem__FieldAccessorTable = new Google.ProtocolBuffers.FieldAccess.FieldAccessorTable<TProtoChlLockRepuestItem, TProtoChlLockRepuestItem.Builder>(internal__static_SELNEVEX_TProtoChlLockRepuestItem__Descriptor, new string[] { "UnitID", "ChlID", "Reasion", "User", "LockedTime", "LockType" });
                // The registry returned here is what the library uses for extensions while
                // building the file. With RegisterAllExtensions empty, it holds none.
                Google.ProtocolBuffers.ExtensionRegistry registry = Google.ProtocolBuffers.ExtensionRegistry.CreateInstance();
                RegisterAllExtensions(registry);
                return registry;
            };
            // The empty array means this descriptor depends on no other file descriptor.
            Google.ProtocolBuffers.Descriptors.FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData, new Google.ProtocolBuffers.Descriptors.FileDescriptor[] { }, assigner);
        }
    }

    /// <summary>
    /// A message with no declared fields. Its size, its output and any merge all come only from its
    /// unknown-field set, and IsInitialized is always true.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    public sealed class TPacketChlLockRepuest : Google.ProtocolBuffers.GeneratedMessage<TPacketChlLockRepuest, TPacketChlLockRepuest.Builder>, ProtoInterface {
        /// <summary>
        /// A shared empty instance. Builders start from it, and MergeFrom treats it as "nothing to
        /// merge".
        /// </summary>
        private static readonly TPacketChlLockRepuest defaultInstance;
        /// <summary>
        /// Field names and tags both stay empty, so every name-keyed field met while parsing falls
        /// through to the unknown fields.
        /// </summary>
        private static readonly string[] _tPacketChlLockRepuestFieldNames;
        private static readonly uint[] _tPacketChlLockRepuestFieldTags;
        /// <summary>
        /// A value of -1 means "not computed yet". Once a size is stored it is reused, which relies
        /// on the message not changing after it is built.
        /// </summary>
        private int memoizedSerializedSize = -1;

        private TPacketChlLockRepuest() {
        }

        public static TPacketChlLockRepuest DefaultInstance {
            get { return defaultInstance; }
        }

        public override TPacketChlLockRepuest DefaultInstanceForType {
            get { return DefaultInstance; }
        }

        protected override TPacketChlLockRepuest ThisMessage {
            get { return this; }
        }

        public static Google.ProtocolBuffers.Descriptors.MessageDescriptor Descriptor {
            get { return ChlLockRequest.internal__static_SELNEVEX_TPacketChlLockRepuest__Descriptor; }
        }

        protected override Google.ProtocolBuffers.FieldAccess.FieldAccessorTable<TPacketChlLockRepuest, TPacketChlLockRepuest.Builder> InternalFieldAccessors {
            get { return ChlLockRequest.internal__static_SELNEVEX_TPacketChlLockRepuest__FieldAccessorTable; }
        }

        public override bool IsInitialized {
            get { return true; }
        }

        /// <summary>
        /// CalcSerializedSize runs first so the size is cached before writing. After that, only the
        /// unknown fields are written, because no declared fields exist.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
            CalcSerializedSize();
            UnknownFields.WriteTo(output);
        }

        public override int SerializedSize {
            get {
                int size = memoizedSerializedSize;
                if (size != -1) {
                    return size;
                }
                return CalcSerializedSize();
            }
        }

        /// <summary>
        /// The size is just the size of the unknown fields. For example, an unknown field set of 7
        /// bytes gives 7, stored so later calls return it at once.
        /// </summary>
        private int CalcSerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) {
                return size;
            }
            size = 0;
            size += UnknownFields.SerializedSize;
            memoizedSerializedSize = size;
            return size;
        }

        /// <summary>
        /// Every ParseFrom overload follows one pattern: a new builder, a merge of the input, then
        /// BuildParsed to produce the message.
        /// </summary>
        public static TPacketChlLockRepuest ParseFrom(Google.ProtocolBuffers.ByteString data) {
            return CreateBuilder().MergeFrom(data).BuildParsed();
        }

        public static TPacketChlLockRepuest ParseFrom(Google.ProtocolBuffers.ByteString data, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }

        public static TPacketChlLockRepuest ParseFrom(byte[] data) {
            return CreateBuilder().MergeFrom(data).BuildParsed();
        }

        public static TPacketChlLockRepuest ParseFrom(byte[] data, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }

        public static TPacketChlLockRepuest ParseFrom(System.IO.Stream input) {
            return CreateBuilder().MergeFrom(input).BuildParsed();
        }

        public static TPacketChlLockRepuest ParseFrom(System.IO.Stream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }

        /// <summary>
        /// The Delimited variants read a length prefix first, so several messages can be read one
        /// after another from the same stream.
        /// </summary>
        public static TPacketChlLockRepuest ParseDelimitedFrom(System.IO.Stream input) {
            return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }

        public static TPacketChlLockRepuest ParseDelimitedFrom(System.IO.Stream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }

        public static TPacketChlLockRepuest ParseFrom(Google.ProtocolBuffers.ICodedInputStream input) {
            return CreateBuilder().MergeFrom(input).BuildParsed();
        }

        public static TPacketChlLockRepuest ParseFrom(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }

        /// <summary>
        /// Returns the same instance unchanged. Read-only here only means that builders stop
        /// writing to it once it has been handed out.
        /// </summary>
        private TPacketChlLockRepuest MakeReadOnly() {
            return this;
        }

        public static Builder CreateBuilder() {
            return new Builder();
        }

        public override Builder ToBuilder() {
            return CreateBuilder(this);
        }

        public override Builder CreateBuilderForType() {
            return new Builder();
        }

        public static Builder CreateBuilder(TPacketChlLockRepuest prototype) {
            return new Builder(prototype);
        }

        /// <summary>
        /// Builds the shared default instance and the empty lookup arrays. The last line then
        /// forces the descriptor class to initialize.
        /// </summary>
        static TPacketChlLockRepuest() {
            defaultInstance = new TPacketChlLockRepuest().MakeReadOnly();
            _tPacketChlLockRepuestFieldNames = new string[] { };
            _tPacketChlLockRepuestFieldTags = new uint[] { };
            // The comparison result is thrown away. Touching ChlLockRequest.Descriptor exists only
            // to run that class's static constructor, so Descriptor and InternalFieldAccessors are
            // not null when first read.
            object.ReferenceEquals(ChlLockRequest.Descriptor, null);
        }

        /// <summary>
        /// A copy-on-write builder. result may be shared with DefaultInstance or a prototype while
        /// resultIsReadOnly is true. Any change goes through PrepareBuilder, which first gives the
        /// builder its own instance.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public sealed class Builder : Google.ProtocolBuffers.GeneratedBuilder<TPacketChlLockRepuest, TPacketChlLockRepuest.Builder> {
            private bool resultIsReadOnly;
            private TPacketChlLockRepuest result;

            protected override Builder ThisBuilder {
                get { return this; }
            }

            /// <summary>
            /// Starts out sharing the default instance, with no allocation until something changes.
            /// </summary>
            public Builder() {
                result = DefaultInstance;
                resultIsReadOnly = true;
            }

            /// <summary>
            /// Shares the prototype, marked read-only, so ToBuilder costs nothing until the first
            /// change.
            /// </summary>
            internal Builder(TPacketChlLockRepuest cloneFrom) {
                result = cloneFrom;
                resultIsReadOnly = true;
            }

            /// <summary>
            /// If result is shared, this swaps in a new empty message and merges the shared one
            /// into it, so later changes never touch the prototype. resultIsReadOnly is cleared
            /// before MergeFrom runs, because MergeFrom calls PrepareBuilder again and would
            /// otherwise recurse.
            /// </summary>
            private TPacketChlLockRepuest PrepareBuilder() {
                if (resultIsReadOnly) {
                    TPacketChlLockRepuest original = result;
                    result = new TPacketChlLockRepuest();
                    resultIsReadOnly = false;
                    MergeFrom(original);
                }
                return result;
            }

            public override bool IsInitialized {
                get { return result.IsInitialized; }
            }

            protected override TPacketChlLockRepuest MessageBeingBuilt {
                get { return PrepareBuilder(); }
            }

            /// <summary>
            /// Goes back to sharing the default instance and drops the builder's own copy.
            /// </summary>
            public override Builder Clear() {
                result = DefaultInstance;
                resultIsReadOnly = true;
                return this;
            }

            /// <summary>
            /// A read-only result can be shared directly. A private one is copied by merging it
            /// into a fresh builder, so the two builders do not share changes.
            /// </summary>
            public override Builder Clone() {
                if (resultIsReadOnly) {
                    return new Builder(result);
                }
                return new Builder().MergeFrom(result);
            }

            public override Google.ProtocolBuffers.Descriptors.MessageDescriptor DescriptorForType {
                get { return TPacketChlLockRepuest.Descriptor; }
            }

            public override TPacketChlLockRepuest DefaultInstanceForType {
                get { return TPacketChlLockRepuest.DefaultInstance; }
            }

            /// <summary>
            /// Marks the result read-only and returns it. A later change on this builder then
            /// copies it first, so the returned message stays as built.
            /// </summary>
            public override TPacketChlLockRepuest BuildPartial() {
                if (resultIsReadOnly) {
                    return result;
                }
                resultIsReadOnly = true;
                return result.MakeReadOnly();
            }

            /// <summary>
            /// Messages of the same type take the typed path. Any other message goes to the base
            /// class merge.
            /// </summary>
            public override Builder MergeFrom(Google.ProtocolBuffers.IMessage other) {
                if (other is TPacketChlLockRepuest) {
                    return MergeFrom((TPacketChlLockRepuest)other);
                }
                base.MergeFrom(other);
                return this;
            }

            /// <summary>
            /// Merging the default instance changes nothing, so the method returns without copying
            /// a shared result.
            /// </summary>
            public override Builder MergeFrom(TPacketChlLockRepuest other) {
                if (other == TPacketChlLockRepuest.DefaultInstance) {
                    return this;
                }
                PrepareBuilder();
                MergeUnknownFields(other.UnknownFields);
                return this;
            }

            public override Builder MergeFrom(Google.ProtocolBuffers.ICodedInputStream input) {
                return MergeFrom(input, Google.ProtocolBuffers.ExtensionRegistry.Empty);
            }

            /// <summary>
            /// Reads tags until the input ends or an end-group tag appears. Since the message
            /// declares no fields, each valid tag is kept as an unknown field.
            /// </summary>
            public override Builder MergeFrom(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
                PrepareBuilder();
                // Created only when needed. It is seeded from the current unknown fields so that
                // merging keeps those already held.
                Google.ProtocolBuffers.UnknownFieldSet.Builder unknownFields = null;
                uint tag;
                string fieldName;
                while (input.ReadTag(out tag, out fieldName)) {
                    // A zero tag with a field name means the input identifies fields by name. The
                    // name is looked up in the sorted name array to find its tag.
                    if (tag == 0 && fieldName != null) {
                        // BinarySearch needs the name array sorted in ordinal order. Here it is
                        // empty, so the search always misses.
                        int fieldOrdinal = System.Array.BinarySearch(_tPacketChlLockRepuestFieldNames, fieldName, System.StringComparer.Ordinal);
                        if (fieldOrdinal >= 0) {
                            tag = _tPacketChlLockRepuestFieldTags[fieldOrdinal];
                        } else {
                            if (unknownFields == null) {
                                unknownFields = Google.ProtocolBuffers.UnknownFieldSet.CreateBuilder(UnknownFields);
                            }
                            ParseUnknownField(input, unknownFields, extensionRegistry, tag, fieldName);
                            continue;
                        }
                    }
                    // A zero tag with no name is not valid wire data, so parsing stops with an
                    // exception.
                    if (tag == 0) {
                        throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
                    }
                    // An end-group tag ends this message when it was read as a group. The unknown
                    // fields gathered so far are stored before returning.
                    if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
                        if (unknownFields != null) {
                            UnknownFields = unknownFields.Build();
                        }
                        return this;
                    }
                    if (unknownFields == null) {
                        unknownFields = Google.ProtocolBuffers.UnknownFieldSet.CreateBuilder(UnknownFields);
                    }
                    ParseUnknownField(input, unknownFields, extensionRegistry, tag, fieldName);
                }
                // The collected unknown fields are written back only if something was read into
                // them.
                if (unknownFields != null) {
                    UnknownFields = unknownFields.Build();
                }
                return this;
            }
        }
    }
}
