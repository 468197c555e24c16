/*
 * Exports warehouse resources to disk. ExportResources builds save-dialog options from the
 * selection, asks the window for a path, and then writes one of three things: a single resource,
 * one package holding every selected resource, or a folder of loose files. DefaultFileName builds
 * names in the hex "type!group!instance" form that ResourceKeyFilenameParser reads back.
 */
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Package;
using SolneNia.Resources;
using SolneNia.Shared.IO.Package.Batch;
using SolneNia.Util;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace SolneNia.ViewModels.Warehouse
{
    public class ResourcePorter : IResourcePorter
    {
        /// <summary>
        /// Asks for a save path, then exports. In batch mode with more than one resource selected it writes
        /// either a .package or loose files. Otherwise only selected_resource is exported, so it
        /// must be non-null.
        /// </summary>
        public async Task ExportResources(IWindow window, bool show_explorer, bool batch, WarehouseResourceViewModelBase selected_resource, System.Collections.Generic.IEnumerable<WarehouseResourceViewModelBase> selected_resources)
        {
            System.Collections.Generic.List<FilePickerOptions.Ext> exts = new System.Collections.Generic.List<FilePickerOptions.Ext>();

            string default_fn = string.Empty;

            FilePickerOptions opt = FilePickerOptions.BatchExport();
            // In batch mode the default name built below already carries its own extension, so the
            // picker is told not to add one.
            if (batch)
                opt.AddExtension = false;

            // With a single selected resource, the else branch runs and exports selected_resource
            // instead.
            bool multi = selected_resources != null && selected_resources.Count() > 1;
            if (batch & multi)
            {
                exts.Add(FilePickerOptions.Ext.BatchExport);
                exts.Add(FilePickerOptions.Ext.Package);
                default_fn = "Export";
            }
            else
            {
                if (batch)
                {
                    default_fn = selected_resource.DefaultFileName;
                }

                var data = selected_resource.Data;

                if (selected_resource.IsImage)
                {
                    exts.Add(FilePickerOptions.Ext.PNG);
                    exts.Add(FilePickerOptions.Ext.DDS);
                    // Image names lose their extension so that the PNG or DDS choice made in the
                    // picker supplies it.
                    if (batch)
                        default_fn = Path.GetFileNameWithoutExtension(default_fn);
                }
                else if (selected_resource.IsXml)
                {
                    if (batch)
                        default_fn += ".xml";

                    exts.Add(FilePickerOptions.Ext.XML);
                }
                else
                {
                    if (batch) // no correct file extension for objects
                        default_fn += ".binary";

                    exts.Add(FilePickerOptions.Ext.All);
                    exts.Add(FilePickerOptions.Ext.Binary);
                }

            }
            opt.DefaultFilepath = default_fn;
            opt.Extensions = exts.ToList();

            // show begins as the default path and is replaced by the real output path once writing
            // succeeds. The file explorer opens this path.
            string show = opt.DefaultFilepath;

            var result = window.GetSaveFilepath(opt);
            if (result.Result)
            {
                if (batch & multi)
                {
                    if (Path.GetExtension(result.FileName).ToLower().Trim() == ".package")
                    {
                        // The path is passed only when the file already exists, and null
                        // otherwise. Every selected resource is then added with Zlib compression,
                        // and the package is saved to the chosen path.
                        DBPFPackage pkg = new DBPFPackage(File.Exists(result.FileName) ? result.FileName : null, true);

                        foreach (var sr in selected_resources)
                            pkg.Add(BatchImportPackageResource.Create(sr), DBPFCompressionType.Zlib);

                        pkg.Save(result.FileName);
                        show = result.FileName;
                    }
                    else
                    {
                        // For any extension other than .package, only the directory of the picked
                        // file is kept. Each resource is then written there under its own
                        // DefaultFileName.
                        result.FileName = Path.GetDirectoryName(result.FileName);

                        await window.BeginLoading(Strings.editor_export_batch, () =>
                        {
                            foreach (var sr in selected_resources)
                            {
                                string filename = Path.Combine(result.FileName, sr.DefaultFileName);
                                if (batch & multi && sr.IsImage)
                                {
                                    string ext;
                                    // The extension for an image comes from its type through
                                    // ImageExtensionMap, with png used when the type is not in the
                                    // map.
                                    if (!SolneNia.Data.IO.Images.Sims4Image.ImageExtensionMap.TryGetValue(sr.Key.Type, out ext))
                                        ext = "png";

                                    filename += $".{ext}";
                                }

                                if (batch & multi && sr.IsXml)
                                {
                                    // The comparison ignores case, so a name already ending in
                                    // ".XML" is left unchanged.
                                    if (Path.GetExtension(filename)?.ToLower() != ".xml")
                                        filename += ".xml";
                                }

                                // After the loop, show holds the path of the last file exported.
                                // Each resource is released right after it is written.
                                show = sr.Export(filename, true);
                                sr.Release();
                            }
                        });
                    }
                }
                else
                {
                    show = selected_resource.Export(result.FileName, true);
                }

                if (show_explorer)
                    UserFileUtil.ShowFile(show);
            }
        }

        /// <summary>
        /// Example: type 1, group 2, instance 3, type name "Foo Bar" and dname "x" give
        /// "00000001!00000002!0000000000000003.x.FooBar" before FileUtil.MakeValid. Argument {4},
        /// the optional dname, is placed before the type-name suffix.
        /// </summary>
        public static string DefaultFileName(SolneNia.Data.IO.Core.IResourceKey key, Type resourceType, string dname = null)
        {
            string extra = "";
            if (dname != null)
            {
                extra = extra + "." + dname;
            }

            var s = string.Format("{0:X8}!{1:X8}!{2:X16}{4}.{3}", key.Type, key.Group, key.Instance, resourceType.Name.Replace(" ", ""), extra);
            FileUtil.MakeValid(ref s);

            return s;
        }
    }
}
