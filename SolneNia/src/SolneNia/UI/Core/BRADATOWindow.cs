using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MahApps.Metro.Controls;
using Serilog;
using SolneNia.Blender;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.Util;
using SolneNia.Resources;
using SolneNia.Shared;
using SolneNia.Shared.Common;
using SolneNia.Shared.ViewModels.Core;
using SolneNia.Shared.ViewModels.Tools.ColorPalette;
using SolneNia.TuningEditor.Models;
using SolneNia.TuningEditor.Models.Document.Elements;
using SolneNia.UI.Cheats.Batch;
using SolneNia.UI.Editors.Strings;
using SolneNia.UI.Editors.Tuning;
using SolneNia.UI.Warehouse;
using SolneNia.ViewModels;
using SolneNia.ViewModels.MyCC;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.UI.Core
{
    /// <summary>
    /// The base of the program's windows: the window services (IWindow) that the view models
    /// call, each shown on this window. A screen whose view model is in the tree opens as a plain
    /// window bound to that view model.
    /// </summary>
    public class BRADATOWindow : MetroWindow, IWindow
    {
        public IKeyboard Keyboard { get; set; } = new WindowKeyboard();

        public ViewModelBase ViewModel => DataContext as ViewModelBase;

        public Task<string> Prompt(string caption, string default_value = null)
        {
            var dlg = new PromptDialog { Owner = this, Title = caption ?? "" };
            dlg.PromptText.Text = default_value ?? "";
            return Task.FromResult(dlg.ShowDialog() == true ? dlg.PromptText.Text : null);
        }

        /// <summary>
        /// A popup type the user chose to hide is not shown and counts as accepted.
        /// </summary>
        public bool Alert(string message, string caption = null, PopupType? popupType = null)
        {
            if (IsHidden(popupType)) return true;
            BRADATOAlertWindow.Alert(this, caption, message, popupType != null, out var doNotShowAgain);
            Remember(popupType, doNotShowAgain);
            return true;
        }

        public void ShowInfo(string message, string caption = null, string message_header = null)
        {
            var text = message_header == null ? message : message_header + Environment.NewLine + message;
            BRADATOAlertWindow.Alert(this, caption, text, false, out _);
        }

        /// <summary>
        /// Only a yes is remembered: a popup type the user chose to hide counts as confirmed.
        /// </summary>
        public bool Confirm(string message, string caption = null, PopupType? popupType = null)
        {
            if (IsHidden(popupType)) return true;
            var result = BRADATOAlertWindow.Confirm(this, caption, message, popupType != null, out var doNotShowAgain);
            Remember(popupType, doNotShowAgain && result);
            return result;
        }

        public Task<bool> ConfirmAsync(string message, string caption = null, PopupType? popupType = null)
        {
            return Task.FromResult(Confirm(message, caption, popupType));
        }

        public void Invoke(Action action)
        {
            Dispatcher.Invoke(action);
        }

        public void BeginInvoke(Action action)
        {
            Dispatcher.BeginInvoke(action);
        }

        public Task BeginLoading(string caption, Action action)
        {
            return LoadingScreen.Show(caption, action);
        }

        public void Minimize()
        {
            WindowState = WindowState.Minimized;
        }

        public IFilePickerResult GetSaveFilepath(FilePickerOptions options)
        {
            var dlg = new Microsoft.Win32.SaveFileDialog { Title = options.Caption, Filter = options.Filter, FileName = options.DefaultFilepath ?? "", AddExtension = options.AddExtension };
            return new FilePickerResult(dlg.ShowDialog(this) == true, dlg.FileNames, null);
        }

        public IFilePickerResult GetOpenFilepath(FilePickerOptions options)
        {
            var dlg = new Microsoft.Win32.OpenFileDialog { Title = options.Caption, Filter = options.Filter, FileName = options.DefaultFilepath ?? "", Multiselect = options.Multiselect };
            return new FilePickerResult(dlg.ShowDialog(this) == true, dlg.FileNames, null);
        }

        public IFilePickerResult GetFolderPath(FilePickerOptions options)
        {
            var dlg = new Microsoft.Win32.OpenFolderDialog { Title = options.Caption, InitialDirectory = Directory.Exists(options.DefaultFilepath) ? options.DefaultFilepath : "" };
            // Callers read the chosen folder as FileName or as FolderPath.
            var ok = dlg.ShowDialog(this) == true;
            return new FilePickerResult(ok, new[] { dlg.FolderName }, dlg.FolderName);
        }

        public ITransformDialog ShowTransformDialog()
        {
            var dlg = new TransformPickerDialog { Owner = this };
            dlg.ShowDialog();
            return dlg;
        }

        public async void ShowClipExtractorDialog(IEnumerable<AnimationItem> items, Func<AnimationItem, Task> p)
        {
            var clip = PickFromList(items, Title, nameof(AnimationItem.DisplayName));
            if (clip != null && p != null)
                await p(clip);
        }

        public INewAnimationDialog ShowNewAnimationDialog(SolneNia.ViewModels.Animation.AnimationPackCustomContent ac)
        {
            var dlg = new NewAnimationDialog { Owner = this, Title = Title };
            ShowViewModel(dlg, ac, true);
            return dlg;
        }

        public void ShowCustomizeCloneDialog(CloneObjectOptions opts, TaskCompletionSource<bool> tcs)
        {
            tcs.TrySetResult(ShowViewModel(opts, Title, true) == true);
        }

        /// <summary>
        /// The dialog opens again, with what was entered, until its key is new to the package and
        /// a type is chosen (Validate), or it is closed without OK.
        /// </summary>
        public void DuplicateResourceDialog(WarehouseAddResourceViewModel addResourceViewModel, Action duplicateResourceAction)
        {
            while (ShowViewModel(addResourceViewModel, Title, true) == true)
            {
                if (addResourceViewModel.Validate())
                {
                    duplicateResourceAction();
                    return;
                }
            }
        }

        /// <summary>
        /// As DuplicateResourceDialog: the action runs only once Validate holds.
        /// </summary>
        public void AddResourceDialog(WarehouseAddResourceViewModel addResourceViewModel, Action addResourceAction)
        {
            while (ShowViewModel(addResourceViewModel, Title, true) == true)
            {
                if (addResourceViewModel.Validate())
                {
                    addResourceAction();
                    return;
                }
            }
        }

        /// <summary>
        /// Each resource is listed as the warehouse list shows it: its key, then its type.
        /// </summary>
        public void ConfirmDeleteResources(IEnumerable<WarehouseResourceViewModelBase> selectedResources, Action deleteSelectedResources)
        {
            if (Confirm(string.Join(Environment.NewLine, selectedResources.OfType<WarehouseResourceViewModel>().Select(x => $"{x.PreviewText} {x.Type}")), Strings.editor_delete))
                deleteSelectedResources();
        }

        public Task ShowSettings()
        {
            new SettingsWindow { Owner = this }.ShowDialog();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Runs the fix over the packages under the folder, then shows its log and the packages
        /// it changed.
        /// </summary>
        public async void ShowBatchFixRunner(BatchResourceEditor bre, string mods)
        {
            var changed = await bre.Run(this, mods);
            ShowInfo(string.Join(Environment.NewLine, changed.Prepend(bre.Log.ToString())), Localization.Get(bre.TitleText) ?? bre.TitleText);
        }

        public void ShowException(Exception ex)
        {
            Log.Error(ex, "Error shown to the user");
            BRADATOAlertWindow.Alert(this, Strings.error_report_title, Strings.error_report_text + Environment.NewLine + ex, false, out _);
        }

        public string LocalizeGameText(uint? key)
        {
            return key.HasValue ? AppModel.Instance.GlobalStringTable.GetValue(key.Value) : null;
        }

        /// <summary>
        /// Only the home window holds the open project, so other windows hand the request to it.
        /// </summary>
        public virtual bool LoadProject(string full_path)
        {
            return AppModel.Instance.HomeWindow.LoadProject(full_path);
        }

        public void Shutdown()
        {
            Application.Current.Shutdown();
        }

        public async void ShowCatalogPicker(AssetPickerViewModel avm, Func<IEnumerable<ICatalogItem>, Task<bool>> completion)
        {
            if (ShowViewModel(avm, Title, true) == true)
                await completion(avm.SelectedItems.ToArray());
        }

        public void ShowMyCC(IResourceProvider files, string mods)
        {
            var win = new BRADATOWindow { Owner = this, Title = mods };
            ShowViewModel(win, new ModManagerViewModel(files, mods, win), false);
        }

        public void ShowCruiser()
        {
            var win = new BRADATOWindow { Owner = this, Title = Strings.Tools_BrowseGameContent };
            ShowViewModel(win, new CruiserViewModel(win, AppModel.Instance.GlobalFiles), false);
        }

        public void OpenWebpage(string url)
        {
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }

        /// <summary>
        /// No merge view stands in the tree (README), so nothing is shown.
        /// </summary>
        public void ShowMergePackageDialog()
        {
        }

        /// <summary>
        /// No unmerge view stands in the tree (README), so nothing is shown.
        /// </summary>
        public void ShowUnmergePackageDialog()
        {
        }

        /// <summary>
        /// Lists the game's tuning under a text filter; the ones chosen are extracted into the
        /// open package. Nothing is listed when gathering the tuning failed (xd is null).
        /// </summary>
        public async void ShowExtractTuningDialog(IEnumerable<TuningMetadata> xd)
        {
            if (xd == null) return;
            var list = new ListBox
            {
                ItemsSource = Data.IO.Tuning.CombinedTuning.ExtractTuningInstanceNames(xd).ToList(),
                DisplayMemberPath = nameof(TuningEditor.Data.TuningReference.Name),
                SelectionMode = SelectionMode.Extended
            };
            var filter = new TextBox();
            filter.TextChanged += (s, e) => list.Items.Filter = x => ((TuningEditor.Data.TuningReference)x).Name.Contains(filter.Text, StringComparison.OrdinalIgnoreCase);
            var panel = new DockPanel();
            DockPanel.SetDock(filter, Dock.Top);
            panel.Children.Add(filter);
            panel.Children.Add(list);
            if (ShowViewModel(new BRADATOWindow { Owner = this, Title = Title, Width = 500, Height = 600 }, panel, true) != true) return;
            var chosen = list.SelectedItems.Cast<TuningEditor.Data.TuningReference>().ToArray();
            foreach (var resource in await Data.IO.Tuning.CombinedTuning.ExtractTuningResources(chosen))
                AppModel.Instance.CurrentDocument.Package.Add(resource, Data.IO.Package.DBPFCompressionType.Zlib);
        }

        /// <summary>
        /// Asks for a text and shows its FNV hashes.
        /// </summary>
        public async void ShowHashGeneratorDialog()
        {
            var text = await Prompt(Title);
            if (text == null) return;
            ShowInfo($"FNV32: 0x{FNV.Hash32(text):X8}{Environment.NewLine}FNV64: 0x{FNV.Hash64(text):X16}", text);
        }

        public void ShowAboutDialog()
        {
            ShowInfo(AppModel.Instance.FullName, AppModel.Instance.Name);
        }

        /// <summary>
        /// No event log view stands in the tree (README), so nothing is shown.
        /// </summary>
        public void ShowEventLog()
        {
        }

        /// <summary>
        /// Asks for a string key (hexadecimal) and shows the game's text for it.
        /// </summary>
        public async void ShowStringTableLookup()
        {
            var text = await Prompt(Title);
            if (text == null) return;
            var key = (uint)Converters.StudioNumberConverter.ConvertBack(text, typeof(uint));
            ShowInfo(LocalizeGameText(key) ?? "", $"0x{key:X8}");
        }

        public void GetPackID(Action<PackID> success_callback)
        {
            var pack = PickFromList(PackIDSorter.GetPackIDsSorted().Cast<object>(), Title);
            if (pack != null)
                success_callback((PackID)pack);
        }

        /// <summary>
        /// No screenshot manager view stands in the tree (README), so nothing is shown.
        /// </summary>
        public void ShowScreenshotManager()
        {
        }

        public void ShowColorPalette()
        {
            var win = new BRADATOWindow { Owner = this, Title = Strings.tools_color_palette };
            ShowViewModel(win, new ColorPaletteManagerViewModel(win), false);
        }

        /// <summary>
        /// No tray manager view stands in the tree (README), so nothing is shown.
        /// </summary>
        public void ShowTrayManager()
        {
        }

        /// <summary>
        /// A string picker opens in the string picker view, any other picker in the tuning picker.
        /// </summary>
        public Task<bool> PickTuningInstance(IEditorPickerViewModel dlg_model)
        {
            BRADATOWindow dlg = dlg_model is StringPickerViewModel strings ? new StringPickerView(strings) : new TuningPickerWindow(dlg_model);
            dlg.Owner = this;
            return Task.FromResult(dlg.ShowDialog() == true);
        }

        /// <summary>
        /// Null when the dialog is closed without OK.
        /// </summary>
        public Task<string> GetNewTuningName(string name)
        {
            var dlg = new CustomizeTuningDialog { Owner = this };
            dlg.TuningName = name;
            return Task.FromResult(dlg.ShowDialog() == true ? dlg.TuningName : null);
        }

        public Task AddTuningDialog(NewTuningDocumentViewModel vm)
        {
            ShowViewModel(vm, Title, true);
            return Task.CompletedTask;
        }

        public Task<bool> PickTuningImage(ImagePickerViewModel dlg_model)
        {
            return Task.FromResult(new TuningImagePickerWindow(dlg_model) { Owner = this }.ShowDialog() == true);
        }

        public void SetClipboard(string v)
        {
            Clipboard.SetText(v);
        }

        public string GetClipboard()
        {
            return Clipboard.GetText();
        }

        public void ShowBlenderInfo(string message, string caption, BlenderUtilities blenderUtilities)
        {
            ShowInfo($"{message}\n{blenderUtilities.errors}\n{blenderUtilities.output}", caption);
        }

        /// <summary>
        /// Asks for a cheat code and runs it on the open document; while the codes ask to leave the
        /// console open, it asks again.
        /// </summary>
        public async void ShowCheatConsole()
        {
            do
            {
                var code = await Prompt(Strings.menu_cheat_codes);
                if (string.IsNullOrWhiteSpace(code)) return;
                StudioCheatCodes.Process(AppModel.Instance.CurrentDocument, code.Split(' '));
            } while (StudioCheatCodes.LeaveConsoleOpen);
        }

        bool IsHidden(PopupType? popupType)
        {
            return popupType != null && AppModel.Instance.Settings.UISettings.GetPreference(popupType.Value) == PopupOption.Hide;
        }

        void Remember(PopupType? popupType, bool doNotShowAgain)
        {
            if (popupType != null && doNotShowAgain)
                AppModel.Instance.Settings.UISettings.SetPreference(popupType.Value, PopupOption.Hide);
        }

        // A plain window bound to the view model: modal returns its dialog result, otherwise it
        // is shown and null comes back.
        bool? ShowViewModel(object viewModel, string title, bool modal)
        {
            return ShowViewModel(new BRADATOWindow { Owner = this, Title = title ?? "" }, viewModel, modal);
        }

        static bool? ShowViewModel(BRADATOWindow win, object viewModel, bool modal)
        {
            win.DataContext = viewModel;
            var ok = new Button { Content = Strings.generic_ok, IsDefault = true, HorizontalAlignment = HorizontalAlignment.Right, MinWidth = 75, Margin = new Thickness(10) };
            ok.Click += (s, e) => { if (modal) win.DialogResult = true; else win.Close(); };
            var panel = new DockPanel();
            DockPanel.SetDock(ok, Dock.Bottom);
            panel.Children.Add(ok);
            panel.Children.Add(new ContentPresenter { Content = viewModel });
            win.Content = panel;
            if (!modal)
            {
                win.Show();
                return null;
            }
            return win.ShowDialog();
        }

        // A list to pick one item from, each shown by displayMemberPath (or as text); null when
        // closed without OK.
        T PickFromList<T>(IEnumerable<T> items, string title, string displayMemberPath = null) where T : class
        {
            var list = new ListBox { ItemsSource = items.ToList(), DisplayMemberPath = displayMemberPath };
            var win = new BRADATOWindow { Owner = this, Title = title ?? "", Width = 400, Height = 500 };
            return ShowViewModel(win, list, true) == true ? list.SelectedItem as T : null;
        }

        // The new-animation dialog: a plain window bound to the animation pack.
        class NewAnimationDialog : BRADATOWindow, INewAnimationDialog
        {
        }

        class WindowKeyboard : IKeyboard
        {
            public bool IsShiftPressed => (System.Windows.Input.Keyboard.Modifiers & ModifierKeys.Shift) != 0;
            public bool IsCtrlPressed => (System.Windows.Input.Keyboard.Modifiers & ModifierKeys.Control) != 0;
            public bool IsCommandPressed => (System.Windows.Input.Keyboard.Modifiers & ModifierKeys.Windows) != 0;
            public bool IsAltPressed => (System.Windows.Input.Keyboard.Modifiers & ModifierKeys.Alt) != 0;
        }

        class FilePickerResult : IFilePickerResult
        {
            public FilePickerResult(bool result, string[] fileNames, string folderPath)
            {
                Result = result;
                FileNames = fileNames;
                FileName = fileNames.FirstOrDefault();
                FolderPath = folderPath ?? Path.GetDirectoryName(FileName ?? "");
            }

            public string[] FileNames { get; }
            public string FileName { get; set; }
            public string FolderPath { get; set; }
            public bool Result { get; }
        }
    }
}
