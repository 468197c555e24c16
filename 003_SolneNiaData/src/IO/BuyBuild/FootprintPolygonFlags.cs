/*
 * Wraps one 32-bit polygon flag word as a set of bool properties, one per named bit, so each bit
 * can be toggled on its own, and ExpandableObject lets a property grid show them as children. The
 * whole word enters through the constructor or Value, and every property reads or updates the
 * single _value field.
 */
using SolneNia.Data.IO.Util;
using System;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.BuyBuild
{
    [ExpandableObject]
    public class FootprintPolygonFlags
    {
        [Flags]
        private enum Flag
        {
            Placement = 0x1,
            Pathing = 0x2,
            Enabled = 0x4,
            Discouraged = 0x8,
            LandingStrip = 0x10,
            NoRaycast = 0x20,
            PlacementsSlotted = 0x40,
            Encouraged = 0x80,
            TerrainCutout = 0x100
        }
        /// <summary>
        /// Holds the raw bits. Value casts the uint straight to the enum without checking it, so
        /// bits with no named member are kept and come back unchanged.
        /// </summary>
        private Flag _value = 0;

        public FootprintPolygonFlags(uint value = 0)
        {
            this.Value = value;
        }

        /// <summary>
        /// Each property tests its bit with Enum.HasFlag, and on set stores what FlagSet returns
        /// for that bit and the bool. For Value = 0x5, Placement and Enabled read true and the rest
        /// read false.
        /// </summary>
        public bool Placement { get => _value.HasFlag(Flag.Placement); set => _value = _value.FlagSet(Flag.Placement, value); }

        public bool Pathing { get => _value.HasFlag(Flag.Pathing); set => _value = _value.FlagSet(Flag.Pathing, value); }

        public bool Enabled { get => _value.HasFlag(Flag.Enabled); set => _value = _value.FlagSet(Flag.Enabled, value); }

        public bool Discouraged { get => _value.HasFlag(Flag.Discouraged); set => _value = _value.FlagSet(Flag.Discouraged, value); }

        public bool LandingStrip { get => _value.HasFlag(Flag.LandingStrip); set => _value = _value.FlagSet(Flag.LandingStrip, value); }

        public bool NoRaycast { get => _value.HasFlag(Flag.NoRaycast); set => _value = _value.FlagSet(Flag.NoRaycast, value); }

        public bool PlacementsSlotted { get => _value.HasFlag(Flag.PlacementsSlotted); set => _value = _value.FlagSet(Flag.PlacementsSlotted, value); }

        public bool Encouraged { get => _value.HasFlag(Flag.Encouraged); set => _value = _value.FlagSet(Flag.Encouraged, value); }

        public bool TerrainCutout { get => _value.HasFlag(Flag.TerrainCutout); set => _value = _value.FlagSet(Flag.TerrainCutout, value); }

        public uint Value { get => (uint)_value; set => _value = (Flag)value; }
    }
}
