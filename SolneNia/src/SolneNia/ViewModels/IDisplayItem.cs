/*
 * Describes a displayable resource: its name, sort order, prototype id, search text, debug flag
 * and images, with change notification.
 */
using System.Windows.Media;
using SolneNia.Data.IO.Core;
using System.ComponentModel;

namespace SolneNia.ViewModels
{
    public interface IDisplayItem : IResourceKey, INotifyPropertyChanged
    {        
        string Name { get; set;}
        bool IsDebug{ get;}
        int SortIndex { get;}
        ulong PrototypeId { get; }
        string DisplayName{ get;}
        string SearchText { get; }
        ImageSource ThumbnailImage { get; }
        ImageSource PackIcon { get; }
    }
}
