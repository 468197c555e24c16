/*
 * Writes one packed resource into the output file stream, given its index entry.
 */
namespace SolneNia.Data.IO.Package
{
  using System.IO;
  using Core;

  public interface IWriteResourceStream
  {
    void WriteResourceStream(FileStream final_stream, IPackedResource resource, IDBPFResourcePointer index);
  }
}
