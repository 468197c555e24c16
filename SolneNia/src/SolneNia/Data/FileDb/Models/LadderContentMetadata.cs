/*
 * Metadata record for ladder resources, using the shared buy-build initialisation logic.
 */
using SolneNia.Shared;

namespace SolneNia.Data.FileDb.Models;

public class LadderContentMetadata : BuyBuildContentMetadataBase<LadderResource>
{
}
