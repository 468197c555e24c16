/*
 * One tag category in a tag editor. It holds the tags shown, the tags still available, a filtered
 * available-tag sequence with its filter text, a nullable selected tag, an apply-all command, and
 * a link back to its ITagManager.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Tags;
using System.Collections.Generic;
using System.Windows.Input;

namespace SolneNia.ViewModels
{
    public interface ITagEditorCategory
    {
        IList<ITagViewModel> Tags { get; }
        IList<TagValue> AvailableTags { get; }
        IEnumerable<TagValue> FilteredAvailableTags { get; }
        TagValue? SelectedAvailableTag { get; set; }
        string TagFilter { get; set; }
        bool HasAvailableTags { get; }

        TagCategory Category { get; }
        string LocalizedName { get; }

        ICommand ApplyAllCommand { get; }
        ITagManager Manager { get; }

        bool IsExpanded { get; set; }

        void AddTag(TagValue tagValue);
        void DefaultExpanded();
        void OnTagChanged(ISwatchResource catalog);
    }
}
