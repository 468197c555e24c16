// OSUtil: the operating system's name, which AppModel writes to the log when it starts.
using System.Runtime.InteropServices;

namespace SolneNia.Util
{
    public static class OSUtil
    {
        public static string GetOSName()
        {
            return $"{RuntimeInformation.OSDescription} ({RuntimeInformation.OSArchitecture})";
        }
    }
}
