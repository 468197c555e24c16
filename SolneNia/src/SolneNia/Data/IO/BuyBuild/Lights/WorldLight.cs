/*
 * Light with type code 11 that has only the base position, colour and intensity.
 */
namespace SolneNia.Data.IO.BuyBuild.Lights
{
    public class WorldLight : Light
    {
        public override int LightType {
            get { return 11; }
        }
    }
}
