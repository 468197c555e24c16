using System.Collections.Generic;
using System.Numerics;

namespace SolneNia.Shared;

/// <summary>
/// Ear-clipping triangulation of a single outline. Only X and Y are used; Z is ignored.
/// </summary>
public class Triangulator
{
    /// <summary>
    /// Math constants used by the triangulator
    /// </summary>
    private class Mathf
    {
        /// <summary>
        /// Small value is used to counterweigh inaccuraties with floating point numbers math operations
        /// </summary>
        public static readonly float Epsilon = 0.001f;
    }

    /// <summary>
    /// List of points to work with to generate triangles
    /// </summary>
    private readonly List<Vector3> m_points = new();

    /// <summary>
    /// Initializes the triangulator using points list given in constructor
    /// </summary>
    public Triangulator( Vector3[] points )
    {
        m_points = new List<Vector3>( points );
    }

    /// <summary>
    /// Generates triangles out of points ordered within clockwise oriented list of points
    /// </summary>
    /// <returns>Array of indices within list of points. Every three indices creates a triangle</returns>
    public int[] Triangulate()
    {
        List<int> indices = new();

        int n = m_points.Count;
        // Fewer than three points give no triangles.
        if( n < 3 )
            return indices.ToArray();

        int[] V = new int[n];
        // V holds the working order of point indices. A negative or zero area reverses it, so ears
        // are always tested with the same turn direction.
        if( Area() > 0 )
        {
            for( var v = 0; v < n; v++ )
                V[v] = v;
        }
        else
        {
            for( var v = 0; v < n; v++ )
                V[v] = (n - 1) - v;
        }

        int nv = n;
        // Guard against an endless search. If 2 * nv steps in a row find no ear, as happens with
        // self-crossing or degenerate outlines, the triangles found so far are returned.
        int count = 2 * nv;
        for( int m = nv - 1; nv > 2; )
        {
            if( count-- <= 0 )
                return indices.ToArray();

            int u = m;
            if( nv <= u )
                u = 0;

            m = u + 1;
            if( nv <= m )
                m = 0;

            int w = m + 1;
            if( nv <= w )
                w = 0;

            if( Snip( u, m, w, nv, V ) )
            {
                int a, b, c, s, t;
                a = V[u];
                b = V[m];
                c = V[w];
                indices.Add( a );
                indices.Add( b );
                indices.Add( c );
                // Shifts the remaining indices left to drop the clipped tip m.
                for( s = m, t = m + 1; t < nv; s++, t++ )
                    V[s] = V[t];
                nv--;
                count = 2 * nv;
            }
        }

        // Reverses both the triangle order and each triangle's winding.
        indices.Reverse();
        return indices.ToArray();
    }

    /// <summary>
    /// Calculates the area for the created list of vector points. Area is used to rotate triangles in proper clockwise direction
    /// </summary>
    private float Area()
    {
        int n = m_points.Count;
        float A = 0.0f;
        for( int p = n - 1, q = 0; q < n; p = q++ )
        {
            Vector3 pval = m_points[p];
            Vector3 qval = m_points[q];
            A += (pval.X * qval.Y) - (qval.X * pval.Y);
        }

        return A * 0.5f;
    }
    /// <summary>
    /// Method finds if three points given form a triangle that is already inside of points list. Triangle should be
    /// split from of the points list.
    /// </summary>
    private bool Snip( int u, int v, int w, int n, int[] V )
    {
        int c;
        Vector3 A = m_points[V[u]];
        Vector3 B = m_points[V[v]];
        Vector3 C = m_points[V[w]];
        // Corners whose cross product is below Epsilon are never clipped. This covers collinear
        // corners and corners turning the wrong way.
        if( Mathf.Epsilon > (((B.X - A.X) * (C.Y - A.Y)) - ((B.Y - A.Y) * (C.X - A.X))) )
            return false;
        for( c = 0; c < n; c++ )
        {
            if( c == u || c == v || c == w )
                continue;
            Vector3 P = m_points[V[c]];
            if( InsideTriangle( A, B, C, P ) )
                return false;
        }

        return true;
    }

    /// <summary>
    /// Checks if first three points form a triangle that contains inside last point
    /// </summary>
    private bool InsideTriangle( Vector3 A, Vector3 B, Vector3 C, Vector3 P )
    {
        float ax, ay, bx, by, cx, cy, apx, apy, bpx, bpy, cpx, cpy;
        float cCROSSap, bCROSScp, aCROSSbp;

        ax = C.X - B.X; ay = C.Y - B.Y;
        bx = A.X - C.X; by = A.Y - C.Y;
        cx = B.X - A.X; cy = B.Y - A.Y;
        apx = P.X - A.X; apy = P.Y - A.Y;
        bpx = P.X - B.X; bpy = P.Y - B.Y;
        cpx = P.X - C.X; cpy = P.Y - C.Y;

        aCROSSbp = (ax * bpy) - (ay * bpx);
        cCROSSap = (cx * apy) - (cy * apx);
        bCROSScp = (bx * cpy) - (by * cpx);

        // Points exactly on an edge count as inside, so they also block an ear.
        return aCROSSbp >= 0.0f && bCROSScp >= 0.0f && cCROSSap >= 0.0f;
    }
}
