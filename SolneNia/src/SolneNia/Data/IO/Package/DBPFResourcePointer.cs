/*
 * Describes one resource's index entry in a package: its type, group and instance key, its
 * compression, byte offset and sizes, and a Committed value. Each setter returns early when the
 * value is unchanged. Otherwise it raises change notifications, including for the values derived
 * from it: NextOffset from Offset and Size, Compressed from CompressionType, and Type, Group and
 * Instance from Key. Equality and hashing go by the key alone.
 */
using System;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Package {
    public class DBPFResourcePointer : DataObject, IDBPFResourcePointer, IEquatable<IResourceKey> {
        public override string ToString() => $"{Key} ({CompressionType})";

        private IResourceKey key;
        private DBPFCompressionType compression_type;
        private uint offset;
        private uint size;
        private uint size_decompressed;
        /// <summary>
        /// Starts at 1 for a new pointer; the copy constructor overwrites it with the source's
        /// value.
        /// </summary>
        private ushort committed = 1;

        public DBPFResourcePointer() {
            Key = new ResourceKey();
        }

        /// <summary>
        /// Builds a new ResourceKey from the source, so later edits to Type, Group or Instance on
        /// this pointer change that new key, not the source's.
        /// </summary>
        public DBPFResourcePointer(IDBPFResourcePointer pointer) {
            Key = new ResourceKey(pointer);
            Offset = pointer.Offset;
            Committed = pointer.Committed;
            CompressionType = pointer.CompressionType;
            Size = pointer.Size;
            SizeDecompressed = pointer.SizeDecompressed;
        }

        public IResourceKey Key {
            get { return key; }
            set {
                // Uses the key's own equality, so assigning an equal key keeps the old instance
                // and raises nothing.
                if (object.Equals(key, value))
                    return;
                key = value;
                OnPropertyChanged(nameof(Type));
                OnPropertyChanged(nameof(Group));
                OnPropertyChanged(nameof(Instance));
                OnPropertyChanged();
            }
        }
        public DBPFCompressionType CompressionType {
            get { return compression_type; }
            set {
                if (compression_type == value)
                    return;
                compression_type = value;
                OnPropertyChanged(nameof(Compressed));
                OnPropertyChanged();
            }
        }
        public uint Offset {
            get { return offset; }
            set {
                if (offset == value)
                    return;
                offset = value;
                OnPropertyChanged(nameof(NextOffset));
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// End of the resource's data. For example, Offset 96 and Size 40 give 136. The sum is
        /// computed in uint, so in an unchecked context it wraps past uint.MaxValue.
        /// </summary>
        public uint NextOffset => Size + Offset;
        public uint Size {
            get { return size; }
            set {
                if (size == value)
                    return;
                size = value;
                OnPropertyChanged(nameof(NextOffset));
                OnPropertyChanged();
            }
        }
        public uint SizeDecompressed {
            get { return size_decompressed; }
            set {
                if (size_decompressed == value)
                    return;
                size_decompressed = value;
                OnPropertyChanged();
            }
        }
        public bool Compressed => CompressionType != DBPFCompressionType.Uncompressed;
        public ushort Committed {
            get { return committed; }
            set {
                if (committed == value)
                    return;
                committed = value;
                OnPropertyChanged();
            }
        }
        public bool Equals(IResourceKey other) => Key.Equals(other);

        #region Proxies

        /// <summary>
        /// Writes go straight into the Key object, so anything else holding that key sees the
        /// change. Only this property's notification is raised, not Key's.
        /// </summary>
        public uint Type {
            get { return Key.Type; }
            set {
                if (Type == value)
                    return;
                Key.Type = value;
                OnPropertyChanged();
            }
        }
        public uint Group {
            get { return Key.Group; }
            set {
                if (Group == value)
                    return;
                Key.Group = value;
                OnPropertyChanged();
            }
        }
        public ulong Instance {
            get { return Key.Instance; }
            set {
                if (Instance == value)
                    return;
                Key.Instance = value;
                OnPropertyChanged();
            }
        }
        #endregion
        /// <summary>
        /// Casts to IResourceKey, so comparing with another pointer or with a plain key goes
        /// through the key comparison.
        /// </summary>
        public override bool Equals(object obj) => Equals(obj as IResourceKey);
        /// <summary>
        /// Hashes by key so that it agrees with Equals when pointers are used as dictionary keys,
        /// as in loaded_resources.
        /// </summary>
        public override int GetHashCode() => Key.GetHashCode();

        #region IEqualityComparer<IResourceKey> Members
        /// <summary>
        /// Compares two arbitrary keys field by field, independent of this pointer's own key.
        /// </summary>
        public bool Equals(IResourceKey x, IResourceKey y) => x.Instance == y.Instance && x.Type == y.Type && x.Group == y.Group;
        public int GetHashCode(IResourceKey obj) => obj.GetHashCode();
        #endregion
    }
}
