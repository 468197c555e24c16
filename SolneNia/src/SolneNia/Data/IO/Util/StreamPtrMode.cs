/*
 * Two modes for stream pointer use: Read and Write.
 */
namespace SolneNia.Data.IO.Util
{
    public enum StreamPtrMode
    {
        Read,
        Write
    }
}
