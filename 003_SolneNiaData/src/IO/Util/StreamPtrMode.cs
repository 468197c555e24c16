namespace SolneNia.Data.IO.Util
{
    /// <summary>
    /// Represents the intent of how the stream pointer is supposed to be used.
    /// </summary>
    public enum StreamPtrMode
    {
        /// <summary>
        /// The returned stream is used for reading purposes only.
        /// </summary>
        Read,

        /// <summary>
        /// The returned stream is used for writing purposes only.
        /// </summary>
        Write,
    }
}
