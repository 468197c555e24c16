using System.Runtime.InteropServices;
using System.Text;

namespace BRADATO
{
    public class IniFile
    {
        public string path;

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        /// <summary>
        /// The buffer holds 255 characters, so longer values come back cut short. A missing file,
        /// section or key gives the empty default.
        /// </summary>
        private string IniReadValue(string Section, string Key)
        {
            StringBuilder temp = new StringBuilder(255);
            GetPrivateProfileString(Section, Key, "", temp, 255, this.path);
            return temp.ToString();
        }

        /// <summary>
        /// All four getters read keys from the "Version" section.
        /// </summary>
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
