using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SolneNia.Data.Util
{
    /// <summary>
    /// Generates an FNV hash.
    /// </summary>
    public static class FNVGenerator
    {
        /// <summary>
        /// The FNV prime and offset basis for each computed width, as (prime, offset).
        /// </summary>
        private static readonly Dictionary<int, Tuple<ulong, ulong>> consts = new Dictionary<int, Tuple<ulong, ulong>>
        {
            { 32, Tuple.Create(16777619UL, 2166136261UL) },
            { 64, Tuple.Create(1099511628211UL, 14695981039346656037UL) }
        };

        /// <summary>
        /// Sizes up to 32 are computed at 32 bits and larger sizes at 64, then folded. size must
        /// not exceed 64.
        /// </summary>
        public static ulong Hash(string text, int size, ulong? offset = null, bool setHighBit = false)
        {
            var openSize = size <= 32 ? 32 : 64;
            var prime = consts[openSize].Item1;
            var realOffset = consts[openSize].Item2;
            var baseMask = ulong.MaxValue >> 64 - openSize;

            // Encode as UTF-16, lower case, break into pairs of bytes.
            var encoded = Encoding.Unicode.GetBytes((text?.ToLower(CultureInfo.InvariantCulture) ?? string.Empty));
            // Each step hashes one UTF-16 code unit, not one byte. Lower-casing with the invariant
            // culture makes the hash case-insensitive, and null hashes the same as empty text.
            var k = Enumerable.Range(0, encoded.Length >> 1).Select(i => BitConverter.ToUInt16(encoded, i << 1))
                .ToArray();

            // Compute the hash.
            var hash = k.Aggregate(offset ?? realOffset,
                (hash_value, b) => ((hash_value * prime) ^ b) & baseMask);

            // Fold to the appropriate size, if needed.
            if (openSize != size)
            {
                // For 24 bits, the top 8 bits of the 32-bit hash are XORed into the low 24. For 56
                // bits, the top 8 of 64 are XORed into the low 56.
                hash = (hash >> size) ^ (hash & (ulong.MaxValue >> 64 - size));
            }

            // Set the high bit for "negative" hashes, if requested.
            if (setHighBit)
            {
                // The set bit depends on the computed width, not the requested size. For size 24
                // it is bit 31, which lies outside the folded 24-bit value.
                hash = hash | 1UL << (openSize - 1);
            }

            return hash;
        }
    }
}
