using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SolneNia.ViewModels
{
    /// <summary>
    /// One item of a view model's menu, with its text and its submenu.
    /// </summary>
    public class MenuItemViewModel : ViewModelBase
    {
        private string text;

        public MenuItemViewModel()
        {
        }

        public MenuItemViewModel(IEnumerable<MenuItemViewModel> submenu)
        {
            Submenu = new ObservableCollection<MenuItemViewModel>(submenu);
        }

        public string Text
        {
            get => text;
            set => Set(ref text, value);
        }

        public ObservableCollection<MenuItemViewModel> Submenu { get; } = new ObservableCollection<MenuItemViewModel>();
    }
}
