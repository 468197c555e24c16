/*
 * Adds no data of its own: the base light's fields with LightType 11.
 */
namespace SolneNia.Data.IO.BuyBuild.Lights
{
    public class WorldLight : Light
    {
        public override int LightType => 11;
    }
}
