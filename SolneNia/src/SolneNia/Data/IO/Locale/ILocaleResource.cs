/*
 * Marks a resource whose string table locale can be read and set.
 */
namespace SolneNia.Data.IO.Locale
{
	public interface ILocaleResource
	{
		StringTableLocale Locale { get; set; }
	}
}
