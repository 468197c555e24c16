/*
 * Wraps a bone slot whose name marks it as an effect slot, and reads or writes an effect number
 * stored in that name.
 */
using System.Linq;

namespace SolneNia.Data.IO.Animation
{
    public class EffectBoneSlot
    {
        const string _fx_ = "_fx_";
        public EffectBoneSlot(IBoneSlot slot)
        {
            Slot = slot;
        }
        public IBoneSlot Slot { get; }

        public int Number
        {
            get
            {
                // name like #22_fx_mesh_eyebro_up_004_dat
                int n = -1;
                // The first underscore-separated token that parses as an integer wins, else -1;
                // the setter's "_fx_22" splits into "", "fx", "22" and yields 22.
                foreach (var x in Slot.Name.Split('_'))
                    if (int.TryParse(x, out var parsed))
                    {
                        n = parsed;
                        break;
                    }
                return n;
            }
            set
            {
                Slot.Name = _fx_ + value.ToString();
            }
        }

        public static bool Is(IBoneSlot slt)
        {
            // Lowercasing first lets "_FX_" match too.
            if (slt.Name.ToLower().Contains(_fx_))
            {
                return true;
            }
            return false;
        }
    }
}
