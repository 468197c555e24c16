/*
 * Reads and writes a fixed 96-byte package header: four ASCII magic bytes, then 23 little-endian
 * uint32 values, two blocks of which are held in arrays. Read checks the magic and throws
 * InvalidDataException on a mismatch, then assigns the backing fields directly, so it raises no
 * property-change notifications. Write emits the same fields in the same order. Each property
 * setter calls OnPropertyChanged only when the stored value actually changes.
 */
using System;
using System.IO;
using System.Text;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Package {
    public class DBPFHeader : Serializable {
		/// <summary>
		/// Reserved blocks: unused3 sits between index_record_size and unused4, and unused5 closes
		/// the header after index_record_position.
		/// </summary>
		private uint[] unused3 = { 0, 0, 0 },
		unused5 = { 0, 0, 0, 0, 0, 0, 0 };

		/// <summary>
		/// Byte offsets: this field is at 4 and each following uint comes 4 bytes later, up to
		/// index_record_size at 44; unused3 covers 48–59, unused4 is at 60, index_record_position
		/// at 64, and unused5 fills 68–95.
		/// </summary>
		private uint file_version_major;
		private uint file_version_minor;
		private uint user_version_major;
		private uint user_version_minor;
		private uint unused1;
		private uint creation_time;
		private uint updated_time;
		private uint unused2;
		private uint index_record_entry_count;
		private uint index_record_position_low;
		private uint index_record_size;
		private uint unused4;
		private uint index_record_position;

		/// <summary>
		/// Fields not set here, including creation_time, updated_time and the index fields, start
		/// at zero; Read overwrites every value set here.
		/// </summary>
		public DBPFHeader() : base() {
			this.file_version_major = 2;
			this.file_version_minor = 1;
			this.unused4 = 3;

			// These lengths (3 and 7) set how many uints Read and Write handle for these blocks.
			// Keep them in step with the on-disk layout.
			this.unused3 = new uint[3];
			this.unused5 = new uint[7];
		}

		/// <summary>
		/// Object.Equals on arrays compares references, so a new array with identical contents
		/// still raises the notification, and an array of another length changes how many uints
		/// Read and Write handle.
		/// </summary>
		public uint[] Unused3 {
			get { return unused3; }
			set {
				if (Object.Equals(value, unused3)) return;
				unused3 = value;
				OnPropertyChanged("Unused3");
			}
		}

		public uint[] Unused5 {
			get { return unused5; }
			set {
				if (Object.Equals(value, unused5)) return;
				unused5 = value;
				OnPropertyChanged("Unused5");
			}
		}

		public uint FileVersionMajor {
			get { return file_version_major; }
			set {
				if (value == file_version_major) return;
				file_version_major = value;
				OnPropertyChanged("FileVersionMajor");
			}
		}

		public uint FileVersionMinor {
			get { return file_version_minor; }
			set {
				if (value == file_version_minor) return;
				file_version_minor = value;
				OnPropertyChanged("FileVersionMinor");
			}
		}

		public uint UserVersionMajor {
			get { return user_version_major; }
			set {
				if (value == user_version_major) return;
				user_version_major = value;
				OnPropertyChanged("UserVersionMajor");
			}
		}

		public uint UserVersionMinor {
			get { return user_version_minor; }
			set {
				if (value == user_version_minor) return;
				user_version_minor = value;
				OnPropertyChanged("UserVersionMinor");
			}
		}

		public uint Unused1 {
			get { return unused1; }
			set {
				if (value == unused1) return;
				unused1 = value;
				OnPropertyChanged("Unused1");
			}
		}

		public uint CreationTime {
			get { return creation_time; }
			set {
				if (value == creation_time) return;
				creation_time = value;
				OnPropertyChanged("CreationTime");
			}
		}

		public uint UpdatedTime {
			get { return updated_time; }
			set {
				if (value == updated_time) return;
				updated_time = value;
				OnPropertyChanged("UpdatedTime");
			}
		}

		public uint Unused2 {
			get { return unused2; }
			set {
				if (value == unused2) return;
				unused2 = value;
				OnPropertyChanged("Unused2");
			}
		}

		public uint IndexRecordEntryCount {
			get { return index_record_entry_count; }
			set {
				if (value == index_record_entry_count) return;
				index_record_entry_count = value;
				OnPropertyChanged("IndexRecordEntryCount");
			}
		}

		public uint IndexRecordPositionLow {
			get { return index_record_position_low; }
			set {
				if (value == index_record_position_low) return;
				index_record_position_low = value;
				OnPropertyChanged("IndexRecordPositionLow");
			}
		}

		public uint IndexRecordSize {
			get { return index_record_size; }
			set {
				if (value == index_record_size) return;
				index_record_size = value;
				OnPropertyChanged("IndexRecordSize");
			}
		}

		public uint Unused4 {
			get { return unused4; }
			set {
				if (value == unused4) return;
				unused4 = value;
				OnPropertyChanged("Unused4");
			}
		}

		public uint IndexRecordPosition {
			get { return index_record_position; }
			set {
				if (value == index_record_position) return;
				index_record_position = value;
				OnPropertyChanged("IndexRecordPosition");
			}
		}

		/// <summary>
		/// 4 magic bytes plus 23 uints (11 + 3 + 2 + 7) make 96; this holds only while the arrays
		/// keep lengths 3 and 7.
		/// </summary>
		public const int Size = 96;

		const string Magic = "DBPF";

		public override void Read(Stream stream, IReferenceList resources = null) {
			var reader = new BinaryReader(stream);

			// ReadBytes returns fewer than 4 bytes at the end of the stream, so a truncated file
			// fails the magic check rather than throwing EndOfStreamException.
			string magic = Encoding.ASCII.GetString(reader.ReadBytes(4));
			if (magic != Magic) {
				throw new InvalidDataException("Not a Sims package.");
			}

			// From here a stream that ends early makes ReadUInt32 throw EndOfStreamException, and
			// the fields already read stay overwritten.
			file_version_major = reader.ReadUInt32();
			file_version_minor = reader.ReadUInt32();
			user_version_major = reader.ReadUInt32();
			user_version_minor = reader.ReadUInt32();
			unused1 = reader.ReadUInt32();
			creation_time = reader.ReadUInt32();
			updated_time = reader.ReadUInt32();
			unused2 = reader.ReadUInt32();
			index_record_entry_count = reader.ReadUInt32();
			index_record_position_low = reader.ReadUInt32();
			index_record_size = reader.ReadUInt32();

			// Values go into the existing array, so code holding the reference from Unused3 sees
			// them without any notification.
			for (var i = 0; i < unused3.Length; i++)
				unused3[i] = reader.ReadUInt32();

			unused4 = reader.ReadUInt32();
			index_record_position = reader.ReadUInt32();

			for (var i = 0; i < unused5.Length; i++)
				unused5[i] = reader.ReadUInt32();
		}


		/// <summary>
		/// Must mirror Read field for field; changing the order in only one of the two breaks
		/// reading back a written header.
		/// </summary>
		public override void Write(Stream stream, IReferenceList resources = null) {
			var writer = new BinaryWriter(stream);

			// Writing a byte array adds no length prefix, unlike BinaryWriter.Write(string), so
			// exactly the four magic bytes land at offset 0.
			writer.Write(Encoding.ASCII.GetBytes(Magic));

			writer.Write(file_version_major);
			writer.Write(file_version_minor);
			writer.Write(user_version_major);
			writer.Write(user_version_minor);
			writer.Write(unused1);
			writer.Write(creation_time);
			writer.Write(updated_time);
			writer.Write(unused2);
			writer.Write(index_record_entry_count);
			writer.Write(index_record_position_low);
			writer.Write(index_record_size);

			foreach (uint val in unused3)
				writer.Write(val);
			writer.Write(unused4);
			writer.Write(index_record_position);
			foreach (uint val in unused5)
				writer.Write(val);
		}
	}
}
