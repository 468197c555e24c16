/*
 * Concrete mesh node with its own local and remote sources, which takes its window and parent link
 * from parent.
 */
using SolneNia.ViewModels.Generic;
using SolneNia.Data;
using SolneNia.Data.IO.Package;

namespace SolneNia.ViewModels.Generic
{
    public class Sims4Mesh : Sims4CustomContent
    {
        public Sims4Mesh(IResourceProvider remoteSource, IDBPFPackage localPackage, Sims4CustomContent parent)
            : base(parent.Window, remoteSource, localPackage, parent)
        {
        }
    }
}
