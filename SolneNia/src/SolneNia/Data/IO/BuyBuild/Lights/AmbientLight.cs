/*
 * Marks a light as the ambient kind by reporting light type code 1.
 */
using System.Numerics;
using SolneNia.Data.IO.Core.Geometry;

namespace SolneNia.Data.IO.BuyBuild.Lights;

public class AmbientLight : Light
{
    public override int LightType => 1;
}
