using System.IO;
using System.Linq;

namespace SolneNia.Util
{
    public static partial class FileUtil
    {
        /// <summary>
        /// Finds the game's documents folder, whose name carries a localized prefix ("{0} Sims 4"),
        /// as AppGlobals.EAFolder asks for it.
        /// The existing folder (or file) matching the path, where {0} in its last part stands for
        /// any text. When several match, the first in name order is taken, or the most recently
        /// written one when newest is set. Returns fallback when none matches.
        /// </summary>
        public static string FindPath(string path, bool directory, bool newest, string fallback)
        {
            var parent = Path.GetDirectoryName(path);
            if (string.IsNullOrEmpty(parent) || !Directory.Exists(parent))
                return fallback;

            var pattern = string.Format(Path.GetFileName(path), "*");
            var found = (directory
                    ? Directory.EnumerateDirectories(parent, pattern)
                    : Directory.EnumerateFiles(parent, pattern))
                .OrderBy(x => x, System.StringComparer.OrdinalIgnoreCase)
                .ToArray();
            if (newest)
                found = found.OrderByDescending(x => directory ? Directory.GetLastWriteTimeUtc(x) : File.GetLastWriteTimeUtc(x)).ToArray();
            return found.FirstOrDefault() ?? fallback;
        }
    }
}
