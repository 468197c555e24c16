/*
 * Clones a single buy/build object into a new package using one of four CloneObjectOptions
 * presets: mesh, standalone recolor, mesh override, or the user's custom options kept in the app
 * settings. The four boolean properties form a radio group over SelectedOption and compare it with
 * == against the preset fields. CreateItem first shows a customize dialog when the custom preset
 * is chosen, and saves the settings if the user confirms, then defers to the base flow. Clone
 * takes the first selected object and passes the chosen preset to OBJItem.CloneObj.
 */
using SolneNia.Core;
using SolneNia.Data.FileDb.Models;
using SolneNia.ViewModels;
using SolneNia.Shared.ViewModels.Core;
using SolneNia.Data.IO.Package;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SolneNia.Shared
{
    public class ObjectFeatureViewModel : FeatureViewModel
    {
        private CloneObjectOptions option;

        public ObjectFeatureViewModel(MainWindowViewModel mwvm)
            : this(mwvm.Window, mwvm) { }

        protected ObjectFeatureViewModel(IWindow window, ICreatorNameProvider creator_name_provider)
            : base(window, creator_name_provider)
        {
            // Field initializers run before this body, so the presets already exist; setting the
            // flag stores StandaloneOptions in SelectedOption, making standalone recolor the
            // default.
            StandaloneRecolorSelected = true;
        }

        /// <summary>
        /// The meaning of each positional flag is defined by CloneObjectOptions. These are public
        /// fields, and the flag getters match SelectedOption against them, so replacing one after
        /// it is selected would leave no flag reading true.
        /// </summary>
        public CloneObjectOptions MeshOptions = new CloneObjectOptions(true, true, true, true, true, false, true, true, true, true, false, false, false, true, true, true, true, true, true),
              StandaloneOptions = new CloneObjectOptions(true, false, false, true, false, false, true, true, true, true, true, false, false, true, true, true, true, false, true),
              MeshOverrideOptions = new CloneObjectOptions(true, true, true, true, true, false, false, false, true, true, true, false, false, true, true, true, true, true, true),
              SelectiveCloneOptions = AppModel.Instance.Settings.SelectiveCloneOptions;

        public CloneObjectOptions SelectedOption
        {
            get => option;
            set
            {
                // Raises notifications for all four flags, because switching presets clears one
                // flag and sets another.
                if (object.Equals(option, value)) return;
                option = value;
                IsChanged = true;
                OnPropertyChanged(nameof(OverrideSelected));
                OnPropertyChanged(nameof(StandaloneRecolorSelected));
                OnPropertyChanged(nameof(MeshSelected));
                OnPropertyChanged(nameof(CustomSelected));
                OnPropertyChanged(nameof(SelectedOption));
            }
        }

        public bool OverrideSelected
        {
            get { return SelectedOption == MeshOverrideOptions; }
            set
            {
                if (OverrideSelected == value) return;
                // As with the other flags, false does not change SelectedOption; only setting a
                // different flag true clears this one.
                if (value) SelectedOption = MeshOverrideOptions;
                IsChanged = true;
                OnPropertyChanged(nameof(OverrideSelected));
            }
        }

        public bool StandaloneRecolorSelected
        {
            get { return SelectedOption == StandaloneOptions; }
            set
            {
                if (StandaloneRecolorSelected == value) return;
                if (value) SelectedOption = StandaloneOptions;
                IsChanged = true;
                OnPropertyChanged(nameof(StandaloneRecolorSelected));
            }
        }

        public bool MeshSelected
        {
            get { return SelectedOption == MeshOptions; }
            set
            {
                if (MeshSelected == value) return;
                if (value) SelectedOption = MeshOptions;
                IsChanged = true;
                OnPropertyChanged(nameof(MeshSelected));
            }
        }

        public bool CustomSelected
        {
            get { return SelectedOption == SelectiveCloneOptions; }
            set
            {
                if (CustomSelected == value) return;
                if (value) SelectedOption = SelectiveCloneOptions;
                IsChanged = true;
                OnPropertyChanged(nameof(CustomSelected));
            }
        }

        public override AssetPickerViewModel GetPicker(IWindow window)
        {
            // Unlike the CAS picker, this receives the full Prototypes array without filtering.
            return new ObjectBuyBuildPickerViewModel(window, Prototypes);
        }

        public override IEnumerable<ICatalogItem> BuildItemList()
        {
            // Keeps one entry per prototype id. Masking CatalogFlags with 32 yields 32 or 0, so
            // descending order puts an entry with that bit set first; ties keep the group's
            // earlier entry, because OrderByDescending is a stable sort.
            return from x in App.GameFileTable.ObjectItems.GroupBy(x => x.PrototypeId).Select(x => x.OrderByDescending(y => (int)y.CatalogFlags & 32).First())
                   select new OBJItem(App.GlobalFiles, x);
        }

        public override async Task<bool> CreateItem(IEnumerable<ICatalogItem> selected_prototypes)
        {
            if (CustomSelected)
            {
                // The dialog completes this task source; a false result cancels before any save
                // path is asked for.
                TaskCompletionSource<bool> completeTask = new TaskCompletionSource<bool>();
                Window.ShowCustomizeCloneDialog(SelectiveCloneOptions, completeTask);
                if (!await completeTask.Task)
                    return false;
                // The settings are saved only on confirmation, which keeps the edited custom
                // options.
                AppModel.Instance.Settings.Save();
            }
            return await base.CreateItem(selected_prototypes);
        }

        protected override void Clone(IDBPFPackage package, string hash, IEnumerable<ICatalogItem> selected_prototypes)
        {
            // Only the first selected object is cloned, which matches the base Single selection
            // mode.
            OBJItem proto = selected_prototypes.OfType<OBJItem>().FirstOrDefault();
            bool studiomod;
            CloneObjectOptions x = SelectedOption;
            // Studio-recolorable objects are cloned with the mesh preset when standalone recolor
            // is selected.
            if (proto.IsStudioRecolorable && x == StandaloneOptions)
                x = MeshOptions;
            // CloneObj is given the object's Instance, the creator name, and the app's global
            // string table, files and game file table.
            OBJItem.CloneObj(package, hash, x, App.GlobalStringTable, App.GlobalFiles, App.GameFileTable, proto.Instance, CreatorNameProvider.CreatorName, out studiomod);
        }
    }
}
