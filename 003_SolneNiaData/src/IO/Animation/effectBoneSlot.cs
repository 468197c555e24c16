/*
 * Wraps a bone slot whose name marks it as an effect slot, and reads or rewrites the slot number
 * held in that name.
 */
using SolneNia.Data.IO.Resource;
using System;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Property;
using SolneNia.Data.IO.Resource.SkeletonResource;
using SolneNia.Data.IO.Util.Attribute;

namespace SolneNia.Data.IO.Animation
{
    public class EffectBoneSlot
    {
        IBoneSlot slot;
        public IBoneSlot Slot { get { return slot; } }
        public EffectBoneSlot(IBoneSlot slot)
        {
            this.slot = slot;
        }
        const string _fx_ = "_fx_";
        /// <summary>
        /// Matches "_fx_" anywhere in the name regardless of case, so "Bone_FX_2" qualifies.
        /// </summary>
        public static bool Is(IBoneSlot slt)
        {
            if (slt.Name.ToLower().Contains(_fx_)){
                return true;
            }
            return false;
        }
        /// <summary>
        /// The getter returns the first underscore-separated part that parses as an int, or -1 if
        /// none does. For "Bone_FX_2" the parts are Bone, FX and 2, which gives 2.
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
                        int n;
                        if (int.TryParse(part, out n))
                        {
                            num = n;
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
            // The setter replaces the whole name, so setting 5 gives "_fx_5" and any other text in
            // the old name is lost.
            set
            {
                slot.Name = _fx_ + value;
            }
        }
    }
}
