/*
 * Wraps a 32-bit word of intersection bits as one bool property per named bit, and each property
 * reads or updates the single _value field. The word enters through the constructor or Value,
 * which casts it to the enum without checking it.
 */
using SolneNia.Data.IO.Util;
using System;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.BuyBuild
{
    [ExpandableObject]
    public class IntersectionFlags
    {
        [Flags]
        private enum Flag
        {
            /// <summary>
            /// Bit 0x1 has no name, so no property reads it, but a word such as 0x3 keeps that bit
            /// through Value. There is no property for None either.
            /// </summary>
            None = 0,
            Walls = 0x2,
            Objects = 0x4,
            Sims = 0x8,
            Roofs = 0x10,
            Fences = 0x20,
            ModularStairs = 0x40,
            ObjectsOfSameType = 0x80,
            Columns = 0x100,
            ReservedSpace = 0x200,
            Foundations = 0x400,
            FenestrationNode = 0x800,
            Trim = 0x1000,
        }
        /// <summary>
        /// Stores every bit of the word, including bits with no enum member.
        /// </summary>
        private Flag _value = 0;

        public IntersectionFlags(uint value = 0)
        {
            this.Value = value;
        }

        /// <summary>
        /// HasFlag tests the bit, and the setter stores what FlagSet returns for it. For Value =
        /// 0x402, Walls and Foundations read true and the others read false.
        /// </summary>
        public bool Walls { get => _value.HasFlag(Flag.Walls); set => _value = _value.FlagSet(Flag.Walls, value); }
        public bool Objects { get => _value.HasFlag(Flag.Objects); set => _value = _value.FlagSet(Flag.Objects, value); }
        public bool Sims { get => _value.HasFlag(Flag.Sims); set => _value = _value.FlagSet(Flag.Sims, value); }
        public bool Roofs { get => _value.HasFlag(Flag.Roofs); set => _value = _value.FlagSet(Flag.Roofs, value); }
        public bool Fences { get => _value.HasFlag(Flag.Fences); set => _value = _value.FlagSet(Flag.Fences, value); }
        public bool ModularStairs { get => _value.HasFlag(Flag.ModularStairs); set => _value = _value.FlagSet(Flag.ModularStairs, value); }
        public bool ObjectsOfSameType { get => _value.HasFlag(Flag.ObjectsOfSameType); set => _value = _value.FlagSet(Flag.ObjectsOfSameType, value); }
        public bool Columns { get => _value.HasFlag(Flag.Columns); set => _value = _value.FlagSet(Flag.Columns, value); }
        public bool ReservedSpace { get => _value.HasFlag(Flag.ReservedSpace); set => _value = _value.FlagSet(Flag.ReservedSpace, value); }
        public bool Foundations { get => _value.HasFlag(Flag.Foundations); set => _value = _value.FlagSet(Flag.Foundations, value); }
        public bool FenestrationNode { get => _value.HasFlag(Flag.FenestrationNode); set => _value = _value.FlagSet(Flag.FenestrationNode, value); }
        public bool Trim { get => _value.HasFlag(Flag.Trim); set => _value = _value.FlagSet(Flag.Trim, value); }

        /// <summary>
        /// Any uint set here comes back unchanged from the getter, including bits that have no
        /// member.
        /// </summary>
        public uint Value { get => (uint)_value; set => _value = (Flag)value; }
    }
}
