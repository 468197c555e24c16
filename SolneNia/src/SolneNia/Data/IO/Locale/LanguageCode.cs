/*
 * Byte-backed language codes; EnglishUS is the only member and has the value 0.
 */
namespace SolneNia.Data.IO.Locale
{
	public enum LanguageCode : byte
	{
		EnglishUS
	}
}
