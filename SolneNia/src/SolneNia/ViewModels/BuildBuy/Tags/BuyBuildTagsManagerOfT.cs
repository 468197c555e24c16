using System;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;

namespace SolneNia.ViewModels.BuildBuy.Tags
{
    /// <summary>
    /// The tag editor of one build catalog resource class (walls and the like): the class's type id
    /// is read from its static Type field, as the build model prototypes read it.
    /// </summary>
    public class BuyBuildTagsManager<T> : BuyBuildTagsManager
        where T : IPackedResource, IBuyBuildCatalogResource, new()
    {
        public BuyBuildTagsManager(IWindow window, IDBPFPackage localPackage)
            : base(window, (uint)typeof(T).GetField("Type").GetValue(null), localPackage, typeof(T))
        {
        }
    }
}
