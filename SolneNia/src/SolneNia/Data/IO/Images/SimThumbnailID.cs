/*
 * Thumbnail serialization IDs: 0 means none, 1 to 3 are sequential, and the CAS part ID is set
 * apart as 0x11111111.
 */
namespace SolneNia.Data.IO.Images
{
	public enum SimThumbnailID
	{
		NONE							= 0x00000000,
		SIM_THUMBNAIL_SERIALIZATION_ID	= 0x00000001,
		HOUSEHOLD_THUMBNAIL_SERIALIZATION_ID = 0x00000002,
		PET_BREED_THUMBNAIL_SERIALIZATION_ID = 0x00000003,
		CAS_PART_THUMBNAIL_SERIALIZATION_ID = 0x11111111,
	}
}
