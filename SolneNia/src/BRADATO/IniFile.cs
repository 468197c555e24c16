/*
 * Reads version strings from the [Version] section of an INI file at a fixed path. Each public
 * getter names one key and goes through IniReadValue. On Windows that calls the kernel32 profile
 * API with a 255-character buffer. Elsewhere ReadProfileString parses the file line by line. An
 * absent value comes back as an empty string, not null.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace BRADATO
{
    public class IniFile
    {
        /// <summary>
        /// Path of the INI file; every read reopens this file, so changing it redirects later
        /// reads.
        /// </summary>
        public string path;

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        private string IniReadValue(string Section, string Key)
        {
            // The 255 passed on both branches keeps results the same size: at most 254 characters
            // on either platform.
            if (!System.OperatingSystem.IsWindows()) return ReadProfileString(Section, Key, 255);
            StringBuilder temp = new StringBuilder(255);
            // The empty default makes a missing section, key or file yield "" rather than null.
            GetPrivateProfileString(Section, Key, "", temp, 255, this.path);
            return temp.ToString();
        }

        /// <summary>
        /// Outside Windows there is no profile API, so the file is read here the way it reads it:
        /// section and key match case-insensitively, the value is trimmed and cut to size - 1
        /// characters, and a missing file, section or key gives the empty default.
        /// </summary>
        private string ReadProfileString(string section, string key, int size)
        {
            if (!System.IO.File.Exists(this.path)) return "";
            // Stays null until the first section header, so key lines above any header never match
            // a section.
            string current = null;
            foreach (var raw in System.IO.File.ReadLines(this.path))
            {
                var line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // A header like "[ Version ]" becomes "Version", since the inner text is
                    // trimmed too.
                    current = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                var eq = line.IndexOf('=');
                // Lines with no '=' are skipped, and so are all keys outside the requested
                // section.
                if (eq < 0 || !string.Equals(current, section, System.StringComparison.OrdinalIgnoreCase)) continue;
                if (!string.Equals(line.Substring(0, eq).Trim(), key, System.StringComparison.OrdinalIgnoreCase)) continue;
                var value = line.Substring(eq + 1).Trim();
                // The first matching key wins, so a later duplicate key in the same section is
                // never seen.
                return value.Length < size ? value : value.Substring(0, size - 1);
            }
            return "";
        }

        public string GetGameVersion()
        {
            return IniReadValue("Version", "gameversion");
        }
        public string GetPackVersion()
        {
            return IniReadValue("Version", "packversion");
        }
        public string GetCodeVersion()
        {
            return IniReadValue("Version", "codeversion");
        }
        public string GetAssetVersion()
        {
            return IniReadValue("Version", "assetsversion");
        }
    }
}
