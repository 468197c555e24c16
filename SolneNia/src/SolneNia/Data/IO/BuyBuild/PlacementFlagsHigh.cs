/*
 * Presents a 32-bit ObjectFlagsHighEnum value as 32 bool properties, each tied to one enum member,
 * and hands the combined bits back through Value. Each getter tests its member with Enum.HasFlag,
 * and each setter passes the current value through FlagSet and stores the result, so setting one
 * property leaves the other bits as they were. Unlike the serializable classes beside it, this
 * class has no stream code and raises no change notifications, so callers see edits only by
 * reading Value.
 */
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    public class PlacementFlagsHigh
    {
        /// <summary>
        /// The only state; every property reads or rewrites this one field.
        /// </summary>
        private ObjectFlagsHighEnum _flag;
        /// <summary>
        /// Casts the raw uint straight to the enum with no validation, so bits that no member names
        /// are still kept in _flag.
        /// </summary>
        public PlacementFlagsHigh(uint flags)
        {
            _flag = (ObjectFlagsHighEnum)flags;
        }

        /// <summary>
        /// Leaves _flag at the enum default of zero, so Value starts at 0 until setters add bits.
        /// </summary>
        public PlacementFlagsHigh() { }

        /// <summary>
        /// Casting back to uint round-trips the constructor input: constructing with 5 and changing
        /// nothing yields a Value of 5.
        /// </summary>
        public uint Value => (uint)_flag;

        #region Properties

        public bool U1
        {
            // HasFlag is true only when every bit of the member is set in _flag, so the result
            // depends on that member's value in ObjectFlagsHighEnum.
            get => _flag.HasFlag(ObjectFlagsHighEnum.U1);
            // The result of FlagSet is stored back into _flag; every property below follows the
            // same get and set pattern against its own member.
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U1, value);
        }

        public bool RequiresTransparentFloor
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.RequiresTransparentFloor);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.RequiresTransparentFloor, value);
        }

        public bool MayIntersectGround
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.MayIntersectGround);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.MayIntersectGround, value);
        }

        public bool RequiresHighWater
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.RequiresHighWater);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.RequiresHighWater, value);
        }

        public bool MayIntersectOceanFloor
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.MayIntersectOceanFloor);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.MayIntersectOceanFloor, value);
        }

        public bool AllowedInShallowOcean
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.AllowedInShallowOcean);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.AllowedInShallowOcean, value);
        }

        public bool AllowedInSwimmableOcean
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.AllowedInSwimmableOcean);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.AllowedInSwimmableOcean, value);
        }

        public bool ConformToSlope
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.ConformToSlope);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.ConformToSlope, value);
        }

        public bool NonPlaceableOnBlockTop
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.NonPlaceableOnBlockTop);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.NonPlaceableOnBlockTop, value);
        }

        public bool NonPlaceableOnStilts
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.NonPlaceableOnStilts);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.NonPlaceableOnStilts, value);
        }

        public bool VisualGroupSlottingOnly
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.VisualGroupSlottingOnly);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.VisualGroupSlottingOnly, value);
        }

        public bool AllowOnShallowPonds
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.AllowOnShallowPonds);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.AllowOnShallowPonds, value);
        }

        public bool AllowedInShallowPond
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.AllowedInShallowPond);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.AllowedInShallowPond, value);
        }

        public bool AllowedInDeepPond
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.AllowedInDeepPond);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.AllowedInDeepPond, value);
        }

        public bool NonDeleteableDependent
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.NonDeleteableDependent);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.NonDeleteableDependent, value);
        }

        /// <summary>
        /// U16 through U32 work exactly like the named properties above, each testing and setting
        /// the like-named ObjectFlagsHighEnum member.
        /// </summary>
        public bool U16
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U16);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U16, value);
        }

        public bool U17
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U17);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U17, value);
        }

        public bool U18
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U18);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U18, value);
        }

        public bool U19
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U19);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U19, value);
        }

        public bool U20
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U20);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U20, value);
        }

        public bool U21
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U21);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U21, value);
        }

        public bool U22
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U22);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U22, value);
        }

        public bool U23
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U23);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U23, value);
        }

        public bool U24
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U24);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U24, value);
        }

        public bool U25
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U25);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U25, value);
        }

        public bool U26
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U26);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U26, value);
        }

        public bool U27
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U27);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U27, value);
        }

        public bool U28
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U28);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U28, value);
        }

        public bool U29
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U29);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U29, value);
        }

        public bool U30
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U30);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U30, value);
        }

        public bool U31
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U31);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U31, value);
        }

        public bool U32
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U32);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U32, value);
        }

        #endregion

        /// <summary>
        /// Returns only the class name, not the flag bits, so every instance displays the same
        /// text; Value is what tells instances apart.
        /// </summary>
        public override string ToString()
        {
            return GetType().Name;
        }
    }
}
