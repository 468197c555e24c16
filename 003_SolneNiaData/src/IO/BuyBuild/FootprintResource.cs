/*
 * Loads, saves and edits a footprint resource, which takes one of two binary forms selected by its
 * template key. A linked footprint stores only a template key plus per-polygon minimum and maximum
 * height overrides, while a standalone footprint stores object polygons, routing polygons and an
 * overall height range. ReadData and WriteData branch on the key's Type to choose the form. Unlink
 * flattens a linked footprint into the standalone form by copying the template's polygons and
 * applying the overrides. AdjustHeight fits heights to a model's first LOD bounds, and AutoFooty
 * unlinks the footprint and then resizes the placement polygons into rectangles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using System.Windows.Media.Media3D;
using SolneNia.Data.IO.BuyBuild.Geometry;

namespace SolneNia.Data.IO.BuyBuild
{
    public class FootprintResource : LinkedResource
    {
        /// <summary>
        /// Type id the parameterless constructor uses to build this resource's key.
        /// </summary>
        public static uint Type = 0xd382bf57;

        private uint version;
        /// <summary>
        /// A non-zero Type in this key makes the footprint linked; the key's Instance and Group
        /// play no part in that choice.
        /// </summary>
        private ResourceKey template_key;
        /// <summary>
        /// Heights that replace a template polygon's Min.Y or Max.Y, matched to it by NameHash;
        /// they are stored only in the linked form.
        /// </summary>
        private List<PolygonHeightOverride> min_height_override;
        private List<PolygonHeightOverride> max_height_override;
        private List<FootprintPolygon> object_polygons;
        private List<FootprintPolygon> routing_polygons;
        private float max_height;
        private float min_height;

        public FootprintResource(IResourceKey key)
            : base(key)
        {
            template_key = new ResourceKey();
            object_polygons = new List<FootprintPolygon>();
            routing_polygons = new List<FootprintPolygon>();
            min_height_override = new List<PolygonHeightOverride>();
            max_height_override = new List<PolygonHeightOverride>();
        }

        public FootprintResource()
            : this(new ResourceKey(Type))
        {
        }

        public uint Version
        {
            get { return version; }
            set
            {
                if (value == version) return;
                version = value;
                OnPropertyChanged("Version");
            }
        }

        [Category("Linked Footprint")]
        [Description("Only used when TemplateKey is provided.")]
        public ResourceKey TemplateKey
        {
            get { return template_key; }
            set
            {
                if (Equals(value, template_key)) return;
                template_key = value;
                OnPropertyChanged("TemplateKey");
            }
        }

        [Category("Linked Footprint")]
        [Description("Only used when TemplateKey is provided.")]
        public List<PolygonHeightOverride> MinHeightOverride
        {
            get { return min_height_override; }
            set
            {
                if (Equals(value, min_height_override)) return;
                min_height_override = value;
                OnPropertyChanged("MinHeightOverride");
            }
        }

        [Category("Linked Footprint")]
        [Description("Only used when TemplateKey is provided.")]
        public List<PolygonHeightOverride> MaxHeightOverride
        {
            get { return max_height_override; }
            set
            {
                if (Equals(value, max_height_override)) return;
                max_height_override = value;
                OnPropertyChanged("MaxHeightOverride");
            }
        }

        [Category("Standard Footprint")]
        [Description("Unused when TemplateKey is provided.")]
        public List<FootprintPolygon> ObjectPolygons
        {
            get { return object_polygons; }
            set
            {
                if (Equals(value, object_polygons)) return;
                object_polygons = value;
                OnPropertyChanged("ObjectPolygons");
            }
        }

        [Category("Standard Footprint")]
        [Description("Unused when TemplateKey is provided.")]
        public List<FootprintPolygon> RoutingPolygons
        {
            get { return routing_polygons; }
            set
            {
                if (Equals(value, routing_polygons)) return;
                routing_polygons = value;
                OnPropertyChanged("RoutingPolygons");
            }
        }

        [Category("Standard Footprint")]
        [Description("Unused when TemplateKey is provided.")]
        public float MaxHeight
        {
            get { return max_height; }
            set
            {
                if (value.Equals(max_height)) return;
                max_height = value;
                OnPropertyChanged("MaxHeight");
            }
        }

        [Category("Standard Footprint")]
        [Description("Unused when TemplateKey is provided.")]
        public float MinHeight
        {
            get { return min_height; }
            set
            {
                if (value.Equals(min_height)) return;
                min_height = value;
                OnPropertyChanged("MinHeight");
            }
        }

        protected override string Tag
        {
            // Tag string this resource supplies to its base class; WriteData and ReadData call
            // WriteTag and ReadTag before anything else.
            get { return "FTPT"; }
        }

        public override void WriteData(Stream stream, IReferenceList references)
        {
            var writer = new BinaryStreamWrapper(stream);
            WriteTag(stream);
            writer.Write(version);
            // Template Key
            writer.Write(template_key.Instance);
            writer.Write(template_key.Type);
            writer.Write(template_key.Group);
            // This is the same test Linked uses: the linked form writes only the two override
            // lists, and the standalone form writes the polygon lists and heights. ReadData must
            // branch the same way.
            if (template_key.Type != 0)
            {
                // Each list count is a single byte, so each list holds at most 255 entries in this
                // layout.
                writer.Write((byte) min_height_override.Count);
                foreach (var poly in min_height_override)
                    poly.Write(stream);

                writer.Write((byte) max_height_override.Count);
                foreach (var poly in max_height_override)
                    poly.Write(stream);
            }
            else
            {
                writer.Write((byte) object_polygons.Count);
                foreach (var poly in object_polygons)
                    poly.Write(stream, references);

                writer.Write((byte) routing_polygons.Count);
                foreach (var poly in routing_polygons)
                    poly.Write(stream, references);

                // Heights are written maximum first, then minimum, matching ReadData.
                writer.Write(max_height);
                writer.Write(min_height);
            }
        }

        public override void ReadData(Stream stream, IReferenceList references)
        {
            // The lists are cleared first, so reading into an existing instance replaces its
            // contents rather than appending to them.
            min_height_override.Clear();
            max_height_override.Clear();
            object_polygons.Clear();
            routing_polygons.Clear();
            var reader = new BinaryStreamWrapper(stream);
            ReadTag(stream);
            version = reader.ReadUInt32();
            // Template Key
            template_key = new ResourceKey();
            template_key.Instance = reader.ReadUInt64();
            template_key.Type = reader.ReadUInt32();
            template_key.Group = reader.ReadUInt32();
            if (template_key.Type != 0)
            {
                var count = reader.ReadByte();
                for (var i = 0; i < count; i++)
                {
                    var poly = new PolygonHeightOverride();
                    poly.Read(stream);
                    min_height_override.Add(poly);
                }

                count = reader.ReadByte();
                for (var i = 0; i < count; i++)
                {
                    var poly = new PolygonHeightOverride();
                    poly.Read(stream);
                    max_height_override.Add(poly);
                }

                // The linked form carries no heights, so both are zeroed rather than keeping
                // values from an earlier state.
                max_height = 0;
                min_height = 0;
            }
            else
            {
                var count = reader.ReadByte();
                for (var i = 0; i < count; i++)
                {
                    var poly = new FootprintPolygon();
                    poly.Read(stream, references);
                    object_polygons.Add(poly);
                }

                count = reader.ReadByte();
                for (var i = 0; i < count; i++)
                {
                    var poly = new FootprintPolygon();
                    poly.Read(stream, references);
                    routing_polygons.Add(poly);
                }

                max_height = reader.ReadFloat();
                min_height = reader.ReadFloat();
            }
        }

        /// <summary>
        /// Gives the polygon the X/Z extent of the given bounds while keeping its own heights, then
        /// rebuilds its outline as a four-corner rectangle. Bounds with X from -0.5 to 0.5 and Z
        /// from -1 to 1 give the points (-0.5,-1), (-0.5,1), (0.5,1), (0.5,-1). The edits happen
        /// inside the existing objects, so no setter notification fires.
        /// </summary>
        public void SetupAutoPolygon(BoundingBox bounds, FootprintPolygon poly)
        {
            poly.Bounds.Min = new Vector3D(bounds.Min.X, poly.Bounds.Min.Y, bounds.Min.Z);
            poly.Bounds.Max = new Vector3D(bounds.Max.X, poly.Bounds.Max.Y, bounds.Max.Z);
            poly.PointList.Clear();
            poly.PointList.Add(new FootprintPoint
            {
                X = (float)poly.Bounds.Min.X,
                Z = (float)poly.Bounds.Min.Z
            });
            poly.PointList.Add(new FootprintPoint
            {
                X = (float)poly.Bounds.Min.X,
                Z = (float)poly.Bounds.Max.Z
            });
            poly.PointList.Add(new FootprintPoint
            {
                X = (float)poly.Bounds.Max.X,
                Z = (float)poly.Bounds.Max.Z
            });
            poly.PointList.Add(new FootprintPoint
            {
                X = (float)poly.Bounds.Max.X,
                Z = (float)poly.Bounds.Min.Z
            });
        }

        /// <summary>
        /// Hidden from the property grid; it is derived from TemplateKey.Type alone.
        /// </summary>
        [Browsable(false)]
        public bool Linked
        {
            get
            {
                return TemplateKey.Type != 0;
            }
        }

        public void Unlink(IResourceProvider resources)
        {
            // A standalone footprint is left unchanged. If the template cannot be found, the
            // exception is thrown before anything is modified.
            if (Linked)
            {
                var templateHandle = resources.Find(TemplateKey);
                if (templateHandle == null)
                {
                    throw new Exception(string.Format("Unable to find template footprint: {0}", TemplateKey));
                }
                else
                {
                    // The key is zeroed in place, which turns Linked false, so later writes use
                    // the standalone form.
                    TemplateKey.Type = 0;
                    TemplateKey.Group = 0;
                    TemplateKey.Instance = 0;
                    var template = templateHandle.Data<FootprintResource>();
                    ObjectPolygons.Clear();
                    foreach (var poly in template.ObjectPolygons)
                    {
                        var newpoly = poly.Copy();
                        // The first override with a matching NameHash wins. For example, a
                        // template polygon with Y from 0 to 1 and a max override of 2.5 becomes a
                        // copy with Y from 0 to 2.5; without a matching override, the template's Y
                        // is kept.
                        var minh = MinHeightOverride.Where(x => x.NameHash == newpoly.NameHash).FirstOrDefault();
                        var maxh = MaxHeightOverride.Where(x => x.NameHash == newpoly.NameHash).FirstOrDefault();
                        newpoly.Bounds.Min = new Vector3D(newpoly.Bounds.Min.X, minh != null ? minh.Height : newpoly.Bounds.Min.Y, newpoly.Bounds.Min.Z);
                        newpoly.Bounds.Max = new Vector3D(newpoly.Bounds.Max.X, maxh != null ? maxh.Height : newpoly.Bounds.Max.Y, newpoly.Bounds.Max.Z);
                        ObjectPolygons.Add(newpoly);
                    }
                    // Routing polygons get the same copy-and-override treatment as object
                    // polygons.
                    RoutingPolygons.Clear();
                    foreach (var poly in template.RoutingPolygons)
                    {
                        var newpoly = poly.Copy();
                        var minh = MinHeightOverride.Where(x => x.NameHash == newpoly.NameHash).FirstOrDefault();
                        var maxh = MaxHeightOverride.Where(x => x.NameHash == newpoly.NameHash).FirstOrDefault();
                        newpoly.Bounds.Min = new Vector3D(newpoly.Bounds.Min.X, minh != null ? minh.Height : newpoly.Bounds.Min.Y, newpoly.Bounds.Min.Z);
                        newpoly.Bounds.Max = new Vector3D(newpoly.Bounds.Max.X, maxh != null ? maxh.Height : newpoly.Bounds.Max.Y, newpoly.Bounds.Max.Z);
                        RoutingPolygons.Add(newpoly);
                    }
                    // The standalone range is the widest override range, also taking in the
                    // template's range while some object polygon keeps the template's height,
                    // then the overrides are cleared because the standalone layout does not store
                    // them. Example: max overrides 1.2 and 2.0 give MaxHeight 2.0.
                    MaxHeight = template.MaxHeight;
                    MinHeight = template.MinHeight;
                    if (MaxHeightOverride.Any())
                    {
                        var keepsMax = template.ObjectPolygons.Any(p => MaxHeightOverride.All(x => x.NameHash != p.NameHash));
                        MaxHeight = Math.Max(keepsMax ? MaxHeight : float.MinValue, MaxHeightOverride.Select(x => x.Height).Max());
                        // The lists are cleared only here, after both polygon loops and the height
                        // computation, because all of those read the overrides.
                        MaxHeightOverride.Clear();
                    }
                    if (MinHeightOverride.Any())
                    {
                        var keepsMin = template.ObjectPolygons.Any(p => MinHeightOverride.All(x => x.NameHash != p.NameHash));
                        MinHeight = Math.Min(keepsMin ? MinHeight : float.MaxValue, MinHeightOverride.Select(x => x.Height).Min());
                        MinHeightOverride.Clear();
                    }
                }
            }
        }

        public BoundingBox GetRealBounds(IResourceProvider resources, SolneNia.Data.IO.BuyBuild.Geometry.Model model)
        {
            // Only the model's first LOD is measured. If it is already loaded as a ModelLOD it is
            // used directly; otherwise it is looked up by key through the provider.
            var chosen = model.Lods.FirstOrDefault();
            if (chosen != null)
            {
                var rle = (chosen.Model.Resource as ModelLOD);
                if (rle == null)
                {
                    rle = resources.Find(chosen.Model.Resource.Key).Data<ModelLOD>();
                }
                return rle.CalculateBounds();
            }
            else
                return new BoundingBox();
        }

        public void AdjustHeight(IResourceProvider resources, SolneNia.Data.IO.BuyBuild.Geometry.Model model)
        {
            // Model bounds are computed before the template lookup, so a missing template throws
            // only after that work has been done.
            var bounds = GetRealBounds(resources, model);
            if (Linked)
            {
                var templateHandle = resources.Find(TemplateKey);
                if (templateHandle == null)
                {
                    throw new Exception(string.Format("Unable to find template footprint: {0}", TemplateKey));
                }
                var template = templateHandle.Data<FootprintResource>();
                // Overrides are rebuilt from scratch on each call; a polygon whose template height
                // already matches the model gets none.
                MinHeightOverride.Clear();
                MaxHeightOverride.Clear();
                // A template Max.Y of 1.0 against a model Max.Y of 2.0 adds a max override of 2.0,
                // while 2.00005 against 2.0 adds nothing.
                double tolerance = 0.0001;
                // Only the template's object polygons are compared, so routing polygons never get
                // overrides from this method.
                foreach (var poly in template.ObjectPolygons)
                {
                    if (Math.Abs(bounds.Min.Y - poly.Bounds.Min.Y) > tolerance)
                        MinHeightOverride.Add(new PolygonHeightOverride
                        {
                            Height = (float)bounds.Min.Y,
                            NameHash = poly.NameHash
                        });
                    if (Math.Abs(bounds.Max.Y - poly.Bounds.Max.Y) > tolerance)
                        MaxHeightOverride.Add(new PolygonHeightOverride
                        {
                            Height = (float)bounds.Max.Y,
                            NameHash = poly.NameHash
                        });
                }
            }
            else
            {
                // In the standalone form, the overall heights and every object polygon's Y range
                // are set directly to the model's range. Routing polygons keep their heights.
                MaxHeight = (float)bounds.Max.Y;
                MinHeight = (float)bounds.Min.Y;
                foreach (var poly in ObjectPolygons)
                {
                    poly.Bounds.Max = new Vector3D(poly.Bounds.Max.X, (float)bounds.Max.Y, poly.Bounds.Max.Z);
                    poly.Bounds.Min = new Vector3D(poly.Bounds.Min.X, (float)bounds.Min.Y, poly.Bounds.Min.Z);
                }
            }
        }

        public void AutoFooty(IResourceProvider resources, BoundingBox bounds)
        {
            // A linked footprint holds no polygons of its own after reading, so it is flattened
            // first; this throws if the template is missing.
            if (Linked)
            {
                Unlink(resources);
            }
            foreach (var poly in ObjectPolygons)
            {
                // Only polygons whose Placement flag is set are reshaped; all other polygons keep
                // their outline.
                if (poly.Flags.Placement)
                    SetupAutoPolygon(bounds, poly);
            }
            foreach (var poly in RoutingPolygons)
            {
                if (poly.Flags.Placement)
                    SetupAutoPolygon(bounds, poly);
            }
        }
    }
}
