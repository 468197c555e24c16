/*
 * Metadata record for terrain paint resources, using the shared buy-build initialisation logic.
 */
using SolneNia.Data.IO.BuyBuild;

namespace SolneNia.Data.FileDb.Models;

public class TerrainContentMetadata : BuyBuildContentMetadataBase<TerrainPaintResource>
{
}
