/*
 * Looks up a resource instance id across the installed game packages and the packs folder beside
 * them, listing each package that holds it along with the matching entries. Run parses the id,
 * then calls Search once per root folder, and both calls append to one StringBuilder that is shown
 * at the end.
 */
using SolneNia.Data.IO.Package;
using System.Globalization;
using System.IO;
using System.Text;

namespace SolneNia.Shared.Common
{
    [StudioCheatCode("gamefiles.find",
        Flags = CheatCodeFlags.Package | CheatCodeFlags.CAS,
        Description = "Lists the game packages, base game and packs, that contain a particular instance id. ex. \"gamefiles.find 0x123456789\".")]
    public class GameFileResourceSearchCommand : StudioPackageCommand
    {
        public override async void Run(StudioDocumentModel d, params string[] args)
        {
            var sb = new StringBuilder();

            var id = args.Length > 0 ? args[0] : await App.HomeWindow.Prompt("Enter the id of the resource you are looking for.");
            // A blank or null id ends the command without any message.
            if (string.IsNullOrWhiteSpace(id))
                return;
            // A "0x" prefix in either case selects hex; "0x00FF" gives 255. Invalid input is reported.
            ulong instance;
            var parsed = id.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                ? ulong.TryParse(id.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out instance)
                : ulong.TryParse(id, out instance);
            if (!parsed)
            {
                App.HomeWindow.Alert("Please enter a valid decimal or hexadecimal number.");
                return;
            }

            var gp = AppModel.Instance.Settings.GamePath;
            Search(sb, instance, gp);

            // The packs folder is taken as a sibling of the game folder: the parent of GamePath
            // joined with "The Sims 4 Packs".
            var epPath = Path.Combine(Path.GetDirectoryName(gp), "The Sims 4 Packs");
            Search(sb, instance, epPath);

            App.HomeWindow.ShowInfo(sb.ToString(), "Results");
        }

        /// <summary>
        /// Opens each package file under gp, recursively, and adds a section only when it has a
        /// match: the file name in brackets, one line per match, then a blank line; with no matches
        /// anywhere the report is empty.
        /// </summary>
        private static void Search(StringBuilder sb, ulong i, string gp)
        {
            var files = Directory.EnumerateFiles(gp, "*.package", SearchOption.AllDirectories);
            foreach (var file in files)
            {
                var package = new DBPFPackage(file);
                var pointers = package.FindAllByInstance(i);
                if (pointers.Any())
                {
                    sb.AppendLine($"[{package.Filename}]");
                    foreach (var p in pointers)
                        sb.AppendLine($"{p}");
                    sb.AppendLine();
                }
            }
        }
    }
}
