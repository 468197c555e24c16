using System;

namespace SolneNia.Data.IO.Util
{
    /// <summary>
    /// Represents a byte order for data-reading purposes.
    /// </summary>
    public enum ByteOrder
    {
        /// <summary>
        /// The LSB (Least Significant Byte) is stored first.
        /// </summary>
        LittleEndian,

        /// <summary>
        /// The MSB (Most Significant Byte) is stored first.
        /// </summary>
        BigEndian,
    }
}
