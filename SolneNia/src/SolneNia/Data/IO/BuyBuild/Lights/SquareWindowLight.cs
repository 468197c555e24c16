/*
 * Same data layout as SquareAreaLight, identified in streams by type code 7.
 */
namespace SolneNia.Data.IO.BuyBuild.Lights
{
    public class SquareWindowLight : SquareAreaLight
    {
        public override int LightType {
            get { return 7; }
        }
    }
}
