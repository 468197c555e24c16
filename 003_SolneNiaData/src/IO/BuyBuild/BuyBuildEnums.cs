/*
 * Wraps raw 32-bit flag words from buy/build catalog data in objects that show each bit as a
 * separate boolean property, so a WPF property grid can show and edit them one checkbox at a time.
 * ObjectFunctionFlags maps its bits through a private enum, and PlacementFlags uses
 * ObjectFlagsEnum. Each class keeps the whole word in one field. Its getters test one bit with
 * Enum.HasFlag. Its setters replace the field with what the FlagSet helper returns for that bit
 * and the requested state. The constructors cast without checking bits against the enum, so a word
 * read from data keeps bits that no property names, and Value returns them.
 */
using System;
using SolneNia.Data.IO.Util;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.BuyBuild {

    /// <summary>
    /// The Xceed ExpandableObject attribute lets a property grid open this object as a nested node
    /// that lists its boolean properties.
    /// </summary>
    [ExpandableObject]
    public class ObjectFunctionFlags
    {
        /// <summary>
        /// With [Flags] and power-of-two values, each member is one bit. The values 1, 16 and 1024,
        /// and every bit from 32768 up to 1073741824, have no member, so those bits are reached
        /// only through Value.
        /// </summary>
        [Flags]
        private enum FlagValue : uint
        {
            Appliances = 2, //  Fun_0x1 = 2, Refrigerators, Microwaves, Dish washers, washing machines, etc
            Electronics = 4,// Fun_0x2 = 4, Gaming consoles, radios, massage chairs
            Entertainment = 8,// Fun_0x4 = 8, Pianos, Stereo systems
            Lights = 32,// Fun_0x10 = 32, Lighting, lamp posts, etc
            Plumbing = 64,// Fun_0x20 = 64, Toilets, urinals, sinks, barbeque, snow machine
            Decorative = 128,// Fun_0x40 = 128, Statues, flowers, pillows, chimes, books
            Kids = 256,// Fun_0x80 = 256, Kid toys, play equipment
            Storage = 512,// Fun_0x100 = 512,Dressers, Refrigerators, night stand, bookcases
            Comfort = 2048,// Fun_0x400 = 2048 beds, couches, recliners, massage chairs
            Surfaces = 4096,// Fun_0x800 = 4096 Tables, counters, chest
            Vehicle = 8192,
            Rugs = 16384,
            /// <summary>
            /// Build is the top bit of the uint (0x80000000). Because the enum's base type is uint,
            /// this stays a plain positive value through the casts to and from uint.
            /// </summary>
            Build = 2147483648,// Fun_0x8000_0000
        }

        /// <summary>
        /// Holds the full flag word, and every property reads or rewrites this one field.
        /// </summary>
        private FlagValue _flag;

        /// <summary>
        /// Example: flags 34 (32 + 2) makes Lights and Appliances read true and every other
        /// property false.
        /// </summary>
        public ObjectFunctionFlags(uint flags)
        {
            // An explicit cast accepts any uint, so bits with no enum member are kept as they are.
            _flag = (FlagValue) flags;
        }

        /// <summary>
        /// EditorBrowsable Advanced hides Value from code completion in its default view, but the
        /// property stays public and usable.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public uint Value
        {
            get { return (uint) _flag; }
            // Setting Value replaces every bit at once, including bits that no property exposes.
            set { _flag = (FlagValue) value; }
        }

        public bool Build
        {
            // HasFlag is true only when every bit of its argument is set, which for a one-bit
            // member is a single-bit test. For example, _flag 0x80000004 gives Build true and
            // Electronics true.
            get { return _flag.HasFlag(FlagValue.Build); }
            // The whole field becomes whatever FlagSet returns for this bit and value, and the
            // other properties then read from that new word. Every setter below works the same
            // way.
            set { _flag = (FlagValue) _flag.FlagSet(FlagValue.Build, value); }
        }

        public bool Rugs
        {
            get { return _flag.HasFlag(FlagValue.Rugs); }
            set { _flag = (FlagValue) _flag.FlagSet(FlagValue.Rugs, value); }
        }
        public bool Surfaces
        {
            get { return _flag.HasFlag(FlagValue.Surfaces); }
            set { _flag = (FlagValue) _flag.FlagSet(FlagValue.Surfaces, value); }
        }
        public bool Comfort
        {
            get { return _flag.HasFlag(FlagValue.Comfort); }
            set { _flag = (FlagValue) _flag.FlagSet(FlagValue.Comfort, value); }
        }
        public bool Storage
        {
            get { return _flag.HasFlag(FlagValue.Storage); }
            set { _flag = (FlagValue) _flag.FlagSet(FlagValue.Storage, value); }
        }
        public bool Kids
        {
            get { return _flag.HasFlag(FlagValue.Kids); }
            set { _flag = (FlagValue) _flag.FlagSet(FlagValue.Kids, value); }
        }
        public bool Decorative
        {
            get { return _flag.HasFlag(FlagValue.Decorative); }
            set { _flag = (FlagValue) _flag.FlagSet(FlagValue.Decorative, value); }
        }
        public bool Plumbing
        {
            get { return _flag.HasFlag(FlagValue.Plumbing); }
            set { _flag = (FlagValue) _flag.FlagSet(FlagValue.Plumbing, value); }
        }
        public bool Lights
        {
            get { return _flag.HasFlag(FlagValue.Lights); }
            set { _flag = (FlagValue) _flag.FlagSet(FlagValue.Lights, value); }
        }
        public bool Entertainment
        {
            get { return _flag.HasFlag(FlagValue.Entertainment); }
            set { _flag = (FlagValue) _flag.FlagSet(FlagValue.Entertainment, value); }
        }

        public bool Vehicle
        {
            get { return _flag.HasFlag(FlagValue.Vehicle); }
            set { _flag = (FlagValue) _flag.FlagSet(FlagValue.Vehicle, value); }
        }
        public bool Electronics
        {
            get { return _flag.HasFlag(FlagValue.Electronics); }
            set { _flag = (FlagValue) _flag.FlagSet(FlagValue.Electronics, value); }
        }
        public bool Appliances
        {
            get { return _flag.HasFlag(FlagValue.Appliances); }
            set { _flag = (FlagValue) _flag.FlagSet(FlagValue.Appliances, value); }
        }
    }

    /// <summary>
    /// Uses the same single-word pattern over ObjectFlagsEnum. Here Value has no setter, so after
    /// construction the word changes one member at a time through the boolean properties.
    /// </summary>
    [ExpandableObject]
    public class PlacementFlags
    {
        private ObjectFlagsEnum _flag;

        public PlacementFlags(uint flags)
        {
            // As in ObjectFunctionFlags, the cast does not check the word against
            // ObjectFlagsEnum's members, so undefined bits from the source stay in the field.
            _flag = (ObjectFlagsEnum) flags;
        }

        /// <summary>
        /// Returns the current word, including any changes made through the boolean setters since
        /// construction.
        /// </summary>
        public uint Value
        {
            get { return (uint) _flag;}
        }

        public bool AdjustHeightOnWall
        {
            get { return _flag.HasFlag(ObjectFlagsEnum.AdjustHeightOnWall); }
            // Each setter here replaces _flag with FlagSet's result for this one member and the
            // requested state. The other properties read whatever bits that result holds.
            set { _flag = (ObjectFlagsEnum) _flag.FlagSet(ObjectFlagsEnum.AdjustHeightOnWall, value); }
        }

        public bool Ceiling
        {
            get { return _flag.HasFlag(ObjectFlagsEnum.Ceiling); }
            set { _flag = (ObjectFlagsEnum) _flag.FlagSet(ObjectFlagsEnum.Ceiling, value); }
        }

        public bool Roof
        {
            get { return _flag.HasFlag(ObjectFlagsEnum.Roof); }
            set { _flag = (ObjectFlagsEnum) _flag.FlagSet(ObjectFlagsEnum.Roof, value); }
        }

        public bool RequiresFence
        {
            get { return _flag.HasFlag(ObjectFlagsEnum.RequiresFence); }
            set { _flag = (ObjectFlagsEnum) _flag.FlagSet(ObjectFlagsEnum.RequiresFence, value); }
        }

        public bool ShowObjectIfWallDown
        {
            get { return _flag.HasFlag(ObjectFlagsEnum.ShowObjectIfWallDown); }
            set { _flag = (ObjectFlagsEnum) _flag.FlagSet(ObjectFlagsEnum.ShowObjectIfWallDown, value); }
        }

        public bool AllowedOnSlope
        {
            get { return _flag.HasFlag(ObjectFlagsEnum.AllowedOnSlope); }
            set { _flag = (ObjectFlagsEnum) _flag.FlagSet(ObjectFlagsEnum.AllowedOnSlope, value); }
        }

        public bool RepeatPlacement
        {
            get { return _flag.HasFlag(ObjectFlagsEnum.RepeatPlacement); }
            set { _flag = (ObjectFlagsEnum) _flag.FlagSet(ObjectFlagsEnum.RepeatPlacement, value); }
        }

        public bool NonAbandonable
        {
            get { return _flag.HasFlag(ObjectFlagsEnum.NonAbandonable); }
            set { _flag = (ObjectFlagsEnum) _flag.FlagSet(ObjectFlagsEnum.NonAbandonable, value); }
        }

        public bool RequiresTerrain
        {
            get { return _flag.HasFlag(ObjectFlagsEnum.RequiresTerrain); }
            set { _flag = (ObjectFlagsEnum) _flag.FlagSet(ObjectFlagsEnum.RequiresTerrain, value); }
        }

        public bool EncourageOutdoor
        {
            get { return _flag.HasFlag(ObjectFlagsEnum.EncourageOutdoor); }
            set { _flag = (ObjectFlagsEnum) _flag.FlagSet(ObjectFlagsEnum.EncourageOutdoor, value); }
        }

        public bool NonDeletableByUser
        {
            get { return _flag.HasFlag(ObjectFlagsEnum.NonDeletableByUser); }
            set { _flag = (ObjectFlagsEnum) _flag.FlagSet(ObjectFlagsEnum.NonDeletableByUser, value); }
        }

        public bool RequiresWaterSurface
        {
            get { return _flag.HasFlag(ObjectFlagsEnum.RequiresWaterSurface); }
            set { _flag = (ObjectFlagsEnum) _flag.FlagSet(ObjectFlagsEnum.RequiresWaterSurface, value); }
        }

        public bool AllowedInFountain
        {
            get { return _flag.HasFlag(ObjectFlagsEnum.AllowedInFountain); }
            set { _flag = (ObjectFlagsEnum) _flag.FlagSet(ObjectFlagsEnum.AllowedInFountain, value); }
        }

        public bool NonInventoryableByUser
        {
            get { return _flag.HasFlag(ObjectFlagsEnum.NonInventoryableByUser); }
            set { _flag = (ObjectFlagsEnum) _flag.FlagSet(ObjectFlagsEnum.NonInventoryableByUser, value); }
        }

        public bool NotBlueprintable
        {
            get { return _flag.HasFlag(ObjectFlagsEnum.NotBlueprintable); }
            set { _flag = (ObjectFlagsEnum) _flag.FlagSet(ObjectFlagsEnum.NotBlueprintable, value); }
        }

        public bool IsHuman
        {
            get { return _flag.HasFlag(ObjectFlagsEnum.IsHuman); }
            set { _flag = (ObjectFlagsEnum) _flag.FlagSet(ObjectFlagsEnum.IsHuman, value); }
        }

        public bool AllowedInPool
        {
            get { return _flag.HasFlag(ObjectFlagsEnum.AllowedInPool); }
            set { _flag = (ObjectFlagsEnum) _flag.FlagSet(ObjectFlagsEnum.AllowedInPool, value); }
        }

        public bool OnWallTop
        {
            get { return _flag.HasFlag(ObjectFlagsEnum.OnWallTop); }
            set { _flag = (ObjectFlagsEnum) _flag.FlagSet(ObjectFlagsEnum.OnWallTop, value); }
        }

        public bool EdgeAgainstWall
        {
            get { return _flag.HasFlag(ObjectFlagsEnum.EdgeAgainstWall); }
            set { _flag = (ObjectFlagsEnum) _flag.FlagSet(ObjectFlagsEnum.EdgeAgainstWall, value); }
        }

        public bool CenterOnWall
        {
            get { return _flag.HasFlag(ObjectFlagsEnum.CenterOnWall); }
            set { _flag = (ObjectFlagsEnum) _flag.FlagSet(ObjectFlagsEnum.CenterOnWall, value); }
        }

        public bool Diagonal
        {
            get { return _flag.HasFlag(ObjectFlagsEnum.Diagonal); }
            set { _flag = (ObjectFlagsEnum) _flag.FlagSet(ObjectFlagsEnum.Diagonal, value); }
        }

        public bool SlottedToFence
        {
            get { return _flag.HasFlag(ObjectFlagsEnum.SlottedToFence); }
            set { _flag = (ObjectFlagsEnum) _flag.FlagSet(ObjectFlagsEnum.SlottedToFence, value); }
        }

        public bool RequiresSlot
        {
            get { return _flag.HasFlag(ObjectFlagsEnum.RequiresSlot); }
            set { _flag = (ObjectFlagsEnum) _flag.FlagSet(ObjectFlagsEnum.RequiresSlot, value); }
        }

        public bool ImmovableByUser
        {
            get { return _flag.HasFlag(ObjectFlagsEnum.ImmovableByUser); }
            set { _flag = (ObjectFlagsEnum) _flag.FlagSet(ObjectFlagsEnum.ImmovableByUser, value); }
        }

        public bool NonDeleteable
        {
            get { return _flag.HasFlag(ObjectFlagsEnum.NonDeleteable); }
            set { _flag = (ObjectFlagsEnum) _flag.FlagSet(ObjectFlagsEnum.NonDeleteable, value); }
        }

        public bool NonInventoryable
        {
            get { return _flag.HasFlag(ObjectFlagsEnum.NonInventoryable); }
            set { _flag = (ObjectFlagsEnum) _flag.FlagSet(ObjectFlagsEnum.NonInventoryable, value); }
        }

        public bool EncourageIndoor
        {
            get { return _flag.HasFlag(ObjectFlagsEnum.EncourageIndoor); }
            set { _flag = (ObjectFlagsEnum) _flag.FlagSet(ObjectFlagsEnum.EncourageIndoor, value); }
        }

        public bool GroundedAgainstWall
        {
            get { return _flag.HasFlag(ObjectFlagsEnum.GroundedAgainstWall); }
            set { _flag = (ObjectFlagsEnum) _flag.FlagSet(ObjectFlagsEnum.GroundedAgainstWall, value); }
        }

        public bool AllowedOnWaterSurface
        {
            get { return _flag.HasFlag(ObjectFlagsEnum.AllowedOnWaterSurface); }
            set { _flag = (ObjectFlagsEnum) _flag.FlagSet(ObjectFlagsEnum.AllowedOnWaterSurface, value); }
        }
    }

}
