using System.Globalization;
using SolneNia.Resources;

namespace SolneNia
{
    public static partial class Localization
    {
        /// <summary>
        /// Applies the cultures the settings name, the program's strings (UICulture) and number and
        /// date formats (Culture), when AppModel.Init starts the program.
        /// An empty setting keeps the system's culture.
        /// </summary>
        public static void LoadCultureSettings()
        {
            var settings = Settings.Default;
            if (!string.IsNullOrEmpty(settings.UICulture))
            {
                Strings.Culture = CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo(settings.UICulture);
                LanguageChanged?.Invoke(null, EventArgs.Empty);
            }
            if (!string.IsNullOrEmpty(settings.Culture))
                CultureInfo.DefaultThreadCurrentCulture = new CultureInfo(settings.Culture);
        }
    }
}
