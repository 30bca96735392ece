// Stand-in for Google.ProtocolBuffers.Collections of the protobuf-csharp-port runtime, written from
// what the generated classes in 018_SELNEVEX use: the list behind a repeated field, writable while
// its message is being built and read-only ("frozen") once it is built.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Google.ProtocolBuffers.Collections {
    public interface IPopsicleList<T> : IList<T> {
        void Add(IEnumerable<T> collection);
    }

    public sealed class PopsicleList<T> : IPopsicleList<T> {
        private readonly List<T> items = new List<T>();
        private bool readOnly;

        public void MakeReadOnly() {
            readOnly = true;
        }

        private void ValidateModification() {
            if (readOnly) {
                throw new NotSupportedException("List is read-only");
            }
        }

        public int IndexOf(T item) { return items.IndexOf(item); }

        public void Insert(int index, T item) {
            ValidateModification();
            items.Insert(index, item);
        }

        public void RemoveAt(int index) {
            ValidateModification();
            items.RemoveAt(index);
        }

        public T this[int index] {
            get { return items[index]; }
            set {
                ValidateModification();
                items[index] = value;
            }
        }

        public void Add(T item) {
            ValidateModification();
            items.Add(item);
        }

        public void Add(IEnumerable<T> collection) {
            ValidateModification();
            items.AddRange(collection);
        }

        public void Clear() {
            ValidateModification();
            items.Clear();
        }

        public bool Contains(T item) { return items.Contains(item); }
        public void CopyTo(T[] array, int arrayIndex) { items.CopyTo(array, arrayIndex); }
        public int Count { get { return items.Count; } }
        public bool IsReadOnly { get { return readOnly; } }

        public bool Remove(T item) {
            ValidateModification();
            return items.Remove(item);
        }

        public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public static class Lists {
        public static IList<T> AsReadOnly<T>(IList<T> list) {
            return list.IsReadOnly ? list : new ReadOnlyCollection<T>(list);
        }
    }
}
