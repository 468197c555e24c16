using SolneNia.Resources;

namespace SolneNia
{
    /// <summary>
    /// Looks a string of the program's Strings resource up by its name, for the names that are
    /// built at run time; null when there is no such string.
    /// </summary>
    public static partial class Localization
    {
        /// <summary>
        /// Raised when the program's strings change language, so the names shown from them are
        /// read again.
        /// </summary>
        public static event EventHandler LanguageChanged;

        public static string Get(string key)
        {
            return Strings.ResourceManager.GetString(key, Strings.Culture);
        }
    }
}
