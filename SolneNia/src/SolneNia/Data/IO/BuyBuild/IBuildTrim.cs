using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// A build catalog resource that names the trim resource it uses.
    /// </summary>
    public interface IBuildTrim
    {
        IResourceKey TrimKey { get; }
    }
}
