/*
 * Parses a resource key out of a file name string.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.ViewModels.Warehouse
{
    public interface IResourceKeyFilenameParser
    {
        ResourceKey ParseResourceKey(string f);
    }
}
