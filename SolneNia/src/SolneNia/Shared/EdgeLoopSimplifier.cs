/*
 * Simplifies an edge loop's points within a tolerance, judging distance by X and Y only, and
 * returns them as a new loop.
 */
using SolneNia.Data.IO.Core.Geometry;
using SimplifyCS;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace SolneNia.Shared;

public class EdgeLoopSimplifier
{
    public EdgeLoop Simplify(EdgeLoop e, double tolerance)
    {
        var simplified = e.Segments.Simplify( ( a, b ) => a.Equals( b ), p => p.X, p => p.Y, tolerance, true );

        // Repeated points are dropped.
        return new EdgeLoop( System.Array.Empty<Vector3>() )
        {
            Segments = new List<Vector3>( simplified.Distinct() )
        };
    }
}
