/*
 * Presents a packed 32-bit surface mask as one bool per bit, so an editor can toggle surfaces one
 * at a time. The eight flags take bits 0 to 7: Terrain 1, Floor 2, Pool 4, Pond 8, FencePost 16,
 * AnySurface 32, Air 64 and Roof 128. The raw mask goes in and out through Value; for example, 5
 * reads as Terrain and Pool.
 */
using SolneNia.Data.IO.Util;
using System;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// ExpandableObject lets the Xceed property grid show these booleans as a nested entry that can
    /// be expanded.
    /// </summary>
    [ExpandableObject]
    public class SurfaceTypeFlags
    {
        [Flags]
        enum Flag : int
        {
            Terrain = 1,
            Floor = 1 << 1,
            Pool = 1 << 2,
            Pond = 1 << 3,
            FencePost = 1 << 4,
            AnySurface = 1 << 5,
            Air = 1 << 6,
            Roof = 1 << 7
        }

        /// <summary>
        /// The only state: every property reads or changes this one value.
        /// </summary>
        Flag _value;

        public SurfaceTypeFlags(uint value = 0)
        {
            Value = value;
        }

        /// <summary>
        /// Each getter tests its own bit with HasFlag, and each setter stores FlagSet's result for
        /// that bit.
        /// </summary>
        public bool Terrain
        {
            get => _value.HasFlag(Flag.Terrain);
            set => _value = _value.FlagSet(Flag.Terrain, value);
        }

        public bool Floor
        {
            get => _value.HasFlag(Flag.Floor);
            set => _value = _value.FlagSet(Flag.Floor, value);
        }

        public bool Pool
        {
            get => _value.HasFlag(Flag.Pool);
            set => _value = _value.FlagSet(Flag.Pool, value);
        }

        public bool Pond
        {
            get => _value.HasFlag(Flag.Pond);
            set => _value = _value.FlagSet(Flag.Pond, value);
        }

        public bool FencePost
        {
            get => _value.HasFlag(Flag.FencePost);
            set => _value = _value.FlagSet(Flag.FencePost, value);
        }

        public bool AnySurface
        {
            get => _value.HasFlag(Flag.AnySurface);
            set => _value = _value.FlagSet(Flag.AnySurface, value);
        }

        public bool Air
        {
            get => _value.HasFlag(Flag.Air);
            set => _value = _value.FlagSet(Flag.Air, value);
        }

        public bool Roof
        {
            get => _value.HasFlag(Flag.Roof);
            set => _value = _value.FlagSet(Flag.Roof, value);
        }

        /// <summary>
        /// Casts without any checks, so bits above Roof are kept. For example, 0x105 sets Terrain
        /// and Pool and still reads back as 0x105, though no bool reports the 0x100 bit.
        /// </summary>
        public uint Value { get => (uint)_value; set => _value = (Flag)value; }
    }
}
