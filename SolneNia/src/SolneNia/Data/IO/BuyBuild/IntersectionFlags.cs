/*
 * Presents a 32-bit intersection mask as one boolean property per named bit, and every one of them
 * reads or writes the single private _value field. Value exposes the whole mask as a uint for the
 * binary readers and writers. Bit 0 has no name, and since the uint is cast straight to the enum,
 * bits without a name are kept and come back unchanged through Value.
 */
using System;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    public class IntersectionFlags
    {
        [Flags]
        private enum Flag
        {
            None = 0,
            /// <summary>
            /// Bit 0 is skipped, so Walls is value 2 and Trim, at bit 12, is 4096.
            /// </summary>
            Walls = (1 << 1),
            Objects = (1 << 2),
            Sims = (1 << 3),
            Roofs = (1 << 4),
            Fences = (1 << 5),
            ModularStairs = (1 << 6),
            ObjectsOfSameType = (1 << 7),
            Columns = (1 << 8),
            ReservedSpace = (1 << 9),
            Foundations = (1 << 10),
            FenestrationNode = (1 << 11),
            Trim = (1 << 12)
        }

        /// <summary>
        /// This is the only state; each property below is a view of one bit of this field.
        /// </summary>
        private Flag _value;

        public IntersectionFlags(uint value = 0)
        {
            Value = value;
        }

        public bool Walls
        {
            get => _value.HasFlag(Flag.Walls);
            // The enum is a value type, so the mask that FlagSet returns has to be stored back
            // into _value.
            set => _value = _value.FlagSet(Flag.Walls, value);
        }

        public bool Objects
        {
            get => _value.HasFlag(Flag.Objects);
            set => _value = _value.FlagSet(Flag.Objects, value);
        }

        public bool Sims
        {
            get => _value.HasFlag(Flag.Sims);
            set => _value = _value.FlagSet(Flag.Sims, value);
        }

        public bool Roofs
        {
            get => _value.HasFlag(Flag.Roofs);
            set => _value = _value.FlagSet(Flag.Roofs, value);
        }

        public bool Fences
        {
            get => _value.HasFlag(Flag.Fences);
            set => _value = _value.FlagSet(Flag.Fences, value);
        }

        public bool ModularStairs
        {
            get => _value.HasFlag(Flag.ModularStairs);
            set => _value = _value.FlagSet(Flag.ModularStairs, value);
        }

        public bool ObjectsOfSameType
        {
            get => _value.HasFlag(Flag.ObjectsOfSameType);
            set => _value = _value.FlagSet(Flag.ObjectsOfSameType, value);
        }

        public bool Columns
        {
            get => _value.HasFlag(Flag.Columns);
            set => _value = _value.FlagSet(Flag.Columns, value);
        }

        public bool ReservedSpace
        {
            get => _value.HasFlag(Flag.ReservedSpace);
            set => _value = _value.FlagSet(Flag.ReservedSpace, value);
        }

        public bool Foundations
        {
            get => _value.HasFlag(Flag.Foundations);
            set => _value = _value.FlagSet(Flag.Foundations, value);
        }

        public bool FenestrationNode
        {
            get => _value.HasFlag(Flag.FenestrationNode);
            set => _value = _value.FlagSet(Flag.FenestrationNode, value);
        }

        public bool Trim
        {
            get => _value.HasFlag(Flag.Trim);
            set => _value = _value.FlagSet(Flag.Trim, value);
        }

        /// <summary>
        /// Raw mask used for serialization. The setter accepts any uint without checking it: for
        /// example, 6 sets bits 1 and 2, so Walls and Objects become true and every other property
        /// is false.
        /// </summary>
        public uint Value
        {
            get => (uint) _value;
            set => _value = (Flag) value;
        }
    }
}
