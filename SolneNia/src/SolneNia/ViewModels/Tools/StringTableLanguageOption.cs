using SolneNia.Data.IO.Locale;

namespace SolneNia.ViewModels.Tools
{
    /// <summary>
    /// One entry of the string picker's language list: a string table locale, shown by its name.
    /// </summary>
    public class StringTableLanguageOption
    {
        public StringTableLanguageOption(StringTableLocale locale)
        {
            Locale = locale;
        }

        public StringTableLocale Locale { get; }

        public override string ToString() => Locale.ToString();
    }
}
