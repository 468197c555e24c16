/*
 * Indexes tuning description XML files from a folder or a zip archive and loads each one on
 * demand. Create and FromExtension pick the subclass from the path's extension. Initialize clears
 * all state, and Add then registers each file through LoadClass, which stores an Entry and a
 * loader callback that opens a fresh stream and passes it to a consumer. Get parses the whole
 * document and caches it per Entry, while GetInstanceType reads only until the first element other
 * than TuningRoot.
 */
using SolneNia.Data.IO.Package;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;

namespace SolneNia.TuningEditor.Data
{
    public abstract class TDescRepository
    {
        /// <summary>
        /// A struct gets value equality, so two entries with the same Name, Path and FullPath are
        /// the same key in both dictionaries.
        /// </summary>
        public struct Entry
        {
            public string Name { get; set; }

            public string Path { get; set; }

            public string FullPath { get; set; }
        }

        public List<Entry> LoadedClasses { get; set; }

        /// <summary>
        /// Each loader opens a stream, passes it to the consumer and closes it afterwards, so the
        /// consumer must finish reading inside its callback.
        /// </summary>
        public Dictionary<Entry, Action<Action<Stream>>> ClassLoadActions { get; set; }

        public Dictionary<Entry, XDocument> ClassCache { get; set; }

        protected TDescRepository()
        {
            LoadedClasses = new List<Entry>();
            ClassLoadActions = new Dictionary<Entry, Action<Action<Stream>>>();
            ClassCache = new Dictionary<Entry, XDocument>();
        }

        /// <summary>
        /// Returns true for every entry, so every document that Get loads stays cached until
        /// Initialize.
        /// </summary>
        public bool CanCache(Entry name)
        {
            return true;
        }

        public void LoadClass(string name, string path, string fullPath, Action<Action<System.IO.Stream>> loader)
        {
            var XC = new Entry() { Name = name, Path = path, FullPath = fullPath };
            LoadedClasses.Add(XC);
            // The indexer overwrites the loader for an identical entry instead of throwing, but
            // LoadedClasses still gets the duplicate appended.
            ClassLoadActions[XC] = loader;
        }

        internal string GetName(string fullName)
        {
            // For example "a-b-c.tdesc" becomes "a.b.c"; only the last extension is stripped.
            return Path.GetFileNameWithoutExtension(fullName).Replace("-", ".");
        }

        public string GetInstanceType(string n)
        {
            // When no entry has this name, FirstOrDefault gives a default Entry with null fields,
            // and the dictionary lookup below then throws KeyNotFoundException.
            var e = LoadedClasses.FirstOrDefault(x => x.Name == n);
            string instance_type = null;

            ClassLoadActions[e].Invoke((s) =>
            {
                // A null XmlResolver stops the reader from resolving external resources.
                using (var xip = new System.Xml.XmlTextReader(s) { XmlResolver = null })
                {
                    while (!xip.EOF)
                    {
                        if (xip.Read())
                        {
                            // The first element that is not TuningRoot decides the result;
                            // instance_type is null if that element lacks the attribute or the
                            // stream has no such element.
                            if (xip.NodeType == System.Xml.XmlNodeType.Element && xip.Name != "TuningRoot")
                            {
                                instance_type = xip.GetAttribute("instance_type");

                                break;
                            }
                        }
                    }
                }
            });

            return instance_type;
        }

        public XDocument Get(string n)
        {
            var e = LoadedClasses.FirstOrDefault(x => x.Name == n);

            // The cache is checked before the loader runs, so each class is parsed at most once
            // between Initializes.
            if (ClassCache.ContainsKey(e))
                return ClassCache[e];

            XDocument xd = null;

            // The document is assigned inside the callback because the stream exists only there;
            // both loaders here run the callback synchronously, so xd is set before the return.
            ClassLoadActions[e].Invoke((Stream s) =>
            {
                xd = XDocument.Load(s);
                if (CanCache(e))
                    ClassCache[e] = xd;
            });

            return xd;
        }

        public virtual void Initialize()
        {
            LoadedClasses.Clear();
            ClassLoadActions.Clear();
            ClassCache.Clear();
        }

        public void Add(string path)
        {
            // A path that is neither an existing directory nor an existing file is ignored without
            // error.
            if (Directory.Exists(path) || File.Exists(path))
                _Add(path);
        }

        public static TDescRepository Create(string path)
        {            
            // Lowercasing lets ".ZIP" match; a null path gives a null extension, which falls
            // through to the folder repository.
            var ext = System.IO.Path.GetExtension(path)?.ToLower();
            return FromExtension(ext);
        }

        public static TDescRepository FromExtension(string extension)
        {
            if (extension == ".zip")
                return new TDescRepositoryZip();
            return new TDescRepositoryFile();
        }

        public abstract void _Add(string path);
    }

    public class TDescRepositoryFile : TDescRepository
    {
        public override void _Add(string path)
        {
            // The pattern "*.tdesc*" also matches longer extensions. Path is the folder relative
            // to the root: for root "C:\t", the file "C:\t\a\x.tdesc" gives "\a".
            foreach (var file in Directory.GetFiles(path, "*.tdesc*", SearchOption.AllDirectories))
                LoadClass(GetName(file), Path.GetDirectoryName(file).Replace(path, ""), file, (a) =>
                {
                    using (var fs = File.OpenRead(file))
                        a.Invoke(fs);
                });
        }
    }

    public class TDescRepositoryZip : TDescRepository
    {
        /// <summary>
        /// The archive is reopened on every load, and the entry is matched by bare file name, so
        /// the first entry with that name wins and First throws when none matches.
        /// </summary>
        public static void LoadFromZip(string path, string sub_path, Action<Stream> action)
        {
            using (var fs = File.OpenRead(path))
            {
                var zip = new ZipArchive(fs);
                using (var x = zip.Entries.First(x => x.Name == sub_path).OpenExt())
                    action.Invoke(x);
            }
        }

        public override void _Add(string path)
        {
            using (var fs = File.OpenRead(path))
            {
                var zip = new ZipArchive(fs);

                // Entries with a blank Name are folder entries, so only files are registered.
                foreach (var entry in zip.Entries.Where(x => !string.IsNullOrWhiteSpace(x.Name)))
                {
                    // Unlike the folder repository, Name here skips GetName, so hyphens stay;
                    // FullPath is the archive path joined with the entry's folder, not the entry
                    // itself.
                    LoadClass(Path.GetFileNameWithoutExtension(entry.FullName), Path.GetDirectoryName(entry.FullName), Path.Combine(path, Path.GetDirectoryName(entry.FullName)), (a) =>
                    {
                        LoadFromZip(path, entry.Name, a);
                    });
                }
            }
        }
    }
}
