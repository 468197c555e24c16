/*
 * Metadata record for platform resources, using the shared buy-build initialisation logic.
 */
using SolneNia.Shared;

namespace SolneNia.Data.FileDb.Models;

public class PlatformContentMetadata : BuyBuildContentMetadataBase<PlatformResource>
{
}
