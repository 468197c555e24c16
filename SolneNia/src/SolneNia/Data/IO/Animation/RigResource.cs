/*
 * Reads and writes a packed skeleton rig: a version pair, a list of bones with transforms, names,
 * opposite and parent links, hashes and flags, an optional rig name, and a list of IK chains. Read
 * first loads every bone along with its raw opposite and parent indices, then resolves those
 * indices to bone references in a second pass, because a bone can point to one that comes later in
 * the list. Write turns the references back into list indices. Bone names go to BoneNameProvider
 * both during Read and whenever a bone is added to the collection created by the constructor.
 */
using SolneNia.Logging;
using System;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Data.IO.Core.Geometry;
using System.IO;
using SolneNia.Cache;
using SolneNia.Data.Util;
using SolneNia.Data.IO.Tuning;
using System.Text.RegularExpressions;
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace SolneNia.Data.IO.Animation
{
    public class RigResource : PackedResource, IVersionResource
    {
        /// <summary>
        /// Resource type id that the parameterless constructor puts into its new key.
        /// </summary>
        public static uint Type = 0x8EAF13DE;
        public static int MAX_BONES = 180;
        private uint _VersionMajor;
        private uint _VersionMinor;
        private string _Name;
        private ObservableCollection<Bone> _Bones;
        private ObservableCollection<IKChain> _IkChains;

        /// <summary>
        /// New rigs default to version 3.1. The handler is attached only to the collection created
        /// here, so a collection assigned later through Bones is not watched.
        /// </summary>
        public RigResource(IResourceKey key) : base(key)
        {
            Bones = new ObservableCollection<Bone>();
            IkChains = new ObservableCollection<IKChain>();
            VersionMajor = 3;
            VersionMinor = 1;

            Bones.CollectionChanged += (sender, args) =>
            {
                if (args.NewItems!=null)
                {
                    foreach (var b in args.NewItems)
                    {
                        BoneNameProvider.AddBone(((Bone)b).Name);
                    }
                }
            };
        }
        public RigResource() : this(new ResourceKey(Type)) { }

        public uint VersionMajor
        {
            get => _VersionMajor;
            // Also raises "Version", because Version is derived from the major number.
            set { if (_VersionMajor == value) return; _VersionMajor = value; IsChanged = true; OnPropertyChanged("Version"); OnPropertyChanged("VersionMajor"); }
        }
        public uint VersionMinor
        {
            get => _VersionMinor;
            set { if (_VersionMinor == value) return; _VersionMinor = value; IsChanged = true; OnPropertyChanged("VersionMinor"); }
        }

        public string Name
        {
            get => _Name;
            set { if (String.Equals(_Name, value)) return; _Name = value; IsChanged = true; OnPropertyChanged("Name"); }
        }

        public ObservableCollection<Bone> Bones
        {
            get => _Bones;
            set { if (Equals(_Bones, value)) return; _Bones = value; IsChanged = true; OnPropertyChanged("Bones"); }
        }

        public ObservableCollection<IKChain> IkChains
        {
            get => _IkChains;
            set { if (Equals(_IkChains, value)) return; _IkChains = value; IsChanged = true; OnPropertyChanged("IkChains"); }
        }
        public uint Version => VersionMajor;

        /// <summary>
        /// With no argument this looks for "transformBone"; with 2 it looks for "transformBone2".
        /// It returns null if no bone has that name.
        /// </summary>
        internal Bone TransformBone(int? i = null)
        {
            string name = "transformBone";
            if (i != null) name += i.Value;
            return Bones.FirstOrDefault(x => x.Name == name);
        }

        public override void Read(Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);
            VersionMajor = reader.ReadUInt32();
            VersionMinor = reader.ReadUInt32();
            this.CheckVersion(4, 0);
            int bones = reader.ReadInt32();
            // Rejected before Bones is cleared, so the rig keeps its existing bones when this
            // throws.
            if (bones < 0)
                throw new InvalidDataException($"Bad bone count {bones} in {Key}");
            // Indices are buffered because a bone may refer to a bone that has not been read yet.
            var opp_id_list = new List<int>();
            var par_id_list = new List<int>();
            Bones.Clear();
            for (int i = 0; i < bones; i++)
            {
                Bone s = new Bone(this);
                s.Position = reader.DeserializeVector3();
                s.Orientation = reader.DeserializeQuaternion();
                s.Scale = reader.DeserializeVector3();
                s.Name = reader.ReadPascalString(); // 32 in length
                BoneNameProvider.AddBone(s.Name);
                opp_id_list.Add(reader.ReadInt32());
                par_id_list.Add(reader.ReadInt32());
                // The stored hash is read only to move past it; Write recomputes the hash from the
                // name.
                uint hash = reader.ReadUInt32();
                uint calculated_hash = FNV.Hash32(s.Name);
                s.Flags = reader.ReadUInt32();

                Bones.Add(s);
            }

            for (int i = 0; i < bones; i++)
            {
                // A negative index leaves Opposite unset, and only an index above the bone count
                // is logged.
                int op_index = opp_id_list[i];
                if (op_index >= 0 && op_index < bones)
                {
                    Bones[i].Opposite = Bones[op_index];
                }
                else if (op_index > bones)
                {
                    BRADATOLog.Instance.Log(LogLevel.Error, $"Bad bone opposite index for {Bones[i].Name}: {op_index} in {Key}");
                }
                // Write stores -1 for a missing parent, since IndexOf(null) is -1, and that leaves
                // Parent unset here.
                int parent = par_id_list[i];
                if ( parent >= 0 && parent < bones)
                    Bones[i].Parent = Bones[parent];
            }

            // The rig name is present only from major version 4 on, which matches the check in
            // Write.
            if (VersionMajor >= 4)
            {
                Name = reader.ReadPascalString();
            }

            IkChains.Clear();
            int ikcount = reader.ReadInt32();
            for (int i = 0; i < ikcount; i++)
            {
                IKChain a = new IKChain(this);
                // Each chain reads itself from the same stream, continuing where the bone data
                // ended.
                a.Read(stream);
                IkChains.Add(a);
            }
        }

        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);
            writer.Write(VersionMajor);
            writer.Write(VersionMinor);
            writer.Write(Bones.Count);
            foreach (var s in Bones)
            {
                writer.SerializeVector3(s.Position);
                writer.SerializeQuaternion(s.Orientation);
                writer.SerializeVector3(s.Scale);
                writer.WritePascalString(s.Name);
                // IndexOf gives -1 for a null link or a bone not in this list, and Read turns -1
                // back into an unset link.
                writer.Write(Bones.IndexOf(s.Opposite));
                writer.Write(Bones.IndexOf(s.Parent));
                writer.Write(FNV.Hash32(s.Name));
                writer.Write(s.Flags);
            }
            if (VersionMajor >= 4)
            {
                // A null name is written as an empty string, so the version 4 layout keeps its
                // name field.
                writer.WritePascalString(this.Name ?? "");
            }

            writer.Write(IkChains.Count);
            foreach (var a in IkChains)
            {
                a.Write(stream);
            }
        }

        public int FindId(string name)
        {
            // The name must contain "#", because the digits are taken from capture group 1.
            // Example: "arm#" against bones "arm1" and "arm3" returns 3. The match is not
            // anchored, so "xarm12" also counts, and other regex characters in the name keep their
            // regex meaning. It returns 0 when no bone matches.
            string pattern = name.Replace("#", "([0-9]+)");
            var ids = Bones.Select(b => new { b, mm = Regex.Matches(b.Name, pattern) })
                .Select(a => new { a, m = a.mm.Count > 0 ? a.mm[0] : null })
                .Where(a => a.m != null)
                .Select(a => Int32.Parse(a.m.Groups.OfType<System.Text.RegularExpressions.Group>().ElementAt(1).Value)).ToArray();
            int ret = 0;
            if (ids.Length > 0)
                ret = ids.Max();
            return ret;
        }
    }
    public class AnimationStateMachine : SimDataPackedXmlResource
    {
        public static uint Type = 0x02D5DF13;
        public AnimationStateMachine(IResourceKey key) : base(key) { }
        public AnimationStateMachine() : this(new ResourceKey(Type)) { }

        /// <summary>
        /// Returning false leaves the base class's formatting switched on for this resource.
        /// </summary>
        protected override bool DisableFormatting { get => false; }
    }
}
