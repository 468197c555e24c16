using System.Windows.Input;
using SolneNia.Shared;
using SolneNia.ViewModels;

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
            ScreenshotsCommand = new GenericUserCommand(Window.ShowScreenshotManager);
            SettingsCommand = new GenericUserCommand(() => Window.ShowSettings());
        }

        public IWindow Window { get; }

        public CASFeatureViewModel CAS { get; }

        public BuildFeatureViewModel Build { get; }

        public ObjectFeatureViewModel Objects { get; }

        public AnimationFeatureViewModel Animation { get; }

        /// <summary>
        /// The tools: my mods over the game's Mods folder, the game file browser, the colour
        /// palettes, the screenshots and the settings.
        /// </summary>
        public ICommand MyCCCommand { get; }

        public ICommand CruiserCommand { get; }

        public ICommand ColorPalettesCommand { get; }

        public ICommand ScreenshotsCommand { get; }

        public ICommand SettingsCommand { get; }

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
