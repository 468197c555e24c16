using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using SolneNia.Data.IO.Package;
using SolneNia.Logging;
using SolneNia.Shared;
using SolneNia.ViewModels;

namespace SolneNia.UI.Cheats.Batch
{
    /// <summary>
    /// The base of every batch fix: it runs the fix over each package of a mods folder, hands the
    /// package's resources of the fix's types to ProcessResources, and saves a changed package with
    /// the run written into its batch-fix history.
    /// </summary>
    public abstract class BatchResourceEditor : ViewModelBase
    {
        public abstract string TitleText { get; }

        public abstract IEnumerable<uint> ResourceTypes { get; }

        /// <summary>
        /// Packages are processed in the order of their paths when true.
        /// </summary>
        public virtual bool Alphabetical => false;

        /// <summary>
        /// The version written into a package's history when this fix changes it.
        /// </summary>
        public virtual int FixVersion => 1;

        /// <summary>
        /// The name this fix is recorded under in a package's history.
        /// </summary>
        public virtual string FixName => GetType().Name;

        public StringBuilder Log { get; } = new StringBuilder();

        public virtual Task<bool> ConfirmWarnings(IWindow window, string path)
        {
            return Task.FromResult(true);
        }

        public virtual void ProcessResources(BatchFixContext ctx)
        {
            ProcessResources(ctx.ResourceHandles, ctx.Package, out var needs_modification);
            ctx.Modified = needs_modification;
        }

        public virtual void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification)
        {
            needs_modification = false;
        }

        /// <summary>
        /// Runs the fix over every package under the folder; returns the packages it changed.
        /// </summary>
        public virtual async Task<List<string>> Run(IWindow window, string folder)
        {
            var changed = new List<string>();
            if (!await ConfirmWarnings(window, folder))
                return changed;

            IEnumerable<string> files = Directory.EnumerateFiles(folder, "*.package", SearchOption.AllDirectories);
            if (Alphabetical)
                files = files.OrderBy(x => x, StringComparer.OrdinalIgnoreCase);

            foreach (var file in files.ToArray())
            {
                try
                {
                    if (ProcessPackage(window, file))
                        changed.Add(file);
                }
                catch (Exception e)
                {
                    BRADATOLog.Instance.Log(e);
                    Log.AppendLine($"Unable to fix package: {file}");
                }
            }
            return changed;
        }

        /// <summary>
        /// Runs the fix on one package file and saves it when the fix changed it.
        /// </summary>
        public bool ProcessPackage(IWindow window, string file)
        {
            var types = ResourceTypes.ToArray();
            bool modified;
            using (var package = new DBPFPackage(file))
            {
                var handles = package.FindByTypes(types).ToArray();
                if (handles.Length == 0)
                    return false;

                var history = package.FindAllByType(BatchFixHistoryResource.Type)
                    .Select(x => package.FetchResource<BatchFixHistoryResource>(x))
                    .ToArray();
                var ctx = new BatchFixContext
                {
                    ResourceHandles = handles,
                    Package = package,
                    History = history,
                    Window = window,
                    CurrentFixVersion = FixVersion,
                    LastFixVersion = history.Select(x => x.GetLastFixVersion(FixName)).Where(x => x != null).Max(),
                };

                ProcessResources(ctx);
                Log.Append(ctx.Log);
                modified = ctx.Modified;
                if (modified)
                {
                    var record = history.FirstOrDefault();
                    if (record == null)
                    {
                        record = new BatchFixHistoryResource();
                        package.Add(record);
                    }
                    record.LogBatchFix(DateTime.Now, FixName, FixVersion, ctx.Data);
                    package.Save();
                    Log.AppendLine($"Fixed: {file}");
                }
            }
            return modified;
        }
    }

    /// <summary>
    /// The base of the batch fixes written in the older form (handles, package, out
    /// needs_modification).
    /// </summary>
    public abstract class BatchResourceEditorOld : BatchResourceEditor
    {
        public abstract override void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification);
    }
}
