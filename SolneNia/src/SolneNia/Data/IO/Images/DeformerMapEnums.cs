namespace SolneNia.Data.IO.Images;

/// <summary>
/// The byte code a deformer map stores for whether its rows keep a robe layer beside the skin-tight
/// one.
/// </summary>
public enum RobeChannel : byte
{
    Present = 0,
    Dropped = 1,
    IsCopy = 2
}

/// <summary>
/// The byte code a deformer map stores for the body shape it deforms towards.
/// </summary>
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

/// <summary>
/// The byte code a deformer map stores for whether it moves the shape or the normals.
/// </summary>
public enum ShapeOrNormals : byte
{
    Shape = 0,
    Normals = 1
}
