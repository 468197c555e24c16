/*
 * Represents one geometry state of a LOD item by keeping a weak reference to that LodItem and an
 * optional state number, read as 0 when null. Export and import make this item the LOD's selected
 * state through Window.Invoke and then hand off to the LOD's own methods. Equality and hashing use
 * only the state.
 */
using System;
using SolneNia.Blender;
using SolneNia.Data.IO.BuyBuild.Geometry;
using System.Linq;
using SolneNia.ViewModels.Generic;

namespace SolneNia.ViewModels;
public class GeometryStateItem : Sims4CustomContent, IExportMesh
{
    /// <summary>
    /// Weak, so Lod yields null once the LodItem has been collected.
    /// </summary>
    private readonly WeakReference lod_item;
    private readonly uint? state;

    public GeometryStateItem(LodItem other, uint? state) : base(other)
    {
        lod_item = new (other);
        this.state = state;
    }

    private LodItem Lod => lod_item.Target as LodItem;

    public string Hash => GeostateNameProvider.GetName(state ?? 0);

    public uint State => state ?? 0;

    public bool Present
    {
        get
        {
            // True when any ObjectMeshItem of the LOD has a geometry state with this number; other
            // mesh types are skipped.
            foreach (var mesh in Lod.Meshes.OfType<ObjectMeshItem>())
                foreach(var st in mesh.Mesh.GeometryStates)
                    if (st.State == State)
                        return true;
            return false;
        }
    }

    public void ExportMesh(BlenderUtilities blender_util, string blender_path)
    {
        Window.Invoke(() => Lod.SelectedState = this);
        Lod.ExportMesh(blender_util, blender_path);
    }

    public void ImportMesh(BlenderUtilities blender_util, string blender_path)
    {
        Window.Invoke(() => Lod.SelectedState = this);
        Lod.ImportMesh(blender_util, blender_path);
    }

    public string LodName => Lod.LodName + "_" + Hash;

    /// <summary>
    /// Compares the nullable values, so null and 0 are unequal although both hash to 0.
    /// </summary>
    protected bool Equals(GeometryStateItem other) => state == other.state;

    public override bool Equals(object obj)
    {
        if (ReferenceEquals(null, obj)) return false;
        if (ReferenceEquals(this, obj)) return true;
        if (obj.GetType() != GetType()) return false;
        return Equals((GeometryStateItem)obj);
    }

    public override int GetHashCode() => (int)(state ?? 0);

    public override string ToString() => Hash;
}
