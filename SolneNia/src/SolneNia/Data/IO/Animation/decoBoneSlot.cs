/*
 * Wraps a decoration bone slot whose name carries a size tag (lrg, sml or med) followed by a
 * number, and reads or rewrites that number. Is accepts a slot only when its name contains
 * "_deco_" with exact casing and both a size and a non-negative number can be read from it.
 */
using System;
using System.Linq;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Animation
{    
    public class DecoBoneSlot
    {
        IBoneSlot slot;
        public IBoneSlot Slot { get { return slot; } }
        public DecoBoneSlot(IBoneSlot slot)
        {
            this.slot = slot;
        }
        const string deco = "_deco_";
        static string[] sizes = new string[] { "lrg", "sml","med" };
        public string Size
        {
            get
            {
                // Lowercases the name, splits it on underscores and returns the first part that is
                // a size tag, or null when there is none.
                return slot.Name.ToLower().Split('_').FirstOrDefault(x => sizes.Contains(x));
            }
        }

        public string NumberString
        {
            get
            {
                int num = -1;
                
                try
                {
                    // For "Bone_deco_LRG_02" the lowercased parts are bone, deco, lrg and 02. lrg
                    // sits at index 2, so "02" is returned with its leading zero; zeros are
                    // trimmed only for the index search.
                    var parts = slot.Name.ToLower().Split('_').ToList();
                    var idx = parts.Select(x => x.TrimStart('0')).ToList().IndexOf(Size);
                    if (idx < parts.Count && idx + 1 < parts.Count) return parts[idx+1];

                }
                catch
                {
                    throw;
                }
                return null;
            }           
            
        }
        public int Number
        {
            get
            {
                int num = -1;
                try
                {
                    var n = NumberString;
                    if (n != null)
                    {
                        // TryParse sets num to 0 when the text isn't numeric, so a non-numeric
                        // part after the size gives 0, while a missing part keeps -1.
                        int.TryParse(n, out num);
                    }
                }
                catch
                {
                    throw;
                }
                return num;
            }
            set
            {
                var name = slot.Name;
                // Replaces the "_size_number" text in the original name. That text is found without
                // regard to casing, and the result is read back and checked.
                var find = $"_{Size}_{NumberString}";
                var at = name.IndexOf(find, StringComparison.OrdinalIgnoreCase);
                // For "Bone_deco_lrg_02", setting 7 finds "_lrg_02", keeps "_lrg_" (5 characters)
                // and gives "Bone_deco_lrg_7".
                var keep = $"_{Size}_".Length;
                this.slot.Name = at < 0 ? name : name.Substring(0, at + keep) + value + name.Substring(at + find.Length);
                // For "Bone_deco_lrg" no number follows the size, so "_lrg_" isn't found and the
                // name stays as it is. Number then reads -1, and any other value throws here.
                if (Number != value)
                {
                    throw new Exception($"Failed to change slot {name} to number {value}.  Instead changed to {Number}");

                }
            }
        }
        public static bool Is(IBoneSlot slt)
        {
            // The "_deco_" check here is case-sensitive, unlike Size, which lowercases the name
            // first.
            if(slt.Name!=null && slt.Name.Contains(deco)){
                var ds = new DecoBoneSlot(slt);
                return ds.Number >= 0 && ds.Size != null;
            }
            return false;
        }


    }
}
