/*
 * Writes the architecture records of world lots, save-game zones and blueprints to a folder chosen
 * by the user. Each record is saved as a raw .binary file, with a .json file for records that
 * parse to a PackedResource and a .png of the related blueprint image for blueprint records.
 * Records are sorted into folders by their type name and version, with "Maps" and "Unreadable"
 * subfolders for byte-map records and unparsed ones. One ArchitectureResourceFactory is created
 * per run and passed to every Dump call to resolve record types.
 */
using System.IO;
using SolneNia;
using SolneNia.Data.IO;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.World.Architecture;
using SolneNia.Util;

namespace SolneNia.Shared.Common
{
    /// <summary>
    /// <para>Extracts lot architecture internals for research purposes.</para>
    /// </summary>
    [StudioCheatCode("lotarch.export", Flags = CheatCodeFlags.Developer, Description = "Exports lot architecture internals from blueprints, world lot architecture, and save game zone data for research purposes.")]
    internal class LotArchCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            // for exporting various lot architecture internals.
            var options = FilePickerOptions.Folder();
            var result = App.HomeWindow.GetFolderPath(options);

            var ar = new ArchitectureResourceFactory();

            // If the folder picker is cancelled, nothing is exported.
            if (result.Result)
            {
                var root = result.FolderPath!;

                foreach (var entry in BRADATO.WorldQuery.All<WorldLotArchitectureResource>())
                {
                    // The prefix joins the source file name without its extension and the resource
                    // instance in hex, so records taken from different lots do not overwrite each
                    // other.
                    var name_prefix = Path.GetFileNameWithoutExtension(entry.Item2) + $"_{entry.Item1.Key.Instance:X16}";
                    var res = entry.Item1;
                    foreach (var bin_item in res.RecordBundle.Records)
                    {
                        Dump(ar, root, name_prefix, bin_item, res);
                    }
                }

                foreach (var entry in BRADATO.SaveQuery.All<ZoneObjectDataResource>())
                {
                    var name_prefix = Path.GetFileNameWithoutExtension(entry.Item2) + $"_{entry.Item1.Key.Instance:X16}";
                    var res = entry.Item1;
                    foreach (var bin_item in res.ZoneObjectData.architecture_bundle.Records)
                    {
                        Dump(ar, root, name_prefix, bin_item, res);
                    }
                }

                foreach (var blueprint in BRADATO.Query.All<BlueprintResource>())
                {
                    // try finding name
                    var name_prefix = $"BP_{blueprint.Key.Instance:X16}";
                    // When a related tray item has a display name, that name is cleaned by
                    // FileUtil.MakeValid and placed in front of the BP_ prefix.
                    var tray = BRADATO.Query.FindRelated<TrayItemResource>(blueprint);
                    if (tray is not null)
                    {
                        var dn = tray.DisplayName;

                        if (!string.IsNullOrWhiteSpace(dn))
                        {
                            FileUtil.MakeValid(ref dn);
                            name_prefix = dn + "_" + name_prefix;
                        }
                    }

                    // The ".blueprint" suffix ends up inside the file name, for example
                    // "…!Name_BP_….blueprint.TypeName.binary".
                    name_prefix += ".blueprint";
                    foreach (var bin_item in blueprint.BluePrintData.ArchitectureBundle.Records)
                    {
                        Dump(ar, root, name_prefix, bin_item, blueprint);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the path root[/Maps|/Unreadable]/name[/version] and writes the files for one
        /// record; fn is the source prefix built by Run.
        /// </summary>
        private static void Dump(ArchitectureResourceFactory repo, string pth, string fn, RecordBundle.Record rc, IPackedResource parent)
        {
            var type = repo.GetResourceType(rc.Key.Type);
            var nam = rc.Key.Type.ToString("X8");

            // Unknown types, and types whose names start with 'X', keep only the hex type id as
            // the folder name.
            if (type != typeof(UnknownResource) && !type.Name.StartsWith('X'))
            {
                nam = type.Name + "_" + nam;
            }

            var bytes = rc.GetData();
            uint version_id = 0;

            if (rc.Data is IVersionResource ver)
            {
                version_id = ver.Version;
            }

            var d = new List<string> { pth };
            if (rc.Data is ArchitectureResourceFactory.ArchitectureByteDataResource)
            {
                d.Add("Maps");
            }
            else if (rc.Data is UnknownResource ur)
            {
                d.Add("Unreadable");

                // For unparsed records whose mapped type carries a version, the version is read
                // from the first four bytes of the raw data.
                if (typeof(IVersionResource).IsAssignableFrom(type))
                {
                    version_id = BitConverter.ToUInt32(ur.Data, 0);
                }
            }

            d.Add(nam);
            // A version of 0 adds no version subfolder, so those records sit directly under the
            // type folder.
            if (version_id > 0)
            {
                d.Add(version_id.ToString());
            }

            var dir = new DirectoryInfo(Path.Combine(d.ToArray()));

            if (!dir.Exists)
            {
                dir.Create();
            }

            // Argument 4 (the source prefix) comes before argument 3 (the type name without
            // spaces), giving type!group!instance!prefix.TypeName.
            var filename = string.Format("{0:X8}!{1:X8}!{2:X16}!{4}.{3}",
                rc.Key.Type, rc.Key.Group, rc.Key.Instance, type.Name.Replace(" ", ""), fn);

            using (var fs = File.Create(Path.Combine(dir.FullName, filename + ".binary")))
            {
                fs.Write(bytes, 0, bytes.Length);
            }

            if (rc.Data is PackedResource r)
            {
                using var bm = File.CreateText(Path.Combine(dir.FullName, filename + ".json"));
                bm.Write(BRADATOJson.SerializeObject(r));
            }

            if (parent is BlueprintResource)
            {
                var dest = Path.Combine(dir.FullName, filename + ".png");
                // The image is looked up once per record file name and skipped if that .png
                // already exists.
                if (!File.Exists(dest))
                {
                    var av = BRADATO.Query.FindRelated<BlueprintImageResource>(parent);
                    if (av is not null)
                    {
                        av.Bitmap.SaveFile(dest);
                    }
                }
            }
        }
    }
}
