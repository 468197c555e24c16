/*
 * Gathers references to tuning instances from game tuning files listed in the game file table,
 * from packages in the studio mods folder, from other packages beside the current document, and
 * from the current document's own tuning resources. Init fills GameTunings once under a lock. All
 * calls Init and unions the local, mod and game references, and FindAll filters that set by type
 * and by a comma-separated class list, sorted by name. Two Extract overloads turn XML into
 * references: a streaming one for the combined game files and a LINQ one for parsed documents.
 */
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.Shared;
using SolneNia.TuningEditor.Data.Interfaces;
using SolneNia.ViewModels.Warehouse;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace SolneNia.TuningEditor.Data
{
    class TuningReferenceRepository : ITuningReferenceRepository
    {
        public List<TuningReference> GameTunings { get; set; }
        public bool Initialized { get; set; }

        private List<TuningReference> _regionalTunings;

        /// <summary>
        /// Built from Regional on first read and kept afterwards, so later package changes are not
        /// seen until the setter replaces the list.
        /// </summary>
        public List<TuningReference> RegionalTunings
        {
            get
            {
                if (_regionalTunings == null)
                    _regionalTunings = new List<TuningReference>(Regional);
                return _regionalTunings;
            }
            set => _regionalTunings = value;
        }

        public IEnumerable<TuningReference> Regional
        {
            get
            {
                // With no current document the path is null, File.Exists returns false and the
                // result is empty.
                var path = AppModel.Instance.CurrentDocument?.Package.Filename;

                if (!System.IO.File.Exists(path))
                    return Enumerable.Empty<TuningReference>();

                // Every package in the document's folder and its subfolders is scanned, except the
                // document's own package.
                var packages = System.IO.Directory.GetFiles(
                    System.IO.Path.GetDirectoryName(path), 
                    "*.package", System.IO.SearchOption.AllDirectories).
                    Where(p => p != path).ToArray();

                var files = GetTuningReferencesFromFolder(packages);
                return files;
            }
        }

        private List<TuningReference> _studioModsTunings;

        public List<TuningReference> StudioModsTunings
        {
            get {
                if (_studioModsTunings == null)
                    _studioModsTunings = new List<TuningReference>(StudioMods);
                return _studioModsTunings;
            }
            set => _studioModsTunings = value;
        }

        /// <summary>
        /// Rescans the mods folder on each read; StudioModsTunings is the cached copy.
        /// </summary>
        public IEnumerable<TuningReference> StudioMods
        {
            get
            {
                var packages = System.IO.Directory.GetFiles(
                    AppGlobals.StudioModsFolder,
                    "*.package", System.IO.SearchOption.AllDirectories).ToArray();

                var files = GetTuningReferencesFromFolder(packages);
                return files;
            }
        }

        /// <summary>
        /// Parsed again from the current document's resources on every read, so it is never cached.
        /// </summary>
        public IEnumerable<TuningReference> Local
        {
            get
            {
                var documents = SolneNia.Shared.AppModel.Instance.CurrentDocument?.Warehouse?.Resources?.Where(x => x.IsTuning).Select(x => x.XmlData).Where(x=>x != null).Select(x => XDocument.Parse(x.XmlText));

                if (documents == null)
                    return Enumerable.Empty<TuningReference>();

                return Extract(documents);
            }
        }

        public IEnumerable<TuningReference> All
        {
            get
            {
                Init();
                // Union relies on TuningReference equality (Instance, runtime type, Class and
                // Metadata). Local and mod references both carry null Metadata, so a mod reference
                // with the same instance and class as a local one is dropped and the local one is
                // kept.
                return Local.Union(StudioModsTunings).Union(GameTunings);
            }
        }

        private static readonly object initLock = new object();

        /// <summary>
        /// Initialized is set only after every game file has been parsed, so an exception while
        /// opening or reading a file leaves it false and the next call starts over.
        /// </summary>
        public void Init()
        {
            if (Initialized)
                return;

            lock (initLock)
            {
                var all = new List<TuningReference>(100000);

                foreach (var t in AppModel.Instance.GameFileTable.TuningItems)
                {
                    using (var fs = System.IO.File.OpenRead(System.IO.Path.Combine(AppGlobals.StudioCombinedTuningFolder, t.Filename)))
                    {
                        using (var reader = new System.Xml.XmlTextReader(fs) { XmlResolver = null })
                        {
                            var group = t.GroupId;
                            all.AddRange(Extract(reader, t, group));
                        }
                    }
                }

                GameTunings = all;
                Initialized = true;
            }
        }

        IEnumerable<TuningReference> ITuningReferenceRepository.GameTunings => GameTunings;

        /// <summary>
        /// For example, "A,,B" restricts to classes A and B. Names are not trimmed, so "A, B"
        /// yields " B", and an empty type matches every type.
        /// </summary>
        public IEnumerable<TuningReference> FindAll(string type, string class_restriction)
        {
            var cls_restr = new List<string>();

            if (!string.IsNullOrEmpty(class_restriction))
                cls_restr.AddRange(class_restriction.Split(',').Where(x => !string.IsNullOrEmpty(x)));

            return (from e in All
                    where string.IsNullOrEmpty(type) || e.Type == type
                    where !cls_restr.Any() || cls_restr.Contains(e.Class)
                    orderby e.Name
                    select e);
        }

        IEnumerable<TuningReference> ITuningReferenceRepository.All()
        {
            return All;
        }
        
        private IEnumerable<TuningReference> GetTuningReferencesFromFolder(string[] files)
        {
            var set = new List<TuningReference>();

            foreach (var path in files)
            {
                var pkg = new DBPFPackage(path);
                // Only entries whose type is one of the tuning resource types are fetched.
                var entries = pkg.Entries.Where(x => WarehouseResourceViewModelBase.TuningResourceTypes.Contains(x.Type));
                
                foreach (var f in entries)
                {
                    // Any exception while fetching or parsing one resource skips that resource,
                    // and the scan goes on.
                    try
                    {
                        var t = WarehouseResourceClassMap.Instance.GetResourceType(f.Type);

                        var tr = (TuningResourceBase)pkg.FetchResource(t, f);
                        var doc = XDocument.Parse(tr.XmlText);

                        foreach (var XD in Extract(new XDocument[] { doc }))
                        {
                            // Duplicates are dropped by Instance alone across all packages, so the
                            // first package scanned wins.
                            if (!set.Any(x => x.Instance == XD.Instance))
                                set.Add(XD);
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }

            return set;
        }

        private IEnumerable<TuningReference> Extract(System.Xml.XmlTextReader reader, TuningMetadata t, uint group)
        {
            while (!reader.EOF)
            {
                reader.Read();

                if (reader.NodeType != XmlNodeType.Element)
                    continue;

                var name = reader.Name;

                if (name == "I" || name == "M")
                {
                    yield return new TuningReference()
                    {
                        Instance = reader.GetAttribute("s") ?? "",
                        Class = reader.GetAttribute("c") ?? "",
                        Metadata = t,
                        Name = reader.GetAttribute("n") ?? "",
                        Type = reader.GetAttribute("i") ?? "module",
                    };
                }
            }
        }

        public IEnumerable<TuningReference> Extract(IEnumerable<XDocument> combined, TuningMetadata metadata = null)
        {
            return (from e in combined.Descendants(XName.Get("I"))
                    select new { e, s = e.Attribute("s")?.Value }
                    into a
                    select new { a, i = a.e.Attribute("i")?.Value }
                into a
                    select new { a, c = a.a.e.Attribute("c")?.Value }
                into a
                    select new { a, n = a.a.a.e.Attribute("n")?.Value }
                into a
                    select new TuningReference()
                    {
                        Name = a.n,
                        Class = a.a.c,
                        Instance = a.a.a.a.s,
                        Type = a.a.a.i ?? "module",
                        Metadata = metadata
                    });
        }
    }
}
