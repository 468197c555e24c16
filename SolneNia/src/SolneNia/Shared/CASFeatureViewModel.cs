/*
 * Lets the user pick one or more CAS catalog entries and clone them into a new package using one
 * of four renumbering modes. The four boolean properties act as a radio group: each one reads
 * SelectedOption and, when set true, writes it, and every change of SelectedOption notifies all
 * four so the UI stays in sync. The base class calls BuildItemList and GetPicker while it builds
 * the picker, and calls Clone inside its loading step, which hands every selected CASPrototype the
 * chosen mode.
 */
using SolneNia.Core;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.CAS;
using SolneNia.ViewModels.CAS;
using SolneNia.ViewModels;
using SolneNia.Shared.ViewModels.Core;
using SolneNia.Data.IO.Package;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Shared
{
    public class CASFeatureViewModel : FeatureViewModel
    {
        /// <summary>
        /// Backing field for SelectedOption; no constructor sets it, so it starts at the enum's
        /// default value.
        /// </summary>
        private CloneRenumberOption option;

        public CASFeatureViewModel(MainWindowViewModel mwvm)
            : this(mwvm.Window, mwvm) { }

        public CASFeatureViewModel(IWindow window, ICreatorNameProvider creator_name_provider)
            : base(window, creator_name_provider) { }

        /// <summary>
        /// Overrides the base Single mode so several CAS items can be cloned into one package.
        /// </summary>
        public override AssetPickerSelectionMode SelectionMode => AssetPickerSelectionMode.Multiple;

        public CloneRenumberOption SelectedOption
        {
            get => option;
            set
            {
                // Changing the mode can flip two flags at once, e.g. going from Standalone to
                // Override turns CreateStandalone false and Override true, so all four are
                // notified below.
                if (option == value) return;
                option = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CreateMesh));
                OnPropertyChanged(nameof(CreateStandalone));
                OnPropertyChanged(nameof(SharedPrototype));
                OnPropertyChanged(nameof(Override));
                OnPropertyChanged(nameof(SelectedOption));
            }
        }

        public bool CreateMesh
        {
            get { return SelectedOption == CloneRenumberOption.StandaloneMesh; }
            set
            {
                if (CreateMesh == value) return;
                // Assigning false leaves SelectedOption unchanged; a flag only clears when another
                // flag is set true.
                if (value) SelectedOption = CloneRenumberOption.StandaloneMesh;
                IsChanged = true;
                OnPropertyChanged(nameof(CreateMesh));
            }
        }

        public bool CreateStandalone
        {
            get { return SelectedOption == CloneRenumberOption.Standalone; }
            set
            {
                if (CreateStandalone == value) return;
                if (value) SelectedOption = CloneRenumberOption.Standalone;
                IsChanged = true;
                OnPropertyChanged(nameof(CreateStandalone));
            }
        }

        public bool SharedPrototype
        {
            get { return SelectedOption == CloneRenumberOption.SharedPrototype; }
            set
            {
                if (SharedPrototype == value) return;
                if (value) SelectedOption = CloneRenumberOption.SharedPrototype;
                IsChanged = true;
                OnPropertyChanged(nameof(SharedPrototype));
            }
        }

        public bool Override
        {
            get { return SelectedOption == CloneRenumberOption.Override; }
            set
            {
                if (Override == value) return;
                if (value) SelectedOption = CloneRenumberOption.Override;
                IsChanged = true;
                OnPropertyChanged(nameof(Override));
            }
        }

        public override AssetPickerViewModel GetPicker(IWindow window)
        {
            // Prototypes is already filled by the base command before this is called; only its
            // CASPrototype entries are passed on.
            return new CASPickerViewModel(window, Prototypes.OfType<CASPrototype>().ToArray());
        }

        public override IEnumerable<ICatalogItem> BuildItemList()
        {
            // Returns the cached list once built, which skips sorting the game table again.
            if (Prototypes != null) return Prototypes;
            // Items shown in the UI come first, then adults, grouped by body type and pack; items
            // with a positive DisplayIndex come before the rest, then order is by prototype and
            // the two display indices.
            return from x in App.GameFileTable.CASItems.OrderByDescending(x => x.ShowInUI).ThenByDescending(x => new AgeGenderFlags(x.AgeGender).Adult).ThenBy(x => x.BodyType).ThenBy(x => x.PackID).ThenByDescending(x => x.DisplayIndex > 0).ThenBy(x => x.PrototypeId).ThenBy(x => x.DisplayIndex).ThenBy(x => x.SecondaryDisplayIndex)
                   select new CASPrototype(App.GlobalFiles, x);
        }

        protected override void Clone(IDBPFPackage package, string hash, IEnumerable<ICatalogItem> selected_prototypes)
        {
            CloneRenumberOption option = SelectedOption;
            // StandaloneMesh is passed to CASPrototype.Clone as Standalone, so both modes clone
            // the same way here.
            if (SelectedOption == CloneRenumberOption.StandaloneMesh) option = CloneRenumberOption.Standalone;
            foreach (CASPrototype item in selected_prototypes.OfType<CASPrototype>())
            {
                item.Clone(package, option, hash);
            }
        }
    }
}
