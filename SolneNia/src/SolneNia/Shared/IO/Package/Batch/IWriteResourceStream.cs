/*
 * Writes one packed resource, together with its DBPF resource pointer, into a target file stream.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using System.IO;

namespace SolneNia.Shared.IO.Package.Batch
{
    public interface IWriteResourceStream
    {
        void WriteResourceStream(FileStream final_stream, IPackedResource resource, IDBPFResourcePointer index);
    }
}
