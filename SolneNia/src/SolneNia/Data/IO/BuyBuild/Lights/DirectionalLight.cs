/*
 * Marks a light as directional with type code 2, adding no fields.
 */
using System.Numerics;
using SolneNia.Data.IO.Core.Geometry;

namespace SolneNia.Data.IO.BuyBuild.Lights;

public class DirectionalLight : Light
{
    public override int LightType => 2;
}
