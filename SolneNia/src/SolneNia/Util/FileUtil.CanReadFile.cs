using System;
using System.IO;

namespace SolneNia.Util
{
    public static partial class FileUtil
    {
        /// <summary>
        /// Whether a file exists and can be opened for reading now (the settings file before a
        /// save, the game's thumbnail cache before it is loaded).
        /// False when the file is missing or another process holds it so that it can't be read.
        /// </summary>
        public static bool CanReadFile(string path)
        {
            try
            {
                using (File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    return true;
                }
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
