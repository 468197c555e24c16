/*
 * A protobuf message of optional ids and counts, each held in a nullable field whose getter
 * returns 0 while unset. A field becomes set only through its setter, and only a set field is
 * written, as its ShouldSerialize method reports. Its Reset method clears it again.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class UniversityHousingConfiguration : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		private global::System.Nullable<ulong> __pbn__university_id;

		private global::System.Nullable<uint> __pbn__gender;

		private global::System.Nullable<ulong> __pbn__organization_id;

		private global::System.Nullable<uint> __pbn__roommate_bed_count;

		private global::System.Nullable<ulong> __pbn__club_id;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public ulong university_id
		{
			get
			{
				// Worked case: a fresh object reads 0 here and ShouldSerializeuniversity_id
				// returns false. After university_id = 0 it still reads 0, but that method now
				// returns true.
				return ((!this.__pbn__university_id.HasValue) ? ((ulong)0L) : this.__pbn__university_id.Value);
			}
			set
			{
				// Setting 0 on an unset field stores it and raises a notice, so the field is
				// written. Every setter in this class behaves the same way.
				if (this.__pbn__university_id == value)
				{
					return;
				}
				this.__pbn__university_id = value;
				this.OnPropertyChanged("university_id");
			}
		}

		public bool ShouldSerializeuniversity_id()
		{
			// protobuf-net finds these ShouldSerialize methods by their name pattern and asks them
			// before writing each member.
			return this.__pbn__university_id != null;
		}

		public void Resetuniversity_id()
		{
			this.__pbn__university_id = default(global::System.Nullable<ulong>);
		}

		[ProtoMember(2)]
		public uint gender
		{
			get
			{
				// gender is a plain uint with no enum here, and an unset field and a stored 0 both
				// read as 0.
				return ((!this.__pbn__gender.HasValue) ? 0u : this.__pbn__gender.Value);
			}
			set
			{
				if (this.__pbn__gender == value)
				{
					return;
				}
				this.__pbn__gender = value;
				this.OnPropertyChanged("gender");
			}
		}

		public bool ShouldSerializegender()
		{
			return this.__pbn__gender != null;
		}

		public void Resetgender()
		{
			this.__pbn__gender = default(global::System.Nullable<uint>);
		}

		[ProtoMember(3)]
		public ulong organization_id
		{
			get
			{
				return ((!this.__pbn__organization_id.HasValue) ? ((ulong)0L) : this.__pbn__organization_id.Value);
			}
			set
			{
				if (this.__pbn__organization_id == value)
				{
					return;
				}
				this.__pbn__organization_id = value;
				this.OnPropertyChanged("organization_id");
			}
		}

		public bool ShouldSerializeorganization_id()
		{
			return this.__pbn__organization_id != null;
		}

		public void Resetorganization_id()
		{
			this.__pbn__organization_id = default(global::System.Nullable<ulong>);
		}

		[ProtoMember(4)]
		public uint roommate_bed_count
		{
			get
			{
				// An unset count reads as 0, so only ShouldSerializeroommate_bed_count tells a
				// count of 0 apart from a value that was never sent.
				return ((!this.__pbn__roommate_bed_count.HasValue) ? 0u : this.__pbn__roommate_bed_count.Value);
			}
			set
			{
				if (this.__pbn__roommate_bed_count == value)
				{
					return;
				}
				this.__pbn__roommate_bed_count = value;
				this.OnPropertyChanged("roommate_bed_count");
			}
		}

		public bool ShouldSerializeroommate_bed_count()
		{
			return this.__pbn__roommate_bed_count != null;
		}

		public void Resetroommate_bed_count()
		{
			this.__pbn__roommate_bed_count = default(global::System.Nullable<uint>);
		}

		/// <summary>
		/// No member uses tag 5, so a field 5 in incoming data maps to no property and is kept as
		/// an unknown field in the extension data behind GetExtensionObject.
		/// </summary>
		[ProtoMember(6)]
		public ulong club_id
		{
			get
			{
				return ((!this.__pbn__club_id.HasValue) ? ((ulong)0L) : this.__pbn__club_id.Value);
			}
			set
			{
				if (this.__pbn__club_id == value)
				{
					return;
				}
				this.__pbn__club_id = value;
				this.OnPropertyChanged("club_id");
			}
		}

		public bool ShouldSerializeclub_id()
		{
			return this.__pbn__club_id != null;
		}

		public void Resetclub_id()
		{
			// Like every Reset method here, it assigns the field directly, so no notice is raised
			// and the next getter call reads 0.
			this.__pbn__club_id = default(global::System.Nullable<ulong>);
		}
	}
}
