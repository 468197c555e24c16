using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using SolneNia.Shared;
using SolneNia.Shared.Common;
using SolneNia.Shared.ViewModels.MyCC.Batch;
using SolneNia.UI.Cheats.Batch;
using SolneNia.ViewModels;
using SolneNia.ViewModels.MyCC.Batch.Patches.BusinessesAndHobbies;

namespace SolneNia
{
    /// <summary>
    /// The home screen's model: the create features (CAS, build, objects, animation), the creator
    /// name they sign their packages with, the open project (document) and the tools.
    /// </summary>
    public class MainWindowViewModel : ViewModelBase, ICreatorNameProvider
    {
        private StudioDocumentModel document;

        public MainWindowViewModel(IWindow window)
        {
            Window = window;
            CAS = new CASFeatureViewModel(this);
            Build = new BuildFeatureViewModel(this);
            Objects = new ObjectFeatureViewModel(this);
            Animation = new AnimationFeatureViewModel(this);
            MyCCCommand = new GenericUserCommand(() => Window.ShowMyCC(AppModel.Instance.GlobalFiles, AppGlobals.EAModsFolder));
            CruiserCommand = new GenericUserCommand(Window.ShowCruiser);
            ColorPalettesCommand = new GenericUserCommand(Window.ShowColorPalette);
            SettingsCommand = new GenericUserCommand(() => Window.ShowSettings());
            // The package commands, batch fixes and cheat code list of the home window's menu.
            PackageCommand = new GenericUserCommand(x => ((StudioPackageCommand)Activator.CreateInstance((Type)x)).Run(Document));
            BatchFixCommand = new GenericUserCommand(x => Window.ShowBatchFixRunner((BatchResourceEditor)Activator.CreateInstance((Type)x), AppGlobals.EAModsFolder));
            CheatCodeListCommand = new GenericUserCommand(() => StudioCheatCodes.List(Document));
        }

        public IWindow Window { get; }

        public CASFeatureViewModel CAS { get; }

        public BuildFeatureViewModel Build { get; }

        public ObjectFeatureViewModel Objects { get; }

        public AnimationFeatureViewModel Animation { get; }

        /// <summary>
        /// The tools: my mods over the game's Mods folder, the game file browser, the colour
        /// palettes and the settings.
        /// </summary>
        public ICommand MyCCCommand { get; }

        public ICommand CruiserCommand { get; }

        public ICommand ColorPalettesCommand { get; }

        public ICommand SettingsCommand { get; }

        /// <summary>
        /// Runs the package command of the type given (StudioPackageCommand) on the open project,
        /// as the cheat console runs a code; with none open, the command has no document.
        /// </summary>
        public ICommand PackageCommand { get; }

        /// <summary>
        /// Runs the batch fix of the type given over the Mods folder.
        /// </summary>
        public ICommand BatchFixCommand { get; }

        /// <summary>
        /// The batch fixes by their titles, with the type BatchFixCommand takes.
        /// </summary>
        public Dictionary<string, Type> BatchFixes { get; } = new BatchResourceEditor[] {
                new UpdatePosePacksBatchFix(), new FixDishwasherSlotsBatchFix(), new AllowForRandomCheatCode(), new DisallowForRandomBatchFix(),
                new ShowerNudeCheatCode(), new RestoreHumanityCheatCode(), new NoDefaultForBodyTypeCheatCode(), new NoCCForAliensBatchFix(),
                new NoCCForOccultsBatchFix(), new NoCCForWerewolvesBatchFix(), new FixIslandLivingBathtubs(), new RenumberChairs64BitMarch2021PatchBug(),
                new FixChairsMarch2021SaveGame(), new UpdateHouseholdTemplatesForBusinessesAndHobbies(), new UpdateTattoosForBusinessesAndHobbies(),
                new AllGenderCASCheatCode(), new FixPetsPatchGlassHair(), new UpdateCASForPetsPatch() }
            .ToDictionary(x => Localization.Get(x.TitleText) ?? x.TitleText, x => x.GetType());

        /// <summary>
        /// Shows the cheat codes with their descriptions.
        /// </summary>
        public ICommand CheatCodeListCommand { get; }

        /// <summary>
        /// The open project; the one it replaces is closed.
        /// </summary>
        public StudioDocumentModel Document
        {
            get => document;
            set
            {
                var previous = document;
                if (!Set(ref document, value)) return;
                previous?.Dispose();
            }
        }

        public string CreatorName => AppModel.Instance.Settings.CreatorName;

        /// <summary>
        /// Without a creator name the settings open, so it can be entered before anything is created.
        /// </summary>
        public bool CheckCreatorName()
        {
            if (!string.IsNullOrWhiteSpace(CreatorName))
                return true;
            Window.ShowSettings();
            return false;
        }
    }
}
