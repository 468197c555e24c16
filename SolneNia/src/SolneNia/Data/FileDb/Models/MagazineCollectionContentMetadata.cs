/*
 * Metadata record for magazine collection resources, using the shared buy-build initialisation
 * logic.
 */
using SolneNia.Data.IO.BuyBuild;

namespace SolneNia.Data.FileDb.Models;

public class MagazineCollectionContentMetadata : BuyBuildContentMetadataBase<MagazineCollectionResource>
{
}
