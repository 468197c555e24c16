using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Tags;

namespace SolneNia.ViewModels.CAS.Categorization
{
    /// <summary>
    /// A tag category of the CAS categorization panel that is offered only for the body types it
    /// lists.
    /// </summary>
    public class CASBodyCategory : TagEditorCategory
    {
        public CASBodyCategory(ITagManager manager, BodyType bodyType, TagCategory category, string localization_key)
            : this(manager, new[] { bodyType }, category, localization_key)
        {
        }

        public CASBodyCategory(ITagManager manager, BodyType[] bodyTypes, TagCategory category, string localization_key)
            : base(manager, category, localization_key)
        {
            BodyTypes = bodyTypes;
        }

        public BodyType[] BodyTypes { get; }
    }
}
