/*
 * Tracks the selected tuning description source and keeps a matching repository loaded. Sources
 * lists the subfolders and zip files of the studio description folder, and the constructor picks
 * the first one. Setting SourcePath creates a repository through TDescRepository.Create; setting
 * Repository then clears that repository and adds the source path. A change of path therefore
 * rebuilds the index synchronously inside the setter chain.
 */
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.TuningEditor.Data
{
    public class TDescSource : ViewModelBase, ITDescSource
    {
        private string _sourcePath;
        private TDescRepository _repository;

        public IEnumerable<string> Sources
        {
            get
            {
                // Union drops duplicate paths, and the descending order with TDescComparer puts
                // the highest version-like name first.
                return System.IO.Directory.EnumerateDirectories(AppGlobals.StudioTuningDescriptions).Union(System.IO.Directory.EnumerateFiles(AppGlobals.StudioTuningDescriptions, "*.zip")).OrderByDescending(x=>x,new TDescComparer());
            }
        }

        public string SourcePath
        {
            get { return _sourcePath; }
            set
            {
                if (string.Equals(_sourcePath, value, StringComparison.Ordinal))
                    return;

                _sourcePath = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SourcePath));
            }
        }

        public class TDescComparer : IComparer<string>
        {
            /// <summary>
            /// Compares dot-separated segments pairwise, numerically when both parse as int and as
            /// strings otherwise. For example, "x.10" against "x.9" finds "x" equal, then 10 &gt;
            /// 9, so the result is positive. Only as many segments as the shorter side has are
            /// compared, so "a.1" and "a.1.2" compare as 0.
            /// </summary>
            public int Compare(string x, string y)
            {
                var xs = x.Split('.');
                var ys = y.Split('.');
                var val = 0;

                foreach (var (a, b) in xs.Zip(ys, (a,b) => Tuple.Create(a, b)))
                {
                    // If only one segment is numeric, the comparison falls through to the string
                    // comparison below.
                    if (int.TryParse(a, out var ax) && int.TryParse(b, out var by))
                    {
                        val = ax.CompareTo(by);
                        if (val == 0)
                            continue;
                        
                        return val;
                    }

                    val = (a ?? string.Empty).CompareTo(b ?? string.Empty);
                    if (val != 0)
                        return val;
                }

                return val;
            }
        }

        public TDescRepository Repository
        {
            get { return _repository; }
            set
            {
                if (Equals(_repository, value))
                    return;

                _repository = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Repository));
            }
        }

        public TDescSource()
        {
            SourcePath = Sources.FirstOrDefault();
        }

        public override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);

            switch (propertyName)
            {
                case nameof(SourcePath):
                    if (string.IsNullOrEmpty(SourcePath))
                        break;

                    // A new repository is created on every path change, even when the extension
                    // matches the current one.
                    Repository = TDescRepository.Create(SourcePath);
                    break;

                case nameof(Repository):
                    if (Repository != null)
                    {
                        Repository.Initialize();
                        // Initialize runs before Add, so entries from the previous source never
                        // mix with the new ones.
                        Repository.Add(SourcePath);
                    }
                    break;
            }
        }
    }
}
