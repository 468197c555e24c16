/*
 * Wraps the flags word that IndexBuffer reads and writes as a uint, exposing single bits as bools
 * over one enum value. Bit 0x1 marks differenced indices and 0x2 selects 32-bit indices; bits
 * outside the named members survive the cast and are written back unchanged.
 */
using SolneNia.Data.IO.Util;
using System;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    public class IndexBufferFlags
    {
        [Flags]
        public enum Flags
        {
            DifferencedIndices = 0x1,
            Index32 = 0x2,
            DisplayList = 0x4
        }

        public IndexBufferFlags(uint value)
        {
            Value = (Flags)value;
        }

        public Flags Value { get; private set; }

        public bool DifferencedIndices
        {
            get => Value.HasFlag(Flags.DifferencedIndices);
            set => Value = Value.FlagSet(Flags.DifferencedIndices, value);
        }

        public bool Index32
        {
            get => Value.HasFlag(Flags.Index32);
            set => Value = Value.FlagSet(Flags.Index32, value);
        }

        public bool DisplayList
        {
            get => Value.FlagSet(Flags.DisplayList);
            set => Value = Value.FlagSet(Flags.DisplayList, value);
        }

        /// <summary>
        /// Returns only the class name, not the bit values.
        /// </summary>
        public override string ToString()
        {
            return GetType().Name;
        }
    }
}
