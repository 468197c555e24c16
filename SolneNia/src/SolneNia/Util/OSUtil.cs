using System.Runtime.InteropServices;

namespace SolneNia.Util
{
    /// <summary>
    /// The operating system's name, which AppModel writes to the log when it starts.
    /// </summary>
    public static class OSUtil
    {
        public static string GetOSName()
        {
            return $"{RuntimeInformation.OSDescription} ({RuntimeInformation.OSArchitecture})";
        }
    }
}
