/*
 * One checkable tag within a category, with a localized name and an apply-all command.
 * OnPropertyChanged is public, so other code can raise change notifications for it.
 */
using SolneNia.Data.IO.Tags;
using System.ComponentModel;
using System.Windows.Input;

namespace SolneNia.ViewModels
{
    public interface ITagViewModel : INotifyPropertyChanged
    {
        bool IsChecked { get; set; }
        string LocalizedName { get; }
        ICommand ApplyAllCommand { get; }
        TagValue Value { get; }
        ITagEditorCategory Category { get; }

        void OnPropertyChanged(string propertyName);
    }
}
