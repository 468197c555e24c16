using System.Windows;
using SolneNia.Data.IO.Package;
using SolneNia.Shared;
using SolneNia.UI.Core;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia
{
    /// <summary>
    /// The home window: holds the main view model and the open project (document).
    /// </summary>
    public partial class MainWindow : BRADATOWindow, IHomeWindow
    {
        public MainWindow()
        {
            InitializeComponent();
            ViewModel = new MainWindowViewModel(this);
        }

        public new MainWindowViewModel ViewModel
        {
            get => DataContext as MainWindowViewModel;
            set => DataContext = value;
        }

        /// <summary>
        /// The open project's package view; null when no project is open.
        /// </summary>
        public WarehousePackageViewModel WarehousePackage => ViewModel?.Document?.Warehouse;

        /// <summary>
        /// Opens the package at full_path as the project, or a new empty one for an empty path;
        /// false when it can't be opened.
        /// </summary>
        public override bool LoadProject(string full_path)
        {
            try
            {
                var package = new DBPFPackage(string.IsNullOrEmpty(full_path) ? null : full_path);
                ViewModel.Document = new StudioDocumentModel(this, package);
                return true;
            }
            catch (Exception ex)
            {
                ShowException(ex);
                return false;
            }
        }

        void CheatConsole_Click(object sender, RoutedEventArgs e)
        {
            ShowCheatConsole();
        }
    }
}
