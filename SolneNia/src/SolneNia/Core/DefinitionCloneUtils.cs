/*
 * Picks names for cloned object definitions. GetSetNumberForObjectSwatch scans every definition
 * already in the package and chooses the next free set number from the digits in the last
 * underscore-separated part of each name. UpdateObjectSwatchNames writes that number into the
 * definition's name and, unless clone_all is set, its material variant. GetNameRootFromObjectName
 * strips the creator prefix, set suffix and numeric instance from a name and rebuilds it with a
 * timestamp within a length limit.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Package;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Metadata;
using System.Text.RegularExpressions;

namespace SolneNia.Core
{
    public class DefinitionCloneUtils
    {
        private static int GetSetNumberForObjectSwatch(IDBPFPackage package)
        {
            var definitions = package.FindAllByType(ObjectDefinitionResource.Type)
                .Select(package.FetchResource<ObjectDefinitionResource>)
                .ToArray();

            var setNumbers = new List<int>();

            foreach ( var od in definitions )
            {
                // Only the first run of digits in the last part counts, e.g. "chair_set12" gives
                // 12, and a last part with no digits adds nothing.
                Match m = Regex.Match(od.Name.Split('_').Last(), @"(\d+)");
                if (m.Success) {
                    var number = int.Parse(m.Groups[1].Value);
                    setNumbers.Add(number);
                }
            }

            var last = setNumbers.Any() ? setNumbers.Max() : 0;

            // Returns the smallest number missing from 1 up to the largest seen, e.g. {1, 2, 4}
            // gives 3. With no gap the result is the largest plus one, so {1, 2} gives 3, and an
            // empty package gives 1.
            for (int i = 0; i < last; i++)
            {
                var number = i + 1;
                if (!setNumbers.Contains(number))
                {
                    return number;
                }
            }

            return last + 1;
        }

        public static void UpdateObjectSwatchNames(IDBPFPackage package, ObjectDefinitionResource objd, string name_base, bool clone_all)
        {
            var set_number = GetSetNumberForObjectSwatch(package);
            var name = string.Format("{0}_set{1}", name_base, set_number);
            objd.Name = name;
            if (!clone_all)
            {
                var matvar = string.Format("Set{0}-materialVariant", set_number);
                objd.MaterialVariant = matvar;
            }

        }

        public static string GetNameRootFromObjectName(string objectName, string creator, string ts)
        {
            var name_base = objectName.Replace(creator + "_", "");
            int index = name_base.LastIndexOf("_set", StringComparison.OrdinalIgnoreCase);
            // Requiring index > 0 keeps a name that starts with "_set" whole.
            if (index > 0)
            {
                // remove the "_set#" from the end if needed
                name_base = name_base.Substring(0, index);
            }

            index = name_base.LastIndexOf("_", StringComparison.OrdinalIgnoreCase);
            if(index > 0)
            {
                //check if its an instance, and if so remove it
                var subval = name_base.Substring(index + 1);
                if (ulong.TryParse(subval, out _))
                {
                    name_base = name_base.Substring(0, index);
                }
            }
            int maxNameLength = 80;
            string newName = $"{creator}_{name_base}_{ts}";
            // Trims enough from the front of name_base to bring the result down to 72 characters,
            // e.g. a 90-character name gives an excess of 18. A base shorter than the excess
            // becomes empty rather than throwing.
            int excess = (-(maxNameLength) + newName.Length) + 8;
            if (excess > 0)
            {
                newName = string.Format("{0}_{1}_{2}", creator, name_base.Substring(Math.Min(excess, name_base.Length)), ts);
            }

            return newName;
        }
    }
}
