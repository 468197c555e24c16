/*
 * Pairs a string table with its locale, the unit that StringTableManager lists, selects and edits.
 */
namespace SolneNia.Data.IO.Locale
{
    public class StringTableViewModel
    {
        public StringTableViewModel(StringTable stringTable, StringTableLocale languageCode)
        {
            StringTable = stringTable;
            LanguageCode = languageCode;
        }

        public StringTableLocale LanguageCode { get; set; }

        public StringTable StringTable { get; set; }
    }
}
