/*
 * Runs the program's features from the command line without a window. S4SCLIWindow stands in for
 * the home window: alerts, info and errors are printed to the console, confirmations read a line
 * from standard input, and invoke calls run at once on the caller's thread, while dialog-only
 * members throw NotImplementedException or do nothing. S4SCLI builds a command table from every
 * concrete S4SCLAction subclass in its assembly. Run installs the console window if none is set,
 * then splits the arguments into commands, each taking the arguments that follow it. S4SCLAction
 * gives each command helpers for printing and for parsing numbers and hashes.
 */
using SolneNia;
using SolneNia.Blender;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Lights;
using SolneNia.Shared.ViewModels.Core;
using SolneNia.TuningEditor.Models;
using SolneNia.TuningEditor.Models.Document.Elements;
using SolneNia.UI.Cheats.Batch;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Animation;
using SolneNia.ViewModels.Warehouse;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolneNia.Shared
{
    public class S4SCLIWindow : IHomeWindow
    {
        /// <summary>
        /// One shared instance, which Run installs as the home window when none is set.
        /// </summary>
        public static S4SCLIWindow Instance = new S4SCLIWindow();

        public IKeyboard Keyboard { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        public bool? DialogResult { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public ViewModelBase ViewModel => throw new NotImplementedException();
        /// <summary>
        /// The explicit interface property stores a view model, while the public ViewModel above
        /// throws, so only callers going through IHomeWindow can use it.
        /// </summary>
        MainWindowViewModel IHomeWindow.ViewModel { get; set; }

        public void AddResourceDialog(WarehouseAddResourceViewModel addResourceViewModel, Action addResourceAction)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Prints "caption:message" and always reports success. A null caption leaves a bare
        /// leading colon.
        /// </summary>
        public bool Alert(string message, string? caption = null, PopupType? popupType = null)
        {
            Console.WriteLine($"{caption}:{message}");
            return true;
        }
        /// <summary>
        /// Runs the action at once on the calling thread, not queued for later.
        /// </summary>
        public void BeginInvoke(Action action)
        {
            action();
        }
        /// <summary>
        /// The action runs to the end before this returns, so the returned task is already
        /// complete. If the action throws, the exception leaves this call directly and "Done." is
        /// not printed.
        /// </summary>
        public Task BeginLoading(string caption, Action action)
        {
            Console.WriteLine(caption);
            action();
            Console.WriteLine("Done.");

            var tcs = new TaskCompletionSource<bool>();
            tcs.SetResult(true);
            return tcs.Task;
        }
        public void Close()
        {
            {
            }
        }
        public bool Confirm(string message, string? caption = null, PopupType? popupType = null)
        {
            if (caption != null) { Console.WriteLine($"{caption}:"); }
            Console.WriteLine(message);
            Console.Write($"(Y/N):");
            // Any answer starting with "y" or "Y" counts as yes. Anything else, including an empty
            // line or no input left, counts as no.
            return (Console.ReadLine() ?? "").ToLower().StartsWith("y");
        }
        /// <summary>
        /// Does nothing, and deleteSelectedResources is never called, so no resources are deleted
        /// from the console.
        /// </summary>
        public void ConfirmDeleteResources(IEnumerable<WarehouseResourceViewModelBase> selectedResources, Action deleteSelectedResources)
        {
        }
        /// <summary>
        /// Does nothing, and the duplicate action is never called.
        /// </summary>
        public void DuplicateResourceDialog(WarehouseAddResourceViewModel addResourceViewModel, Action duplicateResourceAction)
        {
        }
        public IFilePickerResult? GetFolderPath(FilePickerOptions options)
        {
            throw new NotImplementedException();
        }

        public IFilePickerResult? GetOpenFilepath(FilePickerOptions options)
        {
            throw new NotImplementedException();
        }
        public void GetPackID(Action<PackID> success_callback)
        {
            throw new NotImplementedException();
        }
        public IFilePickerResult? GetSaveFilepath(FilePickerOptions options)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Same as BeginInvoke: the action runs at once on the caller's thread.
        /// </summary>
        public void Invoke(Action action)
        {
            action();
        }
        public bool LoadProject(string full_path)
        {
            throw new NotImplementedException();
        }

        public string LocalizeGameText(uint? key)
        {
            throw new NotImplementedException();
        }
        public void Minimize()
        {
            throw new NotImplementedException();
        }
        public void OpenWebpage(string url)
        {
            throw new NotImplementedException();
        }
        public void ShowAboutDialog()
        {
            throw new NotImplementedException();
        }
       

        public void ShowBatchFixRunner(BatchResourceEditor bre, string mods)
        {
            throw new NotImplementedException();
        }

        public void ShowCatalogPicker(AssetPickerViewModel avm, Func<IEnumerable<ICatalogItem>, Task<bool>> completion)
        {
            throw new NotImplementedException();
        }

        public void ShowClipExtractorDialog(IEnumerable<AnimationItem> items, Func<AnimationItem, Task>? p)
        {
            throw new NotImplementedException();
        }

        public void ShowColorPalette()
        {
            throw new NotImplementedException();
        }

        public void ShowCruiser()
        {
            throw new NotImplementedException();
        }

        public void ShowCustomizeCloneDialog(CloneObjectOptions opts, TaskCompletionSource<bool> tcs)
        {
            throw new NotImplementedException();
        }

        public void ShowEventLog()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// ToString includes the exception type, message, inner exceptions and stack trace.
        /// </summary>
        public void ShowException(Exception ex)
        {
            {
                Console.WriteLine("ERROR:\n" + ex.ToString());
            }
        }
        public void ShowExtractTuningDialog(List<System.Xml.Linq.XDocument> xd)
        {
            throw new NotImplementedException();
        }
        public void ShowHashGeneratorDialog()
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Joins the message, the Blender errors and the Blender output on separate lines and
        /// prints them through ShowInfo.
        /// </summary>
        public void ShowBlenderInfo(string message, string caption, BlenderUtilities blenderUtilities)
        {
            ShowInfo($"{message}\n{blenderUtilities.errors}\n{blenderUtilities.output}", caption);
        }
        /// <summary>
        /// The caption is printed in square brackets on its own line. message_header is ignored.
        /// </summary>
        public void ShowInfo(string message, string? caption = null, string? message_header = null)
        {
            if (caption != null)
            {
                Console.WriteLine($"[{caption}]");
            }
            Console.WriteLine(message ?? "");
        }
        public void ShowMergePackageDialog()
        {
            throw new NotImplementedException();
        }
        public void ShowMyCC(IResourceProvider files, string mods)
        {
            throw new NotImplementedException();
        }
        public INewAnimationDialog ShowNewAnimationDialog(AnimationPackCustomContent ac)
        {
            throw new NotImplementedException();
        }
        public void ShowScreenshotManager()
        {
            throw new NotImplementedException();
        }
        public Task ShowSettings()
        {
            throw new NotImplementedException();
        }
        public void ShowStringTableLookup()
        {
            throw new NotImplementedException();
        }
        public ITransformDialog ShowTransformDialog()
        {
            throw new NotImplementedException();
        }
        public void ShowTrayManager()
        {
            throw new NotImplementedException();
        }
        public void ShowUnmergePackageDialog()
        {
            throw new NotImplementedException();
        }
        public void Shutdown()
        {
            throw new NotImplementedException();
        }
        public Task<string> Prompt(string caption, string? default_value = null)
        {
            throw new NotImplementedException();
        }

        public void ShowExtractTuningDialog(IEnumerable<TuningMetadata> xd)
        {
            throw new NotImplementedException();
        }

        public Task<bool> PickTuningInstance(IEditorPickerViewModel dlg_model)
        {
            throw new NotImplementedException();
        }

        public Task<string> GetNewTuningName(string name)
        {
            throw new NotImplementedException();
        }

        public Task AddTuningDialog(NewTuningDocumentViewModel vm)
        {
            throw new NotImplementedException();
        }

        public Task<bool> PickTuningImage(ImagePickerViewModel dlg_model)
        {
            throw new NotImplementedException();
        }

        public void SetClipboard(string v)
        {
            throw new NotImplementedException();
        }

        public string GetClipboard()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Unlike Confirm, the async form has no console version and throws.
        /// </summary>
        public Task<bool> ConfirmAsync(string message, string? caption = null, PopupType? popupType = null)
        {
            throw new NotImplementedException();
        }
        public void ShowCheatConsole() {
            throw new NotImplementedException();
        }
    }
    public class S4SCLI
    {
        /// <summary>
        /// Maps each command name, without its "-" or "/" prefix, to a single shared handler
        /// instance. Lookups use the default case-sensitive string comparison.
        /// </summary>
        internal static Dictionary<string, S4SCLAction> commandHandlers = new();
        static S4SCLI()
        {
            // Every concrete subclass needs a public parameterless constructor for
            // Activator.CreateInstance. If two subclasses return the same Command, ToDictionary
            // throws, and because this runs in the static constructor, the whole class fails to
            // initialize.
            commandHandlers = typeof(S4SCLAction).Assembly.GetTypes()
                .Where(t => typeof(S4SCLAction).IsAssignableFrom(t) && !t.IsAbstract)
                .Select(t => new { t, h = (S4SCLAction)Activator.CreateInstance(t) })
                .Select(a => new { a, key = a.h.Command })
                .Select(x => new { Key = x.key, Action = x.a.h })
                .ToDictionary(x => x.Key, y => y.Action);
        }
        /// <summary>
        /// Returns true if at least one registered command ran. The argument array must not be
        /// empty, because the loop dequeues before it checks. Example with commands "a" and "b":
        /// ["-a", "x", "/b", "y"] runs a with ["x"], then b with ["y"]. Leading words or unknown
        /// options before the first command are skipped.
        /// </summary>
        public static bool Run(string[] arguments)
        {
            // Console runs have no home window: alerts and errors go to the console.
            AppModel.Instance.HomeWindow ??= S4SCLIWindow.Instance;
            var opt = "";
            var args = new Queue<string>(arguments);
            var executed = false;
            do
            {
                opt = args.Dequeue();
                // IsOption strips the prefix in place, so opt becomes the bare command name used
                // for the lookup.
                if (IsOption(ref opt))
                {
                    List<string> list = new List<string>();
                    if (commandHandlers.TryGetValue(opt, out var action))
                    {
                        executed = true;
                        while (args.Any())
                        {
                            // The next command stays in the queue, so the outer loop runs it.
                            var next = args.Peek();
                            // Only a registered command ends this command's argument list. An
                            // unknown option such as "-z" is passed on as an argument with its
                            // dash kept, because only the copy in next was stripped.
                            if (IsOption(ref next) && commandHandlers.ContainsKey(next))
                            {
                                break;
                            }
                            list.Add(args.Dequeue());
                        }
                        // Each command gets its own new list, so a handler's changes to its
                        // arguments do not reach the queue.
                        action.Execute(list.ToList());
                    }
                }
            } while (args.Any());
            return executed;
        }

        /// <summary>
        /// Strips every leading character of the matched kind: "--help" gives "help" and "/x" gives
        /// "x". For a mixed prefix such as "-/x", only the dashes are removed, leaving "/x". When
        /// it returns false, the string is unchanged.
        /// </summary>
        private static bool IsOption(ref string s)
        {
            if (s.StartsWith("-")) { s = s.TrimStart('-'); return true; }
            if (s.StartsWith("/")) { s = s.TrimStart('/'); return true; }
            return false;
        }
    }
    /// <summary>
    /// Base for one console command. Run finds subclasses by reflection and calls Execute with the
    /// arguments that followed the command name.
    /// </summary>
    public abstract class S4SCLAction
    {
        /// <summary>
        /// The name matched after stripping "-" or "/". It must be unique across all subclasses.
        /// </summary>
        public abstract string Command { get; }
        public abstract string Help { get; }
        public abstract void Execute(IList<string> args);
        public void Output(string s) { Console.WriteLine(s); }
        /// <summary>
        /// "0x1F" or "0X1F" is read as hexadecimal and gives 31. Anything else is read as decimal,
        /// so "31" also gives 31. Text that is not a valid number throws FormatException, and a
        /// value too large for 64 bits throws OverflowException.
        /// </summary>
        protected ulong UnHex(string s)
        {          
            if (s.ToUpper().StartsWith("0X"))
            {
                return Convert.ToUInt64(s.Substring(2), 16);
            }
            return Convert.ToUInt64(s);
        }
        /// <summary>
        /// A "0x" value is taken as the hash itself, so "0x10" gives 16. Any other text is hashed
        /// with 32-bit FNV, which means a plain decimal string like "16" is hashed as text, not
        /// parsed as a number.
        /// </summary>
        protected uint GetHash(string s)
        {
            if (s.ToUpper().StartsWith("0X"))
            {
                return Convert.ToUInt32(s.Substring(2), 16);
            }
            return Data.Util.FNV.Hash32(s);
        }
    }
    #region JSON Serializer
    #endregion
}
