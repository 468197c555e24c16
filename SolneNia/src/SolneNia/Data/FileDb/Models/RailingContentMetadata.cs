/*
 * Metadata record for railing resources, using the shared buy-build initialisation logic.
 */
using SolneNia.Data.IO.BuyBuild;

namespace SolneNia.Data.FileDb.Models;

public class RailingContentMetadata : BuyBuildContentMetadataBase<RailingResource>
{
}
