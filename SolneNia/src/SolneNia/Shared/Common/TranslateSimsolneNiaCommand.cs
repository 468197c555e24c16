/*
 * Builds a translation CSV with one row per non-blank en-US string resource, then saves it where
 * the user picks. Each row holds the target culture, the key, the English text in the Comment
 * column, the current translation in OldText and an empty NewText.
 */
using SolneNia.Resources;
using System.Collections;
using System.Globalization;
using System.Resources;
using System.Text;

namespace SolneNia.Shared.Common;

[StudioCheatCode("bradato.translate", MenuDeprecatedMessage = new string[] { nameof(SolneNia.Resources.Strings.menu_help), nameof(SolneNia.Resources.Strings.tools_export_bradato_translation_csv) })]
internal class TranslateSimsolneNiaCommand : StudioPackageCommand
{
    public override void Run(StudioDocumentModel d, params string[] args)
    {
        ResourceManager mgr = SolneNia.Resources.Strings.ResourceManager;
        CultureInfo enUS = new CultureInfo("en-US");
        // The target culture comes from the saved culture setting, falling back to the current
        // culture's name.
        CultureInfo cur = new CultureInfo(Settings.Default.Culture ?? CultureInfo.CurrentCulture.Name);

        DictionaryEntry[] original = mgr.GetResourceSet(enUS, false, true)
                                        .OfType<DictionaryEntry>()
                                        .Where(s => !string.IsNullOrWhiteSpace(s.Value?.ToString()))
                                        .ToArray();


        // Doubles every quote so a value can sit inside a quoted CSV field, e.g. say "hi" becomes
        // say ""hi"".
        static string qq(string s)
        {
            return s.Replace("\"", "\"\"");
        }

        StringBuilder sb = new StringBuilder();

        sb.AppendLine("\"Language\",\"Key\",\"Comment\",\"OldText\",\"NewText\"");

        foreach (DictionaryEntry item in original)
        {
            string currentText = mgr.GetString((string)item.Key, cur);

            sb.AppendLine($"\"{cur}\",\"{item.Key}\",\"{qq(item.Value.ToString())}\",\"{qq(currentText)}\",\"\"");
        }

        var options = FilePickerOptions.CSV();
        // The default file name embeds the culture name, e.g. BRADATO_fr-FR.csv.
        options.DefaultFilepath = $"BRADATO_{cur}.csv";
        var result = App.HomeWindow.GetSaveFilepath(options);

        if (result.Result)
        {
            using var s = System.IO.File.CreateText(result.FileName);
            s.Write(sb);
        }
    }
}
