using System.Collections.Generic;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// A build catalog resource that names its models itself (rather than through an object
    /// definition): cloning and the LOD list walk them.
    /// </summary>
    public interface IBuyBuildModelResource
    {
        IEnumerable<IResourceKey> AllModels();
    }
}
