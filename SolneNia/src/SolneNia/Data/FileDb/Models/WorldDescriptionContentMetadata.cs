/*
 * Metadata for world description resources, storing their instance and display name.
 */
using SolneNia.Data.IO;

namespace SolneNia.Data.FileDb.Models;

public class WorldDescriptionContentMetadata : GenericContentMetadata<WorldDescriptionResource>
{
}
