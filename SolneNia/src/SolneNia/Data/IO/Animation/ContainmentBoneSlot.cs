/*
 * Wraps a containment bone slot and reads or rewrites the slot number in its name. The rest of the
 * name is kept as a prefix captured at construction.
 */
using System;
using System.Linq;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Animation
{
    public class ContainmentBoneSlot
    {
        IBoneSlot slot;
        string base_name;
        public IBoneSlot Slot { get { return slot; } }
        public ContainmentBoneSlot(IBoneSlot slot)
        {
            this.slot = slot;
            // For "Bone_ctnm_7" the parts are Bone, ctnm and 7. Dropping the last part gives
            // "_Bone_ctnm_". This is computed once, so later renames of the slot don't update it.
            var parts = slot.Name.Split('_');
            base_name = "_" + String.Join("_", parts.Take(parts.Length - 1)) + "_";
        }
        const string _ctnm_ = "_ctnm_";
        public static bool Is(IBoneSlot slt)
        {
            if (slt.Name.ToLower().Contains(_ctnm_))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// The getter returns the first underscore-separated part that parses as an int, or -1 when
        /// none does.
        /// </summary>
        public int Number {
            get
            {
                int num = -1;
                try
                {
                    var parts = slot.Name.Split('_');
                    foreach (var part in parts)
                    {
                        int parsed;
                        if (int.TryParse(part, out parsed))
                        {
                            num = parsed;
                            break;
                        }
                    }
                }
                catch
                {
                    throw;
                }

                return num;
            }           
            // Setting 9 on that slot gives "_Bone_ctnm_9".
            set
            {
                slot.Name = base_name + value;
            }
        }
    }
}
