using System.Collections.Generic;
using System.Linq;
using SolneNia.Data;
using SolneNia.Data.IO.Package;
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

        public void Dispose()
        {
            foreach (var view in Views.OfType<IDisposable>())
                view.Dispose();
            PackageSource.Dispose();
        }
    }
}
