/*
 * Reads, writes and edits a binary footprint resource made of 2D polygons that carry height
 * ranges. FootprintResource.ReadData and WriteData walk the same field order and hand each polygon
 * to FootprintPolygon.Read or Write on the shared stream, so the two sides must change together. A
 * resource is either standalone, holding its own object and routing polygons plus heights, or
 * linked to a template footprint by TemplateKey, holding only per-polygon height overrides. Unlink
 * turns a linked resource into a standalone one by copying the template. AdjustHeight and
 * AutoFooty reshape polygons from a model's bounds, and AutoFooty unlinks first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.ComponentModel;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Data.IO.BuyBuild.Geometry;

namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// One footprint polygon: an outline of 2D points, several flag words and a 3D bounding box
    /// whose Vector3.Y holds the height range. Each setter returns early on an equal value and
    /// otherwise raises a property change. Reference-typed values compare by Object.Equals, so a
    /// different but equal-looking instance still notifies unless its type overrides Equals.
    /// </summary>
    public class FootprintPolygon : Serializable, IDeepCopy<FootprintPolygon>
    {
        /// <summary>
        /// Read and Copy replace this with a new box, while SetupAutoPolygon, Unlink and
        /// AdjustHeight assign its Min and Max in place, which bypasses this setter and its
        /// notification.
        /// </summary>
        private Core.Geometry.BoundingBox _bounds = new Core.Geometry.BoundingBox();
        public Core.Geometry.BoundingBox Bounds
        {
            get { return _bounds; }
            set
            {
                if (Object.Equals(_bounds, value)) return;

                _bounds = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Unlink and AdjustHeight match this value against height overrides in FootprintResource,
        /// and ToString prints it in hex.
        /// </summary>
        private uint _nameHash = 0;
        [Category("Basic")]
        public uint NameHash
        {
            get { return _nameHash; }
            set
            {
                if (_nameHash == value) return;

                _nameHash = value;
                OnPropertyChanged();
            }
        }

        private byte _priority = 0;
        public byte Priority
        {
            get { return _priority; }
            set
            {
                if (_priority == value) return;

                _priority = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Each polygon gets its own flags object, and Copy builds new ones rather than sharing
        /// them, because the class is mutable and this setter compares it by reference.
        /// </summary>
        private FootprintPolygonFlags _flags = new FootprintPolygonFlags(0);
        public FootprintPolygonFlags Flags
        {
            get { return _flags; }
            set
            {
                if (Object.Equals(_flags, value)) return;

                _flags = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Outline vertices as X and Y in the footprint plane; this Y matches the Z axis of Bounds,
        /// as SetupAutoPolygon builds points from Bounds X and Z.
        /// </summary>
        private List<FootprintPoint> _pointList = new List<FootprintPoint>();
        [Category("Basic")]
        public List<FootprintPoint> PointList
        {
            get { return _pointList; }
            set
            {
                // List equality is by reference, so replacing the list notifies but adding or
                // removing points does not.
                if (Object.Equals(_pointList, value)) return;

                _pointList = value;
                OnPropertyChanged();
            }
        }

        private IntersectionFlags _intersectionType = new IntersectionFlags(0);
        public IntersectionFlags IntersectionType
        {
            get { return _intersectionType; }
            set
            {
                if (Object.Equals(_intersectionType, value)) return;

                _intersectionType = value;
                OnPropertyChanged();
            }
        }

        private IntersectionFlags _intersectionFlags = new IntersectionFlags(0);
        public IntersectionFlags IntersectionFlags
        {
            get { return _intersectionFlags; }
            set
            {
                if (Object.Equals(_intersectionFlags, value)) return;

                _intersectionFlags = value;
                OnPropertyChanged();
            }
        }

        private SurfaceTypeFlags _surfaceTypeFlags = new SurfaceTypeFlags(0);
        public SurfaceTypeFlags SurfaceTypeFlags
        {
            get { return _surfaceTypeFlags; }
            set
            {
                if (Object.Equals(_surfaceTypeFlags, value)) return;

                _surfaceTypeFlags = value;
                OnPropertyChanged();
            }
        }

        private uint _surfaceAttributeFlags = 0;
        public uint SurfaceAttributeFlags
        {
            get { return _surfaceAttributeFlags; }
            set
            {
                if (_surfaceAttributeFlags == value) return;

                _surfaceAttributeFlags = value;
                OnPropertyChanged();
            }
        }

        private byte _levelOffset = 0;
        public byte LevelOffset
        {
            get { return _levelOffset; }
            set
            {
                if (_levelOffset == value) return;

                _levelOffset = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Consumes one polygon in a fixed layout: name hash, priority byte, flag word, point count
        /// byte with that many X,Y float pairs, four more 32-bit words, the level offset byte, then
        /// six bounds floats. Every value goes through its property setter, so fields that differ
        /// from the current ones raise notifications.
        /// </summary>
        public override void Read(System.IO.Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);

            NameHash = reader.ReadUInt32();
            Priority = reader.ReadByte();
            Flags = new FootprintPolygonFlags(reader.ReadUInt32());

            // A zero count leaves PointList empty. The list is replaced rather than cleared, so a
            // list obtained earlier from PointList keeps its old points.
            byte numPoints = reader.ReadByte();
            PointList = new List<FootprintPoint>();
            for (int i = 0; i < numPoints; i++)
            {
                FootprintPoint point = new FootprintPoint();
                point.X = reader.ReadFloat();
                point.Y = reader.ReadFloat();
                PointList.Add(point);
            }

            IntersectionType = new IntersectionFlags(reader.ReadUInt32());
            IntersectionFlags = new IntersectionFlags(reader.ReadUInt32());
            SurfaceTypeFlags = new SurfaceTypeFlags(reader.ReadUInt32());
            SurfaceAttributeFlags = reader.ReadUInt32();
            LevelOffset = reader.ReadByte();

            // Bounds are stored as plane min X, min Y, max X, max Y, then min and max height, and
            // are remapped so the height lands in Vector3.Y and the plane Y in Vector3.Z. For
            // example, stored 0, 1, 4, 5, 0, 2 gives Min (0, 0, 1) and Max (4, 2, 5).
            Bounds = new Core.Geometry.BoundingBox();
            var minX = reader.ReadFloat();
            var minY = reader.ReadFloat();
            var maxX = reader.ReadFloat();
            var maxY = reader.ReadFloat();
            var minZ = reader.ReadFloat();
            var maxZ = reader.ReadFloat();
            Bounds.Min = new Vector3(minX, minZ, minY);
            Bounds.Max = new Vector3(maxX, maxZ, maxY);
        }

        /// <summary>
        /// Writes the same layout Read consumes. FootprintPolygonFlags keeps bits its properties
        /// don't name, so those bits in the flag word round-trip too.
        /// </summary>
        public override void Write(System.IO.Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);

            writer.Write(NameHash);
            writer.Write(Priority);
            writer.Write(Flags.Value);

            // The count is cast to a byte while all points are still written, so PointList must
            // hold at most 255 points for Read to find the fields after it.
            writer.Write((byte)PointList.Count);
            foreach (FootprintPoint point in PointList)
            {
                writer.Write(point.X);
                writer.Write(point.Y);
            }

            writer.Write(IntersectionType.Value);
            writer.Write(IntersectionFlags.Value);
            writer.Write(SurfaceTypeFlags.Value);
            writer.Write(SurfaceAttributeFlags);
            writer.Write(LevelOffset);

            // Undoes the remap in Read: plane X and plane Y (Vector3.Z) for min and max, then the
            // two heights from Vector3.Y.
            writer.Write(Bounds.Min.X);
            writer.Write(Bounds.Min.Z);
            writer.Write(Bounds.Max.X);
            writer.Write(Bounds.Max.Z);
            writer.Write(Bounds.Min.Y);
            writer.Write(Bounds.Max.Y);
        }

        /// <summary>
        /// For example, hash 255 with three points gives "000000FF Points[3]".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0:X8} Points[{1}]", NameHash, PointList.Count);
        }

        /// <summary>
        /// Builds an independent copy with a new bounds box, new flag objects from the raw values
        /// and new point objects. Editing the copy's bounds or points in place, as Unlink does,
        /// therefore leaves the template polygon untouched. Vector3 is a value type, so assigning
        /// Min and Max copies them.
        /// </summary>
        public FootprintPolygon Copy()
        {
            var other = this;

            var poly = new FootprintPolygon();

            poly.Bounds = new Core.Geometry.BoundingBox() { Min = other.Bounds.Min, Max = other.Bounds.Max };
            poly.Flags = new FootprintPolygonFlags(0) { Value = other.Flags.Value };
            poly.IntersectionFlags = new IntersectionFlags(0) { Value = other.IntersectionFlags.Value };
            poly.IntersectionType = new IntersectionFlags(0) { Value = other.IntersectionType.Value };
            poly.LevelOffset = other.LevelOffset;
            poly.NameHash = other.NameHash;
            poly.Priority = other.Priority;
            poly.SurfaceAttributeFlags = other.SurfaceAttributeFlags;
            poly.SurfaceTypeFlags = new SurfaceTypeFlags(0) { Value = other.SurfaceTypeFlags.Value };
            poly.PointList = new List<FootprintPoint>(other.PointList.Select(x => new FootprintPoint() { X = x.X, Y = x.Y }));

            return poly;
        }
    }

    /// <summary>
    /// Wraps a 32-bit flag word behind one bool property per named bit. Value exposes the whole
    /// word, and the cast to the private enum keeps unnamed bits, so a word read from a file and
    /// written back is unchanged.
    /// </summary>
    public class FootprintPolygonFlags
    {
        [Flags]
        private enum Flag : uint
        {
            Placement = 0x001,
            Pathing = 0x002,
            Enabled = 0x004,
            Discouraged = 0x008,
            LandingStrip = 0x010,
            NoRaycast = 0x020,
            PlacementsSlotted = 0x040,
            Encouraged = 0x080,
            TerrainCutout = 0x100
        }

        private Flag _value;

        /// <summary>
        /// Example: new FootprintPolygonFlags(0x005) reports Placement and Enabled as true and
        /// every other named flag as false.
        /// </summary>
        public FootprintPolygonFlags(uint value = 0)
        {
            Value = value;
        }

        public bool Placement
        {
            get { return _value.HasFlag(Flag.Placement); }
            // Setting passes this bit and the bool to the FlagSet helper; every property below
            // follows the same pattern with its own bit.
            set { _value = _value.FlagSet(Flag.Placement, value); }
        }

        public bool Pathing
        {
            get { return _value.HasFlag(Flag.Pathing); }
            set { _value = _value.FlagSet(Flag.Pathing, value); }
        }

        public bool Enabled
        {
            get { return _value.HasFlag(Flag.Enabled); }
            set { _value = _value.FlagSet(Flag.Enabled, value); }
        }

        public bool Discouraged
        {
            get { return _value.HasFlag(Flag.Discouraged); }
            set { _value = _value.FlagSet(Flag.Discouraged, value); }
        }

        public bool LandingStrip
        {
            get { return _value.HasFlag(Flag.LandingStrip); }
            set { _value = _value.FlagSet(Flag.LandingStrip, value); }
        }

        public bool NoRaycast
        {
            get { return _value.HasFlag(Flag.NoRaycast); }
            set { _value = _value.FlagSet(Flag.NoRaycast, value); }
        }

        public bool PlacementsSlotted
        {
            get { return _value.HasFlag(Flag.PlacementsSlotted); }
            set { _value = _value.FlagSet(Flag.PlacementsSlotted, value); }
        }

        public bool Encouraged
        {
            get { return _value.HasFlag(Flag.Encouraged); }
            set { _value = _value.FlagSet(Flag.Encouraged, value); }
        }

        public bool TerrainCutout
        {
            get { return _value.HasFlag(Flag.TerrainCutout); }
            set { _value = _value.FlagSet(Flag.TerrainCutout, value); }
        }

        public uint Value
        {
            get { return (uint)_value; }
            set { _value = (Flag)value; }
        }
    }

    /// <summary>
    /// A footprint resource, either standalone or linked to a template through TemplateKey. Unlike
    /// FootprintPolygon's setters, these also set IsChanged. The Category and Description
    /// attributes group the properties by the mode they apply to.
    /// </summary>
    public class FootprintResource : LinkedResource, IVersionResource
    {
        /// <summary>
        /// Resource type id that the parameterless constructor puts into its new key.
        /// </summary>
        public static uint Type = 0xD382BF57;

        public FootprintResource(IResourceKey key)
            : base(key)
        {

        }

        public FootprintResource()
            : this(new ResourceKey(Type))
        {
        }

        private ResourceKey _templateKey = new ResourceKey();
        [Category("Linked Footprint")]
        [Description("Only used when TemplateKey is provided.")]
        public ResourceKey TemplateKey
        {
            get { return _templateKey; }
            set
            {
                if (Object.Equals(_templateKey, value)) return;
                _templateKey = value;

                // Linked is computed from TemplateKey, so a notification for it is raised as well.
                // ReadData and Unlink change the key's fields in place, and those changes skip
                // this setter.
                IsChanged = true;
                OnPropertyChanged("Linked");
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Per-polygon minimum heights, matched to template polygons by NameHash. They are written
        /// only when the resource is linked, behind a one-byte count.
        /// </summary>
        private List<PolygonHeightOverride> _minHeightOverride = new List<PolygonHeightOverride>();
        [Category("Linked Footprint")]
        [Description("Only used when TemplateKey is provided.")]
        public List<PolygonHeightOverride> MinHeightOverride
        {
            get { return _minHeightOverride; }
            set
            {
                if (Object.Equals(_minHeightOverride, value)) return;
                _minHeightOverride = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private List<PolygonHeightOverride> _maxHeightOverride = new List<PolygonHeightOverride>();
        [Category("Linked Footprint")]
        [Description("Only used when TemplateKey is provided.")]
        public List<PolygonHeightOverride> MaxHeightOverride
        {
            get { return _maxHeightOverride; }
            set
            {
                if (Object.Equals(_maxHeightOverride, value)) return;
                _maxHeightOverride = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Read and written only when the resource is not linked; Unlink fills it with copies of
        /// the template's polygons.
        /// </summary>
        private List<FootprintPolygon> _objectPolygons = new List<FootprintPolygon>();
        [Category("Standard Footprint")]
        [Description("Unused when TemplateKey is provided.")]
        public List<FootprintPolygon> ObjectPolygons
        {
            get { return _objectPolygons; }
            set
            {
                if (Object.Equals(_objectPolygons, value)) return;
                _objectPolygons = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private List<FootprintPolygon> _routingPolygons = new List<FootprintPolygon>();
        [Category("Standard Footprint")]
        [Description("Unused when TemplateKey is provided.")]
        public List<FootprintPolygon> RoutingPolygons
        {
            get { return _routingPolygons; }
            set
            {
                if (Object.Equals(_routingPolygons, value)) return;
                _routingPolygons = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The float equality check never matches NaN, so setting NaN sets IsChanged and notifies
        /// every time.
        /// </summary>
        private float _maxHeight = 0;
        [Category("Standard Footprint")]
        [Description("Unused when TemplateKey is provided.")]
        public float MaxHeight
        {
            get { return _maxHeight; }
            set
            {
                if (_maxHeight == value) return;

                _maxHeight = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private float _minHeight = 0;
        [Category("Standard Footprint")]
        [Description("Unused when TemplateKey is provided.")]
        public float MinHeight
        {
            get { return _minHeight; }
            set
            {
                if (_minHeight == value) return;

                _minHeight = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        protected override string Tag => "FTPT";

        /// <summary>
        /// A key with Type zero means standalone; the key's instance and group play no part in the
        /// test.
        /// </summary>
        [Browsable(false)]
        public bool Linked => TemplateKey.Type != 0;

        private uint _version;
        public uint Version
        {
            get { return _version; }
            set
            {
                if (_version == value) return;
                _version = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Writes the tag, the version and the template key as instance, type and group, then the
        /// payload for the mode. A linked resource writes only its two override lists and returns,
        /// so its polygons and heights are not saved. A standalone resource writes both polygon
        /// lists, then MaxHeight before MinHeight, matching ReadData.
        /// </summary>
        public override void WriteData(System.IO.Stream stream, IReferenceList references)
        {
            var writer = new BinaryStreamWrapper(stream);

            WriteTag(stream);
            writer.Write(Version);

            writer.Write(TemplateKey.Instance);
            writer.Write(TemplateKey.Type);
            writer.Write(TemplateKey.Group);

            if (TemplateKey.Type != 0)
            {
                var minCount = MinHeightOverride.Count;
                // Each override count is a single byte, so each list must hold at most 255 entries
                // to match the entries written after it.
                writer.Write((byte)minCount);
                foreach (var minHeightOverride in MinHeightOverride)
                {
                    minHeightOverride.Write(stream);
                }
                var maxCount = MaxHeightOverride.Count;
                writer.Write((byte)maxCount);
                foreach (var maxHeightOverride in MaxHeightOverride)
                {
                    maxHeightOverride.Write(stream);
                }
                return;
            }

            writer.Write((byte)ObjectPolygons.Count);
            foreach (FootprintPolygon polygon in ObjectPolygons)
            {
                polygon.Write(stream);
            }

            writer.Write((byte)RoutingPolygons.Count);
            foreach (FootprintPolygon polygon in RoutingPolygons)
            {
                polygon.Write(stream);
            }

            writer.Write(MaxHeight);
            writer.Write(MinHeight);
        }

        /// <summary>
        /// Clears the four lists first, so reading into an existing resource replaces their
        /// contents rather than appending, while the lists keep their identity. Values are assigned
        /// through the setters, so any that differ from the current ones set IsChanged.
        /// </summary>
        public override void ReadData(System.IO.Stream stream, IReferenceList references)
        {
            MinHeightOverride.Clear();
            MaxHeightOverride.Clear();
            ObjectPolygons.Clear();
            RoutingPolygons.Clear();

            var reader = new BinaryStreamWrapper(stream);

            ReadTag(stream);
            Version = reader.ReadUInt32();
            // Version must already be assigned here, since CheckVersion is called on the resource
            // rather than given the value read.
            this.CheckVersion(12);

            // A fresh key is assigned through the setter and then filled in place; Linked is
            // decided by the Type read here.
            TemplateKey = new ResourceKey();
            TemplateKey.Instance = reader.ReadUInt64();
            TemplateKey.Type = reader.ReadUInt32();
            TemplateKey.Group = reader.ReadUInt32();

            if (TemplateKey.Type != 0)
            {
                byte count = reader.ReadByte();
                for (int i = 0; i < count; i++)
                {
                    var heightOverride = new PolygonHeightOverride();
                    heightOverride.Read(stream);
                    MinHeightOverride.Add(heightOverride);
                }

                count = reader.ReadByte();
                for (int i = 0; i < count; i++)
                {
                    var heightOverride = new PolygonHeightOverride();
                    heightOverride.Read(stream);
                    MaxHeightOverride.Add(heightOverride);
                }

                // A linked file carries no heights, so both are reset to zero rather than left
                // over from earlier data.
                MaxHeight = 0;
                MinHeight = 0;
                return;
            }

            // Standalone layout: object polygons and then routing polygons, each behind a byte
            // count, then MaxHeight and MinHeight as floats.
            byte pcount = reader.ReadByte();
            for (int i = 0; i < pcount; i++)
            {
                FootprintPolygon polygon = new FootprintPolygon();
                polygon.Read(stream);
                ObjectPolygons.Add(polygon);
            }

            pcount = reader.ReadByte();
            for (int i = 0; i < pcount; i++)
            {
                FootprintPolygon polygon = new FootprintPolygon();
                polygon.Read(stream);
                RoutingPolygons.Add(polygon);
            }

            MaxHeight = reader.ReadFloat();
            MinHeight = reader.ReadFloat();
        }

        /// <summary>
        /// Keeps the polygon's own height range, takes its horizontal extent from the X and Z of
        /// bounds, and replaces the outline with that rectangle's four corners. For example, X from
        /// -1 to 1 and Z from -0.5 to 0.5 give points (-1, -0.5), (-1, 0.5), (1, 0.5), (1, -0.5).
        /// </summary>
        public void SetupAutoPolygon(Core.Geometry.BoundingBox bounds, FootprintPolygon poly)
        {
            poly.Bounds.Min = new Vector3(bounds.Min.X, poly.Bounds.Min.Y, bounds.Min.Z);
            poly.Bounds.Max = new Vector3(bounds.Max.X, poly.Bounds.Max.Y, bounds.Max.Z);
            poly.PointList.Clear();
            poly.PointList.Add(new FootprintPoint() { X = poly.Bounds.Min.X, Y = poly.Bounds.Min.Z });
            poly.PointList.Add(new FootprintPoint() { X = poly.Bounds.Min.X, Y = poly.Bounds.Max.Z });
            poly.PointList.Add(new FootprintPoint() { X = poly.Bounds.Max.X, Y = poly.Bounds.Max.Z });
            poly.PointList.Add(new FootprintPoint() { X = poly.Bounds.Max.X, Y = poly.Bounds.Min.Z });
        }

        /// <summary>
        /// Turns a linked resource into a standalone one. It looks up the template, throws if the
        /// provider returns null, zeroes the key, then replaces both polygon lists with copies of
        /// the template's polygons. Each copy takes the first min and max override whose NameHash
        /// matches and keeps the template's height where none matches. On a standalone resource it
        /// does nothing.
        /// </summary>
        public void Unlink(IResourceProvider resources)
        {
            if (Linked)
            {
                var handle = resources.Find(TemplateKey);
                if (handle == null)
                {
                    throw new Exception($"Unable to find template footprint: {TemplateKey}");
                }
                // The key's fields change in place, so Linked becomes false without going through
                // the TemplateKey setter, IsChanged or its notifications.
                TemplateKey.Type = 0;
                TemplateKey.Group = 0;
                TemplateKey.Instance = 0;

                var template = handle.Data<FootprintResource>();
                ObjectPolygons.Clear();
                foreach (var poly in template.ObjectPolygons)
                {
                    var copy = poly.Copy();
                    var overmin = MinHeightOverride.Where(x => x.NameHash == copy.NameHash).FirstOrDefault();
                    var overmax = MaxHeightOverride.Where(x => x.NameHash == copy.NameHash).FirstOrDefault();
                    // Example: an override of 0.5 for this NameHash sets Min.Y to 0.5, and with no
                    // match Min.Y keeps the template's value. When one hash has several overrides,
                    // the first in the list wins.
                    copy.Bounds.Min = new Vector3(copy.Bounds.Min.X, overmin != null ? overmin.Height : copy.Bounds.Min.Y, copy.Bounds.Min.Z);
                    copy.Bounds.Max = new Vector3(copy.Bounds.Max.X, overmax != null ? overmax.Height : copy.Bounds.Max.Y, copy.Bounds.Max.Z);
                    ObjectPolygons.Add(copy);
                }

                RoutingPolygons.Clear();
                foreach (var poly in template.RoutingPolygons)
                {
                    var copy = poly.Copy();
                    var overmin = MinHeightOverride.Where(x => x.NameHash == copy.NameHash).FirstOrDefault();
                    var overmax = MaxHeightOverride.Where(x => x.NameHash == copy.NameHash).FirstOrDefault();
                    copy.Bounds.Min = new Vector3(copy.Bounds.Min.X, overmin != null ? overmin.Height : copy.Bounds.Min.Y, copy.Bounds.Min.Z);
                    copy.Bounds.Max = new Vector3(copy.Bounds.Max.X, overmax != null ? overmax.Height : copy.Bounds.Max.Y, copy.Bounds.Max.Z);
                    RoutingPolygons.Add(copy);
                }

                // Runs only after both lists have used the overrides, because clearing them
                // earlier would drop them from the routing copies. MaxHeight and MinHeight are
                // the template's own heights, widened by the overrides while some object polygon
                // keeps the template's height, else the overrides' range.
                MaxHeight = template.MaxHeight;
                MinHeight = template.MinHeight;
                if (MaxHeightOverride.Any())
                {
                    // For example, max overrides of 1.5 and 2.0 over a lower template height give MaxHeight 2.0.
                    var keepsMax = template.ObjectPolygons.Any(p => MaxHeightOverride.All(x => x.NameHash != p.NameHash));
                    MaxHeight = Math.Max(keepsMax ? MaxHeight : float.MinValue, MaxHeightOverride.Select(x => x.Height).Max());
                    MaxHeightOverride.Clear();
                }

                if (MinHeightOverride.Any())
                {
                    // Mirrors the max case. With template MinHeight 0 and min overrides of 0.2 and
                    // 0.3 covering every object polygon, keepsMin is false and MinHeight becomes
                    // 0.2. If any object polygon lacks an override, keepsMin is true and MinHeight
                    // stays 0. Routing polygons are not checked.
                    var keepsMin = template.ObjectPolygons.Any(p => MinHeightOverride.All(x => x.NameHash != p.NameHash));
                    MinHeight = Math.Min(keepsMin ? MinHeight : float.MaxValue, MinHeightOverride.Select(x => x.Height).Min());
                    MinHeightOverride.Clear();
                }
            }
        }

        /// <summary>
        /// Measures the model's first LOD. It uses the LOD's resource directly when that is already
        /// a ModelLOD, otherwise looks the resource up by key and reads it as a ModelLOD, then asks
        /// it for its bounds. A model with no LODs yields a new default box.
        /// </summary>
        public Core.Geometry.BoundingBox GetRealBounds(IResourceProvider resources, Model model)
        {
            ModelLODEntry firstLOD = model.Lods.FirstOrDefault();
            if (firstLOD != null)
            {
                ModelLOD lod = firstLOD.Model.Resource as ModelLOD;
                if (lod == null)
                {
                    lod = resources.Find(firstLOD.Model.Resource.Key).Data<ModelLOD>();
                }
                return lod.CalculateBounds();
            }
            return new Core.Geometry.BoundingBox();
        }

        /// <summary>
        /// Fits heights to the model's measured bounds. A linked resource rebuilds its overrides
        /// from scratch and adds one only where a template object polygon differs from the model by
        /// more than epsilon, so the template itself is not edited. A standalone resource sets its
        /// own heights and each object polygon's Y range directly. Routing polygons keep their
        /// heights in both modes.
        /// </summary>
        public void AdjustHeight(IResourceProvider resources, Model model)
        {
            var bounds = GetRealBounds(resources, model);
            if (Linked)
            {
                var handle = resources.Find(TemplateKey);
                if (handle == null)
                {
                    throw new Exception($"Unable to find template footprint: {TemplateKey}");
                }

                var template = handle.Data<FootprintResource>();
                MinHeightOverride.Clear();
                MaxHeightOverride.Clear();

                // Example: model heights 0 to 2.3 against a template polygon spanning 0 to 2.0 add
                // only a max override of 2.3 under that polygon's NameHash, and a difference of
                // 0.00005 adds none.
                const double epsilon = 0.0001;
                foreach (var poly in template.ObjectPolygons)
                {
                    if (Math.Abs(bounds.Min.Y - poly.Bounds.Min.Y) > epsilon)
                    {
                        MinHeightOverride.Add(new PolygonHeightOverride()
                        {
                            Height = bounds.Min.Y,
                            NameHash = poly.NameHash
                        });
                    }

                    if (Math.Abs(bounds.Max.Y - poly.Bounds.Max.Y) > epsilon)
                    {
                        MaxHeightOverride.Add(new PolygonHeightOverride()
                        {
                            Height = bounds.Max.Y,
                            NameHash = poly.NameHash
                        });
                    }
                }
            }
            else
            {
                MaxHeight = bounds.Max.Y;
                MinHeight = bounds.Min.Y;
                foreach (var poly in ObjectPolygons)
                {
                    poly.Bounds.Max = new Vector3(poly.Bounds.Max.X, bounds.Max.Y, poly.Bounds.Max.Z);
                    poly.Bounds.Min = new Vector3(poly.Bounds.Min.X, bounds.Min.Y, poly.Bounds.Min.Z);
                }
            }
        }

        /// <summary>
        /// Unlinks first, so the reshaping below edits this resource's own polygon copies rather
        /// than a template it only refers to. Each object or routing polygon with the Placement
        /// flag then gets a rectangular outline from bounds through SetupAutoPolygon and keeps its
        /// heights; other polygons are unchanged. Unlink throws when the template cannot be found.
        /// </summary>
        public void AutoFooty(IResourceProvider resources, Core.Geometry.BoundingBox bounds)
        {
            if (Linked)
            {
                Unlink(resources);
            }

            foreach (var polygon in ObjectPolygons)
            {
                if (polygon.Flags.Placement)
                {
                    SetupAutoPolygon(bounds, polygon);
                }
            }
            foreach (var polygon in RoutingPolygons)
            {
                if (polygon.Flags.Placement)
                {
                    SetupAutoPolygon(bounds, polygon);
                }
            }
        }
    }
}
