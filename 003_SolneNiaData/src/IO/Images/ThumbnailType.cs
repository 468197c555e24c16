namespace SolneNia.Data.IO.Images
{
	/// <summary>
	/// Values run from 0x00 to 0x23 in order; they are stored codes, so keep them fixed.
	/// </summary>
	public enum ThumbnailType
	{
		OBJECT								= 0x00000000,
		SIM									= 0x00000001,
		SIM_BUST							= 0x00000002,
		SIM_CAS_PRESET						= 0x00000003,
		SIM_CAS_PART						= 0x00000004,
		SIM_COMPLETE_HEAD					= 0x00000005,
		SIM_FEATURED_OUTFIT					= 0x00000006,
		SIM_FULLBODY						= 0x00000007,
		SIM_PORTRAIT_CAS					= 0x00000008,
		SIM_HOUSEHOLD						= 0x00000009,
		FLOOR								= 0x0000000A,
		WALL								= 0x0000000B,
		MODEL								= 0x0000000C,
		AVATAR								= 0x0000000D,
		LOT_BLUEPRINT						= 0x0000000E,
		FENCE								= 0x0000000F,
		STAIR								= 0x00000010,
		RAILING								= 0x00000011,
		FLOORTRIM_FRIEZE					= 0x00000012,
		ROOFTRIM							= 0x00000013,
		LOT_PREVIEW							= 0x00000014,
		MAGALOG								= 0x00000015,
		MAGALOG_MASK						= 0x00000016,
		MEMORY								= 0x00000017,
		GALLERY								= 0x00000018,
		PHOTOBOOTH_FAMILY					= 0x00000019,
		SIM_TRAVEL							= 0x0000001a,
		MAGALOG_EXCHANGE					= 0x0000001b,
		ROOF_PATTERN						= 0x0000001c,
		CEILING_RAIL						= 0x0000001d,
		LOT_PAINT							= 0x0000001e,
		WORLDMAP_LOT						= 0x0000001f,
		SIM_GALLERY							= 0x00000020,
		BUNDLE_PREVIEW						= 0x00000021,
		SIM_MANNEQUIN_OUTFIT				= 0x00000022,
		SIM_PORTRAIT						= 0x00000023,
	}
}
