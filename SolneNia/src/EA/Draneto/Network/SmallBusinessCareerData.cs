/*
 * A protobuf message holding a business name, an icon resource key and a 64-bit owner id. Each
 * setter raises a change notification only when the value really differs. The name and owner id
 * keep "unset" apart from their defaults, and the ShouldSerialize and Reset pairs skip or clear
 * those fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class SmallBusinessCareerData : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private string __pbn__business_name;

		private ResourceKey __pbn__business_icon;

		private ulong? __pbn__owner_id;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		[DefaultValue("")]
		public string business_name
		{
			get
			{
				// Null means unset, yet readers see "" in both cases, so
				// ShouldSerializebusiness_name is the only way to tell them apart.
				return __pbn__business_name ?? "";
			}
			set
			{
				SmallBusinessCareerData smallBusinessCareerData = this;
				// Assigning "" to an unset name differs from null, so it is stored, notified and
				// then serialized.
				if (!string.Equals(__pbn__business_name, value, StringComparison.Ordinal))
				{
					__pbn__business_name = value;
					smallBusinessCareerData.OnPropertyChanged("business_name");
				}
			}
		}

		public bool ShouldSerializebusiness_name()
		{
			return __pbn__business_name != null;
		}

		public void Resetbusiness_name()
		{
			__pbn__business_name = null;
		}

		[ProtoMember(2)]
		public ResourceKey business_icon
		{
			get
			{
				return __pbn__business_icon;
			}
			set
			{
				SmallBusinessCareerData smallBusinessCareerData = this;
				if (!object.Equals(__pbn__business_icon, value))
				{
					__pbn__business_icon = value;
					smallBusinessCareerData.OnPropertyChanged("business_icon");
				}
			}
		}

		/// <summary>
		/// FixedSize writes the id as eight raw bytes instead of a varint.
		/// </summary>
		[ProtoMember(3, DataFormat = DataFormat.FixedSize)]
		public ulong owner_id
		{
			get
			{
				// An unset id reads as 0.
				return __pbn__owner_id.GetValueOrDefault();
			}
			set
			{
				SmallBusinessCareerData smallBusinessCareerData = this;
				// Compares the backing field, so assigning 0 to an unset id raises a change and
				// stores it, and it is serialized.
				if (__pbn__owner_id != value)
				{
					__pbn__owner_id = value;
					smallBusinessCareerData.OnPropertyChanged("owner_id");
				}
			}
		}

		public bool ShouldSerializeowner_id()
		{
			return __pbn__owner_id.HasValue;
		}

		public void Resetowner_id()
		{
			__pbn__owner_id = null;
		}
	}
}
