/*
 * Searches every package under the Mods folder, plus the global game files, for resources with a
 * given instance id and lists where each match lives. The id comes from the first argument or a
 * prompt, in decimal or hex.
 */
using SolneNia.Data;
using SolneNia.Data.FileDb;
using SolneNia.Data.IO.Package;
using System.Text;

namespace SolneNia.Shared.Common
{
    [StudioCheatCode("resource.find",
        Flags = CheatCodeFlags.ModsFolder,
        Description = "Locates the package containing a particular instance id in the Mods folder. ex. \"resource.find 123456789\". Can be useful when a lastException.txt contains a resource instance of a piece of broken content.",
        MenuDeprecatedMessage = new string[] { "menu_content_management", "menu_troubleshooting", "menu_tools_cc_misc_find_resouce" })]
    public class FindResourceInstance : StudioPackageCommand
    {
        public override async void Run(StudioDocumentModel d, params string[] args)
        {
            var composite = new CompositeResourceProvider();
            foreach (var p in Directory.EnumerateFiles(AppGlobals.EAModsFolder, "*.package", SearchOption.AllDirectories))
                composite.Add(new PackageResourceProvider(p));
            // The global files are added so that a match outside the Mods folder also appears,
            // reported by its file table source.
            composite.Add(AppModel.Instance.GlobalFiles);

            var id = args.Length > 0 ? args[0] : await App.HomeWindow.Prompt("Enter the id of the resource you are looking for.");
            ulong instance = 0;
            // Decimal is tried first; only if that fails are leading '0', 'x' and 'X' characters
            // stripped and the rest read as hex, so "0x1F" gives 31 while "100" stays decimal 100.
            if (!ulong.TryParse(id, out instance))
            {
                try
                {
                    instance = Convert.ToUInt64(id.TrimStart('0', 'x', 'X'), 16);
                }
                catch
                {
                    App.HomeWindow.Alert("Please enter a valid decimal or hexadecimal number.");
                    return;
                }
            }

            var sb = new StringBuilder();
            foreach (var file in composite.FindAllByInstance(instance))
            {
                // A package hit prints the package name and a file table hit prints its source;
                // other handle types add nothing.
                if (file is PackageResourceProviderBase.PackageResourceHandle package)
                    sb.AppendLine($"{package.PackageName}");
                else if (file is FiletableResourceProvider.FiletableResourceHandle ft)
                    sb.AppendLine($"{ft.Source}");
            }

            App.HomeWindow.ShowInfo(sb.ToString(), string.Format(Resources.Strings.tools_find_resource_complete, instance));
        }
    }
}
