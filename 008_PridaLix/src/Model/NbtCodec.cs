/*
 * Serializes record objects by reflection, so that any class made of public fields can be written,
 * sized, cloned or copied without hand-written code. Encode and Decode walk the same cached field
 * list and recurse through WriteValue and ReadValue. Those two must stay mirror images: each type
 * branch reads exactly what its write produced. A change to one needs the same change to the
 * other, and it changes the format of every record. Size, Clone and CopyTo all Encode into a
 * MemoryStream, and the copies then Decode it from position 0. The field cache is the only shared
 * state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace PridaLix
{
    /// <summary>
    /// Binary layout of the njob records: the public instance fields of a record in declaration
    /// order, little endian. Numbers and enums as their size; bool as one byte; char[] and byte[]
    /// and lists/arrays as an Int32 count then the items (a char as UInt16); a nested record as
    /// a presence byte then its fields. Decode reads back exactly what Encode wrote and returns
    /// the byte count, as the callers compare it with getEncodeSize().
    /// </summary>
    public static class NbtCodec
    {
        /// <summary>
        /// One field list per record type, built once by reflection and reused. Fields locks around
        /// it because Dictionary does not support concurrent writes.
        /// </summary>
        private static readonly Dictionary<Type, FieldInfo[]> m_dictFields = new Dictionary<Type, FieldInfo[]>();

        private static FieldInfo[] Fields(Type t)
        {
            FieldInfo[] fs;
            lock (m_dictFields)
            {
                if (!m_dictFields.TryGetValue(t, out fs))
                {
                    // Readonly fields, constants, properties and non-public fields are skipped, so
                    // they are neither written nor restored. Sorting by MetadataToken gives a
                    // fixed order for a type, and that order is the byte layout. Reordering or
                    // inserting fields changes it.
                    fs = t.GetFields(BindingFlags.Public | BindingFlags.Instance)
                        .Where(f => !f.IsInitOnly && !f.IsLiteral)
                        .OrderBy(f => f.MetadataToken).ToArray();
                    m_dictFields[t] = fs;
                }
            }
            return fs;
        }

        public static int Encode(object obj, BinaryWriter w)
        {
            // The byte count comes from the stream position, so the writer's stream must support
            // Position.
            long nStart = w.BaseStream.Position;
            foreach (FieldInfo f in Fields(obj.GetType()))
                WriteValue(w, f.FieldType, f.GetValue(obj));
            return (int)(w.BaseStream.Position - nStart);
        }

        public static int Decode(object obj, BinaryReader r)
        {
            long nStart = r.BaseStream.Position;
            foreach (FieldInfo f in Fields(obj.GetType()))
                f.SetValue(obj, ReadValue(r, f.FieldType, f.GetValue(obj)));
            return (int)(r.BaseStream.Position - nStart);
        }

        /// <summary>the byte count Encode writes for obj</summary>
        public static int Size(object obj)
        {
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter w = new BinaryWriter(ms))
            {
                return Encode(obj, w);
            }
        }

        /// <summary>a copy through Encode/Decode, sharing nothing with the source</summary>
        public static T Clone<T>(T src) where T : class, new()
        {
            if (src == null)
                return null;
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryWriter w = new BinaryWriter(ms);
                Encode(src, w);
                ms.Position = 0;
                // Creates the runtime type of src, not T, so a derived record clones as itself.
                // The true argument lets a non-public parameterless constructor be used.
                T dst = (T)Activator.CreateInstance(src.GetType(), true);
                Decode(dst, new BinaryReader(ms));
                return dst;
            }
        }

        /// <summary>copies the fields of src onto dst (a deep copy)</summary>
        public static void CopyTo(object src, object dst)
        {
            // dst keeps its own identity, but every encoded field is replaced. Decode reads by
            // dst's fields, so dst must have the same field layout as src.
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryWriter w = new BinaryWriter(ms);
                Encode(src, w);
                ms.Position = 0;
                Decode(dst, new BinaryReader(ms));
            }
        }

        private static void WriteValue(BinaryWriter w, Type t, object v)
        {
            if (t.IsEnum)
            {
                // An enum is written as its underlying integer: one byte for a byte-backed enum,
                // four for an int-backed one.
                WriteValue(w, Enum.GetUnderlyingType(t), Convert.ChangeType(v, Enum.GetUnderlyingType(t)));
                return;
            }
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Boolean: w.Write((bool)v); return;
                case TypeCode.Byte: w.Write((byte)v); return;
                case TypeCode.SByte: w.Write((sbyte)v); return;
                // A char is written as its UTF-16 code unit in two bytes, not through
                // BinaryWriter's encoded char.
                case TypeCode.Char: w.Write((ushort)(char)v); return;
                case TypeCode.Int16: w.Write((short)v); return;
                case TypeCode.UInt16: w.Write((ushort)v); return;
                case TypeCode.Int32: w.Write((int)v); return;
                case TypeCode.UInt32: w.Write((uint)v); return;
                case TypeCode.Int64: w.Write((long)v); return;
                case TypeCode.UInt64: w.Write((ulong)v); return;
                case TypeCode.Single: w.Write((float)v); return;
                case TypeCode.Double: w.Write((double)v); return;
                case TypeCode.String:
                    // A presence byte comes before BinaryWriter's length-prefixed text, so null
                    // and "" each decode as themselves.
                    w.Write(v != null);
                    if (v != null) w.Write((string)v);
                    return;
            }
            if (t.IsArray)
            {
                Array a = (Array)v;
                // A null array is written as count -1 and nothing more; an empty one as 0. A byte
                // array goes out as raw bytes, and other arrays element by element by their
                // declared element type.
                w.Write(a == null ? -1 : a.Length);
                if (a == null) return;
                Type e = t.GetElementType();
                if (e == typeof(byte)) { w.Write((byte[])a); return; }
                foreach (object o in a) WriteValue(w, e, o);
                return;
            }
            // Only List<T> and Queue<T> count as collections. Any other generic type falls through
            // to the nested-record branch.
            if (t.IsGenericType && (t.GetGenericTypeDefinition() == typeof(List<>) || t.GetGenericTypeDefinition() == typeof(Queue<>)))
            {
                ICollection c = (ICollection)v;
                w.Write(c == null ? -1 : c.Count);
                if (c == null) return;
                Type e = t.GetGenericArguments()[0];
                foreach (object o in c) WriteValue(w, e, o);
                return;
            }
            // a nested record
            w.Write(v != null);
            // After the presence byte comes the record's own fields, recursively. A null record
            // writes only the false byte.
            if (v != null)
                Encode(v, w);
        }

        private static object ReadValue(BinaryReader r, Type t, object old)
        {
            if (t.IsEnum)
                return Enum.ToObject(t, ReadValue(r, Enum.GetUnderlyingType(t), null));
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Boolean: return r.ReadBoolean();
                case TypeCode.Byte: return r.ReadByte();
                case TypeCode.SByte: return r.ReadSByte();
                case TypeCode.Char: return (char)r.ReadUInt16();
                case TypeCode.Int16: return r.ReadInt16();
                case TypeCode.UInt16: return r.ReadUInt16();
                case TypeCode.Int32: return r.ReadInt32();
                case TypeCode.UInt32: return r.ReadUInt32();
                case TypeCode.Int64: return r.ReadInt64();
                case TypeCode.UInt64: return r.ReadUInt64();
                case TypeCode.Single: return r.ReadSingle();
                case TypeCode.Double: return r.ReadDouble();
                case TypeCode.String:
                    return r.ReadBoolean() ? r.ReadString() : null;
            }
            if (t.IsArray)
            {
                int n = r.ReadInt32();
                // Any negative count restores null. For a byte array, a count past the stream end
                // makes ReadBytes return fewer bytes; other element types throw at end of stream.
                if (n < 0) return null;
                Type e = t.GetElementType();
                if (e == typeof(byte)) return r.ReadBytes(n);
                Array a = Array.CreateInstance(e, n);
                for (int i = 0; i < n; i++) a.SetValue(ReadValue(r, e, null), i);
                return a;
            }
            if (t.IsGenericType && (t.GetGenericTypeDefinition() == typeof(List<>) || t.GetGenericTypeDefinition() == typeof(Queue<>)))
            {
                int n = r.ReadInt32();
                if (n < 0) return null;
                Type e = t.GetGenericArguments()[0];
                // The collection is built with its parameterless constructor and filled by Add or
                // Enqueue in the order written, which keeps a queue's order.
                object c = Activator.CreateInstance(t);
                MethodInfo add = t.GetMethod(t.GetGenericTypeDefinition() == typeof(List<>) ? "Add" : "Enqueue");
                for (int i = 0; i < n; i++) add.Invoke(c, new object[] { ReadValue(r, e, null) });
                return c;
            }
            // A false presence byte gives null. Otherwise an instance of the declared type is
            // created, a non-public constructor allowed, and Decode fills it.
            if (!r.ReadBoolean())
                return null;
            object obj = Activator.CreateInstance(t, true);
            Decode(obj, r);
            return obj;
        }
    }
}
