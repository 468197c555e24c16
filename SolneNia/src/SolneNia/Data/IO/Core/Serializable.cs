using System;
using System.IO;

namespace SolneNia.Data.IO.Core
{
    /// <summary>
    /// The base of everything that reads itself from and writes itself to a stream. A class
    /// overrides either the plain Read/Write or the form that takes the reference list; each form
    /// hands on to the other, so callers may use either.
    /// </summary>
    public abstract class Serializable : DataObject, ISerializable, IDisposable
    {
        public virtual void Read(Stream stream)
        {
            Read(stream, null);
        }

        public virtual void Write(Stream stream)
        {
            Write(stream, null);
        }

        public virtual void Read(Stream stream, IReferenceList resources = null)
        {
            Read(stream);
        }

        public virtual void Write(Stream stream, IReferenceList resources = null)
        {
            Write(stream);
        }

        public virtual void Dispose()
        {
        }
    }
}
