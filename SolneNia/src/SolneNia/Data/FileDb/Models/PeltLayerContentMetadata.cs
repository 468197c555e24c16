/*
 * Metadata for pelt layer resources, storing their instance and display name.
 */
using SolneNia.Data.IO;
using SolneNia.Data.IO.CAS;

namespace SolneNia.Data.FileDb.Models;

public class PeltLayerContentMetadata : GenericContentMetadata<PeltLayerResource>
{
}
