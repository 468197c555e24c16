/*
 * Concrete clone-list filters: age and gender filters compare masked flag bits, and body-type
 * filters match an item's body type. Each factory yields an "all" entry first, then one entry per
 * specific choice. An "all" entry accepts every item that implements the relevant interface, and
 * items that do not implement it are always rejected.
 */
using System.Collections.Generic;
using SolneNia.Shared.ViewModels.Core;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.CAS;
using SolneNia.ViewModels;
using SolneNia.ViewModels.CAS;
using SolneNia.ViewModels.CAS.Categorization;

namespace SolneNia.Shared.ViewModels.Core;

public class AgeGenderFilterViewModel(AgeGenderFlags flags, string name_key, uint mask) : CloneListFilter<AgeGenderFlags>(flags, name_key)
{
    /// <summary>
    /// Selects which flag bits take part in the comparison, and 0 disables comparison entirely.
    /// </summary>
    private readonly uint mask = mask;

    public static IEnumerable<AgeGenderFilterViewModel> AgeFilters() => new AgeGenderFilterViewModel[]
    {
        new(new AgeGenderFlags(0u) { Adult = true, Child = true, Toddler = true, Infant = true }, "clone_filter_all", 0u),
        new(new AgeGenderFlags(0u) { Adult = true }, "clone_filter_adult", AgeMask),
        new(new AgeGenderFlags(0u) { Child = true }, "clone_filter_child", AgeMask),
        new(new AgeGenderFlags(0u) { Toddler = true }, "clone_filter_toddler", AgeMask),
        new(new AgeGenderFlags(0u) { Infant = true }, "clone_filter_infant", AgeMask),
    };

    public static IEnumerable<AgeGenderFilterViewModel> GenderFilters() => new AgeGenderFilterViewModel[]
    {
        new(new AgeGenderFlags(0u) { Male = true, Female = true }, "clone_filter_all", 0u),
        new(new AgeGenderFlags(0u) { Female = true, Male = false }, "clone_filter_female", GenderMask),
        new(new AgeGenderFlags(0u) { Male = true, Female = false }, "clone_filter_male", GenderMask),
    };

    /// <summary>
    /// Only bits inside mask are compared. With mask 0 both sides are 0, so any item passes. With
    /// AgeMask, an item flagged Adult and Child does not equal an Adult-only value, so it is
    /// rejected, and gender bits are ignored.
    /// </summary>
    public bool FilterAgeGender(IAgeGenderFlags ag) => (ag.AgeGenderFlags.Value & mask) == (Value.Value & mask);
    public override bool Filter(ICatalogItem item) => item is IAgeGenderFlags ag && FilterAgeGender(ag);

    /// <summary>
    /// Both masks come from AgeGenderFlags setters rather than literal bits, so they follow that
    /// type's bit layout.
    /// </summary>
    public static uint AgeMask = new AgeGenderFlags(0u) { Adult = true, Child = true, Toddler = true, Infant = true }.Value;
    public static uint GenderMask = new AgeGenderFlags(0u) { Male = true, Female = true }.Value;


}

public class BodyTypeFilter(BodyType body_type, string key) : CloneListFilter<BodyType>(body_type, key)
{
    /// <summary>
    /// (BodyType)(-1) is the wildcard built by All and accepts any item that has a body type.
    /// </summary>
    public override bool Filter(ICatalogItem item) => item is IHasBodyType x && (Value == (BodyType)(-1) || x.BodyType == Value);

    public override string DisplayName
    {
        get
        {
            // Body types in the localization map get their localized name, others show the enum
            // name, and NameKey plays no part in this label.
            if (CASBodyTypeViewModel.LocalizationMap.ContainsKey(Value))
                return Localization.Get(CASBodyTypeViewModel.LocalizationMap[Value]);
            else
                return Value.ToString();
        }
    }

    public static IEnumerable<BodyTypeFilter> All()
    {
        var vals = Enum.GetValues<BodyType>();
        var placeholdervalue = (BodyType)(-1);
        yield return new BodyTypeFilter(placeholdervalue, "clone_filter_all");
        // BodyType.None gets no entry of its own.
        foreach (var it in vals)
            if (it != BodyType.None)
                yield return new BodyTypeFilter(it, null);
    }
}
