/*
 * Keeps one behavior per popup type. Setting a type updates its existing entry in place, or
 * appends a new entry when no entry matches.
 */
namespace SolneNia;

using System.Collections.Generic;
using System.Linq;
using SolneNia.ViewModels;

public class UISettings
{
    public List<PopupPreference> PopupPreferences { get; set; } = new List<PopupPreference>();

    public void SetPreference(PopupType type, PopupOption preference)
    {
        PopupPreference ppref = PopupPreferences.FirstOrDefault(x => x.PopupType == type);
        if (ppref != null)
            ppref.Behavior = preference;
        else
            PopupPreferences.Add(new PopupPreference() { Behavior = preference, PopupType = type });
    }

    internal PopupOption GetPreference(PopupType value)
    {
        // A type with no entry yields PopupOption.Show. If duplicate entries exist, both this
        // method and SetPreference use the first one found.
        return (PopupPreferences.FirstOrDefault(x => x.PopupType == value)?.Behavior) ?? PopupOption.Show;
    }
}
