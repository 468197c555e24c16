/*
 * Collects the string tables of many packages into one new package. The user picks a source
 * folder, then a destination package, then whether to strip string tables from the sources. Each
 * .package file under the folder and all its subfolders is opened, and every language's entries
 * are copied through one StringTableManager into the destination. The destination is saved and
 * shown only if at least one entry was gathered. Otherwise a no-tables alert is shown.
 */
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Package;
using SolneNia.Resources;
using SolneNia.Util;
using System.IO;
using System.Linq;

namespace SolneNia.Shared.Common
{
    [StudioCheatCode("strings.merge", Flags = CheatCodeFlags.List,
    Description = "Extracts all string tables from a package and merges them into a new package.")]
    public class MergeStringTablesPackageCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            FilePickerOptions options = FilePickerOptions.Folder();
            options.Caption = Strings.string_table_merge_select_folder;
            App.HomeWindow.Alert(options.Caption, null, null);
            IFilePickerResult result_folder = App.HomeWindow.GetFolderPath(options);
            if (!result_folder.Result)
            {
                return;
            }

            options = FilePickerOptions.Package();
            options.Caption = Strings.string_table_merge_select_package;
            App.HomeWindow.Alert(options.Caption, null, null);
            IFilePickerResult result_save = App.HomeWindow.GetSaveFilepath(options);
            if (!result_save.Result)
            {
                return;
            }

            // The answer is read once, before the loop, and applies to every source package.
            bool clear_all = App.HomeWindow.Confirm(Strings.string_table_merge_ask_delete_originals, null, null);
            using (DBPFPackage final_package = new(result_save.FileName))
            {
                StringTableManager manager_w = new(final_package);
                manager_w.Init();
                foreach (string filepath in Directory.EnumerateFiles(result_folder.FileName, "*.package", SearchOption.AllDirectories))
                {
                    // Skips the destination itself when it lies inside the chosen folder, so it is
                    // never read back as a source or stripped.
                    if (filepath == result_save.FileName)
                    {
                        continue;
                    }
                    using (DBPFPackage package = new(filepath))
                    {
                        StringTableManager manager = new(package);
                        // Packages with no languages are skipped entirely, so they are also never
                        // stripped or saved even when clear_all is set.
                        if (!manager.Languages.Any())
                        {
                            continue;
                        }
                        foreach (var language in manager.Languages)
                        {
                            foreach (var entry in language.StringTable.Entries)
                            {
                                // Entries keep their original key and language code, so the merged
                                // tables stay indexed the same way as in the sources.
                                manager_w.SetString(entry.Key, entry.Value, language.LanguageCode);
                            }
                        }
                        if (clear_all)
                        {
                            // The matches are copied to an array first, so removing entries does
                            // not change the sequence being walked.
                            foreach (var pointer in package.FindAllByType(StringTable.Type).ToArray())
                            {
                                package.RemoveEntry(pointer);
                            }
                            package.Save();
                        }
                    }
                }

                // The check is on entries rather than languages, so languages that exist but hold
                // no strings do not count as a result.
                if (manager_w.Languages.Any(x => x.StringTable.Entries.Any()))
                {
                    final_package.Save();
                    App.HomeWindow.Alert(string.Format(Strings.string_table_merge_complete, Path.GetFileName(final_package.Filename)), null, null);
                    FileUtil.ShowFile(final_package.Filename, true);
                }
                else
                {
                    App.HomeWindow.Alert(Strings.string_table_merge_no_string_tables_found, null, null);
                }
            }
        }
    }
}
