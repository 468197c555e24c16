/*
 * Wraps a uint flag word and exposes bit 0 as Human and bit 1 as Alien. The enum cast keeps every
 * bit, so Value returns unnamed bits unchanged.
 */
using SolneNia.Data.IO.Util;
using System;

namespace SolneNia.Data.IO.CAS
{
    public class OccultBitField
    {
        [Flags]
        private enum Flag : int
        {
            Human = 1 << 0,
            Alien = 1 << 1
        }

        /// <summary>
        /// Holds the whole word, not just the two named bits.
        /// </summary>
        private Flag _value;

        public OccultBitField(uint value)
        {
            _value = (Flag)value;
        }

        public bool Human
        {
            get { return _value.HasFlag(Flag.Human); }
            set { _value = (Flag)_value.FlagSet(Flag.Human, value); }
        }

        public bool Alien
        {
            get { return _value.HasFlag(Flag.Alien); }
            set { _value = (Flag)_value.FlagSet(Flag.Alien, value); }
        }

        public uint Value
        {
            get { return (uint)_value; }
            set { _value = (Flag)value; }
        }
    }
}
