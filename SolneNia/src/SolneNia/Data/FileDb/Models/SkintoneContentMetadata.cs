/*
 * Metadata for skintone resources, storing their instance and display name.
 */
using SolneNia.Data.IO.CAS;

namespace SolneNia.Data.FileDb.Models;

public class SkintoneContentMetadata : GenericContentMetadata<SkintoneResource>
{
}
