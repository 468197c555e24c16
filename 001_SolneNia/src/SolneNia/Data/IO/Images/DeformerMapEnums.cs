// The byte codes a deformer map stores: whether its rows keep a robe layer beside the skin-tight
// one, the body shape it deforms towards, and whether it moves the shape or the normals.
namespace SolneNia.Data.IO.Images;

public enum RobeChannel : byte
{
    Present = 0,
    Dropped = 1,
    IsCopy = 2
}

public enum Physiques : byte
{
    Heavy = 0,
    Fit = 1,
    Lean = 2,
    Bony = 3,
    Pregnant = 4,
    HipsWide = 5,
    HipsNarrow = 6,
    WaistWide = 7,
    WaistNarrow = 8,
    Ignore = 9
}

public enum ShapeOrNormals : byte
{
    Shape = 0,
    Normals = 1
}
