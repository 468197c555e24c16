using SolneNia.Data;
using SolneNia.Data.IO.Package;

namespace SolneNia.ViewModels.Generic
{
    /// <summary>
    /// The studio content of one build catalog resource class (floors, terrain paints, objects...):
    /// the class the standalone editors name as their type argument.
    /// </summary>
    public abstract class BuyBuildSims4CustomContent<T> : BuyBuildSims4CustomContent
    {
        protected BuyBuildSims4CustomContent(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id)
            : base(window, remoteSource, localPackage, prototype_id, typeof(T))
        {
        }
    }
}
