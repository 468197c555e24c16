/*
 * Metadata for spawner resources, storing their instance and display name.
 */
using SolneNia.Data.IO.BuyBuild;

namespace SolneNia.Data.FileDb.Models;

public class SpawnerContentMetadata : GenericContentMetadata<SpawnerResource>
{
}
