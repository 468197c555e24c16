/*
 * Lists resources that appear in more than one game package, where at least one copy is a deletion
 * record and the copies span two or more non-base folders. Search walks every .package file under
 * the game path and the sibling "The Sims 4 Packs" folder. For each entry it records a normalized
 * path, the action and the size under the entry's key in one shared dictionary. Run then filters
 * that dictionary, groups hits by instance, and shows the text report in an info window.
 */
using System.Text;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.Shared.Common
{
    [StudioCheatCode("loadorder.map", Flags = CheatCodeFlags.Package | CheatCodeFlags.CAS, Description = "Displays resources with duplicate entries and which folders they're in.")]
    public class LoadOrderSearchCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            // search instances that have multiple entries which can conflict.
            var sb = new StringBuilder();

            // Maps each resource key to one line per occurrence, filled by both Search calls so
            // that hits from both folder trees are merged under the same key.
            var dic = new Dictionary<IResourceKey, List<string>>();
            var gp = AppModel.Instance.Settings.GamePath;
            Search(gp, dic);
            Search(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(gp)!, "The Sims 4 Packs"), dic);

            // Only keys seen more than once with at least one "Deleted" line get here; grouping by
            // instance prints all types sharing an instance under one header.
            foreach (var g in dic.Where(x => x.Value.Count > 1 && x.Value.Any(y => y.Contains("Delete"))).GroupBy(x => x.Key.Instance))
            {
                var hasInstance = false;

                foreach (var item in g.OrderBy(x => x.Key.Type))
                {
                    // specifically mods
                    var all = item.Value.GroupBy(x => x.Split('/')[0]).ToArray();
                    // Base-game paths were rewritten to start with "_", so that folder is left out
                    // of the count; for example "_/a", "EP01/b" and "EP02/c" give two folders and
                    // pass.
                    if (all.Count(x => x.Key != "_") >= 2)
                    {
                        // Drops the key when every folder group holds a deletion line, since then
                        // no folder still adds the resource.
                        if (!all.All(x => x.Any(y => y.Contains("Delete"))))
                        {
                            if (!hasInstance)
                            {
                                // The instance header is written once, before the first type that
                                // passes both checks.
                                sb.AppendLine($"[{g.Key:X16}]");
                                hasInstance = true;
                            }
                            var type = WarehouseResourceClassMap.Instance.GetResourceType(item.Key.Type);
                            sb.AppendLine($"[{item.Key}] ({type.Name.Replace("Resource", "")})");

                            // Sorting changes the stored list in place, so lines come out in path
                            // order.
                            item.Value.Sort();
                            foreach (var x in item.Value)
                            {
                                sb.AppendLine(x);
                            }
                            sb.AppendLine();
                        }
                    }
                }

                if (hasInstance)
                {
                    sb.AppendLine();
                }
                
            }

            App.HomeWindow.ShowInfo(sb.ToString(), "Results");
        }

        private static void Search(string gp, Dictionary<IResourceKey, List<string>> q)
        {
            foreach (string pth in System.IO.Directory.EnumerateFiles(gp, "*.package", System.IO.SearchOption.AllDirectories))
            {
                var pkg = new DBPFPackage(pth);

                // Strips the folder prefixes and maps "Client/" and "Simulation/" to "_/", so the
                // first path segment names the pack, with "_" for the base game.
                var fn = pkg.Filename.Replace("/The Sims 4 Packs/", "")
                        .Replace("/The Sims 4.app/Contents/Delta/", "")
                        .Replace("/The Sims 4.app/Contents/Data/", "")
                        .Replace(System.IO.Path.GetDirectoryName(AppModel.Instance.Settings.GamePath)!, "")
                        .Replace("Client/", "_/")
                        .Replace("Simulation/", "_/");

                foreach (var res in pkg.Entries)
                {
                    // CutoutInfoTable entries are never recorded, so they cannot show up in the
                    // report.
                    if (res.Type == Data.IO.Core.Geometry.CutoutInfoTableResource.Type)
                    {
                        continue;
                    }

                    var key = new ResourceKey(res);

                    if (!q.TryGetValue(key, out var v))
                    {
                        v = new List<string>();
                        q[key] = v;
                    }

                    // Each occurrence adds a separate line, so a key repeated in one package is
                    // listed once per entry.
                    v.Add($"{fn} {(res.CompressionType == DBPFCompressionType.DeletedRecord ? "Deleted" : "Added")} [{res.SizeDecompressed} bytes]");
                }
            }
        }
    }
}
