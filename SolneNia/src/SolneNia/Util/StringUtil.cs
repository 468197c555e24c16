using System.IO;
using System.Text.RegularExpressions;

namespace SolneNia.Util
{
    /// <summary>
    /// String helpers of the view models: a class or enum name in words for display (called as an
    /// extension, and as StringUtil.SplitCamelCase by the tuning editor); whether a path lies
    /// inside a folder (AppExt.IsGameFile).
    /// </summary>
    public static class StringUtil
    {
        /// <summary>
        /// "CASPartResource" gives "CAS Part Resource".
        /// </summary>
        public static string SplitCamelCase(this string name)
        {
            return Regex.Replace(name, "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");
        }

        /// <summary>
        /// Whether the file at path lies inside directory or one of its sub-folders.
        /// </summary>
        public static bool IsSubfileOf(this string path, string directory)
        {
            var dir = Path.TrimEndingDirectorySeparator(Path.GetFullPath(directory)) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(dir, StringComparison.OrdinalIgnoreCase);
        }
    }
}
