/*
 * Metadata for household description resources, storing their instance and display name.
 */
using SolneNia.Data.IO;

namespace SolneNia.Data.FileDb.Models;

public class HouseholdDescriptionContentMetadata : GenericContentMetadata<HouseholdDescriptionResource>
{
}
