using System.Collections.Generic;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// A swatch resource that links a list of materials (the swatch editor reads them).
    /// Materials are packed resources in their own right, so each one has its own key.
    /// </summary>
    public interface IMaterialListResource
    {
        List<IPackedResource> Materials { get; }
    }
}
