/*
 * Models one slot ray-intersection record of a geometry resource: it reads and writes the record's
 * fixed field sequence and derives triangle corners, a face center, an intersection point and bone
 * names from it. Every version-dependent choice tests the owning GeometryResource's Version
 * against 14. At 14 and above, the slot and pivot are stored as 32-bit hashes and names come from
 * Cache.BoneNameProvider. Below it, they are a 32-bit slot index and a one-byte pivot index
 * resolved through GeometryResource.BoneNames. The parent's Version decides the layout at
 * construction, Read and Write, and its Vertices back the point properties. Setters raise change
 * notifications for the computed properties that depend on them as well as for themselves.
 */
using System;
using System.IO;
using System.Linq;
using System.Numerics;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using SolneNia.Data.Util;

namespace SolneNia.Data.IO.CAS.Geometry
{
    public class SlotRayIntersectData : Serializable
    {
        /// <summary>
        /// Format version from which slot and pivot are hash-based; Read, Write, FindBone and
        /// PostPetsPatch all compare parent.Version against it, so a record must be written under
        /// the same parent version it was read with to keep its layout.
        /// </summary>
        private const uint PostPetsAddedABChunkVersion = 14;

        /// <summary>
        /// Supplies Version for the layout choice, Vertices for the corner points and CenterOfFace
        /// for CenterPoint.
        /// </summary>
        private readonly GeometryResource parent;
        private uint _SlotHash;
        private uint _SlotIndex;
        private ushort[] _Indices;
        private float _B1;
        private float _B2;
        private float _Distance;
        private Vector3 _OffsetFromIntersectionOs;
        private Vector3 _SlotAveragePosOs;
        private Quaternion _TransformToLs;
        private byte _PivotBoneIdx;
        private uint _PivotBoneHash;

        public SlotRayIntersectData(GeometryResource parent)
        {
            this.parent = parent;

            // Only older versions get a pivot index of 0xFF here; newer versions keep the default
            // 0, which their name lookup and serialization never read because they use
            // PivotBoneHash.
            if (this.parent.Version < PostPetsAddedABChunkVersion)
            {
                PivotBoneIdx = 0xFF;
            }

            // Starts with three zero indices, so PointA, PointB and PointC all resolve to vertex 0
            // until Read or a caller replaces them.
            Indices = new ushort[3];
            TransformToLs = new Quaternion();
            SlotAveragePosOs = new Vector3();
            OffsetFromIntersectionOs = new Vector3();
        }

        /// <summary>
        /// Gets or sets the slot's bone hash.
        /// </summary>
        public uint SlotHash
        {
            get => _SlotHash;
            set
            {
                if (_SlotHash == value)
                {
                    return;
                }

                _SlotHash = value;
                // On newer versions SlotName is derived from SlotHash, so the name is refreshed
                // along with the hash.
                OnPropertyChanged(nameof(SlotName));
                OnPropertyChanged(nameof(SlotHash));
            }
        }

        /// <summary>
        /// Gets or sets the slot's bone index.
        /// </summary>
        public uint SlotIndex
        {
            get => _SlotIndex;
            set
            {
                if (_SlotIndex == value)
                {
                    return;
                }

                _SlotIndex = value;
                OnPropertyChanged(nameof(SlotName));
                OnPropertyChanged(nameof(SlotIndex));
            }
        }

        /// <summary>
        /// Gets or sets the indices of points A, B, C.
        /// </summary>
        public ushort[] Indices
        {
            get => _Indices;
            set
            {
                // Equals compares array references, not contents: assigning a new array with the
                // same values still raises every notification, while changing elements in place,
                // as Read does, raises none.
                if (Equals(_Indices, value))
                {
                    return;
                }

                _Indices = value;
                // All three corner points and the center and intersection points computed from
                // them depend on the indices, so each is refreshed.
                OnPropertyChanged(nameof(PointA));
                OnPropertyChanged(nameof(CenterPoint));
                OnPropertyChanged(nameof(IntersectionPointOS));
                OnPropertyChanged(nameof(PointB));
                OnPropertyChanged(nameof(PointC));
                OnPropertyChanged(nameof(Indices));
            }
        }

        /// <summary>
        /// Gets or sets the coordinate of point B.
        /// </summary>
        public float B1
        {
            get => _B1;
            set
            {
                if (_B1 == value)
                {
                    return;
                }

                _B1 = value;
                // IntersectionPointOS is computed from B1 and B2, so it is refreshed whenever
                // either changes.
                OnPropertyChanged(nameof(IntersectionPointOS));
                OnPropertyChanged(nameof(B1));
            }
        }

        /// <summary>
        /// Gets or sets the coordinate of point C.
        /// </summary>
        public float B2
        {
            get => _B2;
            set
            {
                if (_B2 == value)
                {
                    return;
                }

                _B2 = value;
                OnPropertyChanged(nameof(IntersectionPointOS));
                OnPropertyChanged(nameof(B2));
            }
        }

        /// <summary>
        /// Distance and the vector and quaternion below are only stored, serialized and printed; no
        /// computed property here uses them, so each notifies just itself.
        /// </summary>
        public float Distance
        {
            get => _Distance;
            set
            {
                if (_Distance == value)
                {
                    return;
                }

                _Distance = value;
                OnPropertyChanged(nameof(Distance));
            }
        }

        public Vector3 OffsetFromIntersectionOs
        {
            get => _OffsetFromIntersectionOs;
            set
            {
                if (_OffsetFromIntersectionOs == value)
                {
                    return;
                }

                _OffsetFromIntersectionOs = value;
                OnPropertyChanged(nameof(OffsetFromIntersectionOs));
            }
        }

        public Vector3 SlotAveragePosOs
        {
            get => _SlotAveragePosOs;
            set
            {
                if (_SlotAveragePosOs == value)
                {
                    return;
                }

                _SlotAveragePosOs = value;
                OnPropertyChanged(nameof(SlotAveragePosOs));
            }
        }

        public Quaternion TransformToLs
        {
            get => _TransformToLs;
            set
            {
                if (_TransformToLs == value)
                {
                    return;
                }

                _TransformToLs = value;
                OnPropertyChanged(nameof(TransformToLs));
            }
        }

        /// <summary>
        /// Gets or sets the index of the pivot bone in the attached skeleton.
        /// </summary>
        public byte PivotBoneIdx
        {
            get => _PivotBoneIdx;
            set
            {
                if (_PivotBoneIdx == value)
                {
                    return;
                }

                _PivotBoneIdx = value;
                OnPropertyChanged(nameof(PivotBoneName));
                OnPropertyChanged(nameof(PivotBoneIdx));
            }
        }

        /// <summary>
        /// Gets or sets the pivot bone hash.
        /// </summary>
        public uint PivotBoneHash
        {
            get => _PivotBoneHash;
            set
            {
                if (_PivotBoneHash == value)
                {
                    return;
                }

                _PivotBoneHash = value;
                OnPropertyChanged(nameof(PivotBoneName));
                OnPropertyChanged(nameof(PivotBoneHash));
            }
        }

        /// <summary>
        /// Looks up the vertex by the first stored index and copies components 0 to 2 of its
        /// Position into a Vector3; PointB and PointC do the same with the second and third index.
        /// </summary>
        public Vector3 PointA
        {
            get
            {
                var val = parent.Vertices[(int)Indices[0]].Position;
                return new Vector3(val[0], val[1], val[2]);
            }
        }

        public Vector3 PointB
        {
            get
            {
                var val = parent.Vertices[(int)Indices[1]].Position;
                return new Vector3(val[0], val[1], val[2]);
            }
        }

        public Vector3 PointC
        {
            get
            {
                var val = parent.Vertices[(int)Indices[2]].Position;
                return new Vector3(val[0], val[1], val[2]);
            }
        }

        /// <summary>
        /// Newer versions resolve the hash through the shared bone-name cache; older ones map the
        /// index through GeometryResource.BoneNames, falling back to the number itself, e.g. an
        /// unknown index 42 yields "42".
        /// </summary>
        public string SlotName => PostPetsPatch()
            ? Cache.BoneNameProvider.LookupBone(SlotHash)
            : LookupBone((int)SlotIndex);

        /// <summary>
        /// Same version split as SlotName; an older record built by the constructor and never read
        /// looks up pivot index 255, which shows as "255" unless the table has an entry for it.
        /// </summary>
        public string PivotBoneName => PostPetsPatch()
            ? Cache.BoneNameProvider.LookupBone(PivotBoneHash)
            : LookupBone(PivotBoneIdx);

        /// <summary>
        /// Passes the three corner positions, in A, B, C order, to the parent's face-center
        /// calculation.
        /// </summary>
        public Vector3 CenterPoint => parent.CenterOfFace(new[] { PointA, PointB, PointC });

        public Vector3 IntersectionPointOS
        {
            get
            {
                // RayTrace.ToObjectSpace combines B1 and B2 with the three corners to give the
                // point in object space; it is recomputed on every read, so it follows any change
                // to the indices, B1, B2 or the vertex positions.
                var ray = new RayTrace(B1, B2);
                return ray.ToObjectSpace(PointA, PointB, PointC);
            }
        }

        /// <summary>
        /// Field order must match Write exactly: slot id, three UInt16 vertex indices, B1, B2,
        /// Distance, offset XYZ, average position XYZ, quaternion XYZW, then pivot id. Only the
        /// pivot changes width with the version: a UInt32 hash from 14 on, a single byte before;
        /// the slot is a UInt32 either way.
        /// </summary>
        public override void Read(Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);

            if (parent.Version >= PostPetsAddedABChunkVersion)
            {
                SlotHash = reader.ReadUInt32();
            }
            else
            {
                SlotIndex = reader.ReadUInt32();
            }

            // Assigning a fresh array raises the index notifications while it is still all zero;
            // the element writes that follow raise none.
            Indices = new ushort[3];
            for (int i = 0; i < Indices.Length; i++)
            {
                Indices[i] = reader.ReadUInt16();
            }

            B1 = reader.ReadFloat();
            B2 = reader.ReadFloat();
            Distance = reader.ReadFloat();
            // Vector3 and Quaternion are structs, so each is filled in a local and assigned once,
            // giving one change notification per value.
            var offsetFromIntersectionOs = new Vector3();
            offsetFromIntersectionOs.X = reader.ReadFloat();
            offsetFromIntersectionOs.Y = reader.ReadFloat();
            offsetFromIntersectionOs.Z = reader.ReadFloat();
            OffsetFromIntersectionOs = offsetFromIntersectionOs;

            var slotAveragePosOs = new Vector3();
            slotAveragePosOs.X = reader.ReadFloat();
            slotAveragePosOs.Y = reader.ReadFloat();
            slotAveragePosOs.Z = reader.ReadFloat();
            SlotAveragePosOs = slotAveragePosOs;

            var transformToLs = new Quaternion();
            transformToLs.X = reader.ReadFloat();
            transformToLs.Y = reader.ReadFloat();
            transformToLs.Z = reader.ReadFloat();
            transformToLs.W = reader.ReadFloat();
            TransformToLs = transformToLs;

            if (parent.Version >= PostPetsAddedABChunkVersion)
            {
                PivotBoneHash = reader.ReadUInt32();
            }
            else
            {
                PivotBoneIdx = reader.ReadByte();
            }
        }

        /// <summary>
        /// Mirrors Read field for field; the byte-typed PivotBoneIdx is written for pre-14 records
        /// and the UInt32 PivotBoneHash for newer ones, matching the ReadByte and ReadUInt32 calls
        /// in Read.
        /// </summary>
        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);

            if (parent.Version >= PostPetsAddedABChunkVersion)
            {
                writer.Write(SlotHash);
            }
            else
            {
                writer.Write(SlotIndex);
            }

            // Writes however many entries the array holds, but Read always consumes exactly three,
            // so the array must stay at length three for the output to read back.
            foreach (var idx in Indices)
            {
                writer.Write(idx);
            }

            writer.Write(B1);
            writer.Write(B2);
            writer.Write(Distance);
            writer.Write(OffsetFromIntersectionOs.X);
            writer.Write(OffsetFromIntersectionOs.Y);
            writer.Write(OffsetFromIntersectionOs.Z);
            writer.Write(SlotAveragePosOs.X);
            writer.Write(SlotAveragePosOs.Y);
            writer.Write(SlotAveragePosOs.Z);
            writer.Write(TransformToLs.X);
            writer.Write(TransformToLs.Y);
            writer.Write(TransformToLs.Z);
            writer.Write(TransformToLs.W);

            if (parent.Version >= PostPetsAddedABChunkVersion)
            {
                writer.Write(PivotBoneHash);
            }
            else
            {
                writer.Write(PivotBoneIdx);
            }
        }

        /// <summary>
        /// Static table lookup by index with the decimal index as fallback; reached only for pre-14
        /// records.
        /// </summary>
        private static string LookupBone(int index)
        {
            return GeometryResource.BoneNames.ContainsKey(index) ? GeometryResource.BoneNames[index] : index.ToString();
        }

        /// <summary>
        /// Formats each value with two decimals in the current culture and joins them with commas,
        /// e.g. B1 0.25 and B2 0.5 give [0.25,0.50].
        /// </summary>
        private static string FormatArray(float[] vals) => $"[{string.Join(",", vals.Select(x => x.ToString("F2")))}]";

        private bool PostPetsPatch() => parent.Version >= PostPetsAddedABChunkVersion; // Post EA AB Patch

        public override string ToString()
        {
            // The pivot part is added only when PivotBoneName is non-empty, prefixed by " => ".
            return
                $"Slot: {SlotName} {(string.IsNullOrEmpty(PivotBoneName) ? "" : " => " + PivotBoneName)}, " +
                $"Coordinates: {FormatArray(new[] { B1, B2 })}, " +
                $"Distance: {Distance}, " +
                $"OffsetFromIntersectionOs: {OffsetFromIntersectionOs}, " +
                $"SlotAveragePosOs: {SlotAveragePosOs}, " +
                $"TransformToLs: {TransformToLs}";
        }

        /// <summary>
        /// Newer records hash every rig bone name with FNV.Hash32, which lowercases first, and
        /// return the first match or null; older records index rig.Bones directly by SlotIndex.
        /// </summary>
        public Bone FindBone(RigResource rig)
        {
            return parent.Version >= PostPetsAddedABChunkVersion
                ? rig.Bones.FirstOrDefault(x => FNV.Hash32(x.Name) == SlotHash) : rig.Bones[(int)SlotIndex];
        }
    }
}
