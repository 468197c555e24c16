/*
 * Ambient light kind, registered as light type id 1, carrying only the base fields.
 */
namespace SolneNia.Data.IO.BuyBuild.Lights
{
    public class AmbientLight : Light
    {
        public override int LightType => 1;
    }
}
