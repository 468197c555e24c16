/*
 * Maps typed cheat-code strings to command objects and runs them against the open document. A
 * static constructor scans the assembly by reflection for StudioPackageCommand subclasses that
 * carry StudioCheatCodeAttribute, creates one instance per code, and then registers a fixed set of
 * batch-fix commands by name. Codes whose attribute names a replacement menu path are also
 * recorded as deprecated, so Process shows an alert pointing at that menu and then still runs the
 * command. List re-reads the attributes to show every non-obsolete code, with deprecated ones
 * last. The rest of the file holds the attribute, the abstract command base and several concrete
 * commands.
 */
using SolneNia.Data.IO.CAS;
using SolneNia.Logging;
using SolneNia.Shared.IO.Audio;
using SolneNia.UI.Cheats.Batch;
using SolneNia.ViewModels.CAS;
using SolneNia.ViewModels.MyCC.Batch.Patches.BusinessesAndHobbies;
using SolneNia.ViewModels.Warehouse;
using System.Collections.Generic;
using SolneNia.Data;
using SolneNia.Data.FileDb;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.Shared.Cache;
using SolneNia.Shared.ViewModels.Objects;
using SolneNia.ViewModels;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace SolneNia.Shared.Common
{
    public static class StudioCheatCodes
    {
        /// <summary>
        /// Maps each normalized code to the single command instance that handles it; because
        /// registration assigns through the indexer, a later registration of the same code replaces
        /// the earlier one.
        /// </summary>
        public static Dictionary<string, StudioPackageCommand> CodeHandlers;
        /// <summary>
        /// Maps deprecated codes to a function that builds the localized "moved to menu" message;
        /// only the attribute-based Register overload fills it.
        /// </summary>
        public static Dictionary<string, Func<string>> DeprecatedCodeHandlers;

        static StudioCheatCodes() {
            CodeHandlers = new Dictionary<string, StudioPackageCommand>();
            DeprecatedCodeHandlers = new Dictionary<string, Func<string>>();
            // Attributes are read with inherit set to false, so only those declared directly on a
            // type count; assignable types with no attribute are dropped by the Any filter.
            var found = typeof(StudioCheatCodes).Assembly.GetTypes().Where(t => typeof(StudioPackageCommand).IsAssignableFrom(t))
                .Select(t => new {
                        t,
                        codes = t.GetCustomAttributes(typeof(StudioCheatCodeAttribute), false).OfType<StudioCheatCodeAttribute>()
                    }
                ).Where(a => a.codes.Any()).Select(a => new {Type = a.t, Codes = a.codes});
            foreach (var a in found) {
                Register(a.Type, a.Codes.ToArray());
            }

            // Runs after the reflection scan, so any name here that also appears in an attribute
            // overwrites that handler.
            RegisterOldBatchFixCodes();
        }

        /// <summary>
        /// Localizes each menu key, joins the results with "&gt;" and inserts them into the
        /// localized moved-menu template; keys {"Studio", "editor_rig_slots"} become the two
        /// localized labels joined as "A&gt;B" inside that message.
        /// </summary>
        private static string CheatCodeToMenu(params string[] menus) {
            return string.Format(Localization.Get(nameof(SolneNia.Resources.Strings.cheatcode_moved_menu)), string.Join(">", menus.Select(x => Localization.Get(x))));
        }

        /// <summary>
        /// Registered by plain string, so none of these codes gets a deprecation message.
        /// </summary>
        private static void RegisterOldBatchFixCodes() {
            Register<BatchFixPackageCommand<UpdatePosePacksBatchFix>>("posepacks.update");
            Register<BatchFixPackageCommand<FixDishwasherSlotsBatchFix>>("dishwashersforall");
            Register<BatchFixPackageCommand<DisallowForRandomBatchFix>>("disallowforrandom");
            Register<BatchFixPackageCommand<ShowerNudeCheatCode>>("showernude");
            Register<BatchFixPackageCommand<RestoreHumanityCheatCode>>("restorehumanity");
            Register<BatchFixPackageCommand<NoDefaultForBodyTypeCheatCode>>("disallowfordefault");
            // Both spellings get their own instance of the same command type.
            Register<BatchFixPackageCommand<NoCCForAliensBatchFix>>("disallowforalien", "disallowforaliens");
            Register<BatchFixPackageCommand<FixIslandLivingBathtubs>>("mermaidtubs");
            Register<BatchFixPackageCommand<RenumberChairs64BitMarch2021PatchBug>>("chairfix.instances.undo");
            Register<BatchFixPackageCommand<FixChairsMarch2021SaveGame>>("chairfix.savegames.update");
            Register<BatchFixPackageCommand<UpdateHouseholdTemplatesForBusinessesAndHobbies>>("hht.ep18");
        }

        public static bool LeaveConsoleOpen { get; set; }
        
        /// <summary>
        /// Recomputed by reflection on every enumeration and yields one pair per attribute, so a
        /// class with two attributes, such as Slot195, appears twice. It reads attributes, not the
        /// registered handler table.
        /// </summary>
        public static IEnumerable<(StudioCheatCodeAttribute code, Type type)> Codes {
            get { 
                return typeof(StudioCheatCodes).Assembly.GetTypes().Where(t => typeof(StudioPackageCommand).IsAssignableFrom(t))
                    .SelectMany(t => t.GetCustomAttributes(typeof(StudioCheatCodeAttribute), false).OfType<StudioCheatCodeAttribute>(),
                        (t, code) => (code, t));
            }
        }

        /// <summary>
        /// Deprecated codes get a message function that is built lazily when the code is used;
        /// every code, deprecated or not, is then passed on to the string overload to get a
        /// handler.
        /// </summary>
        public static void Register(Type t, params StudioCheatCodeAttribute[] codes) {
            foreach (var code in codes.Where(x => x.Deprecated)) {
                DeprecatedCodeHandlers[code.Code] = () => CheatCodeToMenu(code.MenuDeprecatedMessage);
            }
            Register(t, codes.Select(x => x.Code).ToArray());
        }
        
        public static void Register<T>(params StudioCheatCodeAttribute[] codes) where T : StudioPackageCommand, new() {
            Register(typeof(T), codes);
        }
        
        public static void Register<T>(params string[] codes) where T : StudioPackageCommand, new() {
            Register(typeof(T), codes);
        }

        /// <summary>
        /// Creates a fresh instance for each code, so aliases never share instance state;
        /// Activator.CreateInstance throws if the type has no public parameterless constructor.
        /// </summary>
        public static void Register(Type t, params string[] codes) {
            foreach (var code in codes) {
                var b = (StudioPackageCommand) Activator.CreateInstance(t);
                CodeHandlers[code] = b;
            }
        }

        /// <summary>
        /// Drops null or empty entries, then lowercases and trims the rest; the first token is the
        /// code and the remainder are arguments. For example {" RigSync ", "x"} gives code
        /// "rigsync" and args {"x"}. Lookups are exact after this step, so a code registered with
        /// uppercase letters can never be matched.
        /// </summary>
        public static void Process(StudioDocumentModel model, params string[] codes) {
            if (codes == null) return;
            if (codes.Length < 1) return;
            codes = codes.Where(x => !String.IsNullOrEmpty(x)).Select(x => x.ToLower().Trim()).ToArray();
            if (codes.Length < 1) return;
            var code = codes[0];
            // The deprecation alert does not stop execution; the command below still runs.
            if (DeprecatedCodeHandlers.TryGetValue(code, out var deprecateHandler)) {
                AppModel.Instance.HomeWindow.Alert(deprecateHandler.Invoke(), popupType: PopupType.Alert_DeprecatedCheatCode);
            }
            if (CodeHandlers.ContainsKey(code)) {
                CodeHandlers[code].Run(model, codes.Skip(1).ToArray());
            }
            else {
                // An unknown code only shows an error alert and runs nothing.
                AppModel.Instance.HomeWindow.Alert(SolneNia.Resources.Strings.cheat_codes_error_cheat_code_not_found);
            }
        }

        /// <summary>
        /// Sorting on the Deprecated flag puts false before true, so current codes come first, each
        /// group alphabetical. Every entry ends with "\n" and is joined with a newline, which
        /// leaves a blank line between entries.
        /// </summary>
        public static void List(StudioDocumentModel model) {
            var codes = Codes
                .Where(x => !x.code.Obsolete)
                .OrderBy(x => x.code.Deprecated)
                .ThenBy(x => x.code.Code)
                .Select(x => $"{x.code}\n");
            AppModel.Instance.HomeWindow.ShowInfo(string.Join(Environment.NewLine, codes), Localization.Get("menu_cheat_codes"));
        }
    }

    /// <summary>
    /// AllowMultiple lets one command class answer to several codes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class StudioCheatCodeAttribute : Attribute {
        public StudioCheatCodeAttribute(string code) {
            Code = code;
        }

        public string Code { get; set; }
        public string Description { get; set; }
        public bool Obsolete { get; set; }
        public CheatCodeFlags Flags { get; set; }
        public string[] MenuDeprecatedMessage { get; set; }
        /// <summary>
        /// True only when the menu path array is non-null and has at least one element.
        /// </summary>
        public bool Deprecated => MenuDeprecatedMessage?.Any() == true;

        /// <summary>
        /// The description and the deprecation note are appended only when Description is not
        /// blank, giving "code:\ndescription (DEPRECATED: Use menu option A&gt;B instead)";
        /// otherwise just the code is returned.
        /// </summary>
        public override string ToString() {
            string x = Code;
            if (!String.IsNullOrWhiteSpace(Description)) {
                x += ":\n" + Description;
                if (Deprecated) {
                    x += " (DEPRECATED: Use menu option " 
                       + string.Join(">", MenuDeprecatedMessage.Select(y => Localization.Get(y))) 
                       + " instead)";
                }
            }
            return x;
        }
    }

    public abstract class StudioPackageCommand {
        public abstract void Run(StudioDocumentModel d, params string[] args);

        public AppModel App { get { return AppModel.Instance; } }
    }

    [StudioCheatCode("rigsync", Flags = CheatCodeFlags.Package | CheatCodeFlags.Objects, Description = "Syncs changes made in the rig resource to the slot resource. The Rig/Slot editor does this automatically after each change now.", MenuDeprecatedMessage = new string[] { "Studio", "editor_rig_slots" })]
    public class RigSyncPackageCommand : StudioPackageCommand {
        public override void Run(StudioDocumentModel d, params string[] args) {
            // Does nothing, not even an alert, unless the document's view model is an
            // ObjectCustomContentViewModel; otherwise it calls RigSync(true) on every rig before
            // reporting done.
            if (d?.StudioViewModel is ObjectCustomContentViewModel rig) {
                foreach (var r in rig.Rigs) {
                    r.RigSync(true);
                }
                d.Window.Alert(SolneNia.Resources.Strings.generic_done);
            }
        }
    }

    [StudioCheatCode("headfixer", Flags = CheatCodeFlags.Package | CheatCodeFlags.CAS, Description = "Attempts to reconstruct data lost from editing the Sim head mesh. Only try this if you are making a head replacement.", MenuDeprecatedMessage = new string[] { "Studio", "editor_mesh_header" })]
    public class RestoreSimHeadMeshDataCommand : StudioPackageCommand {
        public override void Run(StudioDocumentModel d, params string[] args) {
            // Acts only when the view model is a CASStandalone, handing its part resource, the
            // global files and the package source to CASHeadFixer.FixHead.
            if (d?.StudioViewModel is CASStandalone cas) {
                CASHeadFixer.FixHead(cas.PartResource, d.App.GlobalFiles, d.PackageSource, true, true, true);
            }
        }
    }
    

    [StudioCheatCode("list.sounds", Flags = CheatCodeFlags.List, Description = "Generates a list of all sound effects in the game.", MenuDeprecatedMessage = new string[] { "menu_tools_generate_list", "menu_tools_generate_list_sounds" })]
    public class SoundList : StudioPackageCommand {
        public override void Run(StudioDocumentModel d, params string[] args) {
            // Entries are sorted by name; each one is looked up in the global files by audio
            // configuration type, group 0 and its instance.
            var found = AudioConfigurationCache.Instance.Get().OrderBy(x => x.name);
            var fp = AppModel.Instance.GlobalFiles;
            var sb = new StringBuilder();
            foreach (var x in found) {
                var h = fp.Find(AudioConfigurationResource.Type, 0, x.instance) as FiletableResourceProvider.FiletableResourceHandle;
                // The "as" cast yields null for any other handle type or a failed lookup, and the
                // source column is then left empty.
                var s = h is FiletableResourceProvider.FiletableResourceHandle ? h.Source : "";
                // The instance is printed as 16 uppercase hex digits.
                sb.AppendLine($"{x.instance:X16}\t {x}\t\t{s}");
            }
            App.HomeWindow.ShowInfo(sb.ToString(), Localization.Get("SoundListWindow_Title"));
        }
    }

    public class RestoreTuningCommentsCommand : StudioPackageCommand {
        /// <summary>
        /// Declared async void, so Process gets control back at the first await while the
        /// documenting continues inside the loading callback.
        /// </summary>
        public override async void Run(StudioDocumentModel d, params string[] args) {
            var wh = d?.Warehouse;
            TuningEditor.Models.TuningEditorData.TuningReferenceRepository.Init();
            var doc = new TuningDocumenter(AppModel.Instance.Settings.TuningPreferences);
            // The current package is added even without a warehouse, but documenting only happens
            // when a warehouse exists.
            if (d?.Package is not null) {
                doc.AddPackage(d.Package);
            }
            if (wh is not null) {
                await d.Window.BeginLoading("Documenting tuning resources...", () => {
                // Only XML resources whose parsed data is a TuningResourceBase are passed to the
                // documenter.
                var available = wh.Resources.Where(x => x.IsXml).Select(x => x.Data).Where(x => x is TuningResourceBase)
                    .Cast<TuningResourceBase>().ToArray();
                doc.DocumentInstanceNode(available);
                // The done alert is posted through the window's BeginInvoke instead of being shown
                // directly inside the loading callback.
                d.Window.BeginInvoke(() => {
                    d.Window.Alert(SolneNia.Resources.Strings.generic_done);
                });
                });
            }
        }
    }

    public class StitchCASGeometry : StudioPackageCommand {
        public override void Run(StudioDocumentModel d, params string[] args) {
            // Returns without a package; otherwise every geometry resource in the package source
            // is read as a GeometryResource and stitched.
            if (d?.Package == null) return;
            var geom = d.PackageSource.FindAllByType(GeometryResource.Type).Select(x => x.Data<GeometryResource>());
            foreach (var gResource in geom) {
                gResource.Stitch();
            }
        }
    }

    /// <summary>
    /// Two attributes register two codes for the same class, and both carry the same replacement
    /// menu path.
    /// </summary>
    [StudioCheatCode("slot180", Description = "Finds packages with more slots than the game supports (180)", MenuDeprecatedMessage = new string[] { "menu_content_management", "menu_troubleshooting", "menu_tools_cc_misc_find_slot_unsupported" })]
    [StudioCheatCode("slot195", Description = "Finds packages with more slots than the game supports (180). At the time the max seemed to be 195, but EA confirmed it is actually 180.", MenuDeprecatedMessage = new string[] { "menu_content_management", "menu_troubleshooting", "menu_tools_cc_misc_find_slot_unsupported" })]
    public class Slot195 : StudioPackageCommand {
        public override void Run(StudioDocumentModel d, params string[] args) {
            var p = FilePickerOptions.Folder();
            // Path.Combine with a single argument returns it unchanged.
            p.DefaultFilepath = Path.Combine(AppModel.Instance.Settings.SimsDocumentsPath);
            p.Caption = "Select a folder";
            var folder = AppModel.Instance.HomeWindow.GetFolderPath(p);
            // A cancelled folder picker ends the command silently.
            if (folder.Result == false) return;
            var sb = new StringBuilder();

            // Searches subfolders recursively; the display name is the full path with the chosen
            // folder prefix removed by Replace.
            foreach (var f in Directory.EnumerateFiles(folder.FolderPath, "*.package", SearchOption.AllDirectories)) {
                var shortName = f.Replace(folder.FolderPath, "");
                try {
                    var p1 = new DBPFPackage(f);
                    // A merged package is checked one sub-package at a time through its manifest,
                    // each labeled with the outer file name plus the sub-package name.
                    if (p1.IsMerged) {
                        foreach (var subpackage in p1.Manifest.EnumeratePackages()) {
                            var pp1 = new DBPFPackageSubset(p1, subpackage);
                            CheckPackage(sb, $"[MERGED PACKAGE] {shortName}{Path.DirectorySeparatorChar}{subpackage.Name}", pp1);
                        }
                    }
                    else {
                        CheckPackage(sb, shortName, p1);
                    }
                }
                catch (Exception x) {
                    BRADATOLog.Instance.Log(x);
                    sb.AppendLine($"Unable to read package: {shortName}\n");
                }
            }
            
            AppModel.Instance.HomeWindow.ShowInfo(sb.ToString(),$"Packages with more than {RigResource.MAX_BONES} bones");
        }

        // Adds one line for every rig resource whose bone count exceeds RigResource.MAX_BONES; a
        // rig with exactly MAX_BONES bones is not reported, while one with a single bone more is.
        private static void CheckPackage(StringBuilder sb, String shortName, IDBPFPackage p) {
            var g = p.FindAllByType(RigResource.Type).Select(x => p.FetchResource<RigResource>(x));
            foreach (var B in g) {
                if (B.Bones.Count > RigResource.MAX_BONES) {
                    sb.AppendLine($"Package: {shortName} has {B.Bones.Count} bones.\n");
                }
            }
        }
    }
}
