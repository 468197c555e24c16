/*
 * Metadata record for foundation resources, using the shared buy-build initialisation logic.
 */
using SolneNia.Data.IO.BuyBuild;

namespace SolneNia.Data.FileDb.Models;

public class FoundationContentMetadata : BuyBuildContentMetadataBase<FoundationResource>
{
}
