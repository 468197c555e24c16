/*
 * Describes one element of a vertex layout: its usage, storage format, usage slot and byte offset
 * within a vertex.
 */
namespace SolneNia.Data.IO.BuyBuild.Geometry;

public class ModelVertexDeclaration
{
    public ModelVertexElementUsage Usage { get; set; }
    public ModelVertexElementFormat Format { get; set; }
    public int UsageIndex { get; set; }
    public int Offset { get; set; }

    /// <summary>
    /// Two declarations are equal only when all four properties match. GetHashCode XORs the same
    /// four, so equal declarations hash alike.
    /// </summary>
    public override bool Equals(object obj)
    {
        if (obj is ModelVertexDeclaration other)
            return Usage == other.Usage && Format == other.Format && UsageIndex == other.UsageIndex && Offset == other.Offset;
        return false;
    }

    public override int GetHashCode()
    {
        return Offset.GetHashCode() ^ UsageIndex.GetHashCode() ^ Format.GetHashCode() ^ Usage.GetHashCode();
    }

    public override string ToString()
    {
        return string.Format("Usage: {0}, Format: {1}, UsageIndex: {2}, Offset: {3}",
            this.Usage, this.Format, this.UsageIndex, this.Offset);
    }
}
