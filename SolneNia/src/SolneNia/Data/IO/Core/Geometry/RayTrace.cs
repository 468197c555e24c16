using System;
using System.Linq;
using System.Numerics;

namespace SolneNia.Data.IO.Core.Geometry;

public class RayTrace
{
    public float u;
    public float v;
    public float w;
    
    public RayTrace(float u, float v, float w)
    {
        this.u = u;
        this.v = v;
        this.w = w;
    }

    public RayTrace(float u, float v) : this(u, v, 1f - u - v)
    {
        
    }
    
    public RayTrace(Tuple<float, float, float> t) : this(t.Item1, t.Item2, t.Item3)
    {
        
    }

    public RayTrace(Vector3 v0, Vector3 v1, Vector3 v2, Vector3 P) : this(FromObjectSpace(v0, v1, v2, P))
    {
        
    }

    /// <summary>
    /// A hit counts as inside only when all three weights lie in [0, 1]; on the edges a weight is
    /// 0. NaN weights from a degenerate triangle also fail here.
    /// </summary>
    public bool Result => new[] { u, v, w }.All(x => x is >= 0 and <= 1);
    
    /// <summary>
    /// Pass the corners in the same order given to FromObjectSpace: u weights the first corner, v
    /// the second, w the third.
    /// </summary>
    public Vector3 ToObjectSpace(Vector3 v1, Vector3 v2, Vector3 v3) => v1 * u + v2 * v + v3 * w;
    
    public static explicit operator Vector3(RayTrace self) => new Vector3(self.u, self.v, self.w);

    public static RayTrace Create(Vector3 orig, Vector3 dir, Vector3 v0, Vector3 v1, Vector3 v2)
    {
        var N = Vector3.Cross(v1 - v0, v2 - v0);
        // Below this threshold the ray runs parallel to the triangle's plane, so there is no
        // single hit.
        if (Math.Abs(Vector3.Dot(N, dir)) < 1e-8)
            return Invalid;

        // A negative ray parameter means the plane lies behind the origin.
        if ((Vector3.Dot(N, v0) - Vector3.Dot(N, orig)) / Vector3.Dot(N, dir) < 0)
            return Invalid;

        var P = orig + dir * ((Vector3.Dot(N, v0) - Vector3.Dot(N, orig)) / Vector3.Dot(N, dir));

        return new RayTrace(v0, v1, v2, P);
    }

    private static Tuple<float, float, float> FromObjectSpace(Vector3 v0, Vector3 v1, Vector3 v2, Vector3 P)
    {
        var v2v1 = v1 - v2;
        var v2v0 = v0 - v2;
        var v2P = P - v2;

        var d00 = Vector3.Dot(v2v1, v2v1);
        var d01 = Vector3.Dot(v2v0, v2v0);
        var d02 = Vector3.Dot(v2v1, v2v0);
        var d20 = Vector3.Dot(v2v1, v2P);
        var d21 = Vector3.Dot(v2v0, v2P);

        var denom = d00 * d01 - d02 * d02;
        var u = (d00 * d21 - d02 * d20) / denom;
        var v = (d01 * d20 - d02 * d21) / denom;
        // Example: P equal to v2 gives u = 0, v = 0, w = 1.
        var w = 1 - u - v;

        return Tuple.Create(u, v, w);
    }
    
    public static RayTrace Invalid = new(-1, -1, -1);
}
