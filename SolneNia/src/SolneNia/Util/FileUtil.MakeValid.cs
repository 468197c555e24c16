using System.IO;

namespace SolneNia.Util
{
    public static partial class FileUtil
    {
        /// <summary>
        /// A resource's default export file name made safe for the file system.
        /// Replaces every character a file name can't hold with an underscore.
        /// </summary>
        public static void MakeValid(ref string filename)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
                filename = filename.Replace(c, '_');
        }
    }
}
