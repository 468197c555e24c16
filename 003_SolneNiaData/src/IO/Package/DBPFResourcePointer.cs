/*
 * Describes one resource entry in a DBPF package: its offset, stored and decompressed sizes,
 * compression type, commit counter, owning package and name. Type, Group, Instance and Equals are
 * all forwarded to the wrapped Key, so Key must be assigned before any of them is used. Most
 * setters raise PropertyChanged only when the value really changes.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using SolneNia.Data.Annotations;
using SolneNia.Data.IO.Core;
namespace SolneNia.Data.IO.Package
{
	public class DBPFResourcePointer : IResourceKey, INotifyPropertyChanged
	{
		private uint offset;

		private uint file_size;

		private uint mem_size;

		private bool compressed;

		private IResourceKey key;

		private bool delete_pending;

		private DBPFPackage source;

		private string name;

		private DBPFCompressionType compressionType;

		private ushort _committed;
		/// <summary>
		/// A new pointer begins with Committed set to 1, not 0.
		/// </summary>
		public DBPFResourcePointer()
		{
			this._committed = 1;
		}
		/// <summary>
		/// This setter raises no PropertyChanged, even though Compressed is derived from this
		/// value.
		/// </summary>
		public DBPFCompressionType CompressionType
		{
			get
			{
				return this.compressionType;
			}
			set
			{
				this.compressionType = value;
			}
		}
		public uint Offset
		{
			get
			{
				return this.offset;
			}
			set
			{
				if (value == this.offset)
				{
					return;
				}
				this.offset = value;
				this.OnPropertyChanged("Offset");
			}
		}
		/// <summary>
		/// Size holds the stored byte count in the file, while SizeDecompressed holds the size
		/// after decompression.
		/// </summary>
		public uint Size
		{
			get
			{
				return this.file_size;
			}
			set
			{
				if (value == this.file_size)
				{
					return;
				}
				this.file_size = value;
				this.OnPropertyChanged("Size");
			}
		}
		public uint SizeDecompressed
		{
			get
			{
				return this.mem_size;
			}
			set
			{
				if (value == this.mem_size)
				{
					return;
				}
				this.mem_size = value;
				this.OnPropertyChanged("SizeDecompressed");
			}
		}
		/// <summary>
		/// Computed on each read: true for any compression type except Uncompressed.
		/// </summary>
		public bool Compressed
		{
			get
			{
				return this.compressionType != DBPFCompressionType.Uncompressed;
			}
		}
		public ushort Committed
		{
			get
			{
				return this._committed;
			}
			set
			{
				if ((int)value == (int)this._committed)
				{
					return;
				}
				this._committed = value;
				this.OnPropertyChanged("Committed");
			}
		}
		public IResourceKey Key
		{
			get
			{
				return this.key;
			}
			set
			{
				this.key = value;
			}
		}
		public DBPFPackage Source
		{
			get
			{
				return this.source;
			}
			set
			{
				// object.Equals treats two nulls as equal, so assigning null to an already null
				// Source raises nothing.
				if (object.Equals(value, this.source))
				{
					return;
				}
				this.source = value;
				this.OnPropertyChanged("Source");
			}
		}
		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				if (value == this.name)
				{
					return;
				}
				this.name = value;
				this.OnPropertyChanged("Name");
			}
		}
		public bool Equals(IResourceKey other)
		{
			return this.key.Equals(other);
		}
		public uint Type
		{
			get
			{
				return this.key.Type;
			}
			set
			{
				this.key.Type = value;
			}
		}
		public uint Group
		{
			get
			{
				return this.key.Group;
			}
			set
			{
				this.key.Group = value;
			}
		}
		public ulong Instance
		{
			get
			{
				return this.key.Instance;
			}
			set
			{
				this.key.Instance = value;
			}
		}
		public event PropertyChangedEventHandler PropertyChanged;
		[NotifyPropertyChangedInvocator]
		protected virtual void OnPropertyChanged(string propertyName)
		{
			// Copying the handler first means a subscriber removed between the null check and the
			// call cannot cause a null invocation.
			PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChanged;
			if (propertyChangedEventHandler != null)
			{
				propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
