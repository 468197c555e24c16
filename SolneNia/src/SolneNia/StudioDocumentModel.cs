using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using SolneNia.Data;
using SolneNia.Data.IO.Package;
using SolneNia.Resources;
using SolneNia.Shared;
using SolneNia.TuningEditor.Models;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia
{
    /// <summary>
    /// The open package as a document: the package, the window it is shown in, and its views (the
    /// content editor, the tuning editor and the warehouse), as the commands and editors reach
    /// them.
    /// </summary>
    public class StudioDocumentModel : ViewModelBase, IDisposable
    {
        private IStudioView selected_view;

        public StudioDocumentModel(IWindow window, IDBPFPackage package)
        {
            Window = window;
            Package = package;
            PackageSource = new PackageResourceProvider(package);
            StudioViewModel = StudioContentViewModelFactory.Instance.CreateStudioView(window, App.GlobalFiles, package);
            TuningEditor = new TuningEditorModel(this);
            Warehouse = new WarehousePackageViewModel(window, package);
            Views = new[] { StudioViewModel, TuningEditor, Warehouse }.Where(x => x != null).OrderBy(x => x.SortOrder).ToList();
            SelectedView = Views.First();
            SaveCommand = new GenericUserCommand(Save);
        }

        public IWindow Window { get; }

        public IDBPFPackage Package { get; }

        /// <summary>
        /// The package's own resources, without the game's.
        /// </summary>
        public IResourceProvider PackageSource { get; }

        /// <summary>
        /// The content editor for what the package holds; null when no editor fits it.
        /// </summary>
        public IStudioView StudioViewModel { get; }

        public TuningEditorModel TuningEditor { get; }

        public WarehousePackageViewModel Warehouse { get; }

        /// <summary>
        /// The document's views in their SortOrder, shown beside Home.
        /// </summary>
        public IReadOnlyList<IStudioView> Views { get; }

        /// <summary>
        /// A view that needs initializing is initialized the first time it is shown.
        /// </summary>
        public IStudioView SelectedView
        {
            get => selected_view;
            set
            {
                if (!Set(ref selected_view, value)) return;
                if (value is IInitialize view && !view.Initialized)
                    view.Init();
            }
        }

        public AppModel App => AppModel.Instance;

        /// <summary>
        /// The home window's save of the open project.
        /// </summary>
        public ICommand SaveCommand { get; }

        /// <summary>
        /// Saves the package as the warehouse's batch import does: the BeforeSave triggers run on
        /// it, then it is written over its file. The views' edits are already in the package's
        /// resources, but for the tuning document open in the tuning editor: it is written into its
        /// tuning first, as each of its edits is.
        /// </summary>
        public void Save()
        {
            try
            {
                TuningEditor.Document?.NotifyDocumentChanged();
                PackageTriggerRegistry.Execute(PackageTriggerCondition.BeforeSave, Package);
                Package.Save();
                foreach (var view in Views.OfType<ViewModelBase>())
                    view.IsChanged = false;
                Window.Alert(Strings.main_package_save_confirmation);
            }
            catch (Exception e)
            {
                Window.ShowException(e);
            }
        }

        public void Dispose()
        {
            foreach (var view in Views.OfType<IDisposable>())
                view.Dispose();
            PackageSource.Dispose();
        }
    }
}
