/*
 * Reads or writes a resource through a stream; the reference list may be left null.
 */
using System.ComponentModel;
using System.IO;

namespace SolneNia.Data.IO.Core
{
	public interface ISerializable : INotifyPropertyChanged
	{
		void Read(Stream stream, IReferenceList resources = null);
		void Write(Stream stream, IReferenceList resources = null);
	}
}
