/*
 * Protobuf message holding a ulong hash and a float value. Each field keeps a nullable backing
 * value, so an unset field reads as 0 and is skipped on write, while any assigned value, 0
 * included, is written.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using SolneNia.Shared;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class Commodity : BRADATOProtoBuf, IExtensible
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
				// Compares the backing field, so setting 0 on an unset hash stores it and the field
				// is serialized.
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
				// Because -0f == 0f, assigning -0f while 0f is stored is ignored and the stored 0f
				// stays; assigning NaN counts as a change every time.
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
