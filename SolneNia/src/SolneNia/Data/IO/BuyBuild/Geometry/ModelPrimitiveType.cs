namespace SolneNia.Data.IO.BuyBuild.Geometry;

/// <summary>
/// How a model mesh's indices form primitives: the low 8 bits of the mesh's type-and-flags word.
/// </summary>
public enum ModelPrimitiveType : byte
{
    PointList = 0,
    LineList = 1,
    LineStrip = 2,
    TriangleList = 3,
    TriangleFan = 4,
    TriangleStrip = 5,
    QuadList = 6,
    DisplayList = 8
}
