using System.Threading;

namespace SolneNia.Util
{
    public static partial class FileUtil
    {
        /// <summary>
        /// Waits for a file that another program may still be writing (a package the mod manager
        /// sees appear in the mods folder) until it can be read.
        /// Returns once the file can be read, or after about ten seconds when it can't.
        /// </summary>
        public static void WaitFile(string path)
        {
            for (int i = 0; i < 100 && !CanReadFile(path); i++)
            {
                Thread.Sleep(100);
            }
        }
    }
}
