/*
 * Turns an exported file's name back into a resource key. The text before the first dot is split
 * on '!' into hex fields. Three or more fields give type, group and instance directly. Exactly two
 * fields give group and instance, and the type is chosen from the name's last dot-separated
 * suffix. A name with fewer than two fields, a field that is not valid hex, or an unknown suffix
 * yields null instead of a key, and parse errors are logged.
 */
using SolneNia.Data.IO;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Logging;
using System;
using System.Linq;
using System.IO;

namespace SolneNia.ViewModels.Warehouse
{
    public class ResourceKeyFilenameParser : IResourceKeyFilenameParser
    {
        public ResourceKey ParseResourceKey(string f)
        {
            // Path.GetFileName drops the folders, so dots in directory names never reach the
            // split. For example, "00000001!0000000000000002.blueprint" gives parts
            // ["00000001!0000000000000002", "blueprint"].
            string[] parts = Path.GetFileName(f).Split('.');
            string namepart = parts.FirstOrDefault();
            if (namepart == null)
                return null;

            string[] key_parts = namepart.Split('!');

            //8 digit type + 8 digit group + 16 digit instance
            uint type = 0, group = 0;
            ulong instance = 0;

            if (key_parts.Length >= 2)
            {
                try
                {
                    // Only the first three fields are read; any further '!' fields are ignored.
                    // Convert throws FormatException on non-hex text and OverflowException on
                    // values too wide for the type, and both are handled by the catch below.
                    if (key_parts.Length > 2)
                    {
                        type = Convert.ToUInt32(key_parts[0], 16);
                        group = Convert.ToUInt32(key_parts[1], 16);
                        instance = Convert.ToUInt64(key_parts[2], 16);
                    }
                    else
                    {
                        group = Convert.ToUInt32(key_parts[0], 16);
                        instance = Convert.ToUInt64(key_parts[1], 16);

                        // A name without a dot has only one part, so end is the key text itself,
                        // which matches no case and returns null.
                        string end = parts.LastOrDefault();
                        switch (end)
                        {
                            case "householdbinary":
                                type = HouseholdTemplateResource.Type;
                                break;
                            case "blueprint":
                                type = BlueprintResource.Type;
                                break;
                            case "hhi":
                                type = SimHouseholdThumbnailResource.Type;
                                break;
                            case "pti":
                                type = ExchangePartThumbnail.Type;
                                break;
                            case "bpi":
                                type = BlueprintImageResource.Type;
                                break;
                            case "sgi":
                                type = SimGalleryImageResource.Type;
                                break;
                            case "rmi":
                                type = RoomThumbnail.Type;
                                break;
                            case "room":
                                type = RoomResource.Type;
                                break;
                            case "trayitem":
                                type = TrayItemResource.Type;
                                break;
                            case "part":
                                type = ExchangePart.Type;
                                break;
                            default:
                                return null;
                        }
                    }

                }
                catch (Exception ex)
                {
                    // Any conversion failure is logged as an error together with the exception,
                    // and no key is produced.
                    BRADATOLog.Instance.Log(LogLevel.Error, "Batch export failed to determine TGI");
                    BRADATOLog.Instance.Log(ex);
                    return null;
                }
            }
            else
            {
                return null;
            }

            // In the three-field form the type parsed from the name is kept as is, even when it
            // matches no known resource class.
            return new ResourceKey(type, group, instance);
        }
    }
}
