/*
 * Converts resource bytes to and from a DBPFCompressionType; decompression also takes a length
 * argument.
 */
namespace SolneNia.Data.IO.Package
{
  public interface IPackageCompressor
  {
    byte[] Compress(byte[] data, DBPFCompressionType type);

    byte[] Decompress(byte[] data, uint length, DBPFCompressionType type);
  }
}
