using System;
using System.Collections.Generic;
using SolneNia.Data.IO.CAS;
using SolneNia.Resources;

namespace SolneNia.ViewModels.CAS.Categorization
{
    /// <summary>
    /// One body type the CAS categorization panel offers, with its localized name. It follows the
    /// display language until disposed. LocalizationMap keeps the name key of each body type
    /// offered so far, for the pickers' filters.
    /// </summary>
    public class CASBodyTypeViewModel : ViewModelBase, IDisposable
    {
        private readonly string localization_key;

        public CASBodyTypeViewModel(CASCategorizationManagerViewModel manager, BodyType bodyType, string localization_key)
        {
            BodyType = bodyType;
            this.localization_key = localization_key;
            LocalizationMap[bodyType] = localization_key;
            Localization.LanguageChanged += OnLocalizationOnLanguageChanged;
        }

        public void Dispose()
        {
            Localization.LanguageChanged -= OnLocalizationOnLanguageChanged;
        }

        private void OnLocalizationOnLanguageChanged(object sender, EventArgs e)
        {
            OnPropertyChanged(nameof(LocalizedName));
        }

        public static Dictionary<BodyType, string> LocalizationMap { get; } = new Dictionary<BodyType, string>();

        public BodyType BodyType { get; }

        public string LocalizedName => Localization.Get(localization_key);

        public override string ToString() => LocalizedName;
    }
}
