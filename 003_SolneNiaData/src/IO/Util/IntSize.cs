namespace SolneNia.Data.IO.Util
{
    /// <summary>
    /// Represents the size of an integer, in bytes, bits and status.
    /// </summary>
    public enum IntSize
    {
        /// <summary>
        /// Defines the byte as the size of the integer.
        /// </summary>
        BYTE = 0,

        /// <summary>
        /// Defines the word, which is the same as a short, as the size of the
        /// integer.
        /// </summary>
        WORD = 1,

        /// <summary>
        /// Defines the dword as the size of the integer.
        /// </summary>
        DWORD = 2,

        /// <summary>
        /// Defines the qword, the same as a long, as the size of the integer.
        /// </summary>
        QWORD = 3,
    }
}
