using System.Collections.Generic;
using System.IO;

namespace SolneNia.Util
{
    /// <summary>
    /// The file and folder helpers the package code calls (partial, so the other parts' helpers of
    /// the same class can stand in files of their own).
    /// </summary>
    public static partial class FileUtil
    {
        public static readonly char DirectorySeparatorChar = Path.DirectorySeparatorChar;

        /// <summary>
        /// The files matching the pattern in the folder and all its sub-folders.
        /// </summary>
        public static IEnumerable<string> EnumerateFiles(string path, string searchPattern)
        {
            return Directory.EnumerateFiles(path, searchPattern, SearchOption.AllDirectories);
        }

        public static void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        /// <summary>
        /// Copies count bytes from the source's position to the destination's.
        /// </summary>
        public static void CopyStream(Stream source, Stream destination, int count)
        {
            var buffer = new byte[81920];
            while (count > 0)
            {
                int read = source.Read(buffer, 0, System.Math.Min(buffer.Length, count));
                if (read <= 0)
                    throw new EndOfStreamException();
                destination.Write(buffer, 0, read);
                count -= read;
            }
        }
    }
}
