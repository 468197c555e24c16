/*
 * Base view model for a node in a content tree. Each instance wraps its local package in its own
 * provider and puts it together with a shared remote source in one composite lookup. It holds its
 * parent weakly, so the tree can be walked up to its root. The model helpers look up a model key,
 * follow its LODs to their meshes, and yield material sets, per-variant material definitions, or
 * renderable meshes with decoded diffuse textures and optional offsets. FindResource puts a
 * per-instance cache in front of DefaultResourceProvider, and UnCache and Dispose empty that
 * cache.
 */
using SolneNia.Data;
using System.Collections.Generic;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Images;
using SolneNia.Shared;
using System.Linq;
using System.Runtime.CompilerServices;
using System;

namespace SolneNia.ViewModels.Generic
{
    public abstract class Sims4CustomContent : ViewModelBase, ISims4CustomContent, IStudioView
    {
        readonly CompositeResourceProvider global_source;
        /// <summary>
        /// Results of FindResource by key, including placeholders for failed loads.
        /// </summary>
        Dictionary<IResourceKey, IPackedResource> local_cache = new Dictionary<IResourceKey, IPackedResource>();
        /// <summary>
        /// Held weakly, so Parent becomes null once the parent node is collected.
        /// </summary>
        readonly WeakReference parent;
        protected bool disposed = false;

        IResourceProvider localSource;
        public IResourceProvider LocalSource { get => localSource; private set => Set(ref localSource, value); }

        public IResourceProvider GlobalSource => global_source;
        public IResourceProvider RemoteSource { get; }

        #region Swatch Bug
        private bool swatch_reordering;
        public bool SwatchReordering { get => swatch_reordering; set => Set(ref swatch_reordering, value); }
        #endregion

        IDBPFPackage localPackage = null;
        public IDBPFPackage LocalPackage { get => localPackage; private set => Set(ref localPackage, value); }

        IWindow window;
        public IWindow Window { get => window; set => Set(ref window, value); }

        public virtual int SortOrder => 0;

        public string Title => "Studio";

        public Sims4CustomContent(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage, ISims4CustomContent parent)
        {
            Window = window;
            this.parent = new WeakReference(parent);
            LocalPackage = localPackage;
            // Each node gets its own provider over the package, even when the copy constructor
            // shares the package with a parent, and Dispose disposes only this provider.
            LocalSource = new PackageResourceProvider(localPackage);
            RemoteSource = remoteSource;
            global_source = new CompositeResourceProvider(null);
            // The local provider is added to the composite before the remote source.
            global_source.Add(LocalSource);
            global_source.Add(RemoteSource);

            SwatchReordering = true;
        }

        /// <summary>
        /// Makes a child of other that uses the same window, remote source and package, with other
        /// as its parent.
        /// </summary>
        public Sims4CustomContent(ISims4CustomContent other) :
            this(other.Window, other.RemoteSource, other.LocalPackage, other)
        {
           
        }

        public virtual void Dispose()
        {
            // The package is only dereferenced here, not disposed.
            if (LocalPackage != null)
                LocalPackage = null;

            if (LocalSource != null)
            {
                LocalSource.Dispose();
                LocalSource = null;
            }

            local_cache?.Clear();
            disposed = true;
        }

        /// <summary>
        /// Null when there is no parent, when the parent was collected, or when the target is not
        /// an ISims4CustomContent.
        /// </summary>
        public ISims4CustomContent Parent => parent.Target as ISims4CustomContent;

        public ISims4CustomContent Root
        {
            get
            {
                ISims4CustomContent search = this;
                while (search.Parent != null)
                {
                    search = search.Parent;
                }
                return search;
            }
        }

        /// <summary>
        /// Lazily yields the material sets used by each LOD's meshes, and nothing for an unknown
        /// key. Duplicates are dropped only within one LOD, so a set shared by two LODs is yielded
        /// twice.
        /// </summary>
        public virtual IEnumerable<MaterialSet> MaterialSetsFromModel(IResourceKey key)
        {
            var model = GlobalSource.Find(key);

            if (model != null)
            {
                var mdl = model.Data<Model>();

                foreach (var item in mdl.Lods)
                {
                    // Uses the LOD resource when it is already a ModelLOD, otherwise loads it by
                    // key; LODs that resolve to nothing are skipped.
                    var Lod = item.Model.Resource as ModelLOD ?? GlobalSource.Find(item.Model.Resource.Key)?.Data<ModelLOD>();

                    var msts = new List<MaterialSet>();


                    if (Lod == null)
                        continue;

                    foreach (var mesh in Lod.Meshes)
                    {
                        var mat = mesh.Material.Resource;

                        if (mat is MaterialSet mtst && !msts.Any(x => x == mtst))
                            msts.Add(mtst);

                    }

                    foreach (var item1 in msts)
                        yield return item1;

                }
            }
        }

        public virtual IEnumerable<MaterialDefinition> MaterialsFromModel(IResourceKey key, uint variant)
        {
            var model = GlobalSource.Find(key);

            if (model != null)
            {
                var mdl = model.Data<Model>();

                foreach (var item in mdl.Lods)
                {
                    var Lod = item.Model.Resource as ModelLOD ?? GlobalSource.Find(item.Model.Resource.Key)?.Data<ModelLOD>();

                    if (Lod == null)
                        continue;

                    foreach (var mesh in Lod.Meshes.Where(x => x.Material.Resource is MaterialDefinition || x.Material.Resource is MaterialSet))
                    {
                        // For a MaterialSet, the first entry whose VariantId equals variant is
                        // used; null is yielded when no entry matches or when that entry is not a
                        // MaterialDefinition.
                        var mat = mesh.Material.Resource as MaterialDefinition ??
                            ((MaterialSet)mesh.Material.Resource).Entries.Where(x => x.VariantId == variant).Select(x => x.Material.Resource as MaterialDefinition).FirstOrDefault();

                        yield return mat;
                    }
                }
            }
        }


        public virtual IEnumerable<MeshData> MeshesFromModel(IResourceKey key, uint variant, float offset_x,
                                                                float offset_y, float offset_z = 0,
                                                                float abs_offset_x = 0, float abs_offset_y = 0, 
                                                                float abs_offset_z = 0)
        {
            var model = GlobalSource.Find(key);

            if (model != null)
            {
                var mdl = model.Data<Model>();

                // Unlike the material helpers, this uses only LODs whose resource is already a
                // ModelLOD and never looks them up by key.
                foreach (var item in mdl.Lods.Where(x => x.Model.Resource is ModelLOD).Select(x => x.Model.Resource as ModelLOD))
                {
                    

                    foreach (var mesh in item.Meshes.Where(x => x.Material.Resource is MaterialDefinition || x.Material.Resource is MaterialSet))
                    {
                        var mat = mesh.Material.Resource as MaterialDefinition ??
                            ((MaterialSet)mesh.Material.Resource).Entries.Where(x => x.VariantId == variant).Select(x => x.Material.Resource as MaterialDefinition).FirstOrDefault();


                        // If the material, texture key or DST resource is missing, the chain
                        // yields null, and the mesh gets a one-element texture array that holds
                        // null.
                        var tex = mat?.Material?.DiffuseMap?.Texture?.Key;

                        var dst = (tex is not null) ? GlobalSource.Find(tex)?.Data<DSTImageResource>() : null;

                        IBitmap image = (dst is not null) ? TC.DDS.DecompressImage(dst.DDS) : null;


                        var meshes = mesh.RenderableMeshes;

                        // Bounds width and depth scale offset_x and offset_z, while offset_y is
                        // added unscaled.
                        float total_width = System.Math.Abs(mesh.Bounds.Max.X - mesh.Bounds.Min.X);

                        var total_depth = System.Math.Abs(mesh.Bounds.Max.Z - mesh.Bounds.Min.Z);

                       
                        foreach (MeshData m in meshes)
                        {
                            m.DiffuseTexture = new[] { image };

                            // Offsets apply only when offset_x or offset_y is non-zero, so
                            // offset_z or absolute offsets alone change nothing. Example: bounds X
                            // from -0.5 to 1.5 give width 2, so offset_x 1 with abs_offset_x 0.25
                            // moves each X by 2.25, written into the vertex Position arrays.
                            if (offset_x != 0 || offset_y != 0)
                            {
                                Vertex[] verts = m.Verts;

                                foreach (var vert in verts)
                                {
                                    vert.Position[0] = vert.Position[0] + total_width * offset_x + abs_offset_x;
                               
                                    vert.Position[1] = vert.Position[1] + offset_y + abs_offset_y;

                                    vert.Position[2] = vert.Position[2] + total_depth * offset_z + abs_offset_z;
                                }
                            }

                            yield return m;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The source FindResource reads from on a cache miss; subclasses may override it.
        /// </summary>
        protected virtual IResourceProvider DefaultResourceProvider()
        {
            return GlobalSource;
        }

        /// <summary>
        /// Loads a resource once per key. A throwing read, a missing handle or null data is cached
        /// as an UnreadableDataResource that carries the error, and it is not retried until
        /// UnCache. The result is returned with as, so callers get null when the cached entry is
        /// not a TResource, such as that placeholder or an entry cached under another type.
        /// </summary>
        public TResource FindResource<TResource>(IResourceKey key)
            where TResource : PackedResource, new()
        {
            IPackedResource data;
            if (local_cache.ContainsKey(key) == false)
            {
                Type t = typeof(TResource);
                IResourceHandle h = DefaultResourceProvider().Find(key);
                if (h != null)
                {
                    try
                    {
                        // If the data is not a TResource, this cast throws; the exception is
                        // caught and stored like a read failure.
                        data = (TResource)(object)h.Data(t);
                    }
                    catch (System.Exception e)
                    {
                        data = new UnreadableDataResource(key) { Error = e };
                    }
                }
                else
                    data = null;

                if(data == null)
                    data = new UnreadableDataResource(key) { Error = new System.Exception("Missing resource") };

                local_cache[key] = data;
            }
            return local_cache[key] as TResource;
        }

        /// <summary>
        /// The next FindResource call for the key then reads from the provider again.
        /// </summary>
        public void UnCache(IResourceKey key) {
            if (local_cache.ContainsKey(key))
                local_cache.Remove(key);
        }
    }
}
