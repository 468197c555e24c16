namespace SolneNia.Data.IO.Util
{
    /// <summary>
    /// Represents the type of string being stored in files.
    /// </summary>
    public enum StringType
    {
        /// <summary>
        /// Specifies that string is terminated in the file, signaled by a 0
        /// (zero) byte.
        /// </summary>
        ZeroDelimited,

        /// <summary>
        /// Specifies that the string is prefixed by a byte carrying the length
        /// of the string to follow, after the pascal name.
        /// </summary>
        Pascal8,

        /// <summary>
        /// Specifies that the string is prefixed by a ushort carrying the
        /// length of the string to follow, after the pascal name.
        /// </summary>
        Pascal16,

        /// <summary>
        /// Specifies that the string is prefixed by a uint carrying the length
        /// of the string to follow, after the pascal name.
        /// </summary>
        Pascal32,

        /// <summary>
        /// Specifies that the string is prefixed by a long carrying the length
        /// of the string to follow, after the pascal name.
        /// </summary>
        Pascal64,

        /// <summary>
        /// Rather uniquely, specifies that the string is prefixed by a value
        /// resembling 7-bit-encoded bytes, which seems to be how .NET stores
        /// strings.
        /// </summary>
        SevenBit
    }
}
