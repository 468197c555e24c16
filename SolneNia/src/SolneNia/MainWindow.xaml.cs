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
        /// Opens the package at full_path as the project, or for an empty path a new empty one,
        /// saved first where the user chooses as the create features save theirs; false when it
        /// can't be opened or no file is chosen.
        /// </summary>
        public override bool LoadProject(string full_path)
        {
            try
            {
                if (string.IsNullOrEmpty(full_path))
                {
                    IFilePickerResult fd = GetSaveFilepath(FilePickerOptions.Package());
                    if (!fd.Result)
                        return false;
                    new DBPFPackage().Save(fd.FileName);
                    full_path = fd.FileName;
                }
                ViewModel.Document = new StudioDocumentModel(this, new DBPFPackage(full_path));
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
