/*
 * Metadata record for deco trim resources, using the shared buy-build initialisation logic.
 */
using SolneNia.Data.IO.BuyBuild;

namespace SolneNia.Data.FileDb.Models;

public class DecoTrimContentMetadata : BuyBuildContentMetadataBase<DecoTrimResource>
{
}
