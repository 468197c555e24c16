using System.Diagnostics;

namespace SolneNia.Util
{
    public static partial class FileUtil
    {
        /// <summary>
        /// Shows a file the program wrote in the system's file browser (the merged string table
        /// package, after the merge).
        /// Opens the file's folder with the file selected, or the file itself when select is false.
        /// </summary>
        public static void ShowFile(string path, bool select)
        {
            if (select)
                Process.Start("explorer.exe", $"/select,\"{path}\"");
            else
                Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
        }
    }
}
