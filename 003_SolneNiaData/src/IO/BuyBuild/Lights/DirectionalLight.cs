/*
 * Directional light kind carrying only the base fields, registered as light type id 2.
 */
namespace SolneNia.Data.IO.BuyBuild.Lights
{
    public class DirectionalLight : Light
    {
        public override int LightType => 2;
    }
}
