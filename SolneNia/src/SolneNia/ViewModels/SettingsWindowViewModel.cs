/*
 * A settings dialog view model whose properties mostly read and write Settings.Default directly,
 * so the shown value is always the stored one. Commands open pickers for Blender, the Sims
 * documents folder and the game path. The Blender, documents and game-path commands save as soon
 * as a valid choice is made. Everything else stays in memory until SaveSettingsCommand runs. Game
 * path and hardware-rendering changes raise RestartStudioRequired, which the save command uses to
 * offer a restart. The language list is fixed at construction, and Locale is resolved against it.
 */
using SolneNia.Logging;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using SolneNia.Blender;
using SolneNia.Resources;
using SolneNia.Shared;

namespace SolneNia.ViewModels
{
    /// <summary>
    /// Each setting-backed property reads and writes Settings.Default directly, so edits
    /// live only in memory until a Save call. Every change also sets IsChanged.
    /// </summary>
    public class SettingsWindowViewModel : ViewModelBase
    {
        private CultureInfo[] _Languages;
        public CultureInfo[] Languages
        {
            get => _Languages;
            set
            {
                if (Equals(_Languages, value)) return;

                _Languages = value;

                IsChanged = true;
                // Locale is looked up in this array, so replacing the array can change the
                // resolved Locale.
                OnPropertyChanged("Locale");
                OnPropertyChanged();
            }
        }

        private System.Windows.Input.ICommand _FindSimsDocumentsDialogCommand;
        /// <summary>
        /// Opens a new FolderDialog to retrieve the Sims documents path
        /// </summary>
        public System.Windows.Input.ICommand FindSimsDocumentsDialogCommand
        {
            get => _FindSimsDocumentsDialogCommand;
            private set
            {
                if (Equals(_FindSimsDocumentsDialogCommand, value)) return;

                _FindSimsDocumentsDialogCommand = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private IWindow _Window;
        public IWindow Window
        {
            get => _Window;
            set
            {
                if (Equals(_Window, value)) return;

                _Window = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public SettingsWindowViewModel(IWindow window)
        {
            // Window must be set before any command runs, because every command opens its dialogs
            // through it.
            Window = window;

            EditFilepathCommand = new EditFilePathCommand(this);
            SaveCommand = new SaveSettingsCommand(this);

            FindBlenderDialogCommand = new GenericAsyncUserCommand(async () =>
            {
                // The picker filters for a file named Blender.exe, but the user may still pick
                // another executable.
                IFilePickerResult r = Window.GetOpenFilepath(FilePickerOptions.FindFile("Blender.exe"));

                if (r.Result)
                {
                    BlenderInstallStatus? sts = null;
                    await Window.BeginLoading(Strings.blender_checking_version, async () =>
                    {
                        // Known launcher names are redirected to Blender.exe in the same folder.
                        // For example, a choice ending in blender-launcher.exe gives the name
                        // "blender-launcher", and the path becomes that folder plus Blender.exe.
                        string n = Path.GetFileNameWithoutExtension(r.FileName).ToLower();
                        if ("blenderplayer" == n || "blender-player" == n || "blender-app" == n || "blender-launcher" == n)
                        {
                            string root = Path.GetDirectoryName(r.FileName);
                            r.FileName = Path.Combine(root, "Blender.exe");
                        }

                        // The path is written to settings before the check, so CheckBlenderInstall
                        // reads the chosen file. Each failure branch below clears it again.
                        BlenderPath = r.FileName;
                        var util = new BlenderUtilities(r.FileName);

                        sts = util.CheckBlenderInstall();
                        if (sts == BlenderInstallStatus.WrongVersion)
                        {
                            // A wrong version clears the path. The message gets an empty first
                            // argument and the detected version as the second.
                            this.BlenderPath = null;

                            string current = util.GetBlenderVersion();
                            string msg = string.Format(Strings.blender_version_incompatible, "", current);

                            // The prompt is queued with BeginInvoke, so the loading callback ends
                            // without waiting for the user's answer.
                            Window.BeginInvoke(async () =>
                            {
                                if (await Window.ConfirmAsync(msg, Strings.blender_blender))
                                {
                                    const string link = "https://community.example/thread/29850/which-versions-blender";
                                    Window.OpenWebpage(link);
                                }
                            });
                        }
                        else
                        {
                            if (sts == BlenderInstallStatus.Installed)
                            {
                                // Only a confirmed install is persisted. Any other status clears
                                // BlenderPath in memory without saving.
                                Settings.Default.Save();
                            }
                            else
                            {
                                this.BlenderPath = null;
                            }
                        }
                    });
                }
            });

            // Each tag becomes a specific culture. The first entry, en-US, is the fallback Locale
            // when the stored UICulture matches none of them.
            Languages = new[] { "en-US", "ar-SA", "ca-ES", "cs-CZ", "da-DK", "de-DE", "es-ES", "fr-FR", "fi-FI", "he-IL", "it-IT", "ja-JP", "ko-KR", "nb-NO", "nl-NL", "pl-PL", "pt-PT", "pt-BR", "ro-RO", "ru-RU", "sv-SE", "tr-TR", "zh-Hans", "zh-Hant" }.Select(x => CultureInfo.CreateSpecificCulture(x)).ToArray();

            FindSimsDocumentsDialogCommand = new GenericUserCommand(() =>
            {
                FilePickerOptions o = FilePickerOptions.Folder();
                // The folder dialog opens at the current documents path. A confirmed choice is
                // saved at once.
                o.DefaultFilepath = SimsDocumentsPath;

                IFilePickerResult r = Window.GetFolderPath(o);
                if (r.Result)
                {
                    SimsDocumentsPath = r.FileName;
                    Settings.Default.Save();
                }
            });
        }

        private System.Windows.Input.ICommand _SaveCommand;
        /// <summary>
        /// Saves the current settings
        /// </summary>
        public System.Windows.Input.ICommand SaveCommand
        {
            get => _SaveCommand;
            set
            {
                if (Equals(_SaveCommand, value)) return;

                _SaveCommand = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private System.Windows.Input.ICommand _FindBlenderDialogCommand;
        /// <summary>
        /// Opens a new FileDialog to retrieve the Blender-Executable file
        /// </summary>
        public System.Windows.Input.ICommand FindBlenderDialogCommand
        {
            get => _FindBlenderDialogCommand;
            set
            {
                if (Equals(_FindBlenderDialogCommand, value)) return;

                _FindBlenderDialogCommand = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private System.Windows.Input.ICommand _EditFilepathCommand;
        /// <summary>
        /// Opens a new FindFIleDialog to retrieve the Game Path
        /// </summary>
        public System.Windows.Input.ICommand EditFilepathCommand
        {
            get => _EditFilepathCommand;
            set
            {
                if (Equals(_EditFilepathCommand, value)) return;

                _EditFilepathCommand = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool BlenderFound
        {
            // True only when the file exists and its name is blender.exe, compared
            // case-insensitively through ToLower.
            get => File.Exists(BlenderPath) && Path.GetFileName(BlenderPath).ToLower() == "blender.exe";
        }

        public int NumberOfRecentProjects
        {
            get => Settings.Default.NumberOfRecentProjects;
            set
            {
                // Each setting-backed setter compares with the stored value first. An unchanged
                // value neither writes, notifies nor marks the model changed.
                if (NumberOfRecentProjects == value) return;

                Settings.Default.NumberOfRecentProjects = value;

                OnPropertyChanged();
                IsChanged = true;
            }
        }

        public bool RememberWindowSize
        {
            get => Settings.Default.RememberWindowSize;
            set
            {
                if (RememberWindowSize == value) return;

                Settings.Default.RememberWindowSize = value;

                OnPropertyChanged();
                IsChanged = true;
            }
        }

        public bool ShowFileInExplorer
        {
            get => Settings.Default.ShowFileInExplorer;
            set
            {
                if (ShowFileInExplorer == value) return;

                Settings.Default.ShowFileInExplorer = value;

                OnPropertyChanged();
                IsChanged = true;
            }
        }

        public string SimsDocumentsPath
        {
            get => Settings.Default.SimsDocumentsPath;
            set
            {
                if (string.Equals(SimsDocumentsPath, value)) return;

                Settings.Default.SimsDocumentsPath = value;

                OnPropertyChanged();
                IsChanged = true;
            }
        }

        public string CreatorName
        {
            get => Settings.Default.CreatorName;
            set
            {
                if (string.Equals(CreatorName, value)) return;

                Settings.Default.CreatorName = value;

                OnPropertyChanged();
                IsChanged = true;
            }
        }

        public string BlenderPath
        {
            get => Settings.Default.BlenderPath;
            set
            {
                if (string.Equals(BlenderPath, value)) return;

                Settings.Default.BlenderPath = value;
                OnPropertyChanged();
                IsChanged = true;

                // BlenderFound is derived from BlenderPath, so its change is raised here as well.
                OnPropertyChanged("BlenderFound");
            }
        }

        public string GamePath
        {
            get => Settings.Default.GamePath;
            set
            {
                if (string.Equals(GamePath, value)) return;

                if (Settings.Default.GamePath != value)
                {
                    Settings.Default.GamePath = value;

                    OnPropertyChanged();
                    // A new game path takes effect only after a restart, so the flag is set for
                    // the save command to act on.
                    RestartStudioRequired = true;
                }

                IsChanged = true;
            }
        }

        public bool DisableHardwareRendering
        {
            // The view exposes the inverse of the stored EnableHardwareRendering flag.
            get => !Settings.Default.EnableHardwareRendering;
            set
            {
                if (DisableHardwareRendering == value) return;

                // Disable and Enable are inverses, so equal values mean the stored flag must flip.
                // If Enable is true and Disable is set to true, Enable becomes false and a restart
                // is required.
                if (Settings.Default.EnableHardwareRendering == value)
                {
                    Settings.Default.EnableHardwareRendering = !value;
                    RestartStudioRequired = true;

                    OnPropertyChanged();
                }

                IsChanged = true;
            }
        }

        private bool _RestartStudioRequired;

        public bool RestartStudioRequired
        {
            get => _RestartStudioRequired;
            set
            {
                if (_RestartStudioRequired == value) return;

                _RestartStudioRequired = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public CultureInfo Locale
        {
            // The stored UICulture tag is matched against the fixed list. A tag not in the list
            // shows as the first language rather than as null.
            get => Languages.FirstOrDefault(x => x.IetfLanguageTag == Settings.Default.UICulture) ?? Languages.First();
            set
            {
                if (Equals(Locale, value)) return;

                // Both the UI culture and the formatting culture are set to the same tag. They are
                // only written to memory here.
                Settings.Default.UICulture = value.IetfLanguageTag;
                Settings.Default.Culture = value.IetfLanguageTag;

                OnPropertyChanged();
                IsChanged = true;
            }
        }

        /// <summary>
        /// One preference entry is created for each PopupType value except the enum's default. All
        /// entries are bound to AppModel.Instance.Settings when the view model is created.
        /// </summary>
        private List<PopupPreferenceViewModel> _PopupPreferences = Enum.GetValues(typeof(PopupType)).OfType<PopupType>().Where(x => x != default(PopupType)).Select(x => new PopupPreferenceViewModel(AppModel.Instance.Settings, x)).ToList();
        public List<PopupPreferenceViewModel> PopupPreferences
        {
            get => _PopupPreferences;
            set
            {
                if (Equals(_PopupPreferences, value)) return;

                _PopupPreferences = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public class EditFilePathCommand : UserCommand
        {
            private readonly SettingsWindowViewModel view_model = null;

            public EditFilePathCommand(SettingsWindowViewModel viewModel)
            {
                this.view_model = viewModel;
            }

            public override void Execute(object parameter)
            {
                // A folder picker is used with options built for the game executable, and the
                // chosen folder is then validated as a base path.
                IFilePickerResult r = this.view_model.Window.GetFolderPath(FilePickerOptions.FindFile(TheDraneto.kSims4Executable));
                if (r.Result)
                {
                    if (TheDraneto.BasePathIsValid(r.FileName))
                    {
                        // The path is saved only when it passes validation and differs from the
                        // current one, so choosing the same folder writes nothing.
                        if (this.view_model.GamePath != r.FileName)
                        {
                            this.view_model.GamePath = r.FileName;
                            Settings.Default.Save();
                        }
                    }
                    else
                    {
                        // An invalid folder leaves GamePath unchanged and shows an alert instead.
                        this.view_model.Window.Alert(Strings.error_report_text);
                    }
                }
            }

            public override bool CanExecute(object parameter)
            {
                return true;
            }
        }

        public class SaveSettingsCommand : UserCommand
        {
            private readonly SettingsWindowViewModel view_model = null;

            public SaveSettingsCommand(SettingsWindowViewModel viewModel)
            {
                this.view_model = viewModel;
            }

            public override void Execute(object parameter)
            {
                // Settings are persisted before the culture check below, so a stored culture is
                // already on disk when that check runs.
                Settings.Default.Save();

                try
                {
                    // The result is discarded. The call only tests that the selected tag names a
                    // specific culture the system can create.
                    CultureInfo _ = CultureInfo.CreateSpecificCulture(this.view_model.Locale.IetfLanguageTag);
                }
                catch (CultureNotFoundException cnfx)
                {
                    BRADATOLog.Instance.Log(cnfx);

                    // On failure, Locale switches in memory to the invariant culture's tag and the
                    // method returns. The culture reload and the restart prompt are then skipped.
                    this.view_model.Locale = CultureInfo.InvariantCulture;
                    this.view_model.Window.Alert(Strings.settings_language_not_found);
                    return;
                }

                // Applies the saved culture settings before any restart or confirmation message is
                // shown.
                Localization.LoadCultureSettings();
                if (this.view_model.RestartStudioRequired)
                {
                    if (this.view_model.Window.Confirm(Strings.settings_saved_confirmation_restart))
                    {
                        // If the user agrees, a new process is launched from AppGlobals.StudioPath
                        // through the shell, and then the current window is shut down.
                        Process _ = new Process
                        {
                            StartInfo = new ProcessStartInfo(AppGlobals.StudioPath)
                            {
                                UseShellExecute = true
                            }
                        };
                        _.Start();
                        this.view_model.Window.Shutdown();
                    }
                }
                else
                {
                    // Passing false as the command parameter saves silently. Null or any other
                    // parameter shows the saved confirmation.
                    if (parameter is bool b && b == false) return;

                    this.view_model.Window.Alert(Strings.settings_saved_confirmation);
                }
            }

            public override bool CanExecute(object parameter)
            {
                return true;
            }
        }
    }
}
