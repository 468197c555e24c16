// CASBodyTypeViewModel: one body type the CAS categorization panel offers, with its localized name.
using SolneNia.Data.IO.CAS;
using SolneNia.Resources;

namespace SolneNia.ViewModels.CAS.Categorization
{
    public class CASBodyTypeViewModel : ViewModelBase
    {
        private readonly string localization_key;

        public CASBodyTypeViewModel(CASCategorizationManagerViewModel manager, BodyType bodyType, string localization_key)
        {
            BodyType = bodyType;
            this.localization_key = localization_key;
        }

        public BodyType BodyType { get; }

        public string LocalizedName => Localization.Get(localization_key);

        public override string ToString() => LocalizedName;
    }
}
