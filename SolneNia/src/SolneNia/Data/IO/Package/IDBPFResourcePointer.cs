/*
 * Describes one package index entry: a resource key plus where its bytes sit, its stored and
 * unpacked sizes, its compression mode and change notification.
 */
namespace SolneNia.Data.IO.Package
{
  using System;
  using System.ComponentModel;
  using Core;

  public interface IDBPFResourcePointer : IResourceKey, INotifyPropertyChanged, IEquatable<IResourceKey>
  {
    DBPFCompressionType CompressionType { get; set; }
    uint Offset { get; set; }
    uint NextOffset { get; }
    uint Size { get; set; }
    uint SizeDecompressed { get; set; }
    bool Compressed { get; }
    ushort Committed { get; set; }
  }
}
