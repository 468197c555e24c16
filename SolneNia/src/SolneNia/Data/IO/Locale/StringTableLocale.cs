namespace SolneNia.Data.IO.Locale
{
	/// <summary>
	/// Codes have gaps, such as 9, 0x10 and 0x14, so do not treat the values as a dense index.
	/// </summary>
	public enum StringTableLocale
	{
		ENG_US = 0x00000000,
		CHS_CN = 0x00000001,
		CHT_CN = 0x00000002,
		CZE_CZ = 0x00000003,
		DAN_DK = 0x00000004,
		DUT_NL = 0x00000005,
		FIN_FI = 0x00000006,
		FRE_FR = 0x00000007,
		GER_DE = 0x00000008,
		ITA_IT = 0x0000000b,
		JPN_JP = 0x0000000c,
		KOR_KR = 0x0000000d,
		NOR_NO = 0x0000000e,
		POL_PL = 0x0000000f,
		POR_BR = 0x00000011,
		RUS_RU = 0x00000012,
		SPA_ES = 0x00000013,
		SWE_SE = 0x00000015,
	}
}
