using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SolneNia.Shared;
using SolneNia.ViewModels.MyCC;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia
{
    /// <summary>
    /// The program's entry. With arguments it runs the command-line mode and exits; without, it
    /// opens the home window.
    /// </summary>
    public partial class App : Application
    {
        /// <summary>The running program.</summary>
        public static App BRADATO => (App)Current;

        /// <summary>The first window opened, the home window.</summary>
        public static Window BRADATOMainWindow => Current.MainWindow;

        public static IHomeWindow HomeWindow => AppModel.Instance.HomeWindow;

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            if (e.Args.Length > 0)
            {
                S4SCLI.Run(e.Args);
                Shutdown();
                return;
            }
            var window = new MainWindow();
            AppModel.Instance.HomeWindow = window;
            AppModel.Instance.Init();
            window.Show();
        }

        // The resource lists of App.xaml's views hand their whole selection to the view model,
        // whose delete, export and add-to-package jobs act on it.
        void ResourceList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var list = (ListBox)sender;
            if (list.DataContext is IWarehouseResourceList resources)
                resources.SelectedResources = list.SelectedItems.Cast<WarehouseResourceViewModelBase>().ToArray();
        }

        // The warehouse's contents folder jobs, which its view model holds as methods.
        static WarehousePackageViewModel WarehouseOf(object sender) => (WarehousePackageViewModel)((FrameworkElement)sender).DataContext;

        void ExtractContents_Click(object sender, RoutedEventArgs e) => WarehouseOf(sender).ExtractContents();

        async void LoadContents_Click(object sender, RoutedEventArgs e) => await WarehouseOf(sender).LoadContents();

        void CompareContents_Click(object sender, RoutedEventArgs e) => WarehouseOf(sender).CompareContents();
    
        // My mods' tree hands its selected folder or package to the manager, which opens it.
        void ModTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (((FrameworkElement)sender).DataContext is ModManagerViewModel manager)
                manager.SelectedItem = e.NewValue as ICCTreeNode;
        }

        // The catalog picker's list hands its whole selection to the picker where the picker
        // takes several items; a single pick goes through its SelectedItem binding.
        void AssetList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var list = (ListBox)sender;
            if (list.DataContext is not Shared.ViewModels.Core.AssetPickerViewModel picker || picker.SelectionMode != AssetPickerSelectionMode.Multiple)
                return;
            foreach (var item in e.RemovedItems.OfType<ViewModels.ICatalogItem>())
                picker.SelectedItems.Remove(item);
            foreach (var item in list.SelectedItems.OfType<ViewModels.ICatalogItem>().Except(picker.SelectedItems).ToArray())
                picker.SelectedItems.Add(item);
        }
    }
}
