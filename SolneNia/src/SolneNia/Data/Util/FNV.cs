/*
 * Thin wrappers that pick a bit width for FNVGenerator.Hash and cast 24- and 32-bit results to
 * uint; the generator folds 24- and 56-bit results down from 32- and 64-bit hashes. Input is
 * lowercased first, so names hash case-insensitively, which FindBone relies on.
 */
namespace SolneNia.Data.Util
{
    public static class FNV
    {
        /// <summary>
        /// Overloads taking an offset start from that value instead of the standard offset basis
        /// for the width.
        /// </summary>
        public static uint Hash24(uint offset, string s) => (uint)FNVGenerator.Hash(s, 24, offset);

        public static uint Hash32(uint offset, string s) => (uint)FNVGenerator.Hash(s, 32, offset);

        public static ulong Hash56(ulong offset, string s) => FNVGenerator.Hash(s, 56, offset);

        public static ulong Hash64(ulong offset, string s) => FNVGenerator.Hash(s, 64, offset);

        public static uint Hash24(string s) => (uint)FNVGenerator.Hash(s, 24);

        public static uint Hash32(string s) => (uint)FNVGenerator.Hash(s, 32);

        public static ulong Hash56(string s) => FNVGenerator.Hash(s, 56);

        public static ulong Hash64(string s) => FNVGenerator.Hash(s, 64);

        // set_high_bit - Sets the highest bit for hashes that are meant to be "negative".

        public static uint Hash24(string s, bool set_high_bit) => (uint)FNVGenerator.Hash(s, 24, setHighBit: set_high_bit);

        public static uint Hash32(string s, bool set_high_bit) => (uint)FNVGenerator.Hash(s, 32, setHighBit: set_high_bit);

        public static ulong Hash56(string s, bool set_high_bit) => FNVGenerator.Hash(s, 56, setHighBit: set_high_bit);

        public static ulong Hash64(string s, bool set_high_bit) => FNVGenerator.Hash(s, 64, setHighBit: set_high_bit);
    }
}
