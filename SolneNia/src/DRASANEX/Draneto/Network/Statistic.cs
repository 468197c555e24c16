/*
 * Protobuf message with a ulong name_hash and a float value. It uses the same field numbers and
 * types as Commodity, so bytes written by one parse as the other, and each field stays unset until
 * assigned or read in.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using SolneNia.Shared;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class Statistic : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		private ulong? __pbn__name_hash;
		private float? __pbn__value;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public ulong name_hash
		{
			get
			{
				return __pbn__name_hash ?? 0;
			}
			set
			{
				// A value equal to the stored one is ignored; 0 on an unset field is stored.
				if (__pbn__name_hash != value)
				{
					__pbn__name_hash = value;
					this.OnPropertyChanged(nameof(name_hash));
				}
			}
		}

		public bool ShouldSerializename_hash()
		{
			return __pbn__name_hash != null;
		}

		public void Resetname_hash()
		{
			__pbn__name_hash = null;
		}


		[ProtoMember(2)]
		public float value
		{
			get
			{
				return __pbn__value ?? 0;
			}
			set
			{
				// Assigning NaN always notifies, since NaN != NaN. Assigning -0f while 0f is
				// stored is ignored because the two compare equal.
				if (this.__pbn__value != value)
				{
					__pbn__value = value;
					this.OnPropertyChanged(nameof(this.value));
				}
			}
		}

		public bool ShouldSerializevalue()
		{
			return __pbn__value != null;
		}

		public void Resetvalue()
		{
			__pbn__value = null;
		}


	}
}
