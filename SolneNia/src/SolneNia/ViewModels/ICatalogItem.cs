/*
 * Selectable, bindable catalog entry used by asset pickers and clone list filters. It carries
 * names and search text, a thumbnail and pack icon, resource instance and group, a prototype id,
 * debug and custom-content flags, a mesh group count, and a tag test.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Tags;
using SolneNia.ViewModels.Warehouse;
using System.ComponentModel;

namespace SolneNia.ViewModels
{
    public interface ICatalogItem : ISelectableItem, INotifyPropertyChanged
    {
        string Name { get; }
        bool IsDebug { get; }
        int SortIndex { get; }
        ulong PrototypeId { get; }
        string DisplayName { get; }
        string SearchText { get; }

        IBitmap ThumbnailImage { get; }
        IBitmap PackIcon { get; }
        PackID PackID { get; }

        bool ShowName { get; }

        ulong Instance { get; }
        uint Group { get; }
        bool IsCC { get; }
        int MeshGroups { get; }

        bool HasTag(TagValue tag);
    }
}
