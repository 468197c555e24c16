/*
 * Reads, writes and copies one footprint polygon: a horizontal outline of X/Z points with a name
 * hash, priority, several flag words, a level offset and a 3D bounding box whose Y range gives the
 * polygon's heights. Read and Write walk the same fixed binary field order through
 * BinaryStreamWrapper, so the two must change together. The properties raise change notifications
 * only when a different value is assigned. Copy makes a fully independent duplicate, which
 * FootprintResource uses when it flattens a template footprint into its own polygon lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.BuyBuild
{
    [ExpandableObject]
    public class FootprintPolygon : Serializable
    {
        /// <summary>
        /// X and Z of these bounds give the horizontal extent, while Min.Y and Max.Y hold the
        /// polygon's height range; the outline points carry no height of their own.
        /// </summary>
        private BoundingBox bounds;
        private uint name_hash;
        private byte priority;
        private FootprintPolygonFlags flags;
        private List<FootprintPoint> point_list;
        private IntersectionFlags intersection_type;
        private IntersectionFlags intersection_flags;
        private SurfaceTypeFlags surface_type_flags;
        private uint surface_attribute_flags;
        private byte level_offset;

        public FootprintPolygon()
        {
            // All flag wrappers and the bounds start non-null with value 0, so a freshly built
            // polygon can be written or copied without null checks.
            point_list = new List<FootprintPoint>();
            flags = new FootprintPolygonFlags(0);
            intersection_type = new IntersectionFlags(0);
            intersection_flags = new IntersectionFlags(0);
            surface_type_flags = new SurfaceTypeFlags(0);
            bounds = new BoundingBox();
        }

        public BoundingBox Bounds
        {
            get { return bounds; }
            set
            {
                // Setters return early when the new value equals the current one, so no change
                // notification fires. Edits made inside the existing bounds or list, as
                // FootprintResource makes, fire none here either.
                if (Equals(value, bounds)) return;
                bounds = value;
                OnPropertyChanged("Bounds");
            }
        }

        [Category("Basic")]
        public uint NameHash
        {
            get { return name_hash; }
            set
            {
                if (value == name_hash) return;
                name_hash = value;
                OnPropertyChanged("NameHash");
            }
        }

        public byte Priority
        {
            get { return priority; }
            set
            {
                if (value == priority) return;
                priority = value;
                OnPropertyChanged("Priority");
            }
        }

        public FootprintPolygonFlags Flags
        {
            get { return flags; }
            set
            {
                if (value == flags) return;
                flags = value;
                OnPropertyChanged("Flags");
            }
        }

        [Category("Basic")]
        public List<FootprintPoint> PointList
        {
            get { return point_list; }
            set
            {
                if (Equals(value, point_list)) return;
                point_list = value;
                OnPropertyChanged("PointList");
            }
        }

        public IntersectionFlags IntersectionType
        {
            get { return intersection_type; }
            set
            {
                if (value == intersection_type) return;
                intersection_type = value;
                OnPropertyChanged("IntersectionType");
            }
        }

        public IntersectionFlags IntersectionFlags
        {
            get { return intersection_flags; }
            set
            {
                if (value == intersection_flags) return;
                intersection_flags = value;
                OnPropertyChanged("IntersectionFlags");
            }
        }

        public SurfaceTypeFlags SurfaceTypeFlags
        {
            get { return surface_type_flags; }
            set
            {
                if (value == surface_type_flags) return;
                surface_type_flags = value;
                OnPropertyChanged("SurfaceTypeFlags");
            }
        }

        public uint SurfaceAttributeFlags
        {
            get { return surface_attribute_flags; }
            set
            {
                if (value == surface_attribute_flags) return;
                surface_attribute_flags = value;
                OnPropertyChanged("SurfaceAttributeFlags");
            }
        }

        public byte LevelOffset
        {
            get { return level_offset; }
            set
            {
                if (value == level_offset) return;
                level_offset = value;
                OnPropertyChanged("LevelOffset");
            }
        }

        public override void Read(Stream stream, IReferenceList resources = null)
        {
            var reader = new BinaryStreamWrapper(stream);
            // Fields are read in the exact order Write emits them; adding or moving a field means
            // changing both methods.
            name_hash = reader.ReadUInt32();
            priority = reader.ReadByte();
            flags = new FootprintPolygonFlags(reader.ReadUInt32());
            // The point count is a single byte, so this layout holds at most 255 points, each
            // stored as two floats, X then Z.
            var point_count = reader.ReadByte();
            point_list = new List<FootprintPoint>();
            for (var i = 0; i < point_count; ++i)
            {
                var point = new FootprintPoint();
                point.X = reader.ReadFloat();
                point.Z = reader.ReadFloat();
                point_list.Add(point);
            }
            intersection_type = new IntersectionFlags(reader.ReadUInt32());
            intersection_flags = new IntersectionFlags(reader.ReadUInt32());
            surface_type_flags = new SurfaceTypeFlags(reader.ReadUInt32());
            surface_attribute_flags = reader.ReadUInt32();
            level_offset = reader.ReadByte();
            // The six bound floats arrive as Min.X, Min.Z, Max.X, Max.Z, Min.Y, Max.Y, so indices
            // 4 and 5 become the Y components below.
            bounds = new BoundingBox();
            float[] b = new float[6];
            for (var i = 0; i < 6; ++i)
                b[i] = reader.ReadFloat();
            bounds.Min = new System.Windows.Media.Media3D.Vector3D(b[0], b[4], b[1]);
            bounds.Max = new System.Windows.Media.Media3D.Vector3D(b[2], b[5], b[3]);
        }

        public override void Write(Stream stream, IReferenceList resources = null)
        {
            var writer = new BinaryStreamWrapper(stream);
            writer.Write(name_hash);
            writer.Write(priority);
            writer.Write(flags.Value);
            // The count is cast to one byte to match the single-byte count that Read expects.
            writer.Write((byte) point_list.Count);
            foreach (var point in point_list)
            {
                writer.Write(point.X);
                writer.Write(point.Z);
            }
            writer.Write(intersection_type.Value);
            writer.Write(intersection_flags.Value);
            writer.Write(surface_type_flags.Value);
            writer.Write(surface_attribute_flags);
            writer.Write(level_offset);
            // Same bound order as Read: the X/Z corners first, then the two heights.
            writer.Write((float) bounds.Min.X);
            writer.Write((float) bounds.Min.Z);
            writer.Write((float) bounds.Max.X);
            writer.Write((float) bounds.Max.Z);
            writer.Write((float) bounds.Min.Y);
            writer.Write((float) bounds.Max.Y);
        }

        public override string ToString()
        {
            // A polygon with hash 0x1A2B and four points shows as "00001A2B Points[4]".
            return string.Format("{0:X8} Points[{1}]", NameHash, PointList.Count);
        }

        public FootprintPolygon Copy()
        {
            // Makes a deep copy: new bounds, new flag wrappers carrying the same raw values and
            // new point objects, so height or outline edits on the copy leave the source polygon
            // untouched. Vector3D is a struct, so Min and Max are copied by value.
            var newpoly = new FootprintPolygon
            {
                Bounds = new BoundingBox
                {
                    Min = Bounds.Min,
                    Max = Bounds.Max
                },
                Flags = new FootprintPolygonFlags(0) {Value = Flags.Value},
                IntersectionFlags = new IntersectionFlags(0) {Value = IntersectionFlags.Value},
                IntersectionType = new IntersectionFlags(0) {Value = IntersectionType.Value},
                LevelOffset = LevelOffset,
                NameHash = NameHash,
                Priority = Priority,
                SurfaceAttributeFlags = SurfaceAttributeFlags,
                SurfaceTypeFlags = new SurfaceTypeFlags(0) {Value = SurfaceTypeFlags.Value},

                PointList = new List<FootprintPoint>(PointList.Select(x => new FootprintPoint
                {
                    X = x.X,
                    Z = x.Z
                }))
            };

            return newpoly;
        }
    }
}
