/*
 * Metadata record for floor trim resources, using the shared buy-build initialisation logic.
 */
using SolneNia.Data.IO.BuyBuild;

namespace SolneNia.Data.FileDb.Models;

public class FloorTrimContentMetadata : BuyBuildContentMetadataBase<FloorTrimResource>
{
}
