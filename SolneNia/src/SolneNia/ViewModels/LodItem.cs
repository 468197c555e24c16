/*
 * An abstract view model for one level of detail of a catalog item. It holds the user's selected
 * mesh, exposes the meshes and their counts, and names itself from Level. Its two commands call
 * the parameterless ExportMesh and ImportMesh overloads, which subclasses implement. The
 * Blender-path overloads, the mesh-group get and replace methods, and the refresh methods are also
 * left to subclasses.
 */
using SolneNia.Blender;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Logging;
using SolneNia.Resources;
using SolneNia.ViewModels.Generic;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SolneNia.ViewModels
{
    public abstract class LodItem : Sims4CustomContent, IMesh, IExportMesh
    {
        public abstract uint Level { get; }

        private MeshItem _SelectedMeshItem;
        public MeshItem SelectedMeshItem
        {
            get => _SelectedMeshItem;
            set
            {
                // Assigning the same item again returns early, so the item is not marked changed
                // and no change notification fires.
                if (Equals(_SelectedMeshItem, value)) return;

                _SelectedMeshItem = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public abstract IEnumerable<MeshItem> Meshes { get; }

        /// <summary>
        /// The geometry state a state item exports or imports through (GeometryStateItem).
        /// </summary>
        public virtual GeometryStateItem SelectedState { get; set; }

        public System.Windows.Input.ICommand ImportMeshCommand { get; }

        public System.Windows.Input.ICommand ExportMeshCommand { get; }

        public abstract int PolygonCount { get; }

        public abstract int VertexCount { get; }

        public virtual string PreviewName => LodName;

        /// <summary>
        /// The label comes from Level, so Level 0 gives "LOD 0". ToString and PreviewName fall back
        /// to this label.
        /// </summary>
        public virtual string LodName => $"LOD {Level}";

        public abstract string ModelName { get; }

        /// <summary>
        /// Every item in Meshes is projected, including those whose IsRenderable is false.
        /// </summary>
        public virtual IEnumerable<MeshData> RenderableMeshes => Meshes.Select(x => x.MeshData);

        public override string ToString()
        {
            return LodName;
        }

        public abstract void ExportMesh(BlenderUtilities blender_util, string blender_path);
        public abstract void ImportMesh(BlenderUtilities blender_util, string blender_path);

        public abstract IList<IPackedResource> GetMeshGroups();

        public abstract void ReplaceMeshGroups(IList<IPackedResource> mesh_groups);

        public abstract Task ExportMesh();

        public abstract Task ImportMesh();

        public abstract void RefreshTexture();
        public abstract void RefreshMesh();

        public LodItem(CatalogSims4CustomContent parent) : base(parent)
        {
            // The lambdas call the abstract Task overloads, so each subclass decides what export
            // and import do.
            ExportMeshCommand = new GenericUserCommand(() => { ExportMesh(); });
            ImportMeshCommand = new GenericUserCommand(() => { ImportMesh(); });
        }
    }

    /// <summary>
    /// Keeps the parent typed as T for subclasses, while the base class receives the same object as
    /// its parent.
    /// </summary>
    public abstract class LodItem<T> : LodItem where T : CatalogSims4CustomContent
    {
        protected T parent;

        protected LodItem(T parent) : base(parent)
        {
            this.parent = parent;
        }
    }
}
