using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO;

/// <summary>
/// The terrain's k-d tree resource, whose nodes the command-line JSON writer (KDNodeSerializer)
/// converts. No file reads its members, so it keeps its bytes as read and writes them back
/// unchanged.
/// </summary>
public class TerrainKDTreeResource : BasicResource
{
    public TerrainKDTreeResource(IResourceKey key) : base(key)
    {
    }

    public TerrainKDTreeResource()
    {
    }

    /// <summary>
    /// A node of the tree, serialized by KDNodeSerializer with its runtime type.
    /// </summary>
    public class Node
    {
    }
}
