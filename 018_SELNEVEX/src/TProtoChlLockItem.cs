/*
 * Defines a two-field message, TProtoChlLockItem, holding an optional UnitID and ChlID, with its
 * builder. Each field has a value and a has-flag, and both serializing and merging act only on
 * fields whose flag is set. The message reads its descriptor and accessor table from static fields
 * of ChlLock, and its static constructor touches ChlLock first so they are ready. The builder
 * shares a read-only message until the first change, then copies it. Parsing maps each wire tag to
 * a field, and tags it does not know are kept as unknown fields.
 */
namespace SELNEVEX {
    /// <summary>
    /// The message values are read-only. Changes go through the Builder, and an unset field reads
    /// as 0 with its Has flag false.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    public sealed class TProtoChlLockItem : Google.ProtocolBuffers.GeneratedMessage<TProtoChlLockItem, TProtoChlLockItem.Builder>, ProtoInterface {
        private static readonly TProtoChlLockItem defaultInstance;
        /// <summary>
        /// Names and tags are parallel arrays. The names must stay in ordinal sort order for the
        /// binary search in MergeFrom, so index 0 is ChlID and index 1 is UnitID.
        /// </summary>
        private static readonly string[] _tProtoChlLockItemFieldNames;
        private static readonly uint[] _tProtoChlLockItemFieldTags;
        public const int UnitIDFieldNumber = 1;
        /// <summary>
        /// The has-flag tells an unset field apart from one set to 0. Only fields with the flag set
        /// are written or merged.
        /// </summary>
        private bool hasUnitID;
        private uint unitID_;
        public const int ChlIDFieldNumber = 2;
        private bool hasChlID;
        private uint chlID_;
        /// <summary>
        /// A value of -1 marks the size as not yet computed.
        /// </summary>
        private int memoizedSerializedSize = -1;

        private TProtoChlLockItem() {
        }

        public static TProtoChlLockItem DefaultInstance {
            get { return defaultInstance; }
        }

        public override TProtoChlLockItem DefaultInstanceForType {
            get { return DefaultInstance; }
        }

        protected override TProtoChlLockItem ThisMessage {
            get { return this; }
        }

        public static Google.ProtocolBuffers.Descriptors.MessageDescriptor Descriptor {
            get { return ChlLock.internal__static_SELNEVEX_TProtoChlLockItem__Descriptor; }
        }

        protected override Google.ProtocolBuffers.FieldAccess.FieldAccessorTable<TProtoChlLockItem, TProtoChlLockItem.Builder> InternalFieldAccessors {
            get { return ChlLock.internal__static_SELNEVEX_TProtoChlLockItem__FieldAccessorTable; }
        }

        public bool HasUnitID {
            get { return hasUnitID; }
        }

        [System.CLSCompliant(false)]
        public uint UnitID {
            get { return unitID_; }
        }

        public bool HasChlID {
            get { return hasChlID; }
        }

        [System.CLSCompliant(false)]
        public uint ChlID {
            get { return chlID_; }
        }

        public override bool IsInitialized {
            get { return true; }
        }

        /// <summary>
        /// Writes fields in field-number order. Each name comes from the sorted name array, so
        /// UnitID uses index 1 and ChlID index 0.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
            CalcSerializedSize();
            string[] fieldNames = _tProtoChlLockItemFieldNames;
            if (hasUnitID) {
                output.WriteUInt32(1, fieldNames[1], UnitID);
            }
            if (hasChlID) {
                output.WriteUInt32(2, fieldNames[0], ChlID);
            }
            // Unknown fields go last, after the declared fields.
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
        /// Adds tag size plus varint size for each set field. For example, UnitID=5 gives 1+1=2 and
        /// ChlID=300 gives 1+2=3, so the total is 5 bytes before the unknown fields.
        /// </summary>
        private int CalcSerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) {
                return size;
            }
            size = 0;
            if (hasUnitID) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeUInt32Size(1, UnitID);
            }
            if (hasChlID) {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeUInt32Size(2, ChlID);
            }
            size += UnknownFields.SerializedSize;
            memoizedSerializedSize = size;
            return size;
        }

        public static TProtoChlLockItem ParseFrom(Google.ProtocolBuffers.ByteString data) {
            return CreateBuilder().MergeFrom(data).BuildParsed();
        }

        public static TProtoChlLockItem ParseFrom(Google.ProtocolBuffers.ByteString data, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }

        public static TProtoChlLockItem ParseFrom(byte[] data) {
            return CreateBuilder().MergeFrom(data).BuildParsed();
        }

        public static TProtoChlLockItem ParseFrom(byte[] data, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }

        public static TProtoChlLockItem ParseFrom(System.IO.Stream input) {
            return CreateBuilder().MergeFrom(input).BuildParsed();
        }

        public static TProtoChlLockItem ParseFrom(System.IO.Stream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }

        /// <summary>
        /// Reads a length prefix first, then exactly that many bytes as one message.
        /// </summary>
        public static TProtoChlLockItem ParseDelimitedFrom(System.IO.Stream input) {
            return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }

        public static TProtoChlLockItem ParseDelimitedFrom(System.IO.Stream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }

        public static TProtoChlLockItem ParseFrom(Google.ProtocolBuffers.ICodedInputStream input) {
            return CreateBuilder().MergeFrom(input).BuildParsed();
        }

        public static TProtoChlLockItem ParseFrom(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }

        /// <summary>
        /// Returns the same instance. Builders treat it as read-only once it has been returned.
        /// </summary>
        private TProtoChlLockItem MakeReadOnly() {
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

        public static Builder CreateBuilder(TProtoChlLockItem prototype) {
            return new Builder(prototype);
        }

        /// <summary>
        /// Builds the default instance, where no field is set.
        /// </summary>
        static TProtoChlLockItem() {
            defaultInstance = new TProtoChlLockItem().MakeReadOnly();
            _tProtoChlLockItemFieldNames = new string[] { "ChlID", "UnitID" };
            // The tags are field number shifted left by 3, with varint wire type 0: ChlID is field
            // 2, giving 16, and UnitID is field 1, giving 8. They line up by index with the names
            // above.
            _tProtoChlLockItemFieldTags = new uint[] { 16u, 8u };
            // The result is discarded. The access runs ChlLock's static initializer so that
            // Descriptor is not null.
            object.ReferenceEquals(ChlLock.Descriptor, null);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public sealed class Builder : Google.ProtocolBuffers.GeneratedBuilder<TProtoChlLockItem, TProtoChlLockItem.Builder> {
            /// <summary>
            /// While true, result is shared with the default instance or a prototype and must not
            /// be written to.
            /// </summary>
            private bool resultIsReadOnly;
            private TProtoChlLockItem result;

            protected override Builder ThisBuilder {
                get { return this; }
            }

            public Builder() {
                result = DefaultInstance;
                resultIsReadOnly = true;
            }

            internal Builder(TProtoChlLockItem cloneFrom) {
                result = cloneFrom;
                resultIsReadOnly = true;
            }

            /// <summary>
            /// Copy-on-write. The flag is cleared before MergeFrom runs, because the setters
            /// MergeFrom calls also invoke PrepareBuilder.
            /// </summary>
            private TProtoChlLockItem PrepareBuilder() {
                if (resultIsReadOnly) {
                    TProtoChlLockItem original = result;
                    result = new TProtoChlLockItem();
                    resultIsReadOnly = false;
                    MergeFrom(original);
                }
                return result;
            }

            public override bool IsInitialized {
                get { return result.IsInitialized; }
            }

            protected override TProtoChlLockItem MessageBeingBuilt {
                get { return PrepareBuilder(); }
            }

            public override Builder Clear() {
                result = DefaultInstance;
                resultIsReadOnly = true;
                return this;
            }

            /// <summary>
            /// A private result is copied through a merge, so changes to the clone do not reach
            /// this builder.
            /// </summary>
            public override Builder Clone() {
                if (resultIsReadOnly) {
                    return new Builder(result);
                }
                return new Builder().MergeFrom(result);
            }

            public override Google.ProtocolBuffers.Descriptors.MessageDescriptor DescriptorForType {
                get { return TProtoChlLockItem.Descriptor; }
            }

            public override TProtoChlLockItem DefaultInstanceForType {
                get { return TProtoChlLockItem.DefaultInstance; }
            }

            /// <summary>
            /// Freezes the result. A later setter call copies it before changing anything.
            /// </summary>
            public override TProtoChlLockItem BuildPartial() {
                if (resultIsReadOnly) {
                    return result;
                }
                resultIsReadOnly = true;
                return result.MakeReadOnly();
            }

            public override Builder MergeFrom(Google.ProtocolBuffers.IMessage other) {
                if (other is TProtoChlLockItem) {
                    return MergeFrom((TProtoChlLockItem)other);
                }
                base.MergeFrom(other);
                return this;
            }

            /// <summary>
            /// Copies only the fields that are set on other, so unset fields never overwrite values
            /// already in this builder.
            /// </summary>
            public override Builder MergeFrom(TProtoChlLockItem other) {
                if (other == TProtoChlLockItem.DefaultInstance) {
                    return this;
                }
                PrepareBuilder();
                if (other.HasUnitID) {
                    UnitID = other.UnitID;
                }
                if (other.HasChlID) {
                    ChlID = other.ChlID;
                }
                MergeUnknownFields(other.UnknownFields);
                return this;
            }

            public override Builder MergeFrom(Google.ProtocolBuffers.ICodedInputStream input) {
                return MergeFrom(input, Google.ProtocolBuffers.ExtensionRegistry.Empty);
            }

            /// <summary>
            /// The case labels 8 and 16 must match the tag array. A tag with no matching case, such
            /// as one from a newer layout, is kept as an unknown field.
            /// </summary>
            public override Builder MergeFrom(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
                PrepareBuilder();
                Google.ProtocolBuffers.UnknownFieldSet.Builder unknownFields = null;
                uint tag;
                string fieldName;
                while (input.ReadTag(out tag, out fieldName)) {
                    // With name-based input, a name that is found is turned into its numeric tag
                    // and falls into the switch below. A name that is not found is parsed straight
                    // into the unknown fields.
                    if (tag == 0 && fieldName != null) {
                        int fieldOrdinal = System.Array.BinarySearch(_tProtoChlLockItemFieldNames, fieldName, System.StringComparer.Ordinal);
                        if (fieldOrdinal >= 0) {
                            tag = _tProtoChlLockItemFieldTags[fieldOrdinal];
                        } else {
                            if (unknownFields == null) {
                                unknownFields = Google.ProtocolBuffers.UnknownFieldSet.CreateBuilder(UnknownFields);
                            }
                            ParseUnknownField(input, unknownFields, extensionRegistry, tag, fieldName);
                            continue;
                        }
                    }
                    switch (tag) {
                        case 0: {
                            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
                        }
                        default: {
                            // An end-group tag stops this message's read. The unknown fields
                            // gathered so far are stored before returning.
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
                            break;
                        }
                        case 8: {
                            // The field is read directly into the result. The has-flag is set from
                            // ReadUInt32's success flag.
                            result.hasUnitID = input.ReadUInt32(ref result.unitID_);
                            break;
                        }
                        case 16: {
                            result.hasChlID = input.ReadUInt32(ref result.chlID_);
                            break;
                        }
                    }
                }
                if (unknownFields != null) {
                    UnknownFields = unknownFields.Build();
                }
                return this;
            }

            /// <summary>
            /// Reflects the builder's current result, including a shared instance that has not been
            /// copied yet.
            /// </summary>
            public bool HasUnitID {
                get { return result.hasUnitID; }
            }

            [System.CLSCompliant(false)]
            public uint UnitID {
                get { return result.UnitID; }
                set { SetUnitID(value); }
            }

            /// <summary>
            /// Makes sure the builder owns its result before setting both the flag and the value,
            /// so a shared instance is never changed.
            /// </summary>
            [System.CLSCompliant(false)]
            public Builder SetUnitID(uint value) {
                PrepareBuilder();
                result.hasUnitID = true;
                result.unitID_ = value;
                return this;
            }

            /// <summary>
            /// Clears the flag and sets the value back to 0, so the field is neither written nor
            /// merged afterwards.
            /// </summary>
            public Builder ClearUnitID() {
                PrepareBuilder();
                result.hasUnitID = false;
                result.unitID_ = 0u;
                return this;
            }

            public bool HasChlID {
                get { return result.hasChlID; }
            }

            [System.CLSCompliant(false)]
            public uint ChlID {
                get { return result.ChlID; }
                set { SetChlID(value); }
            }

            [System.CLSCompliant(false)]
            public Builder SetChlID(uint value) {
                PrepareBuilder();
                result.hasChlID = true;
                result.chlID_ = value;
                return this;
            }

            public Builder ClearChlID() {
                PrepareBuilder();
                result.hasChlID = false;
                result.chlID_ = 0u;
                return this;
            }
        }
    }
}
