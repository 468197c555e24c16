/*
 * Disc area light variant with the same byte layout as its base, registered as light type 8.
 */
namespace SolneNia.Data.IO.BuyBuild.Lights
{
    public class CircularWindowLight : DiscAreaLight
    {
        public override int LightType => 8;
    }
}
