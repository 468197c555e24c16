namespace SolneNia.Data.IO.Package
{
    /// <summary>
    /// Stored as a 16-bit field in the index. Only Uncompressed and Zlib appear in package files;
    /// the high values are used only while in memory.
    /// </summary>
    public enum DBPFCompressionType : ushort
    {
        /// <SUMMARY>Data is uncompressed.</SUMMARY>
        Uncompressed = 0x0000,
        /// <SUMMARY>Zlib compression</SUMMARY>
        Zlib = 0x5A42,
        /// <SUMMARY>Internal-use compression mode that is never written to DBPF packages.</SUMMARY>
        InternalCompression = 0xFFFF,
        /// <SUMMARY>Internal-use compression mode that is never read from or written to DBPF packages.</SUMMARY>
        StreamableCompression = 0xFFFE,
        /// <SUMMARY>Internal-use compression type that is never read from/written to DBPF packages and indicates this file has been deleted.</SUMMARY>
        DeletedRecord = 0xFFE0,
    }
}
