/*
 * Abstract LOD node that takes its window from the parent and holds a bindable collection of
 * Sims4Mesh children.
 */
using SolneNia.ViewModels.Generic;
using SolneNia.Data;
using System.Collections.ObjectModel;
using SolneNia.Data.IO.Package;

namespace SolneNia.ViewModels.Generic
{
    public abstract class Sims4Lod : Sims4CustomContent
    {
        public Sims4Lod(IResourceProvider remoteSource, IDBPFPackage localPackage, Sims4CustomContent parent)
            : base(parent.Window, remoteSource, localPackage, parent)
        {
        }

        ObservableCollection<Sims4Mesh> meshes;
        public ObservableCollection<Sims4Mesh> Meshes { get => meshes; set => Set(ref meshes, value); }
    }
}
