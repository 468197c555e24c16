using System.Collections.Generic;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// A build catalog resource that names its slots itself (rather than through an object
    /// definition): cloning renumbers each slot with the rig of the same instance, and the rig and
    /// slot editor pairs them the same way.
    /// </summary>
    public interface IBuyBuildSlotResource
    {
        IEnumerable<IResourceKey> AllSlots();
    }
}
