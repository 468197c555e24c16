/*
 * Protobuf message with four optional test values: an entry count, a broadcast flag and a low and
 * high range. Each value sits in a nullable field, so a member never assigned can be told apart
 * from an explicit 0 or false. Getters read unset as 0 or false. The ShouldSerialize methods let
 * protobuf-net write only members that hold a value.
 */
using System.Buffers;
using SolneNia.Shared;
using ProtoBuf;

namespace EA.Draneto.Network
{
	/*
	max_entries 	uint64 	[optional]
	broadcast 	bool 	[optional]
	low_range 	uint64 	[optional]
	high_range 	uint64 	[optional]
	*/
	[ProtoContract]
	public class ExchangeTestParameters : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		/// <summary>
		/// Null here means the member is absent from the message.
		/// </summary>
		private ulong? __pbn__max_entries;
		private bool? __pbn__broadcast;
		private ulong? __pbn__low_range;
		private ulong? __pbn__high_range;

		/// <summary>
		/// protobuf-net keeps unknown wire fields in __pbn__extensionData, creating that store only
		/// when createIfMissing asks for it.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// Setters compare the backing field. Assigning 0 or false to an unset member stores it, so
		/// it is written.
		/// </summary>
		[ProtoMember(1)]
		public ulong max_entries
		{
			get { return __pbn__max_entries ?? default(ulong); }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__max_entries == value)
				{
					return;
				}
				__pbn__max_entries = value;
				__pb__this.OnPropertyChanged("max_entries");
			}
		}

		/// <summary>
		/// Reset puts the field back to null, so the getter reads 0 and the member is omitted; it
		/// raises no OnPropertyChanged.
		/// </summary>
		public bool ShouldSerializemax_entries() => __pbn__max_entries != null;
		public void Resetmax_entries() => __pbn__max_entries = null;

		[ProtoMember(2)]
		public bool broadcast
		{
			get { return __pbn__broadcast ?? default(bool); }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__broadcast == value)
				{
					return;
				}
				__pbn__broadcast = value;
				__pb__this.OnPropertyChanged("broadcast");
			}
		}

		public bool ShouldSerializebroadcast() => __pbn__broadcast != null;
		public void Resetbroadcast() => __pbn__broadcast = null;

		[ProtoMember(3)]
		public ulong low_range
		{
			get { return __pbn__low_range ?? default(ulong); }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__low_range == value)
				{
					return;
				}
				__pbn__low_range = value;
				__pb__this.OnPropertyChanged("low_range");
			}
		}

		public bool ShouldSerializelow_range() => __pbn__low_range != null;
		public void Resetlow_range() => __pbn__low_range = null;

		/// <summary>
		/// Example: assigning 0 on a fresh object turns null into 0, raises "high_range", and makes
		/// ShouldSerializehigh_range return true.
		/// </summary>
		[ProtoMember(4)]
		public ulong high_range
		{
			get { return __pbn__high_range ?? default(ulong); }
			set
			{
				var __pb__this = this;
				if (__pb__this.__pbn__high_range == value)
				{
					return;
				}
				__pbn__high_range = value;
				__pb__this.OnPropertyChanged("high_range");
			}
		}

		public bool ShouldSerializehigh_range() => __pbn__high_range != null;
		public void Resethigh_range() => __pbn__high_range = null;
	}
}
