/*
 * Uses the disc area light's fields and stream layout, but reports type code 8.
 */
using System.Numerics;
using SolneNia.Data.IO.Core.Geometry;

namespace SolneNia.Data.IO.BuyBuild.Lights;

public class CircularWindowLight : DiscAreaLight
{
    public override int LightType => 8;
}
