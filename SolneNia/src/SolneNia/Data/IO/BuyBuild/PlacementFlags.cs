/*
 * Holds a 32-bit unsigned mask of object placement rules and exposes each ObjectFlagsEnum member
 * as a boolean property. Every getter tests its member with HasFlag, and every setter stores the
 * mask returned by FlagSet. No setter raises a change notification. Value is read-only: a raw mask
 * can be loaded only through the constructor, and after edits Value reports the combined bits.
 */
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    public class PlacementFlags
    {
        /// <summary>
        /// This is the only state: every property reads and writes this field, so Value always
        /// reflects the latest property edits.
        /// </summary>
        private ObjectFlagsEnum _flag;
        /// <summary>
        /// The cast keeps every one of the 32 bits, including any that no property names.
        /// </summary>
        public PlacementFlags(uint flags) => _flag = (ObjectFlagsEnum)flags;
        /// <summary>
        /// No flag set, as a new catalog object starts.
        /// </summary>
        public PlacementFlags() { }
        /// <summary>
        /// There is no setter, so code that needs a new raw mask must construct a new instance
        /// rather than assign Value.
        /// </summary>
        public uint Value => (uint)_flag;
        /// <summary>
        /// HasFlag is true only when every bit of the member is set in _flag, and the mask FlagSet
        /// returns replaces the field.
        /// </summary>
        public bool AdjustHeightOnWall {
            get => _flag.HasFlag(ObjectFlagsEnum.AdjustHeightOnWall);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.AdjustHeightOnWall, value);
        }
        public bool Ceiling {
            get => _flag.HasFlag(ObjectFlagsEnum.Ceiling);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.Ceiling, value);
        }
        public bool Roof {
            get => _flag.HasFlag(ObjectFlagsEnum.Roof);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.Roof, value);
        }
        public bool RequiresFence {
            get => _flag.HasFlag(ObjectFlagsEnum.RequiresFence);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.RequiresFence, value);
        }
        public bool ShowObjectIfWallDown {
            get => _flag.HasFlag(ObjectFlagsEnum.ShowObjectIfWallDown);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.ShowObjectIfWallDown, value);
        }
        public bool AllowedOnSlope {
            get => _flag.HasFlag(ObjectFlagsEnum.AllowedOnSlope);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.AllowedOnSlope, value);
        }
        public bool RepeatPlacement {
            get => _flag.HasFlag(ObjectFlagsEnum.RepeatPlacement);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.RepeatPlacement, value);
        }
        public bool NonAbandonable {
            get => _flag.HasFlag(ObjectFlagsEnum.NonAbandonable);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.NonAbandonable, value);
        }
        public bool RequiresTerrain {
            get => _flag.HasFlag(ObjectFlagsEnum.RequiresTerrain);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.RequiresTerrain, value);
        }
        /// <summary>
        /// EncourageOutdoor and EncourageIndoor have separate setters and neither clears the other,
        /// so both can be true at once.
        /// </summary>
        public bool EncourageOutdoor {
            get => _flag.HasFlag(ObjectFlagsEnum.EncourageOutdoor);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.EncourageOutdoor, value);
        }
        /// <summary>
        /// NonDeletableByUser and NonDeleteable read different members, so each must be set on its
        /// own. The same holds for NonInventoryableByUser and NonInventoryable.
        /// </summary>
        public bool NonDeletableByUser {
            get => _flag.HasFlag(ObjectFlagsEnum.NonDeletableByUser);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.NonDeletableByUser, value);
        }
        public bool RequiresWaterSurface {
            get => _flag.HasFlag(ObjectFlagsEnum.RequiresWaterSurface);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.RequiresWaterSurface, value);
        }
        /// <summary>
        /// AllowedInFountain, AllowedInPool and AllowedOnWaterSurface are separate members, and
        /// RequiresWaterSurface is another, so allowing water and requiring it are set
        /// independently.
        /// </summary>
        public bool AllowedInFountain {
            get => _flag.HasFlag(ObjectFlagsEnum.AllowedInFountain);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.AllowedInFountain, value);
        }
        public bool NonInventoryableByUser {
            get => _flag.HasFlag(ObjectFlagsEnum.NonInventoryableByUser);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.NonInventoryableByUser, value);
        }
        /// <summary>
        /// NotBlueprintable and AlwaysBlueprintable are independent setters, so nothing here stops
        /// both being set together.
        /// </summary>
        public bool NotBlueprintable {
            get => _flag.HasFlag(ObjectFlagsEnum.NotBlueprintable);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.NotBlueprintable, value);
        }
        /// <summary>
        /// IsHuman sits in the same mask as the placement rules and is stored and reported through
        /// Value like them.
        /// </summary>
        public bool IsHuman {
            get => _flag.HasFlag(ObjectFlagsEnum.IsHuman);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.IsHuman, value);
        }
        public bool AllowedInPool {
            get => _flag.HasFlag(ObjectFlagsEnum.AllowedInPool);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.AllowedInPool, value);
        }
        public bool OnWallTop {
            get => _flag.HasFlag(ObjectFlagsEnum.OnWallTop);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.OnWallTop, value);
        }
        /// <summary>
        /// EdgeAgainstWall, CenterOnWall and GroundedAgainstWall each have their own setter, and no
        /// setter enforces choosing only one wall alignment.
        /// </summary>
        public bool EdgeAgainstWall {
            get => _flag.HasFlag(ObjectFlagsEnum.EdgeAgainstWall);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.EdgeAgainstWall, value);
        }
        public bool CenterOnWall {
            get => _flag.HasFlag(ObjectFlagsEnum.CenterOnWall);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.CenterOnWall, value);
        }
        public bool Diagonal {
            get => _flag.HasFlag(ObjectFlagsEnum.Diagonal);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.Diagonal, value);
        }
        public bool SlottedToFence {
            get => _flag.HasFlag(ObjectFlagsEnum.SlottedToFence);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.SlottedToFence, value);
        }
        public bool RequiresSlot {
            get => _flag.HasFlag(ObjectFlagsEnum.RequiresSlot);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.RequiresSlot, value);
        }
        public bool ImmovableByUser {
            get => _flag.HasFlag(ObjectFlagsEnum.ImmovableByUser);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.ImmovableByUser, value);
        }
        public bool NonDeleteable {
            get => _flag.HasFlag(ObjectFlagsEnum.NonDeleteable);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.NonDeleteable, value);
        }
        public bool NonInventoryable {
            get => _flag.HasFlag(ObjectFlagsEnum.NonInventoryable);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.NonInventoryable, value);
        }
        public bool EncourageIndoor {
            get => _flag.HasFlag(ObjectFlagsEnum.EncourageIndoor);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.EncourageIndoor, value);
        }
        public bool GroundedAgainstWall {
            get => _flag.HasFlag(ObjectFlagsEnum.GroundedAgainstWall);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.GroundedAgainstWall, value);
        }
        public bool AllowedOnWaterSurface {
            get => _flag.HasFlag(ObjectFlagsEnum.AllowedOnWaterSurface);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.AllowedOnWaterSurface, value);
        }
        public bool ForceDesignable {
            get => _flag.HasFlag(ObjectFlagsEnum.ForceDesignable);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.ForceDesignable, value);
        }
        public bool AlwaysBlueprintable {
            get => _flag.HasFlag(ObjectFlagsEnum.AlwaysBlueprintable);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.AlwaysBlueprintable, value);
        }
        /// <summary>
        /// WallOptional, like the other wall properties, is only stored here; nothing in this class
        /// checks it against CenterOnWall or OnWallTop.
        /// </summary>
        public bool WallOptional {
            get => _flag.HasFlag(ObjectFlagsEnum.WallOptional);
            set => _flag = _flag.FlagSet(ObjectFlagsEnum.WallOptional, value);
        }
        /// <summary>
        /// Returns only the type name, so the individual placement bits do not appear in text
        /// output.
        /// </summary>
        public override string ToString() => GetType().Name;
    }
}
