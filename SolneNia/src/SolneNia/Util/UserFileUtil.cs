using System.Diagnostics;
using System.IO;

namespace SolneNia.Util
{
    /// <summary>
    /// Shows a file the user just saved or exported in the system's file browser, with the file
    /// selected (a folder is opened as it is).
    /// </summary>
    public static class UserFileUtil
    {
        public static void ShowFile(string path)
        {
            if (string.IsNullOrEmpty(path))
                return;
            string args = Directory.Exists(path) ? $"\"{path}\"" : $"/select,\"{path}\"";
            Process.Start(new ProcessStartInfo("explorer.exe", args) { UseShellExecute = true });
        }
    }
}
