using System;

namespace SolneNia.Data.IO.Core
{
    /// <summary>
    /// The type, group and instance that name a resource in a package, and the helpers that copy
    /// one key into another.
    /// </summary>
    public class ResourceKey : DataObject, IResourceKey, IEquatable<IResourceKey>, IComparable<IResourceKey>, IDeepCopy<ResourceKey>
    {
        private uint type;
        private uint group;
        private ulong instance;

        public ResourceKey()
        {
        }

        public ResourceKey(uint type) : this(type, 0, 0)
        {
        }

        public ResourceKey(uint type, uint group, ulong instance)
        {
            this.type = type;
            this.group = group;
            this.instance = instance;
        }

        public ResourceKey(IResourceKey other) : this(other.Type, other.Group, other.Instance)
        {
        }

        public uint Type
        {
            get => type;
            set
            {
                if (type == value) return;
                type = value;
                OnPropertyChanged();
            }
        }

        public uint Group
        {
            get => group;
            set
            {
                if (group == value) return;
                group = value;
                OnPropertyChanged();
            }
        }

        public ulong Instance
        {
            get => instance;
            set
            {
                if (instance == value) return;
                instance = value;
                OnPropertyChanged();
            }
        }

        public bool Equals(IResourceKey other)
        {
            if (other == null) return false;
            return Type == other.Type && Group == other.Group && Instance == other.Instance;
        }

        public override bool Equals(object obj) => Equals(obj as IResourceKey);

        public override int GetHashCode() => GenerateResourceKeyHashCode(this);

        public int CompareTo(IResourceKey other)
        {
            int retVal = Instance.CompareTo(other.Instance);
            if (retVal == 0) retVal = Type.CompareTo(other.Type);
            if (retVal == 0) retVal = Group.CompareTo(other.Group);
            return retVal;
        }

        public override string ToString() => $"[{Type:X8}:{Group:X8}:{Instance:X16}]";

        public ResourceKey Copy() => new ResourceKey(this);

        /// <summary>
        /// One hash for every IResourceKey (keys, pointers, handles), so they meet in one
        /// dictionary.
        /// </summary>
        public static int GenerateResourceKeyHashCode(IResourceKey key)
        {
            return HashCode.Combine(key.Type, key.Group, key.Instance);
        }

        /// <summary>
        /// Sets the group's high bit, which marks a key as custom content.
        /// </summary>
        public static void ChangeHighBit(IResourceKey key)
        {
            key.Group |= 0x80000000;
        }
    }

    public static class ResourceKeyExtensions
    {
        /// <summary>
        /// Copies type, group and instance of other into key.
        /// </summary>
        public static void Set(this IResourceKey key, IResourceKey other)
        {
            key.Type = other.Type;
            key.Group = other.Group;
            key.Instance = other.Instance;
        }

        public static ResourceKey Copy(this IResourceKey key) => new ResourceKey(key);

        /// <summary>
        /// A new list of new keys, as a CAS part LOD copies its models.
        /// </summary>
        public static List<IResourceKey> Copy(this List<IResourceKey> keys) => keys.Select(x => (IResourceKey)x.Copy()).ToList();

        /// <summary>
        /// A new key with the same group and instance and the given type: the resource of that
        /// type that belongs with this one.
        /// </summary>
        public static ResourceKey OfType(this IResourceKey key, uint type) => new ResourceKey(type, key.Group, key.Instance);
    }
}
