/*
 * XML-serialisable product entry whose install folder can be recovered from the Windows registry.
 * When a game's stored Location no longer exists, ActualLocation reads the install directory from
 * the product's key under HKLM and overwrites Location. Registry failures are logged rather than
 * thrown.
 */
using System.IO;
using Microsoft.Win32;
using SolneNia.Data.FileDb.Helpers;
using SolneNia.Logging;
using System.Xml.Serialization;

#region SolneNia.Data.FileDb.AssetPathProduct

namespace SolneNia.Data.FileDb
{
    public class AssetPathProduct
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Location { get; set; }

        [XmlAttribute]
        public ProductType Type { get; set; }

        /// <summary>
        /// On a 64-bit OS the key is looked up under the 32-bit view, e.g. Name "X" gives
        /// SOFTWARE\Wow6432Node\Maxis\X\; otherwise SOFTWARE\Maxis\X\.
        /// </summary>
        private static string RegNode
        {
            get { return System.Environment.Is64BitOperatingSystem ? @"\Wow6432Node" : ""; }
        }

        /// <summary>
        /// Accepts either a game root containing Game\Bin\Default.ini or a folder holding
        /// Default.ini directly.
        /// </summary>
        public bool GamePathIsValid(string path)
        {
            return File.Exists(Path.Combine(path, @"Game\Bin\Default.ini")) || File.Exists(Path.Combine(path, @"Default.ini"));
        }

        /// <summary>
        /// Converts the registry key's values into a ProductInfo and copies its Install_Dir into
        /// Location. Any exception is logged and yields false, leaving Location unchanged.
        /// </summary>
        public bool GetMaxisKey()
        {
            try
            {
                var fullPath = $@"SOFTWARE{RegNode}\Maxis\{Name}\";
                var key = Registry.LocalMachine.OpenSubKey(fullPath);
                var pi = key.ToStruct<Sims4FileTable.ProductInfo>();
                Location = pi.Install_Dir;
                return true;
            }
            catch (System.Exception ex)
            {
                BRADATOLog.Instance.Log(ex);
                return false;
            }
        }

        /// <summary>
        /// Not serialised, so only Location appears in the XML; the setter writes straight through
        /// to Location.
        /// </summary>
        [XmlIgnore]
        public string ActualLocation
        {
            get
            {
                // The registry is consulted only for games whose folder is missing, and
                // GetMaxisKey's result is ignored, so a failed lookup returns the old Location.
                if (Type == ProductType.Game)
                {
                    // If folder has been moved or doesn't exist
                    if (!Directory.Exists(Location))
                    {
                        // find maxis registry key
                        GetMaxisKey();
                    }

                }

                return Location;
            }
            set { Location = value; }
        }
    }
}
#endregion // SolneNia.Data.FileDb.AssetPathProduct
